namespace App
{
    /// <summary>
    /// The number display options in force, copied from the settings when they change.
    /// </summary>
    public static partial class GlobalOptions
    {
        public static string Format { get; set; }

        public static SkinStyle Style { get; set; }

        public static int Precision { get; set; }
    }

    /// <summary>
    /// The drawing designer's options and the screen scale it draws at.
    /// </summary>
    public static partial class DesignerSettings
    {
        public static bool PrimaryOption { get; set; }

        public static bool SecondaryOption { get; set; }

        public static double Scale { get; private set; } = 1;

        public static void ApplyScale(double scale)
        {
            Scale = scale;
        }
    }
}
