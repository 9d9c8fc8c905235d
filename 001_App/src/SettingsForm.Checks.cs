using System;

namespace App
{
    public sealed partial class SettingsForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The margin applies only while its option is on.
        /// </summary>
        private void OnOptionCheckedChanged(object sender, EventArgs e)
        {
            marginSpin.Enabled = enabledCheck.Checked;
        }

        /// <summary>
        /// The folder the settings are saved to matters only while saving is on.
        /// </summary>
        private void OnLogCheckedChanged(object sender, EventArgs e)
        {
            folderEdit.Enabled = logCheck.Checked;
        }
    }
}
