/*
 * Supplies a platform manager with no native service behind it. Users are plain local users, every
 * network token request fails, and DLC ownership comes from a list given to the constructor. The
 * primary user is created on the first request and then reused, while each other request registers
 * a new user. Name changes are the only feature it reports; a change updates the user and raises
 * ChangedName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.InputSystem;

namespace Calviren.Platform
{
    public class FallbackPlatformManager : PlatformManagerBase
    {
        private readonly IDLCDefinition[] _unlockedDLC;

        public override string PlatformName => "Fallback";

        public override PlatformLanguage PlatformLanguage => PlatformLanguageUtility.FromUnityLanguage(Application.systemLanguage);
        
        public FallbackPlatformManager(IPlatformSettings settings, IDLCDefinition[]? dlcDefinitions = null, IEnumerable<IDLCDefinition>? unlockedDLC = null)
            : base(settings, dlcDefinitions)
        {
            // The unlocked list is copied once, and null becomes an empty array, so every
            // ownership query then returns false.
            _unlockedDLC = unlockedDLC?.ToArray() ?? Array.Empty<IDLCDefinition>();
        }

        public override NativeUserID? TryParseNativeUserID(string? stringValue)
        {
            // There are no native ids here, so every string, including null, yields null.
            return null;
        }

        public override UniTask<ILocalUser> RequestPrimaryUser(CancellationToken cancellationToken = default)
        {
            // The first call creates and registers the primary user, which raises SignedIn; later
            // calls return that same user until it is unregistered.
            PrimaryUser ??= CreateNewLocalUser(true);
            return UniTask.FromResult(PrimaryUser);
        }

        public override UniTask<ILocalUser> RequestUser(CancellationToken cancellationToken = default)
            => UniTask.FromResult((ILocalUser) CreateNewLocalUser(false));

        protected override UniTask RetrieveNetworkToken(
            INativeLocalUser user, RequestNetworkTokenParams parameters, CancellationToken cancellationToken = default
        ) => throw new PlatformErrorException(new PlatformError(PlatformErrorCode.NetworkAuthorizationFailed));

        protected override void RevokeNetworkToken(INativeLocalUser user) => throw new NotSupportedException();

        /// <summary>
        /// With no native DLC ids, a DLC key that carries only an ID never resolves here.
        /// </summary>
        protected override NativeDLCID? GetNativeDLCID(IDLCDefinition dlc) => null;

        public override UniTask<bool> QueryDLCOwnership(DLCKey dlc, NativeLocalUserKey forUser, CancellationToken cancellationToken = default)
        {
            IDLCDefinition? result = TryGetDLCDefinition(dlc);
            if (result != null)
            {
                foreach (IDLCDefinition unlocked in _unlockedDLC)
                {
                    // Matching is by Name alone and forUser is never read, so an unlocked entry
                    // counts for every user.
                    if (result.Name == unlocked.Name) return UniTask.FromResult(true);
                }
            }
            return UniTask.FromResult(false);
        }

        public override bool SupportsFeature(PlatformFeature feature) => feature == PlatformFeature.NameChanges;

        public override UniTask ChangeUserName(LocalUserKey key, string name, CancellationToken cancellationToken = default)
        {
            if (string.IsNullOrWhiteSpace(name)) throw new ArgumentException(nameof(name));
            // GetLocalUser throws on an unresolvable key, and the cast fails for a user that is
            // not a LocalUser.
            LocalUser user = (LocalUser) GetLocalUser(key);
            user.Name = name;
            InvokeUserEvent(user.LocalID, UserEventType.ChangedName);
            return default;
        }
    }
}
