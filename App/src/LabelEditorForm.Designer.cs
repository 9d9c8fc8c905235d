using System;
using DevExpress.XtraEditors.Controls;

namespace App
{
	partial class LabelEditorForm
	{
		/// <summary>
		/// Специализированная переменная, необходимая конструктору форм Windows.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором форм Windows

		/// <summary>
		/// Обязательный метод для поддержки конструктора - не изменяйте
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.okButton = new DevExpress.XtraEditors.SimpleButton();
			this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.textEdit1 = new DevExpress.XtraEditors.MemoEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.fontEdit1 = new DevExpress.XtraEditors.FontEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.colorPickEdit1 = new DevExpress.XtraEditors.ColorPickEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.colorPickEdit2 = new DevExpress.XtraEditors.ColorPickEdit();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fontEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorPickEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorPickEdit2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(36956);
			this.okButton.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(36960), EmbeddedPayload.ReadInt32(36964));
			this.okButton.Name = ResourceStrings.GetString(14969);
			this.okButton.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(36968), EmbeddedPayload.ReadInt32(36972));
			this.okButton.TabIndex = EmbeddedPayload.ReadInt32(36976);
			this.okButton.Text = ResourceStrings.GetString(19190);
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedPayload.ReadInt32(36980);
			this.cancelButton.DialogResult = (System.Windows.Forms.DialogResult)EmbeddedPayload.ReadInt32(36984);
			this.cancelButton.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(36988), EmbeddedPayload.ReadInt32(36992));
			this.cancelButton.Name = ResourceStrings.GetString(19197);
			this.cancelButton.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(36996), EmbeddedPayload.ReadInt32(37000));
			this.cancelButton.TabIndex = EmbeddedPayload.ReadInt32(37004);
			this.cancelButton.Text = ResourceStrings.GetString(19222);
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(37008), EmbeddedPayload.ReadInt32(37012));
			this.labelControl1.Name = ResourceStrings.GetString(65585);
			this.labelControl1.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(37016), EmbeddedPayload.ReadInt32(37020));
			this.labelControl1.TabIndex = EmbeddedPayload.ReadInt32(37024);
			this.labelControl1.Text = ResourceStrings.GetString(74337);
			// 
			// textEdit1
			// 
			this.textEdit1.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(37028), EmbeddedPayload.ReadInt32(37032));
			this.textEdit1.Name = ResourceStrings.GetString(74372);
			this.textEdit1.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(37036), EmbeddedPayload.ReadInt32(37040));
			this.textEdit1.TabIndex = EmbeddedPayload.ReadInt32(37044);
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(37048), EmbeddedPayload.ReadInt32(37052));
			this.labelControl2.Name = ResourceStrings.GetString(74397);
			this.labelControl2.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(37056), EmbeddedPayload.ReadInt32(37060));
			this.labelControl2.TabIndex = EmbeddedPayload.ReadInt32(37064);
			this.labelControl2.Text = ResourceStrings.GetString(74452);
			// 
			// comboBoxEdit1
			// 
			this.comboBoxEdit1.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(37068), EmbeddedPayload.ReadInt32(37072));
			this.comboBoxEdit1.Name = ResourceStrings.GetString(61970);
			EditorButton[] comboButtons = new EditorButton[EmbeddedPayload.ReadInt32(37076)];
			comboButtons[EmbeddedPayload.ReadInt32(37080)] = new EditorButton((ButtonPredefines)EmbeddedPayload.ReadInt32(37084));
			this.comboBoxEdit1.Properties.Buttons.AddRange(comboButtons);
			this.comboBoxEdit1.Properties.EditFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedPayload.ReadInt32(37088);
			this.comboBoxEdit1.Properties.DisplayFormat.FormatType = (DevExpress.Utils.FormatType)EmbeddedPayload.ReadInt32(37092);
			this.comboBoxEdit1.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(37096), EmbeddedPayload.ReadInt32(37100));
			this.comboBoxEdit1.TabIndex = EmbeddedPayload.ReadInt32(37104);
			// 
			// fontEdit1
			// 
			this.fontEdit1.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(37108), EmbeddedPayload.ReadInt32(37112));
			this.fontEdit1.Name = ResourceStrings.GetString(62003);
			EditorButton[] fontButtons = new EditorButton[EmbeddedPayload.ReadInt32(37116)];
			fontButtons[EmbeddedPayload.ReadInt32(37120)] = new EditorButton((ButtonPredefines)EmbeddedPayload.ReadInt32(37124));
			this.fontEdit1.Properties.Buttons.AddRange(fontButtons);
			this.fontEdit1.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(37128), EmbeddedPayload.ReadInt32(37132));
			this.fontEdit1.TabIndex = EmbeddedPayload.ReadInt32(37136);
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(37140), EmbeddedPayload.ReadInt32(37144));
			this.labelControl3.Name = ResourceStrings.GetString(62028);
			this.labelControl3.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(37148), EmbeddedPayload.ReadInt32(37152));
			this.labelControl3.TabIndex = EmbeddedPayload.ReadInt32(37156);
			this.labelControl3.Text = ResourceStrings.GetString(74511);
			// 
			// colorPickEdit1
			// 
			this.colorPickEdit1.EditValue = System.Drawing.Color.Empty;
			this.colorPickEdit1.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(37160), EmbeddedPayload.ReadInt32(37164));
			this.colorPickEdit1.Name = ResourceStrings.GetString(56134);
			this.colorPickEdit1.Properties.AutomaticColor = System.Drawing.Color.Black;
			EditorButton[] foreColorButtons = new EditorButton[EmbeddedPayload.ReadInt32(37168)];
			foreColorButtons[EmbeddedPayload.ReadInt32(37172)] = new EditorButton((ButtonPredefines)EmbeddedPayload.ReadInt32(37176));
			this.colorPickEdit1.Properties.Buttons.AddRange(foreColorButtons);
			this.colorPickEdit1.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(37180), EmbeddedPayload.ReadInt32(37184));
			this.colorPickEdit1.TabIndex = EmbeddedPayload.ReadInt32(37188);
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(37192), EmbeddedPayload.ReadInt32(37196));
			this.labelControl4.Name = ResourceStrings.GetString(56185);
			this.labelControl4.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(37200), EmbeddedPayload.ReadInt32(37204));
			this.labelControl4.TabIndex = EmbeddedPayload.ReadInt32(37208);
			this.labelControl4.Text = ResourceStrings.GetString(74520);
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(37212), EmbeddedPayload.ReadInt32(37216));
			this.labelControl5.Name = ResourceStrings.GetString(56273);
			this.labelControl5.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(37220), EmbeddedPayload.ReadInt32(37224));
			this.labelControl5.TabIndex = EmbeddedPayload.ReadInt32(37228);
			this.labelControl5.Text = ResourceStrings.GetString(74535);
			// 
			// colorPickEdit2
			// 
			this.colorPickEdit2.EditValue = System.Drawing.Color.Empty;
			this.colorPickEdit2.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(37232), EmbeddedPayload.ReadInt32(37236));
			this.colorPickEdit2.Name = ResourceStrings.GetString(57020);
			this.colorPickEdit2.Properties.AutomaticColor = System.Drawing.Color.Black;
			EditorButton[] backColorButtons = new EditorButton[EmbeddedPayload.ReadInt32(37240)];
			backColorButtons[EmbeddedPayload.ReadInt32(37244)] = new EditorButton((ButtonPredefines)EmbeddedPayload.ReadInt32(37248));
			this.colorPickEdit2.Properties.Buttons.AddRange(backColorButtons);
			this.colorPickEdit2.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(37252), EmbeddedPayload.ReadInt32(37256));
			this.colorPickEdit2.TabIndex = EmbeddedPayload.ReadInt32(37260);
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.fontEdit1);
			this.groupControl1.Controls.Add(this.colorPickEdit1);
			this.groupControl1.Controls.Add(this.labelControl3);
			this.groupControl1.Controls.Add(this.labelControl4);
			this.groupControl1.Controls.Add(this.comboBoxEdit1);
			this.groupControl1.Controls.Add(this.labelControl5);
			this.groupControl1.Controls.Add(this.colorPickEdit2);
			this.groupControl1.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(37264), EmbeddedPayload.ReadInt32(37268));
			this.groupControl1.Name = ResourceStrings.GetString(63143);
			this.groupControl1.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(37272), EmbeddedPayload.ReadInt32(37276));
			this.groupControl1.TabIndex = EmbeddedPayload.ReadInt32(37280);
			this.groupControl1.Text = ResourceStrings.GetString(61955);
			// 
			// groupControl2
			// 
			this.groupControl2.Controls.Add(this.labelControl1);
			this.groupControl2.Controls.Add(this.labelControl2);
			this.groupControl2.Controls.Add(this.textEdit1);
			this.groupControl2.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(37284), EmbeddedPayload.ReadInt32(37288));
			this.groupControl2.Name = ResourceStrings.GetString(74550);
			this.groupControl2.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(37292), EmbeddedPayload.ReadInt32(37296));
			this.groupControl2.TabIndex = EmbeddedPayload.ReadInt32(37300);
			this.groupControl2.Text = ResourceStrings.GetString(47903);
			// 
			// LabelEditorForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(EmbeddedPayload.ReadSingle(37304), EmbeddedPayload.ReadSingle(37308));
			this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)EmbeddedPayload.ReadInt32(37312);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(EmbeddedPayload.ReadInt32(37316), EmbeddedPayload.ReadInt32(37320));
			this.Controls.Add(this.groupControl2);
			this.Controls.Add(this.groupControl1);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = (System.Windows.Forms.FormBorderStyle)EmbeddedPayload.ReadInt32(37324);
			this.MaximizeBox = EmbeddedPayload.ReadInt32(37328) != 0;
			this.MinimizeBox = EmbeddedPayload.ReadInt32(37332) != 0;
			this.Name = ResourceStrings.GetString(15083);
			this.ShowIcon = EmbeddedPayload.ReadInt32(37336) != 0;
			this.StartPosition = (System.Windows.Forms.FormStartPosition)EmbeddedPayload.ReadInt32(37340);
			this.Text = ResourceStrings.GetString(74583);
			((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fontEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorPickEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorPickEdit2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(EmbeddedPayload.ReadInt32(37344) != 0);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(EmbeddedPayload.ReadInt32(37348) != 0);
			this.groupControl2.PerformLayout();
			this.ResumeLayout(EmbeddedPayload.ReadInt32(37352) != 0);
		}

		#endregion

		private DevExpress.XtraEditors.SimpleButton okButton;
		private DevExpress.XtraEditors.SimpleButton cancelButton;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.MemoEdit textEdit1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
		private DevExpress.XtraEditors.FontEdit fontEdit1;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.ColorPickEdit colorPickEdit1;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.ColorPickEdit colorPickEdit2;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.GroupControl groupControl2;
	}
}
