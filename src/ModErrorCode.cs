namespace Calviren.Platform
{
	/// <summary>
	/// Reasons a mod operation can fail.
	/// </summary>
	public enum ModErrorCode
	{
	}
}
