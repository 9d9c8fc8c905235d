using System;

namespace App
{
    // Members of the program's own types that the call proxies reach and that no other file
    // declares.

    public partial class ColumnMapping
    {
        public int ColsDesc { get; set; }
    }

    public partial class PriceService
    {
        /// <summary>
        /// The sheet and the key columns the prices were read from, as the range editor set them.
        /// </summary>
        public string SheetName { get; set; } = string.Empty;

        public int PriceUnitColumn { get; set; }

        public int SerialNumberColumn { get; set; } = 3;
    }

    public sealed partial class MainForm2
    {
        /// <summary>
        /// The calculation window of the running program (AppSession); set when its window is
        /// created.
        /// </summary>
        internal static MainForm2 Instance { get; private set; }

        protected override void OnHandleCreated(EventArgs e)
        {
            Instance = this;
            base.OnHandleCreated(e);
        }
    }

    public sealed partial class MainRibbonForm2
    {
        /// <summary>
        /// The drawing window of the running program (Marker034); set when its window is created.
        /// </summary>
        internal static MainRibbonForm2 Instance { get; private set; }

        protected override void OnHandleCreated(EventArgs e)
        {
            Instance = this;
            base.OnHandleCreated(e);
        }
    }
}
