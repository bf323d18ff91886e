namespace Calviren.Platform
{
	/// <summary>
	/// The order follows the lifecycle from visible to suspended; implicit values run from 0 to 3.
	/// </summary>
	public enum ProcessState
	{
		Focused,      // Game process is visible and focused
		Unfocused,    // Game process not visible or not focused
		Suspending,   // Game process will be suspended soon
		Suspended     // Game process suspended
	}

	/// <summary>
	/// Raised with the new state after the process changes state.
	/// </summary>
	public delegate void ProcessStateChangedHandler(ProcessState state);
}
