using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraSpreadsheet;

namespace App
{
    /// <summary>
    /// A pool of hidden spreadsheet controls for reading and computing workbooks off screen. A
    /// caller takes a control with Acquire and hands it back by its handle with Release.
    /// </summary>
    public static class SpreadsheetHost
    {
        private static readonly List<SpreadsheetControl> controls = new List<SpreadsheetControl>();
        private static readonly List<bool> taken = new List<bool>();
        private static Size size = new Size(800, 600);

        /// <summary>
        /// Takes a free control, with an empty workbook, and returns its handle.
        /// </summary>
        public static int Acquire(out SpreadsheetControl control)
        {
            int handle;
            lock (controls)
            {
                handle = taken.IndexOf(false);
                if (handle < 0)
                {
                    controls.Add(new SpreadsheetControl { Size = size, Visible = false });
                    taken.Add(false);
                    handle = controls.Count - 1;
                }
                taken[handle] = true;
                control = controls[handle];
            }
            control.CreateNewDocument();
            return handle;
        }

        public static void Release(int handle)
        {
            lock (controls)
            {
                if (handle >= 0 && handle < taken.Count)
                {
                    taken[handle] = false;
                }
            }
        }

        /// <summary>
        /// The size the pooled controls lay their sheets out in.
        /// </summary>
        public static void SetSize(int width, int height)
        {
            lock (controls)
            {
                size = new Size(width, height);
                foreach (SpreadsheetControl control in controls)
                {
                    control.Size = size;
                }
            }
        }
    }
}
