namespace Calviren.Platform
{
	/// <summary>
	/// Marks per-platform export data of an achievement definition.
	/// </summary>
	public interface INativeAchievementExportData
	{
	}
}
