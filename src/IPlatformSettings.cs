namespace Calviren.Platform
{
	/// <summary>
	/// Settings a platform manager is made with; per-platform settings are found by type.
	/// </summary>
	public interface IPlatformSettings
	{
		bool ThrowOnNonNativeUserInCalls { get; }
		T GetNativeSettings<T>() where T : class, INativePlatformSettings;
	}
}
