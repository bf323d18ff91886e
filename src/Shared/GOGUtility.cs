/*
 * Converts the language names reported by GOG into PlatformLanguage values using a fixed lookup
 * table. A null or empty name throws ArgumentException. A name that is not in the table is logged
 * as a warning through GOGLogger and falls back to English. Any other name returns its mapped
 * language. The table is built once when the class is first used and is only read after that.
 */
using System;
using System.Collections.Generic;

using Calviren.Platform.GOG;

namespace Calviren.Platform.Shared
{
    /// <summary>
    /// A static holder with one lookup table and one conversion method, so it has no per-instance
    /// state.
    /// </summary>
    public static class GOGUtility
    {
        /// <summary>
        /// Keys are the lowercase language names GOG reports. The dictionary uses the default
        /// case-sensitive string comparer, so "French" would not match "french". Several entries
        /// map variants to distinct languages. For example, "british english" maps to English_UK
        /// while "english" maps to English, and "portuguese" maps to Portuguese_Portugal while
        /// "portuguese (brazilian)" maps to Portuguese_Brazil.
        /// </summary>
        private static readonly Dictionary<string, PlatformLanguage>
            languageCodeToPlatformLanguages = new Dictionary<string, PlatformLanguage>()
            {
                { "afrikaans", PlatformLanguage.Afrikaans },
                { "albanian", PlatformLanguage.Albanian },
                { "armenian", PlatformLanguage.Armenian },
                { "azeri", PlatformLanguage.Azeri },
                { "basque", PlatformLanguage.Basque },
                { "belarusian", PlatformLanguage.Belarusian },
                { "bengali", PlatformLanguage.Bengali },
                { "bosnian", PlatformLanguage.Bosnian },
                { "british english", PlatformLanguage.English_UK },
                { "bulgarian", PlatformLanguage.Bulgarian },
                { "catalan", PlatformLanguage.Catalan },
                { "chinese (simplified)", PlatformLanguage.Chinese_Simplified },
                { "chinese (traditional)", PlatformLanguage.Chinese_Traditional },
                { "croatian", PlatformLanguage.Croatian },
                { "czech", PlatformLanguage.Czech },
                { "danish", PlatformLanguage.Danish },
                { "divehi", PlatformLanguage.Divehi },
                { "dutch", PlatformLanguage.Dutch },
                { "english", PlatformLanguage.English },
                { "estonian", PlatformLanguage.Estonian },
                { "faroese", PlatformLanguage.Faroese },
                { "finnish", PlatformLanguage.Finnish },
                { "french", PlatformLanguage.French },
                { "galician", PlatformLanguage.Galician },
                { "georgian", PlatformLanguage.Georgian },
                { "german", PlatformLanguage.German },
                { "greek", PlatformLanguage.Greek },
                { "gujarati", PlatformLanguage.Gujarati },
                { "hebrew", PlatformLanguage.Hebrew },
                { "hindi", PlatformLanguage.Hindi },
                { "hungarian", PlatformLanguage.Hungarian },
                { "icelandic", PlatformLanguage.Icelandic },
                { "indonesian", PlatformLanguage.Indonesian },
                { "isixhosa", PlatformLanguage.Xhosa },
                { "isizulu", PlatformLanguage.Zulu },
                { "italian", PlatformLanguage.Italian },
                { "japanese", PlatformLanguage.Japanese },
                { "javanese", PlatformLanguage.Javanese },
                { "kannada", PlatformLanguage.Kannada },
                { "kazakh", PlatformLanguage.Kazakh },
                { "kiswahili", PlatformLanguage.Kiswahili },
                { "konkani", PlatformLanguage.Konkani },
                { "korean", PlatformLanguage.Korean },
                { "kyrgyz", PlatformLanguage.Kyrgyz },
                { "latin", PlatformLanguage.Latin },
                { "latin american spanish", PlatformLanguage.Spanish_LatAm },
                { "latvian", PlatformLanguage.Latvian },
                { "lithuanian", PlatformLanguage.Lithuanian },
                { "macedonian", PlatformLanguage.Macedonian },
                { "malay", PlatformLanguage.Malay },
                { "malayalam", PlatformLanguage.Malayalam },
                { "maltese", PlatformLanguage.Maltese },
                { "maori", PlatformLanguage.Maori },
                { "marathi", PlatformLanguage.Marathi },
                { "mongolian", PlatformLanguage.Mongolian },
                { "northern sotho", PlatformLanguage.NorthernSotho },
                { "norwegian", PlatformLanguage.Norwegian },
                { "pashto", PlatformLanguage.Pashto },
                { "persian", PlatformLanguage.Persian },
                { "polish", PlatformLanguage.Polish },
                { "portuguese", PlatformLanguage.Portuguese_Portugal },
                { "portuguese (brazilian)", PlatformLanguage.Portuguese_Brazil },
                { "punjabi", PlatformLanguage.Punjabi },
                { "romanian", PlatformLanguage.Romanian },
                { "russian", PlatformLanguage.Russian },
                { "sanskrit", PlatformLanguage.Sanskrit },
                { "serbian", PlatformLanguage.Serbian },
                { "setswana", PlatformLanguage.Setswana },
                { "slovak", PlatformLanguage.Slovak },
                { "slovenian", PlatformLanguage.Slovenian },
                { "spanish", PlatformLanguage.Spanish },
                { "swedish", PlatformLanguage.Swedish },
                { "tagalog", PlatformLanguage.Tagalog },
                { "tamil", PlatformLanguage.Tamil },
                { "tatar", PlatformLanguage.Tatar },
                { "telugu", PlatformLanguage.Telugu },
                { "thai", PlatformLanguage.Thai },
                { "turkish", PlatformLanguage.Turkish },
                { "ukrainian", PlatformLanguage.Ukrainian },
                { "urdu", PlatformLanguage.Urdu },
                { "uzbek", PlatformLanguage.Uzbek },
                { "vietnamese", PlatformLanguage.Vietnamese },
                { "welsh", PlatformLanguage.Welsh }
            };

        /// <summary>
        /// Converts a GOG platform language code to platform language.
        /// </summary>
        public static PlatformLanguage LanguageCodeToPlatformLanguage(string languageCode)
        {
            // Rejects null before the dictionary lookup, which could not take a null key. Also
            // rejects an empty string, which no table key matches.
            if (string.IsNullOrEmpty(languageCode))
            {
                // The parameter name is passed as the exception message.
                throw new ArgumentException(nameof(languageCode));
            }

            // Requires an exact, case-sensitive match of the whole string. "chinese (simplified)"
            // matches, but "chinese" on its own does not and takes the fallback path.
            if (!languageCodeToPlatformLanguages.TryGetValue(
                    languageCode,
                    out PlatformLanguage language))
            {
                // The warning includes the unrecognized code in quotes, so unexpected names from
                // GOG show up in the logs instead of failing silently.
                GOGLogger.LogWarn(
                    "Unknown language code \"" + languageCode + "\". Defaulting to English."
                );
                // Unknown codes never throw. For example, "French" (capitalized) misses the table,
                // logs a warning, and returns English, so callers always receive a usable
                // language.
                return PlatformLanguage.English;
            }

            // Reached only on a table hit. For example, "latin american spanish" returns
            // Spanish_LatAm.
            return language;
        }

    }
}
