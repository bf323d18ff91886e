/*
 * Adds large and small image names and their text keys to native activity data.
 */
namespace Calviren.Platform.Discord
{
    public interface IDiscordActivityData : INativeActivityData
    {
        string LargeImage { get; }
        string LargeImageTextKey { get; }
        string SmallImage { get; }
        string SmallImageTextKey { get; }
    }
}
