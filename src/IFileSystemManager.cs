/*
 * Defines asynchronous file operations addressed by FileSystemPath values rather than raw strings,
 * plus save-slot queries keyed by slot number and native local user. TryGetFileSystemPath converts
 * an absolute string path into a FileSystemPath, and ResolvePath maps one back to a string. Every
 * asynchronous member takes an optional cancellation token, and the interface also carries the
 * IAsyncInitializable and IDisposable contracts.
 */
using Calviren.Core;
using Cysharp.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace Calviren.Platform
{
	public interface IFileSystemManager : IAsyncInitializable, IDisposable
	{
		// Standard Stuff...
		UniTask CreateDirectory(FileSystemPath systemPath, CancellationToken cancellationToken = default);
		/// <summary>
		/// The encoding parameter defaults to null for this reference type, so the implementation
		/// chooses the text encoding when none is given.
		/// </summary>
		UniTask<string> LoadText(FileSystemPath systemPath, Encoding encoding = default, CancellationToken cancellationToken = default);
		UniTask WriteText(FileSystemPath systemPath, string text, Encoding encoding = default, CancellationToken cancellationToken = default);
		UniTask<byte[]> LoadBytes(FileSystemPath systemPath, CancellationToken cancellationToken = default);
		UniTask WriteBytes(FileSystemPath systemPath, byte[] bytes, CancellationToken cancellationToken = default);
		UniTask<bool> Exists(FileSystemPath systemPath, CancellationToken cancellationToken = default);
		UniTask<bool> Delete(FileSystemPath systemPath, CancellationToken cancellationToken = default);
		UniTask<FileInfo> GetFileInfo(FileSystemPath systemPath, CancellationToken cancellationToken = default);
		/// <summary>
		/// Results go into a list the caller supplies, which lets one list be reused across calls.
		/// The defaults "*" and TopDirectoryOnly list every entry without descending into
		/// subfolders.
		/// </summary>
		UniTask GetFiles(FileSystemPath systemPath, List<FileSystemPath> results, string searchPattern = "*", SearchOption options = SearchOption.TopDirectoryOnly, CancellationToken cancellationToken = default);
		UniTask GetSubdirectories(FileSystemPath systemPath, List<FileSystemPath> results, string searchPattern = "*", SearchOption options = SearchOption.TopDirectoryOnly, CancellationToken cancellationToken = default);

		// Specialized stuff...
		bool TryGetFileSystemPath(string absolutePath, out FileSystemPath systemPath);
		UniTask<long> GetFreeSpaceInBytes(FileSystemPath systemPath, CancellationToken cancellationToken = default);
		UniTask<string> ResolvePath(FileSystemPath systemPath, CancellationToken cancellationToken = default);
		/// <summary>
		/// Slot operations take a NativeLocalUserKey as well as a slot number, so a slot is always
		/// addressed per user.
		/// </summary>
		UniTask<bool> SlotExists(int slot, NativeLocalUserKey forUser, CancellationToken cancellationToken = default);
		UniTask DeleteSlot(int slot, NativeLocalUserKey forUser, CancellationToken cancellationToken = default);

		/// <returns>
		/// True if the save data is corrupted, false otherwise.
		/// </returns>
		UniTask<bool> SlotCorrupt(int slot, NativeLocalUserKey forUser, CancellationToken cancellationToken = default);
	}
}
