using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Cysharp.Threading.Tasks;

namespace Calviren.Platform
{
    /// <summary>
    /// Static class of utilities for working with .NET <see cref="System.IO"/> APIs.
    /// </summary>
    public static class SystemIOUtility
    {
        public static void CreateDirectory(string resolvedPath)
        {
            try
            {
                Directory.CreateDirectory(resolvedPath);
            }
            catch (IOException ex)
            {
                // Disk-full errors become PlatformErrorException(NotEnoughSpace); any other
                // IOException is rethrown unchanged with its stack.
                RethrowAsDiskFullException(ex);
                throw;
            }
        }

        /// <summary>
        /// Loads a UTF-8-encoded text file from disk. May be called on any thread.
        /// </summary>
        /// <param name="resolvedPath">Resolved path of file to load.</param>
        /// <param name="encoding">Text encoding. If null or not specified, will be DEFAULT_ENCODING.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Raw text of file.</returns>
        public static async UniTask<string> LoadText(string resolvedPath, Encoding encoding, CancellationToken cancellationToken)
        {
            // A null encoding falls back to PlatformConstants.DEFAULT_ENCODING, which need not be
            // UTF-8 despite the summary.
            encoding ??= PlatformConstants.DEFAULT_ENCODING;

            byte[] bytes = await LoadBytes(resolvedPath, cancellationToken);
            try
            {
                // GetString only throws on invalid bytes when the encoding uses exception
                // fallback; the default replacement fallback substitutes characters instead.
                return encoding.GetString(bytes);
            }
            catch (ArgumentException ex)
            {
                // Decoding failure
                throw new PlatformErrorException(FileSystemErrorCode.CorruptFile, ex);
            }
        }

        /// <summary>
        /// Writes a UTF-8-encoded text file to disk. May be called on any thread.
        /// </summary>
        /// <param name="resolvedPath">Resolved path of file to write.</param>
        /// <param name="text">Text data to write.</param>
        /// <param name="encoding">Text encoding.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        public static UniTask WriteText(string resolvedPath, string text, Encoding encoding, CancellationToken cancellationToken)
        {
            encoding ??= PlatformConstants.DEFAULT_ENCODING;
            // GetBytes emits no byte-order mark, so written files carry none.
            byte[] bytes = encoding.GetBytes(text);

            return WriteBytes(resolvedPath, bytes, cancellationToken);
        }

        /// <summary>
        /// Loads raw bytes of a file from disk. May be called on any thread.
        /// </summary>
        /// <param name="resolvedPath">Resolved path of file to load.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Contents of file at <paramref name="resolvedPath"/>.</returns>
        public static async UniTask<byte[]> LoadBytes(string resolvedPath, CancellationToken cancellationToken)
        {
            return await File.ReadAllBytesAsync(resolvedPath, cancellationToken);
        }

        /// <summary>
        /// Writes raw bytes to a file on disk. May be called on any thread.
        /// </summary>
        /// <param name="resolvedPath">Resolved path of file to write.</param>
        /// <param name="bytes">Bytes to write.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        public static async UniTask WriteBytes(string resolvedPath, byte[] bytes, CancellationToken cancellationToken)
        {
            try
            {
                string directory = Path.GetDirectoryName(resolvedPath);

                // Missing parent directories are created first, so writes into new nested paths
                // succeed.
                if (!Directory.Exists(directory))
                {
                    CreateDirectory(directory);
                }

                // This overwrites any existing file rather than appending.
                await File.WriteAllBytesAsync(resolvedPath, bytes, cancellationToken);
            }
            catch (IOException ex)
            {
                RethrowAsDiskFullException(ex);
                throw;
            }
        }

        /// <summary>
        /// Checks whether a local file or directory exists. May be called on any thread.
        /// </summary>
        /// <param name="resolvedPath">Resolved path of file or directory to check.</param>
        /// <returns>True iff a file or directory exists at <paramref name="resolvedPath"/>.</returns>
        public static bool Exists(string resolvedPath)
        {
            return File.Exists(resolvedPath) || Directory.Exists(resolvedPath);
        }

