namespace Calviren.Platform
{
	/// <summary>
	/// Callback that takes a local user's ID and the type of user event.
	/// </summary>
	public delegate void UserEventHandler(LocalUserID id, UserEventType eventType);
}
