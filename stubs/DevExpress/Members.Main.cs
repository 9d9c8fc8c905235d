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
