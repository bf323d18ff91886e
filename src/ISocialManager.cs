using System;
using System.Collections.Generic;
using System.Threading;
using Cysharp.Threading.Tasks;

namespace Calviren.Platform
{
    /// <summary>
    /// Members with default bodies are optional features; a platform that does not override them
    /// throws NotSupportedException. Use SupportsFeature before calling them.
    /// </summary>
    public interface ISocialManager : IAsyncInitializable, IDisposable
    {
        event SocialUserEventHandler? OnUserEvent;
        event GameInviteHandler? OnGameInviteAccepted;

        UniTask Initialize(CancellationToken cancellationToken = default);
        UniTask SignInPrimary(bool allowUI, CancellationToken cancellationToken = default);
        UniTask SignOut(CancellationToken cancellationToken = default);
        bool SupportsFeature(SocialManagerFeature feature);
        ILocalUser SignedInUser { get; }

        // Optional Functions

        /// <summary>
        /// If supported on the platform, will show a remote presence in the user's friends list, message, or
        /// rich presence of a user's activity.
        /// <para>Remote presence requires the news feed/always-online networking API to be set up. If it's not set up,
        /// remote precense will not show.</para>
        /// <para>This is different from Local Presence - Local Presence is rendered in this application rather than
        /// with the Remote Presence system. Local Presence tends to be more configurable than what platforms offer.</para> 
        /// </summary>
        /// <param name="activity"></param>
        /// <param name="dynamicData"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <exception cref="NotSupportedException">Thrown if not supported on the platform.</exception>
        UniTask SetActivity(IActivityDefinition activity, DynamicActivityData dynamicData,
            CancellationToken cancellationToken = default)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// If supported, will stop the most recently sent activity that was sent with SetActivity.
        /// This is because some platforms may send many activities in a time whereas other ones may only
        /// allow a single activity at a time. You may need to call this after each activity has been concluded
        /// or before setting the next activity (recommended).
        /// </summary>
        /// <param name="result"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <exception cref="NotSupportedException">Thrown if not supported on the platform.</exception>
        UniTask StopCurrentActivity(ActivityResult result, CancellationToken cancellationToken = default)
        {
            throw new NotSupportedException();
        }
        
        /// <summary>
        /// On platforms that support it, brings up the UI overlay to invite friends.
        /// </summary>
        /// <param name="connectString">Custom string that gets put into the invite, and may be fed to
        /// a <see cref="IActivityDefinition"/> if the platform supports that. This can be used to join a game upon
        /// the game being <see cref="ISocialManager.OnGameInviteAccepted"/></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <exception cref="NotSupportedException">Thrown if not supported on the platform.</exception>
        UniTask InviteFriendsWithOverlay(string connectString, CancellationToken cancellationToken = default)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Fills the caller-supplied list with the user's friends instead of returning a new list.
        /// </summary>
        UniTask GetFriendList(List<NativeUserID> results, CancellationToken cancellationToken = default)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Fills the caller-supplied list with blocked users.
        /// </summary>
        UniTask GetBlockList(List<NativeUserID> results, CancellationToken cancellationToken = default)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Fills the caller-supplied list with permission results towards the given user.
        /// </summary>
        UniTask GetPermissions(NativeUserID towardsUser, List<UserPermissionResult> permissions, CancellationToken cancellationToken = default)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported on all platforms. Will throw <see cref="NotSupportedException"/> if unsupported.
        /// Bring up the profile UI for another user, including actions for "Add Friend" and "Block" in case
        /// a user is censorious. This can be used to help users learn who is nearby.
        /// </summary>
        UniTask ViewProfile(NativeUserID targetUser, CancellationToken cancellationToken = default)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Not supported on all platforms. Will throw <see cref="NotSupportedException"/> if unsupported.
        /// </summary>
        UniTask<string> GetName(NativeUserID targetUser, CancellationToken cancellationToken = default)
        {
            throw new NotSupportedException();
        }
    }
}
