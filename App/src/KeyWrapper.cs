using System;

namespace App
{
    /// <summary>
    /// Turns the program's enum values into display text and back. The text of a value is its
    /// name passed through the localizer, so a value and its text round-trip.
    /// </summary>
    public static partial class KeyWrapper
    {
        public static string ToText(Enum value)
        {
            return value == null ? string.Empty : Localizer.Current.Translate(value.ToString());
        }

        public static string ToDisplayText(Enum value) => ToText(value);

        public static string ToDisplayString(this Enum value) => ToText(value);

        public static string GetName(Enum value) => ToText(value);

        public static string GetDescription(Enum value) => ToText(value);

        public static string GetText(Enum value) => ToText(value);

        public static string GetLabel(Enum value) => ToText(value);

        public static string Describe(Enum value) => ToText(value);

        public static string GetUnitName(int unit) => ToText((UnitCode)unit);

        /// <summary>
        /// A key goes into formulas, so it is the plain name and not the localized text.
        /// </summary>
        public static string GetKey(Enum value) => value.ToString();

        public static string Wrap(string key) => Localizer.Current.Translate(key);

        public static bool GetModifyCell(string key, ref CommandKind kind) => TryParse(key, ref kind);

        public static bool TryParseChoice(string text, ref ChoiceCode choice) => TryParse(text, ref choice);

        public static bool TryParseEntry(string text, ref EntryCode entry) => TryParse(text, ref entry);

        private static bool TryParse<T>(string text, ref T value) where T : struct, Enum
        {
            foreach (T candidate in Enum.GetValues(typeof(T)))
            {
                if (text == candidate.ToString() || text == ToText(candidate))
                {
                    value = candidate;
                    return true;
                }
            }
            return false;
        }
    }
}
