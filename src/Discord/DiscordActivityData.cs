/*
 * Serializable Discord rich presence data for one activity. It holds the names of the large and
 * small uploaded images and a localization key for each image's tooltip. Unity fills the four
 * private fields from the asset, and the code reads them through read-only properties.
 */
using UnityEngine;

namespace Calviren.Platform.Discord
{
    /// <summary>
    /// Points the Inspector's help button for this component at Discord's rich presence guide.
    /// </summary>
    [HelpURL("https://discord.com/developers/docs/rich-presence/how-to")]
    public class DiscordActivityData : NativeActivityData, IDiscordActivityData
    {
        [Tooltip("Name of the uploaded image for the large profile artwork.")]
        [SerializeField]
        private string _largeImage;

        /// <summary>
        /// Holds a key for the localization system, not the tooltip text itself.
        /// </summary>
        [Tooltip("Localization key for the large image tooltip.")]
        [SerializeField]
        private string _largeImageTextKey;

        [Tooltip("Name of the uploaded image for the small profile artwork.")]
        [SerializeField]
        private string _smallImage;

        [Tooltip("Localization key for the small image tooltip.")]
        [SerializeField]
        private string _smallImageTextKey;

        /// <summary>
        /// The properties only expose the serialized fields, so the values can change only by
        /// editing the asset.
        /// </summary>
        public string LargeImage => _largeImage;

        public string LargeImageTextKey => _largeImageTextKey;

        public string SmallImage => _smallImage;

        public string SmallImageTextKey => _smallImageTextKey;
    }
}
