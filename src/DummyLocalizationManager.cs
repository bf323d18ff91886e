/*
 * Stands in for localization by returning every key unchanged while tracking a current language,
 * which starts as English and announces each change through OnLanguageChanged.
 */
using System;

namespace Calviren.Platform
{
    /// <summary>
    /// Stub implementation of <see cref="ILocalizationManager"/> that does no language translations.
    /// </summary>
    public class DummyLocalizationManager : ILocalizationManager
    {
        /// <inheritdoc cref="ILocalizationManager.OnLanguageChanged"/>
        public event Action<PlatformLanguage> OnLanguageChanged;
        
        private PlatformLanguage _language = PlatformLanguage.English;
        public PlatformLanguage CurrentLanguage
        {
            get => _language;
            set
            {
                // Assigning the language already set returns early, so listeners fire only when
                // the value actually changes.
                if (_language == value)
                {
                    return;
                }

                _language = value;
                
                OnLanguageChanged?.Invoke(value);
            }
        }

        /// <inheritdoc cref="ILocalizationManager.Localize"/>
        public string Localize(string key)
        {
            // A null key throws; any other key is handed back as its own translation.
            if (key == null) { throw new ArgumentNullException(nameof(key));}
            return key;
        }
    }
}
