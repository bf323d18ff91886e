namespace Calviren.Platform
{
	/// <summary>
	/// Marks Steam rich presence data of an activity.
	/// </summary>
	public interface ISteamActivityData : INativeActivityData
	{
	}
}
