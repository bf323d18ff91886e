/*
 * Epic-specific achievement data: a name, a progress stat name and an XP value.
 */
namespace Calviren.Platform
{
	public interface IEpicAchievementData : INativeAchievementData
	{
		string Name { get; }
		string ProgressStatName { get; }
		int XP { get; }
	}
}
