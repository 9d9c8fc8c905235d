/*
 * A DevExpress dialog whose constructor creates its controls, sets the window icon and the initial
 * DialogResult, and then replaces the captions of group boxes, labels, check boxes and buttons
 * with localized text. Each caption is resolved in two steps: ResourceStrings.GetString turns a
 * numeric id into a key string, and LookupText passes that key, together with Localizer.Current,
 * to InstanceHolder0735.Translate. Callers can read or set an add-new flag and a PageItem through
 * public properties, which only store the values. The form caches no text, so captions match the
 * localizer that is current when the form is built.
 */
using DevExpress.XtraEditors;
using System.Drawing;

namespace App
{
    public sealed partial class ImportForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Backing field for IsAddNew; it starts false until a caller sets the property.
        /// </summary>
        private bool addNewFlag;
        private PageItem dxItemValue;
        /// <summary>
        /// This store is separate from dxItemValue, so setting TheDxItem leaves _dxItem unchanged,
        /// and the reverse holds too.
        /// </summary>
        private PageItem dxItemStore;

        private bool initialized;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// ApplyLocalizedText sets the captions of only some of these controls; the others keep
        /// whatever text they had before it ran.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupHeader;
        private DevExpress.XtraEditors.TextEdit headerTextEdit;
        private DevExpress.XtraEditors.LabelControl headerLabel;
        private DevExpress.XtraEditors.GroupControl groupDetails;
        private DevExpress.XtraEditors.LabelControl detailsLabelOne;
        private DevExpress.XtraEditors.LabelControl detailsLabelTwo;
        private DevExpress.XtraEditors.LabelControl detailsLabelThree;
        private DevExpress.XtraEditors.LabelControl detailsLabelFour;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.GroupControl groupOptions;
        private DevExpress.XtraEditors.TextEdit optionsTextEdit;
        private DevExpress.XtraEditors.LabelControl optionsLabelOne;
        private DevExpress.XtraEditors.TextEdit optionsTextTwo;
        private DevExpress.XtraEditors.LabelControl optionsLabelTwo;
        private DevExpress.XtraEditors.TextEdit textEditThree;
        private DevExpress.XtraEditors.TextEdit textEditFour;
        private DevExpress.XtraEditors.LabelControl labelFive;
        private DevExpress.XtraEditors.LabelControl labelSix;
        private DevExpress.XtraEditors.LabelControl labelSeven;
        private DevExpress.XtraEditors.LabelControl labelEight;
        private DevExpress.XtraEditors.LabelControl labelNine;
        private DevExpress.XtraEditors.GroupControl groupNotes;
        private DevExpress.XtraEditors.LabelControl notesLabelOne;
        private DevExpress.XtraEditors.LabelControl notesLabelTwo;
        private DevExpress.XtraEditors.CheckEdit checkOne;
        private DevExpress.XtraEditors.CheckEdit checkTwo;
        private DevExpress.XtraEditors.CheckEdit checkThree;
        private DevExpress.XtraEditors.CheckEdit checkFour;
        private DevExpress.XtraEditors.LabelControl labelTen;
        private DevExpress.XtraEditors.LabelControl labelEleven;
        private DevExpress.XtraEditors.LabelControl labelTwelve;
        private DevExpress.XtraEditors.LabelControl labelThirteen;
        private DevExpress.XtraEditors.LabelControl labelFourteen;
        private DevExpress.XtraEditors.LabelControl labelFifteen;
        private DevExpress.XtraEditors.LabelControl labelSixteen;
        private DevExpress.XtraEditors.LabelControl labelSeventeen;
        private DevExpress.XtraEditors.LabelControl labelEighteen;
        private DevExpress.XtraEditors.LabelControl labelNineteen;
        private DevExpress.XtraEditors.TextEdit textEditFive;
        private DevExpress.XtraEditors.TextEdit textEditSix;
        private DevExpress.XtraEditors.TextEdit textEditSeven;
        private DevExpress.XtraEditors.TextEdit textEditEight;
        private DevExpress.XtraEditors.TextEdit textEditNine;
        private DevExpress.XtraEditors.TextEdit textEditTen;
        private DevExpress.XtraEditors.TextEdit textEditEleven;
        private DevExpress.XtraEditors.TextEdit textEditTwelve;
        private DevExpress.XtraEditors.TextEdit textEditThirteen;
        private DevExpress.XtraEditors.TextEdit textEditFourteen;
        private DevExpress.XtraEditors.TextEdit textEditFifteen;
        private DevExpress.XtraEditors.TextEdit textEditSixteen;
        private DevExpress.XtraEditors.TextEdit textEditSeventeen;
        private DevExpress.XtraEditors.TextEdit textEditEighteen;
        private DevExpress.XtraEditors.LabelControl labelTwenty;
        private DevExpress.XtraEditors.LabelControl labelTwentyOne;
        private DevExpress.XtraEditors.LabelControl labelTwentyTwo;
        private DevExpress.XtraEditors.LabelControl labelTwentyThree;
        private DevExpress.XtraEditors.LabelControl labelTwentyFour;
        private DevExpress.XtraEditors.LabelControl labelTwentyFive;
        private DevExpress.XtraEditors.LabelControl labelTwentySix;
        private DevExpress.XtraEditors.LabelControl labelTwentySeven;
        private DevExpress.XtraEditors.LabelControl labelTwentyEight;
        private DevExpress.XtraEditors.LabelControl labelTwentyNine;
        private DevExpress.XtraEditors.LabelControl labelThirty;
        private DevExpress.XtraEditors.LabelControl labelThirtyOne;
        private DevExpress.XtraEditors.LabelControl labelThirtyTwo;
        private DevExpress.XtraEditors.LabelControl labelThirtyThree;
        private DevExpress.XtraEditors.LabelControl labelThirtyFour;
        private DevExpress.XtraEditors.TextEdit textEditThirtyFive;
        private DevExpress.XtraEditors.CheckEdit checkFive;
        private DevExpress.XtraEditors.TextEdit textEditThirtySix;
        private DevExpress.XtraEditors.TextEdit textEditThirtySeven;
        private DevExpress.XtraEditors.TextEdit textEditThirtyEight;
        private DevExpress.XtraEditors.TextEdit textEditThirtyNine;
        private DevExpress.XtraEditors.LabelControl labelThirtyFive;
        private DevExpress.XtraEditors.LabelControl labelThirtySix;
        private DevExpress.XtraEditors.LabelControl labelThirtySeven;
        private DevExpress.XtraEditors.LabelControl labelThirtyEight;
        private DevExpress.XtraEditors.LabelControl labelThirtyNine;
        private DevExpress.XtraEditors.LabelControl labelForty;
        private DevExpress.XtraEditors.CheckEdit checkSix;
        private DevExpress.XtraEditors.TextEdit textEditForty;
        private DevExpress.XtraEditors.LabelControl labelFortyOne;
        private DevExpress.XtraEditors.LabelControl labelFortyTwo;
        private DevExpress.XtraEditors.TextEdit targetPathEdit;
        private DevExpress.XtraEditors.LabelControl labelFortyThree;

