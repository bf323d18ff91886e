/*
 * Steam platform settings that hold the application's numeric AppID.
 */
using Calviren.Core;

namespace Calviren.Platform
{
	public interface ISteamPlatformSettings : INativePlatformSettings
	{
		uint AppID { get; }
	}
}
