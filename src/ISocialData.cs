namespace Calviren.Platform
{
	/// <summary>
	/// Marks platform social data stored on a local user.
	/// </summary>
	public interface ISocialData
	{
	}
}
