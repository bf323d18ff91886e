/*
 * Steam sub-assets: the DLC data stores the DLC's app ID as a uint, and the platform settings
 * store the game's own app ID.
 */
using UnityEngine;

namespace Calviren.Platform
{
	[HelpURL("https://partner.steamgames.com/doc/store/application/dlc")]
	[SubAssetEditorMetadata("Steam Data", "Steam", null, null)]
	public class SteamDLCData : NativeDLCData, ISteamDLCData
	{
		[Tooltip("The native DLC identifier (an app ID). From documentation:\n" +
				 "\"In Steam, each piece of downloadable content is identified by its own app ID. Unlike the base game, the DLC uses the app ID as the depot ID." +
				 "Creating a new DLC app ID is done by viewing the base game's 'All Associated Packages, DLC,Demos And Tools' and clicking on the 'Add New DLC' button.\"")]
		[SerializeField] private uint _identifier;
		/// <summary>
		/// Zero is the serialized default, so an unfilled asset reports app ID 0.
		/// </summary>
		public uint Identifier => _identifier;
	}

	[SubAssetEditorMetadata("Steam Data", "Steam", null, null)]
	public class SteamPlatformSettings : NativePlatformSettings, ISteamPlatformSettings
	{
		[Tooltip("The application ID of the app, assigned by Valve. This can be found in multiple places, f.ex. the Steamworks App Admin page.")]
		[SerializeField] private uint _appID;
		/// <summary>
		/// Exposed read-only; the value is only set through the serialized field.
		/// </summary>
		public uint AppID => _appID;
	}
}
