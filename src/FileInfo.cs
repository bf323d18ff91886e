/*
 * Immutable snapshot of a file's last write time and byte length, built either from a
 * System.IO.FileInfo or from explicit values, with a ToString suited to logging.
 */
using System;

namespace Calviren.Platform
{
    /// <summary>
    /// Describes a subset of file metadata exposed by a native file system.
    /// </summary>
    public readonly struct FileInfo
    {
        public DateTime LastWriteTime { get; }
        public long Length { get; }

        public FileInfo(System.IO.FileInfo dotNetInfo)
        {
            if (dotNetInfo == null)
            {
                throw new ArgumentNullException(nameof(dotNetInfo));
            }
            
            // Both values are read once here, so later changes to the file are not reflected;
            // reading Length for a missing file makes System.IO.FileInfo throw.
            LastWriteTime = dotNetInfo.LastWriteTime;
            Length = dotNetInfo.Length;
        }

        public FileInfo(DateTime lastWriteTime, long lengthInBytes)
        {
            LastWriteTime = lastWriteTime;
            Length = lengthInBytes;
        }

        public override string ToString() => $"{nameof(FileInfo)} {{ Length = {Length}, Last Write Time = {LastWriteTime} }}";
    }
}
