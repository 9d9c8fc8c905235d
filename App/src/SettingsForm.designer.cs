using App;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// 孔图配置界面
    /// </summary>
    public sealed partial class SettingsForm : DevExpress.XtraEditors.XtraForm
    {
        private AlignmentLabels config;

        public AlignmentLabels TheConfig
        {
            get { return config; }
            set { config = value; }
        }
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.SimpleButton cancelButton;// 取消按钮
        private DevExpress.XtraEditors.SimpleButton okButton;// 确认按钮
        private DevExpress.XtraEditors.ComboBoxEdit cacheModeBox;
        private DevExpress.XtraEditors.LabelControl languageLabel;
        private DevExpress.XtraEditors.LabelControl pagesLabel;
        private DevExpress.XtraEditors.SpinEdit pageCountSpin2;
        private DevExpress.XtraEditors.LabelControl pageCountLabel;
        private DevExpress.XtraEditors.SpinEdit maxEntriesSpin;
        private DevExpress.XtraEditors.SeparatorControl firstSeparator;
        private DevExpress.XtraEditors.SpinEdit marginSpin;
        private DevExpress.XtraEditors.ButtonEdit folderEdit;
        private DevExpress.XtraEditors.LabelControl folderLabel;
        private DevExpress.XtraEditors.LabelControl marginLabel;
        private DevExpress.XtraEditors.SeparatorControl secondSeparator;
        private DevExpress.XtraEditors.LabelControl headerLabel;
        private DevExpress.XtraEditors.CheckEdit enabledCheck;
        private DevExpress.XtraEditors.CheckEdit compressCheck;
        private DevExpress.XtraEditors.CheckEdit persistCheck;
        private DevExpress.XtraEditors.CheckEdit logCheck;
        private DevExpress.XtraEditors.ComboBoxEdit modeComboBox;
        private DevExpress.XtraEditors.LabelControl modeLabel;
        private DevExpress.XtraEditors.LabelControl titleLabel;
        private DevExpress.XtraEditors.SpinEdit pageSizeSpin;
        private DevExpress.XtraEditors.LabelControl zoomLabel;
        private DevExpress.XtraEditors.SpinEdit pageCountSpin;
        private DevExpress.XtraEditors.LabelControl fontLabel;
        private DevExpress.XtraEditors.TextEdit fontNameEdit;
        private DevExpress.XtraEditors.CheckEdit boldCheck;
        private DevExpress.XtraEditors.SeparatorControl thirdSeparator;
        private DevExpress.XtraEditors.CheckEdit debugCheck;
        private DevExpress.XtraEditors.LabelControl colorLabel;
        private DevExpress.XtraEditors.LabelControl spacingLabel;
        private DevExpress.XtraEditors.SpinEdit spacingSpin;
        private DevExpress.XtraEditors.SpinEdit indentSpin;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage generalTab;
        private DevExpress.XtraTab.XtraTabPage layoutTab;
        private DevExpress.XtraTab.XtraTabPage advancedTab;
        private DevExpress.XtraEditors.LabelControl outputLabel;
        private DevExpress.XtraEditors.SeparatorControl fourthSeparator;
        private DevExpress.XtraEditors.ComboBoxEdit outputComboBox;
        private DevExpress.XtraEditors.CheckEdit autoClearCheck;
        private DevExpress.XtraEditors.SeparatorControl fifthSeparator;
        private RadioGroup displayModeGroup;

        public SettingsForm()
        {
            BuildLayout();

            SingletonHolder682.Invoke(this, SingletonHolder0036.Invoke());
            this.DialogResult = (DialogResult)EmbeddedPayload.ReadInt32(35440);
            this.tabControl.SelectedTabPage = this.layoutTab;
            InitializeControls();
        }
        protected void InitializeControls()
        {
            this.Text = Localize(ResourceStrings.GetString(68127), EmbeddedPayload.ReadInt32(33768) != 0);
            this.layoutTab.Text = Localize(ResourceStrings.GetString(68148), EmbeddedPayload.ReadInt32(33772) != 0);
            this.generalTab.Text = Localize(ResourceStrings.GetString(68163), EmbeddedPayload.ReadInt32(33776) != 0);
            this.advancedTab.Text = Localize(ResourceStrings.GetString(68186), EmbeddedPayload.ReadInt32(33780) != 0);
            this.modeLabel.Text = Localize(ResourceStrings.GetString(68205), EmbeddedPayload.ReadInt32(33784) != 0);
            this.headerLabel.Text = Localize(ResourceStrings.GetString(68222), EmbeddedPayload.ReadInt32(33788) != 0);
            this.displayModeGroup.Properties.Items[EmbeddedPayload.ReadInt32(33792)].Description = Localize(ResourceStrings.GetString(68241), EmbeddedPayload.ReadInt32(33796) != 0);
            this.displayModeGroup.Properties.Items[EmbeddedPayload.ReadInt32(33800)].Description = Localize(ResourceStrings.GetString(68256), EmbeddedPayload.ReadInt32(33804) != 0);
            this.fontLabel.Text = Localize(ResourceStrings.GetString(68269), EmbeddedPayload.ReadInt32(33808) != 0);
            this.fontLabel.ToolTip = Localize(ResourceStrings.GetString(68290), EmbeddedPayload.ReadInt32(33812) != 0);
            this.debugCheck.Text = Localize(ResourceStrings.GetString(68319), EmbeddedPayload.ReadInt32(33816) != 0);
            this.debugCheck.ToolTip = Localize(ResourceStrings.GetString(68382), EmbeddedPayload.ReadInt32(33820) != 0);
            this.boldCheck.Text = Localize(ResourceStrings.GetString(68453), EmbeddedPayload.ReadInt32(33824) != 0);
            this.boldCheck.ToolTip = Localize(ResourceStrings.GetString(68482), EmbeddedPayload.ReadInt32(33828) != 0);
            this.enabledCheck.Text = Localize(ResourceStrings.GetString(733), EmbeddedPayload.ReadInt32(33832) != 0);
            this.logCheck.Text = Localize(ResourceStrings.GetString(68519), EmbeddedPayload.ReadInt32(33836) != 0);
            this.marginLabel.Text = Localize(ResourceStrings.GetString(68540), EmbeddedPayload.ReadInt32(33840) != 0);
            this.folderLabel.Text = Localize(ResourceStrings.GetString(68553), EmbeddedPayload.ReadInt32(33844) != 0);
            this.languageLabel.Text = Localize(ResourceStrings.GetString(68582), EmbeddedPayload.ReadInt32(33848) != 0);
            this.pagesLabel.Text = Localize(ResourceStrings.GetString(68613), EmbeddedPayload.ReadInt32(33852) != 0);
            this.pageCountLabel.Text = Localize(ResourceStrings.GetString(68634), EmbeddedPayload.ReadInt32(33856) != 0);
            this.titleLabel.Text = Localize(ResourceStrings.GetString(68669), EmbeddedPayload.ReadInt32(33860) != 0);
            this.zoomLabel.Text = Localize(ResourceStrings.GetString(68712), EmbeddedPayload.ReadInt32(33864) != 0);
            this.persistCheck.Text = Localize(ResourceStrings.GetString(68753), EmbeddedPayload.ReadInt32(33868) != 0);
            this.compressCheck.Text = Localize(ResourceStrings.GetString(68808), EmbeddedPayload.ReadInt32(33872) != 0);
            this.outputLabel.Text = Localize(ResourceStrings.GetString(68863), EmbeddedPayload.ReadInt32(33876) != 0);
            this.colorLabel.Text = Localize(ResourceStrings.GetString(68900), EmbeddedPayload.ReadInt32(33880) != 0);
            this.spacingLabel.Text = Localize(ResourceStrings.GetString(68945), EmbeddedPayload.ReadInt32(33884) != 0);
            this.autoClearCheck.Text = Localize(ResourceStrings.GetString(68996), EmbeddedPayload.ReadInt32(33888) != 0);
            this.okButton.Text = Localize(ResourceStrings.GetString(19062), EmbeddedPayload.ReadInt32(33892) != 0);
            this.cancelButton.Text = Localize(ResourceStrings.GetString(19071), EmbeddedPayload.ReadInt32(33896) != 0);
        }


        private static string Localize(string text, bool replace = false)
        {
            if (!replace) return Localizer.Instance.GetString(text);
            return Localizer.Instance.GetString(text).Replace(ResourceStrings.GetString(6990), ResourceStrings.GetString(6999));
        }
        public static string DescribeMode(Rendering.DisplayMode mode)
        {
            switch (mode)
            {
                case Rendering.DisplayMode.Optimized2D: return ResourceStrings.GetString(69037);
                case Rendering.DisplayMode.Wireframe: return ResourceStrings.GetString(69046);
                case Rendering.DisplayMode.HiddenLine: return ResourceStrings.GetString(69065);
                case Rendering.DisplayMode.FlatShaded: return ResourceStrings.GetString(69078);
                case Rendering.DisplayMode.GouraudShaded: return ResourceStrings.GetString(69093);
                case Rendering.DisplayMode.FlatShadedWithWireframe: return ResourceStrings.GetString(69100);
                case Rendering.DisplayMode.GouraudShadedWithWireframe: return ResourceStrings.GetString(69119);
            }
            return ResourceStrings.GetString(69132);
        }
        private void OnBrowseButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var dialog = new XtraFolderBrowserDialog();
            dialog.Description = Localize(ResourceStrings.GetString(68553), EmbeddedPayload.ReadInt32(33972) != 0);
            dialog.SelectedPath = SettingsAccess.Invoke(this).ExcelDirectory;
            var result = dialog;
            try
            {
                if (result.ShowDialog() == (DialogResult)EmbeddedPayload.ReadInt32(33976))
                {
                    this.folderEdit.Text = result.SelectedPath;
                }
            }
            finally
            {
                if (result != null)
                {
                    result.Dispose();
                }
            }
        }
    }
}
