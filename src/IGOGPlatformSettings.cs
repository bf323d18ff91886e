/*
 * GOG platform settings that supply a client ID and a client secret.
 */
using Calviren.Core;

namespace Calviren.Platform
{
	public interface IGOGPlatformSettings : INativePlatformSettings
	{
		string ClientID { get; }
		string ClientSecret { get; }
	}
}
