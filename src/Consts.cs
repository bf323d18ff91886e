using UnityEngine;

// ReSharper disable UseRawString
#pragma warning disable 1591

namespace Calviren.Platform
{
    /// <summary>
    /// Subscribers receive only the new status, not the previous one.
    /// </summary>
    public delegate void ConnectivityChangedHandler(NetworkConnectivityStatus newStatus);

    /// <summary>
    /// These values are stored as integers, so appended codes need new numbers rather than reused
    /// ones.
    /// </summary>
    public enum FileSystemErrorCode
    {
        NotEnoughSpace = 0,
        CorruptFile = 1,
        CorruptLocation = 2,
    }

    /// <summary>
    /// Domains to pass into <see cref="PlatformLogger.Log"/> functions. This is useful
    /// for adjusting log levels for specific domains at runtime.
    /// </summary>
    public enum Domain
    {
        /// <summary>
        /// Domain values are compared and stored as integers, so existing numbers must not change
        /// when domains are added.
        /// </summary>
        Platform = 0,
        FileSystem = 1,
        Achievement = 2,
        Mod = 3,
        Social = 4,
    }

    /// <summary>
    /// Game invite handler.
    /// </summary>
    /// <param name="socialManager">
    ///     The backend associated with the invite.
    /// </param>
    /// <param name="connectString">
    ///     The connect string that clients can use to connect to the game/lobby
    ///     (source: EOS Lobby API).
    /// </param>
    public delegate void GameInviteHandler(ISocialManager socialManager, string connectString);
}
