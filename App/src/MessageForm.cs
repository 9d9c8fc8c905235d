using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace App
{
	/// <summary>
	/// Shows a longer message: a title line above a read-only text box holding Content, and a
	/// button that closes the form.
	/// </summary>
	public sealed class MessageForm : XtraForm
	{
		private System.ComponentModel.IContainer components;

		private LabelControl titleLabel;

		private MemoEdit contentMemo;

		private SimpleButton closeButton;

		public string Title { get; set; } = string.Empty;

		public string Content { get; set; } = string.Empty;

		public MessageForm()
		{
			InitializeComponent();
			closeButton.Text = Localizer.Current.Translate(ResourceStrings.GetString(19062));
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			titleLabel.Text = Title;
			contentMemo.Text = Content;
			closeButton.Focus();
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
			contentMemo = new MemoEdit();
			closeButton = new SimpleButton();
			SuspendLayout();
			titleLabel.Dock = DockStyle.Top;
			titleLabel.Name = "titleLabel";
			titleLabel.Padding = new Padding(6);
			titleLabel.Size = new Size(464, 26);
			contentMemo.Dock = DockStyle.Fill;
			contentMemo.Name = "contentMemo";
			contentMemo.Properties.ReadOnly = true;
			contentMemo.TabIndex = 1;
			closeButton.DialogResult = DialogResult.OK;
			closeButton.Dock = DockStyle.Bottom;
			closeButton.Name = "closeButton";
			closeButton.Size = new Size(464, 28);
			closeButton.TabIndex = 0;
			closeButton.Text = "OK";
			AcceptButton = closeButton;
			CancelButton = closeButton;
			ClientSize = new Size(464, 320);
			Controls.Add(contentMemo);
			Controls.Add(closeButton);
			Controls.Add(titleLabel);
			MinimizeBox = false;
			Name = "MessageForm";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ResumeLayout(false);
		}
	}
}
