/*
 * GOG achievement data: an API key and a key for the achievement's progress stat.
 */
namespace Calviren.Platform.GOG
{
    public interface IGOGAchievementData : INativeAchievementData
    {
        string APIKey { get; }
        string ProgressStatAPIKey { get; }
    }
}
