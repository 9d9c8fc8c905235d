/*
 * Dialog for editing a text markup's font, height, colours and text. Before showing it, the caller
 * sets IsAddNew, Markup and Drawing. OnLoad may pre-adjust colours for a new item. OnShown copies
 * Markup into the editors. okButton_Click validates the height, writes the editor values back into
 * Markup and remembers it per drawing file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace App
{
	public sealed partial class LabelEditorForm : XtraForm
	{

		bool isAddNew;
		public bool IsAddNew
		{
			get
			{
				return isAddNew;
			}
			set
			{
				isAddNew = value;
			}
		}

		Drawing2 drawing = null;
		public Drawing2 Drawing
		{
			get
			{
				return drawing;
			}
			set
			{
				drawing = value;
			}
		}

		ItemRecord markup = null;
		public ItemRecord Markup
		{
			get
			{
				return markup;
			}
			set
			{
				markup = value;
			}
		}

		public LabelEditorForm()
		{
			InitializeComponent();
			SingletonHolder682.Invoke( this, SingletonHolder0036.Invoke() );
			DialogResult = (DialogResult)EmbeddedPayload.ReadInt32(37356);
			ApplyCaptions();
		}

		/// <summary>
		/// Static, so it is shared by every instance. It is keyed by Drawing.FileName and holds a
		/// reference to the last accepted Markup for that file.
		/// </summary>
		protected static Dictionary<string, ItemRecord> MarkupCache = new Dictionary<string, ItemRecord>();

		protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
		{
			// A key matching the stored code runs the OK handler, and the key still goes on to
			// base processing.
			if ( (int)keyData == EmbeddedPayload.ReadInt32(36912) )
				okButton_Click( null, null );
			return base.ProcessCmdKey( ref msg, keyData );
		}

		protected void ApplyCaptions()
		{
			// Overrides the designer captions with localized text on each construction.
			// labelControl3 keeps its designer text.
			groupControl1.Text = Localize( ResourceStrings.GetString(61450) );
			groupControl2.Text = Localize( ResourceStrings.GetString(47104) );
			labelControl5.Text = Localize( ResourceStrings.GetString(74221) );
			labelControl4.Text = Localize( ResourceStrings.GetString(74242) );
			labelControl1.Text = Localize( ResourceStrings.GetString(74261) );
			labelControl2.Text = Localize( ResourceStrings.GetString(74288) );
			okButton.Text = Localize( ResourceStrings.GetString(47543) );
			cancelButton.Text = Localize( ResourceStrings.GetString(19071) );
		}

		static string Localize( string key )
		{
			return Localizer.Instance.GetString( key );
		}

		protected override void OnLoad( EventArgs e )
		{
			base.OnLoad( e );
			FontEdit fontEdit = fontEdit1;
			ComboBoxEdit comboBox = comboBoxEdit1;
			// One stored flag enables or disables both the font and height editors together.
			bool flag = EmbeddedPayload.ReadInt32(36916) != 0;
			comboBox.Enabled = flag;
			fontEdit.Enabled = flag;
			textEdit1.Font = new Font( textEdit1.Font.FontFamily, EmbeddedPayload.ReadSingle(36920) );
			ItemRecord m = null;
			if ( IsAddNew )
			{
				// A new item reuses the colours last accepted for the same file, so OnShown then
				// shows them.
				if ( MarkupCache.TryGetValue( Drawing.FileName, out m ) )
				{
					Markup.BackColor = m.BackColor;
					Markup.ForeColor = m.ForeColor;
				}
				else if ( !Drawing.Background.IsLight )
				{
					// Each channel is subtracted from a stored constant. This overload sets alpha
					// opaque and throws if a result falls outside 0–255.
					Markup.ForeColor = Color.FromArgb(
						EmbeddedPayload.ReadInt32(36924) - Markup.ForeColor.R,
						EmbeddedPayload.ReadInt32(36928) - Markup.ForeColor.G,
						EmbeddedPayload.ReadInt32(36932) - Markup.ForeColor.B );
				}
			}
		}

		protected override void OnShown( EventArgs e )
		{
			base.OnShown( e );
			// New items start from a fixed default font and height rather than Markup's values.
			fontEdit1.EditValue = IsAddNew ? ResourceStrings.GetString(17869) : Markup.FontName;
			comboBoxEdit1.EditValue = IsAddNew ? (object)EmbeddedPayload.ReadDouble(36936) : (object)Markup.TextHeight;
			colorPickEdit1.Color = Markup.ForeColor;
			colorPickEdit2.Color = Markup.BackColor;
			textEdit1.Text = Markup.Text;
			textEdit1.Focus();
		}

		private void okButton_Click( object sender, EventArgs e )
		{
			double height;
			// Parsing uses the current culture. On failure the form stays open and Markup and the
			// cache are left unchanged.
			if( comboBoxEdit1.EditValue == null || !Double.TryParse( comboBoxEdit1.EditValue.ToString(), out height ) )
			{
				XtraMessageBox.Show( Localize( ResourceStrings.GetString(61786) ), Localize( ResourceStrings.GetString(11312) ), (MessageBoxButtons)EmbeddedPayload.ReadInt32(36944), (MessageBoxIcon)EmbeddedPayload.ReadInt32(36948) );
				return;
			}

			// Becomes null if the font editor's value is not a string.
			Markup.FontName = fontEdit1.EditValue as string;
			Markup.TextHeight = height;
			Markup.ForeColor = colorPickEdit1.Color;
			Markup.BackColor = colorPickEdit2.Color;
			Markup.Text = textEdit1.Text;
			MarkupCache[Drawing.FileName] = Markup;
			DialogResult = (DialogResult)EmbeddedPayload.ReadInt32(36952);
		}
	}
}
