/// @file
/// NativeLocalUser.cs
/// 
/// @brief Platform-specific user public data and account logic.
/// 

using Calviren.Core;
using UnityEngine;

namespace Calviren.Platform
{
    /// User single-player logic and platform-dependent network utilities.
    public abstract class NativeLocalUser : LocalUser, INativeLocalUser
    {
        /// <summary>
        /// Fixed at construction; every other ID on this user starts from it.
        /// </summary>
        public NativeUserID NativeID { get; }
        public abstract bool HasNetworkToken { get; }
        /// <summary>
        /// Defaults to NativeID. Override it when the network-facing identity differs from the
        /// store account.
        /// </summary>
        public virtual NativeUserID NetworkID => NativeID;
        
        protected NativeLocalUser(LocalUserID localID, NativeUserID nativeID, bool isPrimary) : base(localID, isPrimary) { NativeID = nativeID; }
        /// <summary>
        /// Calls HasNetworkToken, so that getter must not throw for ToString to work.
        /// </summary>
        public override string ToString() => $"[{GetType().Name}] {Name} | LID: {LocalID} | NID : {NativeID} | P: {IsPrimary} | NET: {HasNetworkToken}";
    }
}
