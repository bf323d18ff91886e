/*
 * Empty Steam marker sub-asset attached to activity definitions.
 */
using UnityEngine;

namespace Calviren.Platform
{
	[HelpURL("https://partner.steamgames.com/doc/api/ISteamFriends#richpresencelocalization")]
	public class SteamActivityData : NativeActivityData, ISteamActivityData
	{
	}
}
