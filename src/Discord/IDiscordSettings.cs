/*
 * Discord settings: whether Discord is required, the client ID and the log level.
 */
namespace Calviren.Platform.Discord
{
	public interface IDiscordSettings
	{
		bool RequireDiscord { get; }
		long ClientID { get; }
		DiscordLogLevel LogLevel { get; }
	}
}
