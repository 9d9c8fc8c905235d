using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace App
{
    /// <summary>
    /// The plain splash shown while the main window is built: the start image and a running bar.
    /// </summary>
    public sealed class ShadowSplashScreen : DevExpress.XtraSplashScreen.SplashScreen
    {
        public ShadowSplashScreen()
        {
            PictureBox picture = new PictureBox();
            MarqueeProgressBarControl progressBar = new MarqueeProgressBarControl();
            picture.Dock = DockStyle.Fill;
            picture.SizeMode = PictureBoxSizeMode.Zoom;
            picture.Image = Startup.SplashImage;
            progressBar.Dock = DockStyle.Bottom;
            ClientSize = new System.Drawing.Size(450, 300);
            Controls.Add(picture);
            Controls.Add(progressBar);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
