/*
 * A modal dialog that edits an ExpansionSetting through five combo boxes, each choosing one of
 * sixteen command kinds for one entry of the setting. The constructor builds the shared item list,
 * lays out the controls and replaces their texts with localized ones; OnShown then fills the
 * combos from ExpansionConfig through LoadExpansions. Each combo's Tag string supplies the entry
 * index that loading, saving and applying use. Save-as and manage work on the named presets in
 * Catalog.Data.ExpansionSettings and persist them with Catalog.Save, while Apply writes the combo
 * choices into ExpansionConfig and closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace App
{
    /// <summary>
    /// Sealed dialog whose public members are its constructor, ExpansionConfig and Catalog; all
    /// editing happens through the combo boxes, the two link labels and the buttons wired in
    /// InitializeComponent.
    /// </summary>
    public sealed class ExpansionConfigForm : XtraForm
    {
        /// <summary>
        /// Backing field for ExpansionConfig; OnShown reads it and OnApplyClick overwrites its
        /// Entries in place, so whatever object is held here when Apply is clicked receives the
        /// choices.
        /// </summary>
        private ExpansionSetting expansionConfig;

        /// <summary>
        /// The same sixteen FactorItem objects are added to all five combos, so selecting by Kind
        /// in LoadExpansions always yields one of these shared instances.
        /// </summary>
        List<FactorItem> factorItems;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The setter keeps the reference it is given; assigning after OnShown has run does not
        /// refill the combos, since LoadExpansions runs only from OnShown and OnManageClick.
        /// </summary>
        public ExpansionSetting ExpansionConfig
        {
            get
            {
                return expansionConfig;
            }
            set
            {
                expansionConfig = value;
            }
        }

        /// <summary>
        /// Returns Localizer.Instance on every access; the form uses its Data.ExpansionSettings
        /// list as the preset store and its Save method to persist changes.
        /// </summary>
        public Localizer Catalog => Localizer.Instance;

        /// <summary>
        /// Overwrites the designer texts of the caption, labels, links, tooltips and both buttons
        /// with localized resource strings. Calling it before InitializeComponent would hit null
        /// control fields, because that method creates the controls.
        /// </summary>
        protected void BindControls()
        {
            Text = Localize(ResourceStrings.GetString(72315));
            labelControl1.Text = Localize(ResourceStrings.GetString(72390));
            labelControl2.Text = Localize(ResourceStrings.GetString(72419));
            labelControl4.Text = Localize(ResourceStrings.GetString(72444));
            labelControl3.Text = Localize(ResourceStrings.GetString(72467));
            labelControl5.Text = Localize(ResourceStrings.GetString(72492));
            // Text and tooltip of the save-as link; OnSaveAsClick reuses the same text resource as
            // the caption of its name dialog.
            hyperlinkLabelControl2.Text = Localize(ResourceStrings.GetString(72525));
            hyperlinkLabelControl2.ToolTip = Localize(ResourceStrings.GetString(72546));
            // Text and tooltip of the manage link, which opens the preset editor.
            hyperlinkLabelControl1.Text = Localize(ResourceStrings.GetString(72581));
            hyperlinkLabelControl1.ToolTip = Localize(ResourceStrings.GetString(72620));
            // simpleButton1 runs OnApplyClick and simpleButton2 closes the form with Cancel, as
            // wired in InitializeComponent.
            simpleButton1.Text = Localize(ResourceStrings.GetString(19062));
            simpleButton2.Text = Localize(ResourceStrings.GetString(19071));
        }

        /// <summary>
        /// Translates text through Localizer.Current and then replaces each occurrence of one
        /// resource string with another in the translated result.
        /// </summary>
        private static string Localize(string text)
        {
            // Every localized string goes through the same replacement, so all dialog texts share
            // it.
            return Localizer.Current.Translate(text).Replace(ResourceStrings.GetString(6990), ResourceStrings.GetString(6999));
        }

        /// <summary>
        /// Construction runs in three steps: item list, designer layout with icon and default
        /// result, then localized texts.
        /// </summary>
        public ExpansionConfigForm()
        {
            // The form starts with an empty setting; callers assign ExpansionConfig before showing
            // it, because OnShown reads its entries.
            expansionConfig = new ExpansionSetting();
            factorItems = new List<FactorItem>();
            // These sixteen items are the only kinds offered in every slot and the only ones
            // LoadExpansions can select.
            factorItems.Add(new FactorItem((CommandKind)EmbeddedPayload.GetConstant(35944)));
            factorItems.Add(new FactorItem((CommandKind)EmbeddedPayload.GetConstant(35948)));
            factorItems.Add(new FactorItem((CommandKind)EmbeddedPayload.GetConstant(35952)));
            factorItems.Add(new FactorItem((CommandKind)EmbeddedPayload.GetConstant(35956)));
            factorItems.Add(new FactorItem((CommandKind)EmbeddedPayload.GetConstant(35960)));
            factorItems.Add(new FactorItem((CommandKind)EmbeddedPayload.GetConstant(35964)));
            factorItems.Add(new FactorItem((CommandKind)EmbeddedPayload.GetConstant(35968)));
            factorItems.Add(new FactorItem((CommandKind)EmbeddedPayload.GetConstant(35972)));
            factorItems.Add(new FactorItem((CommandKind)EmbeddedPayload.GetConstant(35976)));
            factorItems.Add(new FactorItem((CommandKind)EmbeddedPayload.GetConstant(35980)));
            factorItems.Add(new FactorItem((CommandKind)EmbeddedPayload.GetConstant(35984)));
            factorItems.Add(new FactorItem((CommandKind)EmbeddedPayload.GetConstant(35988)));
            factorItems.Add(new FactorItem((CommandKind)EmbeddedPayload.GetConstant(35992)));
            factorItems.Add(new FactorItem((CommandKind)EmbeddedPayload.GetConstant(35996)));
            factorItems.Add(new FactorItem((CommandKind)EmbeddedPayload.GetConstant(36000)));
            factorItems.Add(new FactorItem((CommandKind)EmbeddedPayload.GetConstant(36004)));
            // Items are built before InitializeComponent and the control texts are overwritten
            // after it by BindControls, so localized strings replace the designer defaults.
            InitializeComponent();
            Icon = Properties.Resources.AppIcon;
            // Default result read from an embedded constant; OnApplyClick later replaces it with
            // OK, and the Cancel button sets its own result.
            DialogResult = (DialogResult)EmbeddedPayload.GetConstant(36008);
            BindControls();
        }

        protected override void OnShown(EventArgs e)
        {
            // The base call raises the Shown event first, so Shown subscribers run before the
            // combos are filled.
            base.OnShown(e);
            // Loading in OnShown, not in the constructor, lets callers set ExpansionConfig after
            // construction but before ShowDialog.
            LoadExpansions(ExpansionConfig);
        }

        /// <summary>
        /// Refills every combo from scratch and selects the item whose Kind equals the setting's
        /// entry at that combo's slot index. It changes only the combos, never the setting passed
        /// in.
        /// </summary>
        protected void LoadExpansions(ExpansionSetting setting)
        {
            // The combos are listed in a fixed order, but each one's slot comes from its Tag, not
            // from its position in this list.
            var varEdits = new List<ComboBoxEdit>();
            varEdits.Add(comboBoxEdit11);
            varEdits.Add(comboBoxEdit22);
            varEdits.Add(comboBoxEdit33);
            varEdits.Add(comboBoxEdit44);
            varEdits.Add(comboBoxEdit55);
            foreach (var cab in varEdits)
            {
                // Clearing first keeps a second call, from the manage dialog, from appending
                // another sixteen items to each combo.
                cab.Properties.Items.Clear();
                cab.Properties.Items.AddRange(factorItems);
                // Each combo's Tag holds a slot key: one character is taken from it and an offset
                // subtracted to give the index into setting.Entries, so the Tag strings set in
                // InitializeComponent must keep that character in the position read here. First()
                // throws if the stored kind matches no entry in factorItems, so every kind a saved
                // setting can hold must be one of the sixteen items built in the constructor.
                cab.SelectedItem = factorItems.First(r => r.Kind == setting.Entries[((string)cab.Tag)[EmbeddedPayload.GetConstant(107468)] - EmbeddedPayload.GetConstant(107472)]);
            }
        }

        /// <summary>
        /// Handles the save-as link: copies the five combo choices into a fresh ExpansionSetting,
        /// asks for a name, confirms an overwrite when the name exists, then adds, sorts and saves
        /// the preset list.
        /// </summary>
        void OnSaveAsClick(object sender, EventArgs e)
        {
            var varEdits = new List<ComboBoxEdit>();
            varEdits.Add(comboBoxEdit11);
            varEdits.Add(comboBoxEdit22);
            varEdits.Add(comboBoxEdit33);
            varEdits.Add(comboBoxEdit44);
            varEdits.Add(comboBoxEdit55);
            // A new object, so the stored preset is independent of ExpansionConfig and of later
            // combo changes.
            ExpansionSetting config = new ExpansionSetting();
            foreach (var cab in varEdits)
            {
                // Same Tag-to-index mapping as in LoadExpansions; the as-cast yields null when
                // nothing is selected, so reading Kind then throws.
                config.Entries[((string)cab.Tag)[EmbeddedPayload.GetConstant(35444)] - EmbeddedPayload.GetConstant(35448)] = (cab.SelectedItem as FactorItem).Kind;
            }
            // Snapshot of the existing preset names, taken before the dialog opens; it supplies
            // both the choices and the default value.
            List<string> names = Catalog.Data.ExpansionSettings.Select(r => r.Name).ToList();
            using (ComboLookupForm dialog = new ComboLookupForm())
            {
                dialog.Text = Localize(ResourceStrings.GetString(72525));
                dialog.DataSource = names;
                dialog.Prompt = Localize(ResourceStrings.GetString(72673));
                // Offers the first existing name as the default, or an empty box when no presets
                // exist yet.
                dialog.SelectedValue = names.Count > 0 ? names[0] : string.Empty;
                // Any result other than OK discards config without touching the catalog.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    string name = dialog.SelectedValue as string;
                    // A null SelectedValue, or one that is not a string, is treated as no choice and
                    // nothing is saved.
                    if (name != null)
                    {
                        if (Catalog.Data.ExpansionSettings.Find(r => r.Name == name) != null)
                        {
                            // The chosen name is inserted into the formatted confirmation text;
                            // any answer but OK abandons the whole save.
                            if (XtraMessageBox.Show(string.Format(Localize(ResourceStrings.GetString(72694)), name), Localize(ResourceStrings.GetString(72767)), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                            {
                                return;
                            }
                            // The earlier Find and this FindIndex both match on Name, so only the
                            // first entry with the name is replaced; earlier duplicates would stay
                            // in the list.
                            int index = Catalog.Data.ExpansionSettings.FindIndex(r => r.Name == name);
                            // FindIndex returns -1 when nothing matches; the check keeps RemoveAt
                            // from throwing.
                            if (index >= 0)
                            {
                                Catalog.Data.ExpansionSettings.RemoveAt(index);
                            }
                        }
                        // The name is assigned only after the overwrite decision, so a declined
                        // overwrite leaves config unnamed and unused.
                        config.Name = name;
                        Catalog.Data.ExpansionSettings.Add(config);
                        // The list is kept sorted by name so the name list and the manage dialog
                        // show presets in order; string.Compare here is culture-sensitive.
                        Catalog.Data.ExpansionSettings.Sort((x, y) => string.Compare(x.Name, y.Name));
                        // Saving right away means an overwrite or a new preset persists even if
                        // this dialog is then cancelled.
                        Catalog.Save(sender);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the manage link: opens the preset editor on the catalog list and, on OK, loads
        /// the focused preset into the combos.
        /// </summary>
        void OnManageClick(object sender, EventArgs e)
        {
            using (TreeListEditorForm editor = new TreeListEditorForm())
            {
                editor.Text = Localize(ResourceStrings.GetString(72796));
                editor.Note = Localize(ResourceStrings.GetString(72835));
                // The four editor options come from embedded constants; each is true when its
                // constant is nonzero.
                editor.EnableAdding = EmbeddedPayload.GetConstant(35476) != 0;
                editor.EnableEditing = EmbeddedPayload.GetConstant(35480) != 0;
                editor.EnableDeleting = EmbeddedPayload.GetConstant(35484) != 0;
                editor.ShowCheckBoxes = EmbeddedPayload.GetConstant(35488) != 0;
                editor.BindingList = Catalog.Data.ExpansionSettings;
                // Each preset appears by its Name, both in the tree and in the delete prompt built
                // by DeleteSettings.
                editor.ObjectToString = o => (o as ExpansionSetting).Name;
                // The lambda captures editor so DeleteSettings can read its checked and focused
                // items; the editor's Deleting event supplies sender and arguments.
                editor.Deleting += (s, a) => DeleteSettings(editor, s, a);
                if (editor.ShowDialog(this) == DialogResult.OK)
                {
                    // Only the focused item is loaded; checked items are used just for deletion.
                    ExpansionSetting result = editor.FocusedItem as ExpansionSetting;
                    // With no focused item the combos are left as they are.
                    if (result != null)
                    {
                        // Reloading only refills the combos; ExpansionConfig is unchanged until
                        // Apply is clicked.
                        LoadExpansions(result);
                    }
                }
            }
        }

        /// <summary>
        /// Collects the presets to delete, asks for confirmation listing their names, then removes
        /// them, refreshes the tree and saves the catalog.
        /// </summary>
        void DeleteSettings(TreeListEditorForm editor, object sender, EventArgs e)
        {
            List<object> lstExt = new List<object>();
            // Checked items take priority; the focused item is used only when nothing is checked,
            // and with neither the handler does nothing.
            if (editor.CheckedItems.Count > 0)
            {
                // This takes the editor's own list rather than a copy, so the removal loop below
                // must not change CheckedItems.
                lstExt = editor.CheckedItems;
            }
            else if (editor.FocusedItem != null)
            {
                lstExt.Add(editor.FocusedItem);
            }
            // Empty when nothing is checked or focused, in which case no prompt appears.
            if (lstExt.Count > 0)
            {
                // The prompt lists each selected preset, using ObjectToString when set and ToString
                // otherwise.
                string message = Localize(ResourceStrings.GetString(65032)) + string.Format(ResourceStrings.GetString(72882), editor.Text, string.Join(ResourceStrings.GetString(6999), lstExt.Select(r =>
                {
                    if (editor.ObjectToString != null)
                    {
                        return string.Format(ResourceStrings.GetString(172161), editor.ObjectToString(r));
                    }
                    return string.Format(ResourceStrings.GetString(172180), r.ToString());
                })));
                // Passing the editor as owner keeps the confirmation above the editor rather than
                // above this form.
                if (XtraMessageBox.Show(editor, message, Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    foreach (var item in lstExt)
                    {
                        // Removing from BindingList changes Catalog.Data.ExpansionSettings
                        // directly, since that list is the one bound in OnManageClick.
                        editor.BindingList.Remove(item);
                    }
                    // One refresh after all removals rather than one per item.
                    editor.RefreshTree();
                    // Deletes are saved right away, independent of whether the manage dialog ends
                    // with OK.
                    Catalog.Save(editor);
                }
            }
        }

        /// <summary>
        /// Handles the Apply button, which is also the AcceptButton, so pressing Enter runs it too.
        /// </summary>
        void OnApplyClick(object sender, EventArgs e)
        {
            var varEdits = new List<ComboBoxEdit>();
            varEdits.Add(comboBoxEdit11);
            varEdits.Add(comboBoxEdit22);
            varEdits.Add(comboBoxEdit33);
            varEdits.Add(comboBoxEdit44);
            varEdits.Add(comboBoxEdit55);
            // Entries is cleared before the five slots are written, so any index not reached
            // through a combo's Tag is left out of the applied setting.
            ExpansionConfig.Entries.Clear();
            // Each combo writes one entry; because Entries was already cleared, a throw on a combo
            // with no selection leaves ExpansionConfig only partly filled.
            foreach (var cab in varEdits)
            {
                // Writes straight into the caller's ExpansionConfig object, so the caller sees the
                // change even if it ignores the dialog result.
                ExpansionConfig.Entries[((string)cab.Tag)[EmbeddedPayload.GetConstant(35516)] - EmbeddedPayload.GetConstant(35520)] = (cab.SelectedItem as FactorItem).Kind;
            }
            // Setting DialogResult on a modal form closes it; this is how Apply ends the dialog
            // with OK.
            DialogResult = DialogResult.OK;
        }

        #region disposemethod
        /// <summary>
        /// Disposes the components container when disposing, then lets the base form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region FormInit
        /// <summary>
        /// Designer layout: creates the two buttons, five combos, five labels and two links, sets
        /// each combo's Tag from a resource string, wires the three click handlers and sets the
        /// accept and cancel buttons. The combos disable typing, so a value can only come from the
        /// item list.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit11 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit22 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit33 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit44 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit55 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.hyperlinkLabelControl1 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.hyperlinkLabelControl2 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            (this.comboBoxEdit11.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (this.comboBoxEdit22.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (this.comboBoxEdit33.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (this.comboBoxEdit44.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            (this.comboBoxEdit55.Properties as System.ComponentModel.ISupportInitialize).BeginInit();
            this.SuspendLayout();

            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.simpleButton1.Location = new System.Drawing.Point(54, 252);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(180, 24);
            this.simpleButton1.TabIndex = 0;
            this.simpleButton1.Text = "生成模型";
            this.simpleButton1.Click += new System.EventHandler(this.OnApplyClick);

            // 
            // simpleButton2
            // 
            this.simpleButton2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.simpleButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton2.Location = new System.Drawing.Point(54, 291);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(180, 27);
            this.simpleButton2.TabIndex = 2;
            this.simpleButton2.Text = "取消";
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit11.Location = new System.Drawing.Point(57, 33);
            this.comboBoxEdit11.Name = "comboBoxEdit1";
            this.comboBoxEdit11.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboBoxEdit11.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit11.Size = new System.Drawing.Size(210, 20);
            this.comboBoxEdit11.TabIndex = 3;
            this.comboBoxEdit11.Tag = ResourceStrings.GetString(72942);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(2, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(49, 14);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "结构层数：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(-5, 56);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(49, 14);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "拓展模型：";
            // 
            // comboBoxEdit2
            // 
            this.comboBoxEdit22.Location = new System.Drawing.Point(57, 76);
            this.comboBoxEdit22.Name = "comboBoxEdit2";
            this.comboBoxEdit22.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboBoxEdit22.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit22.Size = new System.Drawing.Size(210, 20);
            this.comboBoxEdit22.TabIndex = 6;
            this.comboBoxEdit22.Tag = ResourceStrings.GetString(73124);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(-10, 35);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(49, 14);
            this.labelControl3.TabIndex = 7;
            this.labelControl3.Text = "结构层数：";
            // 
            // comboBoxEdit3
            // 
            this.comboBoxEdit33.Location = new System.Drawing.Point(-10, 55);
            this.comboBoxEdit33.Name = "comboBoxEdit3";
            this.comboBoxEdit33.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboBoxEdit33.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit33.Size = new System.Drawing.Size(210, 20);
            this.comboBoxEdit33.TabIndex = 8;
            this.comboBoxEdit33.Tag = ResourceStrings.GetString(73228);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(-22, 59);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(49, 14);
            this.labelControl4.TabIndex = 9;
            this.labelControl4.Text = "拓展模型：";
            // 
            // comboBoxEdit4
            // 
            this.comboBoxEdit44.Location = new System.Drawing.Point(-9, 79);
            this.comboBoxEdit44.Name = "comboBoxEdit4";
            this.comboBoxEdit44.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboBoxEdit44.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit44.Size = new System.Drawing.Size(210, 20);
            this.comboBoxEdit44.TabIndex = 10;
            this.comboBoxEdit44.Tag = ResourceStrings.GetString(73330);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(-9, 144);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(49, 14);
            this.labelControl5.TabIndex = 11;
            this.labelControl5.Text = "结构层数：";
            // 
            // comboBoxEdit5
            // 
            this.comboBoxEdit55.Location = new System.Drawing.Point(-9, 164);
            this.comboBoxEdit55.Name = "comboBoxEdit5";
            this.comboBoxEdit55.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboBoxEdit55.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit55.Size = new System.Drawing.Size(210, 20);
            this.comboBoxEdit55.TabIndex = 12;
            this.comboBoxEdit55.Tag = ResourceStrings.GetString(73442);
            // 
            // hyperlinkLabelControl1
            // 
            this.hyperlinkLabelControl1.Location = new System.Drawing.Point(117, 129);
            this.hyperlinkLabelControl1.Name = "hyperlinkLabelControl1";
            this.hyperlinkLabelControl1.Size = new System.Drawing.Size(60, 14);
            this.hyperlinkLabelControl1.TabIndex = 16;
            this.hyperlinkLabelControl1.Text = "生成全部模型";
            this.hyperlinkLabelControl1.ToolTip = ResourceStrings.GetString(73557);
            this.hyperlinkLabelControl1.Click += new System.EventHandler(this.OnManageClick);
            // 
            // hyperlinkLabelControl2
            // 
            this.hyperlinkLabelControl2.Location = new System.Drawing.Point(105, 104);
            this.hyperlinkLabelControl2.Name = "hyperlinkLabelControl2";
            this.hyperlinkLabelControl2.Size = new System.Drawing.Size(72, 14);
            this.hyperlinkLabelControl2.TabIndex = 17;
            this.hyperlinkLabelControl2.Text = "生成全部模型";
            this.hyperlinkLabelControl2.ToolTip = "请确保模型没有被打开";
            this.hyperlinkLabelControl2.Click += new System.EventHandler(this.OnSaveAsClick);

            // 
            // ExpansionConfigForm
            // 
            this.AcceptButton = this.simpleButton1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton2;
            this.ClientSize = new System.Drawing.Size(298, 344);
            this.Controls.Add(this.hyperlinkLabelControl1);
            this.Controls.Add(this.hyperlinkLabelControl2);
            this.Controls.Add(this.comboBoxEdit55);
            this.Controls.Add(this.comboBoxEdit33);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.comboBoxEdit44);
            this.Controls.Add(this.comboBoxEdit22);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.comboBoxEdit11);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceStrings.GetString(15083);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "配置属性";
            (this.comboBoxEdit11.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (this.comboBoxEdit22.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (this.comboBoxEdit33.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (this.comboBoxEdit44.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            (this.comboBoxEdit55.Properties as System.ComponentModel.ISupportInitialize).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Controls created in InitializeComponent; the five combo fields are the ones
        /// LoadExpansions, OnSaveAsClick and OnApplyClick each list in the same order.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit11;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit22;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit33;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit44;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit55;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControl1;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControl2;
    }
}
