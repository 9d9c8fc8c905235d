namespace App
{
    partial class WorkbookEditForm
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.GroupControl groupDetails;
        private DevExpress.XtraEditors.MemoEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.TextEdit txtVersion;
        private DevExpress.XtraEditors.LabelControl lblVersion;
        private DevExpress.XtraEditors.TextEdit txtAuthor;
        private DevExpress.XtraEditors.LabelControl lblAuthor;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.GroupControl groupTimes;
        private DevExpress.XtraEditors.LabelControl lblModified;
        private DevExpress.XtraEditors.LabelControl lblCreated;
        private DevExpress.XtraEditors.LabelControl lblModifiedCaption;
        private DevExpress.XtraEditors.LabelControl lblCreatedCaption;
        private DevExpress.XtraEditors.GroupControl groupBasic;
        private DevExpress.XtraEditors.TextEdit txtCode;
        private DevExpress.XtraEditors.LabelControl lblCode;
        private DevExpress.XtraEditors.GroupControl groupFile;
        private DevExpress.XtraEditors.ButtonEdit btnFile;
        private DevExpress.XtraEditors.LabelControl lblFile;
        private DevExpress.XtraEditors.GroupControl groupSource;
        private DevExpress.XtraEditors.MemoEdit txtSourceDescription;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSource;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private DevExpress.XtraEditors.ButtonEdit btnSourceFile;
        private DevExpress.XtraEditors.LabelControl lblSourceDescription;
        private DevExpress.XtraEditors.LabelControl lblSourceWorkbook;
        private DevExpress.XtraEditors.LabelControl lblSourceFile;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.groupDetails = new DevExpress.XtraEditors.GroupControl();
            this.txtDescription = new DevExpress.XtraEditors.MemoEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtVersion = new DevExpress.XtraEditors.TextEdit();
            this.lblVersion = new DevExpress.XtraEditors.LabelControl();
            this.txtAuthor = new DevExpress.XtraEditors.TextEdit();
            this.lblAuthor = new DevExpress.XtraEditors.LabelControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.groupTimes = new DevExpress.XtraEditors.GroupControl();
            this.lblModified = new DevExpress.XtraEditors.LabelControl();
            this.lblCreated = new DevExpress.XtraEditors.LabelControl();
            this.lblModifiedCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblCreatedCaption = new DevExpress.XtraEditors.LabelControl();
            this.groupBasic = new DevExpress.XtraEditors.GroupControl();
            this.txtCode = new DevExpress.XtraEditors.TextEdit();
            this.lblCode = new DevExpress.XtraEditors.LabelControl();
            this.groupFile = new DevExpress.XtraEditors.GroupControl();
            this.btnFile = new DevExpress.XtraEditors.ButtonEdit();
            this.lblFile = new DevExpress.XtraEditors.LabelControl();
            this.groupSource = new DevExpress.XtraEditors.GroupControl();
            this.txtSourceDescription = new DevExpress.XtraEditors.MemoEdit();
            this.cmbSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.btnSourceFile = new DevExpress.XtraEditors.ButtonEdit();
            this.lblSourceDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblSourceWorkbook = new DevExpress.XtraEditors.LabelControl();
            this.lblSourceFile = new DevExpress.XtraEditors.LabelControl();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupDetails)).BeginInit();
            this.groupDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVersion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTimes)).BeginInit();
            this.groupTimes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBasic)).BeginInit();
            this.groupBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFile)).BeginInit();
            this.groupFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSource)).BeginInit();
            this.groupSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSourceDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSourceFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupDetails
            // 
            this.groupDetails.Controls.Add(this.txtDescription);
            this.groupDetails.Controls.Add(this.lblDescription);
            this.groupDetails.Controls.Add(this.txtVersion);
            this.groupDetails.Controls.Add(this.lblVersion);
            this.groupDetails.Controls.Add(this.txtAuthor);
            this.groupDetails.Controls.Add(this.lblAuthor);
            this.groupDetails.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28024), EmbeddedPayload.ReadInt32(28028));
            this.groupDetails.Name = ResourceStrings.GetString(59017);
            this.groupDetails.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28032), EmbeddedPayload.ReadInt32(28036));
            this.groupDetails.TabIndex = EmbeddedPayload.ReadInt32(28040);
            this.groupDetails.Text = ResourceStrings.GetString(47903);
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28044), EmbeddedPayload.ReadInt32(28048));
            this.txtDescription.Name = ResourceStrings.GetString(53131);
            this.txtDescription.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28052), EmbeddedPayload.ReadInt32(28056));
            this.txtDescription.TabIndex = EmbeddedPayload.ReadInt32(28060);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28064), EmbeddedPayload.ReadInt32(28068));
            this.lblDescription.Name = ResourceStrings.GetString(53154);
            this.lblDescription.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28072), EmbeddedPayload.ReadInt32(28076));
            this.lblDescription.TabIndex = EmbeddedPayload.ReadInt32(28080);
            this.lblDescription.Text = ResourceStrings.GetString(14278);
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28084), EmbeddedPayload.ReadInt32(28088));
            this.txtVersion.Name = ResourceStrings.GetString(59064);
            this.txtVersion.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28092), EmbeddedPayload.ReadInt32(28096));
            this.txtVersion.TabIndex = EmbeddedPayload.ReadInt32(28100);
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28104), EmbeddedPayload.ReadInt32(28108));
            this.lblVersion.Name = ResourceStrings.GetString(59093);
            this.lblVersion.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28112), EmbeddedPayload.ReadInt32(28116));
            this.lblVersion.TabIndex = EmbeddedPayload.ReadInt32(28120);
            this.lblVersion.Text = ResourceStrings.GetString(59132);
            // 
            // txtAuthor
            // 
            this.txtAuthor.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28124), EmbeddedPayload.ReadInt32(28128));
            this.txtAuthor.Name = ResourceStrings.GetString(59151);
            this.txtAuthor.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28132), EmbeddedPayload.ReadInt32(28136));
            this.txtAuthor.TabIndex = EmbeddedPayload.ReadInt32(28140);
            // 
            // lblAuthor
            // 
            this.lblAuthor.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28144), EmbeddedPayload.ReadInt32(28148));
            this.lblAuthor.Name = ResourceStrings.GetString(59176);
            this.lblAuthor.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28152), EmbeddedPayload.ReadInt32(28156));
            this.lblAuthor.TabIndex = EmbeddedPayload.ReadInt32(28160);
            this.lblAuthor.Text = ResourceStrings.GetString(59211);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28164), EmbeddedPayload.ReadInt32(28168));
            this.lblName.Name = ResourceStrings.GetString(60801);
            this.lblName.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28172), EmbeddedPayload.ReadInt32(28176));
            this.lblName.TabIndex = EmbeddedPayload.ReadInt32(28180);
            this.lblName.Text = ResourceStrings.GetString(60834);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28184), EmbeddedPayload.ReadInt32(28188));
            this.txtName.Name = ResourceStrings.GetString(60861);
            this.txtName.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28192), EmbeddedPayload.ReadInt32(28196));
            this.txtName.TabIndex = EmbeddedPayload.ReadInt32(28200);
            this.txtName.EditValueChanged += new System.EventHandler(this.txtName_EditValueChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(28204);
            this.btnCancel.DialogResult = (System.Windows.Forms.DialogResult)EmbeddedPayload.ReadInt32(28208);
            this.btnCancel.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28212), EmbeddedPayload.ReadInt32(28216));
            this.btnCancel.Name = ResourceStrings.GetString(19197);
            this.btnCancel.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28220), EmbeddedPayload.ReadInt32(28224));
            this.btnCancel.TabIndex = EmbeddedPayload.ReadInt32(28228);
            this.btnCancel.Text = ResourceStrings.GetString(19222);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(28232);
            this.btnConfirm.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28236), EmbeddedPayload.ReadInt32(28240));
            this.btnConfirm.Name = ResourceStrings.GetString(52048);
            this.btnConfirm.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28244), EmbeddedPayload.ReadInt32(28248));
            this.btnConfirm.TabIndex = EmbeddedPayload.ReadInt32(28252);
            this.btnConfirm.Text = ResourceStrings.GetString(60884);
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // groupTimes
            // 
            this.groupTimes.Controls.Add(this.lblModified);
            this.groupTimes.Controls.Add(this.lblCreated);
            this.groupTimes.Controls.Add(this.lblModifiedCaption);
            this.groupTimes.Controls.Add(this.lblCreatedCaption);
            this.groupTimes.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28256), EmbeddedPayload.ReadInt32(28260));
            this.groupTimes.Name = ResourceStrings.GetString(52090);
            this.groupTimes.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28264), EmbeddedPayload.ReadInt32(28268));
            this.groupTimes.TabIndex = EmbeddedPayload.ReadInt32(28272);
            this.groupTimes.Text = ResourceStrings.GetString(52131);
            // 
            // lblModified
            // 
            this.lblModified.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28276), EmbeddedPayload.ReadInt32(28280));
            this.lblModified.Name = ResourceStrings.GetString(51781);
            this.lblModified.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28284), EmbeddedPayload.ReadInt32(28288));
            this.lblModified.TabIndex = EmbeddedPayload.ReadInt32(28292);
            this.lblModified.Text = ResourceStrings.GetString(51832);
            // 
            // lblCreated
            // 
            this.lblCreated.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28296), EmbeddedPayload.ReadInt32(28300));
            this.lblCreated.Name = ResourceStrings.GetString(51939);
            this.lblCreated.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28304), EmbeddedPayload.ReadInt32(28308));
            this.lblCreated.TabIndex = EmbeddedPayload.ReadInt32(28312);
            this.lblCreated.Text = ResourceStrings.GetString(51832);
            // 
            // lblModifiedCaption
            // 
            this.lblModifiedCaption.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28316), EmbeddedPayload.ReadInt32(28320));
            this.lblModifiedCaption.Name = ResourceStrings.GetString(51865);
            this.lblModifiedCaption.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28324), EmbeddedPayload.ReadInt32(28328));
            this.lblModifiedCaption.TabIndex = EmbeddedPayload.ReadInt32(28332);
            this.lblModifiedCaption.Text = ResourceStrings.GetString(51914);
            // 
            // lblCreatedCaption
            // 
            this.lblCreatedCaption.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28336), EmbeddedPayload.ReadInt32(28340));
            this.lblCreatedCaption.Name = ResourceStrings.GetString(51986);
            this.lblCreatedCaption.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28344), EmbeddedPayload.ReadInt32(28348));
            this.lblCreatedCaption.TabIndex = EmbeddedPayload.ReadInt32(28352);
            this.lblCreatedCaption.Text = ResourceStrings.GetString(52031);
            // 
            // groupBasic
            // 
            this.groupBasic.Controls.Add(this.txtCode);
            this.groupBasic.Controls.Add(this.lblCode);
            this.groupBasic.Controls.Add(this.txtName);
            this.groupBasic.Controls.Add(this.lblName);
            this.groupBasic.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28356), EmbeddedPayload.ReadInt32(28360));
            this.groupBasic.Name = ResourceStrings.GetString(52819);
            this.groupBasic.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28364), EmbeddedPayload.ReadInt32(28368));
            this.groupBasic.TabIndex = EmbeddedPayload.ReadInt32(28372);
            this.groupBasic.Text = ResourceStrings.GetString(60919);
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28376), EmbeddedPayload.ReadInt32(28380));
            this.txtCode.Name = ResourceStrings.GetString(53187);
            this.txtCode.Properties.Mask.EditMask = ResourceStrings.GetString(53206);
            this.txtCode.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)EmbeddedPayload.ReadInt32(28384);
            this.txtCode.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28388), EmbeddedPayload.ReadInt32(28392));
            this.txtCode.TabIndex = EmbeddedPayload.ReadInt32(28396);
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28400), EmbeddedPayload.ReadInt32(28404));
            this.lblCode.Name = ResourceStrings.GetString(53213);
            this.lblCode.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28408), EmbeddedPayload.ReadInt32(28412));
            this.lblCode.TabIndex = EmbeddedPayload.ReadInt32(28416);
            this.lblCode.Text = ResourceStrings.GetString(53248);
            // 
            // groupFile
            // 
            this.groupFile.Controls.Add(this.btnFile);
            this.groupFile.Controls.Add(this.lblFile);
            this.groupFile.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28420), EmbeddedPayload.ReadInt32(28424));
            this.groupFile.Name = ResourceStrings.GetString(60952);
            this.groupFile.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28428), EmbeddedPayload.ReadInt32(28432));
            this.groupFile.TabIndex = EmbeddedPayload.ReadInt32(28436);
            this.groupFile.Text = ResourceStrings.GetString(60991);
            // 
            // btnFile
            // 
            this.btnFile.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28440), EmbeddedPayload.ReadInt32(28444));
            this.btnFile.Name = ResourceStrings.GetString(53940);
            DevExpress.XtraEditors.Controls.EditorButton[] fileButtons = new DevExpress.XtraEditors.Controls.EditorButton[EmbeddedPayload.ReadInt32(28448)];
            fileButtons[EmbeddedPayload.ReadInt32(28452)] = new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.ReadInt32(28456), "", EmbeddedPayload.ReadInt32(28460), EmbeddedPayload.ReadInt32(28464) != 0, EmbeddedPayload.ReadInt32(28468) != 0, EmbeddedPayload.ReadInt32(28472) != 0, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys)EmbeddedPayload.ReadInt32(28476)), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, (DevExpress.Utils.ToolTipAnchor)EmbeddedPayload.ReadInt32(28480));
            this.btnFile.Properties.Buttons.AddRange(fileButtons);
            this.btnFile.Properties.ReadOnly = EmbeddedPayload.ReadInt32(28484) != 0;
            this.btnFile.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28488), EmbeddedPayload.ReadInt32(28492));
            this.btnFile.TabIndex = EmbeddedPayload.ReadInt32(28496);
            this.btnFile.ToolTip = ResourceStrings.GetString(53971);
            this.btnFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnFile_ButtonClick);
            // 
            // lblFile
            // 
            this.lblFile.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28500), EmbeddedPayload.ReadInt32(28504));
            this.lblFile.Name = ResourceStrings.GetString(54018);
            this.lblFile.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28508), EmbeddedPayload.ReadInt32(28512));
            this.lblFile.TabIndex = EmbeddedPayload.ReadInt32(28516);
            this.lblFile.Text = ResourceStrings.GetString(54059);
            // 
            // groupSource
            // 
            this.groupSource.Controls.Add(this.txtSourceDescription);
            this.groupSource.Controls.Add(this.cmbSource);
            this.groupSource.Controls.Add(this.btnSearch);
            this.groupSource.Controls.Add(this.btnSourceFile);
            this.groupSource.Controls.Add(this.lblSourceDescription);
            this.groupSource.Controls.Add(this.lblSourceWorkbook);
            this.groupSource.Controls.Add(this.lblSourceFile);
            this.groupSource.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28520), EmbeddedPayload.ReadInt32(28524));
            this.groupSource.Name = ResourceStrings.GetString(61028);
            this.groupSource.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28528), EmbeddedPayload.ReadInt32(28532));
            this.groupSource.TabIndex = EmbeddedPayload.ReadInt32(28536);
            this.groupSource.Text = ResourceStrings.GetString(61091);
            // 
            // txtSourceDescription
            // 
            this.txtSourceDescription.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28540), EmbeddedPayload.ReadInt32(28544));
            this.txtSourceDescription.Name = ResourceStrings.GetString(61144);
            this.txtSourceDescription.Properties.ReadOnly = EmbeddedPayload.ReadInt32(28548) != 0;
            this.txtSourceDescription.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28552), EmbeddedPayload.ReadInt32(28556));
            this.txtSourceDescription.TabIndex = EmbeddedPayload.ReadInt32(28560);
            // 
            // cmbSource
            // 
            this.cmbSource.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28564), EmbeddedPayload.ReadInt32(28568));
            this.cmbSource.Name = ResourceStrings.GetString(61189);
            DevExpress.XtraEditors.Controls.EditorButton[] sourceButtons = new DevExpress.XtraEditors.Controls.EditorButton[EmbeddedPayload.ReadInt32(28572)];
            sourceButtons[EmbeddedPayload.ReadInt32(28576)] = new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.ReadInt32(28580));
            this.cmbSource.Properties.Buttons.AddRange(sourceButtons);
            this.cmbSource.Properties.TextEditStyle = (DevExpress.XtraEditors.Controls.TextEditStyles)EmbeddedPayload.ReadInt32(28584);
            this.cmbSource.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28588), EmbeddedPayload.ReadInt32(28592));
            this.cmbSource.TabIndex = EmbeddedPayload.ReadInt32(28596);
            this.cmbSource.EditValueChanged += new System.EventHandler(this.cmbSource_EditValueChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(28600);
            this.btnSearch.ImageOptions.SvgImage = SingletonHolder0946.GetImage();
            this.btnSearch.ImageOptions.SvgImageSize = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28604), EmbeddedPayload.ReadInt32(28608));
            this.btnSearch.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28612), EmbeddedPayload.ReadInt32(28616));
            this.btnSearch.Name = ResourceStrings.GetString(61228);
            this.btnSearch.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28620), EmbeddedPayload.ReadInt32(28624));
            this.btnSearch.TabIndex = EmbeddedPayload.ReadInt32(28628);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnSourceFile
            // 
            this.btnSourceFile.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28632), EmbeddedPayload.ReadInt32(28636));
            this.btnSourceFile.Name = ResourceStrings.GetString(61253);
            DevExpress.XtraEditors.Controls.EditorButton[] sourceFileButtons = new DevExpress.XtraEditors.Controls.EditorButton[EmbeddedPayload.ReadInt32(28640)];
            sourceFileButtons[EmbeddedPayload.ReadInt32(28644)] = new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.ReadInt32(28648), "", EmbeddedPayload.ReadInt32(28652), EmbeddedPayload.ReadInt32(28656) != 0, EmbeddedPayload.ReadInt32(28660) != 0, EmbeddedPayload.ReadInt32(28664) != 0, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys)EmbeddedPayload.ReadInt32(28668)), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, (DevExpress.Utils.ToolTipAnchor)EmbeddedPayload.ReadInt32(28672));
            this.btnSourceFile.Properties.Buttons.AddRange(sourceFileButtons);
            this.btnSourceFile.Properties.ReadOnly = EmbeddedPayload.ReadInt32(28676) != 0;
            this.btnSourceFile.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28680), EmbeddedPayload.ReadInt32(28684));
            this.btnSourceFile.TabIndex = EmbeddedPayload.ReadInt32(28688);
            this.btnSourceFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnSourceFile_ButtonClick);
            // 
            // lblSourceDescription
            // 
            this.lblSourceDescription.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28692), EmbeddedPayload.ReadInt32(28696));
            this.lblSourceDescription.Name = ResourceStrings.GetString(61296);
            this.lblSourceDescription.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28700), EmbeddedPayload.ReadInt32(28704));
            this.lblSourceDescription.TabIndex = EmbeddedPayload.ReadInt32(28708);
            this.lblSourceDescription.Text = ResourceStrings.GetString(14278);
            // 
            // lblSourceWorkbook
            // 
            this.lblSourceWorkbook.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28712), EmbeddedPayload.ReadInt32(28716));
            this.lblSourceWorkbook.Name = ResourceStrings.GetString(61335);
            this.lblSourceWorkbook.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28720), EmbeddedPayload.ReadInt32(28724));
            this.lblSourceWorkbook.TabIndex = EmbeddedPayload.ReadInt32(28728);
            this.lblSourceWorkbook.Text = ResourceStrings.GetString(17925);
            // 
            // lblSourceFile
            // 
            this.lblSourceFile.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(28732), EmbeddedPayload.ReadInt32(28736));
            this.lblSourceFile.Name = ResourceStrings.GetString(61382);
            this.lblSourceFile.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28740), EmbeddedPayload.ReadInt32(28744));
            this.lblSourceFile.TabIndex = EmbeddedPayload.ReadInt32(28748);
            this.lblSourceFile.Text = ResourceStrings.GetString(61429);
            // 
            // WorkbookEditForm
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(EmbeddedPayload.ReadSingle(28752), EmbeddedPayload.ReadSingle(28756));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)EmbeddedPayload.ReadInt32(28760);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(EmbeddedPayload.ReadInt32(28764), EmbeddedPayload.ReadInt32(28768));
            this.Controls.Add(this.groupSource);
            this.Controls.Add(this.groupBasic);
            this.Controls.Add(this.groupFile);
            this.Controls.Add(this.groupTimes);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.groupDetails);
            this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)EmbeddedPayload.ReadInt32(28772);
            this.MaximizeBox = EmbeddedPayload.ReadInt32(28776) != 0;
            this.MinimizeBox = EmbeddedPayload.ReadInt32(28780) != 0;
            this.Name = ResourceStrings.GetString(15083);
            this.ShowInTaskbar = EmbeddedPayload.ReadInt32(28784) != 0;
            this.StartPosition = (System.Windows.Forms.FormStartPosition)EmbeddedPayload.ReadInt32(28788);
            this.Text = ResourceStrings.GetString(60884);
            ((System.ComponentModel.ISupportInitialize)(this.groupDetails)).EndInit();
            this.groupDetails.ResumeLayout(EmbeddedPayload.ReadInt32(28792) != 0);
            this.groupDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVersion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTimes)).EndInit();
            this.groupTimes.ResumeLayout(EmbeddedPayload.ReadInt32(28796) != 0);
            this.groupTimes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBasic)).EndInit();
            this.groupBasic.ResumeLayout(EmbeddedPayload.ReadInt32(28800) != 0);
            this.groupBasic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFile)).EndInit();
            this.groupFile.ResumeLayout(EmbeddedPayload.ReadInt32(28804) != 0);
            this.groupFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSource)).EndInit();
            this.groupSource.ResumeLayout(EmbeddedPayload.ReadInt32(28808) != 0);
            this.groupSource.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSourceDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSourceFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            this.ResumeLayout(EmbeddedPayload.ReadInt32(28812) != 0);
        }

        #endregion
    }
}
