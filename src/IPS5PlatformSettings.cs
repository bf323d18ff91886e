/*
 * PS5 platform settings: a default trophy title key and set image, communication and client
 * credentials, and the achievements cache slot.
 */
using Calviren.Core;
using UnityEngine;

namespace Calviren.Platform
{
	public interface IPS5PlatformSettings : INativePlatformSettings
	{
		string DefaultTrophyTitleKey { get; }
		Texture2D DefaultTrophySetStillImage { get; }
		string NPCommunicationId { get; }
		string ClientId { get; }
		string ClientSecret { get; }
		int AchievementsCacheSlot { get; }
	}
}
