namespace Calviren.Platform
{
	/// <summary>
	/// Enumeration of user permissions that the API needs to check.
	/// </summary>
	public enum UserPermission
	{
		/// <summary>
		/// Whether you're allowed to view somebody's profile.
		/// E.g. blocking
		/// </summary>
		ViewProfile,

		/// <summary>
		/// Whether you're allowed to chat with somebody.
		/// E.g. having blocked them.
		/// </summary>
		TextChat,

		/// <summary>
		/// Whether you can view user generated content from somebody.
		/// E.g. having blocked them.
		/// </summary>
		ViewUserGeneratedContent,

		/// <summary>
		/// Whether you're allowed to play online multiplayer together with somebody.
		/// </summary>
		PlayOnlineMultiplayer
	}
}
