using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace App
{
	/// <summary>
	/// Edits a list of strings, one per line, under a caption (TitleStr). SetParam fills the
	/// lines before the dialog is shown; after OK, GetParam returns the non-empty lines, trimmed.
	/// </summary>
	public sealed class TextInputDialog : XtraForm
	{
		private System.ComponentModel.IContainer components;

		private LabelControl titleLabel;

		private MemoEdit linesMemo;

		private SimpleButton okButton;

		private SimpleButton cancelButton;

		private string[] lines = new string[0];

		public string TitleStr { get; set; } = string.Empty;

		/// <summary>
		/// False makes OK refuse a list with no line.
		/// </summary>
		public bool AllowEmpty { get; set; } = true;

		public TextInputDialog()
		{
			InitializeComponent();
			okButton.Text = Localize(ResourceStrings.GetString(19062));
			cancelButton.Text = Localize(ResourceStrings.GetString(19071));
		}

		private static string Localize(string text)
		{
			return Localizer.Current.Translate(text);
		}

		public void SetParam(string[] values)
		{
			lines = values ?? new string[0];
		}

		public string[] GetParam()
		{
			return lines;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			titleLabel.Text = TitleStr;
			linesMemo.Text = string.Join(Environment.NewLine, lines.Select(line => line ?? string.Empty));
			linesMemo.Focus();
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			string[] values = linesMemo.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(line => line.Trim()).Where(line => line.Length > 0).ToArray();
			if (!AllowEmpty && values.Length == 0)
			{
				MessageBox.Show(string.Format(Localize(ResourceStrings.GetString(171438)), TitleStr), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			lines = values;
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
			titleLabel = new LabelControl();
			linesMemo = new MemoEdit();
			okButton = new SimpleButton();
			cancelButton = new SimpleButton();
			SuspendLayout();
			titleLabel.Location = new Point(12, 12);
			titleLabel.Name = "titleLabel";
			titleLabel.Size = new Size(360, 14);
			linesMemo.Location = new Point(12, 32);
			linesMemo.Name = "linesMemo";
			linesMemo.Size = new Size(360, 200);
			linesMemo.TabIndex = 0;
			okButton.Location = new Point(216, 242);
			okButton.Name = "okButton";
			okButton.Size = new Size(75, 25);
			okButton.TabIndex = 1;
			okButton.Text = "OK";
			okButton.Click += new EventHandler(OkButton_Click);
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(297, 242);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new Size(75, 25);
			cancelButton.TabIndex = 2;
			cancelButton.Text = "Cancel";
			CancelButton = cancelButton;
			ClientSize = new Size(384, 279);
			Controls.Add(titleLabel);
			Controls.Add(linesMemo);
			Controls.Add(okButton);
			Controls.Add(cancelButton);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "TextInputDialog";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
		}
	}
}
