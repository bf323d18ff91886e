/*
 * Platform error categories; UserCancelled is zero, so it is the enum's default value.
 */
namespace Calviren.Platform
{
	public enum PlatformErrorCode
	{
		UserCancelled = 0,
		InitializationFailed = 1,
		NetworkAuthorizationFailed = 2,
		ServiceError = 3
	}
}
