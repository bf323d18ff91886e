/*
 * Tests the local file system manager over the fallback platform, with Unity's persistent and
 * temporary folders moved into a fresh temporary root for each test instance. Each test gets its
 * manager from Open, which initializes the platform, signs in the primary user and only then
 * builds and initializes the file system. The tests check the layout on disk, with user slots
 * under [User]/[n] and the cache under [Cache]. They also check that listed and resolved paths map
 * back to the same location and slot, how Simple mode differs from Multiple, and how undecodable
 * text is reported. Dispose releases the platform and deletes the whole root recursively.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;
using static Calviren.Platform.LocalFileSystemManager;

namespace Calviren.Platform.Tests
{
    /// <summary>
    /// A local file system over the fallback platform, with the player's folders in a fresh
    /// temporary folder.
    /// </summary>
    public sealed class FileSystemTests : IDisposable
    {
        /// <summary>
        /// CreateTempSubdirectory makes a new uniquely named folder, so tests cannot see each
        /// other's files.
        /// </summary>
        private readonly string _root = Directory.CreateTempSubdirectory("calviren-fs-").FullName;
        private readonly FallbackPlatformManager _platform = new FallbackPlatformManager(ScriptableObject.CreateInstance<PlatformSettings>());

        public FileSystemTests()
        {
            Application.persistentDataPath = Path.Combine(_root, "persistent");
            Application.temporaryCachePath = Path.Combine(_root, "temp");
        }

        public void Dispose()
        {
            _platform.Dispose();
            // The recursive delete also removes files written by absolute path into the root, such
            // as outside.txt.
            Directory.Delete(_root, true);
        }

        /// <summary>
        /// Builds the manager with the given slot configuration over a fallback platform that
        /// already has a signed-in primary user.
        /// </summary>
        private async Task<LocalFileSystemManager> Open(SaveSlotConfiguration slots)
        {
            await _platform.Initialize();
            await _platform.RequestPrimaryUser();
            var fileSystem = new LocalFileSystemManager(new Settings(slots), _platform);
            await fileSystem.Initialize();
            return fileSystem;
        }

        [Fact]
        public async Task SavesLoadsListsAndDeletesInEveryLocation()
        {
            LocalFileSystemManager fs = await Open(SaveSlotConfiguration.Multiple);
            string persistent = Application.persistentDataPath;
            Assert.True(Directory.Exists(Path.Combine(persistent, "[User]")));
            Assert.True(Directory.Exists(Path.Combine(persistent, "[Cache]")));

            FileSystemPath save = FileSystemPath.ForPrimaryUser("saves/game.txt", 1);
            await fs.WriteText(save, "level 3");
            Assert.Equal("level 3", await fs.LoadText(save));
            // Slot 1 of the primary user maps to persistent/[User]/[1], and the relative path
            // follows under it.
            Assert.Equal("level 3", File.ReadAllText(Path.Combine(persistent, "[User]", "[1]", "saves", "game.txt")));
            // The length is in bytes: "level 3" is seven ASCII characters, so it is seven bytes in
            // UTF-8.
            Assert.Equal(7, (await fs.GetFileInfo(save)).Length);

            var cached = new FileSystemPath("blob.bin", LocalStorageLocation.Cache);
            await fs.WriteBytes(cached, new byte[] { 1, 2, 3 });
            Assert.Equal(new byte[] { 1, 2, 3 }, await fs.LoadBytes(cached));
            var temporary = new FileSystemPath("scratch.txt", LocalStorageLocation.Temporary);
            await fs.WriteText(temporary, "tmp");
            // The one-argument constructor takes an absolute path, and the file is written at
            // exactly that spot.
            var absolute = new FileSystemPath(Path.Combine(_root, "outside.txt"));
            await fs.WriteText(absolute, "abs");
            Assert.Equal("abs", File.ReadAllText(Path.Combine(_root, "outside.txt")));

            // Listed paths can be passed straight back in.
            var files = new List<FileSystemPath>();
            // Listing returns paths relative to the slot root, in the same location, so the result
            // can be loaded without any conversion.
            await fs.GetFiles(FileSystemPath.ForPrimaryUser("", 1), files, "*", SearchOption.AllDirectories);
            Assert.Equal("level 3", await fs.LoadText(Assert.Single(files)));
            var directories = new List<FileSystemPath>();
            await fs.GetSubdirectories(FileSystemPath.ForPrimaryUser("", 1), directories);
            // Subdirectories come back as relative paths too, so "saves" here, not a full disk
            // path.
            Assert.Equal("saves", Assert.Single(directories).Path);
            files.Clear();
            await fs.GetFiles(new FileSystemPath("", LocalStorageLocation.Cache), files);
            Assert.Equal(new byte[] { 1, 2, 3 }, await fs.LoadBytes(Assert.Single(files)));

            Assert.True(await fs.SlotExists(1, NativeLocalUserKey.PrimaryUser));
            // Slot 2 was never written, so it does not exist even though the user folder does.
            Assert.False(await fs.SlotExists(2, NativeLocalUserKey.PrimaryUser));
            Assert.False(await fs.SlotCorrupt(1, NativeLocalUserKey.PrimaryUser));
            Assert.True(await fs.GetFreeSpaceInBytes(save, default) > 0);

            Assert.True(await fs.Exists(cached));
            Assert.True(await fs.Delete(cached));
            Assert.False(await fs.Exists(cached));
            // Deleting a file that is already gone returns false and does not throw.
            Assert.False(await fs.Delete(cached));
            await fs.DeleteSlot(1, NativeLocalUserKey.PrimaryUser);
            Assert.False(await fs.SlotExists(1, NativeLocalUserKey.PrimaryUser));

            // This key names a native user other than the signed-in primary user. The local
            // manager refuses such keys with NotSupportedException.
            var someoneElse = new FileSystemPath("x.txt", new NativeLocalUserKey(new TestUserID(5)), 0);
            await Assert.ThrowsAsync<NotSupportedException>(async () => await fs.WriteText(someoneElse, "no"));
            // SlotCorrupt throws before it returns a task, so the test uses the synchronous
            // Assert.Throws here.
            Assert.Throws<NotSupportedException>(() => { fs.SlotCorrupt(0, new NativeLocalUserKey(new TestUserID(5))); });

            // ResolvePath gives the real disk path, so the test can watch that file after the
            // manager is disposed.
            string tempFile = await fs.ResolvePath(temporary);
            Assert.True(File.Exists(tempFile));
            // Disposing the manager removes the files it wrote in the Temporary location.
            fs.Dispose();
            Assert.False(File.Exists(tempFile));
        }

        [Fact]
        public async Task AbsolutePathsTurnBackIntoFileSystemPaths()
        {
            LocalFileSystemManager fs = await Open(SaveSlotConfiguration.Multiple);
            FileSystemPath[] paths =
            {
                new FileSystemPath("a/b.txt", LocalStorageLocation.Temporary),
                new FileSystemPath("c.txt", LocalStorageLocation.Cache),
                FileSystemPath.ForPrimaryUser("d/e.txt", 3),
                FileSystemPath.ForPrimaryUser("f.txt", 0),
                new FileSystemPath(Path.Combine(_root, "g.txt")),
            };

            foreach (FileSystemPath path in paths)
            {
                // Each kind of location must survive the trip from path to disk path and back.
                // That includes slot 0 in Multiple mode and a plain absolute path.
                Assert.True(fs.TryGetFileSystemPath(await fs.ResolvePath(path), out FileSystemPath back));
                Assert.Equal((path.Location, path.Path, path.Slot), (back.Location, back.Path, back.Slot));
            }

            // A relative string or an empty string cannot be mapped to any location.
            Assert.False(fs.TryGetFileSystemPath("relative/file.txt", out _));
            Assert.False(fs.TryGetFileSystemPath("", out _));
        }

        [Fact]
        public async Task SimpleModeKeepsSlotZeroInThePersistentDataFolder()
        {
            LocalFileSystemManager fs = await Open(SaveSlotConfiguration.Simple);
            // Slot 0 counts as absent until a file is written in it.
            Assert.False(await fs.SlotExists(0, NativeLocalUserKey.PrimaryUser));
            await fs.WriteText(FileSystemPath.ForPrimaryUser("save.txt"), "simple");
            await fs.WriteText(FileSystemPath.ForPrimaryUser("save.txt", 1), "second");
            await fs.WriteText(new FileSystemPath("c.txt", LocalStorageLocation.Cache), "cache");

            string persistent = Application.persistentDataPath;
            Assert.Equal("simple", File.ReadAllText(Path.Combine(persistent, "save.txt")));
            Assert.Equal("second", File.ReadAllText(Path.Combine(persistent, "[User]", "[1]", "save.txt")));

            // The [User] and [Cache] roots share slot 0's folder but are not listed in it.
            var found = new List<FileSystemPath>();
            // The recursive listing of slot 0 skips the [User] and [Cache] folders. So only
            // save.txt is found, not [User]/[1]/save.txt or [Cache]/c.txt.
            await fs.GetFiles(FileSystemPath.ForPrimaryUser(""), found, "*", SearchOption.AllDirectories);
            Assert.Equal(new[] { "save.txt" }, found.Select(p => p.Path));
            found.Clear();
            await fs.GetSubdirectories(FileSystemPath.ForPrimaryUser(""), found);
            Assert.Empty(found);

            Assert.True(fs.TryGetFileSystemPath(Path.Combine(persistent, "save.txt"), out FileSystemPath back));
            // A file at the top of the persistent folder maps back to the User location, slot 0.
            Assert.Equal((StorageLocationInternal.User, "save.txt", 0), (back.Location, back.Path, back.Slot));
            Assert.True(await fs.SlotExists(0, NativeLocalUserKey.PrimaryUser));

            // Deleting slot 0 leaves the other slots and the cache in the shared folder.
            await fs.WriteText(FileSystemPath.ForPrimaryUser("maps/a.txt"), "map");
            // In Simple mode DeleteSlot removes slot 0's own files and folders, such as maps, but
            // keeps the [User] and [Cache] folders.
            await fs.DeleteSlot(0, NativeLocalUserKey.PrimaryUser);
            Assert.False(File.Exists(Path.Combine(persistent, "save.txt")));
            Assert.False(Directory.Exists(Path.Combine(persistent, "maps")));
            Assert.Equal("second", await fs.LoadText(FileSystemPath.ForPrimaryUser("save.txt", 1)));
            found.Clear();
            await fs.GetFiles(new FileSystemPath("", LocalStorageLocation.Cache), found);
            Assert.Equal(new[] { "c.txt" }, found.Select(p => p.Path));
        }

        [Fact]
        public async Task UndecodableTextIsACorruptFile()
        {
            LocalFileSystemManager fs = await Open(SaveSlotConfiguration.Multiple);
            FileSystemPath path = FileSystemPath.ForPrimaryUser("bad.txt");
            // The bytes are written raw, so nothing checks them until they are read back as text.
            await fs.WriteBytes(path, new byte[] { 0xC3, 0x28, 0xFF });

            var strict = new UTF8Encoding(false, throwOnInvalidBytes: true);
            // When a strict decoder fails, the error comes out as a PlatformErrorException with
            // the CorruptFile code, not as the decoder's own exception.
            var error = await Assert.ThrowsAsync<PlatformErrorException>(async () => await fs.LoadText(path, strict));
            Assert.True(error.Error.Is(FileSystemErrorCode.CorruptFile));
            // With no encoding given, decoding is lenient. Each bad sequence becomes U+FFFD and
            // the valid byte between them stays, giving three characters.
            Assert.Equal("\uFFFD(\uFFFD", await fs.LoadText(path));
        }
    }
}
