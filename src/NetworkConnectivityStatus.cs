/*
 * Connectivity states; Unknown is zero, so it is the enum's default value.
 */
namespace Calviren.Platform
{
	public enum NetworkConnectivityStatus
	{
		Unknown = 0,
		None = 1,
		InternetAccess = 2
	}
}
