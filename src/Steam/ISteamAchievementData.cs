/*
 * Steam achievement data: an API name, a progress stat name and localization tokens for the name
 * and description.
 */
namespace Calviren.Platform.Steam
{
	public interface ISteamAchievementData : INativeAchievementData
	{
		string APIName { get; }
		string ProgressStatName { get; }
		string NameLocalizationToken { get; }
		string DescriptionLocalizationToken { get; }
	}
}
