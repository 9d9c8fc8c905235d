using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace App
{
    /// <summary>
    /// The skin tool windows are shown in.
    /// </summary>
    public static class Program
    {
        public static string TThemeName => UserLookAndFeel.Default.ActiveSkinName;

        /// <summary>
        /// Repaints the window in the given skin when it is the one in use; windows follow the
        /// program's skin, so another name leaves the window as it is.
        /// </summary>
        public static void ApplyTheme(Form form, string themeName)
        {
            if (themeName == UserLookAndFeel.Default.ActiveSkinName)
            {
                form.Invalidate(true);
            }
        }
    }
}
