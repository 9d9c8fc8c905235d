namespace App
{
    /// <summary>
    /// The user's language and the texts of the full-screen buttons in it.
    /// </summary>
    public static class StaticVariable
    {
        public static readonly LanguageTexts multiLanguageDictionary = new LanguageTexts();

        // 0 while the program runs in its default language.
        public static int userLanguage => Localizer.CurrentLanguage == ResourceStrings.GetString(13774) ? 0 : 1;

        public sealed class LanguageTexts
        {
            /// <summary>
            /// The text of the key in the user's language; an empty key gives the fallback.
            /// </summary>
            public string GetValueOrDefault(string key, string fallback) => string.IsNullOrEmpty(key) ? fallback : Localizer.Current.Translate(key);
        }
    }
}
