/*
 * User privileges: online multiplayer, user-generated content, cross-play and text chat.
 */
namespace Calviren.Platform
{
	public enum UserPrivilege
	{
		OnlineMultiplayer,
		UserGeneratedContent,
		CrossPlay,
		TextChat
	}
}
