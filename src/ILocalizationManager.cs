/*
 * Localizes keys synchronously in the current language and raises an event when that language
 * changes.
 */
using System;

namespace Calviren.Platform
{
	public interface ILocalizationManager
	{
		event Action<PlatformLanguage> OnLanguageChanged;

		PlatformLanguage CurrentLanguage { get; }
		string Localize(string key);
	}
}
