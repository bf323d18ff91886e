/*
 * GameCore platform settings that hold the SCID and the slot used for the achievements cache.
 */
using Calviren.Core;

namespace Calviren.Platform
{
	public interface IGameCorePlatformSettings : INativePlatformSettings
	{
		string SCID { get; }
		int AchievementsCacheSlot { get; }
	}
}
