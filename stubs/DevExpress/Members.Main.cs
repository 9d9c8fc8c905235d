// Stand-in for the DevExpress WinForms suite: members the main windows (MainRibbonForm,
// MainRibbonForm2, MainForm2 and their dialogs) call.
using System;

namespace DevExpress.XtraReports.Extensions
{
    public partial class ReportStorageExtension
    {
        /// <summary>
        /// The storage the report designer opens and saves layouts through.
        /// </summary>
        public static ReportStorageExtension Global { get; private set; }

        public static void RegisterExtensionGlobal(ReportStorageExtension extension)
        {
            Global = extension;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public partial class ChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
}

namespace DevExpress.XtraEditors
{
    using DevExpress.XtraEditors.Controls;

    public partial class BaseEdit
    {
        /// <summary>
        /// Raised before a new value is taken; a handler can refuse it.
        /// </summary>
        public event ChangingEventHandler EditValueChanging;

        /// <summary>
        /// Asks the EditValueChanging handlers; false when one of them refuses the value.
        /// </summary>
        protected bool AcceptEditValue(object newValue)
        {
            if (EditValueChanging == null)
            {
                return true;
            }
            ChangingEventArgs args = new ChangingEventArgs(editValue, newValue);
            EditValueChanging(this, args);
            return !args.Cancel;
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    using System.Drawing;

    public partial class RecentPinItem
    {
        public string Caption { get; set; } = "";
        public object Tag { get; set; }
        public bool PinButtonChecked { get; set; }
    }

    public partial class RecentItemControlHitInfo
    {
        public RecentPinItem Item { get; internal set; }
    }

    public partial class RecentItemControl
    {
        /// <summary>
        /// The stand-in lists the items of its main panel one under the other, one row each.
        /// </summary>
        public const int ItemHeight = 40;

        public RecentItemControlHitInfo CalcHitInfo(Point point)
        {
            RecentItemControlHitInfo info = new RecentItemControlHitInfo();
            int index = point.Y / ItemHeight;
            if (MainPanel != null && point.Y >= 0 && index < MainPanel.Items.Count)
            {
                info.Item = MainPanel.Items[index] as RecentPinItem;
            }
            return info;
        }
    }
}

namespace DevExpress.XtraEditors
{
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;

    public partial class XtraForm
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public Image BackgroundImageStore
        {
            get => BackgroundImage;
            set => BackgroundImage = value;
        }

        public ImageLayout BackgroundImageLayoutStore
        {
            get => BackgroundImageLayout;
            set => BackgroundImageLayout = value;
        }
    }
}
