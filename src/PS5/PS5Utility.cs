/*
 * Holds static PlayStation 5 lookup data: a fixed table of the platform languages the game treats
 * as supported, and a mapping from a numeric issuer ID to a PlaystationEnvironment. Both members
 * are static and need no setup or call order.
 */
using System.Linq;
using Calviren.Core;
using UnityEngine;

namespace Calviren.Platform.PS5
{
    public static class PS5Utility
    {
        /// <summary>
        /// Thirty entries, including regional variants such as English_UK beside English. The
        /// readonly modifier only fixes the array reference, so callers can still overwrite its
        /// elements.
        /// </summary>
        public static readonly PlatformLanguage[] SupportedLanguages = new[]
        {
            PlatformLanguage.Arabic,
            PlatformLanguage.Chinese_Simplified,
            PlatformLanguage.Chinese_Traditional,
            PlatformLanguage.Czech,
            PlatformLanguage.Danish,
            PlatformLanguage.Dutch,
            PlatformLanguage.English_UK,
            PlatformLanguage.English,
            PlatformLanguage.Finnish,
            PlatformLanguage.French_Canada,
            PlatformLanguage.French,
            PlatformLanguage.German,
            PlatformLanguage.Greek,
            PlatformLanguage.Hungarian,
            PlatformLanguage.Indonesian,
            PlatformLanguage.Italian,
            PlatformLanguage.Japanese,
            PlatformLanguage.Korean,
            PlatformLanguage.Norwegian,
            PlatformLanguage.Polish,
            PlatformLanguage.Portuguese_Brazil,
            PlatformLanguage.Portuguese_Portugal,
            PlatformLanguage.Romanian,
            PlatformLanguage.Russian,
            PlatformLanguage.Spanish_LatAm,
            PlatformLanguage.Spanish,
            PlatformLanguage.Swedish,
            PlatformLanguage.Thai,
            PlatformLanguage.Turkish,
            PlatformLanguage.Ukrainian,
        };

        /// As read from app.pkg.json
        public static PlaystationEnvironment EnvironmentFromIssuerID(int issuerID)
        {
            // Only exact matches are recognised. Every other value, such as 0 or a negative
            // number, falls through to Development.
            switch (issuerID)
            {
                case  256: return PlaystationEnvironment.Production;
                case    8: return PlaystationEnvironment.QA;
                default:   return PlaystationEnvironment.Development;
            }
        }
    }
}
