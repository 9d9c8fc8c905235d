/*
 * A DevExpress dialog form that carries its settings in plain properties and fills its captions
 * from localized resources. The constructor first builds the controls, then passes the form to
 * SingletonHolder682 and DialogResultBinder, and last sets the control texts through
 * ApplyResources. Each property accessor only stores or returns its backing field, so setting one
 * does not by itself change any control. The static constructor fills the shared ValidationRules
 * and BulkOptions lists once per application domain, before the first instance is created or
 * either list is first accessed.
 */
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace App
{
	public sealed partial class AccessCheckForm : XtraForm
	{
		public AccessCheckForm()
		{
			InitializeComponent();
			// Runs after InitializeComponent, so the form's components already exist when it is
			// passed along with the value from SingletonHolder0036.
			SingletonHolder682.Invoke(this, SingletonHolder0036.Invoke());
			// The integer read from EmbeddedPayload is cast straight to DialogResult; a cast to an
			// enum never checks the range, so any int value passes through.
			DialogResultBinder.Invoke(this, (DialogResult)EmbeddedPayload.ReadInt32(27848));

			// Must stay after InitializeComponent, because ApplyResources reads the control
			// fields, which are null until that call assigns them.
			ApplyResources();
		}
		private bool addNewMode;
		public bool IsAddNew
		{
			get => addNewMode;
			set => addNewMode = value;
		}

		// 当前图面对象
		private Drawing2 drawing;
		/// <summary>
		/// Holds only a reference to the Drawing2 it is given; the form neither copies it nor
		/// checks it for null.
		/// </summary>
		public Drawing2 TheDrawing
		{
			get => drawing;

			set => drawing = value;
		}

		// 检查错误
		private bool showErrorCheck = false;
		/// <summary>
		/// ShowCheckForError and IsCheckForError use separate fields, both false by default, so
		/// setting one leaves the other unchanged.
		/// </summary>
		public bool ShowCheckForError
		{
			get => showErrorCheck;
			set => showErrorCheck = value;
		}
		private bool checkForError = false;
		public bool IsCheckForError
		{
			get => checkForError;
			set => checkForError = value;
		}

		// 应用到类型内所有
		private bool showApplyAll = false;
		/// <summary>
		/// Follows the same pattern as the error-check pair: ShowApplyToAll and IsApplyToAll are
		/// stored independently and both start false.
		/// </summary>
		public bool ShowApplyToAll
		{
			get => showApplyAll;
			set => showApplyAll = value;
		}
		private bool applyToAll = false;
		public bool IsApplyToAll
		{
			get => applyToAll;
			set => applyToAll = value;
		}

		private bool updateOrgFile;
        /// <summary>
        /// The setter is protected, but the class is sealed, so only code in this class can set it.
        /// </summary>
        public bool IsUpdateOrgFile
        {
			get => updateOrgFile;
			protected set => updateOrgFile = value;
        }

		/// <summary>
		/// Both lists are static, so every instance of the form shares them; they are filled once
		/// by the static constructor but are not readonly, so other code in the assembly can
		/// replace them.
		/// </summary>
		internal static List<Template> ValidationRules;
		internal static List<BulkOption> BulkOptions;

		private bool initialized;
		private IContainer components;
		private LabelControl titleLabel;
		private TextEdit nameTextEdit;
		private ComboBoxEdit typeCombo;
		private SimpleButton okButton;
		private SimpleButton cancelButton;
		private GroupControl mainGroup;
		private ButtonEdit browseEdit;
		private LabelControl pathLabel;
		private LabelControl descriptionLabel;
		private GroupControl detailsGroup;
		private LabelControl codeLabel;
		private TextEdit codeTextEdit;
		private LabelControl widthLabel;
		private TextEdit titleEdit;
		private LabelControl notesLabel;
		private MemoEdit notesEdit;
		private GroupControl optionsGroup;
		private CheckEdit applyCheck;
		private TextEdit heightEdit;
		private TextEdit depthEdit;
		private TextEdit bottomEdit;
		private TextEdit scaleEdit;
		private LabelControl sizeLabel;
		private TextEdit scaleEdit2;
		private LabelControl unitLabel;
		private LabelControl revisionLabel;
		private LabelControl authorLabel;
		private LabelControl dateLabel;
		private LabelControl projectLabel;
		private LabelControl clientLabel;
		private LabelControl statusLabel;
		private ComboBoxEdit layoutCombo;
		private ComboBoxEdit formatCombo;
		private PanelControl topPanel;
		private PanelControl bottomPanel;
		private LabelControl fileLabel;
		private LabelControl versionLabel;
		private PanelControl middlePanel;
		private LabelControl commentLabel;
		private LabelControl keyLabel;
		private TextEdit keyTextEdit;
		private TextEdit commentTextEdit;
		private LabelControl ownerLabel;
		private LabelControl dimensionLabel;
		private CheckEdit applyAllCheck;
		private TextEdit outputEdit;
		private LabelControl toleranceLabel;
		private CheckEdit checkErrorCheck;
		private CheckEdit lockedCheck;

		/// <summary>
		/// Each call sets one control's caption: the key comes from ResourceStrings, LookupText
		/// resolves it, and StateHolder046 receives the control together with the result.
		/// </summary>
		protected void ApplyResources()
		{
			//zh-CHS 设置语言
			StateHolder046.Invoke(mainGroup, LookupText(ResourceStrings.GetString(52288)));
			StateHolder046.Invoke(detailsGroup, LookupText(ResourceStrings.GetString(47104)));
			StateHolder046.Invoke(optionsGroup, LookupText(ResourceStrings.GetString(57803)));
			StateHolder046.Invoke(titleLabel, LookupText(ResourceStrings.GetString(57838)));
			StateHolder046.Invoke(toleranceLabel, LookupText(ResourceStrings.GetString(52334)));
			StateHolder046.Invoke(descriptionLabel, LookupText(ResourceStrings.GetString(10052)));
			StateHolder046.Invoke(pathLabel, LookupText(ResourceStrings.GetString(53414)));
			StateHolder046.Invoke(applyAllCheck, LookupText(ResourceStrings.GetString(57861)));
			StateHolder046.Invoke(checkErrorCheck, LookupText(ResourceStrings.GetString(57888)));
			StateHolder046.Invoke(notesLabel, LookupText(ResourceStrings.GetString(57923)));
			StateHolder046.Invoke(widthLabel, LookupText(ResourceStrings.GetString(57934)));
			StateHolder046.Invoke(codeLabel, LookupText(ResourceStrings.GetString(57949)));
			StateHolder046.Invoke(statusLabel, LookupText(ResourceStrings.GetString(57958)));
			StateHolder046.Invoke(revisionLabel, LookupText(ResourceStrings.GetString(13217)));
			StateHolder046.Invoke(keyLabel, LookupText(ResourceStrings.GetString(57991)));
			StateHolder046.Invoke(commentLabel, LookupText(ResourceStrings.GetString(58020)));
			StateHolder046.Invoke(projectLabel, LookupText(ResourceStrings.GetString(58049)));
			StateHolder046.Invoke(dateLabel, LookupText(ResourceStrings.GetString(58070)));
			StateHolder046.Invoke(clientLabel, LookupText(ResourceStrings.GetString(58091)));
			StateHolder046.Invoke(applyCheck, LookupText(ResourceStrings.GetString(58136)));
			StateHolder046.Invoke(versionLabel, LookupText(ResourceStrings.GetString(47495)));
			StateHolder046.Invoke(fileLabel, LookupText(ResourceStrings.GetString(47518)));
			StateHolder046.Invoke(lockedCheck, LookupText(ResourceStrings.GetString(58175)));
			StateHolder046.Invoke(cancelButton, LookupText(ResourceStrings.GetString(19071)));
		}

		/// <summary>
		/// Gets the entry for the key from Localizer.ResourceManager through InstanceHolder0735,
		/// then hands that entry and two more ResourceStrings values to InstanceHolder1044, whose
		/// result is returned.
		/// </summary>
		private static string LookupText(string key)
		{
			return InstanceHolder1044.Invoke(InstanceHolder0735.Invoke(Localizer.ResourceManager, key), ResourceStrings.GetString(6990), ResourceStrings.GetString(6999));
		}

		static AccessCheckForm()
		{
			// The five rules go into a local list first and are published only afterwards, so
			// ValidationRules is never visible half filled; their order is the order of the reads
			// below.
			var rules = InstanceHolder0123.Invoke();
			InstanceHolder1165.Invoke(rules, new Template((RuleKind)EmbeddedPayload.ReadInt32(27852)));
			InstanceHolder1165.Invoke(rules, new Template((RuleKind)EmbeddedPayload.ReadInt32(27856)));
			InstanceHolder1165.Invoke(rules, new Template((RuleKind)EmbeddedPayload.ReadInt32(27860)));
			InstanceHolder1165.Invoke(rules, new Template((RuleKind)EmbeddedPayload.ReadInt32(27864)));
			InstanceHolder1165.Invoke(rules, new Template((RuleKind)EmbeddedPayload.ReadInt32(27868)));
			ValidationRules = rules;

			// Built the same way as the rules, with two entries whose kinds are cast from
			// EmbeddedPayload integers without any range check.
			var options = Holder1102.Invoke();
			InstanceHolder0373.Invoke(options, new BulkOption((BulkOptionKind)EmbeddedPayload.ReadInt32(27872)));
			InstanceHolder0373.Invoke(options, new BulkOption((BulkOptionKind)EmbeddedPayload.ReadInt32(27876)));
			BulkOptions = options;
		}

	}
}
