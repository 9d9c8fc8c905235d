namespace App
{
    public sealed class CalibrationEntryForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SimpleButton saveButton;

        private DevExpress.XtraEditors.SimpleButton cancelButton;

        private DevExpress.XtraEditors.TextEdit nameTextEdit;

        private DevExpress.XtraEditors.LabelControl nameLabel;

        private DevExpress.XtraEditors.PanelControl datesPanel;

        private DevExpress.XtraEditors.LabelControl modifiedDateLabel;
        
        private DevExpress.XtraEditors.LabelControl modifiedCaptionLabel;

        private DevExpress.XtraEditors.LabelControl createdDateLabel;

        private DevExpress.XtraEditors.LabelControl createdCaptionLabel;

        private DevExpress.XtraEditors.PanelControl sourcePanel;

        private DevExpress.XtraEditors.LabelControl sourceSecondLabel;

        private DevExpress.XtraEditors.LabelControl sourceFirstLabel;

        private DevExpress.XtraEditors.TextEdit sourceFirstEdit;

        private DevExpress.XtraEditors.TextEdit sourceSecondEdit;

        private DevExpress.XtraEditors.PanelControl valuesPanel;
        private DevExpress.XtraEditors.CheckEdit linkValuesCheckEdit;

        private DevExpress.XtraEditors.LabelControl linkValuesLabel;
        
        private DevExpress.XtraEditors.TextEdit angleEdit;
        
        private DevExpress.XtraEditors.LabelControl angleLabel;
        
        private DevExpress.XtraEditors.TextEdit longEdit;

        private DevExpress.XtraEditors.LabelControl longLabel;

        private DevExpress.XtraEditors.TextEdit displacementEdit;
        
        private DevExpress.XtraEditors.LabelControl displacementLabel;

        private DevExpress.XtraEditors.TextEdit foreEdit;

        private DevExpress.XtraEditors.LabelControl foreLabel;
        
        private DevExpress.XtraEditors.GroupControl mainGroup;

        public CalibrationEntryForm()
        {
            InitializeComponent();
            SingletonHolder682.Invoke(this, SingletonHolder0036.Invoke());
            this.DialogResult = (System.Windows.Forms.DialogResult)EmbeddedPayload.GetConstant(36908);
            ApplyCaptions();
        }

        private bool isAddNew;

        public bool IsAddNew
        {
            get
            {
                return this.isAddNew;
            }

            set
            {
                this.isAddNew = value;
            }
        }

        private CalibrationZone calibrationZone;

        public CalibrationZone TheCalibrationZone
        {
            get
            {
                return this.calibrationZone;
            }

            set
            {
                this.calibrationZone = value;
            }
        }

        private bool valuesLoaded;

        protected void ApplyCaptions()
        {
            this.nameLabel.Text = Localize(ResourceStrings.GetString(73948));
            this.mainGroup.Text = Localize(ResourceStrings.GetString(73987));
            this.sourceFirstLabel.Text = Localize(ResourceStrings.GetString(57991));
            this.sourceSecondLabel.Text = Localize(ResourceStrings.GetString(58020));
            this.linkValuesLabel.Text = Localize(ResourceStrings.GetString(58049));
            this.angleLabel.Text = Localize(ResourceStrings.GetString(58070));
            this.createdCaptionLabel.Text = Localize(ResourceStrings.GetString(47495));
            this.modifiedCaptionLabel.Text = Localize(ResourceStrings.GetString(47518));
            this.linkValuesCheckEdit.Text = Localize(ResourceStrings.GetString(58136));
            this.saveButton.Text = Localize(ResourceStrings.GetString(19062));
            this.cancelButton.Text = Localize(ResourceStrings.GetString(19071));
        }

        private static string Localize(string text)
        {
            return InstanceHolder0735.Invoke(Localizer.Current, text);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            string title;
            if (!IsAddNew)
            {
                title = InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(74008)), TheCalibrationZone.Name);
            }
            else
            {
                title = Localize(ResourceStrings.GetString(74073));
            }
            Text = title;

            this.saveButton.Text = IsAddNew ? Localize(ResourceStrings.GetString(74110))
                : Localize(ResourceStrings.GetString(47685));
            System.Drawing.Size size;
            if (IsAddNew)
            {
                this.sourcePanel.Visible = EmbeddedPayload.GetConstant(36012) != 0;
                this.datesPanel.Visible = EmbeddedPayload.GetConstant(36016) != 0;
                size = this.sourcePanel.Size;
                int sourceHeight = size.Height;
                size = this.datesPanel.Size;
                int m = sourceHeight + size.Height + EmbeddedPayload.GetConstant(36020);
                this.valuesPanel.Location = this.sourcePanel.Location;
                size = this.mainGroup.Size;
                this.mainGroup.Size = new System.Drawing.Size(size.Width, this.mainGroup.Height - m);
                size = this.Size;
                int n = size.Width;
                size = this.Size;
                this.Size = new System.Drawing.Size(n, size.Height - m);
            }
            else
            {
                this.sourcePanel.Visible = (TheCalibrationZone.SourceFirst != EmbeddedPayload.ResolveDouble(36024)
                    ? EmbeddedPayload.GetConstant(36044)
                    : ((TheCalibrationZone.SourceSecond == EmbeddedPayload.ResolveDouble(36032) ? 1 : 0) == EmbeddedPayload.GetConstant(36040) ? 1 : 0)) != 0;
                if (!this.sourcePanel.Visible)
                {
                    size = this.sourcePanel.Size;
                    int k = size.Height + EmbeddedPayload.GetConstant(36052);
                    this.valuesPanel.Location = this.sourcePanel.Location;
                    System.Drawing.Point location = this.datesPanel.Location;
                    this.datesPanel.Location = new System.Drawing.Point(location.X, location.Y - k);
                    size = this.mainGroup.Size;
                    this.mainGroup.Size = new System.Drawing.Size(size.Width, this.mainGroup.Height - k);
                    size = this.Size;
                    int n = size.Width;
                    size = this.Size;
                    this.Size = new System.Drawing.Size(n, size.Height - k);
                }
            }
            base.OnLoad(e);
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            this.nameTextEdit.Text = TheCalibrationZone.Name;
            this.sourceFirstEdit.EditValue = (object)TheCalibrationZone.SourceFirst;
            this.sourceSecondEdit.EditValue = (object)TheCalibrationZone.SourceSecond;
            this.longEdit.EditValue = (object)TheCalibrationZone.LongValue;
            this.foreEdit.EditValue = (object)TheCalibrationZone.ForeValue;
            this.angleEdit.EditValue = (object)TheCalibrationZone.AngleValue;
            this.displacementEdit.EditValue = (object)TheCalibrationZone.DisplacementValue;
            this.linkValuesCheckEdit.Checked = EmbeddedPayload.GetConstant(36056) != 0;

            System.DateTime date = TheCalibrationZone.CreatedDate;
            this.createdDateLabel.Text = date.ToString(ResourceStrings.GetString(10213));
            date = TheCalibrationZone.ModifiedDate;
            this.modifiedDateLabel.Text = date.ToString(ResourceStrings.GetString(10213));

            valuesLoaded = EmbeddedPayload.GetConstant(36060) != 0;
        }

        private void OnLinkValuesCheckedChanged(object sender,
            System.EventArgs e)
        {
            if (!valuesLoaded)
            {
                return;
            }

            bool isChecked = (sender as DevExpress.XtraEditors.CheckEdit).Checked;
            this.longLabel.Visible = isChecked;
            if (isChecked)
            {
                double longValue = (double)this.longEdit.EditValue;
                double foreValue = (double)this.foreEdit.EditValue;
                double angleValue = (double)this.angleEdit.EditValue;
                double displacementValue = (double)this.displacementEdit.EditValue;
                if (longValue != EmbeddedPayload.ResolveDouble(36064))
                {
                    displacementValue = foreValue / longValue * angleValue;
                    this.displacementEdit.EditValue = (object)displacementValue;
                }
            }
        }

        private void OnLongValidating(object sender,
            System.ComponentModel.CancelEventArgs e)
        {
            double longValue = (double)this.longEdit.EditValue;
            double foreValue = (double)this.foreEdit.EditValue;
            double angleValue = (double)this.angleEdit.EditValue;
            double displacementValue = (double)this.displacementEdit.EditValue;
            if (longValue != EmbeddedPayload.ResolveDouble(36072))
            {
                foreValue = EmbeddedPayload.ResolveDouble(36080);
                this.foreEdit.EditValue = (object)EmbeddedPayload.ResolveDouble(36088);
            }

            if (this.linkValuesCheckEdit.Checked && foreValue != EmbeddedPayload.ResolveDouble(36096))
            {
                angleValue = longValue / foreValue * displacementValue;
                this.angleEdit.EditValue = (object)angleValue;
            }
        }

        private void OnForeValidating(object sender,
            System.ComponentModel.CancelEventArgs e)
        {
            double longValue = (double)this.longEdit.EditValue;
            double foreValue = (double)this.foreEdit.EditValue;
            double angleValue = (double)this.angleEdit.EditValue;
            double displacementValue = (double)this.displacementEdit.EditValue;
            if (foreValue != EmbeddedPayload.ResolveDouble(36104))
            {
                longValue = EmbeddedPayload.ResolveDouble(36112);
                this.longEdit.EditValue = (object)EmbeddedPayload.ResolveDouble(36120);
            }

            if (this.linkValuesCheckEdit.Checked && longValue != EmbeddedPayload.ResolveDouble(36128))
            {
                displacementValue = foreValue / longValue * angleValue;
                this.displacementEdit.EditValue = (object)displacementValue;
            }
        }

        private void OnAngleValidating(object sender,
            System.ComponentModel.CancelEventArgs e)
        {
            double longValue = (double)this.longEdit.EditValue;
            double foreValue = (double)this.foreEdit.EditValue;
            double angleValue = (double)this.angleEdit.EditValue;
            double displacementValue = (double)this.displacementEdit.EditValue;
            if (angleValue != EmbeddedPayload.ResolveDouble(36136))
            {
                displacementValue = EmbeddedPayload.ResolveDouble(36144);
                this.displacementEdit.EditValue = (object)EmbeddedPayload.ResolveDouble(36152);
            }
            if (this.linkValuesCheckEdit.Checked)
            {
                if (displacementValue != EmbeddedPayload.ResolveDouble(36160))
                {
                    longValue = angleValue / displacementValue * foreValue;
                    this.longEdit.EditValue = (object)longValue;
                }
            }
        }

        private void OnDisplacementValidating(object sender,
            System.ComponentModel.CancelEventArgs e)
        {
            double longValue = (double)this.longEdit.EditValue;
            double foreValue = (double)this.foreEdit.EditValue;
            double angleValue = (double)this.angleEdit.EditValue;
            double displacementValue = (double)this.displacementEdit.EditValue;
            if (displacementValue != EmbeddedPayload.ResolveDouble(36168))
            {
                angleValue = EmbeddedPayload.ResolveDouble(36176);
                this.angleEdit.EditValue = (object)EmbeddedPayload.ResolveDouble(36184);
            }

            if (this.linkValuesCheckEdit.Checked)
            {
                if (angleValue != EmbeddedPayload.ResolveDouble(36192))
                {
                    foreValue = displacementValue / angleValue * longValue;
                    this.foreEdit.EditValue = (object)foreValue;
                }
            }
        }

        private void OnSaveClick(object sender, System.EventArgs e)
        {
            if (SingletonHolder059.Invoke(SingletonHolder922.Invoke(this.nameTextEdit.Text)))
            {
                System.Windows.Forms.DialogResult dlgResult = InstanceHolder1263.Show(
                   Localize(ResourceStrings.GetString(74135)),
                   Localize(ResourceStrings.GetString(11312)),
                   (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.GetConstant(36200),
                   (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.GetConstant(36204));
                return;
            }

            double d = (double)this.longEdit.EditValue;
            double f = (double)this.foreEdit.EditValue;
            double g = (double)this.angleEdit.EditValue;
            double h = (double)this.displacementEdit.EditValue;

            if (d == EmbeddedPayload.ResolveDouble(36208) ||
                f == EmbeddedPayload.ResolveDouble(36216) ||
                g == EmbeddedPayload.ResolveDouble(36224) ||
                h == EmbeddedPayload.ResolveDouble(36232))
            {
                System.Windows.Forms.DialogResult dlgResult = InstanceHolder1263.Show(
                    Localize(ResourceStrings.GetString(58761)),
                    Localize(ResourceStrings.GetString(11312)),
                    (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.GetConstant(36240),
                    (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.GetConstant(36244));
                return;
            }

            TheCalibrationZone.Name
                = SingletonHolder922.Invoke(this.nameTextEdit.Text);

            TheCalibrationZone.LongValue = d;
            TheCalibrationZone.ForeValue = f;
            TheCalibrationZone.AngleValue = g;
            TheCalibrationZone.DisplacementValue = h;

            this.DialogResult = (System.Windows.Forms.DialogResult)EmbeddedPayload.GetConstant(36248);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.nameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.nameLabel = new DevExpress.XtraEditors.LabelControl();
            this.datesPanel = new DevExpress.XtraEditors.PanelControl();
            this.modifiedDateLabel = new DevExpress.XtraEditors.LabelControl();
            this.modifiedCaptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.createdDateLabel = new DevExpress.XtraEditors.LabelControl();
            this.createdCaptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.sourcePanel = new DevExpress.XtraEditors.PanelControl();
            this.sourceSecondLabel = new DevExpress.XtraEditors.LabelControl();
            this.sourceFirstLabel = new DevExpress.XtraEditors.LabelControl();
            this.sourceFirstEdit = new DevExpress.XtraEditors.TextEdit();
            this.sourceSecondEdit = new DevExpress.XtraEditors.TextEdit();
            this.valuesPanel = new DevExpress.XtraEditors.PanelControl();
            this.linkValuesCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.linkValuesLabel = new DevExpress.XtraEditors.LabelControl();
            this.angleEdit = new DevExpress.XtraEditors.TextEdit();
            this.angleLabel = new DevExpress.XtraEditors.LabelControl();
            this.longEdit = new DevExpress.XtraEditors.TextEdit();
            this.longLabel = new DevExpress.XtraEditors.LabelControl();
            this.displacementEdit = new DevExpress.XtraEditors.TextEdit();
            this.displacementLabel = new DevExpress.XtraEditors.LabelControl();
            this.foreEdit = new DevExpress.XtraEditors.TextEdit();
            this.foreLabel = new DevExpress.XtraEditors.LabelControl();
            this.mainGroup = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datesPanel)).BeginInit();
            this.datesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourcePanel)).BeginInit();
            this.sourcePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceFirstEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceSecondEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valuesPanel)).BeginInit();
            this.valuesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linkValuesCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.angleEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.longEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.displacementEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.foreEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGroup)).BeginInit();
            this.mainGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveButton
            // 
            this.saveButton.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedPayload.GetConstant(36252);
            this.saveButton.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36256), EmbeddedPayload.GetConstant(36260));
            this.saveButton.Name = ResourceStrings.GetString(14969);
            this.saveButton.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36264), EmbeddedPayload.GetConstant(36268));
            this.saveButton.TabIndex = EmbeddedPayload.GetConstant(36272);
            this.saveButton.Text = ResourceStrings.GetString(53923);
            this.saveButton.Click += new System.EventHandler(this.OnSaveClick);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedPayload.GetConstant(36276);
            this.cancelButton.DialogResult = (System.Windows.Forms.DialogResult)EmbeddedPayload.GetConstant(36280);
            this.cancelButton.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36284), EmbeddedPayload.GetConstant(36288));
            this.cancelButton.Name = ResourceStrings.GetString(19197);
            this.cancelButton.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36292), EmbeddedPayload.GetConstant(36296));
            this.cancelButton.TabIndex = EmbeddedPayload.GetConstant(36300);
            this.cancelButton.Text = ResourceStrings.GetString(19222);
            // 
            // nameTextEdit
            // 
            this.nameTextEdit.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36304), EmbeddedPayload.GetConstant(36308));
            this.nameTextEdit.Name = ResourceStrings.GetString(58821);
            this.nameTextEdit.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36312), EmbeddedPayload.GetConstant(36316));
            this.nameTextEdit.TabIndex = EmbeddedPayload.GetConstant(36320);
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36324), EmbeddedPayload.GetConstant(36328));
            this.nameLabel.Name = ResourceStrings.GetString(55836);
            this.nameLabel.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36332), EmbeddedPayload.GetConstant(36336));
            this.nameLabel.TabIndex = EmbeddedPayload.GetConstant(36340);
            this.nameLabel.Text = ResourceStrings.GetString(65618);
            // 
            // datesPanel
            // 
            this.datesPanel.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)EmbeddedPayload.GetConstant(36344);
            this.datesPanel.Controls.Add(this.modifiedDateLabel);
            this.datesPanel.Controls.Add(this.modifiedCaptionLabel);
            this.datesPanel.Controls.Add(this.createdDateLabel);
            this.datesPanel.Controls.Add(this.createdCaptionLabel);
            this.datesPanel.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36348), EmbeddedPayload.GetConstant(36352));
            this.datesPanel.Name = ResourceStrings.GetString(59255);
            this.datesPanel.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36356), EmbeddedPayload.GetConstant(36360));
            this.datesPanel.TabIndex = EmbeddedPayload.GetConstant(36364);
            // 
            // modifiedDateLabel
            // 
            this.modifiedDateLabel.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36368), EmbeddedPayload.GetConstant(36372));
            this.modifiedDateLabel.Name = ResourceStrings.GetString(51781);
            this.modifiedDateLabel.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36376), EmbeddedPayload.GetConstant(36380));
            this.modifiedDateLabel.TabIndex = EmbeddedPayload.GetConstant(36384);
            this.modifiedDateLabel.Text = ResourceStrings.GetString(51832);
            // 
            // modifiedCaptionLabel
            // 
            this.modifiedCaptionLabel.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36388), EmbeddedPayload.GetConstant(36392));
            this.modifiedCaptionLabel.Name = ResourceStrings.GetString(51865);
            this.modifiedCaptionLabel.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36396), EmbeddedPayload.GetConstant(36400));
            this.modifiedCaptionLabel.TabIndex = EmbeddedPayload.GetConstant(36404);
            this.modifiedCaptionLabel.Text = ResourceStrings.GetString(51914);
            // 
            // createdDateLabel
            // 
            this.createdDateLabel.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36408), EmbeddedPayload.GetConstant(36412));
            this.createdDateLabel.Name = ResourceStrings.GetString(51939);
            this.createdDateLabel.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36416), EmbeddedPayload.GetConstant(36420));
            this.createdDateLabel.TabIndex = EmbeddedPayload.GetConstant(36424);
            this.createdDateLabel.Text = ResourceStrings.GetString(51832);
            // 
            // createdCaptionLabel
            // 
            this.createdCaptionLabel.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36428), EmbeddedPayload.GetConstant(36432));
            this.createdCaptionLabel.Name = ResourceStrings.GetString(51986);
            this.createdCaptionLabel.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36436), EmbeddedPayload.GetConstant(36440));
            this.createdCaptionLabel.TabIndex = EmbeddedPayload.GetConstant(36444);
            this.createdCaptionLabel.Text = ResourceStrings.GetString(52031);
            // 
            // sourcePanel
            // 
            this.sourcePanel.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)EmbeddedPayload.GetConstant(36448);
            this.sourcePanel.Controls.Add(this.sourceSecondLabel);
            this.sourcePanel.Controls.Add(this.sourceFirstLabel);
            this.sourcePanel.Controls.Add(this.sourceFirstEdit);
            this.sourcePanel.Controls.Add(this.sourceSecondEdit);
            this.sourcePanel.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36452), EmbeddedPayload.GetConstant(36456));
            this.sourcePanel.Name = ResourceStrings.GetString(59300);
            this.sourcePanel.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36460), EmbeddedPayload.GetConstant(36464));
            this.sourcePanel.TabIndex = EmbeddedPayload.GetConstant(36468);
            // 
            // sourceSecondLabel
            // 
            this.sourceSecondLabel.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36472), EmbeddedPayload.GetConstant(36476));
            this.sourceSecondLabel.Name = ResourceStrings.GetString(59343);
            this.sourceSecondLabel.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36480), EmbeddedPayload.GetConstant(36484));
            this.sourceSecondLabel.TabIndex = EmbeddedPayload.GetConstant(36488);
            this.sourceSecondLabel.Text = ResourceStrings.GetString(59388);
            // 
            // sourceFirstLabel
            // 
            this.sourceFirstLabel.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36492), EmbeddedPayload.GetConstant(36496));
            this.sourceFirstLabel.Name = ResourceStrings.GetString(59417);
            this.sourceFirstLabel.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36500), EmbeddedPayload.GetConstant(36504));
            this.sourceFirstLabel.TabIndex = EmbeddedPayload.GetConstant(36508);
            this.sourceFirstLabel.Text = ResourceStrings.GetString(59462);
            // 
            // sourceFirstEdit
            // 
            this.sourceFirstEdit.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36512), EmbeddedPayload.GetConstant(36516));
            this.sourceFirstEdit.Name = ResourceStrings.GetString(59495);
            this.sourceFirstEdit.Properties.Mask.EditMask = ResourceStrings.GetString(59530);
            this.sourceFirstEdit.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)EmbeddedPayload.GetConstant(36520);
            SingletonHolder1405.Invoke(this.sourceFirstEdit.Properties, EmbeddedPayload.GetConstant(36524) != 0);
            this.sourceFirstEdit.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36528), EmbeddedPayload.GetConstant(36532));
            this.sourceFirstEdit.TabIndex = EmbeddedPayload.GetConstant(36536);
            // 
            // sourceSecondEdit
            // 
            this.sourceSecondEdit.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36540), EmbeddedPayload.GetConstant(36544));
            this.sourceSecondEdit.Name = ResourceStrings.GetString(59535);
            this.sourceSecondEdit.Properties.Mask.EditMask = ResourceStrings.GetString(59530);
            this.sourceSecondEdit.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)EmbeddedPayload.GetConstant(36548);
            SingletonHolder1405.Invoke(this.sourceSecondEdit.Properties, EmbeddedPayload.GetConstant(36552) != 0);
            this.sourceSecondEdit.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36556), EmbeddedPayload.GetConstant(36560));
            this.sourceSecondEdit.TabIndex = EmbeddedPayload.GetConstant(36564);
            // 
            // valuesPanel
            // 
            this.valuesPanel.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)EmbeddedPayload.GetConstant(36568);
            this.valuesPanel.Controls.Add(this.linkValuesCheckEdit);
            this.valuesPanel.Controls.Add(this.linkValuesLabel);
            this.valuesPanel.Controls.Add(this.angleEdit);
            this.valuesPanel.Controls.Add(this.angleLabel);
            this.valuesPanel.Controls.Add(this.longEdit);
            this.valuesPanel.Controls.Add(this.longLabel);
            this.valuesPanel.Controls.Add(this.displacementEdit);
            this.valuesPanel.Controls.Add(this.displacementLabel);
            this.valuesPanel.Controls.Add(this.foreEdit);
            this.valuesPanel.Controls.Add(this.foreLabel);
            this.valuesPanel.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36572), EmbeddedPayload.GetConstant(36576));
            this.valuesPanel.Name = ResourceStrings.GetString(59570);
            this.valuesPanel.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36580), EmbeddedPayload.GetConstant(36584));
            this.valuesPanel.TabIndex = EmbeddedPayload.GetConstant(36588);
            // 
            // linkValuesCheckEdit
            // 
            this.linkValuesCheckEdit.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36592), EmbeddedPayload.GetConstant(36596));
            this.linkValuesCheckEdit.Name = ResourceStrings.GetString(59605);
            this.linkValuesCheckEdit.Properties.Caption = ResourceStrings.GetString(59660);
            this.linkValuesCheckEdit.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36600), EmbeddedPayload.GetConstant(36604));
            this.linkValuesCheckEdit.TabIndex = EmbeddedPayload.GetConstant(36608);
            this.linkValuesCheckEdit.CheckedChanged += new System.EventHandler(this.OnLinkValuesCheckedChanged);
            // 
            // linkValuesLabel
            // 
            this.linkValuesLabel.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36612), EmbeddedPayload.GetConstant(36616));
            this.linkValuesLabel.Name = ResourceStrings.GetString(59689);
            this.linkValuesLabel.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36620), EmbeddedPayload.GetConstant(36624));
            this.linkValuesLabel.TabIndex = EmbeddedPayload.GetConstant(36628);
            this.linkValuesLabel.Text = ResourceStrings.GetString(59732);
            // 
            // angleEdit
            // 
            this.angleEdit.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36632), EmbeddedPayload.GetConstant(36636));
            this.angleEdit.Name = ResourceStrings.GetString(59761);
            this.angleEdit.Properties.Mask.EditMask = ResourceStrings.GetString(48599);
            this.angleEdit.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)EmbeddedPayload.GetConstant(36640);
            this.angleEdit.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36644), EmbeddedPayload.GetConstant(36648));
            this.angleEdit.TabIndex = EmbeddedPayload.GetConstant(36652);
            this.angleEdit.Validating += new System.ComponentModel.CancelEventHandler(this.OnAngleValidating);
            // 
            // angleLabel
            // 
            this.angleLabel.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36656), EmbeddedPayload.GetConstant(36660));
            this.angleLabel.Name = ResourceStrings.GetString(59790);
            this.angleLabel.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36664), EmbeddedPayload.GetConstant(36668));
            this.angleLabel.TabIndex = EmbeddedPayload.GetConstant(36672);
            this.angleLabel.Text = ResourceStrings.GetString(59833);
            // 
            // longEdit
            // 
            this.longEdit.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36676), EmbeddedPayload.GetConstant(36680));
            this.longEdit.Name = ResourceStrings.GetString(59938);
            this.longEdit.Properties.Mask.EditMask = ResourceStrings.GetString(48599);
            this.longEdit.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)EmbeddedPayload.GetConstant(36684);
            this.longEdit.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36688), EmbeddedPayload.GetConstant(36692));
            this.longEdit.TabIndex = EmbeddedPayload.GetConstant(36696);
            this.longEdit.Validating += new System.ComponentModel.CancelEventHandler(this.OnLongValidating);
            // 
            // longLabel
            // 
            this.longLabel.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(59967), EmbeddedPayload.ResolveFloat(36700), (System.Drawing.FontStyle)EmbeddedPayload.GetConstant(36704), (System.Drawing.GraphicsUnit)EmbeddedPayload.GetConstant(36708), (byte)EmbeddedPayload.GetConstant(36712));
            this.longLabel.Appearance.Options.UseFont = EmbeddedPayload.GetConstant(36716) != 0;
            this.longLabel.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36720), EmbeddedPayload.GetConstant(36724));
            this.longLabel.Name = ResourceStrings.GetString(59998);
            this.longLabel.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36728), EmbeddedPayload.GetConstant(36732));
            this.longLabel.TabIndex = EmbeddedPayload.GetConstant(36736);
            this.longLabel.Text = ResourceStrings.GetString(60037);
            // 
            // displacementEdit
            // 
            this.displacementEdit.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36740), EmbeddedPayload.GetConstant(36744));
            this.displacementEdit.Name = ResourceStrings.GetString(60087);
            this.displacementEdit.Properties.Mask.EditMask = ResourceStrings.GetString(48599);
            this.displacementEdit.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)EmbeddedPayload.GetConstant(36748);
            this.displacementEdit.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36752), EmbeddedPayload.GetConstant(36756));
            this.displacementEdit.TabIndex = EmbeddedPayload.GetConstant(36760);
            this.displacementEdit.Validating += new System.ComponentModel.CancelEventHandler(this.OnDisplacementValidating);
            // 
            // displacementLabel
            // 
            this.displacementLabel.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36764), EmbeddedPayload.GetConstant(36768));
            this.displacementLabel.Name = ResourceStrings.GetString(60116);
            this.displacementLabel.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36772), EmbeddedPayload.GetConstant(36776));
            this.displacementLabel.TabIndex = EmbeddedPayload.GetConstant(36780);
            this.displacementLabel.Text = ResourceStrings.GetString(16117);
            // 
            // foreEdit
            // 
            this.foreEdit.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36784), EmbeddedPayload.GetConstant(36788));
            this.foreEdit.Name = ResourceStrings.GetString(60145);
            this.foreEdit.Properties.Mask.EditMask = ResourceStrings.GetString(48599);
            this.foreEdit.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)EmbeddedPayload.GetConstant(36792);
            this.foreEdit.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36796), EmbeddedPayload.GetConstant(36800));
            this.foreEdit.TabIndex = EmbeddedPayload.GetConstant(36804);
            this.foreEdit.Validating += new System.ComponentModel.CancelEventHandler(this.OnForeValidating);
            // 
            // foreLabel
            // 
            this.foreLabel.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36808), EmbeddedPayload.GetConstant(36812));
            this.foreLabel.Name = ResourceStrings.GetString(60174);
            this.foreLabel.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36816), EmbeddedPayload.GetConstant(36820));
            this.foreLabel.TabIndex = EmbeddedPayload.GetConstant(36824);
            this.foreLabel.Text = ResourceStrings.GetString(16117);
            // 
            // mainGroup
            // 
            this.mainGroup.Controls.Add(this.sourcePanel);
            this.mainGroup.Controls.Add(this.datesPanel);
            this.mainGroup.Controls.Add(this.valuesPanel);
            this.mainGroup.Location = new System.Drawing.Point(EmbeddedPayload.GetConstant(36828), EmbeddedPayload.GetConstant(36832));
            this.mainGroup.Name = ResourceStrings.GetString(48144);
            this.mainGroup.Size = new System.Drawing.Size(EmbeddedPayload.GetConstant(36836), EmbeddedPayload.GetConstant(36840));
            this.mainGroup.TabIndex = EmbeddedPayload.GetConstant(36844);
            this.mainGroup.Text = ResourceStrings.GetString(47903);
            // 
            // CalibrationEntryForm
            // 
            this.AcceptButton = this.saveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(EmbeddedPayload.ResolveFloat(36848), EmbeddedPayload.ResolveFloat(36852));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)EmbeddedPayload.GetConstant(36856);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(EmbeddedPayload.GetConstant(36860), EmbeddedPayload.GetConstant(36864));
            this.Controls.Add(this.mainGroup);
            this.Controls.Add(this.nameTextEdit);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)EmbeddedPayload.GetConstant(36868);
            this.MaximizeBox = EmbeddedPayload.GetConstant(36872) != 0;
            this.MinimizeBox = EmbeddedPayload.GetConstant(36876) != 0;
            this.Name = ResourceStrings.GetString(15083);
            StateHolder020.Invoke(this, EmbeddedPayload.GetConstant(36880) != 0);
            this.StartPosition = (System.Windows.Forms.FormStartPosition)EmbeddedPayload.GetConstant(36884);
            this.Text = ResourceStrings.GetString(74196);
            ((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datesPanel)).EndInit();
            this.datesPanel.ResumeLayout(EmbeddedPayload.GetConstant(36888) != 0);
            this.datesPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourcePanel)).EndInit();
            this.sourcePanel.ResumeLayout(EmbeddedPayload.GetConstant(36892) != 0);
            this.sourcePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceFirstEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceSecondEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valuesPanel)).EndInit();
            this.valuesPanel.ResumeLayout(EmbeddedPayload.GetConstant(36896) != 0);
            this.valuesPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linkValuesCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.angleEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.longEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.displacementEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.foreEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGroup)).EndInit();
            this.mainGroup.ResumeLayout(EmbeddedPayload.GetConstant(36900) != 0);
            this.ResumeLayout(EmbeddedPayload.GetConstant(36904) != 0);
            this.PerformLayout();
        }

        #endregion
    }
}
