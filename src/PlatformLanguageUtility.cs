/*
 * Translates language identities among three forms: Unity's SystemLanguage, the PlatformLanguage
 * enum, and locale code strings such as "en-US". Each conversion is a single stateless switch
 * expression, so the methods share no data and can be called in any order. The tables are not
 * inverses of one another, because several inputs fold into one value, so adding a language means
 * updating each switch it should appear in. FromUnityLanguage and ToISOCode throw
 * ArgumentOutOfRangeException for a value with no arm. TryParseFromISOCode returns null for an
 * unknown code but throws ArgumentException for null or empty text.
 */
using System;

namespace Calviren.Platform {
    /// <summary>
    /// Language for the platform user.
    /// </summary>
    public static class PlatformLanguageUtility {
        /// <summary>
        /// Maps a Unity system language to the platform enum, picking a default variant where Unity
        /// has only a base language. Portuguese becomes Portuguese_Brazil, SerboCroatian becomes
        /// Croatian, and both Chinese and ChineseSimplified become Chinese_Simplified. Unknown is
        /// treated as English rather than rejected, but any value without an arm throws
        /// ArgumentOutOfRangeException. No Unity value yields English_UK, French_Canada,
        /// Spanish_LatAm or Portuguese_Portugal. Traced back through ToUnityLanguage, Chinese
        /// returns as ChineseSimplified rather than Chinese, and Unknown returns as English.
        /// </summary>
        public static PlatformLanguage FromUnityLanguage(UnityEngine.SystemLanguage unityLanguage) =>
            unityLanguage switch {
                UnityEngine.SystemLanguage.Afrikaans         => PlatformLanguage.Afrikaans,
                UnityEngine.SystemLanguage.Arabic            => PlatformLanguage.Arabic,
                UnityEngine.SystemLanguage.Basque            => PlatformLanguage.Basque,
                UnityEngine.SystemLanguage.Belarusian        => PlatformLanguage.Belarusian,
                UnityEngine.SystemLanguage.Bulgarian         => PlatformLanguage.Bulgarian,
                UnityEngine.SystemLanguage.Catalan           => PlatformLanguage.Catalan,
                UnityEngine.SystemLanguage.Chinese           => PlatformLanguage.Chinese_Simplified,
                UnityEngine.SystemLanguage.Czech             => PlatformLanguage.Czech,
                UnityEngine.SystemLanguage.Danish            => PlatformLanguage.Danish,
                UnityEngine.SystemLanguage.Dutch             => PlatformLanguage.Dutch,
                UnityEngine.SystemLanguage.English           => PlatformLanguage.English,
                UnityEngine.SystemLanguage.Estonian          => PlatformLanguage.Estonian,
                UnityEngine.SystemLanguage.Faroese           => PlatformLanguage.Faroese,
                UnityEngine.SystemLanguage.Finnish           => PlatformLanguage.Finnish,
                UnityEngine.SystemLanguage.French            => PlatformLanguage.French,
                UnityEngine.SystemLanguage.German            => PlatformLanguage.German,
                UnityEngine.SystemLanguage.Greek             => PlatformLanguage.Greek,
                UnityEngine.SystemLanguage.Hebrew            => PlatformLanguage.Hebrew,
                UnityEngine.SystemLanguage.Hungarian         => PlatformLanguage.Hungarian,
                UnityEngine.SystemLanguage.Icelandic         => PlatformLanguage.Icelandic,
                UnityEngine.SystemLanguage.Indonesian        => PlatformLanguage.Indonesian,
                UnityEngine.SystemLanguage.Italian           => PlatformLanguage.Italian,
                UnityEngine.SystemLanguage.Japanese          => PlatformLanguage.Japanese,
                UnityEngine.SystemLanguage.Korean            => PlatformLanguage.Korean,
                UnityEngine.SystemLanguage.Latvian           => PlatformLanguage.Latvian,
                UnityEngine.SystemLanguage.Lithuanian        => PlatformLanguage.Lithuanian,
                UnityEngine.SystemLanguage.Norwegian         => PlatformLanguage.Norwegian,
                UnityEngine.SystemLanguage.Polish            => PlatformLanguage.Polish,
                UnityEngine.SystemLanguage.Portuguese        => PlatformLanguage.Portuguese_Brazil,
                UnityEngine.SystemLanguage.Romanian          => PlatformLanguage.Romanian,
                UnityEngine.SystemLanguage.Russian           => PlatformLanguage.Russian,
                UnityEngine.SystemLanguage.SerboCroatian     => PlatformLanguage.Croatian,
                UnityEngine.SystemLanguage.Slovak            => PlatformLanguage.Slovak,
                UnityEngine.SystemLanguage.Slovenian         => PlatformLanguage.Slovenian,
                UnityEngine.SystemLanguage.Spanish           => PlatformLanguage.Spanish,
                UnityEngine.SystemLanguage.Swedish           => PlatformLanguage.Swedish,
                UnityEngine.SystemLanguage.Thai              => PlatformLanguage.Thai,
                UnityEngine.SystemLanguage.Turkish           => PlatformLanguage.Turkish,
                UnityEngine.SystemLanguage.Ukrainian         => PlatformLanguage.Ukrainian,
                UnityEngine.SystemLanguage.Vietnamese        => PlatformLanguage.Vietnamese,
                UnityEngine.SystemLanguage.ChineseSimplified => PlatformLanguage.Chinese_Simplified,
                UnityEngine.SystemLanguage.ChineseTraditional => PlatformLanguage.Chinese_Traditional,
                UnityEngine.SystemLanguage.Hindi             => PlatformLanguage.Hindi,
                UnityEngine.SystemLanguage.Unknown           => PlatformLanguage.English,
                _                                            => throw new ArgumentOutOfRangeException(nameof(unityLanguage), unityLanguage, null),
            };

