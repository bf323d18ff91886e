/*
 * Maps virtual FileSystemPath values (cache, temporary, user save slot, absolute) onto real
 * directories under Unity's persistentDataPath and temporaryCachePath, and passes the actual I/O
 * to SystemIOUtility. The constructor computes the roots, Initialize creates them, and Dispose
 * removes only the temporary tree. Every operation goes through the private ResolvePath, while
 * TryGetFileSystemPath and EnumerateDirectory map real paths back. In Simple mode the default user
 * slot is persistentDataPath itself, which also contains the user and cache roots, so listing,
 * slot checks and slot deletion step around those two directories. User storage is served only for
 * the primary user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Cysharp.Threading.Tasks;
using UnityEngine;

namespace Calviren.Platform
{
    /// <summary>
    /// Shared native implementation of <see cref="IFileSystemManager"/> that reads and writes files locally.
    /// Suitable for personal computers as well as game consoles.
    /// </summary>
    public class LocalFileSystemManager : IFileSystemManager
    {
        /// <summary>
        /// Only the save slot configuration is carried; ResolvePath, EnumerateDirectory,
        /// TryGetFileSystemPath and the slot methods branch on it.
        /// </summary>
        public record Settings(SaveSlotConfiguration SaveSlotConfiguration);
        
        /// <summary>
        /// Simple puts the default slot's files straight into persistentDataPath; in Multiple mode,
        /// and for every non-default slot, each slot is a bracketed numbered directory under the
        /// user root.
        /// </summary>
        public enum SaveSlotConfiguration
        {
            /// <summary>
            /// File system should support a single save game.
            /// </summary>
            Simple,
            
            /// <summary>
            /// File system should support multiple save games.
            /// </summary>
            Multiple
        }

        /// <summary>
        /// These names mark the user and cache roots inside persistentDataPath; enumeration and
        /// Simple-mode slot handling compare entries against them so the roots never count as save
        /// data.
        /// </summary>
        private const string UserDirectoryName = "[User]";
        private const string CacheDirectoryName = "[Cache]";
        
        private readonly Settings _settings;
        private readonly IPlatformManager _platformManager;
        
        /// <summary>
        /// Set by Initialize and read only by Dispose.
        /// </summary>
        public bool Initialized { get; private set; }

        /// <summary>
        /// All four roots are normalized to forward slashes so the StartsWith prefix tests in
        /// TryGetFileSystemPath compare like with like.
        /// </summary>
        private string UserPath { get; }
        private string CachePath { get; }
        private string TempPath { get; }
        private string NormalizedPersistentDataPath { get; }

        public LocalFileSystemManager(Settings settings, IPlatformManager platformManager)
        {
            _settings = settings;
            // Kept so ResolvePath can compare a non-primary user key against the platform's
            // primary user.
            _platformManager = platformManager ?? throw new ArgumentNullException(nameof(platformManager));

            // See: https://docs.unity3d.com/ScriptReference/Application-temporaryCachePath.html

            string productName = string.Join("_", Application.productName.Split(Path.GetInvalidFileNameChars()));
            // Characters invalid in file names are replaced by underscores, so a name such as
            // "A/B" becomes "A_B" and forms a single path segment.
            string companyName = string.Join("_", Application.companyName.Split(Path.GetInvalidFileNameChars()));

            // The temporary root nests company and product under temporaryCachePath; the cache and
            // user roots are sibling directories inside persistentDataPath.
            TempPath = SystemIOUtility.NormalizePath(Path.Join(Application.temporaryCachePath, companyName, productName));
            CachePath = SystemIOUtility.NormalizePath(Path.Join(Application.persistentDataPath, CacheDirectoryName));
            UserPath = SystemIOUtility.NormalizePath(Path.Join(Application.persistentDataPath, UserDirectoryName));
            NormalizedPersistentDataPath = SystemIOUtility.NormalizePath(Application.persistentDataPath);
        }

        /// <inheritdoc cref="IAsyncInitializable.Initialize"/>
        public UniTask Initialize(CancellationToken cancellationToken = default)
        {
            // CreateDirectory succeeds when the directory already exists, so calling Initialize
            // again does not fail.
            Directory.CreateDirectory(TempPath);
            Directory.CreateDirectory(CachePath);
            Directory.CreateDirectory(UserPath);
            
            Initialized = true;
            // All work above is synchronous, so an already-completed UniTask is returned and the
            // token is never consulted.
            return new UniTask();
        }

        /// <inheritdoc cref="IDisposable.Dispose"/>
        public void Dispose()
        {
            // Before Initialize nothing was created, so there is nothing to remove.
            if (!Initialized)
            {
                return;
            }

            try
            {
                // Only the temporary tree is deleted; cache and user data persist. A missing
                // directory is ignored, but other I/O errors propagate.
                Directory.Delete(TempPath, recursive: true);
            }
            catch (DirectoryNotFoundException) { }
        }

        /// <inheritdoc cref="IFileSystemManager.CreateDirectory"/>
        public UniTask CreateDirectory(FileSystemPath systemPath, CancellationToken cancellationToken = default)
        {
            // Every operation first turns the virtual path into a real one through ResolvePath,
            // which also throws for users other than the primary one.
            SystemIOUtility.CreateDirectory(ResolvePath(systemPath));
            return new UniTask();
        }

        /// <inheritdoc cref="IFileSystemManager.LoadText"/>
        public UniTask<string> LoadText(FileSystemPath systemPath, Encoding encoding = default, CancellationToken cancellationToken = default)
        {
            // A null encoding falls back to the platform default inside SystemIOUtility, and bytes
            // that fail to decode surface as a corrupt-file PlatformErrorException.
            return SystemIOUtility.LoadText(ResolvePath(systemPath), encoding, cancellationToken);
        }

        /// <inheritdoc cref="IFileSystemManager.WriteText"/>
        public UniTask WriteText(FileSystemPath systemPath, string text, Encoding encoding = default,
            CancellationToken cancellationToken = default)
        {
            // SystemIOUtility.WriteBytes creates missing parent directories and converts disk-full
            // I/O errors into a NotEnoughSpace error.
            return SystemIOUtility.WriteText(ResolvePath(systemPath), text, encoding, cancellationToken);
        }

        /// <inheritdoc cref="IFileSystemManager.LoadBytes"/>
        public UniTask<byte[]> LoadBytes(FileSystemPath systemPath, CancellationToken cancellationToken = default)
        {
            return SystemIOUtility.LoadBytes(ResolvePath(systemPath), cancellationToken);
        }

        /// <inheritdoc cref="IFileSystemManager.WriteBytes"/>
        public UniTask WriteBytes(FileSystemPath systemPath, byte[] bytes, CancellationToken cancellationToken = default)
        {
            return SystemIOUtility.WriteBytes(ResolvePath(systemPath), bytes, cancellationToken);
        }

        /// <inheritdoc cref="IFileSystemManager.Exists"/>
        public UniTask<bool> Exists(FileSystemPath systemPath, CancellationToken cancellationToken = default) => UniTask.FromResult(SystemIOUtility.Exists(ResolvePath(systemPath)));
        
        /// <inheritdoc cref="IFileSystemManager.Delete"/>
        public UniTask<bool> Delete(FileSystemPath systemPath, CancellationToken cancellationToken = default) => UniTask.FromResult(SystemIOUtility.Delete(ResolvePath(systemPath)));

        /// <inheritdoc cref="IFileSystemManager.GetFileInfo"/>
        public UniTask<FileInfo> GetFileInfo(FileSystemPath systemPath, CancellationToken cancellationToken = default) =>
            UniTask.FromResult(SystemIOUtility.GetFileInfo(ResolvePath(systemPath)));

        /// <inheritdoc cref="IFileSystemManager.GetFiles"/>
        public UniTask GetFiles(FileSystemPath systemPath, List<FileSystemPath> results,
            string searchPattern = "*", SearchOption options = SearchOption.TopDirectoryOnly,
            CancellationToken cancellationToken = default)
        {
            // The boolean picks files (true) or subdirectories (false) in the shared enumeration.
            return EnumerateDirectory(systemPath, results, searchPattern, options, true, cancellationToken);
        }

        /// <inheritdoc cref="IFileSystemManager.GetSubdirectories"/>
        public UniTask GetSubdirectories(FileSystemPath systemPath, List<FileSystemPath> results,
            string searchPattern = "*", SearchOption options = SearchOption.TopDirectoryOnly,
            CancellationToken cancellationToken = default)
        {
            return EnumerateDirectory(systemPath, results, searchPattern, options, false, cancellationToken);
        }
        
        /// <summary>
        /// Appends to results without clearing them. Each absolute path found is converted back
        /// into a path in the same location as the query, so results can be passed straight back
        /// into the other operations.
        /// </summary>
        private UniTask EnumerateDirectory(FileSystemPath systemPath, List<FileSystemPath> results,
            string searchPattern, SearchOption options, bool files, CancellationToken cancellationToken)
        {
            if (results == null) throw new ArgumentNullException(nameof(results));
            string resolvedPath = ResolvePath(systemPath);
            
            // In Simple mode the default slot's root is persistentDataPath, which also holds the
            // user and cache roots; without hiding, those internal trees would be listed as save
            // data.
            bool hideVirtualDirectories = _settings.SaveSlotConfiguration == SaveSlotConfiguration.Simple
                                          && systemPath.Location == StorageLocationInternal.User
                                          && systemPath.Slot == PlatformConstants.DEFAULT_SAVE_SLOT;

            // The whole listing is fetched before the loop starts, so cancellation is checked once
            // per entry during conversion, not during the disk scan.
            foreach (string found in (files ? SystemIOUtility.GetFiles(resolvedPath, searchPattern, options) : SystemIOUtility.GetSubdirectories(resolvedPath, searchPattern, options)))
            {
                cancellationToken.ThrowIfCancellationRequested();

                // This is a substring test on the full path, so in a recursive search everything
                // beneath either root is skipped as well.
                if (hideVirtualDirectories && (found.Contains(UserDirectoryName) || found.Contains(CacheDirectoryName)))
                {
                    continue;
                }
                
                // Each result is made relative to the same root that ResolvePath used. In Multiple
                // mode, slot 2, a file at the user root's [2]/saves/a.sav becomes "saves/a.sav";
                // absolute queries keep the full path.
                string relativePath = systemPath.Location switch
                {
                    StorageLocationInternal.Cache => Path.GetRelativePath(CachePath, found),
                    StorageLocationInternal.Temporary => Path.GetRelativePath(TempPath, found),
                    StorageLocationInternal.User => Path.GetRelativePath(hideVirtualDirectories ? NormalizedPersistentDataPath : Path.Join(UserPath, $"[{systemPath.Slot}]"), found),
                    StorageLocationInternal.Absolute => found,
                    _ => throw new ArgumentOutOfRangeException()
                };

                // For user paths InSameLocation keeps the query's user and slot, so each result
                // resolves back to the file it came from.
                results.Add(FileSystemPath.InSameLocation(relativePath, systemPath));
            }

            return new UniTask();
        }

        /// <inheritdoc cref="IFileSystemManager.TryGetFileSystemPath(System.String,out Calviren.Platform.FileSystemPath)"/>
        public bool TryGetFileSystemPath(string absolutePath, out FileSystemPath systemPath)
        {
            // systemPath stays default on every false return.
            systemPath = default;
            if (string.IsNullOrEmpty(absolutePath))
            {
                return false;
            }
            
            // Normalizing lets the prefix checks below match the normalized roots whichever
            // separator the caller used.
            absolutePath = SystemIOUtility.NormalizePath(absolutePath);
            
            // If the path is in temporary storage...
            if (absolutePath.StartsWith(TempPath))
            {
                // The more specific roots are tested first; the cache and user roots lie inside
                // persistentDataPath, so they must be matched before the Simple-mode fallback.
                systemPath = new FileSystemPath(Path.GetRelativePath(TempPath, absolutePath), LocalStorageLocation.Temporary);
                return true;
            }
            
            // If the path is in cache storage...
            if (absolutePath.StartsWith(CachePath))
            {
                systemPath = new FileSystemPath(Path.GetRelativePath(CachePath, absolutePath), LocalStorageLocation.Cache);
                return true;
            }
            
            // If the path is in user storage...
            if (absolutePath.StartsWith(UserPath))
            {
                // Relative to the user root, the first segment is the slot directory:
                // "[3]/saves/a.sav" gives slot 3 and the path "saves/a.sav".
                string relativePath = Path.GetRelativePath(UserPath, absolutePath);
                // GetRelativePath returns platform separators, so normalizing again is needed for
                // the '/' split below.
                relativePath = SystemIOUtility.NormalizePath(relativePath);
                
                // First component in a user path is always save slot
                string[] components = relativePath.Split('/');
                // If no slot number is parsed, control falls through to the rooted check below and
                // the path comes back as absolute.
                if (components.Length > 0 && FileSystemUtility.TryExtractUserSaveSlot(relativePath, out int saveSlot))
                {
                    relativePath = string.Join('/', components, 1, components.Length - 1);
                    systemPath = new FileSystemPath(relativePath, NativeLocalUserKey.PrimaryUser, saveSlot);
                    return true;
                }
            }
            // If we're in simple save slot mode and the path is in persistent data storage...
            else if (_settings.SaveSlotConfiguration == SaveSlotConfiguration.Simple
                && absolutePath.StartsWith(NormalizedPersistentDataPath))
            {
                // Any other path under persistentDataPath belongs to the primary user's default
                // slot, which Simple mode stores there directly.
                systemPath = new FileSystemPath(Path.GetRelativePath(Application.persistentDataPath, absolutePath), NativeLocalUserKey.PrimaryUser, PlatformConstants.DEFAULT_SAVE_SLOT);
                return true;
            }

            // Any remaining rooted path becomes an absolute FileSystemPath; only relative input
            // outside every root returns false.
            if (Path.IsPathRooted(absolutePath))
            {
                systemPath = new FileSystemPath(absolutePath);
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Inverse of TryGetFileSystemPath: absolute paths pass through unchanged, the others are
        /// joined onto their root, and user paths also get a slot directory. In Multiple mode, slot
        /// 2 with "saves/a.sav" resolves to the user root, then [2], then saves/a.sav.
        /// </summary>
        private string ResolvePath(in FileSystemPath systemPath)
        {
            if (systemPath.Location == StorageLocationInternal.Absolute)
            {
                return systemPath.Path;
            }
            
            string rootPath = systemPath.Location switch
            {
                StorageLocationInternal.Cache => CachePath,
                StorageLocationInternal.Temporary => TempPath,
                StorageLocationInternal.User => UserPath,
                _ => throw new ArgumentOutOfRangeException()
            };

            if (systemPath.Location == StorageLocationInternal.User)
            {
                // This implementation only supports user save games from the perspective of
                // the primary user.
                if (!systemPath.User.Primary)
                {
                    // A non-primary key is still accepted when its NativeID equals the primary
                    // user's; a PrimaryUser that is not an INativeLocalUser makes the left side
                    // null.
                    if ((_platformManager.PrimaryUser as INativeLocalUser)?.NativeID != systemPath.User.NativeID)
                    {
                        throw new NotSupportedException($"{nameof(LocalFileSystemManager)} only supports saving for the primary user.");
                    }
                }
                
                // Handle simple save strategy where slot 0 is backed by files on disk rather
                // than a directory.
                if (_settings.SaveSlotConfiguration == SaveSlotConfiguration.Simple && systemPath.Slot == PlatformConstants.DEFAULT_SAVE_SLOT)
                {
                    // This is the raw Application.persistentDataPath, so slot files sit beside the
                    // user and cache directories.
                    rootPath = Application.persistentDataPath;
                }
                else
                {
                    // Slot 1 becomes the user root joined with "[1]", the bracketed form that
                    // FileSystemUtility.TryExtractUserSaveSlot parses back.
                    rootPath = Path.Join(rootPath, $"[{systemPath.Slot}]");
                }
            }

            // A path with no relative part resolves to the root itself, which is how the slot
            // methods below address a whole slot.
            return systemPath.Path == "" ? rootPath : Path.Join(rootPath, systemPath.Path);
        }

        /// <inheritdoc cref="IFileSystemManager.ResolvePath"/>
        public UniTask<string> ResolvePath(FileSystemPath systemPath, CancellationToken cancellationToken = default) =>
            UniTask.FromResult(ResolvePath(systemPath));

        /// <summary>
        /// Resolving first applies the primary-user check, so asking about another user throws
        /// NotSupportedException instead of returning false.
        /// </summary>
        public UniTask<bool> SlotExists(int slot, NativeLocalUserKey forUser, CancellationToken cancellationToken = default)
        {
            var path = new FileSystemPath(String.Empty, forUser, slot);
            string resolvedPath = ResolvePath(path);
            // Only a directory counts. In Simple mode slot 0 is persistentDataPath, which always
            // exists, so that slot exists once it holds an entry beside the user and cache roots.
            if (_settings.SaveSlotConfiguration == SaveSlotConfiguration.Simple && slot == PlatformConstants.DEFAULT_SAVE_SLOT)
            {
                // A persistentDataPath holding only the user and cache roots reports false; one
                // save file beside them makes it true.
                return UniTask.FromResult(Directory.Exists(resolvedPath) && Directory.EnumerateFileSystemEntries(resolvedPath)
                    .Any(entry => Path.GetFileName(entry) is not (UserDirectoryName or CacheDirectoryName)));
            }
            // Any other slot exists exactly when its numbered directory exists, even if that
            // directory is empty.
            return UniTask.FromResult(Directory.Exists(resolvedPath));
        }

        /// <summary>
        /// A missing slot directory is ignored, but the NotSupportedException from ResolvePath and
        /// any other I/O error still propagate.
        /// </summary>
        public UniTask DeleteSlot(int slot, NativeLocalUserKey forUser, CancellationToken cancellationToken = default)
        {
            try
            {
                var path = new FileSystemPath(String.Empty, forUser, slot);
                string resolvedPath = ResolvePath(path);
                // Slot 0 in Simple mode shares persistentDataPath with the user and cache roots, so
                // only the entries beside those roots are deleted.
                if (_settings.SaveSlotConfiguration == SaveSlotConfiguration.Simple && slot == PlatformConstants.DEFAULT_SAVE_SLOT)
                {
                    foreach (string entry in Directory.EnumerateFileSystemEntries(resolvedPath))
                    {
                        string name = Path.GetFileName(entry);
                        if (name == UserDirectoryName || name == CacheDirectoryName) continue;
                        // Files and directories need different delete calls, so each entry is
                        // tested before removal.
                        if (Directory.Exists(entry)) Directory.Delete(entry, recursive:true);
                        else File.Delete(entry);
                    }
                }
                else
                {
                    // Recursive deletion is needed because a slot directory normally holds files,
                    // and a non-recursive delete throws on a non-empty directory.
                    Directory.Delete(resolvedPath, recursive:true);
                }
            }
            catch (DirectoryNotFoundException) { }
            
            return UniTask.CompletedTask;
        }

        public UniTask<bool> SlotCorrupt(int slot, NativeLocalUserKey forUser, CancellationToken cancellationToken = default)
        {
            // Local file systems do not support corruption
            var path = new FileSystemPath(String.Empty, forUser, slot);
            // The resolved path is discarded; resolving only runs the primary-user check, so
            // unsupported users throw here just as in the other slot methods.
            ResolvePath(path);
            return UniTask.FromResult(false);
        }
        
        /// <summary>
        /// Looks up free space for the drive holding the resolved path; SystemIOUtility throws
        /// ArgumentException when no drive root matches.
        /// </summary>
        public UniTask<long> GetFreeSpaceInBytes(FileSystemPath systemPath, CancellationToken cancellationToken) => UniTask.FromResult(SystemIOUtility.GetFreeSpaceInBytes(ResolvePath(systemPath)));
    }
}
