/*
 * Keeps the import form's editors in step with the settings object returned by
 * SingletonHolder0935.GetSettings(this), which is fetched anew on each access rather than held in
 * a field. Each check-box handler records a use-default flag in the settings, locks the paired
 * editor and loads a default into it. Each value-changed handler copies its editor's number back
 * into the settings only while the matching check box is cleared, then calls SaveValues to refill
 * the read-out editors from settings getters. Switching the default-text flag also shows or hides
 * the height row and moves the controls around it through LayoutGroupedControls.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Tile;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    public sealed partial class ImportForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Reads from the settings rather than writing to them: nine read-out editors take
        /// dedicated getters such as GetCount and GetVolume, and nine take GetParamValue with a
        /// code and a flag read from EmbeddedPayload.
        /// </summary>
        private void SaveValues()
        {
            // Until the initialized flag is set, editor events raised while the form is being
            // filled leave the read-outs untouched.
            if (!initialized) return;

            textEditSeventeen.EditValue = (object)SingletonHolder0935.GetSettings(this).GetCount();
            textEditEighteen.EditValue = (object)SingletonHolder0935.GetSettings(this).GetLength();
            textEditTen.EditValue = (object)SingletonHolder0935.GetSettings(this).GetPerimeter();
            textEditTwelve.EditValue = (object)SingletonHolder0935.GetSettings(this).GetArea();
            textEditFourteen.EditValue = (object)SingletonHolder0935.GetSettings(this).GetWidth();
            textEditEight.EditValue = (object)SingletonHolder0935.GetSettings(this).GetHeight();
            textEditSix.EditValue = (object)SingletonHolder0935.GetSettings(this).GetDepth();
            textEditThirtyNine.EditValue = (object)SingletonHolder0935.GetSettings(this).GetVolume();
            textEditThirtySeven.EditValue = (object)SingletonHolder0935.GetSettings(this).GetWeight();
            // Each parameter's code and flag come from adjacent four-byte offsets, and the flag is
            // true for any nonzero value.
            textEditFifteen.EditValue = (object)SingletonHolder0935.GetSettings(this).GetParamValue((EntryCode)EmbeddedPayload.ReadInt32(20192), EmbeddedPayload.ReadInt32(20196) != 0);
            textEditSixteen.EditValue = (object)SingletonHolder0935.GetSettings(this).GetParamValue((EntryCode)EmbeddedPayload.ReadInt32(20200), EmbeddedPayload.ReadInt32(20204) != 0);
            textEditNine.EditValue = (object)SingletonHolder0935.GetSettings(this).GetParamValue((EntryCode)EmbeddedPayload.ReadInt32(20208), EmbeddedPayload.ReadInt32(20212) != 0);
            textEditEleven.EditValue = (object)SingletonHolder0935.GetSettings(this).GetParamValue((EntryCode)EmbeddedPayload.ReadInt32(20216), EmbeddedPayload.ReadInt32(20220) != 0);
            textEditThirteen.EditValue = (object)SingletonHolder0935.GetSettings(this).GetParamValue((EntryCode)EmbeddedPayload.ReadInt32(20224), EmbeddedPayload.ReadInt32(20228) != 0);
            textEditSeven.EditValue = (object)SingletonHolder0935.GetSettings(this).GetParamValue((EntryCode)EmbeddedPayload.ReadInt32(20232), EmbeddedPayload.ReadInt32(20236) != 0);
            textEditFive.EditValue = (object)SingletonHolder0935.GetSettings(this).GetParamValue((EntryCode)EmbeddedPayload.ReadInt32(20240), EmbeddedPayload.ReadInt32(20244) != 0);
            textEditThirtyEight.EditValue = (object)SingletonHolder0935.GetSettings(this).GetParamValue((EntryCode)EmbeddedPayload.ReadInt32(20248), EmbeddedPayload.ReadInt32(20252) != 0);
            textEditThirtySix.EditValue = (object)SingletonHolder0935.GetSettings(this).GetParamValue((EntryCode)EmbeddedPayload.ReadInt32(20256), EmbeddedPayload.ReadInt32(20260) != 0);
        }
        private void LayoutGroupedControls(bool visible)
        {
            // Returns when checkFive already has the requested visibility, because a repeated call
            // would otherwise shift every control a second time.
            if (visible == checkFive.Visible) return;
            DevExpress.XtraEditors.CheckEdit check = checkFive;
            int offset;

            textEditThirtyFive.Visible = visible;
            check.Visible = visible;
            System.Drawing.Size heightEditSize = textEditThirtyFive.Size;
            // The offset is the height editor's height plus a spacing value, multiplied by one of
            // two factors chosen by visible, and the same offset both moves and resizes the
            // controls below.
            offset = (heightEditSize.Height + EmbeddedPayload.ReadInt32(20264)) * (visible ? EmbeddedPayload.ReadInt32(20272) : EmbeddedPayload.ReadInt32(20268));

            // These controls only need their top edge moved by the offset.
            System.Windows.Forms.Control[] moved = new System.Windows.Forms.Control[EmbeddedPayload.ReadInt32(20276)];
            moved[EmbeddedPayload.ReadInt32(20280)] = optionsLabelTwo;
            moved[EmbeddedPayload.ReadInt32(20284)] = textEditFour;
            moved[EmbeddedPayload.ReadInt32(20288)] = labelFive;
            moved[EmbeddedPayload.ReadInt32(20292)] = checkTwo;
            moved[EmbeddedPayload.ReadInt32(20296)] = labelEight;
            moved[EmbeddedPayload.ReadInt32(20300)] = optionsTextTwo;
            moved[EmbeddedPayload.ReadInt32(20304)] = labelSix;
            moved[EmbeddedPayload.ReadInt32(20308)] = checkOne;
            moved[EmbeddedPayload.ReadInt32(20312)] = labelFortyTwo;
            moved[EmbeddedPayload.ReadInt32(20316)] = textEditForty;
            moved[EmbeddedPayload.ReadInt32(20320)] = checkSix;
            moved[EmbeddedPayload.ReadInt32(20324)] = groupOptions;
            moved[EmbeddedPayload.ReadInt32(20328)] = groupNotes;

            // These containers change height along with the row: the details group and the form
            // itself.
            System.Windows.Forms.Control[] resized = new System.Windows.Forms.Control[EmbeddedPayload.ReadInt32(20332)];
            resized[EmbeddedPayload.ReadInt32(20336)] = groupDetails;
            resized[EmbeddedPayload.ReadInt32(20340)] = this;

            for (int i = EmbeddedPayload.ReadInt32(20344); i < moved.Length; i += EmbeddedPayload.ReadInt32(20348))
            {
                System.Windows.Forms.Control control = moved[i];
                // X is kept and only Y changes, so the horizontal layout stays the same.
                control.Location = new System.Drawing.Point(control.Location.X, control.Location.Y + offset);
            }
            for (int i = EmbeddedPayload.ReadInt32(20352); i < resized.Length; i += EmbeddedPayload.ReadInt32(20356))
            {
                System.Windows.Forms.Control control = resized[i];
                // Width is kept, and the height changes by the same offset that the moved controls
                // used.
                control.Size = new System.Drawing.Size(control.Width, control.Height + offset);
            }
        }
        private void OnFirstCheckChanged(object sender, System.EventArgs e)
        {
            // The as cast gives null for any sender that is not a CheckEdit, which makes .Checked
            // throw, so each of these handlers must be attached only to a CheckEdit.
            SingletonHolder0935.GetSettings(this).UseDefaultPrimary = (sender as DevExpress.XtraEditors.CheckEdit).Checked;
            optionsTextEdit.Properties.ReadOnly = SingletonHolder0935.GetSettings(this).UseDefaultPrimary;
            optionsTextEdit.EditValue = (object)SingletonHolder0935.GetSettings(this).DefaultPrimaryValue;
        }
        private void OnUseDefaultCheckChanged(object sender, System.EventArgs e)
        {
            SingletonHolder0935.GetSettings(this).UseDefaultText = (sender as DevExpress.XtraEditors.CheckEdit).Checked;
            textEditThree.Properties.ReadOnly = SingletonHolder0935.GetSettings(this).UseDefaultText;
            // While the default is on, the editor shows DefaultTextValue, and when it is turned
            // off the last stored TextValue comes back.
            textEditThree.EditValue = (object)(SingletonHolder0935.GetSettings(this).UseDefaultText ? SingletonHolder0935.GetSettings(this).DefaultTextValue : SingletonHolder0935.GetSettings(this).TextValue);
            // The flag, as 0 or 1, is compared with a payload value to decide whether the height
            // row is shown.
            LayoutGroupedControls((SingletonHolder0935.GetSettings(this).UseDefaultText ? 1 : 0) == EmbeddedPayload.ReadInt32(20360));
        }
        private void OnEditableCheckChanged(object sender, System.EventArgs e)
        {
            SingletonHolder0935.GetSettings(this).HeightEditable = (sender as DevExpress.XtraEditors.CheckEdit).Checked;
            // With the default text in use, the read-only state comes from a fixed payload flag;
            // otherwise HeightEditable, as 0 or 1, is compared with a payload value.
            textEditThirtyFive.Properties.ReadOnly = !SingletonHolder0935.GetSettings(this).UseDefaultText ? (SingletonHolder0935.GetSettings(this).HeightEditable ? 1 : 0) == EmbeddedPayload.ReadInt32(20364) : EmbeddedPayload.ReadInt32(20368) != 0;
        }
        private void OnSecondCheckChanged(object sender, System.EventArgs e)
        {
            SingletonHolder0935.GetSettings(this).UseDefaultThird = (sender as DevExpress.XtraEditors.CheckEdit).Checked;
            textEditFour.Properties.ReadOnly = SingletonHolder0935.GetSettings(this).UseDefaultThird;
            textEditFour.EditValue = (object)SingletonHolder0935.GetSettings(this).DefaultThirdValue;
        }
        private void OnThirdCheckChanged(object sender, System.EventArgs e)
        {
            SingletonHolder0935.GetSettings(this).UseDefaultFourth = (sender as DevExpress.XtraEditors.CheckEdit).Checked;
            optionsTextTwo.Properties.ReadOnly = SingletonHolder0935.GetSettings(this).UseDefaultFourth;
            optionsTextTwo.EditValue = (object)SingletonHolder0935.GetSettings(this).DefaultFourthValue;
        }
        private void OnFourthCheckChanged(object sender, System.EventArgs e)
        {
            SingletonHolder0935.GetSettings(this).UseDefaultFifth = (sender as DevExpress.XtraEditors.CheckEdit).Checked;
            textEditForty.Properties.ReadOnly = SingletonHolder0935.GetSettings(this).UseDefaultFifth;
            textEditForty.EditValue = (object)SingletonHolder0935.GetSettings(this).DefaultFifthValue;
        }
        private void OnPrimaryValueChanged(object sender, System.EventArgs e)
        {
            // The value is stored only while checkFour is cleared, so a default shown in the
            // locked editor does not overwrite PrimaryValue. The unboxing cast needs EditValue to
            // hold a boxed double, and null or any other type throws.
            if (!checkFour.Checked) SingletonHolder0935.GetSettings(this).PrimaryValue = (double)optionsTextEdit.EditValue;
            // The summary label is rebuilt from a looked-up format string with SummaryFirst and
            // SummarySecond as its arguments before the read-outs are refreshed.
            labelSeventeen.Text = string.Format(LookupText(ResourceStrings.GetString(47717)), (object)SingletonHolder0935.GetSettings(this).SummaryFirst, (object)SingletonHolder0935.GetSettings(this).SummarySecond);
            SaveValues();
        }
        private void OnTextValueChanged(object sender, System.EventArgs e)
        {
            // The value is saved only while checkThree is cleared, and it is the value
            // OnUseDefaultCheckChanged restores when the default is switched off.
            if (!checkThree.Checked) SingletonHolder0935.GetSettings(this).TextValue = (double)textEditThree.EditValue;
            SaveValues();
        }
        private void OnHeightValueChanged(object sender, System.EventArgs e)
        {
            // The height is stored only when checkThree is cleared and checkFive is checked, and
            // both conditions are read from the controls rather than from the settings.
            if (!checkThree.Checked && checkFive.Checked) SingletonHolder0935.GetSettings(this).HeightValue = (double)textEditThirtyFive.EditValue;
            SaveValues();
        }
        private void OnThirdValueChanged(object sender, System.EventArgs e)
        {
            // Follows the same pattern as the other value handlers: store the value while checkTwo
            // is cleared, then refresh the read-outs.
            if (!checkTwo.Checked) SingletonHolder0935.GetSettings(this).ThirdValue = (double)textEditFour.EditValue;
            SaveValues();
        }
        private void OnFourthValueChanged(object sender, System.EventArgs e)
        {
            // The value is written to FourthValue only while checkOne is cleared.
            if (!checkOne.Checked) SingletonHolder0935.GetSettings(this).FourthValue = (double)optionsTextTwo.EditValue;
            SaveValues();
        }
        private void OnFifthValueChanged(object sender, System.EventArgs e)
        {
            // The value is written to FifthValue only while checkSix is cleared, and SaveValues
            // then recomputes the displayed results.
            if (!checkSix.Checked) SingletonHolder0935.GetSettings(this).FifthValue = (double)textEditForty.EditValue;
            SaveValues();
        }
    }
}
