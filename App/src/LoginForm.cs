/*
 * Runs a borderless login window: configuration loads behind a splash screen, saved credentials
 * are filled in, and the login itself runs on a background thread. btnLogin_Click reads the inputs
 * on the UI thread, disables them and starts RunLogin. On failure, RunLogin re-enables the inputs
 * through SafeInvoke and shows the error. On success it saves the user config and calls
 * VerifyAccess, which queries settings and records them in SessionFlags. A true result opens the
 * main form and a false result ends the process. The language icons switch Localizer's language
 * and rerun LayoutControls to retranslate the captions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;

namespace App
{
    /// <summary>
    /// 登录界面
    /// </summary>
    public sealed class LoginForm : DevExpress.XtraEditors.XtraForm
    {
        private IContainer components;
        private MarqueeProgressBarControl progressBar;
        private TextEdit txtUserName;
        private TextEdit txtPassword;
        private SimpleButton btnLogin;
        private CheckEdit chkRemember;
        private CheckEdit chkAutoLogin;
        private HyperlinkLabelControl lnkHelp;
        private SvgImageBox svgLanguage1;
        private SvgImageBox svgLanguage2;

        /// <summary>
        /// Used with ReleaseCapture so that a mouse press on the borderless form is passed to
        /// Windows as a title-bar press, letting the user drag the window.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// InitializeComponent must run first because LayoutControls writes to the controls it
        /// creates. LoadAppConfig must precede InitializeFileArgument, which reads
        /// AppConfig.Language. The splash screen is disposed when the using block ends.
        /// </summary>
        public LoginForm()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.AppIcon;
            using (SplashScreenController splash = new SplashScreenController())
            {
                splash.TryInitializeSplash();
                splash.SendLogMessage(ResourceStrings.GetString(110837));
                Startup.LoadAppConfig();
                Startup.InitializeFileArgument(Startup.AppConfig.Language);
                LayoutControls();
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Startup.ApplySkin();
            string userName, password;
            bool remember, autoLogin;
            // The fields and check boxes are filled whenever a stored config exists. Auto-login
            // additionally needs a non-empty user name, a non-empty password and the stored
            // autoLogin flag.
            if (UserConfigStore.TryLoadUserConfig(ResourceStrings.GetString(109065), out userName, out password, out remember, out autoLogin))
            {
                this.txtUserName.Text = userName;
                this.txtPassword.Text = password;
                this.chkRemember.Checked = remember;
                this.chkAutoLogin.Checked = autoLogin;
                // 用户名和密码都已保存且勾选了自动登录时直接登录
                if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password) && autoLogin)
                {
                    // Passing null arguments works because btnLogin_Click never reads sender or e.
                    btnLogin_Click(this.btnLogin, null);
                }
            }
        }

        /// <summary>
        /// 按当前语言刷新界面文字
        /// </summary>
        private void LayoutControls()
        {
            // Runs at construction and after every language change, so all captions are
            // retranslated through Localizer each time.
            this.chkRemember.Text = Translate(ResourceStrings.GetString(110082));
            this.chkAutoLogin.Text = Translate(ResourceStrings.GetString(108971));
            this.btnLogin.Text = Translate(ResourceStrings.GetString(110099));

            // 保持链接右对齐
            int right = this.lnkHelp.Location.X + this.lnkHelp.Size.Width;
            this.lnkHelp.Text = Translate(ResourceStrings.GetString(110110));
            // Keeps the right edge fixed if the new text changes the width. For example, X=300 and
            // width 80 give a right edge of 380, and a new width of 100 moves X to 280.
            this.lnkHelp.Location = new Point(right - this.lnkHelp.Size.Width, this.lnkHelp.Location.Y);

            this.BackgroundImage = Startup.SplashImage;
        }

        private static string Translate(string text)
        {
            return Localizer.Default.Translate(text);
        }

        /// <summary>
        /// From a background thread the action is run on the UI thread through Invoke, which blocks
        /// until it finishes. On the UI thread it runs directly. In both cases any exception from
        /// the action is discarded.
        /// </summary>
        private void SafeInvoke(ThreadStart action)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(action);
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    action();
                }
                catch
                {
                }
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // The form has no border, so the extended style is adjusted to keep a taskbar
                // button for the window.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x00040000; // WS_EX_APPWINDOW
                cp.ExStyle &= ~0x00000080; // 移除 WS_EX_TOOLWINDOW
                return cp;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape) //按ESC键退出
            {
                this.Close();
            }
            // Escape closes the form, but the key is still passed on to the base handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void LoginForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                // 0xA1 is WM_NCLBUTTONDOWN and 0x2 is HTCAPTION, so Windows starts a title-bar
                // drag.
                SendMessage(this.Handle, 0xA1, 0x2, 0);//拖动窗体
            }
        }

        private void LoginForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // While the left button is held, this repeats the drag message with lParam built
                // from the current screen cursor position.
                int lParam = Cursor.Position.X + Cursor.Position.Y * EmbeddedPayload.ReadInt32(53216);
                SendMessage(this.Handle, 0xA1, 0x2, lParam);
            }
        }

        private void svgLanguage_Click(object sender, EventArgs e)
        {
            // The Tag of each icon holds its language id, which is set in InitializeComponent. A
            // click on the language already in use does nothing.
            string language = (sender as SvgImageBox).Tag.ToString();
            if (Localizer.CurrentLanguage != language)
            {
                Startup.AppConfig.Language = language;
                Localizer.ApplyLanguage(language);
                LayoutControls();
                Startup.WriteErrorReport();
            }
        }

        private void lnkHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure to start the target is ignored. The link starts out hidden.
                Process.Start(ResourceStrings.GetString(110141));
            }
            catch
            {
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The values are captured here on the UI thread so the worker thread never touches the
            // controls. The user name is trimmed, so a name of only spaces becomes empty, but the
            // password is kept as typed.
            string userName = this.txtUserName.Text.Trim();
            string password = this.txtPassword.Text;
            bool remember = this.chkRemember.Checked;
            bool autoLogin = this.chkAutoLogin.Checked;
            // The mode depends on whether the current language equals the Tag given to
            // svgLanguage1.
            int mode = Localizer.CurrentLanguage == ResourceStrings.GetString(13774)
                ? EmbeddedPayload.ReadInt32(53232)
                : EmbeddedPayload.ReadInt32(53228);

            // Disabling the inputs prevents a second concurrent login. Only ApplyFormState, on the
            // failure path, re-enables them.
            this.txtPassword.Enabled = this.txtUserName.Enabled = this.btnLogin.Enabled = false;
            this.chkAutoLogin.Enabled = this.chkRemember.Enabled = false;

            Thread thread = new Thread(() => RunLogin(userName, password, remember, autoLogin, mode));
            // A background thread does not keep the process alive if the UI exits.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 后台线程执行登录
        /// </summary>
        private void RunLogin(string userName, string password, bool remember, bool autoLogin, int mode)
        {
            bool success = true;
            string errorMessage = string.Empty;
            try
            {
                // Empty input fails here without showing the progress bar or contacting Login.
                if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
                {
                    errorMessage = Translate(ResourceStrings.GetString(235254));
                    success = false;
                }
                else
                {
                    SafeInvoke(ShowProgressBar);
                    // A non-empty return from Login is treated as the error text, and an empty or
                    // null return as success.
                    string result = AppConstants.Login(userName, mode, password);
                    if (!string.IsNullOrEmpty(result))
                    {
                        errorMessage = result;
                        success = false;
                    }
                }
            }
            catch (Exception ex)
            {
                errorMessage = string.Concat(ResourceStrings.GetString(235295), ex.Message);
                success = false;
            }

            if (!success)
            {
                SafeInvoke(HideProgressBar);
                SafeInvoke(() => ApplyFormState(errorMessage));
                return;
            }

            // Credentials are saved only after a successful login.
            UserConfigStore.SaveUserConfig(ResourceStrings.GetString(109065), userName, password, remember, autoLogin);
            if (VerifyAccess())
            {
                // VerifyAccess returning true leads to PromptRetry, which opens the main form.
                // Invoke is used here directly rather than SafeInvoke.
                this.Invoke(new ThreadStart(PromptRetry));
                return;
            }
            // When VerifyAccess returns false, its message has already been shown through a
            // blocking Invoke before the process is ended here.
            this.Invoke(new ThreadStart(OnCompleted));
        }

        private void ShowProgressBar()
        {
            this.progressBar.Visible = true;
        }

        private void HideProgressBar()
        {
            this.progressBar.Visible = false;
        }

        /// <summary>
        /// 登录失败：恢复界面并提示
        /// </summary>
        private void ApplyFormState(string errorMessage)
        {
            this.txtPassword.Enabled = this.txtUserName.Enabled = this.btnLogin.Enabled = true;
            this.chkAutoLogin.Enabled = this.chkRemember.Enabled = true;
            XtraMessageBox.Show(errorMessage, Translate(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 登录成功：打开主界面
        /// </summary>
        private void PromptRetry()
        {
            // The login form is hidden rather than closed. The main form runs modally, and after
            // it closes the process is killed, so no code runs after it.
            this.Visible = false;
            Startup.InitializeLocalization();
            new MainRibbonForm().ShowDialog();
            Process.GetCurrentProcess().Kill();
        }

        private static void OnCompleted()
        {
            Process.GetCurrentProcess().Kill();
        }

        private static void ShowMessage(string message)
        {
            XtraMessageBox.Show(message, Translate(ResourceStrings.GetString(235312)), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private static void ShowError(Exception error)
        {
            XtraMessageBox.Show(error.Message, Translate(ResourceStrings.GetString(235312)), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 登录后的授权与设备检查
        /// </summary>
        private bool VerifyAccess()
        {
            bool moduleEnabled = false, deviceEnabled = false;
            int interval = 0;
            // The decrypted setting must split into at least six fields on the separator. Fields 0
            // and 1 are decrypted again into ConnectionInfo, and the rest are query texts.
            string settings = StringCipher.Decrypt(ResourceStrings.GetString(110248));
            char[] separator = new char[1];
            separator[0] = (char)EmbeddedPayload.ReadInt32(53256);
            string[] parts = settings.Split(separator);
            string address = parts[0];
            string account = parts[1];
            string userQuery = parts[2];
            string deviceQuery = parts[3];
            string moduleQuery = parts[4];
            string blockQuery = parts[5];

            List<string> userArgs = new List<string>();
            userArgs.Add(string.Concat(ResourceStrings.GetString(110259), Environment.MachineName));
            // This query runs before ConnectionInfo is assigned, and its result is not used.
            AppConstants.Query(userQuery, userArgs);
            ConnectionInfo.Address = StringCipher.Decrypt(address);
            ConnectionInfo.Account = StringCipher.Decrypt(account);
            try
            {
                List<string> deviceResult = AppConstants.Query(deviceQuery, new List<string>());
                List<string> moduleArgs = new List<string>();
                moduleArgs.Add(AppConstants.UserId);
                List<string> moduleResult = AppConstants.Query(moduleQuery, moduleArgs);
                // An empty device or module result counts as an error, which is logged and shown
                // by the catch below, and the method returns false.
                if (deviceResult.Count == 0 || moduleResult.Count == 0)
                {
                    throw new Exception(ResourceStrings.GetString(110268));
                }

                // A non-short-circuit &: the flag is true only when the text parses as a boolean
                // true. For example "True" gives true, while "1" fails to parse and gives false.
                SessionFlags.ModuleEnabled = bool.TryParse(moduleResult[0], out moduleEnabled) & moduleEnabled;
                if (bool.TryParse(deviceResult[0], out deviceEnabled) & deviceEnabled)
                {
                    SessionFlags.DeviceCheckEnabled = deviceEnabled;
                    // The machine key is two WMI values joined by a resource string.
                    string machine = string.Concat(ShellHelper.GetFirstWmiValue(), ResourceStrings.GetString(110317), ShellHelper.QueryWmiValue(ResourceStrings.GetString(72942)));
                    List<string> blockArgs = new List<string>();
                    blockArgs.Add(AppConstants.UserId);
                    blockArgs.Add(machine);
                    List<string> blockResult = AppConstants.Query(blockQuery, blockArgs);
                    // The first row of the block query, if non-empty, is a message. It logs the
                    // user out, is shown, and makes the method return false.
                    if (blockResult.Count > 0)
                    {
                        string message = blockResult[0];
                        if (!string.IsNullOrEmpty(message))
                        {
                            AppConstants.Logout();
                            this.Invoke(new ThreadStart(() => ShowMessage(message)));
                            return false;
                        }
                    }
                }

                // The interval is queried only once per session. Text that does not parse leaves
                // it unchanged.
                if (!SessionFlags.HasInterval)
                {
                    List<string> intervalResult = AppConstants.Query(ResourceStrings.GetString(110322), new List<string>());
                    if (intervalResult.Count > 0)
                    {
                        if (int.TryParse(intervalResult[0], out interval))
                        {
                            SessionFlags.Interval = interval;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Localizer.Instance.LogError(ex, ResourceStrings.GetString(110341));
                // This runs on the worker thread, so the message box is marshalled to the UI
                // thread.
                this.Invoke(new ThreadStart(() => ShowError(ex)));
                return false;
            }
            return true;
        }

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

        /// <summary>
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup so the properties
        /// apply as one batch. AcceptButton makes Enter trigger btnLogin_Click.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LoginForm));
            this.progressBar = new MarqueeProgressBarControl();
            this.txtUserName = new TextEdit();
            this.txtPassword = new TextEdit();
            this.btnLogin = new SimpleButton();
            this.chkRemember = new CheckEdit();
            this.chkAutoLogin = new CheckEdit();
            this.lnkHelp = new HyperlinkLabelControl();
            this.svgLanguage1 = new SvgImageBox();
            this.svgLanguage2 = new SvgImageBox();
            ((ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkRemember.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkAutoLogin.Properties)).BeginInit();
            ((ISupportInitialize)(this.svgLanguage1)).BeginInit();
            ((ISupportInitialize)(this.svgLanguage2)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Dock = DockStyle.Bottom;
            this.progressBar.EditValue = 0;
            this.progressBar.Location = new Point(EmbeddedPayload.ReadInt32(53328), EmbeddedPayload.ReadInt32(53332));
            this.progressBar.Margin = new Padding(EmbeddedPayload.ReadInt32(53336));
            this.progressBar.Name = ResourceStrings.GetString(110358);
            this.progressBar.Size = new Size(EmbeddedPayload.ReadInt32(53340), EmbeddedPayload.ReadInt32(53344));
            this.progressBar.TabIndex = EmbeddedPayload.ReadInt32(53348);
            this.progressBar.Visible = false;
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new Point(EmbeddedPayload.ReadInt32(53356), EmbeddedPayload.ReadInt32(53360));
            this.txtUserName.Name = ResourceStrings.GetString(110395);
            this.txtUserName.Properties.Appearance.Font = new Font(ResourceStrings.GetString(55927), EmbeddedPayload.ReadSingle(53364), FontStyle.Regular, GraphicsUnit.Point, (byte)EmbeddedPayload.ReadInt32(53376));
            this.txtUserName.Properties.Appearance.Options.UseFont = true;
            this.txtUserName.Size = new Size(EmbeddedPayload.ReadInt32(53384), EmbeddedPayload.ReadInt32(53388));
            this.txtUserName.TabIndex = EmbeddedPayload.ReadInt32(53392);
            this.txtUserName.ToolTip = ResourceStrings.GetString(110426);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(EmbeddedPayload.ReadInt32(53396), EmbeddedPayload.ReadInt32(53400));
            this.txtPassword.Name = ResourceStrings.GetString(110443);
            this.txtPassword.Properties.Appearance.Font = new Font(ResourceStrings.GetString(55927), EmbeddedPayload.ReadSingle(53404), FontStyle.Regular, GraphicsUnit.Point, (byte)EmbeddedPayload.ReadInt32(53416));
            this.txtPassword.Properties.Appearance.Options.UseFont = true;
            this.txtPassword.Properties.UseSystemPasswordChar = true;
            this.txtPassword.Size = new Size(EmbeddedPayload.ReadInt32(53428), EmbeddedPayload.ReadInt32(53432));
            this.txtPassword.TabIndex = EmbeddedPayload.ReadInt32(53436);
            this.txtPassword.ToolTip = ResourceStrings.GetString(82825);
            // 
            // btnLogin
            // 
            this.btnLogin.Appearance.Font = new Font(ResourceStrings.GetString(55927), EmbeddedPayload.ReadSingle(53440), FontStyle.Regular, GraphicsUnit.Point, (byte)EmbeddedPayload.ReadInt32(53452));
            this.btnLogin.Appearance.Options.UseFont = true;
            this.btnLogin.Location = new Point(EmbeddedPayload.ReadInt32(53460), EmbeddedPayload.ReadInt32(53464));
            this.btnLogin.Name = ResourceStrings.GetString(110474);
            this.btnLogin.Size = new Size(EmbeddedPayload.ReadInt32(53468), EmbeddedPayload.ReadInt32(53472));
            this.btnLogin.TabIndex = EmbeddedPayload.ReadInt32(53476);
            this.btnLogin.Text = ResourceStrings.GetString(110497);
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // chkRemember
            // 
            this.chkRemember.EditValue = true;
            this.chkRemember.Location = new Point(EmbeddedPayload.ReadInt32(53484), EmbeddedPayload.ReadInt32(53488));
            this.chkRemember.Name = ResourceStrings.GetString(110516);
            this.chkRemember.Properties.Appearance.Font = new Font(ResourceStrings.GetString(55927), EmbeddedPayload.ReadSingle(53492), FontStyle.Regular, GraphicsUnit.Point, (byte)EmbeddedPayload.ReadInt32(53504));
            this.chkRemember.Properties.Appearance.ForeColor = Color.White;
            this.chkRemember.Properties.Appearance.Options.UseFont = true;
            this.chkRemember.Properties.Appearance.Options.UseForeColor = true;
            this.chkRemember.Properties.Caption = ResourceStrings.GetString(110549);
            this.chkRemember.Size = new Size(EmbeddedPayload.ReadInt32(53516), EmbeddedPayload.ReadInt32(53520));
            this.chkRemember.TabIndex = EmbeddedPayload.ReadInt32(53524);
            // 
            // chkAutoLogin
            // 
            this.chkAutoLogin.Location = new Point(EmbeddedPayload.ReadInt32(53528), EmbeddedPayload.ReadInt32(53532));
            this.chkAutoLogin.Name = ResourceStrings.GetString(109370);
            this.chkAutoLogin.Properties.Appearance.Font = new Font(ResourceStrings.GetString(55927), EmbeddedPayload.ReadSingle(53536), FontStyle.Regular, GraphicsUnit.Point, (byte)EmbeddedPayload.ReadInt32(53548));
            this.chkAutoLogin.Properties.Appearance.ForeColor = Color.White;
            this.chkAutoLogin.Properties.Appearance.Options.UseFont = true;
            this.chkAutoLogin.Properties.Appearance.Options.UseForeColor = true;
            this.chkAutoLogin.Properties.Caption = ResourceStrings.GetString(110564);
            this.chkAutoLogin.Size = new Size(EmbeddedPayload.ReadInt32(53560), EmbeddedPayload.ReadInt32(53564));
            this.chkAutoLogin.TabIndex = EmbeddedPayload.ReadInt32(53568);
            // 
            // lnkHelp
            // 
            this.lnkHelp.Appearance.Font = new Font(ResourceStrings.GetString(55927), EmbeddedPayload.ReadSingle(53572), FontStyle.Regular, GraphicsUnit.Point, (byte)EmbeddedPayload.ReadInt32(53584));
            this.lnkHelp.Appearance.Options.UseFont = true;
            this.lnkHelp.Location = new Point(EmbeddedPayload.ReadInt32(53592), EmbeddedPayload.ReadInt32(53596));
            this.lnkHelp.Name = ResourceStrings.GetString(110599);
            this.lnkHelp.Size = new Size(EmbeddedPayload.ReadInt32(53600), EmbeddedPayload.ReadInt32(53604));
            this.lnkHelp.TabIndex = EmbeddedPayload.ReadInt32(53608);
            this.lnkHelp.Text = ResourceStrings.GetString(110672);
            this.lnkHelp.Visible = false;
            this.lnkHelp.Click += new EventHandler(this.lnkHelp_Click);
            // 
            // svgLanguage1
            // 
            this.svgLanguage1.Cursor = Cursors.Hand;
            this.svgLanguage1.Location = new Point(EmbeddedPayload.ReadInt32(53616), EmbeddedPayload.ReadInt32(53620));
            this.svgLanguage1.Margin = new Padding(EmbeddedPayload.ReadInt32(53624));
            this.svgLanguage1.Name = ResourceStrings.GetString(110713);
            this.svgLanguage1.Size = new Size(EmbeddedPayload.ReadInt32(53628), EmbeddedPayload.ReadInt32(53632));
            this.svgLanguage1.SizeMode = SvgImageSizeMode.Zoom;
            this.svgLanguage1.SvgImage = Properties.Resources.LanguageIcon;
            this.svgLanguage1.TabIndex = EmbeddedPayload.ReadInt32(53640);
            this.svgLanguage1.Tag = ResourceStrings.GetString(13774);
            this.svgLanguage1.Click += new EventHandler(this.svgLanguage_Click);
            // 
            // svgLanguage2
            // 
            this.svgLanguage2.Cursor = Cursors.Hand;
            this.svgLanguage2.Location = new Point(EmbeddedPayload.ReadInt32(53644), EmbeddedPayload.ReadInt32(53648));
            this.svgLanguage2.Margin = new Padding(EmbeddedPayload.ReadInt32(53652));
            this.svgLanguage2.Name = ResourceStrings.GetString(110740);
            this.svgLanguage2.Size = new Size(EmbeddedPayload.ReadInt32(53656), EmbeddedPayload.ReadInt32(53660));
            this.svgLanguage2.SizeMode = SvgImageSizeMode.Zoom;
            this.svgLanguage2.SvgImage = (SvgImage)resources.GetObject(ResourceStrings.GetString(110767));
            this.svgLanguage2.TabIndex = EmbeddedPayload.ReadInt32(53668);
            this.svgLanguage2.Tag = ResourceStrings.GetString(69176);
            this.svgLanguage2.Text = ResourceStrings.GetString(110812);
            this.svgLanguage2.Click += new EventHandler(this.svgLanguage_Click);
            // 
            // LoginForm
            // 
            this.AcceptButton = this.btnLogin;
            this.Appearance.BackColor = Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new SizeF(EmbeddedPayload.ReadSingle(53676), EmbeddedPayload.ReadSingle(53680));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImageLayoutStore = System.Windows.Forms.ImageLayout.Stretch;
            this.BackgroundImageStore = Properties.Resources.LoginBackground;
            this.ClientSize = new Size(EmbeddedPayload.ReadInt32(53692), EmbeddedPayload.ReadInt32(53696));
            this.Controls.Add(this.svgLanguage2);
            this.Controls.Add(this.svgLanguage1);
            this.Controls.Add(this.lnkHelp);
            this.Controls.Add(this.chkAutoLogin);
            this.Controls.Add(this.chkRemember);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.progressBar);
            this.DoubleBuffered = true;
            this.FormBorderEffect = FormBorderEffect.Shadow;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = ResourceStrings.GetString(15083);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ResourceStrings.GetString(110497);
            this.MouseDown += new MouseEventHandler(this.LoginForm_MouseDown);
            this.MouseMove += new MouseEventHandler(this.LoginForm_MouseMove);
            ((ISupportInitialize)(this.progressBar.Properties)).EndInit();
            ((ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((ISupportInitialize)(this.chkRemember.Properties)).EndInit();
            ((ISupportInitialize)(this.chkAutoLogin.Properties)).EndInit();
            ((ISupportInitialize)(this.svgLanguage1)).EndInit();
            ((ISupportInitialize)(this.svgLanguage2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
