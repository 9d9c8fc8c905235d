/*
 * Fills the property editors from a chosen record and, on save, checks the input and copies the
 * edited values into Result. PopulateControls copies fields of the RecordItem selected in
 * fileCombo into the editors and switches five of them on or off together, based on one stored
 * integer. SaveChanges runs its checks in order, showing a message and stopping at the first
 * failure, then writes the fields to Result and sets DialogResult. In template mode, values from
 * the selected record then replace several fields that were just written from the editors.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace App
{
    public sealed partial class DocumentPropertiesForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// If the combo's value is not a RecordItem, including when it is null, nothing changes and
        /// the editors keep their previous contents.
        /// </summary>
        private void PopulateControls(object sender, EventArgs e)
        {
            RecordItem item = fileCombo.EditValue as RecordItem;
            if (item != null)
            {
                // Description is written both here and into descriptionMemo further down.
                notesMemo.Text = item.Description;
                modeGroup.EditValue = (int)item.Kind;
                countSpin.EditValue = item.Count;
                // The Tags collection is shown as a single text through JoinLines.
                colorButtonEdit.Text = JoinLines(item.Tags);
                fontEdit.EditValue = item.FontName;
                categoryCombo.EditValue = item.Category;
                codeEdit.Text = item.Code;
                titleEdit.Text = item.Title;
                descriptionMemo.Text = item.Description;
                DevExpress.XtraEditors.RadioGroup radioGroup = modeGroup;
                DevExpress.XtraEditors.SpinEdit spinEdit = countSpin;
                DevExpress.XtraEditors.ButtonEdit buttonEdit = colorButtonEdit;
                DevExpress.XtraEditors.FontEdit xFontEdit = fontEdit;
                DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit = categoryCombo;
                // Any nonzero stored value enables all five editors and zero disables them; the
                // locals above are only shorter references to the same controls.
                int enabledValue = EmbeddedPayload.ReadInt32(29080);
                bool enabled = enabledValue != 0;
                comboBoxEdit.Enabled = enabled;
                xFontEdit.Enabled = enabled;
                buttonEdit.Enabled = enabled;
                spinEdit.Enabled = enabled;
                radioGroup.Enabled = enabled;
            }
        }

        /// <summary>
        /// The checks run in order: name, then the alias when in template mode, then the category.
        /// Each failure shows a message and returns, and DialogResult stays unset.
        /// </summary>
        private void SaveChanges(object sender, EventArgs e)
        {
            // Trim makes a name of only spaces count as empty.
            if (string.IsNullOrEmpty(nameEdit.Text.Trim()))
            {
                InstanceHolder1263.Show(Translate(ResourceStrings.GetString(60754)), Translate(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(29084), (MessageBoxIcon)EmbeddedPayload.ReadInt32(29088));
                return;
            }
            // Stays 0 until TryParse fills it by ref; it is only used after a successful parse.
            double category = 0;
            if (IsTemplateMode)
            {
                string sample = aliasEdit.Text.Trim();
                if (string.IsNullOrEmpty(sample))
                {
                    // At this point sample is always empty, so the formatted argument is an empty
                    // string.
                    InstanceHolder1263.Show(string.Format(Translate(ResourceStrings.GetString(52547)), sample), Translate(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(29092), (MessageBoxIcon)EmbeddedPayload.ReadInt32(29096));
                    return;
                }
                string error;
                // ValidatePath reports a problem by returning non-empty text, which goes into the
                // message.
                if (!string.IsNullOrEmpty(error = Localizer.ValidatePath(sample)))
                {
                    InstanceHolder1263.Show(string.Format(Translate(ResourceStrings.GetString(52574)), error), Translate(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(29100), (MessageBoxIcon)EmbeddedPayload.ReadInt32(29104));
                    return;
                }
                if (InstanceHolder007.GetInstance().IsMissing(sample))
                {
                    InstanceHolder1263.Show(string.Format(Translate(ResourceStrings.GetString(52599)), sample), Translate(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(29108), (MessageBoxIcon)EmbeddedPayload.ReadInt32(29112));
                    return;
                }
                // Alias and mode are written before the category check, so a later category
                // failure leaves them already set on Result.
                Result.Alias = sample;
                Result.SetMode((FileKind)(int)modeGroup.EditValue, Convert.ToInt32(countSpin.Value));
            }
            // A null value and text that does not parse are both rejected.
            if (categoryCombo.EditValue == null || !EntryLookup.TryParse(categoryCombo.EditValue.ToString(), ref category))
            {
                InstanceHolder1263.Show(Translate(ResourceStrings.GetString(61786)), Translate(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(29116), (MessageBoxIcon)EmbeddedPayload.ReadInt32(29120));
                return;
            }
            Result.Name = nameEdit.Text.Trim();
            // Tags comes from the form's Tags property, not from the text in colorButtonEdit.
            Result.Tags = Tags;
            Result.Date = dateEdit.DateTime;
            Result.Code = codeEdit.Text.Trim();
            Result.Title = titleEdit.Text.Trim();
            Result.Description = descriptionMemo.Text;
            Result.FontName = fontEdit.SelectedItem as string;
            Result.Category = category;
            // When a record is selected, its settings, mode, tags, font and category replace the
            // values set above from the editors.
            if (IsTemplateMode)
            {
                RecordItem selectedItem = fileCombo.SelectedItem as RecordItem;
                if (selectedItem != null)
                {
                    Result.Settings = selectedItem.Settings.Clone(EmbeddedPayload.ReadInt32(29124) != 0);
                    Result.SetMode(selectedItem.Kind, selectedItem.Count);
                    // ToArray gives Result its own array, so later edits to the record's tag
                    // collection do not change it.
                    Result.Tags = selectedItem.Tags.ToArray();
                    Result.FontName = selectedItem.FontName;
                    Result.Category = selectedItem.Category;
                }
            }
            // This is reached only after every check has passed; on a modal form, setting
            // DialogResult closes the dialog.
            DialogResult = (DialogResult)EmbeddedPayload.ReadInt32(29128);
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
