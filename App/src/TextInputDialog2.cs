/*
 * A modal two-field input dialog: the caller sets each field's label, numeric flag, starting value
 * and allow-empty flag, then shows the form. OnShown copies these settings into the labels and
 * editors, and switches an editor to a numeric mask built from NumberMask when its flag is set. On
 * OK, empty fields that are not allowed raise a warning and keep the dialog open. Otherwise the
 * values are written back to DoubleValue/TextValue (and their second-field twins), and
 * DialogResult becomes OK. Cancel closes the form through the button's own Cancel result.
 */
namespace App
{
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
public sealed class TextInputDialog2 : DevExpress.XtraEditors.XtraForm {
		public TextInputDialog2 () {
			InitializeComponent () ;
			Localizer.Translate(this, Localizer.CurrentLanguage) ;
			// The OK button carries no DialogResult of its own, so the form closes with OK only
			// when OkButton_Click assigns it after validation.
			this.DialogResult = System.Windows.Forms.DialogResult.None;
			// Runs after Translate, so these button texts replace whatever the translation put on
			// the buttons.
			ApplyButtonTexts () ;
		}
		protected void ApplyButtonTexts () {
			okButton . Text = Localize ( ResourceStrings . GetString ( 19062 ) ) ;
			cancelButton . Text = Localize ( ResourceStrings . GetString ( 19071 ) ) ;
		}
		/// <summary>
		/// The ResourceStrings value is used as a key into the localizer's ResourceManager, which
		/// returns null for a key it does not hold.
		/// </summary>
		private static string Localize ( string text ) {
			return Localizer . ResourceManager . GetString ( text ) ;
		}
		/// <summary>
		/// Текст подписи для вводимого значения.
		/// </summary>
public string TextLabel {
			get {
				return textLabel;
			}
			set {
				textLabel = value;
			}
		}			
private string textLabel = string.Empty;
		/// <summary>
		/// Параметр, вводится @true, если вводимый текст обязательно должна быть цифрой.
		/// </summary>
		public bool IsNumeric {
			get {
				return isNumeric ;
			}
			set {
				isNumeric = value ;
			}
		}	
private bool isNumeric;
		/// <summary>
		/// Текстовое представление вводимого значения
		/// </summary>
public string TextValue {
			get {
				return textValue;
			}
			set {
				textValue = value ;
			}
		}			
private string textValue = string.Empty;
		/// <summary>
		/// Разрешить пустое значение.
		/// </summary>
		public bool TextAllowEmpty {
			get {
				return textAllowEmpty ;
			}
			set {
				textAllowEmpty = value ;
			}
		}	
private bool textAllowEmpty;
		/// <summary>
		/// Вводимое значение.
		/// </summary>
		public double DoubleValue {
			get {
				return doubleValue ;
			}
			set {
				doubleValue = value ;
			}
		}			
private double doubleValue;
		/// <summary>
		/// Текст подписи для второго вводимого значения.
		/// </summary>
public string TextLabel2 {
			get {
				return textLabel2;
			}
			set {
				textLabel2 = value ;
			}
		}			
private string textLabel2 = string.Empty;
		/// <summary>
		/// Параметр, вводится @true, если вводимый текст обязательно должна быть цифрой.
		/// </summary>
		public bool IsNumeric2 {
			get {
				return isNumeric2;
			}
			set {
				isNumeric2 = value ;
			}
		}			
private bool isNumeric2;
		/// <summary>
		/// Текстовое представление второго вводимого значения. Например сумма/валюта
		/// </summary>
public string TextValue2 {
			get {
				return textValue2;
			}
			set {
				textValue2 = value ;
			}
		}			
private string textValue2 = string.Empty;
		/// <summary>
		/// Разрешить пустое значение.
		/// </summary>
		public bool Text2AllowEmpty {
			get {
				return text2AllowEmpty;
			}
			set {
				text2AllowEmpty = value ;
			}
		}			
private bool text2AllowEmpty;
		/// <summary>
		/// Второе вводимое значение.
		/// </summary>
		public double DoubleValue2 {
			get {
				return doubleValue2;
			}
			set {
				doubleValue2 = value ;
			}
		}			
private double doubleValue2;
		/// <summary>
		/// Строка маски для ввода в поле значения.
		/// </summary>
		public string NumberMask {
			get {
				return numberMask ;
			}
			set {
				numberMask = value ;
			}
		}	
/// <summary>
/// The default mask is read once per instance at construction; callers may replace it before
/// showing, and both numeric fields share it.
/// </summary>
private string numberMask = ResourceStrings.GetString(48599);
		/// <summary>
		/// Отработка по событию получения фокуса формой.
		/// </summary>	
		/// <param name="e"></param>
		protected override void OnShown(EventArgs e)
		{
			// The properties are read only here, so they must be set before the form is shown;
			// later changes never reach the editors.
			base.OnShown(e);
			valueLabel . Text = TextLabel ;
			value2Label . Text = TextLabel2 ;
			if ( IsNumeric ) 
			{
				// With UseMaskAsDisplayFormat the mask also formats the value while the editor is
				// not focused, and EditValue is seeded with the double rather than text.
				valueEdit . Properties . Mask . MaskType = MaskType . Numeric ;
				valueEdit . Properties . Mask . EditMask = NumberMask ;
				valueEdit . Properties . Mask . UseMaskAsDisplayFormat = true ;
				valueEdit . EditValue = DoubleValue ;
			}
			else valueEdit . EditValue = TextValue ?? string . Empty ;
			if ( IsNumeric2 )
			{
				value2Edit . Properties . Mask . MaskType = MaskType . Numeric ;
				value2Edit . Properties . Mask . EditMask = NumberMask ;
				value2Edit . Properties . Mask . UseMaskAsDisplayFormat = true ;
				value2Edit . EditValue = DoubleValue2 ;
			}
			else value2Edit . EditValue = TextValue2 ?? string . Empty ;
			// Puts the caret in the first field, matching its TabIndex of 0.
			valueEdit . Focus ();
		}
		/// <summary>
		/// Отработка по событию клика на кпопке "ОК".
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OkButton_Click ( object sender , EventArgs e )
		{
			// Trimming makes a whitespace-only entry count as empty: "   " becomes "" and fails
			// the check below when empty input is not allowed.
			string text = valueEdit . Text . Trim ( ) ; 
			string text2	= value2Edit . Text . Trim ( ) ;
			if ( ! TextAllowEmpty ) 
			{
				if ( string . IsNullOrEmpty ( text ) ) 
				{
					// The message is formatted with the field's own label; returning leaves
					// DialogResult at None, so the dialog stays open for correction.
					XtraMessageBox . Show ( string . Format ( Localize ( ResourceStrings . GetString ( 171438 ) ) , TextLabel ) , Localize ( ResourceStrings . GetString ( 11312 ) ) , MessageBoxButtons . OK , MessageBoxIcon . Warning ) ;
					return;
				}
			}
			// The second field is checked only after the first passes, so one click shows at most
			// one warning.
			if ( ! Text2AllowEmpty )
			{
				if ( string . IsNullOrEmpty ( text2 ) ) 
				{
					XtraMessageBox . Show ( string . Format ( Localize ( ResourceStrings . GetString ( 171438 ) ) , TextLabel2 ) , Localize ( ResourceStrings . GetString ( 11312 ) ) , MessageBoxButtons . OK , MessageBoxIcon . Warning ) ; 				
					return;
				}
			}
			// A numeric field is converted to double from whatever number or null the editor
			// holds, and a text field is cast to string. The value is taken from EditValue, not from the
			// trimmed text checked above, so a text result is trimmed again here.
			if ( IsNumeric ) DoubleValue = Convert . ToDouble ( valueEdit . EditValue ) ; else TextValue = ( ( string ) valueEdit . EditValue ) . Trim ( ) ;
			if ( IsNumeric2 ) DoubleValue2 = Convert . ToDouble ( value2Edit . EditValue ) ; else TextValue2 = ( ( string ) value2Edit . EditValue ) . Trim ( ) ;
			// Assigning DialogResult on a modal form closes it and hands OK back to the ShowDialog
			// caller.
			this . DialogResult = System . Windows . Forms . DialogResult . OK ;
		}
		/// <summary>
		/// Освобождение занятых ресурсов.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The container stays null unless components are added to it, hence the guard
				// before disposing.
				if(components!=null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
private System.ComponentModel.IContainer components = null;
		private SimpleButton okButton ;
		private SimpleButton cancelButton ;
		private LabelControl valueLabel ;
		private TextEdit valueEdit ;
		private LabelControl value2Label ;
		private TextEdit value2Edit ;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.okButton = new DevExpress.XtraEditors.SimpleButton();
			this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
			this.valueLabel = new DevExpress.XtraEditors.LabelControl();
			this.valueEdit = new DevExpress.XtraEditors.TextEdit();
			this.value2Label = new DevExpress.XtraEditors.LabelControl();
			this.value2Edit = new DevExpress.XtraEditors.TextEdit();
			((System.ComponentModel.ISupportInitialize)(this.valueEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.value2Edit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(220, 78);
			this.okButton.Name = ResourceStrings.GetString(14969);
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 2;
			this.okButton.Text = ResourceStrings.GetString(19190);
			this.okButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(301, 78);
			this.cancelButton.Name = ResourceStrings.GetString(19197);
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = ResourceStrings.GetString(19222);
			// 
			// valueLabel
			// 
			this.valueLabel.Location = new System.Drawing.Point(12, 15);
			this.valueLabel.Name = ResourceStrings.GetString(65585);
			this.valueLabel.Size = new System.Drawing.Size(120, 13);
			this.valueLabel.TabIndex = 4;
			this.valueLabel.Text = ResourceStrings.GetString(171498);
			// 
			// valueEdit
			// 
			this.valueEdit.Location = new System.Drawing.Point(138, 12);
			this.valueEdit.Name = ResourceStrings.GetString(74372);
			this.valueEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.valueEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.valueEdit.Size = new System.Drawing.Size(238, 20);
			this.valueEdit.TabIndex = 0;
			// 
			// value2Label
			// 
			this.value2Label.Location = new System.Drawing.Point(12, 41);
			this.value2Label.Name = ResourceStrings.GetString(180801);
			this.value2Label.Size = new System.Drawing.Size(120, 13);
			this.value2Label.TabIndex = 5;
			this.value2Label.Text = ResourceStrings.GetString(171498);
			// 
			// value2Edit
			// 
			this.value2Edit.Location = new System.Drawing.Point(138, 38);
			this.value2Edit.Name = ResourceStrings.GetString(180836);
			this.value2Edit.Properties.Appearance.Options.UseTextOptions = true;
			this.value2Edit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.value2Edit.Size = new System.Drawing.Size(238, 20);
			this.value2Edit.TabIndex = 1;
			// 
			// TextInputDialog2
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(388, 113);
			this.Controls.Add(this.value2Edit);
			this.Controls.Add(this.value2Label);
			this.Controls.Add(this.valueEdit);
			this.Controls.Add(this.valueLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = ResourceStrings.GetString(15083);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = ResourceStrings.GetString(74196);
			((System.ComponentModel.ISupportInitialize)(this.valueEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.value2Edit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
