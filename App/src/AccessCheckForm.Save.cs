/*
 * Event handlers for the drawing settings dialog. In add-new mode the output path is built from
 * the name; otherwise the user can browse for a source file. SaveSettings checks the fields,
 * copies them onto TheDrawing and closes with OK. IsAddNew splits the two modes, so the
 * output-path handling runs only for new entries and the file browser only for existing ones. Any
 * failed check returns early with a warning and leaves the dialog open.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.IO;
using System.Windows.Forms;

namespace App
{
    public sealed partial class AccessCheckForm : XtraForm
    {
        /// <summary>
        /// 根据名称生成输出路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandlePathChanged(object sender, EventArgs e)
        {
            // Existing entries keep their output path, so editing the name does not change it.
            if (!this.IsAddNew)
            {
                return;
            }
            this.outputEdit.Text = Localizer.BuildOutputName(this.nameTextEdit.Text, true);
        }

        /// <summary>
        /// 选择文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBrowseButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // Browsing works only for existing entries; in add-new mode the button does nothing.
            if (this.IsAddNew)
            {
                return;
            }
            OpenFileDialog oFile = new OpenFileDialog();
            oFile.RestoreDirectory = true;
            oFile.Filter = ResourceStrings.GetString(58266);
            try
            {
                // The dialog starts at the drawing's current file only when that file exists;
                // otherwise it uses its default location.
                var tmpFile = new FileInfo(this.TheDrawing.Path);
                if(tmpFile.Exists == true)
                {
                    oFile.InitialDirectory = tmpFile.DirectoryName;
                    oFile.FileName = tmpFile.Name;
                }

                if (oFile.ShowDialog() == DialogResult.OK)
                {
                    browseEdit.Text = oFile.FileName;
                    // Picking a file ticks applyAllCheck, which SaveSettings copies into
                    // IsUpdateOrgFile.
                    applyAllCheck.Checked = true;
                }
            }
            finally
            {
                // The finally block disposes the dialog even if reading the path or showing the
                // dialog throws.
                if (oFile != null)
                {
                    oFile.Dispose();
                }
            }
        }

        /// <summary>
        /// 按下确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveSettings(object sender, EventArgs e)
        {
            // For read-only drawings the method returns without setting DialogResult, so nothing
            // is written back.
            if (this.TheDrawing.IsReadOnly)
            {
                return;
            }

            // A name made only of spaces counts as empty after trimming.
            if (string.IsNullOrEmpty(this.nameTextEdit.Text.Trim()))
            {
                XtraMessageBox.Show(LookupText(ResourceStrings.GetString(58716)), LookupText(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            double depth, scale, height, bottom;
            if (this.IsAddNew)
            {
                var outputPath = this.outputEdit.Text.Trim();
                if (string.IsNullOrEmpty(outputPath))
                {
                    XtraMessageBox.Show(string.Format(LookupText(ResourceStrings.GetString(52547)), outputPath), LookupText(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // A non-empty returned string is taken as the reason the path is invalid and is
                // shown in the warning.
                var error = Localizer.ValidateOutputPath(outputPath);
                if (!string.IsNullOrEmpty(error))
                {
                    XtraMessageBox.Show(string.Format(LookupText(ResourceStrings.GetString(52574)), error), LookupText(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // A path that is already registered is rejected, so two entries can't share one
                // output.
                if (OutputRegistry.Instance.Exists(outputPath))
                {
                    XtraMessageBox.Show(string.Format(LookupText(ResourceStrings.GetString(52599)), outputPath), LookupText(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The output path is stored before the numeric checks below, so a later rejection
                // still leaves it set on the drawing.
                this.TheDrawing.OutputPath = outputPath;
            }

            // Each editor's EditValue must hold a boxed double for these casts to succeed.
            depth = (double)this.depthEdit.EditValue;
            scale = (double)this.scaleEdit.EditValue;
            height = (double)this.heightEdit.EditValue;
            bottom = (double)this.bottomEdit.EditValue;
            // Only an exact zero is rejected; negative values pass, and scaleEdit2 is not checked
            // here.
            if (depth == 0 || scale == 0 || height == 0 || bottom == 0)
            {
                XtraMessageBox.Show(LookupText(ResourceStrings.GetString(58761)), LookupText(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.TheDrawing.Name = this.nameTextEdit.Text.Trim();
            this.TheDrawing.Type = Localizer.ParseType(this.typeCombo.EditValue as string);
            this.TheDrawing.Path = this.browseEdit.Text;
            this.IsCheckForError = this.checkErrorCheck.Checked;
            this.IsUpdateOrgFile = this.applyAllCheck.Checked;
            this.IsApplyToAll = this.lockedCheck.Checked;
            this.TheDrawing.Title = this.titleEdit.Text.Trim();
            this.TheDrawing.Code = this.codeTextEdit.Text.Trim();
            this.TheDrawing.Notes = this.notesEdit.Text;
            this.TheDrawing.Format = (this.formatCombo.SelectedItem as Template).Value;
            this.TheDrawing.ScaleFactor = (double)this.scaleEdit2.EditValue;
            this.TheDrawing.Depth = depth;
            this.TheDrawing.Scale = scale;
            this.TheDrawing.Height = height;
            this.TheDrawing.Bottom = bottom;
            this.TheDrawing.Layout = (this.layoutCombo.SelectedItem as BulkOption).Value;
            // Setting DialogResult closes the form when it is shown modally and reports OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