        /// <summary>
        /// Maps back to a Unity system language. This is lossy: regional variants fold into their
        /// base language. English_UK gives English, French_Canada gives French, and Spanish_LatAm
        /// gives Spanish, and Portuguese_Portugal gives Portuguese. A round trip through
        /// FromUnityLanguage therefore does not always return the input: Portuguese_Brazil
        /// survives, and English_UK comes back as English. Languages with no arm here, such as
        /// Albanian or Welsh, fall to English instead of throwing. That differs from
        /// FromUnityLanguage and ToISOCode, which throw on unmapped values.
        /// </summary>
        public static UnityEngine.SystemLanguage ToUnityLanguage(PlatformLanguage language) =>
            language switch {
                PlatformLanguage.Afrikaans => UnityEngine.SystemLanguage.Afrikaans,
                PlatformLanguage.Arabic => UnityEngine.SystemLanguage.Arabic,
                PlatformLanguage.Basque => UnityEngine.SystemLanguage.Basque,
                PlatformLanguage.Belarusian => UnityEngine.SystemLanguage.Belarusian,
                PlatformLanguage.Bulgarian => UnityEngine.SystemLanguage.Bulgarian,
                PlatformLanguage.Catalan => UnityEngine.SystemLanguage.Catalan,
                PlatformLanguage.Chinese_Simplified => UnityEngine.SystemLanguage.ChineseSimplified,
                PlatformLanguage.Chinese_Traditional => UnityEngine.SystemLanguage.ChineseTraditional,
                PlatformLanguage.Croatian => UnityEngine.SystemLanguage.SerboCroatian,
                PlatformLanguage.Czech => UnityEngine.SystemLanguage.Czech,
                PlatformLanguage.Danish => UnityEngine.SystemLanguage.Danish,
                PlatformLanguage.Dutch => UnityEngine.SystemLanguage.Dutch,
                PlatformLanguage.English_UK => UnityEngine.SystemLanguage.English,
                PlatformLanguage.English => UnityEngine.SystemLanguage.English,
                PlatformLanguage.Estonian => UnityEngine.SystemLanguage.Estonian,
                PlatformLanguage.Faroese => UnityEngine.SystemLanguage.Faroese,
                PlatformLanguage.Finnish => UnityEngine.SystemLanguage.Finnish,
                PlatformLanguage.French_Canada => UnityEngine.SystemLanguage.French,
                PlatformLanguage.French => UnityEngine.SystemLanguage.French,
                PlatformLanguage.German => UnityEngine.SystemLanguage.German,
                PlatformLanguage.Greek => UnityEngine.SystemLanguage.Greek,
                PlatformLanguage.Hebrew => UnityEngine.SystemLanguage.Hebrew,
                PlatformLanguage.Hindi => UnityEngine.SystemLanguage.Hindi,
                PlatformLanguage.Hungarian => UnityEngine.SystemLanguage.Hungarian,
                PlatformLanguage.Icelandic => UnityEngine.SystemLanguage.Icelandic,
                PlatformLanguage.Indonesian => UnityEngine.SystemLanguage.Indonesian,
                PlatformLanguage.Italian => UnityEngine.SystemLanguage.Italian,
                PlatformLanguage.Japanese => UnityEngine.SystemLanguage.Japanese,
                PlatformLanguage.Korean => UnityEngine.SystemLanguage.Korean,
                PlatformLanguage.Latvian => UnityEngine.SystemLanguage.Latvian,
                PlatformLanguage.Lithuanian => UnityEngine.SystemLanguage.Lithuanian,
                PlatformLanguage.Norwegian => UnityEngine.SystemLanguage.Norwegian,
                PlatformLanguage.Polish => UnityEngine.SystemLanguage.Polish,
                PlatformLanguage.Portuguese_Brazil => UnityEngine.SystemLanguage.Portuguese,
                PlatformLanguage.Portuguese_Portugal => UnityEngine.SystemLanguage.Portuguese,
                PlatformLanguage.Romanian => UnityEngine.SystemLanguage.Romanian,
                PlatformLanguage.Russian => UnityEngine.SystemLanguage.Russian,
                PlatformLanguage.Slovak => UnityEngine.SystemLanguage.Slovak,
                PlatformLanguage.Slovenian => UnityEngine.SystemLanguage.Slovenian,
                PlatformLanguage.Spanish_LatAm => UnityEngine.SystemLanguage.Spanish,
                PlatformLanguage.Spanish => UnityEngine.SystemLanguage.Spanish,
                PlatformLanguage.Swedish => UnityEngine.SystemLanguage.Swedish,
                PlatformLanguage.Thai => UnityEngine.SystemLanguage.Thai,
                PlatformLanguage.Turkish => UnityEngine.SystemLanguage.Turkish,
                PlatformLanguage.Ukrainian => UnityEngine.SystemLanguage.Ukrainian,
                PlatformLanguage.Vietnamese => UnityEngine.SystemLanguage.Vietnamese,
                _ => UnityEngine.SystemLanguage.English,
            };

