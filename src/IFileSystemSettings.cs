namespace Calviren.Platform
{
	/// <summary>
	/// File system settings; per-platform settings are found by type.
	/// </summary>
	public interface IFileSystemSettings
	{
		T GetNativeSettings<T>() where T : class, INativeFileSystemSettings;
	}
}
