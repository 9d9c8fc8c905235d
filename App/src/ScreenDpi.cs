/*
 * Works out a screen's display scale relative to 96 DPI. It finds the monitor under the screen's
 * corner through User32 and asks Shcore for that monitor's DPI. When these calls throw,
 * GetScaleFactor falls back to the desktop's Graphics DPI, and then to 1.0.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace App
{
    /// <summary>
	/// Provides DPI information for screens
	/// </summary>
    public static class ScreenDpi
    {

        // Monitor constant value
        const uint MONITOR_DEFAULTTONEAREST = 0x00000002;
        /// <summary>
        /// With MONITOR_DEFAULTTONEAREST, a point that lies on no monitor still yields the handle
        /// of the nearest monitor.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "MonitorFromPoint")]

        // Monitor function
        static extern IntPtr MonitorFromPoint([In]System.Drawing.Point pt, [In] uint dwFlags);
        [DllImport("Shcore.dll", EntryPoint = "GetDpiForMonitor")]

        // DPI function
        static extern IntPtr GetDpiForMonitor([In]IntPtr  hmonitor, [In] Choice dpiType, out uint dpiX, out uint dpiY);

        [DllImport("gdi32.dll", CharSet = CharSet.Auto, SetLastError = true, ExactSpelling = true)]

        // Gets the capabilities of graphics device
        public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        public static void GetScreenDpi(this Screen screen, Choice dpiType, out uint dpiX,
          out uint dpiY)
        {
            // The point sits one pixel inside the screen's top-left corner, so the monitor found
            // is the one that shows this screen.
            var pnt = new System.Drawing.Point(screen.Bounds.Left + 1, screen.Bounds.Top + 1);
            var mon = MonitorFromPoint(pnt, MONITOR_DEFAULTTONEAREST);
            GetDpiForMonitor(mon, dpiType, out dpiX, out dpiY);
        }

        public static double GetScaleFactor(this Screen screen)
        {
            try
            {
                uint dpiX, dpiY;
                screen.GetScreenDpi(Choice.MDT_DEFAULT, out dpiX, out dpiY);
                // Only the horizontal DPI is used; for example, 144 DPI gives 144 / 96 = 1.5.
                return dpiX / 96.0;
            }
            catch
            {
                // fallback when the monitor DPI cannot be queried:
                Graphics mainScreenGraphics = Graphics.FromHwnd(IntPtr.Zero);

                try
                {
                    // The result is rounded to two places, so 120 DPI gives 1.25.
                    return Math.Round(mainScreenGraphics.DpiX / 96.0, 2);
                }
                catch
                {
                    return 1.0;
                }
                finally
                {
                    if (mainScreenGraphics != null)
                    {
                        mainScreenGraphics.Dispose();
                    }
                }
            }
        }
    }
}
