using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraSpreadsheet;

namespace App
{
    /// <summary>
    /// A fixed pool of hidden spreadsheet controls that code borrows to load, calculate or copy a
    /// workbook away from the visible sheets. A slot is taken with Acquire and must be handed back
    /// with Release; when every slot is taken, Acquire fails.
    /// </summary>
    public static class SpreadsheetHost
    {
        private static readonly object sync = new object();
        private static readonly List<SpreadsheetControl> controls = new List<SpreadsheetControl>();
        private static readonly List<bool> busy = new List<bool>();
        private const int Capacity = 8;
        private static Size size = new Size(800, 600);

        /// <summary>
        /// Sets the size the pooled controls are laid out at; controls already made keep theirs
        /// until they are resized here.
        /// </summary>
        public static void SetSize(int width, int height)
        {
            lock (sync)
            {
                size = new Size(width, height);
                foreach (SpreadsheetControl control in controls)
                {
                    control.Size = size;
                }
            }
        }

        /// <summary>
        /// Takes a free control, creating one while the pool is below its capacity, and returns
        /// its slot.
        /// </summary>
        public static int Acquire(out SpreadsheetControl control)
        {
            lock (sync)
            {
                int slot = busy.IndexOf(false);
                if (slot < 0)
                {
                    if (controls.Count >= Capacity)
                    {
                        throw new InvalidOperationException("No free spreadsheet control in the pool.");
                    }
                    controls.Add(new SpreadsheetControl { Size = size });
                    busy.Add(false);
                    slot = controls.Count - 1;
                }
                busy[slot] = true;
                control = controls[slot];
                return slot;
            }
        }

        /// <summary>
        /// Hands the slot back with an empty workbook, so the next borrower starts clean.
        /// </summary>
        public static void Release(int slot)
        {
            lock (sync)
            {
                if (slot < 0 || slot >= controls.Count || !busy[slot])
                {
                    return;
                }
                controls[slot].CreateNewDocument();
                busy[slot] = false;
            }
        }
    }
}
