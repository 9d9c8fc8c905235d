/*
 * Builds the whole settings dialog in one pass. It creates every button, editor, label, separator
 * and the three tab pages, then sets their geometry, limits, captions and initial values, places
 * them on the tabs, and connects okButton, folderEdit and four check boxes to SaveSettings,
 * OnBrowseButtonPressed, OnOptionCheckedChanged and OnLogCheckedChanged. Numeric, enum and boolean
 * settings come from EmbeddedPayload.ReadInt32, or ReadSingle for scaling. Names, captions,
 * tooltips and masks come from ResourceStrings.GetString. The work is bracketed by BeginInit and
 * SuspendLayout calls and their matching EndInit and ResumeLayout calls, so each editor and
 * container applies its changes as a batch.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;

namespace App
{
	public sealed partial class SettingsForm : XtraForm
	{
		/// <summary>
		/// Works only through side effects on the control fields and the form's Controls
		/// collection, and returns nothing. The arguments passed to EmbeddedPayload.ReadInt32 rise
		/// by four with each read, in the order the reads appear. Moving, adding or removing a read
		/// therefore changes which argument each property is tied to.
		/// </summary>
		private void BuildLayout()
		{
			// These five objects are passed only to the long EditorButton constructor for
			// folderEdit. Every other editor button below uses the one-argument constructor that
			// takes just a ButtonPredefines kind.
			EditorButtonImageOptions buttonImageOptions = new EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject buttonAppearance = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject buttonAppearanceHovered = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject buttonAppearancePressed = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject buttonAppearanceDisabled = new DevExpress.Utils.SerializableAppearanceObject();
			// Every control is constructed before any property is set. Later steps refer to other
			// controls: tabControl.SelectedTabPage takes generalTab, and the tab pages add
			// controls created further down this list. Creating them all first means none of those
			// references is still null when it is used.
			this.cancelButton = new SimpleButton();
			this.okButton = new SimpleButton();
			this.cacheModeBox = new ComboBoxEdit();
			this.languageLabel = new LabelControl();
			this.pagesLabel = new LabelControl();
			this.pageCountSpin2 = new SpinEdit();
			this.pageCountLabel = new LabelControl();
			this.maxEntriesSpin = new SpinEdit();
			this.firstSeparator = new SeparatorControl();
			this.marginSpin = new SpinEdit();
			this.folderEdit = new ButtonEdit();
			this.folderLabel = new LabelControl();
			this.marginLabel = new LabelControl();
			this.secondSeparator = new SeparatorControl();
			this.headerLabel = new LabelControl();
			this.enabledCheck = new CheckEdit();
			this.compressCheck = new CheckEdit();
			this.persistCheck = new CheckEdit();
			this.logCheck = new CheckEdit();
			this.modeComboBox = new ComboBoxEdit();
			this.modeLabel = new LabelControl();
			this.titleLabel = new LabelControl();
			this.pageSizeSpin = new SpinEdit();
			this.zoomLabel = new LabelControl();
			this.pageCountSpin = new SpinEdit();
			this.fontLabel = new LabelControl();
			this.fontNameEdit = new TextEdit();
			this.boldCheck = new CheckEdit();
			this.thirdSeparator = new SeparatorControl();
			this.debugCheck = new CheckEdit();
			this.colorLabel = new LabelControl();
			this.spacingLabel = new LabelControl();
			this.spacingSpin = new SpinEdit();
			this.indentSpin = new SpinEdit();
			this.tabControl = new XtraTabControl();
			this.generalTab = new XtraTabPage();
			this.outputLabel = new LabelControl();
			this.fourthSeparator = new SeparatorControl();
			this.outputComboBox = new ComboBoxEdit();
			this.layoutTab = new XtraTabPage();
			this.advancedTab = new XtraTabPage();
			this.autoClearCheck = new CheckEdit();
			this.fifthSeparator = new SeparatorControl();
			this.displayModeGroup = new RadioGroup();
			((ISupportInitialize)(this.cacheModeBox.Properties)).BeginInit();
			((ISupportInitialize)(this.pageCountSpin2.Properties)).BeginInit();
			((ISupportInitialize)(this.maxEntriesSpin.Properties)).BeginInit();
			((ISupportInitialize)(this.firstSeparator)).BeginInit();
			((ISupportInitialize)(this.marginSpin.Properties)).BeginInit();
			((ISupportInitialize)(this.folderEdit.Properties)).BeginInit();
			((ISupportInitialize)(this.secondSeparator)).BeginInit();
			((ISupportInitialize)(this.enabledCheck.Properties)).BeginInit();
			((ISupportInitialize)(this.compressCheck.Properties)).BeginInit();
			((ISupportInitialize)(this.persistCheck.Properties)).BeginInit();
			((ISupportInitialize)(this.logCheck.Properties)).BeginInit();
			((ISupportInitialize)(this.modeComboBox.Properties)).BeginInit();
			((ISupportInitialize)(this.pageSizeSpin.Properties)).BeginInit();
			((ISupportInitialize)(this.pageCountSpin.Properties)).BeginInit();
			((ISupportInitialize)(this.fontNameEdit.Properties)).BeginInit();
			((ISupportInitialize)(this.boldCheck.Properties)).BeginInit();
			((ISupportInitialize)(this.thirdSeparator)).BeginInit();
			((ISupportInitialize)(this.debugCheck.Properties)).BeginInit();
			((ISupportInitialize)(this.spacingSpin.Properties)).BeginInit();
			((ISupportInitialize)(this.indentSpin.Properties)).BeginInit();
			((ISupportInitialize)(this.tabControl)).BeginInit();
			// Each container's layout is suspended while children are added and sized, so one
			// layout pass replaces many. Every SuspendLayout here is matched by a ResumeLayout
			// near the end of the method. Every BeginInit is matched by an EndInit, although the
			// closing calls are not in exact reverse order.
			this.tabControl.SuspendLayout();
			this.generalTab.SuspendLayout();
			((ISupportInitialize)(this.fourthSeparator)).BeginInit();
			((ISupportInitialize)(this.outputComboBox.Properties)).BeginInit();
			this.layoutTab.SuspendLayout();
			this.advancedTab.SuspendLayout();
			((ISupportInitialize)(this.autoClearCheck.Properties)).BeginInit();
			((ISupportInitialize)(this.fifthSeparator)).BeginInit();
			((ISupportInitialize)(this.displayModeGroup.Properties)).BeginInit();
			// The form suspends its own layout last and resumes it last. Form-level layout
			// therefore runs only after every child control and tab page has been configured.
			this.SuspendLayout();
			//
			// cancelButton
			//
			this.cancelButton.Anchor = (AnchorStyles)EmbeddedPayload.ReadInt32(33984);
			// Because cancelButton carries a DialogResult, clicking it while the form is shown
			// modally closes the form with that result, and no Click handler is needed. It is also
			// assigned as the form's CancelButton further down, so pressing Escape triggers it
			// too.
			this.cancelButton.DialogResult = (DialogResult)EmbeddedPayload.ReadInt32(33988);
			this.cancelButton.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(33992), EmbeddedPayload.ReadInt32(33996));
			// Name and Text come from different string ids, so a control's programmatic Name and
			// its visible caption can be changed independently.
			this.cancelButton.Name = ResourceStrings.GetString(19197);
			this.cancelButton.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34000), EmbeddedPayload.ReadInt32(34004));
			// Keyboard tab order inside each container follows these TabIndex values. Every
			// control in this method takes its TabIndex from a read, so changing the order means
			// changing the data the reads return.
			this.cancelButton.TabIndex = EmbeddedPayload.ReadInt32(34008);
			this.cancelButton.Text = ResourceStrings.GetString(19222);
			//
			// okButton
			//
			this.okButton.Anchor = (AnchorStyles)EmbeddedPayload.ReadInt32(34012);
			this.okButton.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34016), EmbeddedPayload.ReadInt32(34020));
			this.okButton.Name = ResourceStrings.GetString(14969);
			this.okButton.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34024), EmbeddedPayload.ReadInt32(34028));
			this.okButton.TabIndex = EmbeddedPayload.ReadInt32(34032);
			this.okButton.Text = ResourceStrings.GetString(19190);
			// SaveSettings runs on a click and also when Enter is pressed, because okButton
			// becomes the form's AcceptButton below. Unlike cancelButton, okButton is given no
			// DialogResult in this method.
			this.okButton.Click += new EventHandler(this.SaveSettings);
			//
			// cacheModeBox
			//
			this.cacheModeBox.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34036), EmbeddedPayload.ReadInt32(34040));
			this.cacheModeBox.Name = ResourceStrings.GetString(69202);
			// The button array's length and the slot given a button are both read values. The
			// index must be below the length, or the assignment throws IndexOutOfRangeException.
			// The same pattern is used for every combo box and spin editor.
			EditorButton[] cacheModeBoxButtons = new EditorButton[EmbeddedPayload.ReadInt32(34044)];
			cacheModeBoxButtons[EmbeddedPayload.ReadInt32(34048)] = new EditorButton((ButtonPredefines)EmbeddedPayload.ReadInt32(34052));
			this.cacheModeBox.Properties.Buttons.AddRange(cacheModeBoxButtons);
			// The int is cast straight to TextEditStyles. The choice between a typed entry and a
			// pick-from-list entry depends entirely on the read value.
			this.cacheModeBox.Properties.TextEditStyle = (TextEditStyles)EmbeddedPayload.ReadInt32(34056);
			this.cacheModeBox.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34060), EmbeddedPayload.ReadInt32(34064));
			this.cacheModeBox.TabIndex = EmbeddedPayload.ReadInt32(34068);
			//
			// languageLabel
			//
			this.languageLabel.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34072), EmbeddedPayload.ReadInt32(34076));
			this.languageLabel.Name = ResourceStrings.GetString(69249);
			this.languageLabel.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34080), EmbeddedPayload.ReadInt32(34084));
			this.languageLabel.TabIndex = EmbeddedPayload.ReadInt32(34088);
			this.languageLabel.Text = ResourceStrings.GetString(69304);
			//
			// pagesLabel
			//
			this.pagesLabel.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34092), EmbeddedPayload.ReadInt32(34096));
			this.pagesLabel.Name = ResourceStrings.GetString(69337);
			this.pagesLabel.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34100), EmbeddedPayload.ReadInt32(34104));
			this.pagesLabel.TabIndex = EmbeddedPayload.ReadInt32(34108);
			this.pagesLabel.Text = ResourceStrings.GetString(69382);
			//
			// pageCountSpin2
			//
			int[] pageCountSpin2Value = new int[EmbeddedPayload.ReadInt32(34112)];
			// Here two slots are assigned, while most spin values set only one. If one of them is
			// the flags word it adds scale or sign: {25,0,0,65536} gives 2.5, and
			// {25,0,0,-2147483648} gives -25.
			pageCountSpin2Value[EmbeddedPayload.ReadInt32(34116)] = EmbeddedPayload.ReadInt32(34120);
			pageCountSpin2Value[EmbeddedPayload.ReadInt32(34124)] = EmbeddedPayload.ReadInt32(34128);
			// EditValue is assigned before MinValue and MaxValue are set below, while the editor's
			// Properties are still inside BeginInit.
			this.pageCountSpin2.EditValue = new decimal(pageCountSpin2Value);
			this.pageCountSpin2.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34132), EmbeddedPayload.ReadInt32(34136));
			this.pageCountSpin2.Name = ResourceStrings.GetString(69403);
			EditorButton[] pageCountSpin2Buttons = new EditorButton[EmbeddedPayload.ReadInt32(34140)];
			pageCountSpin2Buttons[EmbeddedPayload.ReadInt32(34144)] = new EditorButton((ButtonPredefines)EmbeddedPayload.ReadInt32(34148));
			this.pageCountSpin2.Properties.Buttons.AddRange(pageCountSpin2Buttons);
			int[] pageCountSpin2Increment = new int[EmbeddedPayload.ReadInt32(34152)];
			pageCountSpin2Increment[EmbeddedPayload.ReadInt32(34156)] = EmbeddedPayload.ReadInt32(34160);
			pageCountSpin2Increment[EmbeddedPayload.ReadInt32(34164)] = EmbeddedPayload.ReadInt32(34168);
			// Increment is the step applied by the spin buttons and the arrow keys. Only
			// pageCountSpin2 and maxEntriesSpin set it here. The other spin editors keep the
			// editor's default step.
			this.pageCountSpin2.Properties.Increment = new decimal(pageCountSpin2Increment);
			// Every MaskSettings.Set call in this method passes string id 69438 as its first
			// argument. pageCountSpin2 is the only one whose second argument is 69447; the other
			// spin editors pass 52936.
			this.pageCountSpin2.Properties.MaskSettings.Set(ResourceStrings.GetString(69438), ResourceStrings.GetString(69447));
			int[] pageCountSpin2Maximum = new int[EmbeddedPayload.ReadInt32(34172)];
			pageCountSpin2Maximum[EmbeddedPayload.ReadInt32(34176)] = EmbeddedPayload.ReadInt32(34180);
			pageCountSpin2Maximum[EmbeddedPayload.ReadInt32(34184)] = EmbeddedPayload.ReadInt32(34188);
			// The maximum and minimum are built with the same four-int decimal rule as EditValue.
			// Keeping them consistent with the value and with each other is left entirely to the
			// data.
			this.pageCountSpin2.Properties.MaxValue = new decimal(pageCountSpin2Maximum);
			int[] pageCountSpin2Minimum = new int[EmbeddedPayload.ReadInt32(34192)];
			pageCountSpin2Minimum[EmbeddedPayload.ReadInt32(34196)] = EmbeddedPayload.ReadInt32(34200);
			pageCountSpin2Minimum[EmbeddedPayload.ReadInt32(34204)] = EmbeddedPayload.ReadInt32(34208);
			// Only pageCountSpin2 and maxEntriesSpin get a MinValue in this method. The other spin
			// editors set MaxValue alone.
			this.pageCountSpin2.Properties.MinValue = new decimal(pageCountSpin2Minimum);
			this.pageCountSpin2.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34212), EmbeddedPayload.ReadInt32(34216));
			this.pageCountSpin2.TabIndex = EmbeddedPayload.ReadInt32(34220);
			//
			// pageCountLabel
			//
			this.pageCountLabel.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34224), EmbeddedPayload.ReadInt32(34228));
			this.pageCountLabel.Name = ResourceStrings.GetString(69452);
			this.pageCountLabel.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34232), EmbeddedPayload.ReadInt32(34236));
			this.pageCountLabel.TabIndex = EmbeddedPayload.ReadInt32(34240);
			this.pageCountLabel.Text = ResourceStrings.GetString(69495);
			//
			// maxEntriesSpin
			//
			int[] maxEntriesSpinValue = new int[EmbeddedPayload.ReadInt32(34244)];
			maxEntriesSpinValue[EmbeddedPayload.ReadInt32(34248)] = EmbeddedPayload.ReadInt32(34252);
			// A single assigned slot covers any whole number that fits in 32 bits when the other
			// slots, including the flags word, stay zero.
			this.maxEntriesSpin.EditValue = new decimal(maxEntriesSpinValue);
			this.maxEntriesSpin.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34256), EmbeddedPayload.ReadInt32(34260));
			this.maxEntriesSpin.Name = ResourceStrings.GetString(69520);
			EditorButton[] maxEntriesSpinButtons = new EditorButton[EmbeddedPayload.ReadInt32(34264)];
			maxEntriesSpinButtons[EmbeddedPayload.ReadInt32(34268)] = new EditorButton((ButtonPredefines)EmbeddedPayload.ReadInt32(34272));
			this.maxEntriesSpin.Properties.Buttons.AddRange(maxEntriesSpinButtons);
			int[] maxEntriesSpinIncrement = new int[EmbeddedPayload.ReadInt32(34276)];
			maxEntriesSpinIncrement[EmbeddedPayload.ReadInt32(34280)] = EmbeddedPayload.ReadInt32(34284);
			this.maxEntriesSpin.Properties.Increment = new decimal(maxEntriesSpinIncrement);
			// maxEntriesSpin uses the same mask pair as pageSizeSpin, pageCountSpin, spacingSpin
			// and indentSpin.
			this.maxEntriesSpin.Properties.MaskSettings.Set(ResourceStrings.GetString(69438), ResourceStrings.GetString(52936));
			int[] maxEntriesSpinMaximum = new int[EmbeddedPayload.ReadInt32(34288)];
			maxEntriesSpinMaximum[EmbeddedPayload.ReadInt32(34292)] = EmbeddedPayload.ReadInt32(34296);
			this.maxEntriesSpin.Properties.MaxValue = new decimal(maxEntriesSpinMaximum);
			int[] maxEntriesSpinMinimum = new int[EmbeddedPayload.ReadInt32(34300)];
			maxEntriesSpinMinimum[EmbeddedPayload.ReadInt32(34304)] = EmbeddedPayload.ReadInt32(34308);
			this.maxEntriesSpin.Properties.MinValue = new decimal(maxEntriesSpinMinimum);
			this.maxEntriesSpin.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34312), EmbeddedPayload.ReadInt32(34316));
			this.maxEntriesSpin.TabIndex = EmbeddedPayload.ReadInt32(34320);
			//
			// firstSeparator
			//
			this.firstSeparator.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34324), EmbeddedPayload.ReadInt32(34328));
			this.firstSeparator.Name = ResourceStrings.GetString(69555);
			// The single-argument Padding constructor applies the same value to all four sides.
			this.firstSeparator.Padding = new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(34332));
			this.firstSeparator.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34336), EmbeddedPayload.ReadInt32(34340));
			this.firstSeparator.TabIndex = EmbeddedPayload.ReadInt32(34344);
			//
			// marginSpin
			//
			int[] marginSpinValue = new int[EmbeddedPayload.ReadInt32(34348)];
			marginSpinValue[EmbeddedPayload.ReadInt32(34352)] = EmbeddedPayload.ReadInt32(34356);
			this.marginSpin.EditValue = new decimal(marginSpinValue);
			this.marginSpin.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34360), EmbeddedPayload.ReadInt32(34364));
			this.marginSpin.Name = ResourceStrings.GetString(69590);
			EditorButton[] marginSpinButtons = new EditorButton[EmbeddedPayload.ReadInt32(34368)];
			marginSpinButtons[EmbeddedPayload.ReadInt32(34372)] = new EditorButton((ButtonPredefines)EmbeddedPayload.ReadInt32(34376));
			this.marginSpin.Properties.Buttons.AddRange(marginSpinButtons);
			// marginSpin sets its mask through Properties.Mask.EditMask rather than
			// MaskSettings.Set. It uses string 52936, the same string the other spin editors pass
			// as their second MaskSettings argument. It sets no Increment.
			this.marginSpin.Properties.Mask.EditMask = ResourceStrings.GetString(52936);
			int[] marginSpinMaximum = new int[EmbeddedPayload.ReadInt32(34380)];
			marginSpinMaximum[EmbeddedPayload.ReadInt32(34384)] = EmbeddedPayload.ReadInt32(34388);
			this.marginSpin.Properties.MaxValue = new decimal(marginSpinMaximum);
			int[] marginSpinMinimum = new int[EmbeddedPayload.ReadInt32(34392)];
			marginSpinMinimum[EmbeddedPayload.ReadInt32(34396)] = EmbeddedPayload.ReadInt32(34400);
			this.marginSpin.Properties.MinValue = new decimal(marginSpinMinimum);
			this.marginSpin.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34404), EmbeddedPayload.ReadInt32(34408));
			this.marginSpin.TabIndex = EmbeddedPayload.ReadInt32(34412);
			//
			// folderEdit
			//
			this.folderEdit.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34416), EmbeddedPayload.ReadInt32(34420));
			this.folderEdit.Name = ResourceStrings.GetString(69635);
			EditorButton[] folderEditButtons = new EditorButton[EmbeddedPayload.ReadInt32(34424)];
			// This is the only editor button built with the long constructor. Its three boolean
			// arguments come from reads compared with zero, so any nonzero value means true. Its
			// keyboard shortcut is built by casting a read straight to Keys. Its caption and
			// tooltip arguments are empty literals, and the image options and four appearance
			// objects created at the top are passed in here.
			folderEditButtons[EmbeddedPayload.ReadInt32(34428)] = new EditorButton((ButtonPredefines)EmbeddedPayload.ReadInt32(34432), "", EmbeddedPayload.ReadInt32(34436), EmbeddedPayload.ReadInt32(34440) != 0, EmbeddedPayload.ReadInt32(34444) != 0, EmbeddedPayload.ReadInt32(34448) != 0, buttonImageOptions, new DevExpress.Utils.KeyShortcut((Keys)EmbeddedPayload.ReadInt32(34452)), buttonAppearance, buttonAppearanceHovered, buttonAppearancePressed, buttonAppearanceDisabled, "", null, null, (DevExpress.Utils.ToolTipAnchor)EmbeddedPayload.ReadInt32(34456));
			this.folderEdit.Properties.Buttons.AddRange(folderEditButtons);
			// Like every flag in this method, ReadOnly becomes true for any nonzero read and false
			// only for zero.
			this.folderEdit.Properties.ReadOnly = EmbeddedPayload.ReadInt32(34460) != 0;
			this.folderEdit.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34464), EmbeddedPayload.ReadInt32(34468));
			this.folderEdit.TabIndex = EmbeddedPayload.ReadInt32(34472);
			this.folderEdit.ToolTip = ResourceStrings.GetString(55659);
			// ButtonClick is raised for any button in folderEdit's Buttons collection. Only one
			// array slot is filled above, so OnBrowseButtonPressed receives that button.
			this.folderEdit.ButtonClick += new ButtonPressedEventHandler(this.OnBrowseButtonPressed);
			//
			// folderLabel
			//
			this.folderLabel.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34476), EmbeddedPayload.ReadInt32(34480));
			this.folderLabel.Name = ResourceStrings.GetString(69678);
			this.folderLabel.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34484), EmbeddedPayload.ReadInt32(34488));
			this.folderLabel.TabIndex = EmbeddedPayload.ReadInt32(34492);
			this.folderLabel.Text = ResourceStrings.GetString(69731);
			//
			// marginLabel
			//
			this.marginLabel.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34496), EmbeddedPayload.ReadInt32(34500));
			this.marginLabel.Name = ResourceStrings.GetString(69758);
			this.marginLabel.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34504), EmbeddedPayload.ReadInt32(34508));
			this.marginLabel.TabIndex = EmbeddedPayload.ReadInt32(34512);
			this.marginLabel.Text = ResourceStrings.GetString(69819);
			//
			// secondSeparator
			//
			this.secondSeparator.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34516), EmbeddedPayload.ReadInt32(34520));
			this.secondSeparator.Name = ResourceStrings.GetString(69828);
			this.secondSeparator.Padding = new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(34524));
			this.secondSeparator.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34528), EmbeddedPayload.ReadInt32(34532));
			this.secondSeparator.TabIndex = EmbeddedPayload.ReadInt32(34536);
			//
			// headerLabel
			//
			this.headerLabel.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34540), EmbeddedPayload.ReadInt32(34544));
			this.headerLabel.Name = ResourceStrings.GetString(69863);
			this.headerLabel.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34548), EmbeddedPayload.ReadInt32(34552));
			this.headerLabel.TabIndex = EmbeddedPayload.ReadInt32(34556);
			this.headerLabel.Text = ResourceStrings.GetString(69906);
			//
			// enabledCheck
			//
			this.enabledCheck.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34560), EmbeddedPayload.ReadInt32(34564));
			this.enabledCheck.Name = ResourceStrings.GetString(69925);
			this.enabledCheck.Properties.Caption = ResourceStrings.GetString(69960);
			this.enabledCheck.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34568), EmbeddedPayload.ReadInt32(34572));
			this.enabledCheck.TabIndex = EmbeddedPayload.ReadInt32(34576);
			// No EditValue is assigned to enabledCheck, so it starts at the CheckEdit default. It
			// shares OnOptionCheckedChanged with compressCheck and persistCheck. Any handling that
			// depends on which box changed has to come from the sender argument.
			this.enabledCheck.CheckedChanged += new EventHandler(this.OnOptionCheckedChanged);
			//
			// compressCheck
			//
			this.compressCheck.EditValue = EmbeddedPayload.ReadInt32(34580) != 0;
			this.compressCheck.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34584), EmbeddedPayload.ReadInt32(34588));
			this.compressCheck.Name = ResourceStrings.GetString(69985);
			this.compressCheck.Properties.Caption = ResourceStrings.GetString(70056);
			this.compressCheck.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34592), EmbeddedPayload.ReadInt32(34596));
			this.compressCheck.TabIndex = EmbeddedPayload.ReadInt32(34600);
			this.compressCheck.CheckedChanged += new EventHandler(this.OnOptionCheckedChanged);
			//
			// persistCheck
			//
			this.persistCheck.EditValue = EmbeddedPayload.ReadInt32(34604) != 0;
			this.persistCheck.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34608), EmbeddedPayload.ReadInt32(34612));
			this.persistCheck.Name = ResourceStrings.GetString(70127);
			this.persistCheck.Properties.Caption = ResourceStrings.GetString(70198);
			this.persistCheck.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34616), EmbeddedPayload.ReadInt32(34620));
			this.persistCheck.TabIndex = EmbeddedPayload.ReadInt32(34624);
			// persistCheck raises the same shared handler as enabledCheck and compressCheck.
			this.persistCheck.CheckedChanged += new EventHandler(this.OnOptionCheckedChanged);
			//
			// logCheck
			//
			this.logCheck.EditValue = EmbeddedPayload.ReadInt32(34628) != 0;
			this.logCheck.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34632), EmbeddedPayload.ReadInt32(34636));
			this.logCheck.Name = ResourceStrings.GetString(70269);
			this.logCheck.Properties.Caption = ResourceStrings.GetString(70308);
			this.logCheck.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34640), EmbeddedPayload.ReadInt32(34644));
			this.logCheck.TabIndex = EmbeddedPayload.ReadInt32(34648);
			// logCheck is the only check box with its own handler, OnLogCheckedChanged, rather
			// than the shared one.
			this.logCheck.CheckedChanged += new EventHandler(this.OnLogCheckedChanged);
			//
			// modeComboBox
			//
			this.modeComboBox.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34652), EmbeddedPayload.ReadInt32(34656));
			this.modeComboBox.Name = ResourceStrings.GetString(70337);
			EditorButton[] modeComboBoxButtons = new EditorButton[EmbeddedPayload.ReadInt32(34660)];
			modeComboBoxButtons[EmbeddedPayload.ReadInt32(34664)] = new EditorButton((ButtonPredefines)EmbeddedPayload.ReadInt32(34668));
			this.modeComboBox.Properties.Buttons.AddRange(modeComboBoxButtons);
			// Like cacheModeBox and outputComboBox, modeComboBox has one editor button and a
			// text-edit style read as an int. No list items are added in this method.
			this.modeComboBox.Properties.TextEditStyle = (TextEditStyles)EmbeddedPayload.ReadInt32(34672);
			this.modeComboBox.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34676), EmbeddedPayload.ReadInt32(34680));
			this.modeComboBox.TabIndex = EmbeddedPayload.ReadInt32(34684);
			//
			// modeLabel
			//
			this.modeLabel.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34688), EmbeddedPayload.ReadInt32(34692));
			this.modeLabel.Name = ResourceStrings.GetString(70370);
			this.modeLabel.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34696), EmbeddedPayload.ReadInt32(34700));
			this.modeLabel.TabIndex = EmbeddedPayload.ReadInt32(34704);
			this.modeLabel.Text = ResourceStrings.GetString(70411);
			//
			// titleLabel
			//
			this.titleLabel.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34708), EmbeddedPayload.ReadInt32(34712));
			this.titleLabel.Name = ResourceStrings.GetString(70428);
			this.titleLabel.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34716), EmbeddedPayload.ReadInt32(34720));
			this.titleLabel.TabIndex = EmbeddedPayload.ReadInt32(34724);
			this.titleLabel.Text = ResourceStrings.GetString(70495);
			//
			// pageSizeSpin
			//
			int[] pageSizeSpinValue = new int[EmbeddedPayload.ReadInt32(34728)];
			pageSizeSpinValue[EmbeddedPayload.ReadInt32(34732)] = EmbeddedPayload.ReadInt32(34736);
			this.pageSizeSpin.EditValue = new decimal(pageSizeSpinValue);
			this.pageSizeSpin.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34740), EmbeddedPayload.ReadInt32(34744));
			this.pageSizeSpin.Name = ResourceStrings.GetString(70550);
			EditorButton[] pageSizeSpinButtons = new EditorButton[EmbeddedPayload.ReadInt32(34748)];
			pageSizeSpinButtons[EmbeddedPayload.ReadInt32(34752)] = new EditorButton((ButtonPredefines)EmbeddedPayload.ReadInt32(34756));
			this.pageSizeSpin.Properties.Buttons.AddRange(pageSizeSpinButtons);
			this.pageSizeSpin.Properties.MaskSettings.Set(ResourceStrings.GetString(69438), ResourceStrings.GetString(52936));
			int[] pageSizeSpinMaximum = new int[EmbeddedPayload.ReadInt32(34760)];
			pageSizeSpinMaximum[EmbeddedPayload.ReadInt32(34764)] = EmbeddedPayload.ReadInt32(34768);
			this.pageSizeSpin.Properties.MaxValue = new decimal(pageSizeSpinMaximum);
			this.pageSizeSpin.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34772), EmbeddedPayload.ReadInt32(34776));
			this.pageSizeSpin.TabIndex = EmbeddedPayload.ReadInt32(34780);
			//
			// zoomLabel
			//
			this.zoomLabel.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34784), EmbeddedPayload.ReadInt32(34788));
			this.zoomLabel.Name = ResourceStrings.GetString(70609);
			this.zoomLabel.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34792), EmbeddedPayload.ReadInt32(34796));
			this.zoomLabel.TabIndex = EmbeddedPayload.ReadInt32(34800);
			this.zoomLabel.Text = ResourceStrings.GetString(70674);
			//
			// pageCountSpin
			//
			int[] pageCountSpinValue = new int[EmbeddedPayload.ReadInt32(34804)];
			pageCountSpinValue[EmbeddedPayload.ReadInt32(34808)] = EmbeddedPayload.ReadInt32(34812);
			this.pageCountSpin.EditValue = new decimal(pageCountSpinValue);
			this.pageCountSpin.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34816), EmbeddedPayload.ReadInt32(34820));
			this.pageCountSpin.Name = ResourceStrings.GetString(70737);
			EditorButton[] pageCountSpinButtons = new EditorButton[EmbeddedPayload.ReadInt32(34824)];
			pageCountSpinButtons[EmbeddedPayload.ReadInt32(34828)] = new EditorButton((ButtonPredefines)EmbeddedPayload.ReadInt32(34832));
			this.pageCountSpin.Properties.Buttons.AddRange(pageCountSpinButtons);
			this.pageCountSpin.Properties.MaskSettings.Set(ResourceStrings.GetString(69438), ResourceStrings.GetString(52936));
			int[] pageCountSpinMaximum = new int[EmbeddedPayload.ReadInt32(34836)];
			pageCountSpinMaximum[EmbeddedPayload.ReadInt32(34840)] = EmbeddedPayload.ReadInt32(34844);
			this.pageCountSpin.Properties.MaxValue = new decimal(pageCountSpinMaximum);
			this.pageCountSpin.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34848), EmbeddedPayload.ReadInt32(34852));
			this.pageCountSpin.TabIndex = EmbeddedPayload.ReadInt32(34856);
			//
			// fontLabel
			//
			this.fontLabel.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34860), EmbeddedPayload.ReadInt32(34864));
			this.fontLabel.Name = ResourceStrings.GetString(70794);
			this.fontLabel.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34868), EmbeddedPayload.ReadInt32(34872));
			this.fontLabel.TabIndex = EmbeddedPayload.ReadInt32(34876);
			this.fontLabel.Text = ResourceStrings.GetString(70839);
			// A label can carry its own tooltip. fontLabel is the only label given one here.
			this.fontLabel.ToolTip = ResourceStrings.GetString(70862);
			//
			// fontNameEdit
			//
			this.fontNameEdit.EditValue = "";
			this.fontNameEdit.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34880), EmbeddedPayload.ReadInt32(34884));
			this.fontNameEdit.Name = ResourceStrings.GetString(70925);
			// DevExpress applies TextOptions such as HAlignment only while Options.UseTextOptions
			// is true. If this read yields zero, the alignment on the next line has no effect.
			this.fontNameEdit.Properties.Appearance.Options.UseTextOptions = EmbeddedPayload.ReadInt32(34888) != 0;
			this.fontNameEdit.Properties.Appearance.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)EmbeddedPayload.ReadInt32(34892);
			// MaxLength caps how many characters can be typed into fontNameEdit.
			this.fontNameEdit.Properties.MaxLength = EmbeddedPayload.ReadInt32(34896);
			this.fontNameEdit.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34900), EmbeddedPayload.ReadInt32(34904));
			this.fontNameEdit.TabIndex = EmbeddedPayload.ReadInt32(34908);
			//
			// boldCheck
			//
			this.boldCheck.EditValue = EmbeddedPayload.ReadInt32(34912) != 0;
			this.boldCheck.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34916), EmbeddedPayload.ReadInt32(34920));
			this.boldCheck.Name = ResourceStrings.GetString(70962);
			this.boldCheck.Properties.Caption = ResourceStrings.GetString(71021);
			this.boldCheck.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34924), EmbeddedPayload.ReadInt32(34928));
			this.boldCheck.TabIndex = EmbeddedPayload.ReadInt32(34932);
			// boldCheck and debugCheck both use tooltip string 71058, so changing that string
			// changes both tooltips.
			this.boldCheck.ToolTip = ResourceStrings.GetString(71058);
			//
			// thirdSeparator
			//
			this.thirdSeparator.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34936), EmbeddedPayload.ReadInt32(34940));
			this.thirdSeparator.Name = ResourceStrings.GetString(71103);
			this.thirdSeparator.Padding = new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(34944));
			this.thirdSeparator.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34948), EmbeddedPayload.ReadInt32(34952));
			this.thirdSeparator.TabIndex = EmbeddedPayload.ReadInt32(34956);
			//
			// debugCheck
			//
			this.debugCheck.EditValue = EmbeddedPayload.ReadInt32(34960) != 0;
			this.debugCheck.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34964), EmbeddedPayload.ReadInt32(34968));
			this.debugCheck.Name = ResourceStrings.GetString(71138);
			this.debugCheck.Properties.Caption = ResourceStrings.GetString(71189);
			this.debugCheck.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34972), EmbeddedPayload.ReadInt32(34976));
			this.debugCheck.TabIndex = EmbeddedPayload.ReadInt32(34980);
			this.debugCheck.ToolTip = ResourceStrings.GetString(71058);
			//
			// colorLabel
			//
			this.colorLabel.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(34984), EmbeddedPayload.ReadInt32(34988));
			this.colorLabel.Name = ResourceStrings.GetString(71266);
			this.colorLabel.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(34992), EmbeddedPayload.ReadInt32(34996));
			this.colorLabel.TabIndex = EmbeddedPayload.ReadInt32(35000);
			this.colorLabel.Text = ResourceStrings.GetString(71335);
			//
			// spacingLabel
			//
			this.spacingLabel.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(35004), EmbeddedPayload.ReadInt32(35008));
			this.spacingLabel.Name = ResourceStrings.GetString(71394);
			this.spacingLabel.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(35012), EmbeddedPayload.ReadInt32(35016));
			this.spacingLabel.TabIndex = EmbeddedPayload.ReadInt32(35020);
			this.spacingLabel.Text = ResourceStrings.GetString(71469);
			//
			// spacingSpin
			//
			int[] spacingSpinValue = new int[EmbeddedPayload.ReadInt32(35024)];
			spacingSpinValue[EmbeddedPayload.ReadInt32(35028)] = EmbeddedPayload.ReadInt32(35032);
			this.spacingSpin.EditValue = new decimal(spacingSpinValue);
			this.spacingSpin.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(35036), EmbeddedPayload.ReadInt32(35040));
			this.spacingSpin.Name = ResourceStrings.GetString(71554);
			EditorButton[] spacingSpinButtons = new EditorButton[EmbeddedPayload.ReadInt32(35044)];
			spacingSpinButtons[EmbeddedPayload.ReadInt32(35048)] = new EditorButton((ButtonPredefines)EmbeddedPayload.ReadInt32(35052));
			this.spacingSpin.Properties.Buttons.AddRange(spacingSpinButtons);
			// pageSizeSpin, pageCountSpin, spacingSpin and indentSpin set only a MaxValue. Their
			// lower bound is the editor's default.
			this.spacingSpin.Properties.MaskSettings.Set(ResourceStrings.GetString(69438), ResourceStrings.GetString(52936));
			int[] spacingSpinMaximum = new int[EmbeddedPayload.ReadInt32(35056)];
			spacingSpinMaximum[EmbeddedPayload.ReadInt32(35060)] = EmbeddedPayload.ReadInt32(35064);
			this.spacingSpin.Properties.MaxValue = new decimal(spacingSpinMaximum);
			this.spacingSpin.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(35068), EmbeddedPayload.ReadInt32(35072));
			this.spacingSpin.TabIndex = EmbeddedPayload.ReadInt32(35076);
			//
			// indentSpin
			//
			int[] indentSpinValue = new int[EmbeddedPayload.ReadInt32(35080)];
			indentSpinValue[EmbeddedPayload.ReadInt32(35084)] = EmbeddedPayload.ReadInt32(35088);
			this.indentSpin.EditValue = new decimal(indentSpinValue);
			this.indentSpin.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(35092), EmbeddedPayload.ReadInt32(35096));
			this.indentSpin.Name = ResourceStrings.GetString(71615);
			EditorButton[] indentSpinButtons = new EditorButton[EmbeddedPayload.ReadInt32(35100)];
			indentSpinButtons[EmbeddedPayload.ReadInt32(35104)] = new EditorButton((ButtonPredefines)EmbeddedPayload.ReadInt32(35108));
			this.indentSpin.Properties.Buttons.AddRange(indentSpinButtons);
			this.indentSpin.Properties.MaskSettings.Set(ResourceStrings.GetString(69438), ResourceStrings.GetString(52936));
			int[] indentSpinMaximum = new int[EmbeddedPayload.ReadInt32(35112)];
			indentSpinMaximum[EmbeddedPayload.ReadInt32(35116)] = EmbeddedPayload.ReadInt32(35120);
			this.indentSpin.Properties.MaxValue = new decimal(indentSpinMaximum);
			this.indentSpin.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(35124), EmbeddedPayload.ReadInt32(35128));
			this.indentSpin.TabIndex = EmbeddedPayload.ReadInt32(35132);
			//
			// tabControl
			//
			this.tabControl.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(35136), EmbeddedPayload.ReadInt32(35140));
			this.tabControl.Name = ResourceStrings.GetString(71682);
			// The selected page is assigned before any page is added to TabPages. At this point
			// the tab control is still between its BeginInit and EndInit.
			this.tabControl.SelectedTabPage = this.generalTab;
			this.tabControl.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(35144), EmbeddedPayload.ReadInt32(35148));
			this.tabControl.TabIndex = EmbeddedPayload.ReadInt32(35152);
			// The position of each tab is decided by the three read indices, not by the order of
			// these assignments. The indices must be distinct and below the array length. A
			// repeated index overwrites a page and leaves a null slot behind.
			XtraTabPage[] tabPages = new XtraTabPage[EmbeddedPayload.ReadInt32(35156)];
			tabPages[EmbeddedPayload.ReadInt32(35160)] = this.layoutTab;
			tabPages[EmbeddedPayload.ReadInt32(35164)] = this.generalTab;
			tabPages[EmbeddedPayload.ReadInt32(35168)] = this.advancedTab;
			this.tabControl.TabPages.AddRange(tabPages);
			//
			// generalTab
			//
			this.generalTab.Controls.Add(this.titleLabel);
			this.generalTab.Controls.Add(this.persistCheck);
			this.generalTab.Controls.Add(this.compressCheck);
			this.generalTab.Controls.Add(this.pagesLabel);
			this.generalTab.Controls.Add(this.outputLabel);
			this.generalTab.Controls.Add(this.languageLabel);
			this.generalTab.Controls.Add(this.pageCountLabel);
			this.generalTab.Controls.Add(this.zoomLabel);
			this.generalTab.Controls.Add(this.fourthSeparator);
			this.generalTab.Controls.Add(this.secondSeparator);
			this.generalTab.Controls.Add(this.outputComboBox);
			this.generalTab.Controls.Add(this.cacheModeBox);
			this.generalTab.Controls.Add(this.pageCountSpin2);
			this.generalTab.Controls.Add(this.maxEntriesSpin);
			this.generalTab.Controls.Add(this.pageCountSpin);
			this.generalTab.Controls.Add(this.pageSizeSpin);
			// Tab page Name and Text come from different string ids. Text is the caption shown on
			// the tab header.
			this.generalTab.Name = ResourceStrings.GetString(71719);
			this.generalTab.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(35172), EmbeddedPayload.ReadInt32(35176));
			this.generalTab.Text = ResourceStrings.GetString(71764);
			//
			// outputLabel
			//
			this.outputLabel.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(35180), EmbeddedPayload.ReadInt32(35184));
			this.outputLabel.Name = ResourceStrings.GetString(71777);
			this.outputLabel.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(35188), EmbeddedPayload.ReadInt32(35192));
			this.outputLabel.TabIndex = EmbeddedPayload.ReadInt32(35196);
			this.outputLabel.Text = ResourceStrings.GetString(71838);
			//
			// fourthSeparator
			//
			this.fourthSeparator.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(35200), EmbeddedPayload.ReadInt32(35204));
			this.fourthSeparator.Name = ResourceStrings.GetString(71887);
			this.fourthSeparator.Padding = new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(35208));
			this.fourthSeparator.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(35212), EmbeddedPayload.ReadInt32(35216));
			this.fourthSeparator.TabIndex = EmbeddedPayload.ReadInt32(35220);
			//
			// outputComboBox
			//
			this.outputComboBox.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(35224), EmbeddedPayload.ReadInt32(35228));
			this.outputComboBox.Name = ResourceStrings.GetString(71922);
			EditorButton[] outputComboBoxButtons = new EditorButton[EmbeddedPayload.ReadInt32(35232)];
			outputComboBoxButtons[EmbeddedPayload.ReadInt32(35236)] = new EditorButton((ButtonPredefines)EmbeddedPayload.ReadInt32(35240));
			this.outputComboBox.Properties.Buttons.AddRange(outputComboBoxButtons);
			this.outputComboBox.Properties.TextEditStyle = (TextEditStyles)EmbeddedPayload.ReadInt32(35244);
			this.outputComboBox.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(35248), EmbeddedPayload.ReadInt32(35252));
			this.outputComboBox.TabIndex = EmbeddedPayload.ReadInt32(35256);
			//
			// layoutTab
			//
			this.layoutTab.Controls.Add(this.displayModeGroup);
			this.layoutTab.Controls.Add(this.thirdSeparator);
			this.layoutTab.Controls.Add(this.fontNameEdit);
			this.layoutTab.Controls.Add(this.headerLabel);
			this.layoutTab.Controls.Add(this.fontLabel);
			this.layoutTab.Controls.Add(this.modeLabel);
			this.layoutTab.Controls.Add(this.logCheck);
			this.layoutTab.Controls.Add(this.debugCheck);
			this.layoutTab.Controls.Add(this.modeComboBox);
			this.layoutTab.Controls.Add(this.boldCheck);
			this.layoutTab.Controls.Add(this.firstSeparator);
			this.layoutTab.Controls.Add(this.enabledCheck);
			this.layoutTab.Controls.Add(this.marginLabel);
			this.layoutTab.Controls.Add(this.marginSpin);
			this.layoutTab.Controls.Add(this.folderLabel);
			this.layoutTab.Controls.Add(this.folderEdit);
			this.layoutTab.Name = ResourceStrings.GetString(71973);
			this.layoutTab.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(35260), EmbeddedPayload.ReadInt32(35264));
			this.layoutTab.Text = ResourceStrings.GetString(72010);
			//
			// advancedTab
			//
			this.advancedTab.Controls.Add(this.autoClearCheck);
			this.advancedTab.Controls.Add(this.fifthSeparator);
			this.advancedTab.Controls.Add(this.indentSpin);
			this.advancedTab.Controls.Add(this.colorLabel);
			this.advancedTab.Controls.Add(this.spacingLabel);
			this.advancedTab.Controls.Add(this.spacingSpin);
			this.advancedTab.Name = ResourceStrings.GetString(72029);
			this.advancedTab.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(35268), EmbeddedPayload.ReadInt32(35272));
			this.advancedTab.Text = ResourceStrings.GetString(17925);
			//
			// autoClearCheck
			//
			this.autoClearCheck.EditValue = EmbeddedPayload.ReadInt32(35276) != 0;
			this.autoClearCheck.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(35280), EmbeddedPayload.ReadInt32(35284));
			this.autoClearCheck.Name = ResourceStrings.GetString(72068);
			this.autoClearCheck.Properties.Caption = ResourceStrings.GetString(72123);
			this.autoClearCheck.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(35288), EmbeddedPayload.ReadInt32(35292));
			this.autoClearCheck.TabIndex = EmbeddedPayload.ReadInt32(35296);
			//
			// fifthSeparator
			//
			this.fifthSeparator.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(35300), EmbeddedPayload.ReadInt32(35304));
			this.fifthSeparator.Name = ResourceStrings.GetString(72190);
			this.fifthSeparator.Padding = new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(35308));
			this.fifthSeparator.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(35312), EmbeddedPayload.ReadInt32(35316));
			this.fifthSeparator.TabIndex = EmbeddedPayload.ReadInt32(35320);
			//
			// displayModeGroup
			//
			this.displayModeGroup.EditValue = EmbeddedPayload.ReadInt32(35324);
			this.displayModeGroup.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(35328), EmbeddedPayload.ReadInt32(35332));
			this.displayModeGroup.Name = ResourceStrings.GetString(72225);
			// The transparent back color takes effect only when UseBackColor is true, which here
			// depends on the read on the next line.
			this.displayModeGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.displayModeGroup.Properties.Appearance.Options.UseBackColor = EmbeddedPayload.ReadInt32(35336) != 0;
			this.displayModeGroup.Properties.BorderStyle = (BorderStyles)EmbeddedPayload.ReadInt32(35340);
			// Columns sets how many columns the items are laid out in.
			this.displayModeGroup.Properties.Columns = EmbeddedPayload.ReadInt32(35344);
			RadioGroupItem[] displayModeItems = new RadioGroupItem[EmbeddedPayload.ReadInt32(35348)];
			// Each RadioGroupItem pairs a value, which is what EditValue compares against, with a
			// caption string. Two items are filled in, at read indices.
			displayModeItems[EmbeddedPayload.ReadInt32(35352)] = new RadioGroupItem(EmbeddedPayload.ReadInt32(35356), ResourceStrings.GetString(72262));
			displayModeItems[EmbeddedPayload.ReadInt32(35360)] = new RadioGroupItem(EmbeddedPayload.ReadInt32(35364), ResourceStrings.GetString(72271));
			this.displayModeGroup.Properties.Items.AddRange(displayModeItems);
			this.displayModeGroup.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(35368), EmbeddedPayload.ReadInt32(35372));
			this.displayModeGroup.TabIndex = EmbeddedPayload.ReadInt32(35376);
			//
			// SettingsForm
			//
			this.AcceptButton = this.okButton;
			// At runtime the form divides the current font or DPI dimensions by these recorded
			// ones and scales the controls by that ratio. For example, 144 measured against 96
			// recorded scales everything by 1.5.
			this.AutoScaleDimensions = new System.Drawing.SizeF(EmbeddedPayload.ReadSingle(35380), EmbeddedPayload.ReadSingle(35384));
			this.AutoScaleMode = (AutoScaleMode)EmbeddedPayload.ReadInt32(35388);
			this.CancelButton = this.cancelButton;
			// ClientSize covers only the area inside the borders and title bar. The outer window
			// size grows with the border style set below.
			this.ClientSize = new System.Drawing.Size(EmbeddedPayload.ReadInt32(35392), EmbeddedPayload.ReadInt32(35396));
			// Only tabControl and the two buttons are direct children of the form. Every other
			// control reaches the form through one of the three tab pages.
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			// The border style is an int cast to FormBorderStyle. The maximize and minimize boxes
			// each follow the usual nonzero-is-true rule.
			this.FormBorderStyle = (FormBorderStyle)EmbeddedPayload.ReadInt32(35400);
			this.MaximizeBox = EmbeddedPayload.ReadInt32(35404) != 0;
			this.MinimizeBox = EmbeddedPayload.ReadInt32(35408) != 0;
			this.Name = ResourceStrings.GetString(15083);
			// ShowInTaskbar and StartPosition decide whether the dialog gets its own taskbar entry
			// and where it first appears.
			this.ShowInTaskbar = EmbeddedPayload.ReadInt32(35412) != 0;
			this.StartPosition = (FormStartPosition)EmbeddedPayload.ReadInt32(35416);
			this.Text = ResourceStrings.GetString(72278);
			((ISupportInitialize)(this.cacheModeBox.Properties)).EndInit();
			((ISupportInitialize)(this.pageCountSpin2.Properties)).EndInit();
			((ISupportInitialize)(this.maxEntriesSpin.Properties)).EndInit();
			((ISupportInitialize)(this.firstSeparator)).EndInit();
			((ISupportInitialize)(this.marginSpin.Properties)).EndInit();
			((ISupportInitialize)(this.folderEdit.Properties)).EndInit();
			((ISupportInitialize)(this.secondSeparator)).EndInit();
			((ISupportInitialize)(this.enabledCheck.Properties)).EndInit();
			((ISupportInitialize)(this.compressCheck.Properties)).EndInit();
			((ISupportInitialize)(this.persistCheck.Properties)).EndInit();
			((ISupportInitialize)(this.logCheck.Properties)).EndInit();
			((ISupportInitialize)(this.modeComboBox.Properties)).EndInit();
			((ISupportInitialize)(this.pageSizeSpin.Properties)).EndInit();
			((ISupportInitialize)(this.pageCountSpin.Properties)).EndInit();
			((ISupportInitialize)(this.fontNameEdit.Properties)).EndInit();
			((ISupportInitialize)(this.boldCheck.Properties)).EndInit();
			((ISupportInitialize)(this.thirdSeparator)).EndInit();
			((ISupportInitialize)(this.debugCheck.Properties)).EndInit();
			((ISupportInitialize)(this.spacingSpin.Properties)).EndInit();
			((ISupportInitialize)(this.indentSpin.Properties)).EndInit();
			((ISupportInitialize)(this.tabControl)).EndInit();
			// The tab control finishes EndInit before its layout resumes, so pages and the
			// selected page are in place when layout runs. If the bool passed to ResumeLayout is
			// true, pending layout runs immediately.
			this.tabControl.ResumeLayout(EmbeddedPayload.ReadInt32(35420) != 0);
			this.generalTab.ResumeLayout(EmbeddedPayload.ReadInt32(35424) != 0);
			// PerformLayout lays out the tab page's children no matter which bool was passed to
			// ResumeLayout just above. layoutTab and advancedTab follow the same pattern.
			this.generalTab.PerformLayout();
			((ISupportInitialize)(this.fourthSeparator)).EndInit();
			((ISupportInitialize)(this.outputComboBox.Properties)).EndInit();
			this.layoutTab.ResumeLayout(EmbeddedPayload.ReadInt32(35428) != 0);
			this.layoutTab.PerformLayout();
			this.advancedTab.ResumeLayout(EmbeddedPayload.ReadInt32(35432) != 0);
			this.advancedTab.PerformLayout();
			((ISupportInitialize)(this.autoClearCheck.Properties)).EndInit();
			((ISupportInitialize)(this.fifthSeparator)).EndInit();
			((ISupportInitialize)(this.displayModeGroup.Properties)).EndInit();
			// Resuming the form's layout last lets form-level layout, including autoscaling, act
			// on controls that are already fully configured.
			this.ResumeLayout(EmbeddedPayload.ReadInt32(35436) != 0);
		}
	}
}
