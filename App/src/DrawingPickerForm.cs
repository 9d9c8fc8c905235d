/*
 * Shows a modal DevExpress dialog that offers one option out of three radio lists: width, actions
 * and parameters. The values shown come from a group (NodeItem) or a single element (PageItem). In
 * group mode they can be narrowed by a drawing and by hash tags. The caller sets IsForDxGroup and
 * either TheDxGroup or TheDxItem before showing the form. OnLoad builds the drawing list and the
 * tag pool, OnShown sets the title and binds the lists, and filter changes rebind them. On confirm
 * the choices are copied into ParamFactor, SelectedDrawing, HashTags and IsExtendToDownline for
 * the caller to read after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

namespace App
{
    public sealed class DrawingPickerForm : XtraForm
    {
        /// <summary>
        /// Mode switch, false after construction. It decides which bind method runs, whether the
        /// drawing and tag handlers act, and whether tooltips appear.
        /// </summary>
        private bool isForDxGroup;

        /// <summary>
        /// Source of all values in group mode. In single-element mode it only stands in for units
        /// and titles when TheDxItem has no ParentGroup.
        /// </summary>
        private NodeItem theDxGroup;

        /// <summary>
        /// Source of values in single-element mode. OnShown reads its Name, so it must be non-null
        /// whenever IsForDxGroup is false.
        /// </summary>
        private PageItem theDxItem;

        /// <summary>
        /// Drawing filter passed to the group's value lookups. Null means no filter, which matches
        /// the combo's first entry. It is written both on every combo change and on confirm.
        /// </summary>
        private Drawing2 selectedDrawing;

        /// <summary>
        /// Tag filter passed to the group's value lookups. The picker replaces it with the checked
        /// tags, and confirm sets it to null when no tags are chosen.
        /// </summary>
        private List<string> hashTags;

        /// <summary>
        /// Result of the dialog. Confirm sets it to the selected radio item's value, cast to
        /// CommandKind.
        /// </summary>
        private CommandKind paramFactor;

        /// <summary>
        /// Set by the caller and applied to the checkbox's visibility in OnShown. The checkbox
        /// starts hidden from the designer setup.
        /// </summary>
        private bool extendToDownlineVisible;

        /// <summary>
        /// Copied into the checkbox in OnShown and written back from it on confirm. The setter is
        /// private, so callers start from the default false.
        /// </summary>
        private bool isExtendToDownline;

        /// <summary>
        /// The parameter kinds listed, in display order, by both bind methods. The list is static,
        /// so every instance of the form shares it and any change to it.
        /// </summary>
        internal static List<EntryCode> allKinds = new List<EntryCode>
        {
            (EntryCode)EmbeddedPayload.ReadInt32(54588),
            (EntryCode)EmbeddedPayload.ReadInt32(54592),
            (EntryCode)EmbeddedPayload.ReadInt32(54596),
            (EntryCode)EmbeddedPayload.ReadInt32(54600),
            (EntryCode)EmbeddedPayload.ReadInt32(54604),
            (EntryCode)EmbeddedPayload.ReadInt32(54608),
            (EntryCode)EmbeddedPayload.ReadInt32(54612),
            (EntryCode)EmbeddedPayload.ReadInt32(54616),
            (EntryCode)EmbeddedPayload.ReadInt32(54620)
        };

        /// <summary>
        /// Distinct non-empty tags gathered from the group's items in OnLoad and offered by the tag
        /// picker. It is an empty list from the constructor when OnLoad takes the hidden-drawing
        /// path.
        /// </summary>
        private List<string> allHashTags;

        /// <summary>
        /// Gate for both bind methods. It stays false through construction and the filling of the
        /// combo in OnLoad.
        /// </summary>
        private bool isLoaded;

        /// <summary>
        /// Owns the tooltip controller created with it in InitializeComponent. Dispose releases it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Holds the three radio groups, so disabling it through the extend checkbox disables every
        /// choice at once.
        /// </summary>
        private GroupControl groupControlParams;

        private RadioGroup radioGroupParams;

        private SimpleButton simpleButtonCancel;

        private SimpleButton simpleButtonConfirm;

        private ToolTipController toolTipController;

        private RadioGroup radioGroupActions;

        private SeparatorControl separatorControl1;

        private SeparatorControl separatorControl2;

        private RadioGroup radioGroupWidth;

        private CheckEdit checkEditExtendToDownline;

        private LabelControl labelDrawing;

        private GroupControl groupControlDrawing;

        /// <summary>
        /// Read-only in the designer setup, so its text is only the joined tags that the picker
        /// button writes.
        /// </summary>
        private ButtonEdit buttonEditHashTags;

        private LabelControl labelHashTags;

        /// <summary>
        /// Holds only DrawingEntry objects. Both the change handler and confirm rely on that when
        /// they cast EditValue.
        /// </summary>
        private ComboBoxEdit comboBoxEditDrawing;

        /// <summary>
        /// Exposes the shared Localizer instance to derived code.
        /// </summary>
        protected Localizer AppLookAndFeel
        {
            get
            {
                return Localizer.Instance;
            }
        }

        public bool IsForDxGroup
        {
            get
            {
                return isForDxGroup;
            }
            set
            {
                isForDxGroup = value;
            }
        }

        public NodeItem TheDxGroup
        {
            get
            {
                return theDxGroup;
            }
            set
            {
                theDxGroup = value;
            }
        }

        public PageItem TheDxItem
        {
            get
            {
                return theDxItem;
            }
            set
            {
                theDxItem = value;
            }
        }

        public Drawing2 SelectedDrawing
        {
            get
            {
                return selectedDrawing;
            }
            set
            {
                selectedDrawing = value;
            }
        }

        public List<string> HashTags
        {
            get
            {
                return hashTags;
            }
            set
            {
                hashTags = value;
            }
        }

        /// <summary>
        /// The private setter means only confirm can change this result.
        /// </summary>
        public CommandKind ParamFactor
        {
            get
            {
                return paramFactor;
            }
            private set
            {
                paramFactor = value;
            }
        }

        public bool ExtendToDownlineVisible
        {
            get
            {
                return extendToDownlineVisible;
            }
            set
            {
                extendToDownlineVisible = value;
            }
        }

        public bool IsExtendToDownline
        {
            get
            {
                return isExtendToDownline;
            }
            private set
            {
                isExtendToDownline = value;
            }
        }

        /// <summary>
        /// Sets up the controls, icon and localized texts. The call order matters because
        /// ApplyTexts writes to controls that exist only after InitializeComponent has run.
        /// </summary>
        public DrawingPickerForm()
        {
            isForDxGroup = false;
            // Created here so the tag picker and confirm always see a list, even when OnLoad skips
            // gathering tags.
            allHashTags = new List<string>();
            InitializeComponent();
            Icon = Properties.Resources.AppIcon;
            // The form starts as Cancel, so closing it by any path other than the confirm button
            // reports Cancel to the caller.
            base.DialogResult = DialogResult.Cancel;
            // Runs after InitializeComponent so the localized texts overwrite the designer's
            // placeholder texts. The form title set here is replaced again in OnShown.
            ApplyTexts();
        }

        /// <summary>
        /// Each value from ResourceStrings is a key that Localize resolves into display text. The
        /// same key is then used for the confirm button that the designer setup already used.
        /// </summary>
        protected void ApplyTexts()
        {
            Text = Localize(ResourceStrings.GetString(110862));
            groupControlParams.Text = Localize(ResourceStrings.GetString(10563));
            checkEditExtendToDownline.Text = Localize(ResourceStrings.GetString(10625));
            groupControlDrawing.Text = Localize(ResourceStrings.GetString(64418));
            labelDrawing.Text = Localize(ResourceStrings.GetString(64449));
            simpleButtonConfirm.Text = Localize(ResourceStrings.GetString(47543));
            simpleButtonCancel.Text = Localize(ResourceStrings.GetString(19071));
        }

        /// <summary>
        /// Resolves a key through the localizer's ResourceManager. ResourceManager.GetString
        /// returns null when no resource has that key.
        /// </summary>
        private static string Localize(string key)
        {
            return Localizer.ResourceManager.GetString(key);
        }

        protected override void OnLoad(EventArgs e)
        {
            // For a group the drawing and hash tag filters are shown only when TheDxGroup is set,
            // because the list below is built from its items. For a single element the choice
            // comes from a stored flag.
            bool showDrawing = (!IsForDxGroup ? EmbeddedPayload.ReadInt32(53724) : (TheDxGroup != null ? 1 : 0)) != 0;
            // A hidden group still takes space in the layout, so the else-less branch below
            // shrinks the form to match.
            groupControlDrawing.Visible = showDrawing;
            // The entry wrapping null comes first and stands for no drawing filter. Its text comes
            // from DrawingEntry.ToString.
            comboBoxEditDrawing.Properties.Items.Add(new DrawingEntry(null));
            // The stored index picks the starting entry. Setting it can raise
            // comboBoxEditDrawing_EditValueChanged, which in group mode stores that entry's
            // drawing but binds nothing yet because isLoaded is still false.
            comboBoxEditDrawing.SelectedIndex = EmbeddedPayload.ReadInt32(53728);
            if (!showDrawing)
            {
                // The label's share of the removed space is scaled from its height. The form then
                // shrinks by that amount plus the hidden group's height, so no empty band is left.
                int labelSpace = labelDrawing.Size.Height * EmbeddedPayload.ReadInt32(53732) / EmbeddedPayload.ReadInt32(53736);
                int removedHeight = groupControlDrawing.Size.Height + labelSpace;
                // Only the height changes and the width is kept. The controls' anchors decide how
                // the remaining controls follow.
                Size = new Size(Size.Width, Size.Height - removedHeight);
            }
            else
            {
                // Drawings are keyed by item name. If two items share a name, the later item's
                // drawing replaces the earlier one, so each name adds only one combo entry.
                Dictionary<string, Drawing2> tDrawingDict = new Dictionary<string, Drawing2>();
                // The key doubles as the value, so duplicate tags collapse to one. Null and empty
                // tags are skipped.
                Dictionary<string, string> tHashTags = new Dictionary<string, string>();
                // In group mode this branch runs only when TheDxGroup is set. In single-element
                // mode the stored flag alone selects it, and TheDxGroup must then also be
                // non-null.
                foreach (PageItem current in TheDxGroup.TheDxItemList)
                {
                    if (current.TheDrawing != null)
                    {
                        tDrawingDict[current.DxItemName] = current.TheDrawing;
                    }
                    foreach (string current2 in current.HashTagList)
                    {
                        if (!string.IsNullOrEmpty(current2))
                        {
                            tHashTags[current2] = current2;
                        }
                    }
                }
                // A snapshot is taken, so later changes to the items' tag lists do not reach the
                // picker while the dialog is open.
                allHashTags = tHashTags.Keys.ToList();
                // Drawing entries are appended after the no-filter entry, one per distinct item
                // name that had a drawing.
                foreach (Drawing2 tDrawing in tDrawingDict.Values)
                {
                    comboBoxEditDrawing.Properties.Items.Add(new DrawingEntry(tDrawing));
                }
                // The tag filter starts out empty each time the form loads.
                buttonEditHashTags.Text = string.Empty;
            }
            // Both bind methods return at once until this flag is set. Any change event raised
            // while the combo is filled above therefore rebinds nothing. Binding happens in
            // OnShown instead.
            isLoaded = EmbeddedPayload.ReadInt32(53740) != 0;
            // The base call raises the Load event after the lists and the isLoaded flag are ready.
            base.OnLoad(e);
        }

        /// <summary>
        /// Sets the caption from a format with the mode's kind text and the subject's name, then
        /// fills the lists. Binding waits until the form is shown so that isLoaded has been set by
        /// OnLoad.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            string format = ResourceStrings.GetString(66880);
            string kindText = IsForDxGroup ? Localize(ResourceStrings.GetString(10499)) : Localize(ResourceStrings.GetString(110925));
            string name;
            if (!IsForDxGroup)
            {
                // Precondition: in single-element mode TheDxItem must be set, or this throws.
                name = TheDxItem.Name;
            }
            else
            {
                name = TheDxGroup.Name;
            }
            Text = string.Format(format, kindText, name);
            // Binding runs after the base OnShown, so the lists are filled only once OnLoad has
            // set isLoaded.
            if (IsForDxGroup) BindDxGroupItems(); else BindDxItemItems();
            // If this changes the checked state, checkEditExtendToDownline_CheckedChanged runs and
            // sets whether the parameter box is enabled.
            checkEditExtendToDownline.Checked = IsExtendToDownline;
            checkEditExtendToDownline.Visible = ExtendToDownlineVisible;
        }

        /// <summary>
        /// Fills the width, parameter and action lists with the group's values. These respect the
        /// current SelectedDrawing and HashTags filters, so it is called again whenever either
        /// filter changes.
        /// </summary>
        protected void BindDxGroupItems()
        {
            if (!isLoaded)
            {
                return;
            }
            // Width text and unit are fetched once here and reused for the width item and the
            // action items below.
            string widthText = TheDxGroup.GetWidthText();
            // Only the unit of this one stored kind is used. It is appended to action items two to
            // five.
            string unit = TheDxGroup.UnitAbbreviation((EntryCode)EmbeddedPayload.ReadInt32(53744));
            // Assigning by index replaces an existing designer item, so the width list keeps its
            // item count instead of growing on every rebind. The value shown uses the current
            // drawing and tag filters.
            radioGroupWidth.Properties.Items[EmbeddedPayload.ReadInt32(53748)] = new RadioGroupItem(EmbeddedPayload.ReadInt32(53752), string.Format(ResourceStrings.GetString(110944), Localize(ResourceStrings.GetString(110997)), TheDxGroup.GetWidth(SelectedDrawing, HashTags), widthText));
            // Each EditValue assignment in this method can raise radioGroup_EditValueChanged. When
            // the value reaches its threshold the other two groups are reset, so the group
            // assigned last decides the final state.
            radioGroupWidth.EditValue = EmbeddedPayload.ReadInt32(53756);
            // The parameter list is rebuilt from allKinds each time. Its order follows allKinds,
            // and items from an earlier binding do not pile up.
            radioGroupParams.Properties.Items.Clear();
            foreach (EntryCode kind in allKinds)
            {
                // The unit abbreviation is shown in the item text, while the unit full name only
                // decides whether the item is enabled.
                string unitAbbreviation = TheDxGroup.UnitAbbreviation(kind);
                string unitFullName = TheDxGroup.UnitFullName(kind);
                string label = KeyWrapper.GetLabel(kind);
                // A custom title replaces the standard label only when it is non-empty.
                if ((int)kind == EmbeddedPayload.ReadInt32(53760))
                {
                    if (!string.IsNullOrEmpty(TheDxGroup.CustomTitle1))
                    {
                        label = TheDxGroup.CustomTitle1;
                    }
                }
                if ((int)kind == EmbeddedPayload.ReadInt32(53764))
                {
                    if (!string.IsNullOrEmpty(TheDxGroup.CustomTitle2))
                    {
                        label = TheDxGroup.CustomTitle2;
                    }
                }
                if ((int)kind == EmbeddedPayload.ReadInt32(53768))
                {
                    if (!string.IsNullOrEmpty(TheDxGroup.CustomTitle3))
                    {
                        label = TheDxGroup.CustomTitle3;
                    }
                }
                // Whether the item is enabled depends on whether the unit's full name is empty.
                radioGroupParams.Properties.Items.Add(new RadioGroupItem((int)kind, string.Format(ResourceStrings.GetString(110944), label, TheDxGroup.GetParamValue(kind, SelectedDrawing, HashTags), unitAbbreviation), (string.IsNullOrEmpty(unitFullName) ? 1 : 0) == EmbeddedPayload.ReadInt32(53772)));
            }
            // Assigned only after the list has been rebuilt, so the value refers to an item of the
            // new list.
            radioGroupParams.EditValue = EmbeddedPayload.ReadInt32(53776);
            // The first action uses a two-argument format with no unit. The other four add the
            // unit fetched at the top of the method.
            radioGroupActions.Properties.Items[EmbeddedPayload.ReadInt32(53780)] = new RadioGroupItem(EmbeddedPayload.ReadInt32(53784), string.Format(ResourceStrings.GetString(111024), Localize(ResourceStrings.GetString(111069)), TheDxGroup.ActionValue1));
            radioGroupActions.Properties.Items[EmbeddedPayload.ReadInt32(53788)] = new RadioGroupItem(EmbeddedPayload.ReadInt32(53792), string.Format(ResourceStrings.GetString(110944), Localize(ResourceStrings.GetString(111104)), TheDxGroup.ActionValue2, unit));
            radioGroupActions.Properties.Items[EmbeddedPayload.ReadInt32(53796)] = new RadioGroupItem(EmbeddedPayload.ReadInt32(53800), string.Format(ResourceStrings.GetString(110944), Localize(ResourceStrings.GetString(111131)), TheDxGroup.ActionValue3, unit));
            radioGroupActions.Properties.Items[EmbeddedPayload.ReadInt32(53804)] = new RadioGroupItem(EmbeddedPayload.ReadInt32(53808), string.Format(ResourceStrings.GetString(110944), Localize(ResourceStrings.GetString(111156)), TheDxGroup.ActionValue4, unit));
            radioGroupActions.Properties.Items[EmbeddedPayload.ReadInt32(53812)] = new RadioGroupItem(EmbeddedPayload.ReadInt32(53816), string.Format(ResourceStrings.GetString(110944), Localize(ResourceStrings.GetString(111183)), TheDxGroup.ActionValue5, unit));
            // This is the last assignment, so the actions group is the final one to pass through
            // radioGroup_EditValueChanged.
            radioGroupActions.EditValue = EmbeddedPayload.ReadInt32(53820);
        }

        /// <summary>
        /// Single-element counterpart of BindDxGroupItems. Values come from TheDxItem without
        /// drawing or tag filters.
        /// </summary>
        protected void BindDxItemItems()
        {
            if (!isLoaded)
            {
                return;
            }
            // Mirrors the group version, but every value comes from the element and no drawing or
            // tag filter is applied.
            string widthText = TheDxItem.GetWidthText();
            // Units and custom titles come from the parent group, falling back to TheDxGroup. One
            // of them must be non-null, or the unit lookup below throws.
            NodeItem group = TheDxItem.ParentGroup ?? TheDxGroup;
            string unit = group.UnitAbbreviation((EntryCode)EmbeddedPayload.ReadInt32(53824));
            // The element's width lookup takes a stored flag in place of the group's drawing and
            // tag arguments.
            radioGroupWidth.Properties.Items[EmbeddedPayload.ReadInt32(53828)] = new RadioGroupItem(EmbeddedPayload.ReadInt32(53832), string.Format(ResourceStrings.GetString(110944), Localize(ResourceStrings.GetString(110997)), TheDxItem.GetWidth(EmbeddedPayload.ReadInt32(53836) != 0), widthText));
            radioGroupWidth.EditValue = EmbeddedPayload.ReadInt32(53840);
            radioGroupParams.Properties.Items.Clear();
            // The item list is cleared above and rebuilt in allKinds order. Values come from
            // TheDxItem, while custom titles come from the element's group.
            foreach (EntryCode kind in allKinds)
            {
                string unitAbbreviation = TheDxItem.UnitAbbreviation(kind);
                string unitFullName = TheDxItem.UnitFullName(kind);
                string label = KeyWrapper.GetLabel(kind);
                if ((int)kind == EmbeddedPayload.ReadInt32(53844))
                {
                    // The check reads ParentGroup but the title comes from group. The two are the
                    // same object whenever ParentGroup is non-null.
                    if (TheDxItem.ParentGroup != null)
                    {
                        if (!string.IsNullOrEmpty(TheDxItem.ParentGroup.CustomTitle1))
                        {
                            label = group.CustomTitle1;
                        }
                    }
                }
                if ((int)kind == EmbeddedPayload.ReadInt32(53848))
                {
                    if (TheDxItem.ParentGroup != null)
                    {
                        if (!string.IsNullOrEmpty(TheDxItem.ParentGroup.CustomTitle2))
                        {
                            label = group.CustomTitle2;
                        }
                    }
                }
                if ((int)kind == EmbeddedPayload.ReadInt32(53852))
                {
                    if (TheDxItem.ParentGroup != null)
                    {
                        if (!string.IsNullOrEmpty(TheDxItem.ParentGroup.CustomTitle3))
                        {
                            label = group.CustomTitle3;
                        }
                    }
                }
                // Uses the same enable rule as the group version, based on the element's own unit
                // full name.
                radioGroupParams.Properties.Items.Add(new RadioGroupItem((int)kind, string.Format(ResourceStrings.GetString(110944), label, TheDxItem.GetParamValue(kind, EmbeddedPayload.ReadInt32(53856) != 0), unitAbbreviation), (string.IsNullOrEmpty(unitFullName) ? 1 : 0) == EmbeddedPayload.ReadInt32(53860)));
            }
            radioGroupParams.EditValue = EmbeddedPayload.ReadInt32(53864);
            // The action texts use different resource keys from the group version, while the
            // values still come from the element.
            radioGroupActions.Properties.Items[EmbeddedPayload.ReadInt32(53868)] = new RadioGroupItem(EmbeddedPayload.ReadInt32(53872), string.Format(ResourceStrings.GetString(111024), Localize(ResourceStrings.GetString(13217)), TheDxItem.ActionValue1));
            radioGroupActions.Properties.Items[EmbeddedPayload.ReadInt32(53876)] = new RadioGroupItem(EmbeddedPayload.ReadInt32(53880), string.Format(ResourceStrings.GetString(110944), Localize(ResourceStrings.GetString(9897)), TheDxItem.ActionValue2, unit));
            radioGroupActions.Properties.Items[EmbeddedPayload.ReadInt32(53884)] = new RadioGroupItem(EmbeddedPayload.ReadInt32(53888), string.Format(ResourceStrings.GetString(110944), Localize(ResourceStrings.GetString(9886)), TheDxItem.ActionValue3, unit));
            radioGroupActions.Properties.Items[EmbeddedPayload.ReadInt32(53892)] = new RadioGroupItem(EmbeddedPayload.ReadInt32(53896), string.Format(ResourceStrings.GetString(110944), Localize(ResourceStrings.GetString(47267)), TheDxItem.ActionValue4, unit));
            radioGroupActions.Properties.Items[EmbeddedPayload.ReadInt32(53900)] = new RadioGroupItem(EmbeddedPayload.ReadInt32(53904), string.Format(ResourceStrings.GetString(110944), Localize(ResourceStrings.GetString(47280)), TheDxItem.ActionValue5, unit));
            radioGroupActions.EditValue = EmbeddedPayload.ReadInt32(53908);
        }

        /// <summary>
        /// The tag picker only applies to groups. The editor is read-only, so this button is the
        /// only way its text changes.
        /// </summary>
        private void buttonEditHashTags_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (!IsForDxGroup)
            {
                return;
            }
            // The picker is created anew on each click and disposed in the finally block, whether
            // the user confirms or cancels.
            TreeSelectionForm selectionForm = new TreeSelectionForm();
            try
            {
                selectionForm.Text = Localize(ResourceStrings.GetString(64470));
                selectionForm.HeaderText = Localize(ResourceStrings.GetString(64470));
                // The picker offers every distinct tag collected in OnLoad, not only tags from the
                // chosen drawing.
                selectionForm.BindingList = allHashTags;
                List<string> checkedTags;
                string hashLabel;
                // Earlier choices are pre-checked only when the current text parses. Otherwise the
                // picker opens with nothing checked.
                if (PageItem.TryParseHashTags(buttonEditHashTags.Text, out checkedTags, out hashLabel))
                {
                    selectionForm.CheckedItems = checkedTags;
                }
                // The text and the filter change only when the picker returns the stored dialog
                // result. Any other result leaves both as they were.
                if ((int)selectionForm.ShowDialog() == EmbeddedPayload.ReadInt32(53912))
                {
                    // The tags are joined with no separator. PageItem.TryParseHashTags must be
                    // able to split this text again, both here and on confirm.
                    buttonEditHashTags.Text = string.Join("", selectionForm.CheckedItems.Cast<string>());
                    // Stores the checked tags as a new list, which BindDxGroupItems passes to the
                    // group's lookups right after.
                    HashTags = selectionForm.CheckedItems.Cast<string>().ToList();
                    // Rebinding refreshes the displayed values with the new tag filter.
                    BindDxGroupItems();
                }
            }
            finally
            {
                if (selectionForm != null)
                {
                    selectionForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Only a group's values depend on the chosen drawing, so single-element mode ignores the
        /// change.
        /// </summary>
        private void comboBoxEditDrawing_EditValueChanged(object sender, EventArgs e)
        {
            if (!IsForDxGroup)
            {
                return;
            }
            // The combo holds only DrawingEntry objects, so this cast succeeds. Item is null for
            // the no-filter entry.
            SelectedDrawing = (comboBoxEditDrawing.EditValue as DrawingEntry).Item;
            // Rebinding here recomputes width and parameter values for the new drawing. It also
            // re-applies the default selections, so an earlier pick in the lists is replaced.
            BindDxGroupItems();
        }

        /// <summary>
        /// Runs on every change of the checkbox, including the one OnShown makes when it copies
        /// IsExtendToDownline.
        /// </summary>
        private void checkEditExtendToDownline_CheckedChanged(object sender, EventArgs e)
        {
            // The parameter box is enabled or disabled depending on the extend checkbox, compared
            // against a stored value.
            groupControlParams.Enabled = (checkEditExtendToDownline.Checked ? 1 : 0) == EmbeddedPayload.ReadInt32(53916);
        }

        /// <summary>
        /// The three radio groups act as one choice. When the sender holds a value at or above the
        /// threshold, the other two are set to the reset value. At most one group then holds a real
        /// selection.
        /// </summary>
        private void radioGroup_EditValueChanged(object sender, EventArgs e)
        {
            // The list is rebuilt on every call. Order does not matter here because all groups
            // other than the sender are treated alike.
            List<RadioGroup> radioGroups = new List<RadioGroup>();
            radioGroups.Add(radioGroupWidth);
            radioGroups.Add(radioGroupActions);
            radioGroups.Add(radioGroupParams);
            // Every radio item value is an int, so this unboxing cast holds.
            if ((int)(sender as RadioGroup).EditValue >= EmbeddedPayload.ReadInt32(53920))
            {
                foreach (RadioGroup current in radioGroups)
                {
                    // Sender is compared by reference. Setting another group's EditValue raises
                    // this handler again with that group as sender, and that nested call stops
                    // there only if the reset value is below the threshold.
                    if (current != sender)
                    {
                        current.EditValue = EmbeddedPayload.ReadInt32(53924);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a tooltip for the parameter item under the mouse. The controller is attached only
        /// to radioGroupParams, so every item value here converts to an EntryCode.
        /// </summary>
        private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Tooltips appear only in group mode, since they read from TheDxGroup.
            if (!(e.SelectedControl is RadioGroup) || !IsForDxGroup)
            {
                return;
            }
            // Safe after the type check above. Only radioGroupParams has this controller attached.
            RadioGroup radioGroup = (RadioGroup)e.SelectedControl;
            // Hit-testing walks the items from a stored start index. The first item whose
            // rectangle contains the mouse supplies the tip.
            int index = EmbeddedPayload.ReadInt32(53928);
            while (index < radioGroup.Properties.Items.Count)
            {
                Rectangle rectangle = radioGroup.GetItemRectangle(index);
                if (rectangle.Contains(e.ControlMousePosition))
                {
                    ToolTipControlInfo toolTipControlInfo = new ToolTipControlInfo();
                    // Using the index as the tooltip object lets the controller tell items apart
                    // and refresh the tip when the mouse moves to another item.
                    toolTipControlInfo.Object = index;
                    // Item values are the ints of allKinds, as added in the bind methods, so the
                    // conversion back gives the kind shown.
                    EntryCode theParam = (EntryCode)(int)radioGroup.Properties.Items[index].Value;
                    string theText = TheDxGroup.UnitAbbreviation(theParam);
                    SuperToolTip superToolTip = new SuperToolTip();
                    superToolTip.Items.AddTitle(string.Format(ResourceStrings.GetString(66899), Localize(ResourceStrings.GetString(111220)), KeyWrapper.GetLabel(theParam)));
                    superToolTip.Items.AddSeparator();
                    ToolTipItemCollection items = superToolTip.Items;
                    ToolTipItem toolTipItem = new ToolTipItem();
                    string paramStringID = ResourceStrings.GetString(111233);
                    // The value is fetched with null drawing and tag filters, so the tip shows the
                    // group's unfiltered value even while a filter is set.
                    object[] paramStringIDArgList = new object[]
                    {
                        Localize(ResourceStrings.GetString(47168)),
                        TheDxGroup.GetParamValue(theParam, null, null),
                        theText,
                        Localize(ResourceStrings.GetString(64979)),
                        TheDxGroup.UnitFullName(theParam)
                    };
                    toolTipItem.Text = string.Format(paramStringID, paramStringIDArgList);
                    items.Add(toolTipItem);
                    toolTipControlInfo.SuperTip = superToolTip;
                    // Setting Info is what makes the tip appear. When no item contains the mouse,
                    // the loop ends without setting it and no tooltip shows.
                    e.Info = toolTipControlInfo;
                    return;
                }
                // The loop advances by a stored step, so only the items it lands on are
                // hit-tested.
                index += EmbeddedPayload.ReadInt32(53956);
            }
        }

        /// <summary>
        /// Copies the chosen options into the public properties before DialogResult closes the
        /// form, so the caller reads them after ShowDialog returns.
        /// </summary>
        private void simpleButtonConfirm_Click(object sender, EventArgs e)
        {
            // Read straight from the checkbox, even when the checkbox is hidden.
            IsExtendToDownline = checkEditExtendToDownline.Checked;
            // The combo's current entry, so Item is null when the no-filter entry is selected.
            SelectedDrawing = (comboBoxEditDrawing.EditValue as DrawingEntry).Item;
            // HashTags stays null unless the text parses into more tags than the threshold, so an
            // empty filter reaches the caller as null, not an empty list.
            HashTags = null;
            List<string> hashTags;
            string hashLabel;
            // The same text that the picker wrote is parsed again here. The count check then
            // decides whether the tags reach the caller.
            if (PageItem.TryParseHashTags(buttonEditHashTags.Text, out hashTags, out hashLabel)
                       && hashTags.Count > EmbeddedPayload.ReadInt32(53960))
            {
                HashTags = hashTags;
            }
            // The groups are checked in the order width, actions, parameters. The first one
            // holding a value at or above the threshold supplies ParamFactor and ends the dialog.
            var tOnClickor = new List<RadioGroup>();
            // The group whose selected value first reaches the threshold, in the order width,
            // actions, parameters, supplies the result.
            tOnClickor.Add(radioGroupWidth);
            tOnClickor.Add(radioGroupActions);
            tOnClickor.Add(radioGroupParams);
            foreach (var anRadioGroupItem in tOnClickor)
            {
                if ((int)anRadioGroupItem.EditValue >= EmbeddedPayload.ReadInt32(53964))
                {
                    // The radio item's int value maps directly onto CommandKind, so the items'
                    // values must match that enum.
                    ParamFactor = (CommandKind)(int)anRadioGroupItem.EditValue;
                    // Assigning DialogResult closes a modal form, so this return is the normal end
                    // of a successful pick.
                    DialogResult = (DialogResult)EmbeddedPayload.ReadInt32(53968);
                    return;
                }
            }
            // Reached when no group holds a real selection, so ParamFactor keeps its earlier
            // value.
            DialogResult = (DialogResult)EmbeddedPayload.ReadInt32(53972);
        }

        /// <summary>
        /// Releases the component container that owns the tooltip controller. The child controls
        /// are released through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup that creates the controls, nests them in the two group boxes, and
        /// wires every event handler. The three radio groups share radioGroup_EditValueChanged, and
        /// only the parameter group gets the tooltip controller. The cancel button carries its own
        /// DialogResult and closes the form with no handler, while confirm has a Click handler that
        /// sets the result itself. AcceptButton and CancelButton map Enter and Escape to these
        /// buttons. BeginInit and SuspendLayout calls are paired with EndInit and ResumeLayout at
        /// the end, so properties are applied as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            EditorButtonImageOptions editorButtonImageOptions1 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject4 = new SerializableAppearanceObject();
            this.groupControlParams = new GroupControl();
            this.separatorControl1 = new SeparatorControl();
            this.separatorControl2 = new SeparatorControl();
            this.radioGroupWidth = new RadioGroup();
            this.radioGroupActions = new RadioGroup();
            this.radioGroupParams = new RadioGroup();
            this.toolTipController = new ToolTipController(this.components);
            this.simpleButtonCancel = new SimpleButton();
            this.simpleButtonConfirm = new SimpleButton();
            this.checkEditExtendToDownline = new CheckEdit();
            this.labelDrawing = new LabelControl();
            this.groupControlDrawing = new GroupControl();
            this.comboBoxEditDrawing = new ComboBoxEdit();
            this.buttonEditHashTags = new ButtonEdit();
            this.labelHashTags = new LabelControl();
            ((ISupportInitialize)(this.groupControlParams)).BeginInit();
            this.groupControlParams.SuspendLayout();
            ((ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((ISupportInitialize)(this.separatorControl2)).BeginInit();
            ((ISupportInitialize)(this.radioGroupWidth.Properties)).BeginInit();
            ((ISupportInitialize)(this.radioGroupActions.Properties)).BeginInit();
            ((ISupportInitialize)(this.radioGroupParams.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEditExtendToDownline.Properties)).BeginInit();
            ((ISupportInitialize)(this.groupControlDrawing)).BeginInit();
            this.groupControlDrawing.SuspendLayout();
            ((ISupportInitialize)(this.comboBoxEditDrawing.Properties)).BeginInit();
            ((ISupportInitialize)(this.buttonEditHashTags.Properties)).BeginInit();
            this.SuspendLayout();
            this.groupControlParams.Controls.Add(this.separatorControl1);
            this.groupControlParams.Controls.Add(this.separatorControl2);
            this.groupControlParams.Controls.Add(this.radioGroupWidth);
            this.groupControlParams.Controls.Add(this.radioGroupActions);
            this.groupControlParams.Controls.Add(this.radioGroupParams);
            this.groupControlParams.Location = new Point(EmbeddedPayload.ReadInt32(53976), EmbeddedPayload.ReadInt32(53980));
            this.groupControlParams.Name = ResourceStrings.GetString(111294);
            this.groupControlParams.Size = new Size(EmbeddedPayload.ReadInt32(53984), EmbeddedPayload.ReadInt32(53988));
            this.groupControlParams.TabIndex = EmbeddedPayload.ReadInt32(53992);
            this.groupControlParams.Text = ResourceStrings.GetString(64798);
            this.separatorControl1.Location = new Point(EmbeddedPayload.ReadInt32(53996), EmbeddedPayload.ReadInt32(54000));
            this.separatorControl1.Name = ResourceStrings.GetString(69828);
            this.separatorControl1.Padding = new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(54004));
            this.separatorControl1.Size = new Size(EmbeddedPayload.ReadInt32(54008), EmbeddedPayload.ReadInt32(54012));
            this.separatorControl1.TabIndex = EmbeddedPayload.ReadInt32(54016);
            this.separatorControl2.Location = new Point(EmbeddedPayload.ReadInt32(54020), EmbeddedPayload.ReadInt32(54024));
            this.separatorControl2.Name = ResourceStrings.GetString(69555);
            this.separatorControl2.Padding = new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(54028));
            this.separatorControl2.Size = new Size(EmbeddedPayload.ReadInt32(54032), EmbeddedPayload.ReadInt32(54036));
            this.separatorControl2.TabIndex = EmbeddedPayload.ReadInt32(54040);
            this.radioGroupWidth.EditValue = EmbeddedPayload.ReadInt32(54044);
            this.radioGroupWidth.Location = new Point(EmbeddedPayload.ReadInt32(54048), EmbeddedPayload.ReadInt32(54052));
            this.radioGroupWidth.Name = ResourceStrings.GetString(111339);
            this.radioGroupWidth.Properties.Appearance.BackColor = Color.Transparent;
            this.radioGroupWidth.Properties.Appearance.Options.UseBackColor = EmbeddedPayload.ReadInt32(54056) != 0;
            this.radioGroupWidth.Properties.BorderStyle = (BorderStyles)EmbeddedPayload.ReadInt32(54060);
            this.radioGroupWidth.Properties.Columns = EmbeddedPayload.ReadInt32(54064);
            this.radioGroupWidth.Properties.Items.AddRange(new RadioGroupItem[]
            {
                new RadioGroupItem(EmbeddedPayload.ReadInt32(54076), ResourceStrings.GetString(111386))
            });
            this.radioGroupWidth.Size = new Size(EmbeddedPayload.ReadInt32(54080), EmbeddedPayload.ReadInt32(54084));
            this.radioGroupWidth.TabIndex = EmbeddedPayload.ReadInt32(54088);
            this.radioGroupWidth.EditValueChanged += new EventHandler(this.radioGroup_EditValueChanged);
            this.radioGroupActions.EditValue = EmbeddedPayload.ReadInt32(54092);
            this.radioGroupActions.Location = new Point(EmbeddedPayload.ReadInt32(54096), EmbeddedPayload.ReadInt32(54100));
            this.radioGroupActions.Name = ResourceStrings.GetString(111419);
            this.radioGroupActions.Properties.Appearance.BackColor = Color.Transparent;
            this.radioGroupActions.Properties.Appearance.Options.UseBackColor = EmbeddedPayload.ReadInt32(54104) != 0;
            this.radioGroupActions.Properties.BorderStyle = (BorderStyles)EmbeddedPayload.ReadInt32(54108);
            this.radioGroupActions.Properties.Columns = EmbeddedPayload.ReadInt32(54112);
            this.radioGroupActions.Properties.Items.AddRange(new RadioGroupItem[]
            {
                new RadioGroupItem(EmbeddedPayload.ReadInt32(54124), ResourceStrings.GetString(60203)),
                new RadioGroupItem(EmbeddedPayload.ReadInt32(54132), ResourceStrings.GetString(49338)),
                new RadioGroupItem(EmbeddedPayload.ReadInt32(54140), ResourceStrings.GetString(48884)),
                new RadioGroupItem(EmbeddedPayload.ReadInt32(54148), ResourceStrings.GetString(47267)),
                new RadioGroupItem(EmbeddedPayload.ReadInt32(54156), ResourceStrings.GetString(57657))
            });
            this.radioGroupActions.Size = new Size(EmbeddedPayload.ReadInt32(54160), EmbeddedPayload.ReadInt32(54164));
            this.radioGroupActions.TabIndex = EmbeddedPayload.ReadInt32(54168);
            this.radioGroupActions.EditValueChanged += new EventHandler(this.radioGroup_EditValueChanged);
            this.radioGroupParams.EditValue = EmbeddedPayload.ReadInt32(54172);
            this.radioGroupParams.Location = new Point(EmbeddedPayload.ReadInt32(54176), EmbeddedPayload.ReadInt32(54180));
            this.radioGroupParams.Name = ResourceStrings.GetString(111466);
            this.radioGroupParams.Properties.Appearance.BackColor = Color.Transparent;
            this.radioGroupParams.Properties.Appearance.Options.UseBackColor = EmbeddedPayload.ReadInt32(54184) != 0;
            this.radioGroupParams.Properties.BorderStyle = (BorderStyles)EmbeddedPayload.ReadInt32(54188);
            this.radioGroupParams.Properties.Columns = EmbeddedPayload.ReadInt32(54192);
            this.radioGroupParams.Properties.Items.AddRange(new RadioGroupItem[]
            {
                new RadioGroupItem(EmbeddedPayload.ReadInt32(54204), ResourceStrings.GetString(49688)),
                new RadioGroupItem(EmbeddedPayload.ReadInt32(54212), ResourceStrings.GetString(111515)),
                new RadioGroupItem(EmbeddedPayload.ReadInt32(54220), ResourceStrings.GetString(51384)),
                new RadioGroupItem(EmbeddedPayload.ReadInt32(54228), ResourceStrings.GetString(51444)),
                new RadioGroupItem(EmbeddedPayload.ReadInt32(54236), ResourceStrings.GetString(49468)),
                new RadioGroupItem(EmbeddedPayload.ReadInt32(54244), ResourceStrings.GetString(49738)),
                new RadioGroupItem(EmbeddedPayload.ReadInt32(54252), ResourceStrings.GetString(111534)),
                new RadioGroupItem(EmbeddedPayload.ReadInt32(54260), ResourceStrings.GetString(111569)),
                new RadioGroupItem(EmbeddedPayload.ReadInt32(54268), ResourceStrings.GetString(111608))
            });
            this.radioGroupParams.Size = new Size(EmbeddedPayload.ReadInt32(54272), EmbeddedPayload.ReadInt32(54276));
            this.radioGroupParams.TabIndex = EmbeddedPayload.ReadInt32(54280);
            this.radioGroupParams.ToolTipController = this.toolTipController;
            this.radioGroupParams.EditValueChanged += new EventHandler(this.radioGroup_EditValueChanged);
            this.toolTipController.AutoPopDelay = EmbeddedPayload.ReadInt32(54284);
            this.toolTipController.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            this.simpleButtonCancel.Anchor = (AnchorStyles)EmbeddedPayload.ReadInt32(54288);
            this.simpleButtonCancel.DialogResult = (DialogResult)EmbeddedPayload.ReadInt32(54292);
            this.simpleButtonCancel.Location = new Point(EmbeddedPayload.ReadInt32(54296), EmbeddedPayload.ReadInt32(54300));
            this.simpleButtonCancel.Name = ResourceStrings.GetString(19197);
            this.simpleButtonCancel.Size = new Size(EmbeddedPayload.ReadInt32(54304), EmbeddedPayload.ReadInt32(54308));
            this.simpleButtonCancel.TabIndex = EmbeddedPayload.ReadInt32(54312);
            this.simpleButtonCancel.Text = ResourceStrings.GetString(19222);
            this.simpleButtonConfirm.Anchor = (AnchorStyles)EmbeddedPayload.ReadInt32(54316);
            this.simpleButtonConfirm.Location = new Point(EmbeddedPayload.ReadInt32(54320), EmbeddedPayload.ReadInt32(54324));
            this.simpleButtonConfirm.Name = ResourceStrings.GetString(52048);
            this.simpleButtonConfirm.Size = new Size(EmbeddedPayload.ReadInt32(54328), EmbeddedPayload.ReadInt32(54332));
            this.simpleButtonConfirm.TabIndex = EmbeddedPayload.ReadInt32(54336);
            this.simpleButtonConfirm.Text = ResourceStrings.GetString(47543);
            this.simpleButtonConfirm.Click += new EventHandler(this.simpleButtonConfirm_Click);
            this.checkEditExtendToDownline.Anchor = (AnchorStyles)EmbeddedPayload.ReadInt32(54340);
            this.checkEditExtendToDownline.Location = new Point(EmbeddedPayload.ReadInt32(54344), EmbeddedPayload.ReadInt32(54348));
            this.checkEditExtendToDownline.Name = ResourceStrings.GetString(64530);
            this.checkEditExtendToDownline.Properties.Caption = ResourceStrings.GetString(64557);
            this.checkEditExtendToDownline.Size = new Size(EmbeddedPayload.ReadInt32(54352), EmbeddedPayload.ReadInt32(54356));
            this.checkEditExtendToDownline.TabIndex = EmbeddedPayload.ReadInt32(54360);
            this.checkEditExtendToDownline.Visible = EmbeddedPayload.ReadInt32(54364) != 0;
            this.checkEditExtendToDownline.CheckedChanged += new EventHandler(this.checkEditExtendToDownline_CheckedChanged);
            this.labelDrawing.Location = new Point(EmbeddedPayload.ReadInt32(54368), EmbeddedPayload.ReadInt32(54372));
            this.labelDrawing.Name = ResourceStrings.GetString(64746);
            this.labelDrawing.Size = new Size(EmbeddedPayload.ReadInt32(54376), EmbeddedPayload.ReadInt32(54380));
            this.labelDrawing.TabIndex = EmbeddedPayload.ReadInt32(54384);
            this.labelDrawing.Text = ResourceStrings.GetString(64785);
            this.groupControlDrawing.Controls.Add(this.comboBoxEditDrawing);
            this.groupControlDrawing.Controls.Add(this.buttonEditHashTags);
            this.groupControlDrawing.Controls.Add(this.labelHashTags);
            this.groupControlDrawing.Controls.Add(this.labelDrawing);
            this.groupControlDrawing.Location = new Point(EmbeddedPayload.ReadInt32(54388), EmbeddedPayload.ReadInt32(54392));
            this.groupControlDrawing.Name = ResourceStrings.GetString(64638);
            this.groupControlDrawing.Size = new Size(EmbeddedPayload.ReadInt32(54396), EmbeddedPayload.ReadInt32(54400));
            this.groupControlDrawing.TabIndex = EmbeddedPayload.ReadInt32(54404);
            this.groupControlDrawing.Text = ResourceStrings.GetString(64675);
            this.comboBoxEditDrawing.Location = new Point(EmbeddedPayload.ReadInt32(54408), EmbeddedPayload.ReadInt32(54412));
            this.comboBoxEditDrawing.Name = ResourceStrings.GetString(64698);
            this.comboBoxEditDrawing.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)EmbeddedPayload.ReadInt32(54424))
            });
            this.comboBoxEditDrawing.Properties.DropDownRows = EmbeddedPayload.ReadInt32(54428);
            this.comboBoxEditDrawing.Properties.TextEditStyle = (TextEditStyles)EmbeddedPayload.ReadInt32(54432);
            this.comboBoxEditDrawing.Size = new Size(EmbeddedPayload.ReadInt32(54436), EmbeddedPayload.ReadInt32(54440));
            this.comboBoxEditDrawing.TabIndex = EmbeddedPayload.ReadInt32(54444);
            this.comboBoxEditDrawing.EditValueChanged += new EventHandler(this.comboBoxEditDrawing_EditValueChanged);
            this.buttonEditHashTags.Location = new Point(EmbeddedPayload.ReadInt32(54448), EmbeddedPayload.ReadInt32(54452));
            this.buttonEditHashTags.Name = ResourceStrings.GetString(52226);
            this.buttonEditHashTags.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton((ButtonPredefines)EmbeddedPayload.ReadInt32(54464), "", EmbeddedPayload.ReadInt32(54468), EmbeddedPayload.ReadInt32(54472) != 0, EmbeddedPayload.ReadInt32(54476) != 0, EmbeddedPayload.ReadInt32(54480) != 0, editorButtonImageOptions1, new KeyShortcut((Keys)EmbeddedPayload.ReadInt32(54484)), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, (ToolTipAnchor)EmbeddedPayload.ReadInt32(54488))
            });
            this.buttonEditHashTags.Properties.ReadOnly = EmbeddedPayload.ReadInt32(54492) != 0;
            this.buttonEditHashTags.Size = new Size(EmbeddedPayload.ReadInt32(54496), EmbeddedPayload.ReadInt32(54500));
            this.buttonEditHashTags.TabIndex = EmbeddedPayload.ReadInt32(54504);
            this.buttonEditHashTags.ToolTip = ResourceStrings.GetString(55659);
            this.buttonEditHashTags.ButtonClick += new ButtonPressedEventHandler(this.buttonEditHashTags_ButtonClick);
            this.labelHashTags.Location = new Point(EmbeddedPayload.ReadInt32(54508), EmbeddedPayload.ReadInt32(54512));
            this.labelHashTags.Name = ResourceStrings.GetString(52166);
            this.labelHashTags.Size = new Size(EmbeddedPayload.ReadInt32(54516), EmbeddedPayload.ReadInt32(54520));
            this.labelHashTags.TabIndex = EmbeddedPayload.ReadInt32(54524);
            this.labelHashTags.Text = ResourceStrings.GetString(64729);
            this.AcceptButton = this.simpleButtonConfirm;
            this.AutoScaleDimensions = new SizeF(EmbeddedPayload.ReadSingle(54528), EmbeddedPayload.ReadSingle(54532));
            this.AutoScaleMode = (AutoScaleMode)EmbeddedPayload.ReadInt32(54536);
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new Size(EmbeddedPayload.ReadInt32(54540), EmbeddedPayload.ReadInt32(54544));
            this.Controls.Add(this.groupControlDrawing);
            this.Controls.Add(this.checkEditExtendToDownline);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonConfirm);
            this.Controls.Add(this.groupControlParams);
            this.FormBorderStyle = (FormBorderStyle)EmbeddedPayload.ReadInt32(54548);
            this.MaximizeBox = EmbeddedPayload.ReadInt32(54552) != 0;
            this.MinimizeBox = EmbeddedPayload.ReadInt32(54556) != 0;
            this.Name = ResourceStrings.GetString(15083);
            this.ShowInTaskbar = EmbeddedPayload.ReadInt32(54560) != 0;
            this.StartPosition = (FormStartPosition)EmbeddedPayload.ReadInt32(54564);
            this.Text = ResourceStrings.GetString(111647);
            ((ISupportInitialize)(this.groupControlParams)).EndInit();
            this.groupControlParams.ResumeLayout(EmbeddedPayload.ReadInt32(54568) != 0);
            ((ISupportInitialize)(this.separatorControl1)).EndInit();
            ((ISupportInitialize)(this.separatorControl2)).EndInit();
            ((ISupportInitialize)(this.radioGroupWidth.Properties)).EndInit();
            ((ISupportInitialize)(this.radioGroupActions.Properties)).EndInit();
            ((ISupportInitialize)(this.radioGroupParams.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEditExtendToDownline.Properties)).EndInit();
            ((ISupportInitialize)(this.groupControlDrawing)).EndInit();
            this.groupControlDrawing.ResumeLayout(EmbeddedPayload.ReadInt32(54572) != 0);
            this.groupControlDrawing.PerformLayout();
            ((ISupportInitialize)(this.comboBoxEditDrawing.Properties)).EndInit();
            ((ISupportInitialize)(this.buttonEditHashTags.Properties)).EndInit();
            this.ResumeLayout(EmbeddedPayload.ReadInt32(54576) != 0);
        }

        /// <summary>
        /// Lets the combo show a drawing by name and hold a null drawing as its own entry.
        /// </summary>
        private sealed class DrawingEntry
        {
            /// <summary>
            /// The wrapped drawing, or null for the no-filter entry.
            /// </summary>
            private Drawing2 item;

            /// <summary>
            /// Accepts null, which is how OnLoad builds the first entry of the combo.
            /// </summary>
            public DrawingEntry(Drawing2 drawing)
            {
                this.Item = drawing;
            }

            public Drawing2 Item
            {
                get
                {
                    return this.item;
                }
                set
                {
                    this.item = value;
                }
            }

            /// <summary>
            /// The combo displays this text. Entries for real drawings show the drawing's name.
            /// </summary>
            public override string ToString()
            {
                if (this.Item != null)
                {
                    return this.Item.Name;
                }

                // Text for the no-drawing entry: the localized label wrapped in fixed prefix and
                // suffix strings.
                return string.Concat(ResourceStrings.GetString(235004), Localize(ResourceStrings.GetString(55129)), ResourceStrings.GetString(235011));
            }

            /// <summary>
            /// Same key lookup as the outer form's Localize, used for the no-drawing text.
            /// </summary>
            private static string Localize(string key)
            {
                return Localizer.ResourceManager.GetString(key);
            }
        }
    }
}
