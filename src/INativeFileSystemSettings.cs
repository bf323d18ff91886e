namespace Calviren.Platform
{
	/// <summary>
	/// Marks per-platform file system settings held by FileSystemSettings.
	/// </summary>
	public interface INativeFileSystemSettings
	{
	}
}
