namespace Calviren.Platform
{
	/// <summary>
	/// Marks per-platform data of a DLC definition.
	/// </summary>
	public interface INativeDLCData
	{
	}
}