        /// <summary>
        /// The order matters. The control fields have no initializers and stay null until
        /// InitializeComponent assigns them, so calling ApplyLocalizedText before it would
        /// dereference null fields.
        /// </summary>
        public ImportForm()
        {
            InitializeComponent();
            this.IconOptions.Icon = SingletonHolder0036.Create();
            // The number from EmbeddedPayload.GetConstant is cast straight to DialogResult, and a
            // C# enum cast does not check that the value is a defined member.
            this.DialogResult = (System.Windows.Forms.DialogResult)EmbeddedPayload.GetConstant(22680);
            // Localization runs last, so its captions overwrite any text set while the controls
            // were initialized.
            ApplyLocalizedText();
        }

        public bool IsAddNew { get => addNewFlag; set => addNewFlag = value; }

        /// <summary>
        /// The setter only stores the item; it does not refresh any control, so the form's display
        /// does not follow changes to this value.
        /// </summary>
        public PageItem TheDxItem
        {
            get => dxItemValue;
            set
            {
                dxItemValue = value;
            }
        }
        private PageItem _dxItem { get => dxItemStore; set => dxItemStore = value; }

        /// <summary>
        /// Because the class is sealed, protected has the same effect as private here. The method
        /// does no caching, so calling it again re-resolves every caption through the localizer
        /// that is current at that moment.
        /// </summary>
        protected void ApplyLocalizedText()
        {
            groupHeader.Text = LookupText(ResourceStrings.GetString(47104));
            groupDetails.Text = LookupText(ResourceStrings.GetString(47129));
            groupOptions.Text = LookupText(ResourceStrings.GetString(47168));
            groupNotes.Text = LookupText(ResourceStrings.GetString(47181));
            notesLabelTwo.Text = LookupText(ResourceStrings.GetString(47212));
            headerLabel.Text = LookupText(ResourceStrings.GetString(47231));
            optionsLabelOne.Text = LookupText(ResourceStrings.GetString(13217));
            labelNine.Text = LookupText(ResourceStrings.GetString(9897));
            checkFive.Text = LookupText(ResourceStrings.GetString(47252));
            optionsLabelTwo.Text = LookupText(ResourceStrings.GetString(9886));
            labelEight.Text = LookupText(ResourceStrings.GetString(47267));
            labelFortyTwo.Text = LookupText(ResourceStrings.GetString(47280));
            // These locals copy the references to four check boxes, and the chained assignments
            // below write the same text to each of them.
            DevExpress.XtraEditors.CheckEdit editFour = this.checkFour;
            DevExpress.XtraEditors.CheckEdit editThree = this.checkThree;
            DevExpress.XtraEditors.CheckEdit editTwo = this.checkTwo;
            DevExpress.XtraEditors.CheckEdit editOne = this.checkOne;

            string caption;
            // The caption is translated once and passed down the chain: checkSix, then checkOne,
            // checkTwo, checkThree and checkFour. If LookupText returns "X", all five check boxes
            // show "X", so changing one of them means breaking this chain apart.
            checkSix.Text = caption = LookupText(ResourceStrings.GetString(47303));
            string captionOne;
            editOne.Text = captionOne = caption;
            string captionTwo;
            editTwo.Text = captionTwo = captionOne;
            string captionThree;
            editThree.Text = captionThree = captionTwo;
            editFour.Text = captionThree;
            labelNineteen.Text = LookupText(ResourceStrings.GetString(47324));
            labelEighteen.Text = LookupText(ResourceStrings.GetString(47359));
            labelEleven.Text = LookupText(ResourceStrings.GetString(47388));
            labelThirteen.Text = LookupText(ResourceStrings.GetString(47399));
            labelFifteen.Text = LookupText(ResourceStrings.GetString(47412));
            labelSixteen.Text = LookupText(ResourceStrings.GetString(47421));
            labelTen.Text = LookupText(ResourceStrings.GetString(47438));
            labelTwelve.Text = LookupText(ResourceStrings.GetString(47451));
            // labelFourteen, labelForty and labelThirtyNine all start from the translation of the
            // same resource id, 47464.
            labelFourteen.Text = LookupText(ResourceStrings.GetString(47464));
            // SingletonHolder0885.Create receives the translated text plus a second resource
            // string that skips LookupText. That second part is therefore not localized, and it
            // differs from the one used for labelThirtyNine on the next line.
            labelForty.Text = SingletonHolder0885.Create(LookupText(ResourceStrings.GetString(47464)), ResourceStrings.GetString(47485));
            labelThirtyNine.Text = SingletonHolder0885.Create(LookupText(ResourceStrings.GetString(47464)), ResourceStrings.GetString(47490));
            detailsLabelFour.Text = LookupText(ResourceStrings.GetString(47495));
            detailsLabelTwo.Text = LookupText(ResourceStrings.GetString(47518));
            // Only the button captions change here; the DialogResult set in the constructor is not
            // touched.
            this.cancelButton.Text = LookupText(ResourceStrings.GetString(47543));
            this.okButton.Text = LookupText(ResourceStrings.GetString(19071));
        }

        /// <summary>
        /// Localizer.Current is read on every call instead of being stored, so each caption
        /// reflects the localizer active at that moment. This helper is static and reads no form
        /// state, so it returns the same text for a given key whichever instance calls it.
        /// </summary>
        private static string LookupText(string key)
        {
            return InstanceHolder0735.Translate(Localizer.Current, key);
        }
    }
}
