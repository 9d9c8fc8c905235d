/*
 * Collects the settings for a new building (name, description, parent folder, template, three
 * dimensions and notes) and can seed it from an existing building file, copying that file's
 * drawings, nodes with their pages, records with tree nodes and entries, and calculations into the
 * new building's folder. OnShown fills the editors from TheBuilding, which the caller must set
 * first. Choosing a source through the file dialog or the search form runs LoadSourceBuilding,
 * which calls TryLoadBuilding, stores sourceBuilding and forces the template to the source's kind.
 * OnOkClick validates the folder and target paths, writes the editor values back into the same
 * TheBuilding object, records BuildingFileName and runs the ticked copies through CopyFile, which
 * returns error text instead of throwing. The static templates list is shared by all instances and
 * is the only source for the template combo and both kind lookups.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace App
{
    public sealed partial class BuildingDialog2 : XtraForm
    {
        /// <summary>
        /// Backing field for TheBuilding. OnOkClick writes into the object held here rather than
        /// replacing it, so a caller holding the same reference sees the new values after the
        /// dialog closes.
        /// </summary>
        private Building building;
        /// <summary>
        /// Set only after TryLoadBuilding succeeds in LoadSourceBuilding, and cleared by
        /// OnClearSourceClick. OnOkClick copies items from it only while it is non-null.
        /// </summary>
        private Building sourceBuilding;
        /// <summary>
        /// Static, so one list serves every dialog instance. It is internal, which lets other code
        /// in the assembly read the same five templates.
        /// </summary>
        internal static List<Template> templates;
        /// <summary>
        /// Passed to SingletonHolder0096 in Dispose when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupControl groupControl1;
        private ButtonEdit folderEdit;
        private TextEdit nameEdit;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private TextEdit descriptionEdit;
        private LabelControl labelControl3;
        private SimpleButton cancelButton;
        private SimpleButton okButton;
        private GroupControl groupControl2;
        private LabelControl labelControl4;
        /// <summary>
        /// Its items are the shared templates. The selected template supplies the Kind written to
        /// TheBuilding on OK and the unit text that OnTemplateChanged shows.
        /// </summary>
        private ComboBoxEdit templateCombo;
        /// <summary>
        /// All three dimension editors are read through ValueConverter and unboxed as double in
        /// OnOkClick. They are overwritten whenever a source building is loaded.
        /// </summary>
        private TextEdit dimension1Edit;
        private LabelControl unitLabel1;
        private LabelControl labelControl5;
        private MemoEdit notesMemo;
        private LabelControl labelControl6;
        private GroupControl groupControl3;
        /// <summary>
        /// Shows the formatted summary of the loaded source building, and is emptied again by
        /// OnClearSourceClick.
        /// </summary>
        private MemoEdit sourceInfoMemo;
        /// <summary>
        /// Its text is the path that OnOkClick passes to the copy helpers. It must stay the path
        /// sourceBuilding was loaded from, because relative file names are resolved against that
        /// file's folder.
        /// </summary>
        private ButtonEdit sourceFileEdit;
        private LabelControl labelControl7;
        private LabelControl labelControl8;
        private CheckEdit copyRecordsCheck;
        private CheckEdit copyPagesCheck;
        private CheckEdit copyNodesCheck;
        private CheckEdit copyDrawingsCheck;
        private LabelControl labelControl9;
        /// <summary>
        /// Holds the five copy checks. LoadSourceBuilding and OnClearSourceClick change its state,
        /// but neither changes the checks' own ticked state.
        /// </summary>
        private PanelControl sourceOptionsPanel;
        private TextEdit dimension3Edit;
        private LabelControl labelControl10;
        private TextEdit dimension2Edit;
        private LabelControl unitLabel2;
        private LabelControl unitLabel3;
        private LabelControl labelControl11;
        private LabelControl labelControl12;
        private SimpleButton clearSourceButton;
        private CheckEdit copyCalculationsCheck;
        private SimpleButton browseSourceFolderButton;
        /// <summary>
        /// Starts as string.Empty rather than null, so a caller reading BuildingFileName after a
        /// cancel gets an empty string.
        /// </summary>
        private string buildingFileName = string.Empty;
        /// <summary>
        /// Initialized here, so ErrorList returns an empty list rather than null until something is
        /// added.
        /// </summary>
        private List<string> errorList = new List<string>();

        public BuildingDialog2()
        {
            // Must run first, because every call below works on controls that InitializeComponent
            // creates.
            InitializeComponent();
            SingletonHolder682.Invoke(this, SingletonHolder0036.Invoke());
            // Uses the same binder that OnOkClick later uses to close the dialog. Here it gives
            // the form its starting result.
            DialogResultBinder.Invoke(this, (DialogResult)EmbeddedPayload.GetConstant(69444));
            // Runs after InitializeComponent, so the localized texts replace the designer texts
            // set there.
            ApplyLocalization();
        }

        /// <summary>
        /// Builds the shared template list once per process; the combo and both kind matches look
        /// templates up in this list.
        /// </summary>
        static BuildingDialog2()
        {
            // The five templates are built in a local list and published to the static field only
            // at the end. A Kind outside these five makes the Enumerable.First lookups in OnShown
            // and LoadSourceBuilding throw.
            List<Template> list = InstanceHolder0123.Invoke();
            InstanceHolder1165.Call(list, new Template((RuleKind)EmbeddedPayload.GetConstant(69448)));
            InstanceHolder1165.Call(list, new Template((RuleKind)EmbeddedPayload.GetConstant(69452)));
            InstanceHolder1165.Call(list, new Template((RuleKind)EmbeddedPayload.GetConstant(69456)));
            InstanceHolder1165.Call(list, new Template((RuleKind)EmbeddedPayload.GetConstant(69460)));
            InstanceHolder1165.Call(list, new Template((RuleKind)EmbeddedPayload.GetConstant(69464)));
            // From here on, the combo in every instance is filled from this one list object.
            templates = list;
        }

        /// <summary>
        /// The setter has no checks. The value is dereferenced in OnShown, MatchesCurrentTemplate
        /// and OnOkClick, so it must be set before the dialog is shown.
        /// </summary>
        public Building TheBuilding
        {
            get { return building; }
            set { building = value; }
        }

        /// <summary>
        /// Has a private setter, so only OnOkClick sets it. Callers read it after the dialog has
        /// closed.
        /// </summary>
        public string BuildingFileName
        {
            get { return buildingFileName; }
            private set { buildingFileName = value; }
        }

        /// <summary>
        /// Can be replaced only from inside the class. Callers get the same list instance each
        /// time.
        /// </summary>
        public List<string> ErrorList
        {
            get { return errorList; }
            private set { errorList = value; }
        }

        /// <summary>
        /// Runs once from the constructor. Each call passes a control, or the form itself, together
        /// with the Localize result for a fixed resource key. The designer texts set in
        /// InitializeComponent are overwritten.
        /// </summary>
        protected void ApplyLocalization()
        {
            // The first target is the form itself; the rest are the group boxes, labels, check
            // boxes and buttons.
            StateHolder046.Call(this, Localize(ResourceStrings.GetString(151574)));
            StateHolder046.Call(groupControl1, Localize(ResourceStrings.GetString(62564)));
            StateHolder046.Call(groupControl2, Localize(ResourceStrings.GetString(61450)));
            StateHolder046.Call(groupControl3, Localize(ResourceStrings.GetString(60410)));
            StateHolder046.Call(labelControl2, Localize(ResourceStrings.GetString(62587)));
            StateHolder046.Call(labelControl3, Localize(ResourceStrings.GetString(14564)));
            StateHolder046.Call(labelControl1, Localize(ResourceStrings.GetString(62612)));
            StateHolder046.Call(labelControl4, Localize(ResourceStrings.GetString(62641)));
            StateHolder046.Call(labelControl12, Localize(ResourceStrings.GetString(54750)));
            StateHolder046.Call(labelControl5, Localize(ResourceStrings.GetString(9897)));
            StateHolder046.Call(labelControl10, Localize(ResourceStrings.GetString(9886)));
            StateHolder046.Call(labelControl11, Localize(ResourceStrings.GetString(47267)));
            StateHolder046.Call(labelControl6, Localize(ResourceStrings.GetString(57949)));
            StateHolder046.Call(labelControl8, Localize(ResourceStrings.GetString(60486)));
            StateHolder046.Call(labelControl7, Localize(ResourceStrings.GetString(151609)));
            StateHolder046.Call(labelControl9, Localize(ResourceStrings.GetString(53437)));
            StateHolder046.Call(clearSourceButton, Localize(ResourceStrings.GetString(101348)));
            StateHolder046.Call(copyDrawingsCheck, Localize(ResourceStrings.GetString(64449)));
            StateHolder046.Call(copyNodesCheck, Localize(ResourceStrings.GetString(10499)));
            StateHolder046.Call(copyPagesCheck, Localize(ResourceStrings.GetString(151654)));
            StateHolder046.Call(copyRecordsCheck, Localize(ResourceStrings.GetString(76665)));
            StateHolder046.Call(copyCalculationsCheck, Localize(ResourceStrings.GetString(151687)));
            StateHolder046.Call(okButton, Localize(ResourceStrings.GetString(151718)));
            StateHolder046.Call(cancelButton, Localize(ResourceStrings.GetString(19071)));
        }

        /// <summary>
        /// Looks the key up in the resource manager and replaces one text with another in the
        /// result before it is displayed.
        /// </summary>
        private static string Localize(string key)
        {
            // Static, so the nested ErrorContext can call it as BuildingDialog2.Localize. The key
            // is resolved through Localizer.ResourceManager, and the result is passed to
            // InstanceHolder1044 with two further resource strings.
            return InstanceHolder1044.Call(InstanceHolder0735.Call(Localizer.ResourceManager, key), ResourceStrings.GetString(6990), ResourceStrings.GetString(6999));
        }

        /// <summary>
        /// TheBuilding must be set before the dialog is shown, as every field is filled from it
        /// here. Enumerable.First throws if its Kind matches none of the templates.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            // base.OnShown raises the Shown event before any editor is filled, so handlers of that
            // event see the designer values.
            base.OnShown(e);
            StateHolder046.Call(nameEdit, InstanceHolder1242.Invoke(this).Name);
            StateHolder046.Call(descriptionEdit, InstanceHolder1242.Invoke(this).Description);
            // The folder comes from the shared default-folder setting, not from TheBuilding.
            // OnOkClick writes it back there when it changes.
            StateHolder046.Call(folderEdit, AlignmentLabelsSource.Invoke().DefaultFolder);
            // Fills the combo's items from the shared templates list each time the form is shown.
            Holder032.Call(ItemsAccessor.Call(SingletonHolder0247.Call(templateCombo)), templates);
            // Selects the first template that MatchesCurrentTemplate accepts, that is, the one
            // whose kind equals TheBuilding.Kind.
            SingletonHolder0152.Call(templateCombo, Enumerable.First(templates, new Func<Template, bool>(MatchesCurrentTemplate)));
            // The dimensions are copied straight from TheBuilding. A later source load overwrites
            // them.
            SingletonHolder0610.Call(dimension1Edit, InstanceHolder1242.Invoke(this).Dimension1);
            SingletonHolder0610.Call(dimension2Edit, InstanceHolder1242.Invoke(this).Dimension2);
            SingletonHolder0610.Call(dimension3Edit, InstanceHolder1242.Invoke(this).Dimension3);
            StateHolder046.Call(notesMemo, InstanceHolder1242.Invoke(this).Notes);
        }

        private void OnFolderButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // The folder dialog is created per click and handed to SingletonHolder0096 in the
            // finally block, whether the user picks a folder or not.
            XtraFolderBrowserDialog dialog = InstanceHolder0433.Invoke();
            InstanceHolder0783.Call(dialog, Localize(ResourceStrings.GetString(151747)));
            try
            {
                // Only a result equal to this fixed constant copies the chosen path into
                // folderEdit. Any other result leaves the current folder text as it was.
                if ((int)DuneCache.Call(dialog) == EmbeddedPayload.GetConstant(68288))
                {
                    StateHolder046.Call(folderEdit, SingletonHolder593.Call(dialog));
                }
            }
            finally
            {
                if (dialog != null)
                {
                    // The same call that Dispose makes on components, reached on every exit from
                    // the try block.
                    SingletonHolder0096.Call(dialog);
                }
            }
        }

        /// <summary>
        /// All three dimension unit labels show the same unit, derived from the selected template's
        /// kind.
        /// </summary>
        private void OnTemplateChanged(object sender, EventArgs e)
        {
            string text;
            // The assignment inside the argument computes the unit text once from the selected
            // item's kind and reuses it for the other two labels. The as cast yields null when the
            // selected item is not a Template.
            StateHolder046.Call(unitLabel3, text = KeyWrapper.GetText(DocumentKindResolver.Call(SingletonHolder0255.Call(templateCombo) as Template)));
            StateHolder046.Call(unitLabel2, text);
            StateHolder046.Call(unitLabel1, text);
        }

        private void OnSourceFileButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // Like the folder dialog, this file dialog lives only for one click and is handed to
            // SingletonHolder0096 in the finally block.
            OpenFileDialog dialog = Holder09.Invoke();
            SingletonHolder0895.Call(dialog, EmbeddedPayload.GetConstant(68292) != 0);
            // The array size and slot indices come from constants. The five slots hold the product
            // title, BuildChannel twice and two resource strings, which SingletonHolder882
            // combines into the dialog's filter.
            string[] filterParts = new string[EmbeddedPayload.GetConstant(68296)];
            filterParts[EmbeddedPayload.GetConstant(68300)] = Startup.ProductTitle;
            filterParts[EmbeddedPayload.GetConstant(68304)] = ResourceStrings.GetString(60670);
            filterParts[EmbeddedPayload.GetConstant(68308)] = Startup.BuildChannel;
            filterParts[EmbeddedPayload.GetConstant(68312)] = ResourceStrings.GetString(60687);
            filterParts[EmbeddedPayload.GetConstant(68316)] = Startup.BuildChannel;
            SingletonHolder0165.Call(dialog, SingletonHolder882.Invoke(filterParts));
            try
            {
                if ((int)DuneCache.Call(dialog) == EmbeddedPayload.GetConstant(68320))
                {
                    // LoadSourceBuilding catches every exception and reports it in its own message
                    // box, so nothing from the load propagates out of this handler.
                    LoadSourceBuilding(InstanceHolder0794.Call(dialog));
                }
            }
            finally
            {
                if (dialog != null)
                {
                    SingletonHolder0096.Call(dialog);
                }
            }
        }

        /// <summary>
        /// An empty result from the search form means nothing was chosen, and the current source is
        /// left unchanged.
        /// </summary>
        private void OnBrowseSourceFolderClick(object sender, EventArgs e)
        {
            FileSearchForm dialog = new FileSearchForm();
            // Set before the search form is shown, and read back only after it closes.
            TitleCellMarker.Call(dialog, EmbeddedPayload.GetConstant(68324) != 0);
            try
            {
                if ((int)SingletonHolder0452.Call(dialog) == EmbeddedPayload.GetConstant(68328))
                {
                    // The chosen path is read from the search form twice: once for the empty check
                    // and once to load it.
                    if (!SingletonHolder059.Invoke(SingletonHolder0632.Call(dialog)))
                    {
                        LoadSourceBuilding(SingletonHolder0632.Call(dialog));
                    }
                }
            }
            finally
            {
                if (dialog != null)
                {
                    SingletonHolder0096.Call(dialog);
                }
            }
        }

        /// <summary>
        /// Loads a chosen source building and fills the form from it. Any failure, including a
        /// parse error rethrown with a localized message, ends in a message box and leaves the
        /// previous source selection unchanged.
        /// </summary>
        private void LoadSourceBuilding(string path)
        {
            try
            {
                // The context is created before the load so that TryLoadBuilding's out argument
                // can write straight into its field.
                LoadContext context = new LoadContext();
                try
                {
                    // A false return means the password prompt was cancelled or failed. The method
                    // returns silently inside the outer try, so no message is shown.
                    if (!TryLoadBuilding(this, path, out context.LoadedBuilding))
                    {
                        return;
                    }
                }
                catch
                {
                    // Replaces any exception from the load with a new one that carries only a
                    // localized message. The outer catch therefore shows that message instead of
                    // the parser's own text.
                    throw InstanceHolder0523.Invoke(Localize(ResourceStrings.GetString(151792)));
                }
                // The source is kept only after a successful load; a cancelled password prompt
                // returns earlier without touching the form.
                sourceBuilding = context.LoadedBuilding;
                // OnOkClick later reads this text as the source path for file copies.
                StateHolder046.Call(sourceFileEdit, path);
                SingletonHolder0237.Call(sourceOptionsPanel, EmbeddedPayload.GetConstant(68332) != 0);
                // The template is forced to the source building's kind, and the combo's enabled
                // state is changed, so copied items match the new building. Enumerable.First
                // throws when no template has that kind, and the outer catch reports it.
                SingletonHolder0152.Call(templateCombo, Enumerable.First(templates, new Func<Template, bool>(context.MatchesSelectedTemplate)));
                SingletonHolder0237.Call(templateCombo, EmbeddedPayload.GetConstant(68336) != 0);
                // Overwrites whatever dimensions the user had typed with the source building's
                // values.
                SingletonHolder0610.Call(dimension1Edit, context.LoadedBuilding.Dimension1);
                SingletonHolder0610.Call(dimension2Edit, context.LoadedBuilding.Dimension2);
                SingletonHolder0610.Call(dimension3Edit, context.LoadedBuilding.Dimension3);
                // The memo text is built from a resource format, a localized heading and the
                // source building's GetSummary output.
                StateHolder046.Call(sourceInfoMemo, SingletonHolder1404.Invoke(ResourceStrings.GetString(151843), Localize(ResourceStrings.GetString(151860)), context.LoadedBuilding.GetSummary()));
            }
            catch (Exception ex)
            {
                // The message joins a localized heading with the ExceptionFormatter text of
                // whatever reached this catch, including the rethrown load failure.
                InstanceHolder1263.Show(SingletonHolder0885.Create(Localize(ResourceStrings.GetString(151899)), ExceptionFormatter.Call(ex)), Localize(ResourceStrings.GetString(11541)), (MessageBoxButtons)EmbeddedPayload.GetConstant(68340), (MessageBoxIcon)EmbeddedPayload.GetConstant(68344));
            }
        }

        /// <summary>
        /// Undoes LoadSourceBuilding: drops the source, resets the template combo and hides the
        /// copy options. The dimensions taken from the source stay as they are.
        /// </summary>
        private void OnClearSourceClick(object sender, EventArgs e)
        {
            // Only the reference is dropped. The dimensions and the forced template selection stay
            // as they are.
            sourceBuilding = null;
            SingletonHolder0237.Call(templateCombo, EmbeddedPayload.GetConstant(68348) != 0);
            // OnOkClick reads this path only when sourceBuilding is set, so emptying it here has
            // no effect on a later OK without a new load.
            StateHolder046.Call(sourceFileEdit, "");
            StateHolder046.Call(sourceInfoMemo, "");
            SingletonHolder0237.Call(sourceOptionsPanel, EmbeddedPayload.GetConstant(68352) != 0);
        }

        /// <summary>
        /// Validates everything that can stop the dialog before any field of TheBuilding beyond
        /// Name and Description is touched. Each early return leaves the dialog open with the
        /// user's input intact.
        /// </summary>
        private void OnOkClick(object sender, EventArgs e)
        {
            // The name is tested after SingletonHolder922 is applied, which is the same form that
            // is stored two lines below. The dialog stays open on failure, with nothing written to
            // TheBuilding yet.
            if (SingletonHolder059.Invoke(SingletonHolder922.Call(ControlTextReader.Call(nameEdit))))
            {
                InstanceHolder1263.Show(Localize(ResourceStrings.GetString(151940)), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.GetConstant(68364), (MessageBoxIcon)EmbeddedPayload.GetConstant(68368));
                return;
            }
            // Name and Description are written before the remaining checks. A later rejection
            // therefore still leaves these two values changed in TheBuilding.
            InstanceHolder1242.Invoke(this).Name = SingletonHolder922.Call(ControlTextReader.Call(nameEdit));
            InstanceHolder1242.Invoke(this).Description = SingletonHolder922.Call(ControlTextReader.Call(descriptionEdit));
            // The folder text is used as typed, without the SingletonHolder922 step that the name
            // and description get.
            string folder = ControlTextReader.Call(folderEdit);
            // targetDirectory is folder plus the building name; buildingFile sits inside that
            // directory and is named after the building.
            string targetDirectory = InstanceHolder0363.Invoke(folder, InstanceHolder1242.Invoke(this).Name);
            string buildingFile = SingletonHolder282.Invoke(folder, InstanceHolder1242.Invoke(this).Name, SingletonHolder1404.Invoke(ResourceStrings.GetString(152001), InstanceHolder1242.Invoke(this).Name, Startup.BuildChannel));
            try
            {
                // An empty folder is rejected inside the try, so the message uses the same caption
                // as the other validation failures.
                if (SingletonHolder059.Invoke(folder))
                {
                    InstanceHolder1263.Show(Localize(ResourceStrings.GetString(152016)), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.GetConstant(68372), (MessageBoxIcon)EmbeddedPayload.GetConstant(68376));
                    return;
                }
                // These info objects are only used for the checks below and for the final file
                // name. Creating them touches nothing on disk.
                DirectoryInfo folderInfo = SingletonHolder0717.Invoke(folder);
                DirectoryInfo targetInfo = SingletonHolder0717.Invoke(targetDirectory);
                FileInfo buildingFileInfo = FileInfoFactory.Invoke(buildingFile);
                // The parent folder must already exist, because it is never created here. Only the
                // per-building directory below it is.
                if (!Marker018.Call(folderInfo))
                {
                    InstanceHolder1263.Show(InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(152085)), folder), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.GetConstant(68380), (MessageBoxIcon)EmbeddedPayload.GetConstant(68384));
                    return;
                }
                // The target directory is created before the existence checks below. A rejected
                // attempt can therefore leave an empty folder behind.
                if (!Marker018.Call(targetInfo))
                {
                    Holder098.Call(targetInfo);
                }
                // An existing building file with the same name stops the dialog, and the message
                // shows that file's path.
                if (Marker018.Call(buildingFileInfo))
                {
                    InstanceHolder1263.Show(InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(152124)), SingletonHolder010.Call(buildingFileInfo)), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.GetConstant(68388), (MessageBoxIcon)EmbeddedPayload.GetConstant(68392));
                    return;
                }
                // Refuses a target directory that already holds a matching file, so an existing
                // project is not overwritten.
                if (Enumerable.Count(InstanceHolder17.Call(targetInfo, InstanceHolder1312.Invoke(ResourceStrings.GetString(152175), Startup.BuildChannel))) > EmbeddedPayload.GetConstant(68396))
                {
                    InstanceHolder1263.Show(InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(152186)), targetDirectory), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.GetConstant(68400), (MessageBoxIcon)EmbeddedPayload.GetConstant(68404));
                    return;
                }
                // A further test on the name uses SingletonHolder1110 with InstanceHolder0094's
                // result. When the value reaches the constant, a message naming the building file
                // is shown and the dialog stays open.
                if (SingletonHolder1110.Call(InstanceHolder1242.Invoke(this).Name, InstanceHolder0094.Invoke()) >= EmbeddedPayload.GetConstant(68408))
                {
                    InstanceHolder1263.Show(InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(62794)), SingletonHolder010.Call(buildingFileInfo)), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.GetConstant(68412), (MessageBoxIcon)EmbeddedPayload.GetConstant(68416));
                    return;
                }
                // Recorded only after every check passes; BuildingFileName stays empty when the
                // dialog is cancelled or rejected.
                BuildingFileName = InstanceHolder0816.Call(buildingFileInfo);
            }
            catch (Exception ex)
            {
                // Any exception thrown during the folder and file checks is shown with its
                // formatted text, and the dialog stays open. Nothing after this catch runs.
                InstanceHolder1263.Show(SingletonHolder0885.Create(Localize(ResourceStrings.GetString(152303)), ExceptionFormatter.Call(ex)), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.GetConstant(68420), (MessageBoxIcon)EmbeddedPayload.GetConstant(68424));
                return;
            }
            // When a source is loaded, the combo was forced to the source's kind, so the new
            // building gets that same kind.
            InstanceHolder1242.Invoke(this).Kind = DocumentKindResolver.Call(SingletonHolder0255.Call(templateCombo) as Template);
            // Each value is unboxed as double, so the editors are expected to hold double values.
            InstanceHolder1242.Invoke(this).Dimension1 = (double)ValueConverter.Call(dimension1Edit);
            InstanceHolder1242.Invoke(this).Dimension2 = (double)ValueConverter.Call(dimension2Edit);
            InstanceHolder1242.Invoke(this).Dimension3 = (double)ValueConverter.Call(dimension3Edit);
            InstanceHolder1242.Invoke(this).Notes = ControlTextReader.Call(notesMemo);
            // The default folder setting is updated and saved when this check holds, so the next
            // new project starts from the same place.
            if (TextInequality.Invoke(folder, AlignmentLabelsSource.Invoke().DefaultFolder))
            {
                AlignmentLabelsSource.Invoke().DefaultFolder = folder;
                // Called right after the default folder is changed, so the new value is saved
                // before any copying starts.
                Startup.WriteErrorReport();
            }
            // Without a source building there is nothing to copy and the dialog closes here.
            if ((object)sourceBuilding == null)
            {
                // Closes the dialog at once with a fixed result, without running any copy step.
                DialogResultBinder.Invoke(this, (DialogResult)EmbeddedPayload.GetConstant(68428));
                return;
            }
            // Relative names in sourceBuilding are resolved against this file's folder inside
            // CopyFile.
            string sourcePath = ControlTextReader.Call(sourceFileEdit);
            // Drawings must be copied before nodes. The page copy below only keeps pages whose
            // drawing key is already in the new building's drawings.
            if (CheckEditReader.Call(copyDrawingsCheck))
            {
                // Each drawing is handled independently, so one failed copy does not stop the
                // rest.
                foreach (Drawing2 drawing in SingletonHolder1205.Call(sourceBuilding.Drawings))
                {
                    string error;
                    // An item whose file fails to copy is reported and left out, so the new
                    // building never references a file that is absent from its folder.
                    if (!SingletonHolder059.Invoke(error = CopyDrawingFile(sourcePath, drawing, targetDirectory)))
                    {
                        // The error text goes to StaticSelfHolder005 together with
                        // SingletonHolder843's result for this dialog, and the dialog does not
                        // stop.
                        StaticSelfHolder005.Call(SingletonHolder843.Invoke(this), error);
                    }
                    else
                    {
                        // The clone is added under its own Key. Only drawings whose file copied
                        // are present for the page check further down.
                        Drawing2 copy = drawing.Clone();
                        Marker033.Call(InstanceHolder1242.Invoke(this).Drawings, copy.Key, copy);
                    }
                }
            }
            if (CheckEditReader.Call(copyNodesCheck))
            {
                foreach (NodeItem node in SingletonHolder793.Call(sourceBuilding.Nodes))
                {
                    // Nodes have no file of their own, so every node is cloned and added
                    // regardless of any file failures.
                    NodeItem copy = node.Clone(EmbeddedPayload.GetConstant(68432) != 0);
                    InstanceHolder0445.Call(InstanceHolder1242.Invoke(this).Nodes, copy.Key, copy);
                    // Pages are copied only when both pages and drawings are ticked, since a page
                    // without its drawing would dangle. Nodes are still copied when pages are not.
                    if (CheckEditReader.Call(copyPagesCheck) && CheckEditReader.Call(copyDrawingsCheck))
                    {
                        // The pages are read from the source node, and each one is cloned with the
                        // new node copy as its argument.
                        foreach (PageItem page in node.Pages)
                        {
                            // A page is skipped when its drawing was not copied, for example
                            // because that drawing's file copy failed above.
                            if (SingletonHolder1082.Call(InstanceHolder1242.Invoke(this).Drawings, page.DrawingKey))
                            {
                                // Pages whose drawing was never added are dropped silently and
                                // produce no error text.
                                SingletonHolder0556.Call(copy.Pages, page.Clone(copy));
                            }
                        }
                    }
                }
            }
            if (CheckEditReader.Call(copyRecordsCheck))
            {
                // Records are cloned without any file copy, so all of them are added.
                foreach (RecordItem record in Marker070.Call(sourceBuilding.Records))
                {
                    RecordItem copy = record.Clone();
                    Holder76.Call(InstanceHolder1242.Invoke(this).Records, copy.Key, copy);
                }
                // Tree nodes and entries are copied along with records. Each one is cloned first
                // but added only if its file copy succeeded.
                foreach (TreeNodeData treeNode in InstanceHolder0592.Call(sourceBuilding.TreeNodes))
                {
                    // The clone is made before the file copy and is discarded if that copy fails.
                    TreeNodeData copy = treeNode.Clone();
                    string error;
                    if (!SingletonHolder059.Invoke(error = CopyTreeNodeFile(sourcePath, treeNode, targetDirectory)))
                    {
                        StaticSelfHolder005.Call(SingletonHolder843.Invoke(this), error);
                    }
                    else
                    {
                        SingletonHolder31.Call(InstanceHolder1242.Invoke(this).TreeNodes, copy.Key, copy);
                    }
                }
                // Entries are cloned only after their file copies succeed, which is the reverse of
                // the tree-node order above.
                foreach (EntryRoot entry in DictionaryValues.Call(sourceBuilding.Entries))
                {
                    string error;
                    if (!SingletonHolder059.Invoke(error = CopyEntryFile(sourcePath, entry, targetDirectory)))
                    {
                        StaticSelfHolder005.Call(SingletonHolder843.Invoke(this), error);
                    }
                    else
                    {
                        EntryRoot copy = entry.Clone();
                        DictionaryAdder.Call(InstanceHolder1242.Invoke(this).Entries, copy.Key, copy);
                    }
                }
            }
            if (CheckEditReader.Call(copyCalculationsCheck))
            {
                // Copied only when their own check box is ticked, independently of the other copy
                // options.
                foreach (CalculatedFields calculation in CalculationValuesAccessor.Call(sourceBuilding.Calculations))
                {
                    // Built-in calculations are not copied; only the others, which have a file of
                    // their own, are copied.
                    if (!calculation.IsBuiltIn)
                    {
                        string error;
                        if (!SingletonHolder059.Invoke(error = CopyCalculationFile(sourcePath, calculation, targetDirectory)))
                        {
                            StaticSelfHolder005.Call(SingletonHolder843.Invoke(this), error);
                        }
                        else
                        {
                            CalculatedFields copy = calculation.Clone();
                            CalculationDictionaryAdder.Call(InstanceHolder1242.Invoke(this).Calculations, copy.Key, copy);
                        }
                    }
                }
            }
            // Reached after all the ticked copies, even if some files failed. Those failures were
            // only passed to StaticSelfHolder005, and the dialog still closes.
            DialogResultBinder.Invoke(this, (DialogResult)EmbeddedPayload.GetConstant(68436));
        }

        /// <summary>
        /// Reads and parses a building file while a splash screen is shown. It returns false only
        /// when the user cancels or gives a wrong password at the prompt. Other failures propagate
        /// to the caller.
        /// </summary>
        internal static bool TryLoadBuilding(Form owner, string path, out Building loadedBuilding)
        {
            try
            {
                // The splash controller lives only for the first parse attempt. Its finally block
                // runs before the catch below, so the splash is released before any password
                // prompt appears.
                SplashScreenController splash = new SplashScreenController();
                try
                {
                    splash.TryInitializeSplash();
                    splash.SendLogMessage(Localize(ResourceStrings.GetString(152356)));
                    // The whole file is read as text before parsing. A second read happens on the
                    // password path.
                    string content = Localizer.ReadFile(path);
                    // An empty file is reported as an error naming the path rather than being
                    // parsed.
                    if (SingletonHolder059.Invoke(content))
                    {
                        throw InstanceHolder0523.Invoke(InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(77113)), path));
                    }
                    // The first attempt passes null as the second argument. The password path
                    // calls Parse again with the value from the prompt.
                    loadedBuilding = Building.Parse(content, null);
                    return EmbeddedPayload.GetConstant(68440) != 0;
                }
                finally
                {
                    if (splash != null)
                    {
                        SingletonHolder0096.Call(splash);
                    }
                }
            }
            catch (ItemCollection ex)
            {
                ErrorContext context = new ErrorContext();
                context.Exception = ex;
                // Only the file name, not the full path, appears in the prompt's title.
                string fileName = FileNameReader.Invoke(path);
                InputDialog3 dialog = new InputDialog3();
                StateHolder046.Call(dialog, SingletonHolder1404.Invoke(ResourceStrings.GetString(66880), Localize(ResourceStrings.GetString(152383)), fileName));
                InstanceHolder0795.Call(dialog, Localize(ResourceStrings.GetString(82825)));
                context.LoadDialog = dialog;
                try
                {
                    // Registering HandleDialogResult through InstanceHolder0462 lets the prompt
                    // test each entered value against the caught exception while it is still open.
                    InstanceHolder0462.Call(context.LoadDialog, new Func<string, bool>(context.HandleDialogResult));
                    // The prompt is shown modally with the caller's form as owner. Any result
                    // other than this constant falls through to the null return.
                    if ((int)SingletonHolder1114.Call(context.LoadDialog, owner) == EmbeddedPayload.GetConstant(68444))
                    {
                        // The password is tested once more after the prompt closes, so a dialog
                        // closed with an unverified value still yields false instead of a failed
                        // parse.
                        if (Collections2.Call(context.Exception).TryUnlock(SingletonHolder312.Call(context.LoadDialog), EmbeddedPayload.GetConstant(68448) != 0))
                        {
                            // The file is read again from disk and parsed with the verified
                            // password, so a file changed between the two reads is parsed in its
                            // new state.
                            loadedBuilding = Building.Parse(Localizer.ReadFile(path), SingletonHolder312.Call(context.LoadDialog));
                            return EmbeddedPayload.GetConstant(68452) != 0;
                        }
                    }
                    // Reached on cancel or when the final TryUnlock refuses the value, and the out
                    // parameter is set to null.
                    loadedBuilding = null;
                    return EmbeddedPayload.GetConstant(68456) != 0;
                }
                finally
                {
                    if (context.LoadDialog != null)
                    {
                        // LoadDialog is always set by this point, so the prompt is handed to
                        // SingletonHolder0096 on every exit from this block.
                        SingletonHolder0096.Call(context.LoadDialog);
                    }
                }
            }
        }

        private string CopyDrawingFile(string sourcePath, Drawing2 drawing, string targetDirectory)
        {
            // Each wrapper differs only in the item's FileName and the resource string used as the
            // target subfolder name.
            return CopyFile(sourcePath, drawing.FileName, targetDirectory, ResourceStrings.GetString(114946));
        }

        private string CopyTreeNodeFile(string sourcePath, TreeNodeData treeNode, string targetDirectory)
        {
            return CopyFile(sourcePath, treeNode.FileName, targetDirectory, ResourceStrings.GetString(76665));
        }

        private string CopyEntryFile(string sourcePath, EntryRoot entry, string targetDirectory)
        {
            return CopyFile(sourcePath, entry.FileName, targetDirectory, ResourceStrings.GetString(152412));
        }

        private string CopyCalculationFile(string sourcePath, CalculatedFields calculation, string targetDirectory)
        {
            return CopyFile(sourcePath, calculation.FileName, targetDirectory, ResourceStrings.GetString(76298));
        }

        /// <summary>
        /// Copies one file named relative to the source building file's folder into the same
        /// relative place under targetDirectory. It returns an empty string on success and the
        /// formatted exception text on any failure, so callers test the result with the empty check
        /// instead of catching.
        /// </summary>
        private string CopyFile(string sourceFile, string relativeFile, string targetDirectory, string subFolder)
        {
            try
            {
                // The base folder is the folder that holds the source building file, taken as a
                // full name. For example, C:\Jobs\A\a.bld gives C:\Jobs\A.
                string sourceDirectory = InstanceHolder0816.Call(StateHolder085.Call(FileInfoFactory.Invoke(sourceFile)));
                // With relativeFile Drawings\p1.dwg, the source becomes C:\Jobs\A\Drawings\p1.dwg.
                // A target of D:\New\B gives D:\New\B\Drawings\p1.dwg below.
                FileInfo sourceFileInfo = FileInfoFactory.Invoke(InstanceHolder0363.Invoke(sourceDirectory, relativeFile));
                // The source must both exist and stay inside the source building's folder. A name
                // that resolves elsewhere is refused with the same message as a missing file.
                if (!IsInsideFolder(sourceDirectory, InstanceHolder0816.Call(sourceFileInfo)) || !Marker018.Call(sourceFileInfo))
                {
                    throw InstanceHolder0523.Invoke(InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(152421)), relativeFile));
                }
                string targetFile = InstanceHolder0363.Invoke(targetDirectory, relativeFile);
                // The target path is checked separately, because targetDirectory differs from the
                // source folder and a relative name could stay inside one but leave the other.
                if (!IsInsideFolder(targetDirectory, targetFile))
                {
                    throw InstanceHolder0523.Invoke(InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(152421)), relativeFile));
                }
                // Only subFolder is created here, not the directory of relativeFile itself. The
                // copy succeeds when the relative name lives directly in that subfolder; deeper
                // names rely on their folders already existing.
                string targetFolder = InstanceHolder0363.Invoke(targetDirectory, subFolder);
                if (!InstanceHolder0534.Invoke(targetFolder))
                {
                    DirectoryInfoFactory.Invoke(targetFolder);
                }
                // The overwrite flag comes from a constant. Any failure here, including a missing
                // target folder, ends in the catch below.
                InstanceHolder121.Invoke(InstanceHolder0816.Call(sourceFileInfo), targetFile, EmbeddedPayload.GetConstant(68460) != 0);
                // An empty string means success. All four callers test for exactly this with
                // SingletonHolder059.
                return string.Empty;
            }
            catch (Exception ex)
            {
                // Failures are turned into text instead of being thrown, so one bad item never
                // aborts the copy loops in OnOkClick.
                return ExceptionFormatter.Call(ex);
            }
        }

        /// <summary>
        /// True only when path, once resolved to a full path, lies under baseFolder. Resolving both
        /// sides first means ".." segments in a stored relative name cannot climb out of the
        /// folder.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string path)
        {
            // A relative baseFolder is resolved against the process's current directory, and so is
            // path. Any exception from GetFullPath becomes error text in CopyFile.
            string root = Path.GetFullPath(baseFolder);
            // A trailing separator is forced onto the root so a sibling that shares a prefix is
            // rejected. For example, "C:\Jobs\A" gives root "C:\Jobs\A\", which does not match
            // "C:\Jobs\AB\x.dwg".
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                root += Path.DirectorySeparatorChar;
            }
            // The comparison ignores case because Windows paths are case-insensitive.
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, but base.Dispose runs in both
            // cases.
            if (disposing)
            {
                if (components != null)
                {
                    SingletonHolder0096.Call(components);
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, nests them in the three group controls and the options panel, and
        /// sets their positions, sizes, names and designer texts. It wires OnFolderButtonPressed,
        /// OnSourceFileButtonPressed, OnOkClick, OnBrowseSourceFolderClick, OnClearSourceClick,
        /// OnTemplateChanged, and OnCopyOptionChanged for the drawings and nodes checks. Layout is
        /// suspended while this runs and resumed at the end. Cancel closes through the button's own
        /// DialogResult, while OK goes through OnOkClick.
        /// </summary>
        private void InitializeComponent()
        {
            EditorButtonImageOptions folderButtonImageOptions = InstanceHolder0145.Invoke();
            SerializableAppearanceObject folderButtonAppearance1 = AppearanceObjectFactory.Invoke();
            SerializableAppearanceObject folderButtonAppearance2 = AppearanceObjectFactory.Invoke();
            SerializableAppearanceObject folderButtonAppearance3 = AppearanceObjectFactory.Invoke();
            SerializableAppearanceObject folderButtonAppearance4 = AppearanceObjectFactory.Invoke();
            EditorButtonImageOptions sourceButtonImageOptions = InstanceHolder0145.Invoke();
            SerializableAppearanceObject sourceButtonAppearance1 = AppearanceObjectFactory.Invoke();
            SerializableAppearanceObject sourceButtonAppearance2 = AppearanceObjectFactory.Invoke();
            SerializableAppearanceObject sourceButtonAppearance3 = AppearanceObjectFactory.Invoke();
            SerializableAppearanceObject sourceButtonAppearance4 = AppearanceObjectFactory.Invoke();
            groupControl1 = GroupControlFactory.Invoke();
            folderEdit = InstanceHolder006.Invoke();
            descriptionEdit = TextEditFactory.Invoke();
            nameEdit = TextEditFactory.Invoke();
            labelControl1 = SingletonHolder1252.Invoke();
            labelControl3 = SingletonHolder1252.Invoke();
            labelControl2 = SingletonHolder1252.Invoke();
            cancelButton = SingletonHolder0922.Invoke();
            okButton = SingletonHolder0922.Invoke();
            groupControl2 = GroupControlFactory.Invoke();
            dimension3Edit = TextEditFactory.Invoke();
            labelControl10 = SingletonHolder1252.Invoke();
            dimension2Edit = TextEditFactory.Invoke();
            unitLabel2 = SingletonHolder1252.Invoke();
            unitLabel3 = SingletonHolder1252.Invoke();
            labelControl11 = SingletonHolder1252.Invoke();
            notesMemo = SingletonHolder1224.Invoke();
            labelControl6 = SingletonHolder1252.Invoke();
            dimension1Edit = TextEditFactory.Invoke();
            unitLabel1 = SingletonHolder1252.Invoke();
            labelControl5 = SingletonHolder1252.Invoke();
            labelControl12 = SingletonHolder1252.Invoke();
            labelControl4 = SingletonHolder1252.Invoke();
            templateCombo = SingletonHolder0472.Invoke();
            groupControl3 = GroupControlFactory.Invoke();
            sourceOptionsPanel = SingletonHolder164.Invoke();
            copyDrawingsCheck = SingletonHolder0524.Invoke();
            copyCalculationsCheck = SingletonHolder0524.Invoke();
            copyRecordsCheck = SingletonHolder0524.Invoke();
            copyNodesCheck = SingletonHolder0524.Invoke();
            copyPagesCheck = SingletonHolder0524.Invoke();
            browseSourceFolderButton = SingletonHolder0922.Invoke();
            clearSourceButton = SingletonHolder0922.Invoke();
            sourceInfoMemo = SingletonHolder1224.Invoke();
            sourceFileEdit = InstanceHolder006.Invoke();
            labelControl9 = SingletonHolder1252.Invoke();
            labelControl7 = SingletonHolder1252.Invoke();
            labelControl8 = SingletonHolder1252.Invoke();
            Holder041.Call(groupControl1);
            InstanceHolder002.Call(groupControl1);
            Holder041.Call(ButtonEditHost.Call(folderEdit));
            Holder041.Call(TextEditPropertiesGetter.Call(descriptionEdit));
            Holder041.Call(TextEditPropertiesGetter.Call(nameEdit));
            Holder041.Call(groupControl2);
            InstanceHolder002.Call(groupControl2);
            Holder041.Call(TextEditPropertiesGetter.Call(dimension3Edit));
            Holder041.Call(TextEditPropertiesGetter.Call(dimension2Edit));
            Holder041.Call(ButtonPropertyGetter.Call(notesMemo));
            Holder041.Call(TextEditPropertiesGetter.Call(dimension1Edit));
            Holder041.Call(SingletonHolder0247.Call(templateCombo));
            Holder041.Call(groupControl3);
            InstanceHolder002.Call(groupControl3);
            Holder041.Call(sourceOptionsPanel);
            InstanceHolder002.Call(sourceOptionsPanel);
            Holder041.Call(InstanceHolder0815.Call(copyDrawingsCheck));
            Holder041.Call(InstanceHolder0815.Call(copyCalculationsCheck));
            Holder041.Call(InstanceHolder0815.Call(copyRecordsCheck));
            Holder041.Call(InstanceHolder0815.Call(copyNodesCheck));
            Holder041.Call(InstanceHolder0815.Call(copyPagesCheck));
            Holder041.Call(ButtonPropertyGetter.Call(sourceInfoMemo));
            Holder041.Call(ButtonEditHost.Call(sourceFileEdit));
            LayoutSuspender.Invoke(this);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl1), folderEdit);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl1), descriptionEdit);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl1), nameEdit);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl1), labelControl1);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl1), labelControl3);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl1), labelControl2);
            LocationSetter.Call(groupControl1, new System.Drawing.Point(EmbeddedPayload.GetConstant(68464), EmbeddedPayload.GetConstant(68468)));
            InstanceHolder041.Call(groupControl1, ResourceStrings.GetString(62847));
            InstanceHolder0722.Call(groupControl1, new System.Drawing.Size(EmbeddedPayload.GetConstant(68472), EmbeddedPayload.GetConstant(68476)));
            StateHolder115.Call(groupControl1, EmbeddedPayload.GetConstant(68480));
            StateHolder046.Call(groupControl1, ResourceStrings.GetString(62894));
            LocationSetter.Call(folderEdit, new System.Drawing.Point(EmbeddedPayload.GetConstant(68484), EmbeddedPayload.GetConstant(68488)));
            InstanceHolder041.Call(folderEdit, ResourceStrings.GetString(62925));
            EditorButtonCollection folderButtons = InstanceHolder117.Call(ButtonEditHost.Call(folderEdit));
            EditorButton[] folderButtonArray = new EditorButton[EmbeddedPayload.GetConstant(68492)];
            folderButtonArray[EmbeddedPayload.GetConstant(68496)] = InstanceHolder131.Invoke((ButtonPredefines)EmbeddedPayload.GetConstant(68500), "", EmbeddedPayload.GetConstant(68504), EmbeddedPayload.GetConstant(68508) != 0, EmbeddedPayload.GetConstant(68512) != 0, EmbeddedPayload.GetConstant(68516) != 0, folderButtonImageOptions, Holder42.Invoke((Keys)EmbeddedPayload.GetConstant(68520)), folderButtonAppearance1, folderButtonAppearance2, folderButtonAppearance3, folderButtonAppearance4, "", null, null, (ToolTipAnchor)EmbeddedPayload.GetConstant(68524));
            ButtonCollectionAssigner.Call(folderButtons, folderButtonArray);
            SingletonHolder1405.Call(ButtonEditHost.Call(folderEdit), EmbeddedPayload.GetConstant(68528) != 0);
            InstanceHolder0722.Call(folderEdit, new System.Drawing.Size(EmbeddedPayload.GetConstant(68532), EmbeddedPayload.GetConstant(68536)));
            StateHolder115.Call(folderEdit, EmbeddedPayload.GetConstant(68540));
            LinkStateSetter.Call(folderEdit, ResourceStrings.GetString(53971));
            SingletonHolder10310.Call(folderEdit, new ButtonPressedEventHandler(OnFolderButtonPressed));
            LocationSetter.Call(descriptionEdit, new System.Drawing.Point(EmbeddedPayload.GetConstant(68544), EmbeddedPayload.GetConstant(68548)));
            InstanceHolder041.Call(descriptionEdit, ResourceStrings.GetString(14739));
            InstanceHolder0722.Call(descriptionEdit, new System.Drawing.Size(EmbeddedPayload.GetConstant(68552), EmbeddedPayload.GetConstant(68556)));
            StateHolder115.Call(descriptionEdit, EmbeddedPayload.GetConstant(68560));
            LocationSetter.Call(nameEdit, new System.Drawing.Point(EmbeddedPayload.GetConstant(68564), EmbeddedPayload.GetConstant(68568)));
            InstanceHolder041.Call(nameEdit, ResourceStrings.GetString(63026));
            InstanceHolder0722.Call(nameEdit, new System.Drawing.Size(EmbeddedPayload.GetConstant(68572), EmbeddedPayload.GetConstant(68576)));
            StateHolder115.Call(nameEdit, EmbeddedPayload.GetConstant(68580));
            LocationSetter.Call(labelControl1, new System.Drawing.Point(EmbeddedPayload.GetConstant(68584), EmbeddedPayload.GetConstant(68588)));
            InstanceHolder041.Call(labelControl1, ResourceStrings.GetString(62956));
            InstanceHolder0722.Call(labelControl1, new System.Drawing.Size(EmbeddedPayload.GetConstant(68592), EmbeddedPayload.GetConstant(68596)));
            StateHolder115.Call(labelControl1, EmbeddedPayload.GetConstant(68600));
            StateHolder046.Call(labelControl1, ResourceStrings.GetString(62997));
            LocationSetter.Call(labelControl3, new System.Drawing.Point(EmbeddedPayload.GetConstant(68604), EmbeddedPayload.GetConstant(68608)));
            InstanceHolder041.Call(labelControl3, ResourceStrings.GetString(14820));
            InstanceHolder0722.Call(labelControl3, new System.Drawing.Size(EmbeddedPayload.GetConstant(68612), EmbeddedPayload.GetConstant(68616)));
            StateHolder115.Call(labelControl3, EmbeddedPayload.GetConstant(68620));
            StateHolder046.Call(labelControl3, ResourceStrings.GetString(14853));
            LocationSetter.Call(labelControl2, new System.Drawing.Point(EmbeddedPayload.GetConstant(68624), EmbeddedPayload.GetConstant(68628)));
            InstanceHolder041.Call(labelControl2, ResourceStrings.GetString(63065));
            InstanceHolder0722.Call(labelControl2, new System.Drawing.Size(EmbeddedPayload.GetConstant(68632), EmbeddedPayload.GetConstant(68636)));
            StateHolder115.Call(labelControl2, EmbeddedPayload.GetConstant(68640));
            StateHolder046.Call(labelControl2, ResourceStrings.GetString(63114));
            SingletonHolder1296.Call(cancelButton, (AnchorStyles)EmbeddedPayload.GetConstant(68644));
            ButtonDialogResultSetter.Call(cancelButton, (DialogResult)EmbeddedPayload.GetConstant(68648));
            LocationSetter.Call(cancelButton, new System.Drawing.Point(EmbeddedPayload.GetConstant(68652), EmbeddedPayload.GetConstant(68656)));
            InstanceHolder041.Call(cancelButton, ResourceStrings.GetString(19197));
            InstanceHolder0722.Call(cancelButton, new System.Drawing.Size(EmbeddedPayload.GetConstant(68660), EmbeddedPayload.GetConstant(68664)));
            StateHolder115.Call(cancelButton, EmbeddedPayload.GetConstant(68668));
            StateHolder046.Call(cancelButton, ResourceStrings.GetString(19222));
            SingletonHolder1296.Call(okButton, (AnchorStyles)EmbeddedPayload.GetConstant(68672));
            LocationSetter.Call(okButton, new System.Drawing.Point(EmbeddedPayload.GetConstant(68676), EmbeddedPayload.GetConstant(68680)));
            InstanceHolder041.Call(okButton, ResourceStrings.GetString(52048));
            InstanceHolder0722.Call(okButton, new System.Drawing.Size(EmbeddedPayload.GetConstant(68684), EmbeddedPayload.GetConstant(68688)));
            StateHolder115.Call(okButton, EmbeddedPayload.GetConstant(68692));
            StateHolder046.Call(okButton, ResourceStrings.GetString(152452));
            InstanceHolder0275.Call(okButton, new EventHandler(OnOkClick));
            StateHolder036.Call(ControlsAccessor2.Call(groupControl2), dimension3Edit);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl2), labelControl10);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl2), dimension2Edit);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl2), unitLabel2);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl2), unitLabel3);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl2), labelControl11);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl2), notesMemo);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl2), labelControl6);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl2), dimension1Edit);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl2), unitLabel1);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl2), labelControl5);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl2), labelControl12);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl2), labelControl4);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl2), templateCombo);
            LocationSetter.Call(groupControl2, new System.Drawing.Point(EmbeddedPayload.GetConstant(68696), EmbeddedPayload.GetConstant(68700)));
            InstanceHolder041.Call(groupControl2, ResourceStrings.GetString(63143));
            InstanceHolder0722.Call(groupControl2, new System.Drawing.Size(EmbeddedPayload.GetConstant(68704), EmbeddedPayload.GetConstant(68708)));
            StateHolder115.Call(groupControl2, EmbeddedPayload.GetConstant(68712));
            StateHolder046.Call(groupControl2, ResourceStrings.GetString(61955));
            LocationSetter.Call(dimension3Edit, new System.Drawing.Point(EmbeddedPayload.GetConstant(68716), EmbeddedPayload.GetConstant(68720)));
            InstanceHolder041.Call(dimension3Edit, ResourceStrings.GetString(48660));
            InstanceHolder0065.Call(InstanceHolder0984.Call(TextEditPropertiesGetter.Call(dimension3Edit)), ResourceStrings.GetString(48599));
            InstanceHolder104.Call(InstanceHolder0984.Call(TextEditPropertiesGetter.Call(dimension3Edit)), (DevExpress.XtraEditors.Mask.MaskType)EmbeddedPayload.GetConstant(68724));
            SingletonHolder0336.Call(InstanceHolder0984.Call(TextEditPropertiesGetter.Call(dimension3Edit)), EmbeddedPayload.GetConstant(68728) != 0);
            InstanceHolder0722.Call(dimension3Edit, new System.Drawing.Size(EmbeddedPayload.GetConstant(68732), EmbeddedPayload.GetConstant(68736)));
            StateHolder115.Call(dimension3Edit, EmbeddedPayload.GetConstant(68740));
            LocationSetter.Call(labelControl10, new System.Drawing.Point(EmbeddedPayload.GetConstant(68744), EmbeddedPayload.GetConstant(68748)));
            InstanceHolder041.Call(labelControl10, ResourceStrings.GetString(57547));
            InstanceHolder0722.Call(labelControl10, new System.Drawing.Size(EmbeddedPayload.GetConstant(68752), EmbeddedPayload.GetConstant(68756)));
            StateHolder115.Call(labelControl10, EmbeddedPayload.GetConstant(68760));
            StateHolder046.Call(labelControl10, ResourceStrings.GetString(48884));
            LocationSetter.Call(dimension2Edit, new System.Drawing.Point(EmbeddedPayload.GetConstant(68764), EmbeddedPayload.GetConstant(68768)));
            InstanceHolder041.Call(dimension2Edit, ResourceStrings.GetString(49179));
            InstanceHolder0065.Call(InstanceHolder0984.Call(TextEditPropertiesGetter.Call(dimension2Edit)), ResourceStrings.GetString(48599));
            InstanceHolder104.Call(InstanceHolder0984.Call(TextEditPropertiesGetter.Call(dimension2Edit)), (DevExpress.XtraEditors.Mask.MaskType)EmbeddedPayload.GetConstant(68772));
            SingletonHolder0336.Call(InstanceHolder0984.Call(TextEditPropertiesGetter.Call(dimension2Edit)), EmbeddedPayload.GetConstant(68776) != 0);
            InstanceHolder0722.Call(dimension2Edit, new System.Drawing.Size(EmbeddedPayload.GetConstant(68780), EmbeddedPayload.GetConstant(68784)));
            StateHolder115.Call(dimension2Edit, EmbeddedPayload.GetConstant(68788));
            LocationSetter.Call(unitLabel2, new System.Drawing.Point(EmbeddedPayload.GetConstant(68792), EmbeddedPayload.GetConstant(68796)));
            InstanceHolder041.Call(unitLabel2, ResourceStrings.GetString(49204));
            InstanceHolder0722.Call(unitLabel2, new System.Drawing.Size(EmbeddedPayload.GetConstant(68800), EmbeddedPayload.GetConstant(68804)));
            StateHolder115.Call(unitLabel2, EmbeddedPayload.GetConstant(68808));
            StateHolder046.Call(unitLabel2, ResourceStrings.GetString(63184));
            LocationSetter.Call(unitLabel3, new System.Drawing.Point(EmbeddedPayload.GetConstant(68812), EmbeddedPayload.GetConstant(68816)));
            InstanceHolder041.Call(unitLabel3, ResourceStrings.GetString(48687));
            InstanceHolder0722.Call(unitLabel3, new System.Drawing.Size(EmbeddedPayload.GetConstant(68820), EmbeddedPayload.GetConstant(68824)));
            StateHolder115.Call(unitLabel3, EmbeddedPayload.GetConstant(68828));
            StateHolder046.Call(unitLabel3, ResourceStrings.GetString(63184));
            LocationSetter.Call(labelControl11, new System.Drawing.Point(EmbeddedPayload.GetConstant(68832), EmbeddedPayload.GetConstant(68836)));
            InstanceHolder041.Call(labelControl11, ResourceStrings.GetString(57670));
            InstanceHolder0722.Call(labelControl11, new System.Drawing.Size(EmbeddedPayload.GetConstant(68840), EmbeddedPayload.GetConstant(68844)));
            StateHolder115.Call(labelControl11, EmbeddedPayload.GetConstant(68848));
            StateHolder046.Call(labelControl11, ResourceStrings.GetString(47267));
            LocationSetter.Call(notesMemo, new System.Drawing.Point(EmbeddedPayload.GetConstant(68852), EmbeddedPayload.GetConstant(68856)));
            InstanceHolder041.Call(notesMemo, ResourceStrings.GetString(53131));
            InstanceHolder0722.Call(notesMemo, new System.Drawing.Size(EmbeddedPayload.GetConstant(68860), EmbeddedPayload.GetConstant(68864)));
            StateHolder115.Call(notesMemo, EmbeddedPayload.GetConstant(68868));
            LocationSetter.Call(labelControl6, new System.Drawing.Point(EmbeddedPayload.GetConstant(68872), EmbeddedPayload.GetConstant(68876)));
            InstanceHolder041.Call(labelControl6, ResourceStrings.GetString(53154));
            InstanceHolder0722.Call(labelControl6, new System.Drawing.Size(EmbeddedPayload.GetConstant(68880), EmbeddedPayload.GetConstant(68884)));
            StateHolder115.Call(labelControl6, EmbeddedPayload.GetConstant(68888));
            StateHolder046.Call(labelControl6, ResourceStrings.GetString(14278));
            LocationSetter.Call(dimension1Edit, new System.Drawing.Point(EmbeddedPayload.GetConstant(68892), EmbeddedPayload.GetConstant(68896)));
            InstanceHolder041.Call(dimension1Edit, ResourceStrings.GetString(49274));
            InstanceHolder0065.Call(InstanceHolder0984.Call(TextEditPropertiesGetter.Call(dimension1Edit)), ResourceStrings.GetString(48599));
            InstanceHolder104.Call(InstanceHolder0984.Call(TextEditPropertiesGetter.Call(dimension1Edit)), (DevExpress.XtraEditors.Mask.MaskType)EmbeddedPayload.GetConstant(68900));
            SingletonHolder0336.Call(InstanceHolder0984.Call(TextEditPropertiesGetter.Call(dimension1Edit)), EmbeddedPayload.GetConstant(68904) != 0);
            InstanceHolder0722.Call(dimension1Edit, new System.Drawing.Size(EmbeddedPayload.GetConstant(68908), EmbeddedPayload.GetConstant(68912)));
            StateHolder115.Call(dimension1Edit, EmbeddedPayload.GetConstant(68916));
            LocationSetter.Call(unitLabel1, new System.Drawing.Point(EmbeddedPayload.GetConstant(68920), EmbeddedPayload.GetConstant(68924)));
            InstanceHolder041.Call(unitLabel1, ResourceStrings.GetString(48940));
            InstanceHolder0722.Call(unitLabel1, new System.Drawing.Size(EmbeddedPayload.GetConstant(68928), EmbeddedPayload.GetConstant(68932)));
            StateHolder115.Call(unitLabel1, EmbeddedPayload.GetConstant(68936));
            StateHolder046.Call(unitLabel1, ResourceStrings.GetString(63184));
            LocationSetter.Call(labelControl5, new System.Drawing.Point(EmbeddedPayload.GetConstant(68940), EmbeddedPayload.GetConstant(68944)));
            InstanceHolder041.Call(labelControl5, ResourceStrings.GetString(57721));
            InstanceHolder0722.Call(labelControl5, new System.Drawing.Size(EmbeddedPayload.GetConstant(68948), EmbeddedPayload.GetConstant(68952)));
            StateHolder115.Call(labelControl5, EmbeddedPayload.GetConstant(68956));
            StateHolder046.Call(labelControl5, ResourceStrings.GetString(49338));
            LocationSetter.Call(labelControl12, new System.Drawing.Point(EmbeddedPayload.GetConstant(68960), EmbeddedPayload.GetConstant(68964)));
            InstanceHolder041.Call(labelControl12, ResourceStrings.GetString(63189));
            InstanceHolder0722.Call(labelControl12, new System.Drawing.Size(EmbeddedPayload.GetConstant(68968), EmbeddedPayload.GetConstant(68972)));
            StateHolder115.Call(labelControl12, EmbeddedPayload.GetConstant(68976));
            StateHolder046.Call(labelControl12, ResourceStrings.GetString(57455));
            LocationSetter.Call(labelControl4, new System.Drawing.Point(EmbeddedPayload.GetConstant(68980), EmbeddedPayload.GetConstant(68984)));
            InstanceHolder041.Call(labelControl4, ResourceStrings.GetString(60224));
            InstanceHolder0722.Call(labelControl4, new System.Drawing.Size(EmbeddedPayload.GetConstant(68988), EmbeddedPayload.GetConstant(68992)));
            StateHolder115.Call(labelControl4, EmbeddedPayload.GetConstant(68996));
            StateHolder046.Call(labelControl4, ResourceStrings.GetString(63240));
            LocationSetter.Call(templateCombo, new System.Drawing.Point(EmbeddedPayload.GetConstant(69000), EmbeddedPayload.GetConstant(69004)));
            InstanceHolder041.Call(templateCombo, ResourceStrings.GetString(60290));
            EditorButtonCollection templateButtons = InstanceHolder117.Call(SingletonHolder0247.Call(templateCombo));
            EditorButton[] templateButtonArray = new EditorButton[EmbeddedPayload.GetConstant(69008)];
            templateButtonArray[EmbeddedPayload.GetConstant(69012)] = EditorButtonFactory.Invoke((ButtonPredefines)EmbeddedPayload.GetConstant(69016));
            ButtonCollectionAssigner.Call(templateButtons, templateButtonArray);
            InstanceHolder050.Call(SingletonHolder0247.Call(templateCombo), (TextEditStyles)EmbeddedPayload.GetConstant(69020));
            InstanceHolder0722.Call(templateCombo, new System.Drawing.Size(EmbeddedPayload.GetConstant(69024), EmbeddedPayload.GetConstant(69028)));
            StateHolder115.Call(templateCombo, EmbeddedPayload.GetConstant(69032));
            SingletonHolder424.Call(templateCombo, new EventHandler(OnTemplateChanged));
            StateHolder036.Call(ControlsAccessor2.Call(groupControl3), sourceOptionsPanel);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl3), browseSourceFolderButton);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl3), clearSourceButton);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl3), sourceInfoMemo);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl3), sourceFileEdit);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl3), labelControl9);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl3), labelControl7);
            StateHolder036.Call(ControlsAccessor2.Call(groupControl3), labelControl8);
            LocationSetter.Call(groupControl3, new System.Drawing.Point(EmbeddedPayload.GetConstant(69036), EmbeddedPayload.GetConstant(69040)));
            InstanceHolder041.Call(groupControl3, ResourceStrings.GetString(61028));
            InstanceHolder0722.Call(groupControl3, new System.Drawing.Size(EmbeddedPayload.GetConstant(69044), EmbeddedPayload.GetConstant(69048)));
            StateHolder115.Call(groupControl3, EmbeddedPayload.GetConstant(69052));
            StateHolder046.Call(groupControl3, ResourceStrings.GetString(61091));
            SingletonHolder1354.Call(sourceOptionsPanel, (BorderStyles)EmbeddedPayload.GetConstant(69056));
            StateHolder036.Call(ControlsAccessor2.Call(sourceOptionsPanel), copyDrawingsCheck);
            StateHolder036.Call(ControlsAccessor2.Call(sourceOptionsPanel), copyCalculationsCheck);
            StateHolder036.Call(ControlsAccessor2.Call(sourceOptionsPanel), copyRecordsCheck);
            StateHolder036.Call(ControlsAccessor2.Call(sourceOptionsPanel), copyNodesCheck);
            StateHolder036.Call(ControlsAccessor2.Call(sourceOptionsPanel), copyPagesCheck);
            SingletonHolder0237.Call(sourceOptionsPanel, EmbeddedPayload.GetConstant(69060) != 0);
            LocationSetter.Call(sourceOptionsPanel, new System.Drawing.Point(EmbeddedPayload.GetConstant(69064), EmbeddedPayload.GetConstant(69068)));
            InstanceHolder041.Call(sourceOptionsPanel, ResourceStrings.GetString(152481));
            InstanceHolder0722.Call(sourceOptionsPanel, new System.Drawing.Size(EmbeddedPayload.GetConstant(69072), EmbeddedPayload.GetConstant(69076)));
            StateHolder115.Call(sourceOptionsPanel, EmbeddedPayload.GetConstant(69080));
            LocationSetter.Call(copyDrawingsCheck, new System.Drawing.Point(EmbeddedPayload.GetConstant(69084), EmbeddedPayload.GetConstant(69088)));
            InstanceHolder041.Call(copyDrawingsCheck, ResourceStrings.GetString(152522));
            CheckedStateSetter.Call(InstanceHolder0815.Call(copyDrawingsCheck), ResourceStrings.GetString(64785));
            InstanceHolder0722.Call(copyDrawingsCheck, new System.Drawing.Size(EmbeddedPayload.GetConstant(69092), EmbeddedPayload.GetConstant(69096)));
            StateHolder115.Call(copyDrawingsCheck, EmbeddedPayload.GetConstant(69100));
            ChangedBinder.Call(copyDrawingsCheck, new EventHandler(OnCopyOptionChanged));
            LocationSetter.Call(copyCalculationsCheck, new System.Drawing.Point(EmbeddedPayload.GetConstant(69104), EmbeddedPayload.GetConstant(69108)));
            InstanceHolder041.Call(copyCalculationsCheck, ResourceStrings.GetString(152567));
            CheckedStateSetter.Call(InstanceHolder0815.Call(copyCalculationsCheck), ResourceStrings.GetString(108294));
            InstanceHolder0722.Call(copyCalculationsCheck, new System.Drawing.Size(EmbeddedPayload.GetConstant(69112), EmbeddedPayload.GetConstant(69116)));
            StateHolder115.Call(copyCalculationsCheck, EmbeddedPayload.GetConstant(69120));
            LocationSetter.Call(copyRecordsCheck, new System.Drawing.Point(EmbeddedPayload.GetConstant(69124), EmbeddedPayload.GetConstant(69128)));
            InstanceHolder041.Call(copyRecordsCheck, ResourceStrings.GetString(152610));
            CheckedStateSetter.Call(InstanceHolder0815.Call(copyRecordsCheck), ResourceStrings.GetString(152657));
            InstanceHolder0722.Call(copyRecordsCheck, new System.Drawing.Size(EmbeddedPayload.GetConstant(69132), EmbeddedPayload.GetConstant(69136)));
            StateHolder115.Call(copyRecordsCheck, EmbeddedPayload.GetConstant(69140));
            SingletonHolder0610.Call(copyNodesCheck, EmbeddedPayload.GetConstant(69144) != 0);
            LocationSetter.Call(copyNodesCheck, new System.Drawing.Point(EmbeddedPayload.GetConstant(69148), EmbeddedPayload.GetConstant(69152)));
            InstanceHolder041.Call(copyNodesCheck, ResourceStrings.GetString(152684));
            CheckedStateSetter.Call(InstanceHolder0815.Call(copyNodesCheck), ResourceStrings.GetString(152729));
            InstanceHolder0722.Call(copyNodesCheck, new System.Drawing.Size(EmbeddedPayload.GetConstant(69156), EmbeddedPayload.GetConstant(69160)));
            StateHolder115.Call(copyNodesCheck, EmbeddedPayload.GetConstant(69164));
            ChangedBinder.Call(copyNodesCheck, new EventHandler(OnCopyOptionChanged));
            SingletonHolder0237.Call(copyPagesCheck, EmbeddedPayload.GetConstant(69168) != 0);
            LocationSetter.Call(copyPagesCheck, new System.Drawing.Point(EmbeddedPayload.GetConstant(69172), EmbeddedPayload.GetConstant(69176)));
            InstanceHolder041.Call(copyPagesCheck, ResourceStrings.GetString(152744));
            CheckedStateSetter.Call(InstanceHolder0815.Call(copyPagesCheck), ResourceStrings.GetString(152789));
            InstanceHolder0722.Call(copyPagesCheck, new System.Drawing.Size(EmbeddedPayload.GetConstant(69180), EmbeddedPayload.GetConstant(69184)));
            StateHolder115.Call(copyPagesCheck, EmbeddedPayload.GetConstant(69188));
            ItemImageHelper.Call(ControlAnchorGetter.Call(browseSourceFolderButton), SingletonHolder0946.Invoke());
            InstanceHolder0785.Call(ControlAnchorGetter.Call(browseSourceFolderButton), new System.Drawing.Size(EmbeddedPayload.GetConstant(69192), EmbeddedPayload.GetConstant(69196)));
            LocationSetter.Call(browseSourceFolderButton, new System.Drawing.Point(EmbeddedPayload.GetConstant(69200), EmbeddedPayload.GetConstant(69204)));
            InstanceHolder041.Call(browseSourceFolderButton, ResourceStrings.GetString(61228));
            InstanceHolder0722.Call(browseSourceFolderButton, new System.Drawing.Size(EmbeddedPayload.GetConstant(69208), EmbeddedPayload.GetConstant(69212)));
            StateHolder115.Call(browseSourceFolderButton, EmbeddedPayload.GetConstant(69216));
            InstanceHolder0275.Call(browseSourceFolderButton, new EventHandler(OnBrowseSourceFolderClick));
            LocationSetter.Call(clearSourceButton, new System.Drawing.Point(EmbeddedPayload.GetConstant(69220), EmbeddedPayload.GetConstant(69224)));
            InstanceHolder041.Call(clearSourceButton, ResourceStrings.GetString(152834));
            InstanceHolder0722.Call(clearSourceButton, new System.Drawing.Size(EmbeddedPayload.GetConstant(69228), EmbeddedPayload.GetConstant(69232)));
            StateHolder115.Call(clearSourceButton, EmbeddedPayload.GetConstant(69236));
            StateHolder046.Call(clearSourceButton, ResourceStrings.GetString(66199));
            InstanceHolder0275.Call(clearSourceButton, new EventHandler(OnClearSourceClick));
            LocationSetter.Call(sourceInfoMemo, new System.Drawing.Point(EmbeddedPayload.GetConstant(69240), EmbeddedPayload.GetConstant(69244)));
            InstanceHolder041.Call(sourceInfoMemo, ResourceStrings.GetString(152879));
            SingletonHolder1405.Call(ButtonPropertyGetter.Call(sourceInfoMemo), EmbeddedPayload.GetConstant(69248) != 0);
            InstanceHolder0722.Call(sourceInfoMemo, new System.Drawing.Size(EmbeddedPayload.GetConstant(69252), EmbeddedPayload.GetConstant(69256)));
            StateHolder115.Call(sourceInfoMemo, EmbeddedPayload.GetConstant(69260));
            LocationSetter.Call(sourceFileEdit, new System.Drawing.Point(EmbeddedPayload.GetConstant(69264), EmbeddedPayload.GetConstant(69268)));
            InstanceHolder041.Call(sourceFileEdit, ResourceStrings.GetString(152924));
            EditorButtonCollection sourceButtons = InstanceHolder117.Call(ButtonEditHost.Call(sourceFileEdit));
            EditorButton[] sourceButtonArray = new EditorButton[EmbeddedPayload.GetConstant(69272)];
            sourceButtonArray[EmbeddedPayload.GetConstant(69276)] = InstanceHolder131.Invoke((ButtonPredefines)EmbeddedPayload.GetConstant(69280), "", EmbeddedPayload.GetConstant(69284), EmbeddedPayload.GetConstant(69288) != 0, EmbeddedPayload.GetConstant(69292) != 0, EmbeddedPayload.GetConstant(69296) != 0, sourceButtonImageOptions, Holder42.Invoke((Keys)EmbeddedPayload.GetConstant(69300)), sourceButtonAppearance1, sourceButtonAppearance2, sourceButtonAppearance3, sourceButtonAppearance4, "", null, null, (ToolTipAnchor)EmbeddedPayload.GetConstant(69304));
            ButtonCollectionAssigner.Call(sourceButtons, sourceButtonArray);
            SingletonHolder1405.Call(ButtonEditHost.Call(sourceFileEdit), EmbeddedPayload.GetConstant(69308) != 0);
            InstanceHolder0722.Call(sourceFileEdit, new System.Drawing.Size(EmbeddedPayload.GetConstant(69312), EmbeddedPayload.GetConstant(69316)));
            StateHolder115.Call(sourceFileEdit, EmbeddedPayload.GetConstant(69320));
            LinkStateSetter.Call(sourceFileEdit, ResourceStrings.GetString(55659));
            SingletonHolder10310.Call(sourceFileEdit, new ButtonPressedEventHandler(OnSourceFileButtonPressed));
            LocationSetter.Call(labelControl9, new System.Drawing.Point(EmbeddedPayload.GetConstant(69324), EmbeddedPayload.GetConstant(69328)));
            InstanceHolder041.Call(labelControl9, ResourceStrings.GetString(152961));
            InstanceHolder0722.Call(labelControl9, new System.Drawing.Size(EmbeddedPayload.GetConstant(69332), EmbeddedPayload.GetConstant(69336)));
            StateHolder115.Call(labelControl9, EmbeddedPayload.GetConstant(69340));
            StateHolder046.Call(labelControl9, ResourceStrings.GetString(54240));
            LocationSetter.Call(labelControl7, new System.Drawing.Point(EmbeddedPayload.GetConstant(69344), EmbeddedPayload.GetConstant(69348)));
            InstanceHolder041.Call(labelControl7, ResourceStrings.GetString(153008));
            InstanceHolder0722.Call(labelControl7, new System.Drawing.Size(EmbeddedPayload.GetConstant(69352), EmbeddedPayload.GetConstant(69356)));
            StateHolder115.Call(labelControl7, EmbeddedPayload.GetConstant(69360));
            StateHolder046.Call(labelControl7, ResourceStrings.GetString(47903));
            LocationSetter.Call(labelControl8, new System.Drawing.Point(EmbeddedPayload.GetConstant(69364), EmbeddedPayload.GetConstant(69368)));
            InstanceHolder041.Call(labelControl8, ResourceStrings.GetString(61382));
            InstanceHolder0722.Call(labelControl8, new System.Drawing.Size(EmbeddedPayload.GetConstant(69372), EmbeddedPayload.GetConstant(69376)));
            StateHolder115.Call(labelControl8, EmbeddedPayload.GetConstant(69380));
            StateHolder046.Call(labelControl8, ResourceStrings.GetString(61429));
            SingletonHolder55.Invoke(this, okButton);
            InstanceHolder0522.Invoke(this, new System.Drawing.SizeF(EmbeddedPayload.ResolveFloat(69384), EmbeddedPayload.ResolveFloat(69388)));
            SingletonHolder0687.Invoke(this, (AutoScaleMode)EmbeddedPayload.GetConstant(69392));
            SingletonHolder1276.Invoke(this, cancelButton);
            Holder130.Invoke(this, new System.Drawing.Size(EmbeddedPayload.GetConstant(69396), EmbeddedPayload.GetConstant(69400)));
            StateHolder036.Call(ControlsAccessor2.Invoke(this), groupControl3);
            StateHolder036.Call(ControlsAccessor2.Invoke(this), cancelButton);
            StateHolder036.Call(ControlsAccessor2.Invoke(this), okButton);
            StateHolder036.Call(ControlsAccessor2.Invoke(this), groupControl2);
            StateHolder036.Call(ControlsAccessor2.Invoke(this), groupControl1);
            InstanceHolder0703.Invoke(this, (FormBorderStyle)EmbeddedPayload.GetConstant(69404));
            MaximizeBoxSetter.Invoke(this, EmbeddedPayload.GetConstant(69408) != 0);
            InstanceHolder030.Invoke(this, EmbeddedPayload.GetConstant(69412) != 0);
            InstanceHolder041.Invoke(this, ResourceStrings.GetString(15083));
            StateHolder020.Invoke(this, EmbeddedPayload.GetConstant(69416) != 0);
            InstanceHolder1344.Invoke(this, (FormStartPosition)EmbeddedPayload.GetConstant(69420));
            StateHolder046.Call(this, ResourceStrings.GetString(153063));
            SingletonHolder58.Call(groupControl1);
            LayoutResumer.Call(groupControl1, EmbeddedPayload.GetConstant(69424) != 0);
            SingletonHolder1344.Call(groupControl1);
            SingletonHolder58.Call(ButtonEditHost.Call(folderEdit));
            SingletonHolder58.Call(TextEditPropertiesGetter.Call(descriptionEdit));
            SingletonHolder58.Call(TextEditPropertiesGetter.Call(nameEdit));
            SingletonHolder58.Call(groupControl2);
            LayoutResumer.Call(groupControl2, EmbeddedPayload.GetConstant(69428) != 0);
            SingletonHolder1344.Call(groupControl2);
            SingletonHolder58.Call(TextEditPropertiesGetter.Call(dimension3Edit));
            SingletonHolder58.Call(TextEditPropertiesGetter.Call(dimension2Edit));
            SingletonHolder58.Call(ButtonPropertyGetter.Call(notesMemo));
            SingletonHolder58.Call(TextEditPropertiesGetter.Call(dimension1Edit));
            SingletonHolder58.Call(SingletonHolder0247.Call(templateCombo));
            SingletonHolder58.Call(groupControl3);
            LayoutResumer.Call(groupControl3, EmbeddedPayload.GetConstant(69432) != 0);
            SingletonHolder1344.Call(groupControl3);
            SingletonHolder58.Call(sourceOptionsPanel);
            LayoutResumer.Call(sourceOptionsPanel, EmbeddedPayload.GetConstant(69436) != 0);
            SingletonHolder58.Call(InstanceHolder0815.Call(copyDrawingsCheck));
            SingletonHolder58.Call(InstanceHolder0815.Call(copyCalculationsCheck));
            SingletonHolder58.Call(InstanceHolder0815.Call(copyRecordsCheck));
            SingletonHolder58.Call(InstanceHolder0815.Call(copyNodesCheck));
            SingletonHolder58.Call(InstanceHolder0815.Call(copyPagesCheck));
            SingletonHolder58.Call(ButtonPropertyGetter.Call(sourceInfoMemo));
            SingletonHolder58.Call(ButtonEditHost.Call(sourceFileEdit));
            SingletonHolder1119.Invoke(this, EmbeddedPayload.GetConstant(69440) != 0);
        }

        /// <summary>
        /// Predicate for Enumerable.First in OnShown. It reads TheBuilding on every call, so
        /// TheBuilding must be non-null by then.
        /// </summary>
        private bool MatchesCurrentTemplate(Template template)
        {
            return DocumentKindResolver.Call(template) == InstanceHolder1242.Invoke(this).Kind;
        }

        /// <summary>
        /// Holds the loaded source building so that MatchesSelectedTemplate can be passed as a Func
        /// to Enumerable.First. The out argument of TryLoadBuilding writes straight into
        /// LoadedBuilding.
        /// </summary>
        private sealed class LoadContext
        {
            /// <summary>
            /// A public field rather than a property, because C# accepts a field but not a property
            /// as an out argument.
            /// </summary>
            public Building LoadedBuilding;

            /// <summary>
            /// Used only after TryLoadBuilding has succeeded, so LoadedBuilding is set whenever
            /// this predicate runs.
            /// </summary>
            internal bool MatchesSelectedTemplate(Template template)
            {
                return DocumentKindResolver.Call(template) == LoadedBuilding.Kind;
            }
        }

        /// <summary>
        /// Carries the password-protection exception and the prompt dialog into HandleDialogResult,
        /// which the dialog calls back with each entered value.
        /// </summary>
        private sealed class ErrorContext
        {
            /// <summary>
            /// The caught exception. Collections2 applied to it gives the object whose TryUnlock
            /// tests a candidate password.
            /// </summary>
            public ItemCollection Exception;
            /// <summary>
            /// Needed here so the rejection message can be owned by the prompt and appear over it.
            /// </summary>
            public InputDialog3 LoadDialog;

            /// <summary>
            /// Checks a candidate password against the caught exception before the prompt accepts
            /// it. On a rejected value it shows a message owned by the prompt dialog, so the user
            /// can retry without the load being abandoned.
            /// </summary>
            internal bool HandleDialogResult(string value)
            {
                // Each value typed into the prompt is tested here before the prompt accepts it. A
                // refused value leads to the message below.
                if (!Collections2.Call(Exception).TryUnlock(value, EmbeddedPayload.GetConstant(108400) != 0))
                {
                    // The message box is owned by the prompt rather than the building dialog, so
                    // it stays in front of the prompt.
                    SingletonHolder0754.Invoke(LoadDialog, BuildingDialog2.Localize(ResourceStrings.GetString(235212)), BuildingDialog2.Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.GetConstant(108404), (MessageBoxIcon)EmbeddedPayload.GetConstant(108408));
                    // Returned after a refused value, with the message already shown.
                    return EmbeddedPayload.GetConstant(108412) != 0;
                }
                // Returned when TryUnlock accepts the value, so the prompt can close.
                // TryLoadBuilding still tests the value once more afterwards.
                return EmbeddedPayload.GetConstant(108416) != 0;
            }
        }
    }
}
