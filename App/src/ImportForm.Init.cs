using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

namespace App
{
    public sealed partial class ImportForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Plain designer part: the header (title, target path), the item's values with their
        /// "use default" checks and units, the computed figures and the notes, each in its group.
        /// The values are edited in place, so the accepting button only closes with OK.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupHeader = new GroupControl();
            headerTextEdit = new TextEdit();
            headerLabel = new LabelControl();
            groupDetails = new GroupControl();
            detailsLabelOne = new LabelControl();
            detailsLabelTwo = new LabelControl();
            detailsLabelThree = new LabelControl();
            detailsLabelFour = new LabelControl();
            okButton = new SimpleButton();
            cancelButton = new SimpleButton();
            groupOptions = new GroupControl();
            optionsTextEdit = new TextEdit();
            optionsLabelOne = new LabelControl();
            optionsTextTwo = new TextEdit();
            optionsLabelTwo = new LabelControl();
            textEditThree = new TextEdit();
            textEditFour = new TextEdit();
            labelFive = new LabelControl();
            labelSix = new LabelControl();
            labelSeven = new LabelControl();
            labelEight = new LabelControl();
            labelNine = new LabelControl();
            groupNotes = new GroupControl();
            notesLabelOne = new LabelControl();
            notesLabelTwo = new LabelControl();
            checkOne = new CheckEdit();
            checkTwo = new CheckEdit();
            checkThree = new CheckEdit();
            checkFour = new CheckEdit();
            labelTen = new LabelControl();
            labelEleven = new LabelControl();
            labelTwelve = new LabelControl();
            labelThirteen = new LabelControl();
            labelFourteen = new LabelControl();
            labelFifteen = new LabelControl();
            labelSixteen = new LabelControl();
            labelSeventeen = new LabelControl();
            labelEighteen = new LabelControl();
            labelNineteen = new LabelControl();
            textEditFive = new TextEdit();
            textEditSix = new TextEdit();
            textEditSeven = new TextEdit();
            textEditEight = new TextEdit();
            textEditNine = new TextEdit();
            textEditTen = new TextEdit();
            textEditEleven = new TextEdit();
            textEditTwelve = new TextEdit();
            textEditThirteen = new TextEdit();
            textEditFourteen = new TextEdit();
            textEditFifteen = new TextEdit();
            textEditSixteen = new TextEdit();
            textEditSeventeen = new TextEdit();
            textEditEighteen = new TextEdit();
            labelTwenty = new LabelControl();
            labelTwentyOne = new LabelControl();
            labelTwentyTwo = new LabelControl();
            labelTwentyThree = new LabelControl();
            labelTwentyFour = new LabelControl();
            labelTwentyFive = new LabelControl();
            labelTwentySix = new LabelControl();
            labelTwentySeven = new LabelControl();
            labelTwentyEight = new LabelControl();
            labelTwentyNine = new LabelControl();
            labelThirty = new LabelControl();
            labelThirtyOne = new LabelControl();
            labelThirtyTwo = new LabelControl();
            labelThirtyThree = new LabelControl();
            labelThirtyFour = new LabelControl();
            textEditThirtyFive = new TextEdit();
            checkFive = new CheckEdit();
            textEditThirtySix = new TextEdit();
            textEditThirtySeven = new TextEdit();
            textEditThirtyEight = new TextEdit();
            textEditThirtyNine = new TextEdit();
            labelThirtyFive = new LabelControl();
            labelThirtySix = new LabelControl();
            labelThirtySeven = new LabelControl();
            labelThirtyEight = new LabelControl();
            labelThirtyNine = new LabelControl();
            labelForty = new LabelControl();
            checkSix = new CheckEdit();
            textEditForty = new TextEdit();
            labelFortyOne = new LabelControl();
            labelFortyTwo = new LabelControl();
            targetPathEdit = new TextEdit();
            labelFortyThree = new LabelControl();
            SuspendLayout();
            // The values the user edits take numbers; the computed figures are read-only.
            foreach (TextEdit edit in new[] { optionsTextEdit, textEditThree, textEditThirtyFive, textEditFour, optionsTextTwo, textEditForty })
            {
                edit.Properties.Mask.MaskType = MaskType.Numeric;
            }
            foreach (TextEdit edit in new[] { textEditFive, textEditSix, textEditSeven, textEditEight, textEditNine, textEditTen, textEditEleven, textEditTwelve, textEditThirteen, textEditFourteen, textEditFifteen, textEditSixteen, textEditSeventeen, textEditEighteen, textEditThirtySix, textEditThirtySeven, textEditThirtyEight, textEditThirtyNine })
            {
                edit.Properties.ReadOnly = true;
                edit.Width = 100;
            }
            targetPathEdit.Properties.ReadOnly = true;
            checkFour.CheckedChanged += new EventHandler(OnFirstCheckChanged);
            checkThree.CheckedChanged += new EventHandler(OnUseDefaultCheckChanged);
            checkFive.CheckedChanged += new EventHandler(OnEditableCheckChanged);
            checkTwo.CheckedChanged += new EventHandler(OnSecondCheckChanged);
            checkOne.CheckedChanged += new EventHandler(OnThirdCheckChanged);
            checkSix.CheckedChanged += new EventHandler(OnFourthCheckChanged);
            optionsTextEdit.EditValueChanged += new EventHandler(OnPrimaryValueChanged);
            textEditThree.EditValueChanged += new EventHandler(OnTextValueChanged);
            textEditThirtyFive.EditValueChanged += new EventHandler(OnHeightValueChanged);
            textEditFour.EditValueChanged += new EventHandler(OnThirdValueChanged);
            optionsTextTwo.EditValueChanged += new EventHandler(OnFourthValueChanged);
            textEditForty.EditValueChanged += new EventHandler(OnFifthValueChanged);
            FormLayout.AddRows(groupHeader,
                new Control[] { headerLabel, headerTextEdit },
                new Control[] { labelFortyThree, targetPathEdit });
            FormLayout.AddRows(groupDetails,
                new Control[] { detailsLabelFour, detailsLabelThree, detailsLabelTwo, detailsLabelOne },
                new Control[] { optionsLabelOne, optionsTextEdit, labelSeven, checkFour },
                new Control[] { labelNine, textEditThree, labelThirtyFour, checkThree },
                new Control[] { checkFive, textEditThirtyFive, labelFortyOne },
                new Control[] { optionsLabelTwo, textEditFour, labelFive, checkTwo },
                new Control[] { labelEight, optionsTextTwo, labelSix, checkOne },
                new Control[] { labelFortyTwo, textEditForty, checkSix },
                new Control[] { labelSeventeen });
            FormLayout.AddRows(groupOptions,
                new Control[] { labelNineteen, textEditSeventeen, labelEighteen, textEditEighteen },
                new Control[] { labelTen, textEditTen, labelEleven, textEditEleven },
                new Control[] { labelTwelve, textEditTwelve, labelThirteen, textEditThirteen },
                new Control[] { labelFourteen, textEditFourteen, labelFifteen, textEditFifteen },
                new Control[] { labelSixteen, textEditSixteen, labelForty, textEditEight },
                new Control[] { labelThirtyNine, textEditSix, labelThirtyThree, textEditNine },
                new Control[] { labelThirtyTwo, textEditSeven, labelThirtyOne, textEditFive },
                new Control[] { labelThirty, textEditThirtySix, labelTwentyNine, textEditThirtySeven },
                new Control[] { labelTwentyEight, textEditThirtyEight, labelTwentySeven, textEditThirtyNine },
                new Control[] { labelTwentySix, labelTwentyFive, labelTwentyFour, labelTwentyThree },
                new Control[] { labelTwentyTwo, labelTwentyOne, labelTwenty, labelThirtyEight },
                new Control[] { labelThirtySeven, labelThirtySix, labelThirtyFive });
            FormLayout.AddRows(groupNotes,
                new Control[] { notesLabelOne },
                new Control[] { notesLabelTwo });
            cancelButton.DialogResult = DialogResult.OK;
            cancelButton.Text = "OK";
            okButton.DialogResult = DialogResult.Cancel;
            okButton.Text = "Cancel";
            FormLayout.AddRows(this,
                new Control[] { groupHeader },
                new Control[] { groupDetails },
                new Control[] { groupOptions },
                new Control[] { groupNotes },
                new Control[] { cancelButton, okButton });
            AcceptButton = cancelButton;
            CancelButton = okButton;
            AutoScroll = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ImportForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
