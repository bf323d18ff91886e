/*
 * GameCore achievement data: a native numeric ID, a base flag, the gamerscore and an icon image
 * ID.
 */
namespace Calviren.Platform.GameCore
{
	public interface IGameCoreAchievementData : INativeAchievementData
	{
		int NativeID { get; }
		bool BaseAchievement { get; }
		int GamerScore { get; }
		string IconImageID { get; }
	}
}
