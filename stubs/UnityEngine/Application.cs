// Stand-in for Unity's Application (UnityEngine), written from this library's calls; not Unity's code.
using System;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host's configuration: the paths are settable, and they and the names default as a Linux player's do.
    /// </summary>
    public static class Application
    {
        private static string _persistentDataPath;
        private static string _temporaryCachePath;

        /// <summary>
        /// Fixed in this stub, unlike Unity, which returns the company name set in the Player
        /// settings.
        /// </summary>
        public static string companyName => "DefaultCompany";

        public static string productName => Assembly.GetEntryAssembly()?.GetName().Name ?? string.Empty;

        /// <summary>
        /// Unity's persistentDataPath has no setter; this stub lets the host set it, and null falls
        /// back to the default.
        /// </summary>
        public static string persistentDataPath
        {
            get => _persistentDataPath ?? Path.Combine(ConfigHome, "unity3d", companyName, productName);
            set => _persistentDataPath = value;
        }

        public static string temporaryCachePath
        {
            get => _temporaryCachePath ?? Path.Combine(Path.GetTempPath(), companyName, productName);
            set => _temporaryCachePath = value;
        }

        private static string ConfigHome
        {
            get
            {
                string configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
                if (!string.IsNullOrEmpty(configHome)) return configHome;
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config");
            }
        }

        /// <summary>
        /// The English name of the current UI culture's neutral culture, else Unknown.
        /// </summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                CultureInfo culture = CultureInfo.CurrentUICulture;
                if (!culture.IsNeutralCulture && !culture.Equals(CultureInfo.InvariantCulture)) culture = culture.Parent;
                return Enum.TryParse(culture.EnglishName, out SystemLanguage language) ? language : SystemLanguage.Unknown;
            }
        }

        /// <summary>
        /// Always true in this stub, unlike Unity, where it follows the window's focus.
        /// </summary>
        public static bool isFocused => true;

        public static bool isPlaying => true;

        public static NetworkReachability internetReachability => NetworkInterface.GetIsNetworkAvailable()
            ? NetworkReachability.ReachableViaLocalAreaNetwork
            : NetworkReachability.NotReachable;
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public enum SystemLanguage
    {
        Afrikaans,
        Arabic,
        Basque,
        Belarusian,
        Bulgarian,
        Catalan,
        Chinese,
        Czech,
        Danish,
        Dutch,
        English,
        Estonian,
        Faroese,
        Finnish,
        French,
        German,
        Greek,
        Hebrew,
        Hungarian,
        Icelandic,
        Indonesian,
        Italian,
        Japanese,
        Korean,
        Latvian,
        Lithuanian,
        Norwegian,
        Polish,
        Portuguese,
        Romanian,
        Russian,
        SerboCroatian,
        Slovak,
        Slovenian,
        Spanish,
        Swedish,
        Thai,
        Turkish,
        Ukrainian,
        Vietnamese,
        ChineseSimplified,
        ChineseTraditional,
        Hindi,
        Unknown
    }
}