        /// <summary>
        /// Looks up a locale code by exact, case-sensitive string equality, so "en-us", "en_US" and
        /// "EN" all return null; nothing is trimmed, split or normalised. A bare language code
        /// picks one regional default: "en" gives English, "fr" gives French, "es" gives Spanish,
        /// "pt" gives Portuguese_Portugal and "zh" gives Chinese_Simplified. A region with no arm
        /// of its own does not fall back to its language, so "en-AU" and "de-AT" return null. Some
        /// variants have no bare form at all: Spanish_LatAm needs "es-MX" or "es-419", and "pt-BR"
        /// is the only code that reaches Portuguese_Brazil.
        /// </summary>
        public static PlatformLanguage? TryParseFromISOCode(string isoCode) {
            // Despite the name, null and empty input throw instead of returning null, so callers
            // holding optional data must check before calling. Whitespace such as " " passes this
            // guard, matches no arm, and gives null.
            if (string.IsNullOrEmpty(isoCode)) throw new ArgumentException(nameof(isoCode));

            // Each code appears in only one arm, so the order of the arms does not change the
            // result. Several codes can reach the same value: "ar", "ar-SA" and "ar-AE" all give
            // Arabic, and "nb-NO", "no" and "no-NO" give Norwegian, while bare "nb" gives null.
            // Every code that ToISOCode produces is listed here and parses back to the same
            // language. The reverse direction loses information: "pt" parses to
            // Portuguese_Portugal and is written back as "pt-PT", and "ar-AE" comes back as
            // "ar-SA".
            return isoCode switch {
                "af-ZA" or "af" => PlatformLanguage.Afrikaans,
                "sq-AL" or "sq" => PlatformLanguage.Albanian,
                "ar" or "ar-SA" or "ar-AE" => PlatformLanguage.Arabic,
                "hy-AM" or "hy" => PlatformLanguage.Armenian,
                "az-AZ" or "az" => PlatformLanguage.Azeri,
                "eu-ES" or "eu" => PlatformLanguage.Basque,
                "be-BY" or "be" => PlatformLanguage.Belarusian,
                "bn-BD" or "bn" => PlatformLanguage.Bengali,
                "bs-BA" or "bs" => PlatformLanguage.Bosnian,
                "en-GB" => PlatformLanguage.English_UK, // en-GB
                "bg-BG" or "bg" => PlatformLanguage.Bulgarian,
                "ca-ES" or "ca" => PlatformLanguage.Catalan,
                "zh-Hans" or "zh-CN" or "zh" => PlatformLanguage.Chinese_Simplified,
                "zh-Hant" or "zh-TW" => PlatformLanguage.Chinese_Traditional,
                "hr-HR" or "hr" => PlatformLanguage.Croatian,
                "cs-CZ" or "cs" => PlatformLanguage.Czech,
                "da-DK" or "da" => PlatformLanguage.Danish,
                "dv-MV" or "dv" => PlatformLanguage.Divehi,
                "nl-NL" or "nl" => PlatformLanguage.Dutch,
                "en-US" or "en" => PlatformLanguage.English, // en-US
                "et-EE" or "et" => PlatformLanguage.Estonian,
                "fo-FO" or "fo" => PlatformLanguage.Faroese,
                "fi-FI" or "fi" => PlatformLanguage.Finnish,
                "fr-FR" or "fr" => PlatformLanguage.French, // fr-FR
                "fr-CA" => PlatformLanguage.French_Canada,  // fr-CA
                "gl-ES" or "gl" => PlatformLanguage.Galician,
                "ka-GE" or "ka" => PlatformLanguage.Georgian,
                "de-DE" or "de" => PlatformLanguage.German,
                "el-GR" or "el" => PlatformLanguage.Greek,
                "gu-IN" or "gu" => PlatformLanguage.Gujarati,
                "he-IL" or "he" => PlatformLanguage.Hebrew,
                "hi-IN" or "hi" => PlatformLanguage.Hindi,
                "hu-HU" or "hu" => PlatformLanguage.Hungarian,
                "is-IS" or "is" => PlatformLanguage.Icelandic,
                "id-ID" or "id" => PlatformLanguage.Indonesian,
                "xh-ZA" or "xh" => PlatformLanguage.Xhosa,
                "zu-ZA" or "zu" => PlatformLanguage.Zulu,
                "it-IT" or "it" => PlatformLanguage.Italian,
                "ja-JP" or "ja" => PlatformLanguage.Japanese,
                "jv-ID" or "jv" => PlatformLanguage.Javanese,
                "kn-IN" or "kn" => PlatformLanguage.Kannada,
                "kk-KZ" or "kk" => PlatformLanguage.Kazakh,
                "sw-KE" or "sw" => PlatformLanguage.Kiswahili,
                "kok-IN" or "kok" => PlatformLanguage.Konkani,
                "ko-KR" or "ko" => PlatformLanguage.Korean,
                "ky-KG" or "ky" => PlatformLanguage.Kyrgyz,
                "la" => PlatformLanguage.Latin,
                "es-MX" or "es-419" => PlatformLanguage.Spanish_LatAm,
                "lv-LV" or "lv" => PlatformLanguage.Latvian,
                "lt-LT" or "lt" => PlatformLanguage.Lithuanian,
                "mk-MK" or "mk" => PlatformLanguage.Macedonian,
                "ms-MY" or "ms" => PlatformLanguage.Malay,
                "ml-IN" or "ml" => PlatformLanguage.Malayalam,
                "mt-MT" or "mt" => PlatformLanguage.Maltese,
                "mi-NZ" or "mi" => PlatformLanguage.Maori,
                "mr-IN" or "mr" => PlatformLanguage.Marathi,
                "mn-MN" or "mn" => PlatformLanguage.Mongolian,
                "ns-ZA" or "ns" => PlatformLanguage.NorthernSotho,
                "nb-NO" or "no" or "no-NO" => PlatformLanguage.Norwegian,
                "ps-AR" or "ps" => PlatformLanguage.Pashto,
                "fa-IR" or "fa" => PlatformLanguage.Persian,
                "pl-PL" or "pl" => PlatformLanguage.Polish,
                "pt-PT" or "pt" => PlatformLanguage.Portuguese_Portugal, // pt-PT
                "pt-BR" => PlatformLanguage.Portuguese_Brazil,           // pt-BR
                "pa-IN" or "pa" => PlatformLanguage.Punjabi,
                "ro-RO" or "ro" => PlatformLanguage.Romanian,
                "ru-RU" or "ru" => PlatformLanguage.Russian,
                "sa-IN" or "sa" => PlatformLanguage.Sanskrit,
                "sr-SP" or "sr" => PlatformLanguage.Serbian,
                "tn-ZA" or "tn" => PlatformLanguage.Setswana,
                "sk-SK" or "sk" => PlatformLanguage.Slovak,
                "sl-SI" or "sl" => PlatformLanguage.Slovenian,
                "es-ES" or "es" => PlatformLanguage.Spanish,
                "sv-SE" or "sv" => PlatformLanguage.Swedish,
                "tl-PH" or "tl" => PlatformLanguage.Tagalog,
                "ta-IN" or "ta" => PlatformLanguage.Tamil,
                "tt-RU" or "tt" => PlatformLanguage.Tatar,
                "te-IN" or "te" => PlatformLanguage.Telugu,
                "th-TH" or "th" => PlatformLanguage.Thai,
                "tr-TR" or "tr" => PlatformLanguage.Turkish,
                "uk-UA" or "uk" => PlatformLanguage.Ukrainian,
                "ur-PK" or "ur" => PlatformLanguage.Urdu,
                "uz-UZ" or "uz" => PlatformLanguage.Uzbek,
                "vi-VN" or "vi" => PlatformLanguage.Vietnamese,
                "cy-GB" or "cy" => PlatformLanguage.Welsh,
                _ => null
            };
        }

