/*
 * A borderless about box that fills its labels from resource strings and settings, uses the splash
 * image as background and writes the version text once shown. Three top-right links read a target
 * from settings keyed with the startup folder: two open it through the shell and one opens a mail
 * window. The bottom-right link opens its own text. Clicking the version label lists recent log
 * files, and the form can be dragged by its body or closed with Escape.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using QS.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
namespace App
{
    public sealed class AboutDialog : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private LabelControl labelVersion;
        private HyperlinkLabelControl linkLabel2;
        private LabelControl LabelName;
        private HyperlinkLabelControl linkLabel4;
        private HyperlinkLabelControl linkLabel1;
        private HyperlinkLabelControl linkLabel3;

        //鼠标拖动表单窗口
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// InitializeComponent must run first because it creates the controls assigned below;
        /// linkLabel2's text comes from settings and is later the address its click opens.
        /// </summary>
        public AboutDialog()
        {
            InitializeComponent();
            this.Font = AppearanceObject.DefaultFont;
            linkLabel2.Text = AppConstants.GetSetting(ResourceStrings.GetString(182050));
            LocalizeLinks();
        }

        protected void LocalizeLinks()
        {
            linkLabel1.Text = GetLabelName(ResourceStrings.GetString(180863));
            linkLabel3.Text = GetLabelName(ResourceStrings.GetString(180902));
            linkLabel4.Text = GetLabelName(ResourceStrings.GetString(180927));
            this.BackgroundImage = Startup.SplashImage;
        }

        /// <summary>
        /// Every resource caption passes through ResourceHelper.GetResourceSwitch with
        /// Localizer.SoftWare before it is displayed.
        /// </summary>
        private static string GetLabelName(string s)
        {
           return ResourceHelper.GetResourceSwitch(Localizer.SoftWare, s);
        }

        /// <summary>
        /// The whole keyData value is compared, so Escape with Shift or Ctrl does not close the
        /// form; the key still goes on to the base handler after Close.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((int)keyData == (int)Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// The version text is written only when the form is shown, by formatting the product name
        /// and Application.ProductVersion into a resource pattern.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.labelVersion.Text = string.Format(ResourceStrings.GetString(180962), GetLabelName(ResourceStrings.GetString(57934)), Application.ProductVersion);
        }

        protected void ExportDiagnostics()
        {
            var sb = new StringBuilder();
            using (SplashScreenController splash = new SplashScreenController())
            {
                bool initialized = splash.TryInitializeSplash();
                splash.SendLogMessage(GetLabelName(ResourceStrings.GetString(19959)));

                string pattern = ResourceStrings.GetString(180983);
                var logDirs = new List<string>();
                logDirs.Add(AppConstants.LogDirectory);
                logDirs.Add(Application.StartupPath);
                List<string> logFiles = AppConstants.SearchFiles(pattern, logDirs);

                // Reads the found paths from last to first and stops after 20, so with 25 paths
                // indices 24 down to 5 are listed, one per line.
                int index = logFiles.Count - 1;
                int count = 0;
                while (index >= 0 && count < 20)
                {
                    sb.AppendLine(logFiles[index]);
                    index--;
                    count++;
                }
            }
            // The splash controller is already disposed here, and if no log file was found no
            // window appears.
            if (sb.Length > 0)
            {
                using (MessageForm form = new MessageForm
                {
                    Text = GetLabelName(ResourceStrings.GetString(181018)),
                    Title = GetLabelName(ResourceStrings.GetString(181018)),
                    Content = sb.ToString()
                })
                {
                    form.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// baseParams and cp are the same object, so both edits apply to one set of parameters: one
        /// extended-style bit is set and another is cleared.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams baseParams = base.CreateParams;
                baseParams.ExStyle = baseParams.ExStyle | 0x02000000;
                CreateParams cp = baseParams;
                cp.ExStyle = cp.ExStyle & ~0x00020000;
                return cp;
            }
        }

        private void AboutDialog_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Mouse capture is released before the message is sent to the form's own handle;
                // the return value is not used.
                ReleaseCapture();
                int i = SendMessage(this.Handle, 0xa1, 2, 0);
            }
        }

        private void AboutDialog_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Point pt = System.Windows.Forms.Control.MousePosition;
                // Packs the screen point with X in the low 16 bits and Y in the high 16: X=100,
                // Y=50 gives 100 + 50*65536 = 3276900.
                int lParam = pt.X + System.Windows.Forms.Control.MousePosition.Y * 65536;
                int rt = SendMessage(this.Handle, 0xa1, 2, lParam);
            }
        }

        private void linkLabel2_LinkClicked(object sender, EventArgs e)
        {
            OpenLink(linkLabel2.Text);
        }

        private void linkLabel1_LinkClicked(object sender, EventArgs e)
        {
            // The settings key is built from a resource pattern and the startup folder; a null or
            // empty result makes the click do nothing.
            string url = AppConstants.GetSetting(string.Format(ResourceStrings.GetString(181047), Application.StartupPath));
            if (!string.IsNullOrEmpty(url))
            {
                OpenLink(url);
            }
        }

        private void linkLabel3_LinkClicked(object sender, EventArgs e)
        {
            string url = AppConstants.GetSetting(string.Format(ResourceStrings.GetString(181080), Application.StartupPath));
            if (!string.IsNullOrEmpty(url))
            {
                OpenLink(url);
            }
        }

        private void linkLabel4_LinkClicked(object sender, EventArgs e)
        {
            string address = AppConstants.GetSetting(string.Format(ResourceStrings.GetString(160314), Application.StartupPath));
            if (!string.IsNullOrEmpty(address))
            {
                // The mail window is modal and shown without an owner.
                using (MailDraft mail = new MailDraft
                {
                    Text = GetLabelName(ResourceStrings.GetString(181121)),
                    Url = address,
                    LoadingTitle = GetLabelName(ResourceStrings.GetString(181176))
                })
                {
                    mail.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Any exception from starting the process is swallowed, so a bad address fails silently.
        /// </summary>
        private void OpenLink(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch { }
        }

        private void labelVersion_Click(object sender, EventArgs e)
        {
            ExportDiagnostics();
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
        /// Places six controls on a 420 by 260 client area with no border; the MouseDown and
        /// MouseMove handlers wired at the end let the borderless form be dragged.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelVersion = new DevExpress.XtraEditors.LabelControl();
            this.linkLabel2 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.LabelName = new DevExpress.XtraEditors.LabelControl();
            this.linkLabel4 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.linkLabel1 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.linkLabel3 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.SuspendLayout();
            // 
            // labelVersion
            // 
            this.labelVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelVersion.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(55927), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelVersion.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelVersion.Appearance.Options.UseFont = true;
            this.labelVersion.Appearance.Options.UseForeColor = true;
            this.labelVersion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelVersion.Location = new System.Drawing.Point(12, 232);
            this.labelVersion.Name = ResourceStrings.GetString(59093);
            this.labelVersion.Size = new System.Drawing.Size(280, 16);
            this.labelVersion.TabIndex = 0;
            this.labelVersion.Text = ResourceStrings.GetString(181225);
            this.labelVersion.Click += new System.EventHandler(this.labelVersion_Click);
            // 
            // linkLabel2
            // 
            this.linkLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel2.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(55927), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel2.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.linkLabel2.Appearance.Options.UseFont = true;
            this.linkLabel2.Appearance.Options.UseForeColor = true;
            this.linkLabel2.Location = new System.Drawing.Point(300, 232);
            this.linkLabel2.Name = ResourceStrings.GetString(181266);
            this.linkLabel2.Size = new System.Drawing.Size(108, 16);
            this.linkLabel2.TabIndex = 1;
            this.linkLabel2.Text = ResourceStrings.GetString(181325);
            this.linkLabel2.Click += new System.EventHandler(this.linkLabel2_LinkClicked);
            // 
            // LabelName
            // 
            this.LabelName.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(55927), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelName.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.LabelName.Appearance.Options.UseFont = true;
            this.LabelName.Appearance.Options.UseForeColor = true;
            this.LabelName.Location = new System.Drawing.Point(12, 12);
            this.LabelName.Name = ResourceStrings.GetString(181378);
            this.LabelName.Size = new System.Drawing.Size(200, 16);
            this.LabelName.TabIndex = 2;
            this.LabelName.Text = ResourceStrings.GetString(181421);
            // 
            // linkLabel4
            // 
            this.linkLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel4.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(55927), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel4.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.linkLabel4.Appearance.LinkColor = System.Drawing.Color.RoyalBlue;
            this.linkLabel4.Appearance.Options.UseFont = true;
            this.linkLabel4.Appearance.Options.UseForeColor = true;
            this.linkLabel4.Appearance.Options.UseLinkColor = true;
            this.linkLabel4.Location = new System.Drawing.Point(330, 84);
            this.linkLabel4.Name = ResourceStrings.GetString(181701);
            this.linkLabel4.Size = new System.Drawing.Size(78, 16);
            this.linkLabel4.TabIndex = 3;
            this.linkLabel4.Text = ResourceStrings.GetString(181764);
            this.linkLabel4.Click += new System.EventHandler(this.linkLabel4_LinkClicked);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel1.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(55927), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel1.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.linkLabel1.Appearance.LinkColor = System.Drawing.Color.RoyalBlue;
            this.linkLabel1.Appearance.Options.UseFont = true;
            this.linkLabel1.Appearance.Options.UseForeColor = true;
            this.linkLabel1.Appearance.Options.UseLinkColor = true;
            this.linkLabel1.Location = new System.Drawing.Point(330, 36);
            this.linkLabel1.Name = ResourceStrings.GetString(181803);
            this.linkLabel1.Size = new System.Drawing.Size(78, 16);
            this.linkLabel1.TabIndex = 4;
            this.linkLabel1.Text = ResourceStrings.GetString(181872);
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_LinkClicked);
            // 
            // linkLabel3
            // 
            this.linkLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel3.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(55927), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel3.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.linkLabel3.Appearance.LinkColor = System.Drawing.Color.RoyalBlue;
            this.linkLabel3.Appearance.Options.UseFont = true;
            this.linkLabel3.Appearance.Options.UseForeColor = true;
            this.linkLabel3.Appearance.Options.UseLinkColor = true;
            this.linkLabel3.Location = new System.Drawing.Point(330, 60);
            this.linkLabel3.Name = ResourceStrings.GetString(181909);
            this.linkLabel3.Size = new System.Drawing.Size(78, 16);
            this.linkLabel3.TabIndex = 5;
            this.linkLabel3.Text = ResourceStrings.GetString(181978);
            this.linkLabel3.Click += new System.EventHandler(this.linkLabel3_LinkClicked);
            // 
            // AboutDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 260);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.linkLabel3);
            this.Controls.Add(this.linkLabel4);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.LabelName);
            this.DoubleBuffered = true;
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceStrings.GetString(15083);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ResourceStrings.GetString(182031);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AboutDialog_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AboutDialog_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
