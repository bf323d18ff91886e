/*
 * Checks the platform's key and path value types. Their constructors reject null, invalid or empty
 * identifiers with ArgumentException, and their ToString output has fixed formats. Further tests
 * cover NativeIDCache reuse, FileSystemPath confinement to its location, slash normalization,
 * reading the slot out of a path, and social data stored on a local user by exact type. TestDLCID
 * and SocialProfile are minimal implementations used only as inputs.
 */
using System;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

namespace Calviren.Platform.Tests
{
    public class KeyAndPathTests
    {
        private sealed record TestDLCID(string Value) : NativeDLCID
        {
            public override bool Valid => Value != "";
            public override string StringValue => Value;
        }

        private sealed class SocialProfile : ISocialData
        {
        }

        [Fact]
        public void KeysRefuseMissingOrInvalidIdentifiers()
        {
            Assert.Throws<ArgumentException>(() => new LocalUserKey(LocalUserID.MakeInvalid()));
            Assert.Throws<ArgumentException>(() => new LocalUserKey((NativeUserID) null));
            // A native ID that the key finds invalid is refused just like a null one.
            Assert.Throws<ArgumentException>(() => new LocalUserKey(new TestUserID(0)));
            Assert.Throws<ArgumentException>(() => new LocalUserKey((ILocalUser) null));
            Assert.Equal("[Local ID: 3]", new LocalUserKey(new LocalUserID(3)).ToString());
            Assert.Equal("[Primary User]", LocalUserKey.PrimaryUser.ToString());
            // The default value of the key is a real value, not null, and it prints as invalid
            // instead of throwing.
            Assert.Equal("[INVALID KEY]", default(LocalUserKey).ToString());

            Assert.Throws<ArgumentException>(() => new NativeLocalUserKey(new TestUserID(-1)));
            Assert.Throws<ArgumentException>(() => new NativeLocalUserKey((INativeLocalUser) null));
            Assert.StartsWith("[Native ID: ", new NativeLocalUserKey(new TestUserID(4)).ToString());

            Assert.Throws<ArgumentException>(() => new DLCKey(""));
            Assert.Throws<ArgumentException>(() => new DLCKey((NativeDLCID) null));
            Assert.Throws<ArgumentException>(() => new DLCKey(new TestDLCID("")));
            Assert.Throws<ArgumentException>(() => new DLCKey((IDLCDefinition) null));
            var dlc = ScriptableObject.CreateInstance<DLCDefinition>();
            dlc.name = "Expansion";
            Assert.Equal("Expansion", new DLCKey(dlc).Name);

            Assert.Throws<ArgumentException>(() => new AchievementKey((string) null));
            Assert.Throws<ArgumentException>(() => new AchievementKey(new TestAchievementID(0)));
            Assert.Throws<ArgumentException>(() => new AchievementKey((IAchievementDefinition) null));
            // The implicit conversion from string runs the same check, so assigning an empty
            // string throws.
            Assert.Throws<ArgumentException>(() => { AchievementKey key = ""; });
        }

        [Fact]
        public void NativeIDsAreCachedAndCompareByValue()
        {
            int created = 0;
            // The factory counts its calls, so the test can see which Get calls build a new ID.
            var cache = new NativeIDCache<TestUserID, int>(value => { created++; return new TestUserID(value); });
            Assert.Same(cache.Get(7), cache.Get(7));
            Assert.NotSame(cache.Get(7), cache.Get(8));
            // Only two IDs were built: the second Get(7) is served from the cache, and Get(8)
            // builds the second one.
            Assert.Equal(2, created);
            Assert.Equal(new TestDLCID("a"), new TestDLCID("a"));
        }

        [Fact]
        public void FileSystemPathsStayInsideTheirLocation()
        {
            // Rooted paths are refused in a location-bound path, so a path cannot leave its
            // location.
            Assert.Throws<ArgumentException>(() => new FileSystemPath("/etc/passwd", LocalStorageLocation.Cache));
            Assert.Throws<ArgumentException>(() => FileSystemPath.ForPrimaryUser("/save.txt"));
            // The one-argument constructor needs an absolute path, and a relative one is refused.
            Assert.Throws<ArgumentException>(() => new FileSystemPath("relative.txt"));
            // Assert.Throws checks the exact type, so null must give ArgumentNullException, not
            // the ArgumentException the other cases give.
            Assert.Throws<ArgumentNullException>(() => new FileSystemPath(null, LocalStorageLocation.Temporary));

            // Backslashes become forward slashes, and a location with no slots gets slot -1.
            var cached = new FileSystemPath(@"maps\level1.dat", LocalStorageLocation.Cache);
            Assert.Equal("maps/level1.dat", cached.Path);
            Assert.Equal(-1, cached.Slot);
            Assert.Equal("[CACHE]/maps/level1.dat", cached.ToString());
            Assert.Equal("[USER]/[USER ID]/[SLOT 2]/a.sav", FileSystemPath.ForPrimaryUser("a.sav", 2).ToString());

            // InSameLocation takes the location and slot from the reference path, so b.sav lands
            // in slot 2 of the User location.
            FileSystemPath sibling = FileSystemPath.InSameLocation("b.sav", FileSystemPath.ForPrimaryUser("a.sav", 2));
            Assert.Equal((StorageLocationInternal.User, "b.sav", 2), (sibling.Location, sibling.Path, sibling.Slot));
            Assert.Equal("[TEMP]/t", FileSystemPath.InSameLocation("t", new FileSystemPath("x", LocalStorageLocation.Temporary)).ToString());
            // With an absolute reference, the new string is itself taken as an absolute path.
            Assert.Equal("[ABSOLUTE] /tmp/y", FileSystemPath.InSameLocation("/tmp/y", new FileSystemPath("/tmp/x")).ToString());

            // A leading bracketed number becomes the slot. Without one the result is false and the
            // slot is -1, and null throws.
            Assert.True(FileSystemUtility.TryExtractUserSaveSlot("[3]/save.dat", out int slot));
            Assert.Equal(3, slot);
            Assert.False(FileSystemUtility.TryExtractUserSaveSlot("save.dat", out slot));
            Assert.Equal(-1, slot);
            Assert.Throws<ArgumentNullException>(() => FileSystemUtility.TryExtractUserSaveSlot(null, out _));
        }

        [Fact]
        public async Task LocalUsersKeepSocialDataByType()
        {
            var platform = new FallbackPlatformManager(ScriptableObject.CreateInstance<PlatformSettings>());
            await platform.Initialize();
            ILocalUser user = await platform.RequestPrimaryUser();
            var profile = new SocialProfile();

            Assert.Null(user.GetSocialData<SocialProfile>());
            user.SetSocialData(profile);
            Assert.Same(profile, user.GetSocialData<SocialProfile>());
            // Social data is kept under its concrete type, so asking by the interface type finds
            // nothing.
            Assert.Null(user.GetSocialData<ISocialData>());
        }
    }
}
