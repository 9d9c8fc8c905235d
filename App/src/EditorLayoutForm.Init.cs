using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace App
{
    public sealed partial class EditorLayoutForm : XtraForm
    {
        /// <summary>
        /// Fills the fields from the group. The page settings and the expression settings are
        /// edited on working copies of the group, which SaveClicked hands back to it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            NodeItem group = TheDxGroup;
            currentPage = group.CopyNode(false);
            entryList = group.CopyNode(false);
            allowedValues = group.AllowedValues.ToList();
            nameBox.Text = group.Name;
            typeBox.EditValue = group.EntryType;
            categoryBox.Properties.Items.AddRange(ChoiceItems);
            categoryBox.EditValue = ChoiceItems.Find(MatchesPrimaryStatus);
            modeCombo.Properties.Items.AddRange(EntryItems);
            modeCombo.EditValue = EntryItems.Find(MatchesSecondaryStatus);
            FilterContext context = new FilterContext { Form = this };
            if ((int)group.Choice == 0)
            {
                borderImageBox.Properties.Items.AddRange(UnitItems);
                fillImageBox.Properties.Items.AddRange(UnitItems);
                borderImageBox.EditValue = UnitItems.Find(context.MatchesStateOne);
                fillImageBox.EditValue = UnitItems.Find(context.MatchesStateTwo);
            }
            else
            {
                borderImageBox.Properties.Items.AddRange(ThemeItems);
                fillImageBox.Properties.Items.AddRange(ThemeItems);
                borderImageBox.EditValue = ThemeItems.Find(context.MatchesKindOne);
                fillImageBox.EditValue = ThemeItems.Find(context.MatchesKindTwo);
            }
            backgroundPicker.Color = group.Color;
            borderColorPick.Color = group.MarkColor;
            heightEdit.Text = group.HeightText;
            pathBox.Text = group.FilePath;
            linkTextEdit.EditValue = group.LinkValue;
            captionEdit.EditValue = group.CaptionValue;
            titleEdit.EditValue = group.TitleValue;
            heightBox.EditValue = group.HeightValue;
            marginBox.EditValue = group.MarginValue;
        }

        /// <summary>
        /// Plain designer part: the group's name and kind, its display settings (category, mode,
        /// colours and images), its sizes, its path, the button that opens the expression
        /// settings, and the accepting and cancelling buttons.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            generalGroup = new GroupControl();
            nameLabel = new LabelControl();
            nameBox = new TextEdit();
            nameHintLabel = new LabelControl();
            tagLabel = new LabelControl();
            typeBox = new ComboBoxEdit();
            displayGroup = new GroupControl();
            browseLabel = new LabelControl();
            categoryBox = new ComboBoxEdit();
            modeLabel = new LabelControl();
            modeCombo = new ComboBoxEdit();
            alignLabel = new LabelControl();
            backgroundPicker = new ColorPickEdit();
            fontLabel = new LabelControl();
            borderColorPick = new ColorPickEdit();
            sampleLabel = new LabelControl();
            borderImageBox = new ImageComboBoxEdit();
            fillImageBox = new ImageComboBoxEdit();
            previewGroup = new GroupControl();
            sizeLabel = new LabelControl();
            heightEdit = new TextEdit();
            heightUnitLabel = new LabelControl();
            linkTextLabel = new LabelControl();
            linkTextEdit = new TextEdit();
            titleLabel = new LabelControl();
            captionEdit = new TextEdit();
            urlLabel = new LabelControl();
            titleEdit = new TextEdit();
            heightLabel = new LabelControl();
            heightBox = new TextEdit();
            widthLabel = new LabelControl();
            marginBox = new TextEdit();
            linkGroup = new GroupControl();
            noteLabel = new LabelControl();
            pathBox = new TextEdit();
            helpLink = new HyperlinkLabelControl();
            actionGroup = new GroupControl();
            applyButton = new SimpleButton();
            okButton = new SimpleButton();
            cancelButton = new SimpleButton();
            SuspendLayout();
            typeBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            categoryBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            modeCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            borderImageBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            fillImageBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // The five sizes are numbers; SaveClicked reads each back as a double.
            foreach (TextEdit edit in new[] { linkTextEdit, captionEdit, titleEdit, heightBox, marginBox })
            {
                edit.Properties.Mask.MaskType = MaskType.Numeric;
                edit.EditValue = 0d;
                edit.Width = 100;
            }
            FormLayout.AddRows(generalGroup,
                new Control[] { nameLabel, nameBox, nameHintLabel },
                new Control[] { tagLabel, typeBox });
            FormLayout.AddRows(displayGroup,
                new Control[] { browseLabel, categoryBox },
                new Control[] { modeLabel, modeCombo },
                new Control[] { alignLabel, backgroundPicker },
                new Control[] { fontLabel, borderColorPick },
                new Control[] { sampleLabel, borderImageBox, fillImageBox });
            FormLayout.AddRows(previewGroup,
                new Control[] { sizeLabel, heightEdit, heightUnitLabel },
                new Control[] { linkTextLabel, linkTextEdit, titleLabel, captionEdit },
                new Control[] { urlLabel, titleEdit, heightLabel, heightBox },
                new Control[] { widthLabel, marginBox });
            FormLayout.AddRows(linkGroup,
                new Control[] { noteLabel, pathBox, helpLink });
            applyButton.Text = "...";
            applyButton.Click += new EventHandler(OnOpenClicked);
            FormLayout.AddRows(actionGroup, new Control[] { applyButton });
            // The captions say which button accepts: okButton gets the cancel text.
            cancelButton.Text = "OK";
            cancelButton.Click += new EventHandler(SaveClicked);
            okButton.DialogResult = DialogResult.Cancel;
            FormLayout.AddRows(this,
                new Control[] { generalGroup },
                new Control[] { displayGroup },
                new Control[] { previewGroup },
                new Control[] { linkGroup },
                new Control[] { actionGroup },
                new Control[] { cancelButton, okButton });
            AcceptButton = cancelButton;
            CancelButton = okButton;
            AutoScroll = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditorLayoutForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