        /// <summary>
        /// Produces one canonical code per language, usually a language plus a region, and always a
        /// form that TryParseFromISOCode accepts for that same language. Latin is the exception
        /// with a bare "la", and the two Chinese variants carry the script subtags "zh-Hans" and
        /// "zh-Hant" instead of a country. Where parsing accepts several codes, only one comes out:
        /// Arabic is always "ar-SA", Spanish_LatAm is "es-MX" and Norwegian is "nb-NO". A
        /// PlatformLanguage with no arm, such as an integer cast to the enum, throws
        /// ArgumentOutOfRangeException instead of falling back the way ToUnityLanguage does.
        /// </summary>
        public static string ToISOCode(PlatformLanguage platformLanguage) =>
            platformLanguage switch {
                PlatformLanguage.Afrikaans => "af-ZA",
                PlatformLanguage.Albanian => "sq-AL",
                PlatformLanguage.Arabic => "ar-SA",
                PlatformLanguage.Armenian => "hy-AM",
                PlatformLanguage.Azeri => "az-AZ",
                PlatformLanguage.Basque => "eu-ES",
                PlatformLanguage.Belarusian => "be-BY",
                PlatformLanguage.Bengali => "bn-BD",
                PlatformLanguage.Bosnian => "bs-BA",
                PlatformLanguage.Bulgarian => "bg-BG",
                PlatformLanguage.Catalan => "ca-ES",
                PlatformLanguage.Chinese_Simplified => "zh-Hans",
                PlatformLanguage.Chinese_Traditional => "zh-Hant",
                PlatformLanguage.Croatian => "hr-HR",
                PlatformLanguage.Czech => "cs-CZ",
                PlatformLanguage.Danish => "da-DK",
                PlatformLanguage.Divehi => "dv-MV",
                PlatformLanguage.Dutch => "nl-NL",
                PlatformLanguage.English => "en-US",
                PlatformLanguage.English_UK => "en-GB",
                PlatformLanguage.Estonian => "et-EE",
                PlatformLanguage.Faroese => "fo-FO",
                PlatformLanguage.Finnish => "fi-FI",
                PlatformLanguage.French => "fr-FR",
                PlatformLanguage.French_Canada => "fr-CA",
                PlatformLanguage.Galician => "gl-ES",
                PlatformLanguage.Georgian => "ka-GE",
                PlatformLanguage.German => "de-DE",
                PlatformLanguage.Greek => "el-GR",
                PlatformLanguage.Gujarati => "gu-IN",
                PlatformLanguage.Hebrew => "he-IL",
                PlatformLanguage.Hindi => "hi-IN",
                PlatformLanguage.Hungarian => "hu-HU",
                PlatformLanguage.Icelandic => "is-IS",
                PlatformLanguage.Indonesian => "id-ID",
                PlatformLanguage.Italian => "it-IT",
                PlatformLanguage.Japanese => "ja-JP",
                PlatformLanguage.Javanese => "jv-ID",
                PlatformLanguage.Kannada => "kn-IN",
                PlatformLanguage.Kazakh => "kk-KZ",
                PlatformLanguage.Kiswahili => "sw-KE",
                PlatformLanguage.Konkani => "kok-IN",
                PlatformLanguage.Korean => "ko-KR",
                PlatformLanguage.Kyrgyz => "ky-KG",
                PlatformLanguage.Latin => "la",
                PlatformLanguage.Latvian => "lv-LV",
                PlatformLanguage.Lithuanian => "lt-LT",
                PlatformLanguage.Macedonian => "mk-MK",
                PlatformLanguage.Malay => "ms-MY",
                PlatformLanguage.Malayalam => "ml-IN",
                PlatformLanguage.Maltese => "mt-MT",
                PlatformLanguage.Maori => "mi-NZ",
                PlatformLanguage.Marathi => "mr-IN",
                PlatformLanguage.Mongolian => "mn-MN",
                PlatformLanguage.NorthernSotho => "ns-ZA",
                PlatformLanguage.Norwegian => "nb-NO",
                PlatformLanguage.Pashto => "ps-AR",
                PlatformLanguage.Persian => "fa-IR",
                PlatformLanguage.Polish => "pl-PL",
                PlatformLanguage.Portuguese_Brazil => "pt-BR",
                PlatformLanguage.Portuguese_Portugal => "pt-PT",
                PlatformLanguage.Punjabi => "pa-IN",
                PlatformLanguage.Romanian => "ro-RO",
                PlatformLanguage.Russian => "ru-RU",
                PlatformLanguage.Sanskrit => "sa-IN",
                PlatformLanguage.Serbian => "sr-SP",
                PlatformLanguage.Setswana => "tn-ZA",
                PlatformLanguage.Slovak => "sk-SK",
                PlatformLanguage.Slovenian => "sl-SI",
                PlatformLanguage.Spanish => "es-ES",
                PlatformLanguage.Spanish_LatAm => "es-MX",
                PlatformLanguage.Swedish => "sv-SE",
                PlatformLanguage.Tagalog => "tl-PH",
                PlatformLanguage.Tamil => "ta-IN",
                PlatformLanguage.Tatar => "tt-RU",
                PlatformLanguage.Telugu => "te-IN",
                PlatformLanguage.Thai => "th-TH",
                PlatformLanguage.Turkish => "tr-TR",
                PlatformLanguage.Ukrainian => "uk-UA",
                PlatformLanguage.Urdu => "ur-PK",
                PlatformLanguage.Uzbek => "uz-UZ",
                PlatformLanguage.Vietnamese => "vi-VN",
                PlatformLanguage.Welsh => "cy-GB",
                PlatformLanguage.Xhosa => "xh-ZA",
                PlatformLanguage.Zulu => "zu-ZA",
                _ => throw new ArgumentOutOfRangeException(nameof(platformLanguage), platformLanguage, null),
            };
    }
}
