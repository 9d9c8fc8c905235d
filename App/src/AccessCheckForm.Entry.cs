using System;
using System.IO;
using DevExpress.XtraEditors;

namespace App
{
    public sealed partial class AccessCheckForm : XtraForm
    {
        /// <summary>
        /// The drawing's values as the dialog shows them when it opens.
        /// </summary>
        private DrawingEntry Entry => new DrawingEntry(TheDrawing);

        /// <summary>
        /// The drawing seen under the names the dialog reads: its own fields, its offset, and the
        /// dates of the file it comes from.
        /// </summary>
        private sealed class DrawingEntry
        {
            private readonly Drawing2 drawing;

            public DrawingEntry(Drawing2 drawing)
            {
                this.drawing = drawing;
            }

            public string Name => drawing.Name;

            public string Output => drawing.OutputPath;

            public string Type => drawing.Type;

            public string Path => drawing.Path;

            public string Title => drawing.Title;

            public string Code => drawing.Code;

            public string Notes => drawing.Notes;

            public double Scale2 => drawing.ScaleFactor;

            public double Key => drawing.OffsetX;

            public double Comment => drawing.OffsetY;

            public double Depth => drawing.Depth;

            public double Scale => drawing.Scale;

            public double Height => drawing.Height;

            public double Bottom => drawing.Bottom;

            // A drawing without a file shows no dates.
            public DateTime Created => string.IsNullOrEmpty(drawing.Path) ? DateTime.MinValue : File.GetCreationTime(drawing.Path);

            public DateTime Modified => string.IsNullOrEmpty(drawing.Path) ? DateTime.MinValue : File.GetLastWriteTime(drawing.Path);
        }
    }
}
