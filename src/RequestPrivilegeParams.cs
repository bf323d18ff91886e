/*
 * Immutable inputs for a privilege request: the user, the privilege, and whether UI may be shown.
 */
using Cysharp.Threading.Tasks;

namespace Calviren.Platform
{
    public readonly struct RequestPrivilegeParams
    {
        public LocalUserKey User { get; init; }
        public UserPrivilege Privilege { get; init; }
        public bool AllowUI { get; init; }
    }
}
