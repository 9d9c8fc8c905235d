/*
 * A DevExpress dialog form whose controls get localized captions at construction, backed by four
 * type-wide item lists that are filled once, when the type initializes. The static constructor
 * builds each list item from an integer read out of EmbeddedPayload and cast to an enum. The
 * instance constructor must call InitializeComponent before ApplyResourceText, since that method
 * reads the control fields. ApplyResourceText sends every caption through GetResourceText and
 * keeps the help link's right-hand position fixed while its text changes. HasActiveEntry turns
 * helper results and stored integers into a single flag.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace App
{
    public sealed partial class EditorLayoutForm :
        DevExpress.XtraEditors.
        XtraForm
    {
        /// <summary>
        /// Starts as false for each new form and changes only through the IsAddNew setter.
        /// </summary>
        private bool isAddNew;

        /// <summary>
        /// Backing store for TheDxGroup, which reads and writes it with no checks, so it can hold
        /// null.
        /// </summary>
        private NodeItem theDxGroup;

        private NodeItem entryList;

        private NodeItem currentPage;

        /// <summary>
        /// These five strings are read from ResourceStrings once per type, because static field
        /// initializers run before the static constructor body.
        /// </summary>
        private static string pageName = ResourceStrings.GetString(22060);

        private static string pageKey = ResourceStrings.GetString(3312);

        private static string pageKey2 = ResourceStrings.GetString(12713);

        private static string pageHint = ResourceStrings.GetString(13212);

        private static string pageNote = ResourceStrings.GetString(13211);

        private bool autoApply;

        /// <summary>
        /// Filled by the static constructor and shared by every instance, so a change made through
        /// one form is seen by all the others.
        /// </summary>
        internal static List<ChoiceItem>
            ChoiceItems;

        internal static List<EntryItem>
            EntryItems;

        internal static
            List<ImageComboItem>
            UnitItems;

        internal static
            List<ColorPickValue>
            ThemeItems;

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.GroupControl generalGroup;

        private DevExpress.XtraEditors.TextEdit nameBox;

        private DevExpress.XtraEditors.LabelControl nameLabel;

        private DevExpress.XtraEditors.LabelControl nameHintLabel;

        private DevExpress.XtraEditors.ComboBoxEdit typeBox;

        private DevExpress.XtraEditors.GroupControl displayGroup;

        private DevExpress.XtraEditors.LabelControl widthLabel;

        private DevExpress.XtraEditors.LabelControl heightLabel;

        private DevExpress.XtraEditors.ComboBoxEdit categoryBox;

        private DevExpress.XtraEditors.LabelControl colorLabel;

        private DevExpress.XtraEditors.LabelControl fontLabel;

        private DevExpress.XtraEditors.LabelControl styleLabel;

        private DevExpress.XtraEditors.LabelControl alignLabel;

        private DevExpress.XtraEditors.SimpleButton okButton;

        private DevExpress.XtraEditors.SimpleButton cancelButton;

        /// <summary>
        /// Each instance starts with its own empty list rather than null.
        /// </summary>
        private List<string> allowedValues = new List<string>();

        private DevExpress.XtraEditors.GroupControl linkGroup;

        private DevExpress.XtraEditors.TextEdit linkTextEdit;

        private DevExpress.XtraEditors.LabelControl linkTextLabel;

        private DevExpress.XtraEditors.TextEdit heightBox;

        private DevExpress.XtraEditors.LabelControl urlLabel;

        private DevExpress.XtraEditors.TextEdit titleEdit;

        private DevExpress.XtraEditors.TextEdit captionEdit;

        private DevExpress.XtraEditors.LabelControl captionLabel;

        private DevExpress.XtraEditors.LabelControl pathLabel;

        private DevExpress.XtraEditors.LabelControl pathHintLabel;

        private DevExpress.XtraEditors.LabelControl noteLabel;

        private DevExpress.XtraEditors.LabelControl titleLabel;

        private DevExpress.XtraEditors.ComboBoxEdit modeCombo;

        private DevExpress.XtraEditors.LabelControl modeLabel;

        private DevExpress.XtraEditors.ColorPickEdit borderColorPick;

        private DevExpress.XtraEditors.ImageComboBoxEdit fillImageBox;

        private DevExpress.XtraEditors.ColorPickEdit backgroundPicker;

        private DevExpress.XtraEditors.ImageComboBoxEdit borderImageBox;

        private DevExpress.XtraEditors.LabelControl sampleLabel;

        private DevExpress.XtraEditors.GroupControl previewGroup;

        private DevExpress.XtraEditors.SimpleButton applyButton;

        private DevExpress.XtraEditors.GroupControl actionGroup;

        private DevExpress.Utils.ImageCollection iconImages;

        private DevExpress.XtraEditors.TextEdit pathBox;

        private DevExpress.XtraEditors.LabelControl tagLabel;

        /// <summary>
        /// ApplyResourceText moves this control after giving it its text, so its right-hand
        /// position stays where it was.
        /// </summary>
        private DevExpress.XtraEditors.HyperlinkLabelControl helpLink;

        private DevExpress.XtraEditors.TextEdit marginBox;

        private DevExpress.XtraEditors.LabelControl widthUnitLabel;

        private DevExpress.XtraEditors.LabelControl heightUnitLabel;

        private DevExpress.XtraEditors.TextEdit heightEdit;

        private DevExpress.XtraEditors.LabelControl sizeLabel;

        private DevExpress.XtraEditors.ButtonEdit pathEdit;

        private DevExpress.XtraEditors.LabelControl browseLabel;

        private DevExpress.XtraEditors.SimpleButton browseButton;

        /// <summary>
        /// Setting up the form in this order matters: the controls must exist before the two helper
        /// calls and before ApplyResourceText, which dereferences them.
        /// </summary>
        public EditorLayoutForm() : base()
        {
            this.InitializeComponent();
            SingletonHolder682.Invoke(this,
                SingletonHolder0036.Invoke());
            // The integer stored at 26200 is cast to DialogResult and handed to DialogResultBinder
            // together with the form.
            DialogResultBinder.Invoke(this,
                (System.Windows.Forms.
                    DialogResult) EmbeddedPayload.ReadInt32(26200));
            // Runs last, so captions overwrite any text that InitializeComponent gave the
            // controls.
            this.ApplyResourceText();
        }

        /// <summary>
        /// Runs once, before the first use of the type, and assigns each shared field only after
        /// its list has been built. Each list comes from a helper call, and each item goes with
        /// that list to a second helper. The counts are three choices, nine entries, ten units and
        /// seven themes.
        /// </summary>
        static EditorLayoutForm()
        {
            List<ChoiceItem> choices = SingletonHolder0544.Invoke();
            // Read offsets step by four, which is the width of an Int32, so each item takes the
            // next stored value. For example, the three choices use 26204, 26208 and 26212.
            SingletonHolder323.Invoke(choices,
                new ChoiceItem((ChoiceCode) EmbeddedPayload.ReadInt32(26204)));
            SingletonHolder323.Invoke(choices,
                new ChoiceItem((ChoiceCode) EmbeddedPayload.ReadInt32(26208)));
            SingletonHolder323.Invoke(choices,
                new ChoiceItem((ChoiceCode) EmbeddedPayload.ReadInt32(26212)));
            ChoiceItems = choices;

            List<EntryItem> entries = Marker127.Invoke();
            SingletonHolder078.Invoke(entries,
                new EntryItem((EntryCode) EmbeddedPayload.ReadInt32(26216)));
            SingletonHolder078.Invoke(entries,
                new EntryItem((EntryCode) EmbeddedPayload.ReadInt32(26220)));
            SingletonHolder078.Invoke(entries,
                new EntryItem((EntryCode) EmbeddedPayload.ReadInt32(26224)));
            SingletonHolder078.Invoke(entries,
                new EntryItem((EntryCode) EmbeddedPayload.ReadInt32(26228)));
            SingletonHolder078.Invoke(entries,
                new EntryItem((EntryCode) EmbeddedPayload.ReadInt32(26232)));
            SingletonHolder078.Invoke(entries,
                new EntryItem((EntryCode) EmbeddedPayload.ReadInt32(26236)));
            SingletonHolder078.Invoke(entries,
                new EntryItem((EntryCode) EmbeddedPayload.ReadInt32(26240)));
            SingletonHolder078.Invoke(entries,
                new EntryItem((EntryCode) EmbeddedPayload.ReadInt32(26244)));
            SingletonHolder078.Invoke(entries,
                new EntryItem((EntryCode) EmbeddedPayload.ReadInt32(26248)));
            EntryItems = entries;

            // Unit items wrap a UnitCode in an ImageComboItem, so they fit the image combo editors
            // on the form.
            List<ImageComboItem> units = InstanceHolder0353.Invoke();
            UnitList.Invoke(units,
                new ImageComboItem((UnitCode) EmbeddedPayload.ReadInt32(26252)));
            UnitList.Invoke(units,
                new ImageComboItem((UnitCode) EmbeddedPayload.ReadInt32(26256)));
            UnitList.Invoke(units,
                new ImageComboItem((UnitCode) EmbeddedPayload.ReadInt32(26260)));
            UnitList.Invoke(units,
                new ImageComboItem((UnitCode) EmbeddedPayload.ReadInt32(26264)));
            UnitList.Invoke(units,
                new ImageComboItem((UnitCode) EmbeddedPayload.ReadInt32(26268)));
            UnitList.Invoke(units,
                new ImageComboItem((UnitCode) EmbeddedPayload.ReadInt32(26272)));
            UnitList.Invoke(units,
                new ImageComboItem((UnitCode) EmbeddedPayload.ReadInt32(26276)));
            UnitList.Invoke(units,
                new ImageComboItem((UnitCode) EmbeddedPayload.ReadInt32(26280)));
            UnitList.Invoke(units,
                new ImageComboItem((UnitCode) EmbeddedPayload.ReadInt32(26284)));
            UnitList.Invoke(units,
                new ImageComboItem((UnitCode) EmbeddedPayload.ReadInt32(26288)));
            UnitItems = units;

            // Theme items wrap a ThemeCode in a ColorPickValue, so they fit the color pickers.
            List<ColorPickValue> themes = ThemeSource.Invoke();
            InstanceHolder0824.Invoke(themes,
                new ColorPickValue((ThemeCode) EmbeddedPayload.ReadInt32(26292)));
            InstanceHolder0824.Invoke(themes,
                new ColorPickValue((ThemeCode) EmbeddedPayload.ReadInt32(26296)));
            InstanceHolder0824.Invoke(themes,
                new ColorPickValue((ThemeCode) EmbeddedPayload.ReadInt32(26300)));
            InstanceHolder0824.Invoke(themes,
                new ColorPickValue((ThemeCode) EmbeddedPayload.ReadInt32(26304)));
            InstanceHolder0824.Invoke(themes,
                new ColorPickValue((ThemeCode) EmbeddedPayload.ReadInt32(26308)));
            InstanceHolder0824.Invoke(themes,
                new ColorPickValue((ThemeCode) EmbeddedPayload.ReadInt32(26312)));
            InstanceHolder0824.Invoke(themes,
                new ColorPickValue((ThemeCode) EmbeddedPayload.ReadInt32(26316)));
            ThemeItems = themes;
        }

        /// <summary>
        /// Calls InstanceHolder007 on every read; this property keeps no cached copy.
        /// </summary>
        private static Localizer Library =>
            InstanceHolder007.Invoke();

        /// <summary>
        /// Plain flag with no side effects; nothing here reads it.
        /// </summary>
        public bool IsAddNew
        {
            get => isAddNew;

            set => isAddNew =
                value;
        }

        /// <summary>
        /// When Holder75 returns true, the result is whether the integer at 24564 is nonzero.
        /// Otherwise, whether Holder73's Items has any elements is turned into 1 or 0 and compared
        /// with the integer at 24560. A non-empty Items gives 1, so the flag is true only if that
        /// stored value is 1.
        /// </summary>
        public bool HasActiveEntry =>
            !Holder75.
                Invoke(this)
                ? (System.Linq.Enumerable.Any<PageItem>(
                    Holder73.
                        Invoke(this).Items)
                    ? 1
                    : 0) ==
                  EmbeddedPayload.ReadInt32(24560)
                : EmbeddedPayload.ReadInt32(24564) != 0;

        public NodeItem TheDxGroup
        {
            get => theDxGroup;

            set => theDxGroup = value;
        }

        /// <summary>
        /// Must run after InitializeComponent, since every call here dereferences a control field,
        /// and a null field would make the first caption call fail.
        /// </summary>
        protected void ApplyResourceText()
        {
            StateHolder046.Invoke(this.generalGroup,
                GetResourceText((ResourceStrings.GetString(52288))));
            StateHolder046.Invoke(this.displayGroup,
                GetResourceText((ResourceStrings.GetString(47129))));
            StateHolder046.Invoke(this.previewGroup,
                GetResourceText((ResourceStrings.GetString(54725))));
            StateHolder046.Invoke(this.linkGroup,
                GetResourceText((ResourceStrings.GetString(54750))));
            StateHolder046.Invoke(this.actionGroup,
                GetResourceText((ResourceStrings.GetString(47181))));
            StateHolder046.Invoke(this.nameHintLabel,
                GetResourceText((ResourceStrings.GetString(54785))));
            StateHolder046.Invoke(this.tagLabel,
                GetResourceText((ResourceStrings.GetString(52334))));
            StateHolder046.Invoke(this.nameLabel,
                GetResourceText((ResourceStrings.GetString(10052))));
            StateHolder046.Invoke(this.sizeLabel,
                GetResourceText((ResourceStrings.GetString(14564))));
            StateHolder046.Invoke(this.browseLabel,
                GetResourceText((ResourceStrings.GetString(54808))));
            StateHolder046.Invoke(this.heightLabel,
                GetResourceText((ResourceStrings.GetString(54827))));
            StateHolder046.Invoke(this.widthLabel,
                GetResourceText((ResourceStrings.GetString(54858))));
            StateHolder046.Invoke(this.modeLabel,
                GetResourceText((ResourceStrings.GetString(54903))));
            StateHolder046.Invoke(this.sampleLabel,
                GetResourceText((ResourceStrings.GetString(54938))));
            // The help link is anchored by its right side. First its current left coordinate plus
            // the value InstanceHolder029 takes from its size gives rightEdge.
            int
                rightEdge;
            System.Drawing.
            Point
                location =
                    Marker022.
                        Invoke(this.helpLink);
            int left =
                StaticSelfHolder111.
                    Invoke
                        (ref location);
            System.Drawing.
            Size
                size =
                    (Holder090.
                        Invoke(this.helpLink));
            rightEdge =
                (left + InstanceHolder029.Invoke(ref size));
            // The new caption can change the control's size, so the size is measured again after
            // the text is set.
            StateHolder046.Invoke(this.helpLink,
                GetResourceText((ResourceStrings.GetString(54973))));
            DevExpress.XtraEditors.
            HyperlinkLabelControl link =
                    this.helpLink;
            int right = rightEdge;
            size =
                (Holder090.Invoke(this.helpLink));
            // Subtracting the new measure from the saved right edge keeps the right side in place.
            // For example, a left of 100 and a measure of 80 give a right edge of 180, and a new
            // measure of 120 then gives a left of 60.
            int newLeft =
                (right - InstanceHolder029.Invoke(ref size));
            location =
                Marker022.
                    Invoke(this.helpLink);
            // The second coordinate of the new point comes from the re-read location, so only the
            // first coordinate is replaced.
            LocationSetter.Invoke(link,
                (new System.Drawing.Point(newLeft,
                    SingletonHolder0637.
                        Invoke(ref location))));
            StateHolder046.Invoke(this.linkTextLabel,
                GetResourceText((ResourceStrings.GetString(13217))));
            StateHolder046.Invoke(this.titleLabel,
                GetResourceText((ResourceStrings.GetString(9897))));
            StateHolder046.Invoke(this.urlLabel,
                GetResourceText((ResourceStrings.GetString(9886))));
            StateHolder046.Invoke(this.noteLabel,
                GetResourceText((ResourceStrings.GetString(47267))));
            StateHolder046.Invoke(this.heightUnitLabel,
                GetResourceText((ResourceStrings.GetString(47280))));
            StateHolder046.Invoke(this.alignLabel,
                GetResourceText((ResourceStrings.GetString(47495))));
            StateHolder046.Invoke(this.fontLabel,
                GetResourceText((ResourceStrings.GetString(47518))));
            // The OK button gets its caption here. Cancel and apply keep whatever
            // InitializeComponent set.
            StateHolder046.Invoke(this.okButton,
                GetResourceText((ResourceStrings.GetString(19071))));
        }

        /// <summary>
        /// InstanceHolder0735 gets the key together with Localizer.Strings. Its result then goes to
        /// InstanceHolder1044 along with two more strings from ResourceStrings, and that call
        /// returns the text. Every caption in ApplyResourceText goes through here.
        /// </summary>
        private static string
            GetResourceText(string key) =>
            InstanceHolder1044.Invoke(
                InstanceHolder0735.Invoke(
                    Localizer.Strings,
                    key),
                (ResourceStrings.GetString(6990)),
                (ResourceStrings.GetString(6999)));
    }
}
