using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// The splash screen as the program's own windows use it: shown while a window loads and
    /// closed once the window is on screen.
    /// </summary>
    public class SplashScreenManager : DevExpress.XtraSplashScreen.SplashScreenManager
    {
        public static void ShowSplashScreen(Form owner)
        {
            ShowForm(typeof(ProgressSplashScreen), false, false);
            owner.Shown += (sender, e) => CloseForm();
        }
    }
}
