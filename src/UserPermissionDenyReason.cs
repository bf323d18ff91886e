namespace Calviren.Platform
{
	/// <summary>
	/// Enumeration of reasons why permissions are denied to a user.
	/// </summary>
	public enum UserPermissionDenyReason
	{
		/// <summary>
		/// None is zero, so a default value means permission was not denied.
		/// </summary>
		None = 0,
		Unknown,
		MuteListRestrictsTarget,
		BlockListRestrictsTarget,
	}
}
