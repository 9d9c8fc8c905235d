using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace App
{
    public sealed partial class DocumentPropertiesForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The record shown and the record written back: the form edits TheWorkBook in place.
        /// </summary>
        private RecordItem FDevice => TheWorkBook;

        private RecordItem Result => TheWorkBook;

        /// <summary>
        /// A new record is set up from the template fields (alias, mode, count and an entry of
        /// another project); an existing one keeps them.
        /// </summary>
        private bool IsTemplateMode => IsAddNew;

        /// <summary>
        /// Plain designer part: the record's general settings, its main texts, its font and size,
        /// its dates (edit mode) and the template source (add mode), each in its group, then the
        /// accepting and cancelling buttons.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            settingsGroup = new GroupControl();
            ownerLabel = new LabelControl();
            nameEdit = new TextEdit();
            aliasLabel = new LabelControl();
            aliasEdit = new TextEdit();
            modeLabel = new LabelControl();
            modeGroup = new RadioGroup();
            spinLabel = new LabelControl();
            countSpin = new SpinEdit();
            orderLabel = new LabelControl();
            colorButtonEdit = new ButtonEdit();
            mainGroup = new GroupControl();
            dateLabel = new LabelControl();
            dateEdit = new DateEdit();
            codeLabel = new LabelControl();
            codeEdit = new TextEdit();
            titleLabel = new LabelControl();
            titleEdit = new TextEdit();
            descriptionMemo = new MemoEdit();
            propertiesGroup = new GroupControl();
            fontLabel = new LabelControl();
            fontEdit = new FontEdit();
            categoryLabel = new LabelControl();
            categoryCombo = new ComboBoxEdit();
            sizeLabel = new LabelControl();
            boldLabel = new LabelControl();
            italicLabel = new LabelControl();
            optionsGroup = new GroupControl();
            colorLabel = new LabelControl();
            modifiedLabel = new LabelControl();
            layoutGroup = new GroupControl();
            pathLabel = new LabelControl();
            fileButtonEdit = new ButtonEdit();
            helpButton = new SimpleButton();
            fileLabel = new LabelControl();
            fileCombo = new ComboBoxEdit();
            notesMemo = new MemoEdit();
            okButton = new SimpleButton();
            cancelButton = new SimpleButton();
            toolTips = new DevExpress.Utils.ToolTipController(components);
            SuspendLayout();
            nameEdit.TextChanged += new EventHandler(OnNameChanged);
            modeGroup.Properties.Items.Add(new RadioGroupItem(0, string.Empty));
            modeGroup.Properties.Items.Add(new RadioGroupItem(1, string.Empty));
            modeGroup.ToolTipController = toolTips;
            toolTips.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(OnModeToolTipRequested);
            colorButtonEdit.Properties.Buttons.Add(new EditorButton());
            colorButtonEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            colorButtonEdit.ButtonClick += new ButtonPressedEventHandler(OnContentButtonClick);
            descriptionMemo.Height = 60;
            fileButtonEdit.Properties.Buttons.Add(new EditorButton());
            fileButtonEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            fileButtonEdit.ButtonClick += new ButtonPressedEventHandler(OnFileBrowseClick);
            helpButton.Text = "...";
            helpButton.Click += new EventHandler(OnOpenFileClick);
            fileCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            fileCombo.EditValueChanged += new EventHandler(PopulateControls);
            notesMemo.Height = 60;
            notesMemo.Properties.ReadOnly = true;
            FormLayout.AddRows(settingsGroup,
                new Control[] { ownerLabel, nameEdit },
                new Control[] { aliasLabel, aliasEdit },
                new Control[] { modeLabel, modeGroup },
                new Control[] { spinLabel, countSpin },
                new Control[] { orderLabel, colorButtonEdit });
            FormLayout.AddRows(mainGroup,
                new Control[] { dateLabel, dateEdit },
                new Control[] { codeLabel, codeEdit },
                new Control[] { titleLabel, titleEdit },
                new Control[] { descriptionMemo });
            FormLayout.AddRows(propertiesGroup,
                new Control[] { fontLabel, fontEdit },
                new Control[] { categoryLabel, categoryCombo, sizeLabel },
                new Control[] { boldLabel, italicLabel });
            FormLayout.AddRows(optionsGroup,
                new Control[] { colorLabel, modifiedLabel });
            FormLayout.AddRows(layoutGroup,
                new Control[] { pathLabel, fileButtonEdit, helpButton },
                new Control[] { fileLabel, fileCombo },
                new Control[] { notesMemo });
            cancelButton.Click += new EventHandler(SaveChanges);
            okButton.DialogResult = DialogResult.Cancel;
            FormLayout.AddRows(this,
                new Control[] { settingsGroup },
                new Control[] { mainGroup },
                new Control[] { propertiesGroup },
                new Control[] { optionsGroup },
                new Control[] { layoutGroup },
                new Control[] { cancelButton, okButton });
            // OnLoad hides one group and shortens the form; the buttons stay at its bottom.
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            AcceptButton = cancelButton;
            CancelButton = okButton;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DocumentPropertiesForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
