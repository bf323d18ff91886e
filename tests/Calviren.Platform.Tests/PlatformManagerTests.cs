/*
 * Tests FallbackPlatformManager and TestPlatformManager. The areas covered are signing in and
 * naming users, DLC ownership, network tokens and privileges, initializing again, pairing input
 * users, glyph types and basic platform facts. MakeFallback builds each fallback with three DLC
 * definitions, of which Expansion and Soundtrack are unlocked. The token tests read
 * TestPlatformManager's Revoked list to check that a user's token scopes are counted. A revocation
 * happens once, when the last scope is disposed or when the user signs out.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Users;
using Xunit;

namespace Calviren.Platform.Tests
{
    public class PlatformManagerTests
    {
        private readonly DLCDefinition[] _dlcs = new[] { "Soundtrack", "ArtBook", "Expansion" }.Select(name =>
        {
            var dlc = ScriptableObject.CreateInstance<DLCDefinition>();
            dlc.name = name;
            return dlc;
        }).ToArray();

        private FallbackPlatformManager MakeFallback() =>
            new FallbackPlatformManager(ScriptableObject.CreateInstance<PlatformSettings>(), _dlcs, new[] { _dlcs[2], _dlcs[0] });

        [Fact]
        public async Task FallbackSignsInOnePrimaryAndNewUsers()
        {
            var platform = MakeFallback();
            var events = new List<(LocalUserID, UserEventType)>();
            platform.OnUserEvent += (id, type) => events.Add((id, type));
            await platform.Initialize();

            ILocalUser primary = await platform.RequestPrimaryUser();
            ILocalUser other = await platform.RequestUser();

            Assert.Same(primary, await platform.RequestPrimaryUser());
            // RequestPrimaryUser returns the same user every time, but each RequestUser call signs
            // in a new user.
            Assert.NotSame(other, await platform.RequestUser());
            Assert.True(primary.IsPrimary);
            Assert.False(other.IsPrimary);
            // Names are numbered in sign-in order with four digits.
            Assert.Equal("Player 0001", primary.Name);
            Assert.Equal("Player 0002", other.Name);
            Assert.Equal(3, platform.All.Count);
            Assert.Same(primary, platform.PrimaryUser);
            Assert.Same(primary, platform.GetLocalUser(LocalUserKey.PrimaryUser));
            Assert.Same(other, platform.GetLocalUser(other.LocalID));
            Assert.Same(other, platform.GetLocalUser(new LocalUserKey(other)));
            Assert.Equal(new[] { (primary.LocalID, UserEventType.SignedIn), (other.LocalID, UserEventType.SignedIn), (new LocalUserID(3), UserEventType.SignedIn) }, events);
            // An ID that no signed-in user has throws instead of returning null.
            Assert.Throws<ArgumentException>(() => platform.GetLocalUser(new LocalUserID(9)));

            platform.Dispose();
            Assert.False(platform.Initialized);
        }

        [Fact]
        public async Task FallbackRenamesUsersAndRefusesBlankNames()
        {
            var platform = MakeFallback();
            await platform.Initialize();
            ILocalUser user = await platform.RequestPrimaryUser();
            var events = new List<UserEventType>();
            platform.OnUserEvent += (id, type) => events.Add(type);

            Assert.True(platform.SupportsFeature(PlatformFeature.NameChanges));
            // Name changes are the only feature the fallback supports.
            Assert.All(Enum.GetValues<PlatformFeature>().Where(f => f != PlatformFeature.NameChanges), f => Assert.False(platform.SupportsFeature(f)));

            await platform.ChangeUserName(user.LocalID, "Ada");
            Assert.Equal("Ada", user.Name);
            Assert.Equal(new[] { UserEventType.ChangedName }, events);

            // Blank and whitespace-only names throw before any task is returned, and the earlier
            // name stays.
            Assert.Throws<ArgumentException>(() => { platform.ChangeUserName(user.LocalID, ""); });
            Assert.Throws<ArgumentException>(() => { platform.ChangeUserName(user.LocalID, "   "); });
            Assert.Equal("Ada", user.Name);
        }

        [Fact]
        public async Task FallbackAnswersDLCOwnershipFromTheUnlockedList()
        {
            var platform = MakeFallback();
            await platform.Initialize();
            await platform.RequestPrimaryUser();

            Assert.True(await platform.QueryDLCOwnership(new DLCKey("Expansion"), NativeLocalUserKey.PrimaryUser));
            Assert.False(await platform.QueryDLCOwnership(new DLCKey(_dlcs[1]), NativeLocalUserKey.PrimaryUser));
            Assert.False(await platform.QueryDLCOwnership(new DLCKey("Unknown"), NativeLocalUserKey.PrimaryUser));

            // A different definition object with an unlocked name counts as owned.
            var sameName = ScriptableObject.CreateInstance<DLCDefinition>();
            sameName.name = "Soundtrack";
            // Ownership is matched by name, so any definition named Soundtrack counts as owned.
            Assert.True(await platform.QueryDLCOwnership(new DLCKey(sameName), NativeLocalUserKey.PrimaryUser));

            var owned = new List<IDLCDefinition> { _dlcs[1] };
            await platform.GetAllOwnedDLC(NativeLocalUserKey.PrimaryUser, owned);
            // Owned DLC is appended without clearing the list, so ArtBook stays first. The rest
            // follow the order of the full DLC list, Soundtrack then Expansion, not the order of
            // the unlocked list.
            Assert.Equal(new IDLCDefinition[] { _dlcs[1], _dlcs[0], _dlcs[2] }, owned);
        }

        [Fact]
        public async Task FallbackRefusesNetworkTokensAndGrantsPrivileges()
        {
            var platform = MakeFallback();
            await platform.Initialize();
            await platform.RequestPrimaryUser();

            var refusal = await Assert.ThrowsAsync<PlatformErrorException>(async () =>
                await platform.RequestNetworkToken(NativeLocalUserKey.PrimaryUser, new RequestNetworkTokenParams()));
            Assert.True(refusal.Error.Is(PlatformErrorCode.NetworkAuthorizationFailed));
            Assert.True(await platform.RequestPrivilege(new RequestPrivilegeParams { User = LocalUserKey.PrimaryUser, Privilege = UserPrivilege.OnlineMultiplayer }));

            // Settings that ask calls to refuse a non-native user stop the request before the platform.
            var strict = new FallbackPlatformManager(ScriptableObject.CreateInstance<PlatformSettings>().Set("_throwOnNonNativeUserInCalls", true));
            await strict.Initialize();
            await strict.RequestPrimaryUser();
            await Assert.ThrowsAsync<ArgumentException>(async () => await strict.RequestNetworkToken(NativeLocalUserKey.PrimaryUser, default));
        }

        [Fact]
        public async Task TokenScopesRevokeOnceWhenTheLastIsDisposedOrTheUserSignsOut()
        {
            var platform = new TestPlatformManager();
            await platform.Initialize();
            var user = (INativeLocalUser) await platform.RequestPrimaryUser();

            NetworkTokenScope first = await platform.RequestNetworkToken(NativeLocalUserKey.PrimaryUser, default);
            // Both keys resolve to the same user, so these two scopes share one count.
            NetworkTokenScope second = await platform.RequestNetworkToken(new NativeLocalUserKey(user.NativeID), default);
            first.Dispose();
            Assert.Empty(platform.Revoked);
            second.Dispose();
            // Only the second dispose brings the count to zero, and that revokes the token once.
            Assert.Equal(new[] { user }, platform.Revoked);

            await platform.RequestNetworkToken(NativeLocalUserKey.PrimaryUser, default);
            await platform.RequestNetworkToken(NativeLocalUserKey.PrimaryUser, default);
            platform.SignOut(user);
            // Signing out while two scopes are open revokes once, not once per scope.
            Assert.Equal(new[] { user, user }, platform.Revoked);
            Assert.Null(platform.PrimaryUser);
        }

        [Fact]
        public async Task DisposingAScopeTwiceRevokesOnlyOnce()
        {
            var platform = new TestPlatformManager();
            await platform.Initialize();
            var user = (INativeLocalUser) await platform.RequestPrimaryUser();

            NetworkTokenScope scope = await platform.RequestNetworkToken(NativeLocalUserKey.PrimaryUser, default);
            scope.Dispose();
            scope.Dispose();
            // The second dispose of the same scope does nothing.
            Assert.Single(platform.Revoked);

            // After sign-out the user no longer resolves, and a second dispose must not reach it.
            NetworkTokenScope signedOut = await platform.RequestNetworkToken(NativeLocalUserKey.PrimaryUser, default);
            platform.SignOut(user);
            signedOut.Dispose();
            // The count stays at 2, one revocation from the first scope and one from sign-out, so
            // the late dispose adds nothing.
            Assert.Equal(2, platform.Revoked.Count);
        }

        [Fact]
        public async Task InitializeAgainForgetsThePrimaryUser()
        {
            var platform = MakeFallback();
            await platform.Initialize();
            ILocalUser stale = await platform.RequestPrimaryUser();
            platform.Dispose();
            await platform.Initialize();
            // Dispose followed by Initialize forgets the old primary user, so a new one has to be
            // requested.
            Assert.Null(platform.PrimaryUser);

            var signedIn = new List<LocalUserID>();
            platform.OnUserEvent += (id, type) => signedIn.Add(id);
            ILocalUser primary = await platform.RequestPrimaryUser();
            ILocalUser other = await platform.RequestUser();

            Assert.NotSame(stale, primary);
            // Only the two sign-ins after the new Initialize are recorded, and the new users get
            // different IDs.
            Assert.Equal(new[] { primary.LocalID, other.LocalID }, signedIn);
            Assert.NotEqual(primary.LocalID, other.LocalID);
        }

        [Fact]
        public async Task InputUsersAndGamepadGlyphs()
        {
            var platform = MakeFallback();
            await platform.Initialize();
            ILocalUser primary = await platform.RequestPrimaryUser();
            ILocalUser other = await platform.RequestUser();

            // The device is added as a virtual device from its layout name. Pairing it makes the
            // input user that gets associated with the primary user.
            var pad = (Gamepad) InputSystem.AddDevice("DualSenseGamepadHID");
            InputUser inputUser = InputUser.PerformPairingWithDevice(pad);
            platform.AssociateInputUser(inputUser, primary.LocalID);
            Assert.Equal(inputUser.id, platform.GetInputUser(LocalUserKey.PrimaryUser).id);
            // A user with no association gets the default InputUser.
            Assert.Equal(default(InputUser).id, platform.GetInputUser(other.LocalID).id);

            Assert.Equal(GamepadGlyphType.PlayStation, PlatformUtility.GamepadGlyphTypeFromGamepad(pad));
            Assert.Equal(GamepadGlyphType.PlayStation, PlatformUtility.GamepadGlyphTypeFromGamepad((Gamepad) InputSystem.AddDevice("DualShock4GamepadHID")));
            Assert.Equal(GamepadGlyphType.SwitchProController, PlatformUtility.GamepadGlyphTypeFromGamepad((Gamepad) InputSystem.AddDevice("SwitchProControllerHID")));
            Assert.Equal(GamepadGlyphType.Xbox, PlatformUtility.GamepadGlyphTypeFromGamepad((Gamepad) InputSystem.AddDevice("XInputControllerWindows")));
        }

        [Fact]
        public async Task FallbackPlatformFacts()
        {
            var platform = MakeFallback();
            CultureInfo culture = CultureInfo.CurrentUICulture;
            try
            {
                CultureInfo.CurrentUICulture = new CultureInfo("de-AT");
                Assert.Equal(PlatformLanguage.German, platform.PlatformLanguage);
            }
            finally
            {
                CultureInfo.CurrentUICulture = culture;
            }

            Assert.Equal("Fallback", platform.PlatformName);
            // LaunchArgs throws until Initialize has run.
            Assert.Throws<InvalidOperationException>(() => platform.LaunchArgs);
            await platform.Initialize();
            // After Initialize, LaunchArgs holds the process command-line arguments with empty
            // strings removed.
            Assert.Equal(Environment.GetCommandLineArgs().Where(arg => arg != "").ToArray(), platform.LaunchArgs);
        }
    }
}
