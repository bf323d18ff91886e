/*
 * Checks the language tables that convert between PlatformLanguage, Unity's SystemLanguage, ISO
 * codes, and the codes used by the Steam, GOG, PS5 and GameCore helpers, along with a few other
 * helpers in those classes. Unknown input most often falls back to English. Some lookups return
 * null instead, and empty or null input throws. The round-trip test goes through every enum value,
 * so a language added without an ISO code that parses back makes it fail.
 */
using System;
using System.Linq;
using Calviren.Platform.GameCore;
using Calviren.Platform.PS5;
using Calviren.Platform.Shared;
using Calviren.Platform.Steam;
using UnityEngine;
using Xunit;

namespace Calviren.Platform.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void LanguageTablesMapBothWays()
        {
            // Unity has a single Portuguese, and it maps to the Brazilian variant.
            Assert.Equal(PlatformLanguage.Portuguese_Brazil, PlatformLanguageUtility.FromUnityLanguage(SystemLanguage.Portuguese));
            Assert.Equal(PlatformLanguage.English, PlatformLanguageUtility.FromUnityLanguage(SystemLanguage.Unknown));
            Assert.Equal(SystemLanguage.SerboCroatian, PlatformLanguageUtility.ToUnityLanguage(PlatformLanguage.Croatian));
            // Welsh has no Unity language, so it falls back to English.
            Assert.Equal(SystemLanguage.English, PlatformLanguageUtility.ToUnityLanguage(PlatformLanguage.Welsh));
            Assert.Equal(SystemLanguage.Catalan, PlatformLanguageUtility.ToUnityLanguage(PlatformLanguage.Catalan));
            Assert.Equal(PlatformLanguage.Portuguese_Portugal, PlatformLanguageUtility.TryParseFromISOCode("pt"));
            // A region code with no entry gives null and does not fall back to its base language.
            Assert.Null(PlatformLanguageUtility.TryParseFromISOCode("de-AT"));
            Assert.Throws<ArgumentException>(() => PlatformLanguageUtility.TryParseFromISOCode(""));
            Assert.Equal("ar-SA", PlatformLanguageUtility.ToISOCode(PlatformLanguage.Arabic));

            Assert.Equal("koreana", SteamUtility.PlatformLanguageToSteamAPICode(PlatformLanguage.Korean));
            Assert.Null(SteamUtility.PlatformLanguageToSteamAPICode(PlatformLanguage.Welsh));
            Assert.Equal(PlatformLanguage.Spanish_LatAm, SteamUtility.SteamAPICodeToPlatformLanguage("latam"));
            Assert.Equal(PlatformLanguage.English, SteamUtility.SteamAPICodeToPlatformLanguage("klingon"));
            // The token gets a leading '#', and both '/' and '.' become '_'.
            Assert.Equal("#menu_main_title", SteamUtility.LocalizationKeyToRichPresenceToken("menu/main.title"));

            Assert.Equal(PlatformLanguage.English_UK, GOGUtility.LanguageCodeToPlatformLanguage("british english"));
            Assert.Equal(PlatformLanguage.English, GOGUtility.LanguageCodeToPlatformLanguage("English"));
            // Assert.Throws checks the exact type, so null input must give ArgumentException
            // itself, not a subclass.
            Assert.Throws<ArgumentException>(() => GOGUtility.LanguageCodeToPlatformLanguage(null));

            Assert.Contains(PlatformLanguage.French_Canada, PS5Utility.SupportedLanguages);
            Assert.DoesNotContain(PlatformLanguage.Bulgarian, PS5Utility.SupportedLanguages);
            Assert.Equal(PlaystationEnvironment.Production, PS5Utility.EnvironmentFromIssuerID(256));
            Assert.Equal(PlaystationEnvironment.QA, PS5Utility.EnvironmentFromIssuerID(8));
            Assert.Equal(PlaystationEnvironment.Development, PS5Utility.EnvironmentFromIssuerID(1));

            Assert.Contains(PlatformLanguage.Hebrew, GameCoreUtility.SupportedConsoleLanguages);
            var activity = ScriptableObject.CreateInstance<ActivityDefinition>().Set("_titleKey", "Menu");
            activity.name = "Explore";
            Assert.Equal("Explore_Alt_007", GameCoreUtility.GetDynamicRichPresenceName(activity, 7));
            Assert.Equal("Explore_Alt", GameCoreUtility.GetDynamicRichPresenceName(activity, -1));
            // The localization key uses the title key, not the object name, with "_RP_" and a
            // three-digit index, so 12 gives "012".
            Assert.Equal("Menu_RP_012", GameCoreUtility.GetDynamicRichPresenceLocalizationKey(activity, 12));
        }

        [Fact]
        public void EveryLanguageSurvivesItsISOCode()
        {
            foreach (PlatformLanguage language in Enum.GetValues<PlatformLanguage>())
            {
                Assert.Equal(language, PlatformLanguageUtility.TryParseFromISOCode(PlatformLanguageUtility.ToISOCode(language)));
            }
        }

        [Fact]
        public void RegionalVariantsFoldIntoTheirBaseUnityLanguage()
        {
            // Each regional variant maps down to Unity's single base language.
            Assert.Equal(SystemLanguage.English, PlatformLanguageUtility.ToUnityLanguage(PlatformLanguage.English_UK));
            Assert.Equal(SystemLanguage.French, PlatformLanguageUtility.ToUnityLanguage(PlatformLanguage.French_Canada));
            Assert.Equal(SystemLanguage.Spanish, PlatformLanguageUtility.ToUnityLanguage(PlatformLanguage.Spanish_LatAm));
            Assert.Equal(SystemLanguage.Portuguese, PlatformLanguageUtility.ToUnityLanguage(PlatformLanguage.Portuguese_Brazil));
            Assert.Equal(SystemLanguage.Portuguese, PlatformLanguageUtility.ToUnityLanguage(PlatformLanguage.Portuguese_Portugal));
        }
    }
}
