namespace App
{
    sealed partial class InheritanceReportDialog
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelFileName;
        private DevExpress.XtraEditors.TextEdit textFileName;
        private DevExpress.XtraEditors.SimpleButton buttonOk;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.GroupControl groupBasic;
        private DevExpress.XtraEditors.ButtonEdit buttonEditFilePath;
        private DevExpress.XtraEditors.LabelControl labelFilePath;
        private DevExpress.XtraEditors.LabelControl labelComment;
        private DevExpress.XtraEditors.MemoEdit memoComment;
        private DevExpress.XtraEditors.CheckEdit checkUpdateOrgFile;
        private DevExpress.XtraEditors.LabelControl labelFileKind;
        private DevExpress.XtraEditors.ComboBoxEdit comboFileKind;
        private DevExpress.XtraEditors.GroupControl groupInfo;
        private DevExpress.XtraEditors.LabelControl labelUpdateTime;
        private DevExpress.XtraEditors.LabelControl labelCreateTime;
        private DevExpress.XtraEditors.LabelControl labelTimeCaption1;
        private DevExpress.XtraEditors.LabelControl labelTimeCaption2;
        private DevExpress.XtraEditors.TextEdit textReportName;
        private DevExpress.XtraEditors.LabelControl labelReportName;
        private DevExpress.XtraEditors.GroupControl groupInherit;
        private DevExpress.XtraEditors.ComboBoxEdit comboInheritReport;
        private DevExpress.XtraEditors.CheckEdit checkInherits;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.labelFileName = new DevExpress.XtraEditors.LabelControl();
            this.textFileName = new DevExpress.XtraEditors.TextEdit();
            this.buttonOk = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.groupBasic = new DevExpress.XtraEditors.GroupControl();
            this.textReportName = new DevExpress.XtraEditors.TextEdit();
            this.labelReportName = new DevExpress.XtraEditors.LabelControl();
            this.labelFileKind = new DevExpress.XtraEditors.LabelControl();
            this.comboFileKind = new DevExpress.XtraEditors.ComboBoxEdit();
            this.memoComment = new DevExpress.XtraEditors.MemoEdit();
            this.labelComment = new DevExpress.XtraEditors.LabelControl();
            this.checkUpdateOrgFile = new DevExpress.XtraEditors.CheckEdit();
            this.buttonEditFilePath = new DevExpress.XtraEditors.ButtonEdit();
            this.labelFilePath = new DevExpress.XtraEditors.LabelControl();
            this.groupInfo = new DevExpress.XtraEditors.GroupControl();
            this.labelUpdateTime = new DevExpress.XtraEditors.LabelControl();
            this.labelCreateTime = new DevExpress.XtraEditors.LabelControl();
            this.labelTimeCaption1 = new DevExpress.XtraEditors.LabelControl();
            this.labelTimeCaption2 = new DevExpress.XtraEditors.LabelControl();
            this.groupInherit = new DevExpress.XtraEditors.GroupControl();
            this.comboInheritReport = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkInherits = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBasic)).BeginInit();
            this.groupBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textReportName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFileKind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkUpdateOrgFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupInfo)).BeginInit();
            this.groupInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupInherit)).BeginInit();
            this.groupInherit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboInheritReport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkInherits.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelFileName
            // 
            this.labelFileName.Location = new System.Drawing.Point(9, 12);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(49, 14);
            this.labelFileName.TabIndex = 1;
            this.labelFileName.Text = ResourceStrings.GetString(53666);
            // 
            // textFileName
            // 
            this.textFileName.Location = new System.Drawing.Point(70, 9);
            this.textFileName.Name = "textFileName";
            this.textFileName.Size = new System.Drawing.Size(630, 20);
            this.textFileName.TabIndex = 2;
            this.textFileName.EditValueChanged += new System.EventHandler(this.OnFileNameChanged);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.Location = new System.Drawing.Point(529, 480);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(86, 22);
            this.buttonOk.TabIndex = 4;
            this.buttonOk.Text = ResourceStrings.GetString(53732);
            this.buttonOk.Click += new System.EventHandler(this.OnOkClick);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(621, 480);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(86, 22);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = ResourceStrings.GetString(19222);
            // 
            // groupBasic
            // 
            this.groupBasic.Controls.Add(this.textReportName);
            this.groupBasic.Controls.Add(this.labelReportName);
            this.groupBasic.Controls.Add(this.labelFileKind);
            this.groupBasic.Controls.Add(this.comboFileKind);
            this.groupBasic.Controls.Add(this.memoComment);
            this.groupBasic.Controls.Add(this.labelComment);
            this.groupBasic.Controls.Add(this.checkUpdateOrgFile);
            this.groupBasic.Controls.Add(this.buttonEditFilePath);
            this.groupBasic.Controls.Add(this.textFileName);
            this.groupBasic.Controls.Add(this.labelFilePath);
            this.groupBasic.Controls.Add(this.labelFileName);
            this.groupBasic.Location = new System.Drawing.Point(9, 39);
            this.groupBasic.Name = "groupBasic";
            this.groupBasic.Size = new System.Drawing.Size(761, 209);
            this.groupBasic.TabIndex = 8;
            this.groupBasic.Text = ResourceStrings.GetString(52866);
            // 
            // textReportName
            // 
            this.textReportName.Location = new System.Drawing.Point(95, 32);
            this.textReportName.Name = "textReportName";
            this.textReportName.Properties.Mask.EditMask = ResourceStrings.GetString(53206);
            this.textReportName.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textReportName.Size = new System.Drawing.Size(670, 20);
            this.textReportName.TabIndex = 8;
            // 
            // labelReportName
            // 
            this.labelReportName.Location = new System.Drawing.Point(96, 34);
            this.labelReportName.Name = "labelReportName";
            this.labelReportName.Size = new System.Drawing.Size(60, 14);
            this.labelReportName.TabIndex = 9;
            this.labelReportName.Text = ResourceStrings.GetString(53248);
            // 
            // labelFileKind
            // 
            this.labelFileKind.Location = new System.Drawing.Point(96, 58);
            this.labelFileKind.Name = "labelFileKind";
            this.labelFileKind.Size = new System.Drawing.Size(49, 14);
            this.labelFileKind.TabIndex = 10;
            this.labelFileKind.Text = ResourceStrings.GetString(53826);
            // 
            // comboFileKind
            // 
            this.comboFileKind.Location = new System.Drawing.Point(95, 1);
            this.comboFileKind.Name = "comboFileKind";
            this.comboFileKind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboFileKind.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboFileKind.Size = new System.Drawing.Size(670, 20);
            this.comboFileKind.TabIndex = 11;
            // 
            // memoComment
            // 
            this.memoComment.Location = new System.Drawing.Point(95, 110);
            this.memoComment.Name = "memoComment";
            this.memoComment.Size = new System.Drawing.Size(670, 93);
            this.memoComment.TabIndex = 12;
            // 
            // labelComment
            // 
            this.labelComment.Location = new System.Drawing.Point(34, 64);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(49, 14);
            this.labelComment.TabIndex = 14;
            this.labelComment.Text = ResourceStrings.GetString(14809);
            // 
            // checkUpdateOrgFile
            // 
            this.checkUpdateOrgFile.Location = new System.Drawing.Point(95, 87);
            this.checkUpdateOrgFile.Name = "checkUpdateOrgFile";
            this.checkUpdateOrgFile.Properties.Caption = ResourceStrings.GetString(53923);
            this.checkUpdateOrgFile.Size = new System.Drawing.Size(100, 20);
            this.checkUpdateOrgFile.TabIndex = 22;
            // 
            // buttonEditFilePath
            // 
            this.buttonEditFilePath.Location = new System.Drawing.Point(95, 85);
            this.buttonEditFilePath.Name = "buttonEditFilePath";
            this.buttonEditFilePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.buttonEditFilePath.Properties.AutoHeight = false;
            this.buttonEditFilePath.Size = new System.Drawing.Size(670, 20);
            this.buttonEditFilePath.TabIndex = 20;
            this.buttonEditFilePath.ToolTip = ResourceStrings.GetString(53971);
            this.buttonEditFilePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnFilePathButtonClick);
            // 
            // labelFilePath
            // 
            this.labelFilePath.Location = new System.Drawing.Point(37, 38);
            this.labelFilePath.Name = "labelFilePath";
            this.labelFilePath.Size = new System.Drawing.Size(49, 14);
            this.labelFilePath.TabIndex = 34;
            this.labelFilePath.Text = ResourceStrings.GetString(54059);
            // 
            // groupInfo
            // 
            this.groupInfo.Controls.Add(this.labelUpdateTime);
            this.groupInfo.Controls.Add(this.labelCreateTime);
            this.groupInfo.Controls.Add(this.labelTimeCaption1);
            this.groupInfo.Controls.Add(this.labelTimeCaption2);
            this.groupInfo.Location = new System.Drawing.Point(9, 363);
            this.groupInfo.Name = "groupInfo";
            this.groupInfo.Size = new System.Drawing.Size(761, 108);
            this.groupInfo.TabIndex = 25;
            this.groupInfo.Text = ResourceStrings.GetString(52131);
            // 
            // labelUpdateTime
            // 
            this.labelUpdateTime.Location = new System.Drawing.Point(67, 29);
            this.labelUpdateTime.Name = "labelUpdateTime";
            this.labelUpdateTime.Size = new System.Drawing.Size(170, 14);
            this.labelUpdateTime.TabIndex = 26;
            this.labelUpdateTime.Text = ResourceStrings.GetString(51832);
            // 
            // labelCreateTime
            // 
            this.labelCreateTime.Location = new System.Drawing.Point(5, 55);
            this.labelCreateTime.Name = "labelCreateTime";
            this.labelCreateTime.Size = new System.Drawing.Size(231, 14);
            this.labelCreateTime.TabIndex = 27;
            this.labelCreateTime.Text = ResourceStrings.GetString(51832);
            // 
            // labelTimeCaption1
            // 
            this.labelTimeCaption1.Location = new System.Drawing.Point(44, 81);
            this.labelTimeCaption1.Name = "labelTimeCaption1";
            this.labelTimeCaption1.Size = new System.Drawing.Size(80, 14);
            this.labelTimeCaption1.TabIndex = 28;
            this.labelTimeCaption1.Text = ResourceStrings.GetString(51914);
            // 
            // labelTimeCaption2
            // 
            this.labelTimeCaption2.Location = new System.Drawing.Point(41, 107);
            this.labelTimeCaption2.Name = "labelTimeCaption2";
            this.labelTimeCaption2.Size = new System.Drawing.Size(80, 14);
            this.labelTimeCaption2.TabIndex = 29;
            this.labelTimeCaption2.Text = ResourceStrings.GetString(52031);
            // 
            // groupInherit
            // 
            this.groupInherit.Controls.Add(this.comboInheritReport);
            this.groupInherit.Controls.Add(this.checkInherits);
            this.groupInherit.Location = new System.Drawing.Point(9, 254);
            this.groupInherit.Name = "groupInherit";
            this.groupInherit.Size = new System.Drawing.Size(761, 103);
            this.groupInherit.TabIndex = 31;
            this.groupInherit.Text = ResourceStrings.GetString(54123);
            // 
            // comboInheritReport
            // 
            this.comboInheritReport.Enabled = false;
            this.comboInheritReport.Location = new System.Drawing.Point(89, 2);
            this.comboInheritReport.Name = "comboInheritReport";
            this.comboInheritReport.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboInheritReport.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboInheritReport.Size = new System.Drawing.Size(148, 20);
            this.comboInheritReport.TabIndex = 33;
            // 
            // checkInherits
            // 
            this.checkInherits.Location = new System.Drawing.Point(7, 4);
            this.checkInherits.Name = "checkInherits";
            this.checkInherits.Properties.Caption = ResourceStrings.GetString(54240);
            this.checkInherits.Size = new System.Drawing.Size(100, 20);
            this.checkInherits.TabIndex = 34;
            this.checkInherits.CheckedChanged += new System.EventHandler(this.OnInheritsCheckedChanged);
            // 
            // InheritanceReportDialog
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(711, 514);
            this.Controls.Add(this.groupInherit);
            this.Controls.Add(this.groupInfo);
            this.Controls.Add(this.groupBasic);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ResourceStrings.GetString(53732);
            ((System.ComponentModel.ISupportInitialize)(this.textFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBasic)).EndInit();
            this.groupBasic.ResumeLayout(false);
            this.groupBasic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textReportName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboFileKind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkUpdateOrgFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupInfo)).EndInit();
            this.groupInfo.ResumeLayout(false);
            this.groupInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupInherit)).EndInit();
            this.groupInherit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboInheritReport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkInherits.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
