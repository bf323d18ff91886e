/*
 * PS5 trophy data: numeric ID, grade, group, a linked platinum achievement and an override icon.
 */
using UnityEngine;

namespace Calviren.Platform
{
	public interface IPS5TrophyData : INativeAchievementData
	{
		int NativeID { get; }
		TrophyGrade Grade { get; }
		PS5TrophyGroup Group { get; }
		AchievementDefinition PlatinumLinkID { get; }
		Texture2D OverrideIcon { get; }
	}
}
