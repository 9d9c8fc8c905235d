/*
 * A modal DevExpress form that asks for one line of text plus a yes/no choice. The caller sets the
 * label, value and checkbox properties before showing it, and OnShown copies them into the
 * controls. On OK, bSureBut_Click checks the trimmed text for emptiness and then against the
 * optional CheckFunc, writes TextValue and BoolValue back, and closes. ControlTextBoxEnable and
 * EnableOrDisableOnChecked let the checkbox decide whether the text box is editable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace App
{
	public sealed class InputDialog2 : DevExpress.XtraEditors.XtraForm
	{
		private bool boolValue;

		private bool controlTextBoxEnable;

		private bool enableOrDisableOnChecked;

		/// <summary>
		/// Optional extra validation that receives the trimmed, non-empty text; null skips it.
		/// </summary>
		private Func<string, bool> checkFunc;

		private IContainer components;

		private SimpleButton bSureBut;

		private SimpleButton bCancelBut;

		private LabelControl labTextLabel;

		private TextEdit EditTextValue;

		private CheckEdit bCheckEdit;

		private string textLabel = string.Empty;

		private string textValue = string.Empty;

		private string boolLabel = string.Empty;

		public string TextLabel
		{
			get
			{
				return textLabel;
			}
			set
			{
				textLabel = value;
			}
		}

		/// <summary>
		/// Read once when the form is shown and replaced only by a successful OK click, so after
		/// cancel it still holds the caller's value.
		/// </summary>
		public string TextValue
		{
			get
			{
				return textValue;
			}
			set
			{
				textValue = value;
			}
		}

		public string BoolLabel
		{
			get
			{
				return boolLabel;
			}
			set
			{
				boolLabel = value;
			}
		}

		/// <summary>
		/// Sets the initial check state on show and is overwritten only when OK passes validation.
		/// </summary>
		public bool BoolValue
		{
			get
			{
				return boolValue;
			}
			set
			{
				boolValue = value;
			}
		}

		public bool ControlTextBoxEnable
		{
			get
			{
				return controlTextBoxEnable;
			}
			set
			{
				controlTextBoxEnable = value;
			}
		}

		public bool EnableOrDisableOnChecked
		{
			get
			{
				return enableOrDisableOnChecked;
			}
			set
			{
				enableOrDisableOnChecked = value;
			}
		}

		public Func<string, bool> CheckFunc
		{
			get
			{
				return checkFunc;
			}
			set
			{
				checkFunc = value;
			}
		}

		public InputDialog2()
		{
			InitializeComponent();
			SingletonHolder682.Invoke(this, SingletonHolder0036.Invoke());
			DialogResult = (DialogResult)EmbeddedPayload.ReadInt32(82076);
			// Runs after InitializeComponent so the localized button captions replace the texts
			// assigned there.
			InitializeButtonTexts();
		}

		protected void InitializeButtonTexts()
		{
			bSureBut.Text = Localize(ResourceStrings.GetString(47543));
			bCancelBut.Text = Localize(ResourceStrings.GetString(19071));
		}

		private static string Localize(string text)
		{
			return InstanceHolder0735.Invoke(Localizer.Current, text);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Captions and values are copied to the controls on show, so set the properties before
			// ShowDialog.
			labTextLabel.Text = TextLabel;
			EditTextValue.Properties.ReadOnly = EmbeddedPayload.ReadInt32(81896) != 0;
			EditTextValue.Text = TextValue ?? string.Empty;
			EditTextValue.Focus();
			bCheckEdit.Text = BoolLabel;
			// Setting Checked raises CheckedChanged only when the state changes, so the enable
			// rule is also applied to the initial state directly.
			bCheckEdit.Checked = BoolValue;
			bCheckEdit_CheckedChanged(bCheckEdit, EventArgs.Empty);
		}

		private void bCheckEdit_CheckedChanged(object sender, EventArgs e)
		{
			// With ControlTextBoxEnable false, ticking the box never changes whether the text can
			// be edited.
			if (ControlTextBoxEnable)
			{
				// The box is enabled only while the checkbox state equals
				// EnableOrDisableOnChecked, so true enables it when checked and false enables it
				// when unchecked.
				EditTextValue.Enabled = EnableOrDisableOnChecked == bCheckEdit.Checked;
			}
		}

		private void bSureBut_Click(object sender, EventArgs e)
		{
			// Trimmed first so input of only spaces counts as empty and gets the warning instead
			// of closing the dialog.
			string text = EditTextValue.Text.Trim();
			if (string.IsNullOrEmpty(text))
			{
				MessageBox.Show(string.Format(Localize(ResourceStrings.GetString(171438)), TextLabel), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(81900), (MessageBoxIcon)EmbeddedPayload.ReadInt32(81904));
				return;
			}
			// A caller check that returns false keeps the dialog open with no message here, so the
			// check must show its own feedback.
			if (CheckFunc != null && !CheckFunc(text))
			{
				return;
			}
			// The value is read and trimmed again from EditValue rather than reusing the checked
			// text, so both should agree.
			TextValue = ((string)EditTextValue.EditValue).Trim();
			BoolValue = bCheckEdit.Checked;
			// Setting DialogResult is what closes the modal dialog; the early returns leave it
			// open.
			DialogResult = (DialogResult)EmbeddedPayload.ReadInt32(81908);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the five controls and wires the Click and CheckedChanged handlers. bSureBut
		/// becomes AcceptButton, so Enter runs the same validation as clicking it. bCancelBut
		/// becomes CancelButton, so Esc presses it. BeginInit/EndInit and
		/// SuspendLayout/ResumeLayout bracket the property setup so the editors and layout apply it
		/// as one batch.
		/// </summary>
		private void InitializeComponent()
		{
			bSureBut = new SimpleButton();
			bCancelBut = new SimpleButton();
			labTextLabel = new LabelControl();
			EditTextValue = new TextEdit();
			bCheckEdit = new CheckEdit();
			((ISupportInitialize)EditTextValue.Properties).BeginInit();
			((ISupportInitialize)bCheckEdit.Properties).BeginInit();
			SuspendLayout();
			bSureBut.Anchor = (AnchorStyles)EmbeddedPayload.ReadInt32(81912);
			bSureBut.Location = new Point(EmbeddedPayload.ReadInt32(81916), EmbeddedPayload.ReadInt32(81920));
			bSureBut.Name = ResourceStrings.GetString(14969);
			bSureBut.Size = new Size(EmbeddedPayload.ReadInt32(81924), EmbeddedPayload.ReadInt32(81928));
			bSureBut.TabIndex = EmbeddedPayload.ReadInt32(81932);
			bSureBut.Text = ResourceStrings.GetString(19190);
			bSureBut.Click += new EventHandler(bSureBut_Click);
			bCancelBut.Anchor = (AnchorStyles)EmbeddedPayload.ReadInt32(81936);
			bCancelBut.DialogResult = (DialogResult)EmbeddedPayload.ReadInt32(81940);
			bCancelBut.Location = new Point(EmbeddedPayload.ReadInt32(81944), EmbeddedPayload.ReadInt32(81948));
			bCancelBut.Name = ResourceStrings.GetString(19197);
			bCancelBut.Size = new Size(EmbeddedPayload.ReadInt32(81952), EmbeddedPayload.ReadInt32(81956));
			bCancelBut.TabIndex = EmbeddedPayload.ReadInt32(81960);
			bCancelBut.Text = ResourceStrings.GetString(19222);
			labTextLabel.Location = new Point(EmbeddedPayload.ReadInt32(81964), EmbeddedPayload.ReadInt32(81968));
			labTextLabel.Name = ResourceStrings.GetString(65585);
			labTextLabel.Size = new Size(EmbeddedPayload.ReadInt32(81972), EmbeddedPayload.ReadInt32(81976));
			labTextLabel.TabIndex = EmbeddedPayload.ReadInt32(81980);
			labTextLabel.Text = ResourceStrings.GetString(171498);
			EditTextValue.Location = new Point(EmbeddedPayload.ReadInt32(81984), EmbeddedPayload.ReadInt32(81988));
			EditTextValue.Name = ResourceStrings.GetString(74372);
			EditTextValue.Properties.Appearance.Options.UseTextOptions = EmbeddedPayload.ReadInt32(81992) != 0;
			EditTextValue.Properties.Appearance.TextOptions.HAlignment = (HorzAlignment)EmbeddedPayload.ReadInt32(81996);
			EditTextValue.Size = new Size(EmbeddedPayload.ReadInt32(82000), EmbeddedPayload.ReadInt32(82004));
			EditTextValue.TabIndex = EmbeddedPayload.ReadInt32(82008);
			bCheckEdit.Location = new Point(EmbeddedPayload.ReadInt32(82012), EmbeddedPayload.ReadInt32(82016));
			bCheckEdit.Name = ResourceStrings.GetString(64530);
			bCheckEdit.Properties.Caption = ResourceStrings.GetString(171556);
			bCheckEdit.Size = new Size(EmbeddedPayload.ReadInt32(82020), EmbeddedPayload.ReadInt32(82024));
			bCheckEdit.TabIndex = EmbeddedPayload.ReadInt32(82028);
			bCheckEdit.CheckedChanged += new EventHandler(bCheckEdit_CheckedChanged);
			AcceptButton = bSureBut;
			AutoScaleDimensions = new SizeF(EmbeddedPayload.ReadSingle(82032), EmbeddedPayload.ReadSingle(82036));
			AutoScaleMode = (AutoScaleMode)EmbeddedPayload.ReadInt32(82040);
			CancelButton = bCancelBut;
			ClientSize = new Size(EmbeddedPayload.ReadInt32(82044), EmbeddedPayload.ReadInt32(82048));
			Controls.Add(bCheckEdit);
			Controls.Add(EditTextValue);
			Controls.Add(labTextLabel);
			Controls.Add(bCancelBut);
			Controls.Add(bSureBut);
			FormBorderStyle = (FormBorderStyle)EmbeddedPayload.ReadInt32(82052);
			MaximizeBox = EmbeddedPayload.ReadInt32(82056) != 0;
			MinimizeBox = EmbeddedPayload.ReadInt32(82060) != 0;
			Name = ResourceStrings.GetString(15083);
			ShowInTaskbar = EmbeddedPayload.ReadInt32(82064) != 0;
			StartPosition = (FormStartPosition)EmbeddedPayload.ReadInt32(82068);
			Text = ResourceStrings.GetString(74196);
			((ISupportInitialize)EditTextValue.Properties).EndInit();
			((ISupportInitialize)bCheckEdit.Properties).EndInit();
			ResumeLayout(EmbeddedPayload.ReadInt32(82072) != 0);
			PerformLayout();
		}
	}
}
