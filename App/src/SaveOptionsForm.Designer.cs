using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    partial class SaveOptionsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private LabelControl PasswordLbl;
        private TextEdit PasswordTxt;

        private CheckEdit CbxRemovePassword;
        private CheckEdit chkStorePassword;
        private CheckEdit chkEncrypt;
        private CheckEdit chkCompress;

        private LabelControl lblConfirmPassword;
        private TextEdit ConfirmPasswordTxt;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            btnOk = new SimpleButton();
            btnCancel = new SimpleButton();
            PasswordLbl = new LabelControl();
            PasswordTxt = new TextEdit();
            
            CbxRemovePassword = new CheckEdit();
            chkStorePassword = new CheckEdit();
            chkEncrypt = new CheckEdit();
            chkCompress = new CheckEdit();
            
            lblConfirmPassword = new LabelControl();
            ConfirmPasswordTxt = new TextEdit();
            ((System.ComponentModel.ISupportInitialize)PasswordTxt.Properties).BeginInit();
         
            ((System.ComponentModel.ISupportInitialize)CbxRemovePassword.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkStorePassword.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkEncrypt.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkCompress.Properties).BeginInit();
          
            ((System.ComponentModel.ISupportInitialize)ConfirmPasswordTxt.Properties).BeginInit();
            SuspendLayout();
            
            // 
            // btnOK
            // 
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Location = new Point(460, 245);
            btnOk.Name = "btnOK";
            btnOk.Size = new Size(94, 26);
            btnOk.TabIndex = 9;
            btnOk.Text = "M.Ok";
            btnOk.Click += new System.EventHandler(btnOk_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(26, 245);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(88, 26);
            btnCancel.TabIndex = 8;
            btnCancel.Text = "M.Cancel";
            // 
            // label_Password
            // 
            PasswordLbl.Location = new Point(26, 12);
            PasswordLbl.Name = "label_Password";
     
            PasswordLbl.Size = new Size(84, 20);
            PasswordLbl.TabIndex = 0;
            PasswordLbl.Text = "Password:";
            // 
            // textBox_Password
            // 
            PasswordTxt.Location = new Point(26, 38);
            PasswordTxt.Name = "textBox_Password";
            PasswordTxt.Properties.Appearance.Options.UseTextOptions = true;
            PasswordTxt.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            PasswordTxt.Properties.UseSystemPasswordChar = true;
            PasswordTxt.Size = new Size(242, 20);
            PasswordTxt.TabIndex = 1;
        
            // 
            // cbxRemovePassword
            // 
            CbxRemovePassword.Location = new Point(26, 116);
            CbxRemovePassword.Name = "cbxRemovePassword";
            CbxRemovePassword.Properties.Caption = "Remove password";
            CbxRemovePassword.Size = new Size(184, 20);
            CbxRemovePassword.TabIndex = 4;
            CbxRemovePassword.CheckedChanged += new System.EventHandler(CbxRemovePassword_CheckedChanged);
            
            // 
            // chkStorePassword
            // 
            chkStorePassword.Location = new Point(26, 152);
            chkStorePassword.Name = ResourceStrings.GetString(173151);
            chkStorePassword.Properties.Caption = ResourceStrings.GetString(173196);
            chkStorePassword.Size = new Size(226, 20);
            chkStorePassword.TabIndex = 5;
            
            // 
            // chkEncrypt
            // 
            chkEncrypt.Location = new Point(26, 188);
            chkEncrypt.Name = "checkBox_Encrypt";
            chkEncrypt.Properties.Caption = "Enable data encryption";
            chkEncrypt.Size = new Size(184, 20);
            chkEncrypt.TabIndex = 6;
          
            // 
            // cbxCompress
            // 
            chkCompress.Location = new Point(26, 80);
            chkCompress.Name = "cbxCompress";
            chkCompress.Properties.Caption = "Enable data compression";
            chkCompress.Size = new Size(184, 20);
            chkCompress.TabIndex = 3;
         
            // 
            // label_ConfirmPassword
            // 
            lblConfirmPassword.Location = new Point(26, 66);
            lblConfirmPassword.Name = "label_ConfirmPassword";
 
            lblConfirmPassword.Size = new Size(155, 20);
            lblConfirmPassword.TabIndex = 2;
            lblConfirmPassword.Text = "Confirm Password:";        
            // 
            // textBox_ConfirmPassword
            // 
            ConfirmPasswordTxt.Location = new Point(26, 98);
            ConfirmPasswordTxt.Name = "textBox_ConfirmPassword";
            ConfirmPasswordTxt.Properties.Appearance.Options.UseTextOptions = true;
            ConfirmPasswordTxt.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            ConfirmPasswordTxt.Properties.UseSystemPasswordChar = true;
            ConfirmPasswordTxt.Size = new Size(242, 20);
            ConfirmPasswordTxt.TabIndex = 2;
      
            // 
            // QSODADlg
            // 
          
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(566, 285);
            
            Controls.Add(chkStorePassword);
            Controls.Add(chkEncrypt);
            Controls.Add(CbxRemovePassword);
            Controls.Add(chkCompress);
            Controls.Add(ConfirmPasswordTxt);
            Controls.Add(lblConfirmPassword);
            Controls.Add(PasswordTxt);
            Controls.Add(PasswordLbl);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);

            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "QSODADlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "QSODADlg";
            ((System.ComponentModel.ISupportInitialize)PasswordTxt.Properties).EndInit();
        
            ((ISupportInitialize)CbxRemovePassword.Properties).EndInit();
            ((ISupportInitialize)chkStorePassword.Properties).EndInit();
            ((ISupportInitialize)chkEncrypt.Properties).EndInit();
            ((ISupportInitialize)chkCompress.Properties).EndInit();
       
            ((ISupportInitialize)ConfirmPasswordTxt.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
