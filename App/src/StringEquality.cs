namespace App
{
    /// <summary>
    /// Ordinal string equality, reached under the several names the code calls it by.
    /// </summary>
    public static partial class StringEquality
    {
        public static bool AreEqual(string a, string b) => string.Equals(a, b);

        public static bool Call(string a, string b) => string.Equals(a, b);

        public static bool Invoke(string a, string b) => string.Equals(a, b);
    }

    /// <summary>
    /// Ordinal string inequality: true when the two texts differ.
    /// </summary>
    public static partial class TextInequality
    {
        public static bool AreEqual(string a, string b) => !string.Equals(a, b);

        public static bool Call(string a, string b) => !string.Equals(a, b);

        public static bool Invoke(string a, string b) => !string.Equals(a, b);

        public static bool Check(string a, string b) => !string.Equals(a, b);

        public static bool Create(string a, string b) => !string.Equals(a, b);

        public static bool Evaluate(string a, string b) => !string.Equals(a, b);
    }
}
