/*
 * A modal settings dialog that edits a FileHeader's compression, encryption and password. The
 * caller assigns Header and the Enable* flags before showing it: OnLoad hides the check boxes
 * whose flag is false and closes up the gaps, and OnShown fills the controls from Header and
 * IsStorePassword. On OK, btnOk_Click checks the two password boxes and writes the choices back
 * into Header. The dialog result becomes OK only after Header has been updated without an
 * exception.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    public sealed partial class SaveOptionsForm : XtraForm
    {
        private FileHeader m_Header;
        private bool _isStorePassword;
        private string _newPassword;
        private bool _isRemovePassword;
        private bool _isCompress;
        private bool _isEncrypt;
        /// <summary>
        /// Unlike the other three flags, this one is not set in the constructor, so it stays false.
        /// The store-password box is therefore hidden unless the caller sets EnableStorePassword to
        /// true.
        /// </summary>
        private bool _isEnableStorePassword;


        public SaveOptionsForm()
        {
            _isStorePassword = true;
            _isRemovePassword = true;
            _isCompress = true;
            _isEncrypt = true;
            InitializeComponent();
            this.SetStrId(StrID.DlgDocSettings);
            // Starts as Cancel so that closing the dialog any other way than a successful OK
            // reports Cancel; btnOk_Click is the only place that sets OK.
            DialogResult = DialogResult.Cancel;
            ApplyLocalizedText();
        }

        /// <summary>
        /// Заголовок файла
        /// </summary>
        public FileHeader Header {
            get { return m_Header; }
            set { m_Header = value; }
        }

        /// <summary>
        /// Признак сохранять ли пароль для расчетов
        /// </summary>
        public bool IsStorePassword {
            get { return _isStorePassword; }
            set { _isStorePassword = value; }
        }

        /// <summary>
        /// Новый пароль установленный в форме
        /// </summary>
        public string NewPassword {
            get { return _newPassword; }
            // The setter is protected, so callers only read this value after OK; btnOk_Click is
            // what fills it.
            protected set { _newPassword = value; }
        }

        /// <summary>
        /// Есть ли возможность намеренно удалить пароль и поставить пустую строку
        /// </summary>
        public bool EnableRemovePassword {
            get { return _isRemovePassword; }
            set { _isRemovePassword = value; }
        }

        /// <summary>
        /// Доступна ли настройка сжатия данных
        /// </summary>
        public bool EnableCompress {
            get { return _isCompress; }
            set { _isCompress = value; }
        }

        /// <summary>
        /// Доступна ли настройка шифрования данных
        /// </summary>
        public bool EnableEncrypt {
            get { return _isEncrypt; }
            set { _isEncrypt = value; }
        }

        /// <summary>
        /// Доступна ли для изменения настройка о сохранении пароля расчетов
        /// </summary>
        public bool EnableStorePassword {
            get { return _isEnableStorePassword; }
            set { _isEnableStorePassword = value; }
        }

        /// <summary>
        /// Обновить текст контролов
        /// </summary>
        protected void ApplyLocalizedText() {
            // Replaces the literal captions set in InitializeComponent, so it must run after that
            // call, as the constructor does.
            PasswordLbl.Text = Localize(ResourceStrings.GetString(108917));
            lblConfirmPassword.Text = Localize(ResourceStrings.GetString(108940));
            CbxRemovePassword.Text = Localize(ResourceStrings.GetString(172741));
            chkCompress.Text = Localize(ResourceStrings.GetString(172770));
            chkEncrypt.Text = Localize(ResourceStrings.GetString(172793));
            chkStorePassword.Text = Localize(ResourceStrings.GetString(82842));
            btnOk.Text = Localize(ResourceStrings.GetString(19062));
            btnCancel.Text = Localize(ResourceStrings.GetString(19071));
        }

        private static string Localize(string text) {
            return Localizer.Current.Translate(text);
        }

        /// <summary>
        /// Обработчик создания формы
        /// </summary>
        /// <param name="e">Параметры события</param>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // The three lists are matched by index: position i holds a check box, its Enable flag
            // and its designer location.
            List<CheckEdit> checkEdits = new List<CheckEdit>();

            checkEdits.Add(CbxRemovePassword);
            checkEdits.Add(chkCompress);
            checkEdits.Add(chkEncrypt);
            checkEdits.Add(chkStorePassword);

            List<bool> isEnabled = new List<bool>();

            isEnabled.Add(EnableRemovePassword);
            isEnabled.Add(EnableCompress);
            isEnabled.Add(EnableEncrypt);
            isEnabled.Add(EnableStorePassword);

            List<Point> Points = new List<Point>();
            Points.Add(CbxRemovePassword.Location);
            Points.Add(chkCompress.Location);
            Points.Add(chkEncrypt.Location);
            Points.Add(chkStorePassword.Location);

            List<CheckEdit> visibleEdits = new List<CheckEdit>();
            for (int i = 0; i < checkEdits.Count; i++) {
                if (!isEnabled[i]) {
                    checkEdits[i].Visible = false;
                }
                else {
                    visibleEdits.Add(checkEdits[i]);
                }
            }
            // Each visible box takes the slot of the box with the same index in the full list.
            // Example: with EnableCompress false, the visible boxes are RemovePassword, Encrypt
            // and StorePassword. They take the slots at y = 116, 80 and 188, so Encrypt moves to
            // 80 and StorePassword to 188.
            for (int i = 0; i < visibleEdits.Count; i += 1) {
                if (visibleEdits[i].Location != Points[i]) {
                    visibleEdits[i].Location = Points[i];
                }
            }
        }

        /// <summary>
        /// Обработчик события отображения формы
        /// </summary>
        /// <param name="e">Параметры события</param>
        protected override void OnShown(EventArgs e) {
            base.OnShown(e);
            CbxRemovePassword.Checked = false;
            // Header must be assigned before the form is shown, or these reads throw a
            // NullReferenceException.
            chkCompress.Checked = Header.IsCompressed;
            chkEncrypt.Checked = Header.IsEncrypted;
            chkStorePassword.Checked = IsStorePassword;

            // Both password boxes start empty each time the form is shown, so the user always has
            // to type a new password.
            PasswordTxt.Text = ConfirmPasswordTxt.Text = string.Empty;

            PasswordTxt.Refresh();
        }

        private void CbxRemovePassword_CheckedChanged(object sender, EventArgs e) {
            // Removing the password also locks the encryption and store-password choices.
            // Unchecking the box enables them again but does not bring back the cleared text.
            PasswordTxt.Enabled = ConfirmPasswordTxt.Enabled = chkEncrypt.Enabled = chkStorePassword.Enabled = !CbxRemovePassword.Checked;
            if (CbxRemovePassword.Checked) {
                PasswordTxt.Text = ConfirmPasswordTxt.Text = string.Empty;
            }
        }

        private void btnOk_Click(Object sender, EventArgs e) {
            var removePasswordChecked = CbxRemovePassword.Checked;
            var compressChecked = chkCompress.Checked;
            // Encryption is forced off when the password is being removed, whatever chkEncrypt
            // shows.
            var encryptChecked = !removePasswordChecked && chkEncrypt.Checked;

            var passwordText = PasswordTxt.Text;
            var confirmPasswordText = ConfirmPasswordTxt.Text;

            // Both checks are skipped when the password is removed. The mismatch check runs first,
            // so "abcd" against "abcd" gets past it but fails the length check, while "abcde"
            // passes both.
            if (!removePasswordChecked) {
                if (!passwordText.Equals(confirmPasswordText)) {
                    MessageBox.Show(Localize(ResourceStrings.GetString(109141)), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (passwordText.Length < 5) {
                    MessageBox.Show(Localize(ResourceStrings.GetString(109194)), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            try {
                // These assignments run before SetPassword, so an exception thrown by SetPassword
                // comes after both flags have already changed.
                Header.IsCompressed = compressChecked;
                Header.IsEncrypted = encryptChecked;
                Header.SetPassword(removePasswordChecked ? string.Empty : passwordText);

                IsStorePassword = chkStorePassword.Checked;
                // When the password is removed, the CheckedChanged handler has already emptied
                // PasswordTxt, so this stores an empty string.
                NewPassword = passwordText;

                MessageBox.Show(Localize(ResourceStrings.GetString(109280)), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
            }
            catch (Exception exc) {
                // DialogResult stays Cancel here, so the caller sees the save as not confirmed.
                MessageBox.Show(exc.Message, Localize(ResourceStrings.GetString(109323)), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
    }
}
