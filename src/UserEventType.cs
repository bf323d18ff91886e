namespace Calviren.Platform
{
	/// <summary>
	/// Describes what the social manager is currently doing with specific users.
	/// </summary>
	public enum UserEventType
	{
		/// <summary>
		/// A specific user has signed in.
		/// </summary>
		SignedIn,

		/// <summary>
		/// The system will soon sign out.  You may want to deinitialize
		/// the social manager so it can reload.
		/// </summary>
		WillSignOut,

		/// <summary>
		/// A specific user has signed out.
		/// </summary>
		SignedOut,

		/// <summary>
		/// A user has changed name.
		/// </summary>
		ChangedName
	}
}
