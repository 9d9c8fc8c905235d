/*
 * Copies the values of the form's controls into the settings object returned by
 * SettingsAccess.GetSettings for this form, then sets the dialog result from an embedded integer;
 * Dispose releases the designer components.
 */
using System;
using System.Windows.Forms;
using Communicator;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WeldeVia.ResourcesJson;

namespace App
{
    public sealed partial class SettingsForm : DevExpress.XtraEditors.XtraForm
    {
        private void SaveSettings(object sender, EventArgs e)
        {
            var settings = SettingsAccess.GetSettings(this);
            // A selection is required in each combo box, because an as-cast of null gives null and
            // the member access then throws.
            settings.Code = (modeComboBox.SelectedItem as CodeItem).Code;
            settings.RenderMode = (int)(cacheModeBox.SelectedItem as DeviceItem).RenderingDevice;
            // EditValue must hold a boxed int here, since unboxing it to int fails for any other
            // type.
            settings.ExportType = (ExportType)((int)displayModeGroup.EditValue);
            settings.AddClosing = fontNameEdit.Text.Trim();
            settings.NotCheckLevels = debugCheck.Checked;
            settings.NotCheckTypes = boldCheck.Checked;
            settings.PolyGeoZScale = Convert.ToDouble(pageCountSpin2.Value);
            // Convert.ToInt32 rounds the spin's decimal half to even, so 2.5 becomes 2 and 3.5
            // becomes 4.
            settings.PolyPointMultiplier = Convert.ToInt32(maxEntriesSpin.Value);
            settings.TruDPointMultiplier = Convert.ToInt32(pageSizeSpin.Value);
            settings.YawPointMultiplier = Convert.ToInt32(pageCountSpin.Value);
            settings.IgnoreTopographyLevels = persistCheck.Checked;
            settings.AddBetween = compressCheck.Checked;
            settings.DefaultKind = (outputComboBox.SelectedItem as LoadTypeItem).LoadType;
            settings.AcadMultiplier = Convert.ToInt32(marginSpin.Value);
            settings.ExcelDirectory = folderEdit.Text;
            settings.IgnorePointLevels = enabledCheck.Checked;
            settings.SaveSettingsEnabled = logCheck.Checked;
            settings.MultiYZ = Convert.ToInt32(spacingSpin.Value);
            settings.Precision = Convert.ToInt32(indentSpin.Value);
            settings.IgnoreCotLevels = autoClearCheck.Checked;
            // Assigning DialogResult closes the form when it is shown modally.
            this.DialogResult = (DialogResult)EmbeddedPayload.ReadInt32(33980);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Components is null when the designer created none.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
