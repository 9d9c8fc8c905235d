/*
 * A modal DevExpress form that takes a text or numeric value plus an identifier, checks both when
 * OK is clicked, and keeps the results in its properties. OnShown fills the text and id edits from
 * values read off the form. While the auto-id check box is checked, each edit of the text
 * regenerates the id through Localizer.GenerateId. okButton_Click runs a chain of checks that each
 * show a message box, and only the final branch calls DialogResultBinder. InitializeComponent
 * creates and lays out the controls, and ApplyLocalizedTexts then sets their captions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

namespace App
{
	public sealed class TextInputDialog3 : DevExpress.XtraEditors.XtraForm
	{
		private string textLabel;

		private bool isNumeric;

		private string numberMask;

		private string textValue;

		private bool textAllowEmpty;

		private double doubleValue;

		private string idLabel;

		private bool genIdWithTails;

		private string textId;

		/// <summary>
		/// Public field consulted by okButton_Click; when it is null, OK shows the same message as
		/// when it rejects the id, so it must be assigned for the success path to be reachable.
		/// </summary>
		public Func<string, bool> textValidator;

		private IContainer components;

		private SimpleButton okButton;

		private SimpleButton cancelButton;

		private LabelControl textLabelControl;

		private TextEdit textEdit;

		private TextEdit idEdit;

		private LabelControl idLabelControl;

		private CheckEdit autoIdCheckEdit;

		/// <summary>
		/// Field defaults are assigned before InitializeComponent, so the controls created there
		/// exist before any later call touches them.
		/// </summary>
		public TextInputDialog3()
		{
			this.textLabel = string.Empty;
			this.numberMask = ResourceStrings.GetString(48599);
			this.textValue = string.Empty;
			this.idLabel = string.Empty;
			this.genIdWithTails = (EmbeddedPayload.ReadInt32(101596) != 0);
			this.textId = string.Empty;
			this.InitializeComponent();
			SingletonHolder682.Invoke(this, SingletonHolder0036.Invoke());
			DialogResultBinder.Invoke(this, (DialogResult)EmbeddedPayload.ReadInt32(101600));
			// Runs after InitializeComponent, which calls the same StateHolder046 helper on these
			// controls; this later call comes last.
			this.ApplyLocalizedTexts();
		}

		protected void ApplyLocalizedTexts()
		{
			StateHolder046.Apply(this.okButton, Localize(ResourceStrings.GetString(19062)));
			StateHolder046.Apply(this.cancelButton, Localize(ResourceStrings.GetString(19071)));
			StateHolder046.Apply(this.autoIdCheckEdit, Localize(ResourceStrings.GetString(233151)));
		}

		/// <summary>
		/// Passes the current Localizer.Culture along with the key, so the result follows whatever
		/// culture is set at call time.
		/// </summary>
		private static string Localize(string key)
		{
			return InstanceHolder0735.Apply(Localizer.Culture, key);
		}

		public string TextLabel
		{
			get
			{
				return this.textLabel;
			}
			set
			{
				this.textLabel = value;
			}
		}

		public bool IsNumeric
		{
			get
			{
				return this.isNumeric;
			}
			set
			{
				this.isNumeric = value;
			}
		}

		public string NumberMask
		{
			get
			{
				return this.numberMask;
			}
			set
			{
				this.numberMask = value;
			}
		}

		public string TextValue
		{
			get
			{
				return this.textValue;
			}
			set
			{
				this.textValue = value;
			}
		}

		public bool TextAllowEmpty
		{
			get
			{
				return this.textAllowEmpty;
			}
			set
			{
				this.textAllowEmpty = value;
			}
		}

		public double DoubleValue
		{
			get
			{
				return this.doubleValue;
			}
			set
			{
				this.doubleValue = value;
			}
		}

		public string IdLabel
		{
			get
			{
				return this.idLabel;
			}
			set
			{
				this.idLabel = value;
			}
		}

		public bool GenIdWithTails
		{
			get
			{
				return this.genIdWithTails;
			}
			set
			{
				this.genIdWithTails = value;
			}
		}

		public string TextId
		{
			get
			{
				return this.textId;
			}
			set
			{
				this.textId = value;
			}
		}

		/// <summary>
		/// Controls are filled here rather than in the constructor, so values set on the form after
		/// construction but before display are picked up.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			StateHolder046.Apply(this.textLabelControl, InstanceHolder0355.Invoke(this));
			StateHolder046.Apply(this.idLabelControl, InstanceHolder0382.Invoke(this));
			// The numeric branch installs a mask type, a mask string from the form and a flag on
			// the text edit before assigning the display value. The mask is in place first, so the
			// value goes into an already masked editor.
			if (InstanceHolder0076.Invoke(this))
			{
				InstanceHolder104.Apply(InstanceHolder0984.Apply(TextEditPropertiesGetter.Apply(this.textEdit)), (MaskType)EmbeddedPayload.ReadInt32(101336));
				InstanceHolder0065.Apply(InstanceHolder0984.Apply(TextEditPropertiesGetter.Apply(this.textEdit)), InstanceHolder0296.Invoke(this));
				SingletonHolder0336.Apply(InstanceHolder0984.Apply(TextEditPropertiesGetter.Apply(this.textEdit)), EmbeddedPayload.ReadInt32(101340) != 0);
				SingletonHolder0610.Apply(this.textEdit, DisplayValueProvider.Invoke(this));
			}
			else
			{
				SingletonHolder0610.Apply(this.textEdit, (SingletonHolder1264.Invoke(this) ?? string.Empty));
			}
			// The id is generated from the same source as the non-numeric text, with null turned
			// into an empty string, so GenerateId never receives null from this call.
			SingletonHolder0610.Apply(this.idEdit, Localizer.GenerateId(SingletonHolder1264.Invoke(this) ?? string.Empty, SingletonHolder0522.Invoke(this)));
			bool result = Marker001.Apply(this.textEdit);
		}

		private void textEdit_EditValueChanged(object sender, EventArgs e)
		{
			// With the check box cleared, user edits to the id survive later text changes.
			if (CheckEditReader.Apply(this.autoIdCheckEdit))
			{
				SingletonHolder0610.Apply(this.idEdit, Localizer.GenerateId(ControlTextReader.Apply(this.textEdit), SingletonHolder0522.Invoke(this)));
			}
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			string inputText = SingletonHolder922.Apply(ControlTextReader.Apply(this.textEdit));
			// The `as` cast yields null when the id edit holds a non-string value, and TextId is
			// assigned before any check, even when a check later fails.
			TextId = ValueConverter.Apply(this.idEdit) as string;
			// The empty-text check runs only when InstanceHolder1073 reports false; the id checks
			// below always run.
			if (!InstanceHolder1073.Invoke(this))
			{
				if (SingletonHolder059.Invoke(inputText))
				{
					DialogResult dialogResult = InstanceHolder1263.Show(InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(171438)), InstanceHolder0355.Invoke(this)), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(101344), (MessageBoxIcon)EmbeddedPayload.ReadInt32(101348));
					return;
				}
			}
			if (SingletonHolder059.Invoke(InstanceHolder0515.Invoke(this)))
			{
				DialogResult dialogResult2 = InstanceHolder1263.Show(InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(171438)), InstanceHolder0382.Invoke(this)), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(101352), (MessageBoxIcon)EmbeddedPayload.ReadInt32(101356));
			}
			else
			{
				string errorMessage;
				// errorMessage is assigned inside the condition. An error is reported when the
				// string ValidateId returns fails the SingletonHolder059 test, and that string is
				// inserted into the shown message.
				bool hasError = !SingletonHolder059.Invoke(errorMessage = Localizer.ValidateId(InstanceHolder0515.Invoke(this)));
				if (hasError)
				{
					DialogResult dialogResult3 = InstanceHolder1263.Show(SingletonHolder1404.Invoke(Localize(ResourceStrings.GetString(233170)), InstanceHolder0382.Invoke(this), errorMessage), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(101360), (MessageBoxIcon)EmbeddedPayload.ReadInt32(101364));
				}
				else
				{
					if (this.textValidator == null || !InstanceHolder120.Apply(this.textValidator, InstanceHolder0515.Invoke(this)))
					{
						DialogResult dialogResult4 = InstanceHolder1263.Show(InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(233203)), InstanceHolder0382.Invoke(this)), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(101368), (MessageBoxIcon)EmbeddedPayload.ReadInt32(101372));
					}
					else
					{
						if (InstanceHolder0076.Invoke(this))
						{
							// Unboxing cast: the text edit's value must be a boxed double,
							// otherwise an InvalidCastException (or NullReferenceException for
							// null) is thrown before DialogResultBinder runs.
							InstanceHolder0656.Invoke(this, (double)ValueConverter.Apply(this.textEdit));
							DialogResultBinder.Invoke(this, (DialogResult)EmbeddedPayload.ReadInt32(101376));
						}
						else
						{
							TextIdSetter.Invoke(this, SingletonHolder922.Apply((string)ValueConverter.Apply(this.textEdit)));
							DialogResultBinder.Invoke(this, (DialogResult)EmbeddedPayload.ReadInt32(101380));
						}
					}
				}
			}
		}

		/// <summary>
		/// The components container is disposed only on an explicit dispose and only when it
		/// exists; base.Dispose always runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					SingletonHolder0096.Apply(this.components);
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the seven controls, sets their layout and properties, wires okButton_Click and
		/// textEdit_EditValueChanged, and adds them to the form. The Holder041 and
		/// SingletonHolder58 calls bracket the property setup of the two text edits and the check
		/// box.
		/// </summary>
		private void InitializeComponent()
		{
			this.okButton = SingletonHolder0922.Invoke();
			this.cancelButton = SingletonHolder0922.Invoke();
			this.textLabelControl = SingletonHolder1252.Invoke();
			this.textEdit = TextEditFactory.Invoke();
			this.idEdit = TextEditFactory.Invoke();
			this.idLabelControl = SingletonHolder1252.Invoke();
			this.autoIdCheckEdit = SingletonHolder0524.Invoke();
			Holder041.Apply(TextEditPropertiesGetter.Apply(this.textEdit));
			Holder041.Apply(TextEditPropertiesGetter.Apply(this.idEdit));
			Holder041.Apply(InstanceHolder0815.Apply(this.autoIdCheckEdit));
			LayoutSuspender.Invoke(this);
			SingletonHolder1296.Apply(this.okButton, (AnchorStyles)EmbeddedPayload.ReadInt32(101384));
			LocationSetter.Apply(this.okButton, new Point(EmbeddedPayload.ReadInt32(101388), EmbeddedPayload.ReadInt32(101392)));
			InstanceHolder041.Apply(this.okButton, ResourceStrings.GetString(14969));
			InstanceHolder0722.Apply(this.okButton, new Size(EmbeddedPayload.ReadInt32(101396), EmbeddedPayload.ReadInt32(101400)));
			StateHolder115.Apply(this.okButton, EmbeddedPayload.ReadInt32(101404));
			StateHolder046.Apply(this.okButton, ResourceStrings.GetString(19190));
			InstanceHolder0275.Apply(this.okButton, new EventHandler(this.okButton_Click));
			SingletonHolder1296.Apply(this.cancelButton, (AnchorStyles)EmbeddedPayload.ReadInt32(101408));
			ButtonDialogResultSetter.Apply(this.cancelButton, (DialogResult)EmbeddedPayload.ReadInt32(101412));
			LocationSetter.Apply(this.cancelButton, new Point(EmbeddedPayload.ReadInt32(101416), EmbeddedPayload.ReadInt32(101420)));
			InstanceHolder041.Apply(this.cancelButton, ResourceStrings.GetString(19197));
			InstanceHolder0722.Apply(this.cancelButton, new Size(EmbeddedPayload.ReadInt32(101424), EmbeddedPayload.ReadInt32(101428)));
			StateHolder115.Apply(this.cancelButton, EmbeddedPayload.ReadInt32(101432));
			StateHolder046.Apply(this.cancelButton, ResourceStrings.GetString(19222));
			LocationSetter.Apply(this.textLabelControl, new Point(EmbeddedPayload.ReadInt32(101436), EmbeddedPayload.ReadInt32(101440)));
			InstanceHolder041.Apply(this.textLabelControl, ResourceStrings.GetString(65585));
			InstanceHolder0722.Apply(this.textLabelControl, new Size(EmbeddedPayload.ReadInt32(101444), EmbeddedPayload.ReadInt32(101448)));
			StateHolder115.Apply(this.textLabelControl, EmbeddedPayload.ReadInt32(101452));
			StateHolder046.Apply(this.textLabelControl, ResourceStrings.GetString(171498));
			LocationSetter.Apply(this.textEdit, new Point(EmbeddedPayload.ReadInt32(101456), EmbeddedPayload.ReadInt32(101460)));
			InstanceHolder041.Apply(this.textEdit, ResourceStrings.GetString(74372));
			HarborPivot.Apply(InstanceHolder1214.Apply(InstanceHolder0332.Apply(TextEditPropertiesGetter.Apply(this.textEdit))), EmbeddedPayload.ReadInt32(101464) != 0);
			Holder49.Apply(FrostVault.Apply(InstanceHolder0332.Apply(TextEditPropertiesGetter.Apply(this.textEdit))), (DevExpress.Utils.HorzAlignment)EmbeddedPayload.ReadInt32(101468));
			InstanceHolder0722.Apply(this.textEdit, new Size(EmbeddedPayload.ReadInt32(101472), EmbeddedPayload.ReadInt32(101476)));
			StateHolder115.Apply(this.textEdit, EmbeddedPayload.ReadInt32(101480));
			SingletonHolder424.Apply(this.textEdit, new EventHandler(this.textEdit_EditValueChanged));
			LocationSetter.Apply(this.idEdit, new Point(EmbeddedPayload.ReadInt32(101484), EmbeddedPayload.ReadInt32(101488)));
			InstanceHolder041.Apply(this.idEdit, ResourceStrings.GetString(53187));
			InstanceHolder0065.Apply(InstanceHolder0984.Apply(TextEditPropertiesGetter.Apply(this.idEdit)), ResourceStrings.GetString(53206));
			InstanceHolder104.Apply(InstanceHolder0984.Apply(TextEditPropertiesGetter.Apply(this.idEdit)), (MaskType)EmbeddedPayload.ReadInt32(101492));
			InstanceHolder0722.Apply(this.idEdit, new Size(EmbeddedPayload.ReadInt32(101496), EmbeddedPayload.ReadInt32(101500)));
			StateHolder115.Apply(this.idEdit, EmbeddedPayload.ReadInt32(101504));
			LocationSetter.Apply(this.idLabelControl, new Point(EmbeddedPayload.ReadInt32(101508), EmbeddedPayload.ReadInt32(101512)));
			InstanceHolder041.Apply(this.idLabelControl, ResourceStrings.GetString(233274));
			InstanceHolder0722.Apply(this.idLabelControl, new Size(EmbeddedPayload.ReadInt32(101516), EmbeddedPayload.ReadInt32(101520)));
			StateHolder115.Apply(this.idLabelControl, EmbeddedPayload.ReadInt32(101524));
			StateHolder046.Apply(this.idLabelControl, ResourceStrings.GetString(53248));
			SingletonHolder0610.Apply(this.autoIdCheckEdit, (EmbeddedPayload.ReadInt32(101528) != 0));
			LocationSetter.Apply(this.autoIdCheckEdit, new Point(EmbeddedPayload.ReadInt32(101532), EmbeddedPayload.ReadInt32(101536)));
			InstanceHolder041.Apply(this.autoIdCheckEdit, ResourceStrings.GetString(233321));
			CheckedStateSetter.Apply(InstanceHolder0815.Apply(this.autoIdCheckEdit), ResourceStrings.GetString(233358));
			InstanceHolder0722.Apply(this.autoIdCheckEdit, new Size(EmbeddedPayload.ReadInt32(101540), EmbeddedPayload.ReadInt32(101544)));
			StateHolder115.Apply(this.autoIdCheckEdit, EmbeddedPayload.ReadInt32(101548));
			SingletonHolder55.Invoke(this, this.okButton);
			InstanceHolder0522.Invoke(this, new SizeF(EmbeddedPayload.ReadSingle(101552), EmbeddedPayload.ReadSingle(101556)));
			SingletonHolder0687.Invoke(this, (AutoScaleMode)EmbeddedPayload.ReadInt32(101560));
			SingletonHolder1276.Invoke(this, this.cancelButton);
			Holder130.Invoke(this, new Size(EmbeddedPayload.ReadInt32(101564), EmbeddedPayload.ReadInt32(101568)));
			StateHolder036.Apply(ControlsAccessor2.Invoke(this), this.autoIdCheckEdit);
			StateHolder036.Apply(ControlsAccessor2.Invoke(this), this.idEdit);
			StateHolder036.Apply(ControlsAccessor2.Invoke(this), this.idLabelControl);
			StateHolder036.Apply(ControlsAccessor2.Invoke(this), this.textEdit);
			StateHolder036.Apply(ControlsAccessor2.Invoke(this), this.textLabelControl);
			StateHolder036.Apply(ControlsAccessor2.Invoke(this), this.cancelButton);
			StateHolder036.Apply(ControlsAccessor2.Invoke(this), this.okButton);
			InstanceHolder0703.Invoke(this, (FormBorderStyle)EmbeddedPayload.ReadInt32(101572));
			MaximizeBoxSetter.Invoke(this, EmbeddedPayload.ReadInt32(101576) != 0);
			InstanceHolder030.Invoke(this, EmbeddedPayload.ReadInt32(101580) != 0);
			InstanceHolder041.Invoke(this, ResourceStrings.GetString(15083));
			StateHolder020.Invoke(this, EmbeddedPayload.ReadInt32(101584) != 0);
			InstanceHolder1344.Invoke(this, (FormStartPosition)EmbeddedPayload.ReadInt32(101588));
			StateHolder046.Apply(this, ResourceStrings.GetString(74196));
			SingletonHolder58.Apply(TextEditPropertiesGetter.Apply(this.textEdit));
			SingletonHolder58.Apply(TextEditPropertiesGetter.Apply(this.idEdit));
			SingletonHolder58.Apply(InstanceHolder0815.Apply(this.autoIdCheckEdit));
			SingletonHolder1119.Invoke(this, EmbeddedPayload.ReadInt32(101592) != 0);
			SingletonHolder1344.Invoke(this);
		}
	}
}
