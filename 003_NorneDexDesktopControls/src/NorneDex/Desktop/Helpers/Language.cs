using System.Collections.Generic;
using System.Linq;

namespace NorneDex.Desktop.Helpers
{
    /// <summary>
    /// A UI language: its culture code and its name in that language. An unknown code falls back
    /// to English (USA).
    /// </summary>
    public class Language
    {
        /// <summary>
        /// The languages the program offers, as the Settings dialog lists them.
        /// </summary>
        public static readonly IReadOnlyList<Language> All = new[]
        {
            new Language("en-US", "English (USA)"),
            new Language("cs-CZ", "čeština"),
            new Language("nl-NL", "Nederlands"),
            new Language("en-GB", "English (UK)"),
            new Language("fr-FR", "Français"),
            new Language("de-DE", "Deutsch"),
            new Language("he-IL", "עברית"),
            new Language("it-IT", "Italiano"),
            new Language("pt-PT", "Português"),
            new Language("sk-SK", "Slovenčina"),
            new Language("es-ES", "Espanol"),
        };

        private Language(string languageCode, string languageName)
        {
            LanguageCode = languageCode;
            LanguageName = languageName;
        }

        public Language(string languageCode)
        {
            var language = All.FirstOrDefault(l => l.LanguageCode == languageCode) ?? All[0];
            LanguageCode = language.LanguageCode;
            LanguageName = language.LanguageName;
        }

        public string LanguageCode { get; }

        public string LanguageName { get; }
    }
}
