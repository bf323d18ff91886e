/*
 * Provides test doubles for the platform layer: an extension that writes a named instance field by
 * reflection, and a fake store platform whose sign-ins register native users with integer IDs.
 * Each sign-in goes through GenerateLocalID and RegisterLocalUser on the base class and returns an
 * already completed task. Signing out unregisters the user, and each token revoke is recorded in a
 * list for tests to inspect.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Calviren.Platform;
using Cysharp.Threading.Tasks;
using Xunit;

// The stand-in Application and the console are process-wide, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Calviren.Platform.Tests
{
    /// <summary>
    /// Sets an asset's serialized private field, as Unity's loader does.
    /// </summary>
    public static class Serialized
    {
        public static T Set<T>(this T target, string fieldName, object value)
        {
            // GetField does not return private fields declared on a base class, so the loop checks
            // each type from the runtime type up to object, and the most derived match wins.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field == null) continue;
                field.SetValue(target, value);
                return target;
            }

            // Reached only when no type in the chain declares a field with this name.
            throw new MissingFieldException(target.GetType().Name, fieldName);
        }
    }

    public sealed record TestUserID(int Value) : NativeUserID
    {
        /// <summary>
        /// Zero or negative IDs count as invalid.
        /// </summary>
        public override bool Valid => Value > 0;
        public override string StringValue => Value.ToString();
    }

    public sealed class TestNativeUser : NativeLocalUser
    {
        public TestNativeUser(LocalUserID localID, NativeUserID nativeID, bool isPrimary) : base(localID, nativeID, isPrimary) { }

        public override bool HasNetworkToken => false;
    }

    /// <summary>
    /// A store platform with native users, counting token retrievals and revokes.
    /// </summary>
    public sealed class TestPlatformManager : PlatformManagerBase
    {
        public readonly List<INativeLocalUser> Revoked = new List<INativeLocalUser>();

        public TestPlatformManager() : base(UnityEngine.ScriptableObject.CreateInstance<PlatformSettings>()) { }

        public override string PlatformName => "Test";
        public override PlatformLanguage PlatformLanguage => PlatformLanguage.English;

        public override NativeUserID TryParseNativeUserID(string stringValue) => null;

        /// <summary>
        /// The primary user always gets native ID 1.
        /// </summary>
        public override UniTask<ILocalUser> RequestPrimaryUser(CancellationToken cancellationToken = default) => SignIn(1, true);

        /// <summary>
        /// The ID is one more than the current count in All, so with one user registered the next
        /// one gets ID 2.
        /// </summary>
        public override UniTask<ILocalUser> RequestUser(CancellationToken cancellationToken = default) => SignIn(All.Count + 1, false);

        private UniTask<ILocalUser> SignIn(int nativeID, bool primary)
        {
            var id = new TestUserID(nativeID);
            // The local ID is generated from the native ID before the user is registered.
            var user = new TestNativeUser(GenerateLocalID(id), id, primary);
            RegisterLocalUser(user);
            return UniTask.FromResult<ILocalUser>(user);
        }

        public void SignOut(ILocalUser user) => UnregisterLocalUser(user);

        /// <summary>
        /// A default UniTask is already completed, so token retrieval finishes at once and does
        /// nothing.
        /// </summary>
        protected override UniTask RetrieveNetworkToken(INativeLocalUser user, RequestNetworkTokenParams parameters, CancellationToken cancellationToken = default) => default;

        /// <summary>
        /// Records the user instead of revoking anything, so tests can check which users were
        /// revoked and in what order.
        /// </summary>
        protected override void RevokeNetworkToken(INativeLocalUser user) => Revoked.Add(user);

        protected override NativeDLCID GetNativeDLCID(IDLCDefinition dlc) => null;

        public override UniTask<bool> QueryDLCOwnership(DLCKey dlc, NativeLocalUserKey forUser, CancellationToken cancellationToken = default) => UniTask.FromResult(false);
    }
}
