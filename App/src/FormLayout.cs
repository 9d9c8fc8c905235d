using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// Plain layout for the designer parts written where a form's own designer code is missing:
    /// rows of controls from the top of a container, each row's controls side by side, and the
    /// container sized to hold them.
    /// </summary>
    internal static class FormLayout
    {
        internal static void AddRows(Control parent, params Control[][] rows)
        {
            int y = parent is GroupBox ? 22 : 12;
            int right = 0;
            foreach (Control[] row in rows)
            {
                int x = 12;
                int height = 0;
                foreach (Control control in row)
                {
                    if (control is Label)
                    {
                        control.Width = Math.Max(control.Width, 140);
                    }
                    else if (control.Width == 0)
                    {
                        control.Width = 220;
                    }
                    if (control.Height == 0)
                    {
                        control.Height = 20;
                    }
                    control.Location = new Point(x, y);
                    parent.Controls.Add(control);
                    x += control.Width + 6;
                    height = Math.Max(height, control.Height);
                }
                right = Math.Max(right, x);
                y += height + 6;
            }
            Size size = new Size(right + 6, y + 6);
            if (parent is Form form)
            {
                form.ClientSize = size;
            }
            else
            {
                parent.Size = size;
            }
        }
    }
}
