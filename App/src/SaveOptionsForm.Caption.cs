using DevExpress.XtraEditors;

namespace App
{
    /// <summary>
    /// Names of the texts a dialog takes its caption from.
    /// </summary>
    public enum StrID
    {
        DlgDocSettings
    }

    public sealed partial class SaveOptionsForm : XtraForm
    {
        /// <summary>
        /// Sets the caption to the localised text named by the id.
        /// </summary>
        private void SetStrId(StrID id)
        {
            Text = Localize(id.ToString());
        }
    }
}
