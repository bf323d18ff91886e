/*
 * Discord log levels, numbered from Error at 1 to Debug at 4.
 */
namespace Calviren.Platform.Discord
{
	public enum DiscordLogLevel
	{
		Error = 1,
		Warn,
		Info,
		Debug,
	};
}
