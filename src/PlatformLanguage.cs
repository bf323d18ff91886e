namespace Calviren.Platform
{
	/// <summary>
	/// Enumeration of known languages
	/// </summary>
	/// <remarks>
	/// This is intended to be used to choose a localization,
	/// not a font when rendering.
	/// </remarks>
	public enum PlatformLanguage
	{
		/// <summary>
		/// Names are spelled out rather than ISO codes; the trailing comments list the culture
		/// codes each entry covers.
		/// </summary>
		Afrikaans,      // af-ZA,
		Albanian,       // sq-AL,
		/// <summary>
		/// One entry may stand for several regional codes, so the mapping from culture to language
		/// is many to one.
		/// </summary>
		Arabic,         // ar-ARE, ar-SAU,
		Armenian,       // hy-AM,
		Azeri,          // az-Cyrl, az-Latn,
		Basque,         // eu-ES,
		Belarusian,     // be-BY,
		Bengali,        // bn-BGD,
		Bosnian,        // bs-Cyrl, bs-Latn,
		Bulgarian,      // bg-BGR,
		Catalan,        // ca-ES,
		/// <summary>
		/// Chinese is split by script, not region, so callers choose between Simplified and
		/// Traditional.
		/// </summary>
		Chinese_Simplified,  // zh-hans,
		Chinese_Traditional, // zh-hant,
		Croatian,       // hr-HR,
		Czech,          // cs-CZE,
		Danish,         // da-DNK,
		Divehi,         // div-MDV,
		Dutch,          // nl-NLD,
		/// <summary>
		/// English_UK precedes English, so values follow the list order, not alphabetical order by
		/// display name.
		/// </summary>
		English_UK,     // en-GBR,
		English,        // en-USA,
		Estonian,       // et-EST,
		Faroese,        // fo-FRO,
		Finnish,        // fi-FIN,
		French_Canada,  // fr-CAN,
		French,         // fr-FRA,
		Galician,       // gl-ES,
		Georgian,       // ka-GEO,
		German,         // de-DEU,
		Greek,          // el-GRC,
		Gujarati,       // gu-IND,
		Hebrew,         // he-ISR,
		Hindi,          // hi-IND,
		Hungarian,      // hu-HUN,
		Icelandic,      // is-ISL,
		Indonesian,     // id-IDN,
		/// <summary>
		/// Xhosa and Zulu sit out of alphabetical order; their values depend on this position, so
		/// reordering changes stored or serialized numbers.
		/// </summary>
		Xhosa,          // xh-ZA,
		Zulu,           // zu-ZA,
		Italian,        // it-ITA,
		Japanese,       // ja-JPN,
		Javanese,       // jv-ID,
		Kannada,        // kn-IN,
		Kazakh,         // kk-KAZ,
		Kiswahili,      // sw-KE,
		Konkani,        // kok-IN,
		Korean,         // ko-KOR,
		Kyrgyz,         // ky-KGZ,
		Latin,          // LA-VA,
		Latvian,        // lv-LVA,
		Lithuanian,     // lt-LTU,
		Macedonian,     // mk-MKD,
		Malay,          // ms-BRN, ms-MYS,
		Malayalam,      // ml-IN,
		Maltese,        // mt-MLT,
		Maori,          // mi-NZL,
		Marathi,        // mr-IN,
		Mongolian,      // mn-MNG,
		NorthernSotho,  // nso-ZA,
		/// <summary>
		/// Norwegian covers the general, Bokmål and Nynorsk codes alike.
		/// </summary>
		Norwegian,      // no-NOR, nb-NOR, nn-NOR
		Pashto,         // ps-AF,
		Persian,        // fa-IRN,
		Polish,         // pl-POL,
		Portuguese_Brazil,  // pt-BRA,
		Portuguese_Portugal,// pt-PRT,
		Punjabi,        // pa-IN,
		Romanian,       // ro-ROU,
		Russian,        // ru-RUS,
		Sanskrit,       // sa-IN,
		Serbian,        // sr-Cyrl, sr-Latn,
		Setswana,       // tn-ZA,
		Slovak,         // sk-SVK,
		Slovenian,      // sl-SVN,
		/// <summary>
		/// Spanish_LatAm gathers every Latin American Spanish region, while Spanish alone means
		/// Spain.
		/// </summary>
		Spanish_LatAm, // es-ARG, es-BOL, etc
		Spanish,        // es-ESP,
		Swedish,        // sv-SWE,
		/// <summary>
		/// Tagalog is the entry used for Filipino.
		/// </summary>
		Tagalog,        // fil-PHL // Filipino
		Tamil,          // ta-IND,
		Tatar,          // tt-RUS,
		Telugu,         // te-IN,
		Thai,           // th-THA,
		Turkish,        // tr-TUR,
		Ukrainian,      // uk-UKR,
		Urdu,           // ur-PAK,
		Uzbek,          // uz-Cyrl, uz-Latn,
		Vietnamese,     // vi-VNM,
		/// <summary>
		/// Add new languages at the end so the implicit values of existing entries stay the same.
		/// </summary>
		Welsh           // cy-GBR,
	}
}
