/*
 * Social error causes: user cancellation, failed initialization, failed sign-in or a service
 * error.
 */
namespace Calviren.Platform
{
	public enum SocialErrorCode
	{
		UserCancelled,
		InitializationFailed,
		SignInFailed,
		ServiceError
	}
}
