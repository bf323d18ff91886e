namespace Calviren.Platform
{
	/// <summary>
	/// A definition of a social manager feature.
	/// </summary>
	public enum SocialManagerFeature
	{
		/// <summary>
		/// Allow activities to be registered and made into links.  These links may
		/// be clicked to allow joining games or other actions in users lists,
		/// or as part of invitations to friends.
		/// </summary>
		Activities,

		/// <summary>
		/// Natively Invite friends with native overlay,
		/// or sharing sheet.
		/// </summary>
		InviteFriendsWithOverlay,

		/// <summary>
		/// Allows you to fetch the user's friend list and view profiles.
		/// </summary>
		GetFriendList,

		/// <summary>
		/// Allows you to fetch a user's block list.
		/// </summary>
		GetBlockList,

		/// <summary>
		/// Allows you to ask for permission on network text and media play.
		/// </summary>
		GetPermissions,

		/// <summary>
		/// Allows you to view a user's profile, both friends and others.
		/// </summary>
		ViewProfile,

		/// <summary>
		/// Allows you to get the name of a user.
		/// </summary>
		GetName
	}
}
