using System;
using System.IO;

namespace Calviren.Platform
{
    /// <summary>
    /// Uniquely identifies a single file or directory on a storage device.
    /// </summary>
    public readonly struct FileSystemPath
    {
        public readonly string Path;
        public readonly StorageLocationInternal Location;
        public readonly NativeLocalUserKey User;
        /// <summary>
        /// Slot is -1 for cache, temporary and absolute paths; only user paths carry a meaningful
        /// slot.
        /// </summary>
        public readonly int Slot;

        /// <summary>
        /// Creates a <see cref="FileSystemPath"/> that references a relative path within the primary
        /// user's local data for the given slot.
        /// </summary>
        /// <param name="relativePath">Path within the primary user's local data folder.</param>
        /// <param name="saveSlot">File or directory are relative to this slot within the user's local data.</param>
        public static FileSystemPath ForPrimaryUser(string relativePath, int saveSlot = PlatformConstants.DEFAULT_SAVE_SLOT) => new(relativePath, NativeLocalUserKey.PrimaryUser, saveSlot);

        /// <summary>
        /// Creates a new <see cref="FileSystemPath"/> in the same storage location as an existing
        /// path but with a different <see cref="Path"/>.
        /// </summary>
        /// <param name="absoluteOrRelativePath">File or directory within the same location as <paramref name="original"/>.</param>
        /// <param name="original">Original path.</param>
        /// <returns>Path to <paramref name="absoluteOrRelativePath"/> relative to <paramref name="original"/>'s location.</returns>
        public static FileSystemPath InSameLocation(string absoluteOrRelativePath, in FileSystemPath original) => original.Location switch
        {
            StorageLocationInternal.Cache => new FileSystemPath(absoluteOrRelativePath, LocalStorageLocation.Cache),
            StorageLocationInternal.Temporary => new FileSystemPath(absoluteOrRelativePath, LocalStorageLocation.Temporary),
            StorageLocationInternal.User=> new FileSystemPath(absoluteOrRelativePath, original.User, original.Slot),
            StorageLocationInternal.Absolute => new FileSystemPath(absoluteOrRelativePath),
            _ => throw new ArgumentOutOfRangeException()
        };

        /// <summary>
        /// Creates a <see cref="FileSystemPath"/> that references a file or directory outside of the
        /// virtual file system.
        /// </summary>
        /// <param name="absolutePath">Absolute path to a file or directory.</param>
        public FileSystemPath(string absolutePath)
        {
            // The rooted check uses the raw argument, while the stored value is normalized to
            // forward slashes.
            Path = SystemIOUtility.NormalizePath(absolutePath ?? throw new ArgumentNullException(nameof(absolutePath)));
            
            if (!System.IO.Path.IsPathRooted(absolutePath))
            {
                throw new ArgumentException($"{nameof(Path)} must be absolute (path is not rooted).", nameof(absolutePath));
            }
            
            Location = StorageLocationInternal.Absolute;
            User = default(NativeLocalUserKey);
            // Absolute paths have no user or slot, so -1 marks the slot as not applicable.
            Slot = PlatformConstants.INVALID_SAVE_SLOT;
        }

        /// <summary>
        /// Creates a <see cref="FileSystemPath"/> that references a file or directory in cache or temporary
        /// storage, which has no user or slot.
        /// </summary>
        /// <param name="relativePath">Path within a virtual file system location.</param>
        /// <param name="location">Cache or temporary location.</param>
        public FileSystemPath(string relativePath, LocalStorageLocation location) : this(relativePath, location.ToInternal(), default(NativeLocalUserKey), PlatformConstants.INVALID_SAVE_SLOT)
        {
        }

        /// <summary>
        /// Creates a <see cref="FileSystemPath"/> that references a file or directory in a user's
        /// local storage.
        /// </summary>
        /// <param name="relativePath">Path within a user's local storage.</param>
        /// <param name="user">User whose storage is referenced.</param>
        /// <param name="slot">File or directory is relative to this slot within the user's local data.</param>
        public FileSystemPath(string relativePath, NativeLocalUserKey user, int slot) : this(relativePath, StorageLocationInternal.User, user, slot)
        {
        }
        
        /// <summary>
        /// Rejects rooted input so that every non-absolute location stays inside its storage root
        /// once resolved. An empty string is allowed and refers to the location's root itself.
        /// </summary>
        private FileSystemPath(string relativePath, StorageLocationInternal location, NativeLocalUserKey user, int slot)
        {
            // Normalizing before the rooted check means both slash styles are tested the same way.
            Path = SystemIOUtility.NormalizePath(relativePath ?? throw new ArgumentNullException(nameof(relativePath)));
            
            if (System.IO.Path.IsPathRooted(Path))
            {
                throw new ArgumentException($"{nameof(Path)} must be relative to the storage location (Path is rooted: \"{relativePath}\")", nameof(relativePath));
            }
            
            Location = location;
            User = user;
            Slot = slot;
        }

        /// <summary>
        /// The user ID is written as a fixed placeholder, so two users' paths print alike.
        /// </summary>
        public override string ToString() => Location switch
        {
            StorageLocationInternal.Cache => $"[CACHE]/{Path}",
            StorageLocationInternal.Temporary => $"[TEMP]/{Path}",
            StorageLocationInternal.User => $"[USER]/[USER ID]/[SLOT {Slot}]/{Path}",
            StorageLocationInternal.Absolute => $"[ABSOLUTE] {Path}",
            _ => throw new ArgumentOutOfRangeException()
        };
    }
}
