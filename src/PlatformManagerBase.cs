/*
 * Base for platform managers. It tracks signed-in local users, maps native user ids to local ids,
 * keeps input user associations, and reference-counts network token scopes for each native user,
 * revoking the token when the last scope for that user is disposed. Initialize must run before any
 * user, token or input call because it creates every map these calls use. Subclasses create users
 * through CreateNewLocalUser, or through GenerateLocalID followed by RegisterLocalUser, and answer
 * the abstract native queries. Sign-in and sign-out are reported through OnUserEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Users;

namespace Calviren.Platform
{
    public abstract class PlatformManagerBase : IPlatformManager
    {
        /// <summary>
        /// A scope that passes itself back to its owner on Dispose, so the manager decides what
        /// release means.
        /// </summary>
        private class CallbackNetworkTokenScope : NetworkTokenScope
        {
            private readonly Action<CallbackNetworkTokenScope> _onDispose;

            public readonly NativeUserID NativeUserID;

            public CallbackNetworkTokenScope(NativeUserID nativeUserID, Action<CallbackNetworkTokenScope> onDispose)
            {
                NativeUserID = nativeUserID;
                _onDispose = onDispose ?? throw new ArgumentNullException(nameof(onDispose));
            }

            public override void Dispose() => _onDispose(this);
        }

        public abstract string PlatformName { get; }
        public abstract PlatformLanguage PlatformLanguage { get; }

        private readonly IPlatformSettings _settings;
        private readonly IDLCDefinition[] _dlcDefinitions;

        /// <summary>
        /// These maps are null until Initialize creates them.
        /// </summary>
        private Dictionary<NativeUserID, LocalUserID>? _nativeToLocalUserID;
        private Dictionary<LocalUserID, InputUser>? _localUserToInputUser;
        private Dictionary<NativeUserID, List<CallbackNetworkTokenScope>>? _nativeUserToNetworkTokenScopes;

        private ILocalUser? _primaryUser;
        private List<ILocalUser>? _all;

        /// <summary>
        /// The counter is pre-incremented, so the first id after Initialize is 1.
        /// </summary>
        private int _localIDCounter;

        private string[]? _cachedLaunchArgs;

        public abstract NativeUserID? TryParseNativeUserID(string? stringValue);

        public abstract UniTask<ILocalUser> RequestPrimaryUser(CancellationToken cancellationToken = default);
        public abstract UniTask<ILocalUser> RequestUser(CancellationToken cancellationToken = default);

        protected abstract UniTask RetrieveNetworkToken(
            INativeLocalUser user,
            RequestNetworkTokenParams parameters,
            CancellationToken cancellationToken = default
        );

        protected abstract void RevokeNetworkToken(INativeLocalUser user);

        protected abstract NativeDLCID? GetNativeDLCID(IDLCDefinition dlc);

        public abstract UniTask<bool> QueryDLCOwnership(
            DLCKey dlc, NativeLocalUserKey forUser, CancellationToken cancellationToken = default
        );

        public virtual string[] LaunchArgs
        {
            get
            {
                if (!Initialized) throw new InvalidOperationException("Platform not initialized yet.");
                // The arguments are read and filtered once, then cached; empty entries are
                // dropped, so ["game.exe", "", "-x"] becomes ["game.exe", "-x"].
                return _cachedLaunchArgs ?? (_cachedLaunchArgs = Environment.GetCommandLineArgs()
                    .Where(arg => !string.IsNullOrEmpty(arg))
                    .ToArray());
            }
        }

        protected PlatformManagerBase(IPlatformSettings settings, IDLCDefinition[]? dlcDefinitions = null)
        {
            _settings = settings ?? throw new ArgumentNullException(nameof(settings));
            _dlcDefinitions = dlcDefinitions ?? Array.Empty<IDLCDefinition>();
        }

        public virtual UniTask Initialize(CancellationToken cancellationToken = default)
        {
            // Calling Initialize again replaces every map and list, which forgets registered
            // users, token scopes and input associations without raising any sign-out event.
            _nativeToLocalUserID = new Dictionary<NativeUserID, LocalUserID>(8);
            _localUserToInputUser = new Dictionary<LocalUserID, InputUser>(4);
            _nativeUserToNetworkTokenScopes = new Dictionary<NativeUserID, List<CallbackNetworkTokenScope>>();
            _all = new List<ILocalUser>(8);
            _primaryUser = null;
            _localIDCounter = 0;
            Initialized = true;
            return default;
        }

        public virtual void Dispose()
        {
            // Dispose clears only the user list and the native id map, so All returns null and
            // user lookups throw until Initialize runs again.
            if (!Initialized) return;
            _all = null;
            _nativeToLocalUserID = null;
            Initialized = false;
        }

        public event UserEventHandler? OnUserEvent;

        public ILocalUser? PrimaryUser
        {
            get => _primaryUser;
            protected set => _primaryUser = value;
        }

        public bool Initialized { get; private set; }
        /// <summary>
        /// All returns null before Initialize has run.
        /// </summary>
        public IReadOnlyList<ILocalUser> All => _all!;

        protected ILocalUser? GetLocalUser(LocalUserID localUserID)
        {
            // This is a linear scan of registered users that returns null when the id is not
            // found; the public overload throws instead.
            foreach (ILocalUser user in _all!) if (user.LocalID == localUserID) return user;
            return null;
        }

        public ILocalUser GetLocalUser(in LocalUserKey key)
        {
            ILocalUser? user = null;
            // Routes are tried in order: an explicit User, then the Primary flag, then a valid
            // LocalID, then a registered NativeID. For example, a key with Primary set and a
            // LocalID, made while no primary user exists, throws without trying the LocalID.
            if (key.User != null) user = key.User;
            else if (key.Primary) user = _primaryUser;
            else if (!key.LocalID.IsInvalid) user = GetLocalUser(key.LocalID);
            else if (key.NativeID is {Valid: true} && _nativeToLocalUserID!.TryGetValue(key.NativeID, out LocalUserID id)) user = GetLocalUser(id);
            if (user == null) throw new ArgumentException($"Failed to resolve user with key {key}", nameof(key));
            return user;
        }

        /// <summary>
        /// Same as GetLocalUser but without the local id route. A primary user that is not a native
        /// user gives null, so the platform answers the call itself, unless the settings'
        /// ThrowOnNonNativeUserInCalls asks for a throw.
        /// </summary>
        public INativeLocalUser GetNativeLocalUser(in NativeLocalUserKey key)
        {
            INativeLocalUser? user = null;
            if (key.User != null) user = key.User;
            else if (key.Primary) user = _primaryUser as INativeLocalUser;
            else if (key.NativeID is {Valid: true} && _nativeToLocalUserID!.TryGetValue(key.NativeID, out LocalUserID id)) user = GetLocalUser(id) as INativeLocalUser;
            // This null return applies only to Primary keys while a primary user exists. A native
            // id that is not in the map, or one that resolves to a non-native user, throws.
            if (user == null && key.Primary && _primaryUser != null && !_settings.ThrowOnNonNativeUserInCalls) return null;
            if (user == null) throw new ArgumentException($"Failed to resolve user with key {key}", nameof(key));
            return user;
        }

        /// <summary>
        /// Network ids parse the same way as user ids unless a subclass overrides this.
        /// </summary>
        public virtual NativeUserID? TryParseNativeNetworkID(string? stringValue) => TryParseNativeUserID(stringValue);

        protected LocalUser CreateNewLocalUser(bool isPrimary, string? name = null)
        {
            var localID = GenerateLocalID(null);
            var localUser = new LocalUser(localID, isPrimary)
            {
                Name = name ?? $"Player {localID.Value:D4}"
            };
            RegisterLocalUser(localUser);
            return localUser;
        }

        protected LocalUserID GenerateLocalID(NativeUserID? nativeID)
        {
            // A native id that is already mapped keeps its earlier local id, because unregistering
            // leaves the map entry in place. The counter advances only for new ids.
            if (nativeID != null && _nativeToLocalUserID!.TryGetValue(nativeID, out LocalUserID id)) return id;
            return new LocalUserID(++_localIDCounter);
        }

        protected void RegisterLocalUser(ILocalUser localUser)
        {
            // Users are told apart by LocalID, so re-registering a reused id succeeds only after
            // the earlier user with that id was unregistered.
            if (GetLocalUser(localUser.LocalID) != null) throw new ArgumentException("Tried to register same user twice.", nameof(localUser));

            if (localUser.IsPrimary)
            {
                // At most one primary user exists at a time; the old one has to be unregistered
                // before a new one registers.
                if (_primaryUser != null) throw new ArgumentException("Tried to set new primary user before unregistering last one.", nameof(localUser));
                _primaryUser = localUser;
            }

            // SignedIn is raised only after the user is in the map and the list, so handlers can
            // already resolve it.
            if (localUser is INativeLocalUser native) _nativeToLocalUserID![native.NativeID] = localUser.LocalID;
            _all!.Add(localUser);
            OnUserEvent?.Invoke(localUser.LocalID, UserEventType.SignedIn);
        }

        protected void UnregisterLocalUser(ILocalUser localUser)
        {
            if (GetLocalUser(localUser.LocalID) == null) throw new ArgumentException("Tried to unregister unregistered user.", nameof(localUser));

            if (localUser is INativeLocalUser native && _nativeUserToNetworkTokenScopes!.TryGetValue(native.NativeID, out List<CallbackNetworkTokenScope> scopes))
            {
                // Scopes are disposed from the end of the list because each Dispose removes itself
                // from this same list. This happens before the user leaves the user list, because
                // the revoke step looks the user up through GetNativeLocalUser.
                for (int i = scopes.Count - 1; i >= 0; i--) scopes[i].Dispose();
            }

            // WillSignOut is raised while the user is still resolvable, and SignedOut after
            // removal. The native id map entry is kept.
            OnUserEvent?.Invoke(localUser.LocalID, UserEventType.WillSignOut);
            _all!.Remove(localUser);
            if (localUser.IsPrimary) _primaryUser = null;
            OnUserEvent?.Invoke(localUser.LocalID, UserEventType.SignedOut);
        }

        public async UniTask<NetworkTokenScope> RequestNetworkToken(NativeLocalUserKey user, RequestNetworkTokenParams parameters, CancellationToken cancellationToken = default)
        {
            INativeLocalUser localUser = GetNativeLocalUser(user);
            // If resolving the user or retrieving the token throws, no scope is recorded.
            await RetrieveNetworkToken(localUser, parameters, cancellationToken);

            if (!_nativeUserToNetworkTokenScopes!.TryGetValue(localUser.NativeID, out List<CallbackNetworkTokenScope> scopes))
            {
                scopes = new List<CallbackNetworkTokenScope>();
                _nativeUserToNetworkTokenScopes[localUser.NativeID] = scopes;
            }

            // Each call returns a new scope. The token stays in place until every scope recorded
            // for that native user has been disposed.
            var scope = new CallbackNetworkTokenScope(localUser.NativeID, OnNetworkTokenScopeDisposed);
            scopes.Add(scope);
            return scope;
        }

        /// <summary>
        /// By default every privilege is granted.
        /// </summary>
        public virtual UniTask<bool> RequestPrivilege(RequestPrivilegeParams parameters, CancellationToken cancellationToken = default) => UniTask.FromResult(true);

        /// <summary>
        /// Disposing twice is harmless: the second Remove finds nothing and returns, so revoke runs
        /// only once.
        /// </summary>
        private void OnNetworkTokenScopeDisposed(CallbackNetworkTokenScope scope)
        {
            if (_nativeUserToNetworkTokenScopes!.TryGetValue(scope.NativeUserID, out List<CallbackNetworkTokenScope> scopes))
            {
                if (!scopes.Remove(scope)) return;
                if (scopes.Count == 0)
                {
                    // The user is resolved through the native id map, so the revoke needs the user
                    // to still be registered. The emptied list stays in the dictionary for later
                    // requests.
                    INativeLocalUser user = GetNativeLocalUser(new NativeLocalUserKey(scope.NativeUserID));
                    RevokeNetworkToken(user);
                }
            }
        }

        protected IDLCDefinition? TryGetDLCDefinition(in DLCKey key)
        {
            IDLCDefinition? result = null;
            // Resolution order is Definition, then Name, then a valid ID, and the first definition
            // that matches wins. A Definition in the key is returned even when it is not in the
            // configured list, and a key that matches nothing gives null.
            if (key.Definition != null) result = key.Definition;
            else if (key.Name != null)
            {
                foreach (IDLCDefinition definition in _dlcDefinitions)
                {
                    if (definition.Name == key.Name)
                    {
                        result = definition;
                        break;
                    }
                }
            }
            else if (key.ID is {Valid: true})
            {
                foreach (IDLCDefinition definition in _dlcDefinitions)
                {
                    // Each definition's native id is compared by record equality, and a definition
                    // whose native id is null never matches a valid key ID.
                    if (GetNativeDLCID(definition) != key.ID) continue;
                    result = definition;
                    break;
                }
            }

            return result;
        }

        public UniTask GetAllOwnedDLC(NativeLocalUserKey forUser, List<IDLCDefinition> results, CancellationToken cancellationToken = default)
        {
            if (results == null) throw new ArgumentNullException(nameof(results));
            // The null check runs before the local async function starts, so a null list throws at
            // the call itself rather than through the returned task.
            return CollectOwnedDLC();

            async UniTask CollectOwnedDLC()
            {
                foreach (IDLCDefinition definition in _dlcDefinitions)
                {
                    // Ownership is queried one definition at a time, in list order. Matches are
                    // appended, and the results list is never cleared first.
                    if (await QueryDLCOwnership(new DLCKey(definition), forUser, cancellationToken)) results.Add(definition);
                }
            }
        }

        protected void InvokeUserEvent(LocalUserID id, UserEventType eventType) => OnUserEvent?.Invoke(id, eventType);

        public InputUser GetInputUser(LocalUserKey user)
        {
            var localUser = GetLocalUser(user);
            InputUser inputUser = default;
            // GetLocalUser throws rather than returning null, so an unresolvable key throws here;
            // a user with no association gives default(InputUser).
            if (localUser != null) _localUserToInputUser!.TryGetValue(localUser.LocalID, out inputUser);
            return inputUser;
        }

        public void AssociateInputUser(InputUser inputUser, LocalUserKey user)
        {
            var localUser = GetLocalUser(user);
            // A later association for the same user replaces the earlier one.
            _localUserToInputUser![localUser.LocalID] = inputUser;
        }

        /// <summary>
        /// The default adds no gamepads.
        /// </summary>
        public virtual void GetAssociatedGamepads(NativeLocalUserKey forUser, List<Gamepad> gamepads) { }

        /// <summary>
        /// The base class reports no features. The operations below throw NotSupportedException
        /// unless a subclass overrides them.
        /// </summary>
        public virtual bool SupportsFeature(PlatformFeature feature) => false;

        public virtual UniTask ChangeUserName(LocalUserKey key, string name, CancellationToken cancellationToken = default)
            => throw new NotSupportedException();

        public virtual UniTask MaskProfanity(
            IEnumerable<string> originalStrings,
            MaskProfanityParameters parameters,
            List<MaskProfanityResult> results,
            CancellationToken cancellationToken = default
        ) => throw new NotSupportedException();

        public virtual UniTask<MaskProfanityResult> MaskProfanity(
            string originalString,
            MaskProfanityParameters parameters,
            CancellationToken cancellationToken = default
        ) => throw new NotSupportedException();

        public virtual UniTask<string> ShowVirtualKeyboard(
            VirtualKeyboardArgs arguments,
            CancellationToken cancellationToken = default
        ) => throw new NotSupportedException();

        /// <summary>
        /// The explicit interface members forward to the public methods.
        /// </summary>
        ILocalUser IPlatformManager.GetLocalUser(in LocalUserKey key) => GetLocalUser(key);
        INativeLocalUser IPlatformManager.GetNativeLocalUser(in NativeLocalUserKey key) => GetNativeLocalUser(key);
    }
}
