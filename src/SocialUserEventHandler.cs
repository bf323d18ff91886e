/*
 * Callback that takes a social manager and the type of user event.
 */
namespace Calviren.Platform
{
	public delegate void SocialUserEventHandler(ISocialManager socialManager, SocialUserEventType userEventType);
}
