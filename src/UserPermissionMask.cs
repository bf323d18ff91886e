/*
 * Gives each UserPermission its own bit, for example PlayOnlineMultiplayer (3) becomes 1 << 3 = 8.
 */
namespace Calviren.Platform
{
	public enum UserPermissionMask
	{
		ViewProfile = 1 << (int)UserPermission.ViewProfile,
		TextChat = 1 << (int)UserPermission.TextChat,
		ViewUserGeneratedContent = 1 << (int)UserPermission.ViewUserGeneratedContent,
		PlayOnlineMultiplayer = 1 << (int)UserPermission.PlayOnlineMultiplayer
	}
}
