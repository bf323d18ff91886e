/*
 * A ScriptableObject asset for Discord start-up configuration: whether Discord is required, the
 * application's client ID, and the log level. The values are edited in the Inspector and exposed
 * read-only through IDiscordSettings.
 */
using UnityEngine;

namespace Calviren.Platform.Discord
{
    /// <summary>
    /// This creates the asset from the Assets menu under Calviren/Platform.
    /// </summary>
    [CreateAssetMenu(menuName = "Calviren/Platform/Discord Settings")]
    public class DiscordSettings : ScriptableObject, IDiscordSettings
    {
        [Tooltip(
            "If Discord is required Discord will automatically restart the app, boot Discord itself, and then reboot the app.")]
        [SerializeField]
        private bool _requireDiscord;

        /// <summary>
        /// A 64-bit field; it stays 0 until set in the asset.
        /// </summary>
        [Tooltip(
            "The same thing as Application ID. Found in Dev Portal/Application/General Information.")]
        [SerializeField]
        private long _clientID;

        /// <summary>
        /// Has no tooltip, so the Inspector shows only the field name.
        /// </summary>
        [SerializeField]
        private DiscordLogLevel _logLevel;


        /// <summary>
        /// Read-only views of the serialized fields for IDiscordSettings.
        /// </summary>
        public bool RequireDiscord => _requireDiscord;
        public long ClientID => _clientID;
        public DiscordLogLevel LogLevel => _logLevel;
    }
}
