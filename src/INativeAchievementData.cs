namespace Calviren.Platform
{
	/// <summary>
	/// Marks per-platform data of an achievement definition.
	/// </summary>
	public interface INativeAchievementData
	{
	}
}
