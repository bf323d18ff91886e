namespace Calviren.Platform
{
	/// <summary>
	/// Reasons an achievement operation can fail.
	/// </summary>
	public enum AchievementErrorCode
	{
	}
}
