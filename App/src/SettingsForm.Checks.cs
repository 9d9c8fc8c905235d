using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;

namespace App
{
    public sealed partial class SettingsForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shows TheConfig, the reverse of SaveSettings. The caller sets TheConfig after the
        /// constructor, so the controls are filled only here.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The codes are the interface languages the sign-in window offers.
            Fill(modeComboBox, new[] { ResourceStrings.GetString(13774), ResourceStrings.GetString(69176) }.Select(code => new CodeItem(code, code)), MatchesCode);
            Fill(cacheModeBox, Enum.GetValues(typeof(Rendering.DisplayMode)).Cast<Rendering.DisplayMode>().Select(mode => new DeviceItem(mode, DescribeMode(mode))), MatchesDevice);
            Fill(outputComboBox, Enum.GetValues(typeof(NodeKind)).Cast<NodeKind>().Select(kind => new LoadTypeItem(kind)), MatchesLoadType);
            displayModeGroup.EditValue = (int)TheConfig.ExportType;
            fontNameEdit.Text = TheConfig.AddClosing;
            debugCheck.Checked = TheConfig.NotCheckLevels;
            boldCheck.Checked = TheConfig.NotCheckTypes;
            pageCountSpin2.Value = Convert.ToDecimal(TheConfig.PolyGeoZScale);
            maxEntriesSpin.Value = TheConfig.PolyPointMultiplier;
            pageSizeSpin.Value = TheConfig.TruDPointMultiplier;
            pageCountSpin.Value = TheConfig.YawPointMultiplier;
            persistCheck.Checked = TheConfig.IgnoreTopographyLevels;
            compressCheck.Checked = TheConfig.AddBetween;
            marginSpin.Value = TheConfig.AcadMultiplier;
            folderEdit.Text = TheConfig.ExcelDirectory;
            enabledCheck.Checked = TheConfig.IgnorePointLevels;
            logCheck.Checked = TheConfig.SaveSettingsEnabled;
            spacingSpin.Value = TheConfig.MultiYZ;
            indentSpin.Value = TheConfig.Precision;
            autoClearCheck.Checked = TheConfig.IgnoreCotLevels;
        }

        /// <summary>
        /// Lists the items and selects the one the settings hold, else the first, so that OK
        /// always finds an item.
        /// </summary>
        private static void Fill<T>(ComboBoxEdit box, IEnumerable<T> items, Predicate<T> matches) where T : class
        {
            List<T> list = items.ToList();
            box.Properties.Items.AddRange(list.ToArray());
            box.SelectedItem = list.Find(matches) ?? list[0];
        }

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
