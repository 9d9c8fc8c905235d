/*
 * Shows text lines pushed in through Localizer.Info in a borderless, topmost form kept out of the
 * taskbar. Becoming visible installs AppendInfo as that callback, and hiding sets it to null. Each
 * line is appended to the memo box, which is wiped once it passes 30000 characters and then
 * scrolled to the end. Closing is always cancelled, so the form survives and only its location is
 * written out.
 */
using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace App
{
    public sealed class MemoForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set true on the first OnShown and never reset here.
        /// </summary>
        public bool HasEverShown { get; protected set; }


        public MemoForm()
        {
            InitializeComponent();
            Program.ApplyTheme(this, Program.TThemeName);
           
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            HasEverShown = true;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling before calling base keeps a user close from destroying the form.
            e.Cancel = true;
            ControlLocation.WriteLocationToIni(this);
            base.OnClosing(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (this.Visible != false)
                Localizer.Info = (info) => AppendInfo(info);
            else
                Localizer.Info = null;

            base.OnVisibleChanged(e);
        }

        private void AppendInfo(string info)
        {
            // Localizer.Info may be raised off the UI thread, so the update is marshalled there
            // with a blocking Invoke.
            if(this.InvokeRequired)
            {
                this.Invoke(new System.Threading.ThreadStart(() => {
                    info_memoEdit.Text += info + Environment.NewLine;


                    // The whole memo is cleared, including the new line: 29990 characters plus a
                    // 20-character line leaves an empty box.
                    if (info_memoEdit.Text.Length > 30000)
                    {
                        info_memoEdit.Text = "";
                    }

                    // The caret is moved to the end so that ScrollToCaret shows the newest line.
                    info_memoEdit.SelectionStart = info_memoEdit.Text.Length;
                    info_memoEdit.ScrollToCaret();
                }));
                return;
            }

            info_memoEdit.Text += info + Environment.NewLine;
                       
           
            if (info_memoEdit.Text.Length > 30000)
            {
                info_memoEdit.Text = "";
            }
           
            info_memoEdit.SelectionStart = info_memoEdit.Text.Length;          
            info_memoEdit.ScrollToCaret();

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
        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.info_memoEdit = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.info_memoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // info_memoEdit
            // 
            this.info_memoEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.info_memoEdit.EditValue = "";
            this.info_memoEdit.Location = new System.Drawing.Point(0, 340);
            this.info_memoEdit.Name = "info_memoEdit";
            this.info_memoEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.info_memoEdit.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.info_memoEdit.Properties.Appearance.Options.UseBackColor = true;
            this.info_memoEdit.Properties.Appearance.Options.UseFont = true;
            this.info_memoEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.info_memoEdit.Size = new System.Drawing.Size(400, 50);
            this.info_memoEdit.TabIndex = 9;
            // 
            // MemoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 390);
            this.Controls.Add(this.info_memoEdit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResultForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "输出管理器";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.info_memoEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.MemoEdit info_memoEdit; 
    }
}
