using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Calviren.Platform.Steam
{
    /// Auxiliary class for Steam platform.
    public static class SteamUtility
    {
        /// Steam ISOfied codes for the languages available on the platform as enumerable.
        public static IEnumerable<PlatformLanguage> SupportedLanguages => LanguageToSteamCode.Keys;
        /// Converts a platform language into its Steam API language code.
        /// <param name="language"> Language that would get converted into a code </param>
        /// <returns> Steam supported language code string </returns>
        public static string PlatformLanguageToSteamAPICode(PlatformLanguage language)
            =>  LanguageToSteamCode.TryGetValue(language, out var tag) ? tag : null;

        /// <summary>
        /// Unlike PlatformLanguageToSteamAPICode, which returns null for unmapped languages, this
        /// never signals failure for an unknown code. It falls back instead.
        /// </summary>
        public static PlatformLanguage SteamAPICodeToPlatformLanguage(string code)
        {
            // Null or empty throws rather than taking the English fallback below.
            if (string.IsNullOrEmpty(code))
                throw new ArgumentException(code);
            
            // Uses the default case-sensitive string comparer, so "English" does not match
            // "english".
            if (!SteamCodeToPlatformLanguage.TryGetValue(code, out var lang))
            {
                // Unknown codes, including Steam languages missing from the table, log a warning
                // and map to English.
                SteamLogger.LogWarn($"Unknown platform language code \"{code}\". Defaulting to English.");
                lang = PlatformLanguage.English;
            }
            return lang;
        }
        
        /// Makes a localization key variant that complies with Steam Tokens restrictions.
        /// Steam specification states that tokens should only have alphanumeric and underscore.
        /// Setting that token to "" would return 0b10000 (0x10) error -> "Did not find Localized Tokens for language <language>."
        public static string LocalizationKeyToRichPresenceToken(string key) => "#" + Regex.Replace(key, @"[^a-zA-Z0-9]+", "_", RegexOptions.Compiled);
        
        /// <summary>
        /// Must stay declared above SteamCodeToPlatformLanguage, because static initializers run in
        /// text order and the reverse map is built from this one. Codes must be unique, or
        /// ToDictionary throws during type initialization. Codes are Steam names, not ISO: Korean
        /// is "koreana".
        /// </summary>
        private static readonly Dictionary<PlatformLanguage, string> LanguageToSteamCode = new()
        {
            { PlatformLanguage.Arabic, "arabic" },
            { PlatformLanguage.Bulgarian, "bulgarian" }, 
            { PlatformLanguage.Chinese_Simplified, "schinese" },
            { PlatformLanguage.Chinese_Traditional, "tchinese" },
            { PlatformLanguage.Czech, "czech" },
            { PlatformLanguage.Danish, "danish" },
            { PlatformLanguage.Dutch, "dutch" },
            { PlatformLanguage.English, "english" },
            { PlatformLanguage.Finnish, "finnish" },
            { PlatformLanguage.French, "french" },
            { PlatformLanguage.German, "german" },
            { PlatformLanguage.Greek, "greek" },
            { PlatformLanguage.Hungarian, "hungarian" },
            { PlatformLanguage.Italian, "italian" },
            { PlatformLanguage.Japanese, "japanese" },
            { PlatformLanguage.Korean, "koreana" },
            { PlatformLanguage.Norwegian, "norwegian" },
            { PlatformLanguage.Polish, "polish" },
            { PlatformLanguage.Portuguese_Brazil, "brazilian" },
            { PlatformLanguage.Portuguese_Portugal, "portuguese" },
            { PlatformLanguage.Romanian, "romanian" },
            { PlatformLanguage.Russian, "russian" },
            { PlatformLanguage.Spanish, "spanish" },
            { PlatformLanguage.Spanish_LatAm, "latam" },
            { PlatformLanguage.Swedish, "swedish" },
            { PlatformLanguage.Thai, "thai" },
            { PlatformLanguage.Turkish, "turkish" },
            { PlatformLanguage.Ukrainian, "ukrainian" },
            { PlatformLanguage.Vietnamese, "vietnamese" }
        }; 
        
        // Need this to optimize API polling
        private static readonly Dictionary<string, PlatformLanguage> SteamCodeToPlatformLanguage = LanguageToSteamCode.ToDictionary(x => x.Value, x => x.Key);
    }
}