        /// <summary>
        /// Deletes a local file or directory (including any child files or directories).
        /// </summary>
        /// <param name="resolvedPath">Resolved path of file or directory to delete.</param>
        /// <returns>True iff a file or directory was deleted by this method; false otherwise (if it didn't exist).</returns>
        public static bool Delete(string resolvedPath)
        {
            // Only missing-path exceptions are swallowed and reported as false; access and other
            // IO errors still propagate.
            bool success = false;
            try
            {
                // GetAttributes throws FileNotFoundException or DirectoryNotFoundException for a
                // missing path, which gives the false result.
                if ((File.GetAttributes(resolvedPath) & FileAttributes.Directory) != 0)
                {
                    Directory.Delete(resolvedPath, recursive: true);
                }
                else
                {
                    File.Delete(resolvedPath);
                }

                success = true;
            }
            catch (FileNotFoundException) { }
            catch (DirectoryNotFoundException) { }

            return success;
        }
        
        /// <summary>
        /// Gets a subset of metadata associated with a local file.
        /// </summary>
        /// <param name="resolvedPath">Resolved path of file.</param>
        public static global::Calviren.Platform.FileInfo GetFileInfo(string resolvedPath)
        {
            return new global::Calviren.Platform.FileInfo(new System.IO.FileInfo(resolvedPath));
        }
        
        /// <summary>
        /// Gets paths to files within some directory.
        /// </summary>
        /// <param name="resolvedPath">Path to directory.</param>
        /// <param name="searchPattern">Search pattern.</param>
        /// <param name="options">Behavior of search.</param>
        public static string[] GetFiles(string resolvedPath, string searchPattern, SearchOption options)
            => Directory.GetFiles(resolvedPath, searchPattern, options);
        
        /// <summary>
        /// Gets paths to subdirectories within some directory.
        /// </summary>
        /// <param name="resolvedPath">Path to directory.</param>
        /// <param name="searchPattern">Search pattern.</param>
        /// <param name="options">Behavior of search.</param>
        public static string[] GetSubdirectories(string resolvedPath, string searchPattern, SearchOption options)
            => Directory.GetDirectories(resolvedPath, searchPattern, options);
        
        /// <summary>
        /// Gets the amount of usable free space on a given drive in bytes.
        /// </summary>
        /// <param name="resolvedPath">Path to drive or folder within drive.</param>
        public static long GetFreeSpaceInBytes(string resolvedPath)
        {
            // The root is compared against drive names normalized to forward slashes, so
            // resolvedPath must already be normalized; for example, "C:/x" gives the root "C:/".
            string rootPath = Path.GetPathRoot(resolvedPath);

            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (NormalizePath(drive.Name).Equals(rootPath, StringComparison.OrdinalIgnoreCase))
                {
                    return drive.AvailableFreeSpace;
                }
            }
                
            // Throws if no drive's name matches the root.
            throw new ArgumentException($"Failed to resolve drive for path \"{resolvedPath}\".", nameof(resolvedPath));
        }
        
        public static string NormalizePath(string path)
        {
            // Only swaps separators; it does not collapse "..", duplicate slashes or case.
            return path.Replace('\\', '/');
        }

        private static bool IsDiskFullException(IOException exception)
        {
            // The check compares the HRESULT as an unsigned value so the high-bit codes match.
            uint hresult = (uint) exception.HResult;
            return
                hresult == 0x80000027 ||
                hresult == 0x80000070 ||
                hresult == 0x80070027 ||
                hresult == 0x80070070;
        }
        
        private static void RethrowAsDiskFullException(IOException exception)
        {
            if (IsDiskFullException(exception))
            {
                throw new PlatformErrorException(FileSystemErrorCode.NotEnoughSpace);
            }
        }
    }
}
