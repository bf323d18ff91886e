/*
 * Exposes the process state plus events for state changes and for imminent suspension.
 */
namespace Calviren.Platform
{
	public interface IProcessLifetimeManager
	{
		ProcessState ProcessState { get; }
		event ProcessStateChangedHandler OnStateChanged;
		event WillSuspendHandler OnWillSuspend;
	}
}
