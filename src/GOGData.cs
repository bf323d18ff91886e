/*
 * GOG sub-assets: the DLC data holds a numeric identifier, and the platform settings hold a client
 * ID and client secret as plain serialized strings.
 */
using UnityEngine;

namespace Calviren.Platform
{
	[HelpURL("https://docs.gog.com/sdk-dlc-discovery/")]
	[SubAssetEditorMetadata("GOG Data", "GOG", null, null)]
	public class GOGDLCData : NativeDLCData, IGOGDLCData
	{
		[SerializeField] private ulong _identifier;
		public ulong Identifier => _identifier;
	}

	[SubAssetEditorMetadata("GOG Data", "GOG", null, null)]
	public class GOGPlatformSettings : NativePlatformSettings, IGOGPlatformSettings
	{
		[SerializeField] private string _clientID;
		[SerializeField] private string _clientSecret;

		public string ClientID => _clientID;
		public string ClientSecret => _clientSecret;
	}
}
