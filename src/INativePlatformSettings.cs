namespace Calviren.Platform
{
	/// <summary>
	/// Marks per-platform settings held by PlatformSettings.
	/// </summary>
	public interface INativePlatformSettings
	{
	}
}
