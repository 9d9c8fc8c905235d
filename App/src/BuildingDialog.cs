/*
 * An edit dialog on the DevExpress XtraForm that shows one record in editors and writes the edits
 * back. OnShown copies the values of the record returned by StaticSelfHolder028.Invoke(this) into
 * the controls. OkButton_Click checks the processed name, copies the editor values back into that
 * record and then sets a dialog result. The kind combo lists the static Choices templates, and
 * changing its selection rewrites the three unit labels. The constructor must run
 * InitializeComponent before SetCaptions, and OnShown must fill the combo items before choosing
 * the selected template. The usages link opens a separate MessageForm that lists the record's
 * usages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;

namespace App
{
    public sealed class BuildingDialog :XtraForm
    {
        /// <summary>
        /// Backing field for TheBuilding; the setter is the only code in this class that assigns
        /// it.
        /// </summary>
        private Building building;

        public Building TheBuilding
        {
            get
            {
                return this.building;
            }

            // Set this before the dialog is shown. OnShown reads every field from it, and
            // OkButton_Click writes the edits straight back into this same object.
            set
            {
                this.building = value;
            }
        }

        /// <summary>
        /// Runs once per application domain. The five templates are shared by every dialog
        /// instance, and the order they are added in is the order shown in the kind combo.
        /// </summary>
        static BuildingDialog()
        {
            // The list comes from InstanceHolder0123.Invoke, and each Template is appended through
            // InstanceHolder1165.Apply with a kind built from a constant cast to RuleKind. The
            // list is stored in Choices only after all five calls.
            List<Template> list = InstanceHolder0123.Invoke();
            InstanceHolder1165.Apply(list, new Template((RuleKind)EmbeddedPayload.GetConstant(31104)));
            InstanceHolder1165.Apply(list, new Template((RuleKind)EmbeddedPayload.GetConstant(31108)));
            InstanceHolder1165.Apply(list, new Template((RuleKind)EmbeddedPayload.GetConstant(31112)));
            InstanceHolder1165.Apply(list, new Template((RuleKind)EmbeddedPayload.GetConstant(31116)));
            InstanceHolder1165.Apply(list, new Template((RuleKind)EmbeddedPayload.GetConstant(31120)));
            // OnShown reads Choices again on each show, both to fill the combo and for the First
            // lookup. A list that is replaced or reordered later is therefore picked up by the
            // next dialog that is shown.
            BuildingDialog.Choices = list;
        }

        /// <summary>
        /// InitializeComponent must run first, because SetCaptions writes into the controls it
        /// creates.
        /// </summary>
        public BuildingDialog()
        {
            this.InitializeComponent();

            SingletonHolder682.Invoke(this, SingletonHolder0036.Invoke());

            // A result value is bound here at construction. OkButton_Click calls the same binder
            // with its own constant, but only after it has copied every field back.
            DialogResultBinder.Invoke(
               this,
               (DialogResult)EmbeddedPayload.GetConstant(31100)
               );

            // These captions replace the texts that InitializeComponent assigned.
            this.SetCaptions();
        }

        /// <summary>
        /// Every caption goes through Localize, so the shown texts follow the current localizer
        /// rather than the designer strings.
        /// </summary>
        protected void SetCaptions()
        {
            // Each call passes a control and a localized resource text to StateHolder046.Apply.
            // The form comes first, then the three groups, the field labels, the link and the two
            // buttons. The unit labels and the created, modified, origin and reference value
            // labels are not in this list, because OnShown and KindComboBox_SelectedIndexChanged
            // give them their texts.
            StateHolder046.Apply
                (
                    this,
                    BuildingDialog.Localize(ResourceStrings.GetString(62531))
                    );

            StateHolder046.Apply
                (
                    this.generalGroup,
                    BuildingDialog.Localize(ResourceStrings.GetString(62564))
                    );

            StateHolder046.Apply
                (
                    this.detailsGroup,
                    BuildingDialog.Localize(ResourceStrings.GetString(61450))
                    );

            StateHolder046.Apply
                (
                    this.historyGroup,
                    BuildingDialog.Localize(ResourceStrings.GetString(47181))
                    );

            StateHolder046.Apply
                (
                    this.nameLabel,
                    BuildingDialog.Localize(ResourceStrings.GetString(62587))
                    );

            StateHolder046.Apply
                (
                    this.descriptionLabel,
                    BuildingDialog.Localize(ResourceStrings.GetString(14564))
                    );

            StateHolder046.Apply
                (
                    this.projectLabel,
                    BuildingDialog.Localize(ResourceStrings.GetString(62612))
                    );

            StateHolder046.Apply
                (
                    this.kindLabel,
                    BuildingDialog.Localize(ResourceStrings.GetString(62641))
                    );

            StateHolder046.Apply
                (
                    this.detailLabel1,
                    BuildingDialog.Localize(ResourceStrings.GetString(54750))
                    );

            StateHolder046.Apply
                (
                    this.detailLabel2,
                    BuildingDialog.Localize(ResourceStrings.GetString(9897))
                    );

            StateHolder046.Apply
                (
                    this.detailLabel3,
                    BuildingDialog.Localize(ResourceStrings.GetString(9886))
                    );

            StateHolder046.Apply
                (
                    this.detailLabel4,
                    BuildingDialog.Localize(ResourceStrings.GetString(47267))
                    );

            StateHolder046.Apply
                (
                    this.detailLabel5,
                    BuildingDialog.Localize(ResourceStrings.GetString(57949))
                    );

            StateHolder046.Apply
                (
                    this.createdCaptionLabel,
                    BuildingDialog.Localize(ResourceStrings.GetString(47495))
                    );

            StateHolder046.Apply
                (
                    this.modifiedCaptionLabel,
                    BuildingDialog.Localize(ResourceStrings.GetString(47518))
                    );

            // Key 62660 is also the title given to the MessageForm in UsagesLink_Click, so the
            // link and the form it opens show the same localized text.
            StateHolder046.Apply
                (
                    this.usagesLink,
                    BuildingDialog.Localize(ResourceStrings.GetString(62660))
                    );

            StateHolder046.Apply
                (
                    this.referenceCaptionLabel,
                    BuildingDialog.Localize(ResourceStrings.GetString(62681))
                    );

            StateHolder046.Apply
                (
                    this.originCaptionLabel,
                    BuildingDialog.Localize(ResourceStrings.GetString(62704))
                    );

            StateHolder046.Apply
                (
                    this.okButton,
                    BuildingDialog.Localize(ResourceStrings.GetString(47685))
                    );

            StateHolder046.Apply
                (
                    this.cancelButton,
                    BuildingDialog.Localize(ResourceStrings.GetString(19071))
                    );

        }

        /// <summary>
        /// Translates a resource key through the shared Localizer instance.
        /// </summary>
        private static string Localize
        (
            string key
        )
        {
            // Localize is static and reads no dialog state. It only forwards the key with
            // Localizer.Instance, so its result is whatever InstanceHolder0735.Apply returns for
            // that pair.
            return InstanceHolder0735.Apply
                (
                    Localizer.Instance,

                    key
                    );
        }

        /// <summary>
        /// Fields are filled here rather than in the constructor, so TheBuilding can be assigned
        /// after construction and before the dialog is shown.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            // The base handler runs before the fields are filled.
            base.OnShown(e);


            // Name and Description go straight into their editors. Unlike origin, reference and
            // version below, an empty value gets no placeholder.
            StateHolder046.Apply
                (
                    this.nameTextEdit,
                    StaticSelfHolder028.Invoke(this).Name
                    );

            StateHolder046.Apply
                (
                    this.descriptionTextEdit,
                    StaticSelfHolder028.Invoke(this).Description
                    );

            // The project text is taken from the InstanceHolder007 instance through
            // StaticSelfHolder128.Apply, not from the record. OkButton_Click never reads
            // projectButtonEdit, so nothing typed there reaches the record.
            StateHolder046.Apply
                (
                    this.projectButtonEdit,
                    StaticSelfHolder128.Apply
                        (
                            InstanceHolder007.Invoke()
                        )
                    );

            // The combo items must be filled before the selection below, because the selected
            // template is looked up among these same items.
            Holder032.Apply
                 (
                     ItemsAccessor.Apply
                      (
                          SingletonHolder0247.Apply(
                              this.kindComboBox)
                      ),

                     BuildingDialog.Choices
                 );

            // Enumerable.First throws InvalidOperationException when no template in Choices
            // matches the record's KindId, so every kind a record can carry must be among the
            // templates built in the static constructor.
            SingletonHolder0152.Apply
                (
                    this.kindComboBox,
                    System.Linq.Enumerable
                    .First<Template>
                        (
                            BuildingDialog.Choices,
                            new Func<Template, bool>(this.IsCurrentKind)
                        )
                  
                );

            SingletonHolder0610.Apply(
               this.measure1TextEdit, (object) StaticSelfHolder028.Invoke(this).Dimension1);

            SingletonHolder0610.Apply(
               this.measure2TextEdit, (object) StaticSelfHolder028.Invoke(this).Dimension2);

            SingletonHolder0610.Apply(
               this.measure3TextEdit, (object) StaticSelfHolder028.Invoke(this).Dimension3);


            // Notes is shown as stored. OkButton_Click writes it back without the
            // SingletonHolder922 processing that Name and Description go through.
            StateHolder046.Apply
               (
                   this.notesMemoEdit,
                   StaticSelfHolder028.Invoke(this).Notes
               );

            // The date is copied to a local because the formatter takes it by ref. The same local
            // is reused for the modification date.
            DateTime date = StaticSelfHolder028.Invoke(this).CreatedAt;

            // The created and modified lines use the same format text (13513) and the same date
            // format (10213). They differ only in the date and the user id read from the record.
            // The user part comes from GetUserText.
            StateHolder046.Apply
                (
                this.createdLabel,
                SingletonHolder1404.Invoke(

                    ResourceStrings.GetString(13513),

                    SingletonHolder33.Invoke(
                            ref date,

                                ResourceStrings.GetString(10213)),
                    this.GetUserText(StaticSelfHolder028.Invoke(this).CreatedBy)
                    )
                    );

            // The created label's text is already built, so reusing the local for the modified
            // date doesn't change it.
            date = StaticSelfHolder028.Invoke(this).ModifiedAt;

            StateHolder046.Apply(
                this.modifiedLabel,
                SingletonHolder1404.Invoke(
                    ResourceStrings.GetString(13513),
                     SingletonHolder33.Invoke(
                        ref date,
                         
                        ResourceStrings.GetString(10213)
                    ),
                    this.GetUserText
                                (StaticSelfHolder028.Invoke(this).ModifiedBy)
                    )                
                );

            // The placeholder is read from resources once and reused for origin, reference and
            // version. It is passed as read, without Localize, while the version caption (62763)
            // does go through Localize.
            string empty2 = ResourceStrings.GetString(62725);
            // Origin is turned into text with ToDisplayString before the emptiness test, so the
            // test sees the display text and not the raw value.
            string origin = StaticSelfHolder028.Invoke(this).Origin.ToDisplayString();

            // An empty origin text falls back to the shared placeholder, which is also used below
            // for an empty reference or version.
            if (SingletonHolder059.Invoke(origin))
            {
                StateHolder046.Apply(this.originLabel, empty2);
            }
            else
            {
                StateHolder046.Apply(this.originLabel, origin);
            }

            // Reference and version are each checked on their own. Either one can show the
            // placeholder while the other shows a real value.
            StateHolder046.Apply
                (this.referenceLabel,
                SingletonHolder1404.Invoke
                    (ResourceStrings.GetString(62740),
                     
                    SingletonHolder059.Invoke(StaticSelfHolder028.Invoke(this).Reference)
                        ?
                        empty2

                        :
                        
                        StaticSelfHolder028.Invoke(this).Reference
                    
                    ,
                    
                    

                    SingletonHolder0885.Create(
                        Localize(ResourceStrings.GetString(62763)),
                        
                        SingletonHolder059.Invoke(StaticSelfHolder028.Invoke(this).Version)
                        ?
                        empty2
                        
                        :
                        
                        StaticSelfHolder028.Invoke(this).Version
                    )

                    )
                );
        }


        /// <summary>
        /// Returns an empty string when no user name is found, so the created and modified lines
        /// then show only the date.
        /// </summary>
        private string GetUserText
            (
            int userId
            )
        {
            // The user name is looked up through the same instance that supplies the project text.
            string text = InstanceHolder007.Invoke().GetUserName(userId, EmbeddedPayload.GetConstant(30232) != 0);

            // This is the same SingletonHolder059 test that OnShown uses for origin, reference and
            // version.
            if (SingletonHolder059.Invoke(text))
            {
                return string.Empty;
            }

            // A found name is combined with resource text 16120 through InstanceHolder1312.Invoke,
            // the same helper that builds the refused-name message in OkButton_Click.
            return InstanceHolder1312.Invoke(
              ResourceStrings.GetString(16120), text);
        }

        /// <summary>
        /// Wired to the kind combo in InitializeComponent through SingletonHolder424.Apply. The
        /// three unit labels start with resource text 63184 from InitializeComponent, and this
        /// handler is the only code that changes them afterwards.
        /// </summary>
        private void KindComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The as cast yields null when the selected item is not a Template. All three unit
            // labels get the same text, derived from the chosen kind.
            string text = KeyWrapper.Describe(DocumentKindResolver.Apply(SingletonHolder0255.Apply(this.kindComboBox) as Template));

            StateHolder046.Apply
                (
                    this.unitLabel1,
                    text
                    );

            StateHolder046.Apply
                (
                    this.unitLabel2,
                    text
                    );

            StateHolder046.Apply
               (
                   this.unitLabel3,
                   text
                   );

        }

        /// <summary>
        /// The message form is built fresh on each click, and the using block disposes it once the
        /// modal call returns.
        /// </summary>
        private void UsagesLink_Click(object sender, EventArgs e)
        {
            MessageForm messageForm = new MessageForm();

            StateHolder046.Apply(
                messageForm,
                Localize(ResourceStrings.GetString(62660))
                );

            InstanceHolder140.Apply(
                messageForm,
                string.Empty);

            // The body text comes from the record's Usages: for each entry, Value.GetText() is
            // taken and the results are passed with resource text 6999 to MessageFormatter.Invoke.
            // Select is deferred, so GetText runs only when the formatter enumerates the sequence.
            // An empty Usages gives an empty sequence.
            InstanceHolder1405.Apply(

                messageForm,
                
                MessageFormatter.Invoke(

                    ResourceStrings.GetString(6999),
                    
                    StaticSelfHolder028.Invoke(this).Usages.Select(
                        (pair => pair.Value.GetText())
                        )
                    
                    )
                
                )
                ;

            using (messageForm)
            {
                SingletonHolder0452.Apply(messageForm);
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // The name is checked before anything is written to the record, so a refused name
            // leaves the record as it was.
            string name = SingletonHolder922.Apply(ControlTextReader.Apply(this.nameTextEdit));

            // When the check hits the limit, a message is shown and the dialog stays open, because
            // the method returns before DialogResult is set.
            if (SingletonHolder1110.Apply(
                name,
                InstanceHolder0094.Invoke()
                ) >= EmbeddedPayload.GetConstant(30236))
           {

                // The message joins localized text 62794 with the processed name. The user
                // therefore sees the text that was checked, not the raw editor contents.
                InstanceHolder1263.Show(InstanceHolder1312.Invoke(
                    Localize(ResourceStrings.GetString(62794)), name),
                    Localize(ResourceStrings.GetString(11312)),
                    (MessageBoxButtons)EmbeddedPayload.GetConstant(30240),
                    (MessageBoxIcon)EmbeddedPayload.GetConstant(30244)
                    );
                
                return;
            }

            StaticSelfHolder028.Invoke(this).Name = name;

            // Description is stored after the same text processing as Name, but no length check is
            // applied to it.
            StaticSelfHolder028.Invoke(this).Description = SingletonHolder922.Apply(ControlTextReader.Apply(this.descriptionTextEdit));

            // Kind is resolved from the selected item exactly as the unit labels resolve it. A
            // selection that is not a Template reaches DocumentKindResolver.Apply as null.
            StaticSelfHolder028.Invoke(this).Kind = DocumentKindResolver.Apply(SingletonHolder0255.Apply(this.kindComboBox) as Template);

            // The editor's value may be a double, a decimal from the numeric mask, or null for a
            // cleared box, which reads as 0.
            StaticSelfHolder028.Invoke(this).Dimension1 = Convert.ToDouble(ValueConverter.Apply(this.measure1TextEdit));

            StaticSelfHolder028.Invoke(this).Dimension2 = Convert.ToDouble(ValueConverter.Apply(this.measure2TextEdit));

            StaticSelfHolder028.Invoke(this).Dimension3 = Convert.ToDouble(ValueConverter.Apply(this.measure3TextEdit));

            // Notes is copied as read from the memo, without the SingletonHolder922 step.
            StaticSelfHolder028.Invoke(this).Notes = ControlTextReader.Apply(this.notesMemoEdit);

            // DialogResult is set only after every field has been copied back, so an accepted
            // dialog always leaves the record fully updated.
            DialogResultBinder.Invoke(
                this,
                (System.Windows.Forms.DialogResult)EmbeddedPayload.GetConstant(30248));


        }

        
        /// <summary>
        /// The designer components are disposed only on an explicit dispose, not when called from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                SingletonHolder0096.Apply(components);
            }

            // base.Dispose runs whatever the value of disposing, so the form's own cleanup happens
            // on both the explicit and the finalizer path.
            base.Dispose(disposing);
        }


        /// <summary>
        /// Creates every control, then passes each group and editor-properties object to
        /// Holder041.Apply. Near the end it passes the same objects, in the same order, to
        /// SingletonHolder58.Apply, so a new editor needs an entry in both places. Controls are
        /// added to their group through ControlsAccessor2.Apply, and the groups and buttons are
        /// added to the form through ControlsAccessor2.Invoke(this). The three measure editors get
        /// identical mask settings, including resource text 48599. The handlers for OK, the kind
        /// combo and the usages link are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions imageOptions = InstanceHolder0145.Invoke();
            DevExpress.Utils.SerializableAppearanceObject appearance1 = AppearanceObjectFactory.Invoke();
            DevExpress.Utils.SerializableAppearanceObject appearance2 = AppearanceObjectFactory.Invoke();
            DevExpress.Utils.SerializableAppearanceObject appearance3 = AppearanceObjectFactory.Invoke();
            DevExpress.Utils.SerializableAppearanceObject appearance4 = AppearanceObjectFactory.Invoke();
            this.generalGroup = GroupControlFactory.Invoke();
            this.projectButtonEdit = InstanceHolder006.Invoke();
            this.projectLabel = SingletonHolder1252.Invoke();
            this.descriptionTextEdit = TextEditFactory.Invoke();
            this.nameTextEdit = TextEditFactory.Invoke();
            this.descriptionLabel = SingletonHolder1252.Invoke();
            this.nameLabel = SingletonHolder1252.Invoke();
            this.cancelButton = SingletonHolder0922.Invoke();
            this.okButton = SingletonHolder0922.Invoke();
            this.detailsGroup = GroupControlFactory.Invoke();
            this.measure3TextEdit = TextEditFactory.Invoke();
            this.detailLabel3 = SingletonHolder1252.Invoke();
            this.measure2TextEdit = TextEditFactory.Invoke();
            this.unitLabel2 = SingletonHolder1252.Invoke();
            this.unitLabel1 = SingletonHolder1252.Invoke();
            this.detailLabel4 = SingletonHolder1252.Invoke();
            this.notesMemoEdit = SingletonHolder1224.Invoke();
            this.detailLabel5 = SingletonHolder1252.Invoke();
            this.measure1TextEdit = TextEditFactory.Invoke();
            this.unitLabel3 = SingletonHolder1252.Invoke();
            this.detailLabel2 = SingletonHolder1252.Invoke();
            this.detailLabel1 = SingletonHolder1252.Invoke();
            this.kindLabel = SingletonHolder1252.Invoke();
            this.kindComboBox = SingletonHolder0472.Invoke();
            this.historyGroup = GroupControlFactory.Invoke();
            this.usagesLink = SingletonHolder0612.Invoke();
            this.referenceLabel = SingletonHolder1252.Invoke();
            this.originLabel = SingletonHolder1252.Invoke();
            this.originCaptionLabel = SingletonHolder1252.Invoke();
            this.modifiedLabel = SingletonHolder1252.Invoke();
            this.referenceCaptionLabel = SingletonHolder1252.Invoke();
            this.createdLabel = SingletonHolder1252.Invoke();
            this.modifiedCaptionLabel = SingletonHolder1252.Invoke();
            this.createdCaptionLabel = SingletonHolder1252.Invoke();
            Holder041.Apply(this.generalGroup);
            InstanceHolder002.Apply(this.generalGroup);
            Holder041.Apply
                (
                    ButtonEditHost.Apply(
                        this.projectButtonEdit
                        )
                );
            Holder041.Apply
                (
                    TextEditPropertiesGetter.Apply(
                        this.descriptionTextEdit
                        )
                );
            Holder041.Apply
                (
                    TextEditPropertiesGetter.Apply(
                        this.nameTextEdit
                        )
                );

            Holder041.Apply(
                this.detailsGroup);

            InstanceHolder002.Apply(
                this.detailsGroup);

            Holder041.Apply
                (
                    TextEditPropertiesGetter.Apply(
                        this.measure3TextEdit
                        )
                );

            Holder041.Apply
                (
                    TextEditPropertiesGetter.Apply(
                        this.measure2TextEdit
                        )
                );
            Holder041.Apply
                (
                    ButtonPropertyGetter.Apply(
                        this.notesMemoEdit
                        )
                );
            Holder041.Apply
                (
                    TextEditPropertiesGetter.Apply(
                        this.measure1TextEdit
                        )
                );



            Holder041.Apply
                (
                    SingletonHolder0247.Apply(
                        this.kindComboBox
                        )
                        );

            Holder041.Apply(
                this.historyGroup);

            InstanceHolder002.Apply(
                this.historyGroup);

            LayoutSuspender.Invoke(this);

            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(generalGroup),
                    this.projectButtonEdit
                    );

            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(generalGroup),
                    this.projectLabel
                    );

            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(generalGroup),
                    this.descriptionTextEdit
                    );

            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(generalGroup),
                    this.nameTextEdit
                    );

            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(generalGroup),
                    this.descriptionLabel
                    );

            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(generalGroup),
                    this.nameLabel
                    );
            LocationSetter.Apply(this.generalGroup, new Point(EmbeddedPayload.GetConstant(30252), EmbeddedPayload.GetConstant(30256)));
            InstanceHolder041.Apply(this.generalGroup, ResourceStrings.GetString(62847));
            InstanceHolder0722.Apply(this.generalGroup, new System.Drawing.Size(EmbeddedPayload.GetConstant(30260), EmbeddedPayload.GetConstant(30264)));
            StateHolder115.Apply(this.generalGroup, EmbeddedPayload.GetConstant(30268));
            StateHolder046.Apply(this.generalGroup, ResourceStrings.GetString(62894));
            LocationSetter.Apply(this.projectButtonEdit, new Point(EmbeddedPayload.GetConstant(30272), EmbeddedPayload.GetConstant(30276)));
            InstanceHolder041.Apply(this.projectButtonEdit, ResourceStrings.GetString(62925));
            DevExpress.XtraEditors.Controls.EditorButtonCollection editorButtonCollection_0 = InstanceHolder117.Apply(ButtonEditHost.Apply(this.projectButtonEdit));
            DevExpress.XtraEditors.Controls.EditorButton[] value = new DevExpress.XtraEditors.Controls.EditorButton[EmbeddedPayload.GetConstant(30280)];
            value[EmbeddedPayload.GetConstant(30284)] = InstanceHolder131.Invoke((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.GetConstant(30288), "", EmbeddedPayload.GetConstant(30292), (EmbeddedPayload.GetConstant(30296) != 0), (EmbeddedPayload.GetConstant(30300) != 0), (EmbeddedPayload.GetConstant(30304) != 0), imageOptions, Holder42.Invoke((System.Windows.Forms.Keys)EmbeddedPayload.GetConstant(30308)), appearance1, appearance2, appearance3, appearance4, "", null, null, (DevExpress.Utils.ToolTipAnchor)EmbeddedPayload.GetConstant(30312));

            ButtonCollectionAssigner.Apply(editorButtonCollection_0, value);
            SingletonHolder1405.Apply
                (
                    ButtonEditHost.Apply(this.projectButtonEdit),
                    EmbeddedPayload.GetConstant(30316) != 0
                    );
            InstanceHolder0722.Apply(this.projectButtonEdit, new Size(EmbeddedPayload.GetConstant(30320), EmbeddedPayload.GetConstant(30324)));
            StateHolder115.Apply(this.projectButtonEdit, EmbeddedPayload.GetConstant(30328));
            LinkStateSetter.Apply(this.projectButtonEdit, ResourceStrings.GetString(55659));
            LocationSetter.Apply(this.projectLabel, new Point(EmbeddedPayload.GetConstant(30332), EmbeddedPayload.GetConstant(30336)));
            InstanceHolder041.Apply(this.projectLabel, ResourceStrings.GetString(62956));
            InstanceHolder0722.Apply(this.projectLabel, new Size(EmbeddedPayload.GetConstant(30340), EmbeddedPayload.GetConstant(30344)));
            StateHolder115.Apply(this.projectLabel, EmbeddedPayload.GetConstant(30348));
            StateHolder046.Apply(this.projectLabel, ResourceStrings.GetString(62997));
            LocationSetter.Apply(this.descriptionTextEdit, new Point(EmbeddedPayload.GetConstant(30352), EmbeddedPayload.GetConstant(30356)));
            InstanceHolder041.Apply(this.descriptionTextEdit, ResourceStrings.GetString(14739));
            InstanceHolder0722.Apply(this.descriptionTextEdit, new Size(EmbeddedPayload.GetConstant(30360), EmbeddedPayload.GetConstant(30364)));
            StateHolder115.Apply(this.descriptionTextEdit, EmbeddedPayload.GetConstant(30368));
            LocationSetter.Apply(this.nameTextEdit, new Point(EmbeddedPayload.GetConstant(30372), EmbeddedPayload.GetConstant(30376)));
            InstanceHolder041.Apply(this.nameTextEdit, ResourceStrings.GetString(63026));
            InstanceHolder0722.Apply(this.nameTextEdit, new Size(EmbeddedPayload.GetConstant(30380), EmbeddedPayload.GetConstant(30384)));
            StateHolder115.Apply(this.nameTextEdit, EmbeddedPayload.GetConstant(30388));
            LocationSetter.Apply(this.descriptionLabel, new Point(EmbeddedPayload.GetConstant(30392), EmbeddedPayload.GetConstant(30396)));
            InstanceHolder041.Apply(this.descriptionLabel, ResourceStrings.GetString(14820));
            InstanceHolder0722.Apply(this.descriptionLabel, new Size(EmbeddedPayload.GetConstant(30400), EmbeddedPayload.GetConstant(30404)));
            StateHolder115.Apply(this.descriptionLabel, EmbeddedPayload.GetConstant(30408));
            StateHolder046.Apply(this.descriptionLabel, ResourceStrings.GetString(14853));
            LocationSetter.Apply(this.nameLabel, new Point(EmbeddedPayload.GetConstant(30412), EmbeddedPayload.GetConstant(30416)));
            InstanceHolder041.Apply(this.nameLabel, ResourceStrings.GetString(63065));
            InstanceHolder0722.Apply(this.nameLabel, new Size(EmbeddedPayload.GetConstant(30420), EmbeddedPayload.GetConstant(30424)));
            StateHolder115.Apply(this.nameLabel, EmbeddedPayload.GetConstant(30428));
            StateHolder046.Apply(this.nameLabel, ResourceStrings.GetString(63114));
            SingletonHolder1296.Apply(
                this.cancelButton,
                (AnchorStyles)EmbeddedPayload.GetConstant(30432)
                );
            ButtonDialogResultSetter.Apply(this.cancelButton, (System.Windows.Forms.DialogResult)EmbeddedPayload.GetConstant(30436));
            LocationSetter.Apply(this.cancelButton, new Point(EmbeddedPayload.GetConstant(30440), EmbeddedPayload.GetConstant(30444)));
            InstanceHolder041.Apply(this.cancelButton, ResourceStrings.GetString(19197));
            InstanceHolder0722.Apply(this.cancelButton, new Size(EmbeddedPayload.GetConstant(30448), EmbeddedPayload.GetConstant(30452)));
            StateHolder115.Apply(this.cancelButton, EmbeddedPayload.GetConstant(30456));
            StateHolder046.Apply(this.cancelButton, ResourceStrings.GetString(19222));
            SingletonHolder1296.Apply(
                this.okButton,
                (AnchorStyles)EmbeddedPayload.GetConstant(30460)
                );
            LocationSetter.Apply(this.okButton, new Point(EmbeddedPayload.GetConstant(30464), EmbeddedPayload.GetConstant(30468)));
            InstanceHolder041.Apply(this.okButton, ResourceStrings.GetString(52048));
            InstanceHolder0722.Apply(this.okButton, new Size(EmbeddedPayload.GetConstant(30472), EmbeddedPayload.GetConstant(30476)));
            StateHolder115.Apply(this.okButton, EmbeddedPayload.GetConstant(30480));
            StateHolder046.Apply(this.okButton, ResourceStrings.GetString(53923));
            InstanceHolder0275.Apply(this.okButton, new System.EventHandler(this.OkButton_Click));
            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(this.detailsGroup),
                    this.measure3TextEdit
                    );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(this.detailsGroup),
                    this.detailLabel3
                    );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(this.detailsGroup),
                    this.measure2TextEdit
                    );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(this.detailsGroup),
                    this.unitLabel2
                    );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(this.detailsGroup),
                    this.unitLabel1
                    );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(this.detailsGroup),
                    this.detailLabel4
                    );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(this.detailsGroup),
                    this.notesMemoEdit
                    );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(this.detailsGroup),
                    this.detailLabel5
                    );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(this.detailsGroup),
                    this.measure1TextEdit
                    );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(this.detailsGroup),
                    this.unitLabel3
                    );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(this.detailsGroup),
                    this.detailLabel2
                    );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(this.detailsGroup),
                    this.detailLabel1
                    );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(this.detailsGroup),
                    this.kindLabel
                    );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(this.detailsGroup),
                    this.kindComboBox
                    );
            LocationSetter.Apply(this.detailsGroup, new Point(EmbeddedPayload.GetConstant(30484), EmbeddedPayload.GetConstant(30488)));
            InstanceHolder041.Apply(this.detailsGroup, ResourceStrings.GetString(63143));
            InstanceHolder0722.Apply(this.detailsGroup, new System.Drawing.Size(EmbeddedPayload.GetConstant(30492), EmbeddedPayload.GetConstant(30496)));
            StateHolder115.Apply(this.detailsGroup, EmbeddedPayload.GetConstant(30500));
            StateHolder046.Apply(this.detailsGroup, ResourceStrings.GetString(61955));
            LocationSetter.Apply(this.measure3TextEdit, new Point(EmbeddedPayload.GetConstant(30504), EmbeddedPayload.GetConstant(30508)));
            InstanceHolder041.Apply(this.measure3TextEdit, ResourceStrings.GetString(48660));
            InstanceHolder0065.Apply(
                InstanceHolder0984.Apply(
                    TextEditPropertiesGetter.Apply(
                        this.measure3TextEdit)),
                ResourceStrings.GetString(48599));
            InstanceHolder104.Apply(
                InstanceHolder0984.Apply(
                    TextEditPropertiesGetter.Apply(
                        this.measure3TextEdit)),                        
                (MaskType)EmbeddedPayload.GetConstant(30512));
            SingletonHolder0336.Apply(
                InstanceHolder0984.Apply(
                    TextEditPropertiesGetter.Apply(
                        this.measure3TextEdit)),
                EmbeddedPayload.GetConstant(30516) != 0);
            InstanceHolder0722.Apply(this.measure3TextEdit, new Size(EmbeddedPayload.GetConstant(30520), EmbeddedPayload.GetConstant(30524)));
            StateHolder115.Apply(this.measure3TextEdit, EmbeddedPayload.GetConstant(30528));
            LocationSetter.Apply(this.detailLabel3, new Point(EmbeddedPayload.GetConstant(30532), EmbeddedPayload.GetConstant(30536)));
            InstanceHolder041.Apply(this.detailLabel3, ResourceStrings.GetString(57547));
            InstanceHolder0722.Apply(this.detailLabel3, new Size(EmbeddedPayload.GetConstant(30540), EmbeddedPayload.GetConstant(30544)));
            StateHolder115.Apply(this.detailLabel3, EmbeddedPayload.GetConstant(30548));
            StateHolder046.Apply(this.detailLabel3, ResourceStrings.GetString(48884));
            LocationSetter.Apply(this.measure2TextEdit, new Point(EmbeddedPayload.GetConstant(30552), EmbeddedPayload.GetConstant(30556)));
            InstanceHolder041.Apply(this.measure2TextEdit, ResourceStrings.GetString(49179));
            InstanceHolder0065.Apply(
                InstanceHolder0984.Apply(
                    TextEditPropertiesGetter.Apply(
                        this.measure2TextEdit)),
                ResourceStrings.GetString(48599));
            InstanceHolder104.Apply(
                InstanceHolder0984.Apply(
                    TextEditPropertiesGetter.Apply(
                        this.measure2TextEdit)),
                (MaskType)EmbeddedPayload.GetConstant(30560));
            SingletonHolder0336.Apply(
                InstanceHolder0984.Apply(
                    TextEditPropertiesGetter.Apply(
                        this.measure2TextEdit)),
                EmbeddedPayload.GetConstant(30564) != 0);
            InstanceHolder0722.Apply(this.measure2TextEdit, new Size(EmbeddedPayload.GetConstant(30568), EmbeddedPayload.GetConstant(30572)));
            StateHolder115.Apply(this.measure2TextEdit, EmbeddedPayload.GetConstant(30576));
            LocationSetter.Apply(this.unitLabel2, new Point(EmbeddedPayload.GetConstant(30580), EmbeddedPayload.GetConstant(30584)));
            InstanceHolder041.Apply(this.unitLabel2, ResourceStrings.GetString(49204));
            InstanceHolder0722.Apply(this.unitLabel2, new Size(EmbeddedPayload.GetConstant(30588), EmbeddedPayload.GetConstant(30592)));
            StateHolder115.Apply(this.unitLabel2, EmbeddedPayload.GetConstant(30596));
            StateHolder046.Apply(this.unitLabel2, ResourceStrings.GetString(63184));
            LocationSetter.Apply(this.unitLabel1, new Point(EmbeddedPayload.GetConstant(30600), EmbeddedPayload.GetConstant(30604)));
            InstanceHolder041.Apply(this.unitLabel1, ResourceStrings.GetString(48687));
            InstanceHolder0722.Apply(this.unitLabel1, new Size(EmbeddedPayload.GetConstant(30608), EmbeddedPayload.GetConstant(30612)));
            StateHolder115.Apply(this.unitLabel1, EmbeddedPayload.GetConstant(30616));
            StateHolder046.Apply(this.unitLabel1, ResourceStrings.GetString(63184));
            LocationSetter.Apply(this.detailLabel4, new Point(EmbeddedPayload.GetConstant(30620), EmbeddedPayload.GetConstant(30624)));
            InstanceHolder041.Apply(this.detailLabel4, ResourceStrings.GetString(57670));
            InstanceHolder0722.Apply(this.detailLabel4, new Size(EmbeddedPayload.GetConstant(30628), EmbeddedPayload.GetConstant(30632)));
            StateHolder115.Apply(this.detailLabel4, EmbeddedPayload.GetConstant(30636));
            StateHolder046.Apply(this.detailLabel4, ResourceStrings.GetString(47267));
            LocationSetter.Apply(this.notesMemoEdit, new Point(EmbeddedPayload.GetConstant(30640), EmbeddedPayload.GetConstant(30644)));
            InstanceHolder041.Apply(this.notesMemoEdit, ResourceStrings.GetString(53131));
            InstanceHolder0722.Apply(this.notesMemoEdit, new Size(EmbeddedPayload.GetConstant(30648), EmbeddedPayload.GetConstant(30652)));
            StateHolder115.Apply(this.notesMemoEdit, EmbeddedPayload.GetConstant(30656));
            LocationSetter.Apply(this.detailLabel5, new Point(EmbeddedPayload.GetConstant(30660), EmbeddedPayload.GetConstant(30664)));
            InstanceHolder041.Apply(this.detailLabel5, ResourceStrings.GetString(53154));
            InstanceHolder0722.Apply(this.detailLabel5, new Size(EmbeddedPayload.GetConstant(30668), EmbeddedPayload.GetConstant(30672)));
            StateHolder115.Apply(this.detailLabel5, EmbeddedPayload.GetConstant(30676));
            StateHolder046.Apply(this.detailLabel5, ResourceStrings.GetString(14278));
            LocationSetter.Apply(this.measure1TextEdit, new Point(EmbeddedPayload.GetConstant(30680), EmbeddedPayload.GetConstant(30684)));
            InstanceHolder041.Apply(this.measure1TextEdit, ResourceStrings.GetString(49274));
            InstanceHolder0065.Apply(
                InstanceHolder0984.Apply(
                    TextEditPropertiesGetter.Apply(
                        this.measure1TextEdit)),
                ResourceStrings.GetString(48599));
            InstanceHolder104.Apply(
                InstanceHolder0984.Apply(
                    TextEditPropertiesGetter.Apply(
                        this.measure1TextEdit)),                        
                (MaskType)EmbeddedPayload.GetConstant(30688));
            SingletonHolder0336.Apply(
                InstanceHolder0984.Apply(
                    TextEditPropertiesGetter.Apply(
                        this.measure1TextEdit)),
                EmbeddedPayload.GetConstant(30692) != 0);
            InstanceHolder0722.Apply(this.measure1TextEdit, new Size(EmbeddedPayload.GetConstant(30696), EmbeddedPayload.GetConstant(30700)));
            StateHolder115.Apply(this.measure1TextEdit, EmbeddedPayload.GetConstant(30704));
            LocationSetter.Apply(this.unitLabel3, new Point(EmbeddedPayload.GetConstant(30708), EmbeddedPayload.GetConstant(30712)));
            InstanceHolder041.Apply(this.unitLabel3, ResourceStrings.GetString(48940));
            InstanceHolder0722.Apply(this.unitLabel3, new Size(EmbeddedPayload.GetConstant(30716), EmbeddedPayload.GetConstant(30720)));
            StateHolder115.Apply(this.unitLabel3, EmbeddedPayload.GetConstant(30724));
            StateHolder046.Apply(this.unitLabel3, ResourceStrings.GetString(63184));
            LocationSetter.Apply(this.detailLabel2, new Point(EmbeddedPayload.GetConstant(30728), EmbeddedPayload.GetConstant(30732)));
            InstanceHolder041.Apply(this.detailLabel2, ResourceStrings.GetString(57721));
            InstanceHolder0722.Apply(this.detailLabel2, new Size(EmbeddedPayload.GetConstant(30736), EmbeddedPayload.GetConstant(30740)));
            StateHolder115.Apply(this.detailLabel2, EmbeddedPayload.GetConstant(30744));
            StateHolder046.Apply(this.detailLabel2, ResourceStrings.GetString(49338));
            LocationSetter.Apply(this.detailLabel1, new Point(EmbeddedPayload.GetConstant(30748), EmbeddedPayload.GetConstant(30752)));
            InstanceHolder041.Apply(this.detailLabel1, ResourceStrings.GetString(63189));
            InstanceHolder0722.Apply(this.detailLabel1, new Size(EmbeddedPayload.GetConstant(30756), EmbeddedPayload.GetConstant(30760)));
            StateHolder115.Apply(this.detailLabel1, EmbeddedPayload.GetConstant(30764));
            StateHolder046.Apply(this.detailLabel1, ResourceStrings.GetString(57455));
            LocationSetter.Apply(this.kindLabel, new Point(EmbeddedPayload.GetConstant(30768), EmbeddedPayload.GetConstant(30772)));
            InstanceHolder041.Apply(this.kindLabel, ResourceStrings.GetString(60224));
            InstanceHolder0722.Apply(this.kindLabel, new Size(EmbeddedPayload.GetConstant(30776), EmbeddedPayload.GetConstant(30780)));
            StateHolder115.Apply(this.kindLabel, EmbeddedPayload.GetConstant(30784));
            StateHolder046.Apply(this.kindLabel, ResourceStrings.GetString(63240));
            LocationSetter.Apply(this.kindComboBox, new Point(EmbeddedPayload.GetConstant(30788), EmbeddedPayload.GetConstant(30792)));
            InstanceHolder041.Apply(this.kindComboBox, ResourceStrings.GetString(60290));
            DevExpress.XtraEditors.Controls.EditorButtonCollection editorButtonCollection_1 = InstanceHolder117.Apply(
                SingletonHolder0247.Apply(
                    this.kindComboBox
                    ));
            DevExpress.XtraEditors.Controls.EditorButton[] value2 = new DevExpress.XtraEditors.Controls.EditorButton[EmbeddedPayload.GetConstant(30796)];
            value2[EmbeddedPayload.GetConstant(30800)] = EditorButtonFactory.Invoke((DevExpress.XtraEditors.Controls.ButtonPredefines)EmbeddedPayload.GetConstant(30804));

            ButtonCollectionAssigner.Apply(editorButtonCollection_1, value2);

            InstanceHolder050.Apply(
                SingletonHolder0247.Apply(
                    this.kindComboBox
                    ),
                (DevExpress.XtraEditors.Controls.TextEditStyles)EmbeddedPayload.GetConstant(30808));
            InstanceHolder0722.Apply(this.kindComboBox, new Size(EmbeddedPayload.GetConstant(30812), EmbeddedPayload.GetConstant(30816)));
            StateHolder115.Apply(this.kindComboBox, EmbeddedPayload.GetConstant(30820));

            SingletonHolder424.Apply(this.kindComboBox, new System.EventHandler(this.KindComboBox_SelectedIndexChanged));
            
            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(this.historyGroup),
                    this.usagesLink
                    );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(this.historyGroup),
                    this.referenceLabel
                    );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(this.historyGroup),
                    this.originLabel
                    );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(this.historyGroup),
                    this.originCaptionLabel
                    );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(this.historyGroup),
                    this.modifiedLabel
                    );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(this.historyGroup),
                    this.referenceCaptionLabel
                    );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(this.historyGroup),
                    this.createdLabel
                    );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(this.historyGroup),
                    this.modifiedCaptionLabel
                    );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Apply(this.historyGroup),
                    this.createdCaptionLabel
                    );
            LocationSetter.Apply(this.historyGroup, new Point(EmbeddedPayload.GetConstant(30824), EmbeddedPayload.GetConstant(30828)));
            InstanceHolder041.Apply(this.historyGroup, ResourceStrings.GetString(52090));
            InstanceHolder0722.Apply(this.historyGroup, new Size(EmbeddedPayload.GetConstant(30832), EmbeddedPayload.GetConstant(30836)));
            StateHolder115.Apply(this.historyGroup, EmbeddedPayload.GetConstant(30840));
            StateHolder046.Apply(this.historyGroup, ResourceStrings.GetString(52131));
            StaticSelfHolder078.Apply(
                AppearanceAccessor.Apply(
                    this.usagesLink),
                    FontFactory.Invoke(
                        ResourceStrings.GetString(55927),

                        EmbeddedPayload.ResolveFloat(30844),
                        (FontStyle)EmbeddedPayload.GetConstant(30848),
                        (GraphicsUnit)EmbeddedPayload.GetConstant(30852),
                        (byte)EmbeddedPayload.GetConstant(30856)
                        )
                        );

            UseFontSetter.Apply(
                SingletonHolder263.Apply(
                    AppearanceAccessor.Apply(
                        this.usagesLink)),
                EmbeddedPayload.GetConstant(30860) != 0);
            LocationSetter.Apply(this.usagesLink, new Point(EmbeddedPayload.GetConstant(30864), EmbeddedPayload.GetConstant(30868)));
            InstanceHolder041.Apply(this.usagesLink, ResourceStrings.GetString(63265));
            InstanceHolder0722.Apply(this.usagesLink, new Size(EmbeddedPayload.GetConstant(30872), EmbeddedPayload.GetConstant(30876)));
            StateHolder115.Apply(this.usagesLink, EmbeddedPayload.GetConstant(30880));
            StateHolder046.Apply(this.usagesLink, ResourceStrings.GetString(63322));
            InstanceHolder0275.Apply(this.usagesLink, new System.EventHandler(this.UsagesLink_Click));
            LocationSetter.Apply(this.referenceLabel, new Point(EmbeddedPayload.GetConstant(30884), EmbeddedPayload.GetConstant(30888)));
            InstanceHolder041.Apply(this.referenceLabel, ResourceStrings.GetString(63365));
            InstanceHolder0722.Apply(this.referenceLabel, new Size(EmbeddedPayload.GetConstant(30892), EmbeddedPayload.GetConstant(30896)));
            StateHolder115.Apply(this.referenceLabel, EmbeddedPayload.GetConstant(30900));
            StateHolder046.Apply(this.referenceLabel, ResourceStrings.GetString(6978));
            LocationSetter.Apply(this.originLabel, new Point(EmbeddedPayload.GetConstant(30904), EmbeddedPayload.GetConstant(30908)));
            InstanceHolder041.Apply(this.originLabel, ResourceStrings.GetString(63412));
            InstanceHolder0722.Apply(this.originLabel, new Size(EmbeddedPayload.GetConstant(30912), EmbeddedPayload.GetConstant(30916)));
            StateHolder115.Apply(this.originLabel, EmbeddedPayload.GetConstant(30920));
            StateHolder046.Apply(this.originLabel, ResourceStrings.GetString(6978));
            LocationSetter.Apply(this.originCaptionLabel, new Point(EmbeddedPayload.GetConstant(30924), EmbeddedPayload.GetConstant(30928)));
            InstanceHolder041.Apply(this.originCaptionLabel, ResourceStrings.GetString(63461));
            InstanceHolder0722.Apply(this.originCaptionLabel, new Size(EmbeddedPayload.GetConstant(30932), EmbeddedPayload.GetConstant(30936)));
            StateHolder115.Apply(this.originCaptionLabel, EmbeddedPayload.GetConstant(30940));
            StateHolder046.Apply(this.originCaptionLabel, ResourceStrings.GetString(63506));
            LocationSetter.Apply(this.modifiedLabel, new Point(EmbeddedPayload.GetConstant(30944), EmbeddedPayload.GetConstant(30948)));
            InstanceHolder041.Apply(this.modifiedLabel, ResourceStrings.GetString(51781));
            InstanceHolder0722.Apply(this.modifiedLabel, new Size(EmbeddedPayload.GetConstant(30952), EmbeddedPayload.GetConstant(30956)));
            StateHolder115.Apply(this.modifiedLabel, EmbeddedPayload.GetConstant(30960));
            StateHolder046.Apply(this.modifiedLabel, ResourceStrings.GetString(51832));
            LocationSetter.Apply(this.referenceCaptionLabel, new Point(EmbeddedPayload.GetConstant(30964), EmbeddedPayload.GetConstant(30968)));
            InstanceHolder041.Apply(this.referenceCaptionLabel, ResourceStrings.GetString(63533));
            InstanceHolder0722.Apply(this.referenceCaptionLabel, new Size(EmbeddedPayload.GetConstant(30972), EmbeddedPayload.GetConstant(30976)));
            StateHolder115.Apply(this.referenceCaptionLabel, EmbeddedPayload.GetConstant(30980));
            StateHolder046.Apply(this.referenceCaptionLabel, ResourceStrings.GetString(63580));
            LocationSetter.Apply(this.createdLabel, new Point(EmbeddedPayload.GetConstant(30984), EmbeddedPayload.GetConstant(30988)));
            InstanceHolder041.Apply(this.createdLabel, ResourceStrings.GetString(51939));
            InstanceHolder0722.Apply(this.createdLabel, new Size(EmbeddedPayload.GetConstant(30992), EmbeddedPayload.GetConstant(30996)));
            StateHolder115.Apply(this.createdLabel, EmbeddedPayload.GetConstant(31000));
            StateHolder046.Apply(this.createdLabel, ResourceStrings.GetString(51832));
            LocationSetter.Apply(this.modifiedCaptionLabel, new Point(EmbeddedPayload.GetConstant(31004), EmbeddedPayload.GetConstant(31008)));
            InstanceHolder041.Apply(this.modifiedCaptionLabel, ResourceStrings.GetString(51865));
            InstanceHolder0722.Apply(this.modifiedCaptionLabel, new Size(EmbeddedPayload.GetConstant(31012), EmbeddedPayload.GetConstant(31016)));
            StateHolder115.Apply(this.modifiedCaptionLabel, EmbeddedPayload.GetConstant(31020));
            StateHolder046.Apply(this.modifiedCaptionLabel, ResourceStrings.GetString(51914));
            LocationSetter.Apply(this.createdCaptionLabel, new Point(EmbeddedPayload.GetConstant(31024), EmbeddedPayload.GetConstant(31028)));
            InstanceHolder041.Apply(this.createdCaptionLabel, ResourceStrings.GetString(51986));
            InstanceHolder0722.Apply(this.createdCaptionLabel, new Size(EmbeddedPayload.GetConstant(31032), EmbeddedPayload.GetConstant(31036)));
            StateHolder115.Apply(this.createdCaptionLabel, EmbeddedPayload.GetConstant(31040));
            StateHolder046.Apply(this.createdCaptionLabel, ResourceStrings.GetString(52031));
            SingletonHolder55.Invoke(this, this.okButton);
            InstanceHolder0522.Invoke(this, new System.Drawing.SizeF(EmbeddedPayload.ResolveFloat(31044), EmbeddedPayload.ResolveFloat(31048)));
            SingletonHolder0687.Invoke(this, (System.Windows.Forms.AutoScaleMode)EmbeddedPayload.GetConstant(31052));
            SingletonHolder1276.Invoke(this, this.cancelButton);
            Holder130.Invoke(this, new System.Drawing.Size(EmbeddedPayload.GetConstant(31056), EmbeddedPayload.GetConstant(31060)));
            StateHolder036.Apply
                (
                    ControlsAccessor2.Invoke(this),
                        this.historyGroup
                        );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Invoke(this),
                        this.cancelButton
                        );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Invoke(this),
                              this.okButton
                              );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Invoke(this),
                                   this.detailsGroup
                                   );
            StateHolder036.Apply
                (
                    ControlsAccessor2.Invoke(this),
                        this.generalGroup
                        );
            InstanceHolder0703.Invoke(this, (System.Windows.Forms.FormBorderStyle)EmbeddedPayload.GetConstant(31064));
            MaximizeBoxSetter.Invoke(this, EmbeddedPayload.GetConstant(31068) != 0);
            InstanceHolder030.Invoke(this, EmbeddedPayload.GetConstant(31072) != 0);
            InstanceHolder041.Invoke(this, ResourceStrings.GetString(15083));
            StateHolder020.Invoke(this, EmbeddedPayload.GetConstant(31076) != 0);
            InstanceHolder1344.Invoke(this, (System.Windows.Forms.FormStartPosition)EmbeddedPayload.GetConstant(31080));
            StateHolder046.Apply(this, ResourceStrings.GetString(63609));
            SingletonHolder58.Apply(this.generalGroup);
            LayoutResumer.Apply(this.generalGroup, EmbeddedPayload.GetConstant(31084) != 0);
            SingletonHolder1344.Apply(this.generalGroup);

            SingletonHolder58.Apply
                (
                    ButtonEditHost.Apply(
                        this.projectButtonEdit
                        )
                );
            SingletonHolder58.Apply
                (
                    TextEditPropertiesGetter.Apply(
                        this.descriptionTextEdit
                        )
                );
            SingletonHolder58.Apply
                (
                    TextEditPropertiesGetter.Apply(
                        this.nameTextEdit
                        )
                );

            SingletonHolder58.Apply(
                this.detailsGroup);

            LayoutResumer.Apply(
                this.detailsGroup
                ,EmbeddedPayload.GetConstant(31088) != 0
                );
            SingletonHolder1344.Apply(this.detailsGroup);

            SingletonHolder58.Apply
                (
                    TextEditPropertiesGetter.Apply(
                        this.measure3TextEdit
                        )
                );
            SingletonHolder58.Apply
                (
                    TextEditPropertiesGetter.Apply(
                        this.measure2TextEdit
                        )
                );
            SingletonHolder58.Apply
                (
                    ButtonPropertyGetter.Apply(
                        this.notesMemoEdit
                        )
                );
            SingletonHolder58.Apply
                (
                    TextEditPropertiesGetter.Apply(
                        this.measure1TextEdit
                        )
                );



            SingletonHolder58.Apply
                (
                    SingletonHolder0247.Apply(
                        this.kindComboBox
                        )
                        );

            SingletonHolder58.Apply(
                this.historyGroup);

            LayoutResumer.Apply(
                this.historyGroup
                ,EmbeddedPayload.GetConstant(31092) != 0
                );
            SingletonHolder1344.Apply(this.historyGroup);
            SingletonHolder1119.Invoke(this, EmbeddedPayload.GetConstant(31096) != 0);
        }


        /// <summary>
        /// Matches templates by kind id only. If two templates resolve to the same id, the first
        /// one in Choices is selected.
        /// </summary>
        private bool IsCurrentKind(Template template)
        {
            // The record is fetched again through StaticSelfHolder028.Invoke(this) for every
            // template tested, and the kinds are compared with ==.
            return DocumentKindResolver.Apply(template) == StaticSelfHolder028.Invoke(this).Kind;
        }

        /// <summary>
        /// This list is static and internal, so changes made anywhere else affect every open and
        /// future dialog.
        /// </summary>
        internal static List<Template> Choices;
       
        private IContainer components;

        
        /// <summary>
        /// Holds the name, description and project editors and their labels.
        /// </summary>
        private GroupControl generalGroup;

        
        private TextEdit nameTextEdit;

        
        private LabelControl nameLabel;

        
        private TextEdit descriptionTextEdit;

        
        private LabelControl descriptionLabel;

        
        private SimpleButton cancelButton;

        
        private SimpleButton okButton;

        
        /// <summary>
        /// Holds the kind combo, the three measure editors, the unit labels, the notes memo and the
        /// detail labels.
        /// </summary>
        private GroupControl detailsGroup;

        
        private LabelControl kindLabel;

        
        /// <summary>
        /// Its items are the shared Choices templates, so the selected item is one of those
        /// Template objects and not a copy.
        /// </summary>
        private ComboBoxEdit kindComboBox;

        
        private TextEdit measure1TextEdit;

        
        private LabelControl unitLabel3;

        
        private LabelControl detailLabel2;

        
        private MemoEdit notesMemoEdit;

        
        private LabelControl detailLabel5;

        
        private TextEdit measure3TextEdit;

        
        private LabelControl detailLabel3;

        
        private TextEdit measure2TextEdit;

        
        private LabelControl unitLabel2;

        
        private LabelControl unitLabel1;

        
        private LabelControl detailLabel4;

        
        private LabelControl detailLabel1;

        
        /// <summary>
        /// Holds the created, modified, origin and reference labels with their captions, and the
        /// usages link.
        /// </summary>
        private GroupControl historyGroup;

        
        private LabelControl modifiedLabel;

        
        /// <summary>
        /// Its text is built in OnShown from the creation date and user. It is never written back.
        /// </summary>
        private LabelControl createdLabel;

        
        private LabelControl modifiedCaptionLabel;

        
        private LabelControl createdCaptionLabel;

        
        /// <summary>
        /// Has one editor button, created in InitializeComponent. Its text comes from outside the
        /// record and is not read by OkButton_Click.
        /// </summary>
        private ButtonEdit projectButtonEdit;

        
        private LabelControl projectLabel;

        
        /// <summary>
        /// Shows both the reference and the version in one text. Each part falls back to the
        /// placeholder on its own.
        /// </summary>
        private LabelControl referenceLabel;

        
        private LabelControl originLabel;

        
        private LabelControl originCaptionLabel;

        
        private LabelControl referenceCaptionLabel;

        
        /// <summary>
        /// Its click handler is UsagesLink_Click, attached in InitializeComponent, and its caption
        /// is replaced in SetCaptions.
        /// </summary>
        private HyperlinkLabelControl usagesLink;
    }
}
