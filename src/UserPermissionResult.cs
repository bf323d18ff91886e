/*
 * Result of one permission check against a user, holding the permission and a deny reason.
 */
namespace Calviren.Platform
{
    public readonly struct UserPermissionResult
    {
        public NativeUserID UserID { get; init; }

        public UserPermission Permission { get; init; }
        
        public UserPermissionDenyReason DenyReason { get; init; }
    }
}
