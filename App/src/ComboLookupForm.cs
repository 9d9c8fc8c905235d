using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace App
{
	/// <summary>
	/// Asks for one value: a prompt, a combo box over DataSource and OK/Cancel. The combo box
	/// opens on SelectedValue; OK writes the chosen value, or the typed text when
	/// AllowCustomValue is set, back to SelectedValue.
	/// </summary>
	public sealed class ComboLookupForm : XtraForm
	{
		private System.ComponentModel.IContainer components;

		private LabelControl promptLabel;

		private ComboBoxEdit valueComboBox;

		private SimpleButton okButton;

		private SimpleButton cancelButton;

		public string Prompt { get; set; } = string.Empty;

		public object SelectedValue { get; set; }

		public IList DataSource { get; set; }

		/// <summary>
		/// True lets the user type a value that is not in DataSource.
		/// </summary>
		public bool AllowCustomValue { get; set; } = true;

		/// <summary>
		/// True lets OK close the dialog with no value.
		/// </summary>
		public bool AllowEmpty { get; set; }

		public ComboLookupForm()
		{
			InitializeComponent();
			okButton.Text = Localize(ResourceStrings.GetString(19062));
			cancelButton.Text = Localize(ResourceStrings.GetString(19071));
		}

		private static string Localize(string text)
		{
			return Localizer.Current.Translate(text);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// The properties are copied to the controls on show, so callers set them before
			// ShowDialog.
			promptLabel.Text = Prompt;
			valueComboBox.Properties.TextEditStyle = AllowCustomValue ? TextEditStyles.Standard : TextEditStyles.DisableTextEditor;
			valueComboBox.Properties.Items.Clear();
			if (DataSource != null)
			{
				foreach (object item in DataSource)
				{
					valueComboBox.Properties.Items.Add(item);
				}
			}
			valueComboBox.EditValue = SelectedValue;
			valueComboBox.Focus();
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			object value = valueComboBox.EditValue;
			if (value is string text)
			{
				value = text.Trim();
			}
			if (!AllowEmpty && (value == null || value as string == string.Empty))
			{
				MessageBox.Show(string.Format(Localize(ResourceStrings.GetString(171438)), Prompt), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			SelectedValue = value;
			DialogResult = DialogResult.OK;
		}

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
			promptLabel = new LabelControl();
			valueComboBox = new ComboBoxEdit();
			okButton = new SimpleButton();
			cancelButton = new SimpleButton();
			SuspendLayout();
			promptLabel.Location = new Point(12, 15);
			promptLabel.Name = "promptLabel";
			promptLabel.Size = new Size(360, 14);
			valueComboBox.Location = new Point(12, 35);
			valueComboBox.Name = "valueComboBox";
			valueComboBox.Size = new Size(360, 20);
			valueComboBox.TabIndex = 0;
			okButton.Location = new Point(216, 70);
			okButton.Name = "okButton";
			okButton.Size = new Size(75, 25);
			okButton.TabIndex = 1;
			okButton.Text = "OK";
			okButton.Click += new EventHandler(OkButton_Click);
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(297, 70);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new Size(75, 25);
			cancelButton.TabIndex = 2;
			cancelButton.Text = "Cancel";
			AcceptButton = okButton;
			CancelButton = cancelButton;
			ClientSize = new Size(384, 107);
			Controls.Add(promptLabel);
			Controls.Add(valueComboBox);
			Controls.Add(okButton);
			Controls.Add(cancelButton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ComboLookupForm";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
		}
	}
}
