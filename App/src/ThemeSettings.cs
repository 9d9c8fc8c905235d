using DevExpress.LookAndFeel;

namespace App
{
    public enum ThemeMode
    {
        Light,
        Dark,
    }

    /// <summary>
    /// The light or dark look of the program, as the active skin gives it.
    /// </summary>
    public sealed class ThemeSettings
    {
        public static ThemeSettings Current { get; } = new ThemeSettings();

        public ThemeMode Mode => UserLookAndFeel.Default.ActiveSkinName.IndexOf("Black", System.StringComparison.OrdinalIgnoreCase) >= 0 ? ThemeMode.Dark : ThemeMode.Light;
    }
}
