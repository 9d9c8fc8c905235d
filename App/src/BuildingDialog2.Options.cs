using System;
using DevExpress.XtraEditors;

namespace App
{
    public sealed partial class BuildingDialog2 : XtraForm
    {
        /// <summary>
        /// Pages are copied with their nodes and need their drawings, so the pages option can be
        /// ticked only while both the drawings and the nodes options are.
        /// </summary>
        private void OnCopyOptionChanged(object sender, EventArgs e)
        {
            copyPagesCheck.Enabled = copyDrawingsCheck.Checked && copyNodesCheck.Checked;
        }
    }
}
