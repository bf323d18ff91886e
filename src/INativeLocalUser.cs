/*
 * Extends a local user with native and network IDs and a flag for whether a network token is held.
 */
namespace Calviren.Platform
{
	public interface INativeLocalUser : ILocalUser
	{
		NativeUserID NativeID { get; }
		NativeUserID NetworkID { get; }
		bool HasNetworkToken { get; }
	}
}
