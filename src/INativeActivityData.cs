namespace Calviren.Platform
{
	/// <summary>
	/// Marks per-platform data of an activity definition.
	/// </summary>
	public interface INativeActivityData
	{
	}
}
