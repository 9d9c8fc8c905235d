/*
 * Lets the user set the primary or secondary value of a list of ColumnDef items through a
 * TextInputForm, checks a single item by trying to add it as a node, and gathers references from
 * every model record into groups keyed by item Key for a page. The two dialog methods share one
 * shape: build a title from the list, prefill the form, show it, then either write the entered
 * value into each item and refresh its tree node, or reconfigure actionButton with a caption built
 * from the items' labels. ApplyGroups scans behind a SplashScreenController and passes any groups
 * to RestorePage on the form returned by SingletonHolder13310. Enumerators are disposed and forms
 * handed to SingletonHolder0096 in finally blocks, so a throwing call still releases them.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace App
{
    public sealed partial class MainRibbonForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Optional value lets a caller choose the prefill instead of the value stored on an item.
        /// </summary>
        private void ShowItemDialog(List<ColumnDef> items, double? value = null)
        {
            // Leaves before any form is built when Holder97 gives zero for the list or IsValid
            // rejects it, so the later lookups through Holder29 are not reached for such a list.
            if (Holder97.Invoke(items) == 0 || !IsValid((IEnumerable<ColumnDef>)items))
                return;
            // CurrentNode is read once here; only whether it is null is used, as the flag passed
            // to the form further down.
            Drawing2 XtraForm = CurrentNode;
            // Two title forms: when Holder97 equals the configured constant, the Name of the item
            // that Holder29 picks is formatted in; otherwise the Holder97 result itself is.
            string Title = Holder97.Invoke(items) == EmbeddedPayload.GetConstant(59040) ? InstanceHolder1312.Call(Translate(ResourceStrings.GetString(119046), EmbeddedPayload.GetConstant(59048) != 0), Holder29.Invoke(items, EmbeddedPayload.GetConstant(59052)).Name) : InstanceHolder1312.Call(Translate(ResourceStrings.GetString(119001), EmbeddedPayload.GetConstant(59044) != 0), Holder97.Invoke(items));
            TextInputForm form = new TextInputForm();
            StateHolder046.Invoke(form, Title);
            InstanceHolder010.Invoke(form, EmbeddedPayload.GetConstant(59056) != 0);
            DialogFlagSetter.Invoke(form, Translate(ResourceStrings.GetString(47267), EmbeddedPayload.GetConstant(59060) != 0));
            // When ValueCheck is false for value, the form starts from the PrimaryValue of the
            // item Holder29 picks; otherwise it starts from value as read by Marker041.
            Holder34.Invoke(form, !ValueCheck.Call(ref value) ? Holder29.Invoke(items, EmbeddedPayload.GetConstant(59064)).PrimaryValue : (double)Marker041.Call(ref value));
            StaticSelfHolder055.Invoke(form, (object)XtraForm != null);
            OtherActionLabelSetter.Invoke(form, Translate(ResourceStrings.GetString(118766), EmbeddedPayload.GetConstant(59068) != 0));
            TextInputForm InputForm = form;
            try
            {
                // The result is compared against two configured constants; any other result
                // changes neither the items nor the button.
                DialogResult dlgRes = SingletonHolder1114.Invoke(InputForm, this);
                if ((int)dlgRes == EmbeddedPayload.GetConstant(59072))
                {
                    // Every item in the list receives the same entered value, and RefreshNode runs
                    // once per item so each node in treeList3 shows its change.
                    List<ColumnDef>.Enumerator enumerator = InstanceHolder1172.Invoke(items);
                    try
                    {
                        while (InstanceHolder0255.Call(ref enumerator))
                        {
                            ColumnDef item = SegmentCurrent.Call(ref enumerator);
                            // The value is read from the form again on each pass rather than held
                            // in a local.
                            item.PrimaryValue = SingletonHolder0047.Invoke(InputForm);
                            Model.RefreshNode(treeList3, item, EmbeddedPayload.GetConstant(59076) != 0, EmbeddedPayload.GetConstant(59080), EmbeddedPayload.GetConstant(59084) != 0, EmbeddedPayload.GetConstant(59088) != 0, EmbeddedPayload.GetConstant(59092) != 0, EmbeddedPayload.GetConstant(59096) != 0);
                        }
                    }
                    finally
                    {
                        enumerator.Dispose();
                    }
                }
                else if ((int)dlgRes == EmbeddedPayload.GetConstant(59100))
                {
                    // The caption combines the PrimaryLabel of every item through
                    // MessageFormatter, so a long selection yields a long caption.
                    string sg2 = InstanceHolder1312.Call(ResourceStrings.GetString(119091), MessageFormatter.Call(ResourceStrings.GetString(55119), items.Select(b => b.PrimaryLabel)));
                    // actionButton is reconfigured step by step, flags and view mode first and the
                    // caption last.
                    BarButtonItem bbItem = actionButton;
                    SingletonHolder0711.Invoke(bbItem, EmbeddedPayload.GetConstant(59104) != 0);
                    ApplyTitleVisibility(bbItem, new bool?(EmbeddedPayload.GetConstant(59108) != 0));
                    ApplyGridVisibility(bbItem, new bool?(EmbeddedPayload.GetConstant(59112) != 0));
                    SetViewMode(bbItem, (ActionKind)EmbeddedPayload.GetConstant(59116));
                    ButtonCaptionSetter.Invoke(bbItem, sg2);
                }
            }
            finally
            {
                if (InputForm != null)
                {
                    SingletonHolder0096.Invoke(InputForm);
                }
            }
        }

        /// <summary>
        /// Mirrors ShowItemDialog but reads and writes SecondaryValue and lists SecondaryLabel,
        /// with its own resource strings and constants; a change to one method usually needs the
        /// same change in the other.
        /// </summary>
        private void ShowSecondaryItemDialog(List<ColumnDef> items, double? value = null)
        {
            if (Holder97.Invoke(items) == 0 || !IsValid((IEnumerable<ColumnDef>)items))
                return;
            Drawing2 XtraForm = CurrentNode;
            string Title = Holder97.Invoke(items) == EmbeddedPayload.GetConstant(59120) ? InstanceHolder1312.Call(Translate(ResourceStrings.GetString(119203), EmbeddedPayload.GetConstant(59128) != 0), Holder29.Invoke(items, EmbeddedPayload.GetConstant(59132)).Name) : InstanceHolder1312.Call(Translate(ResourceStrings.GetString(119148), EmbeddedPayload.GetConstant(59124) != 0), Holder97.Invoke(items));
            TextInputForm form = new TextInputForm();
            StateHolder046.Invoke(form, Title);
            InstanceHolder010.Invoke(form, EmbeddedPayload.GetConstant(59136) != 0);
            DialogFlagSetter.Invoke(form, Translate(ResourceStrings.GetString(47280), EmbeddedPayload.GetConstant(59140) != 0));
            // Prefill falls back to the SecondaryValue of the item Holder29 picks when ValueCheck
            // is false for value.
            Holder34.Invoke(form, !ValueCheck.Call(ref value) ? Holder29.Invoke(items, EmbeddedPayload.GetConstant(59144)).SecondaryValue : (double)Marker041.Call(ref value));
            StaticSelfHolder055.Invoke(form, (object)XtraForm != null);
            OtherActionLabelSetter.Invoke(form, Translate(ResourceStrings.GetString(118766), EmbeddedPayload.GetConstant(59148) != 0));
            TextInputForm InputForm = form;
            try
            {
                DialogResult dlgRes = SingletonHolder1114.Invoke(InputForm, this);
                if ((int)dlgRes == EmbeddedPayload.GetConstant(59152))
                {
                    List<ColumnDef>.Enumerator enumerator = InstanceHolder1172.Invoke(items);
                    try
                    {
                        while (InstanceHolder0255.Call(ref enumerator))
                        {
                            ColumnDef item = SegmentCurrent.Call(ref enumerator);
                            // Only SecondaryValue is overwritten; PrimaryValue stays as it was.
                            item.SecondaryValue = SingletonHolder0047.Invoke(InputForm);
                            Model.RefreshNode(treeList3, item, EmbeddedPayload.GetConstant(59156) != 0, EmbeddedPayload.GetConstant(59160), EmbeddedPayload.GetConstant(59164) != 0, EmbeddedPayload.GetConstant(59168) != 0, EmbeddedPayload.GetConstant(59172) != 0, EmbeddedPayload.GetConstant(59176) != 0);
                        }
                    }
                    finally
                    {
                        enumerator.Dispose();
                    }
                }
                else if ((int)dlgRes == EmbeddedPayload.GetConstant(59180))
                {
                    // Same caption scheme as the primary dialog, built from the SecondaryLabel
                    // values.
                    string sg2 = InstanceHolder1312.Call(ResourceStrings.GetString(119258), MessageFormatter.Call(ResourceStrings.GetString(55119), items.Select(b => b.SecondaryLabel)));
                    BarButtonItem bbItem = actionButton;
                    SingletonHolder0711.Invoke(bbItem, EmbeddedPayload.GetConstant(59184) != 0);
                    ApplyTitleVisibility(bbItem, new bool?(EmbeddedPayload.GetConstant(59188) != 0));
                    ApplyGridVisibility(bbItem, new bool?(EmbeddedPayload.GetConstant(59192) != 0));
                    SetViewMode(bbItem, (ActionKind)EmbeddedPayload.GetConstant(59196));
                    ButtonCaptionSetter.Invoke(bbItem, sg2);
                }
            }
            finally
            {
                if (InputForm != null)
                {
                    SingletonHolder0096.Invoke(InputForm);
                }
            }
        }

        /// <summary>
        /// Reports failure only through a message box; the caller gets no return value to tell
        /// whether the node was added.
        /// </summary>
        private void ValidateItem(ColumnDef item)
        {
            // Runs before AddNode, so whatever InstanceHolder0886 does to the form takes effect
            // first.
            InstanceHolder0886.Call(this);
            // AddNode is called with both strings null; a null result is treated as failure.
            if (AddNode(item, (string)null, (string)null) == null)
            {
                InstanceHolder1263.Show(Translate(ResourceStrings.GetString(119325), EmbeddedPayload.GetConstant(59200) != 0), Translate(ResourceStrings.GetString(16339), EmbeddedPayload.GetConstant(59204) != 0), (MessageBoxButtons)EmbeddedPayload.GetConstant(59208), (MessageBoxIcon)EmbeddedPayload.GetConstant(59212));
            }
        }

        /// <summary>
        /// Collects, for each item Key, the references found across all model records, then opens
        /// them as one page.
        /// </summary>
        private void ApplyGroups(List<ColumnDef> items)
        {
            // Reused across iterations as the output target of the Holder026 lookup.
            List<ChildItem> group = default;
            if (Holder97.Invoke(items) == 0)
                return;
            // Keyed by ColumnDef.Key; two items with the same Key share one list, so their
            // references are merged.
            Dictionary<string, List<ChildItem>> groups = DictionaryFactory.Call();
            SplashScreenController WaitDialogForm = new SplashScreenController();
            try
            {
                WaitDialogForm.TryInitializeSplash();
                // The splash message uses the single item's Name when Holder97 equals the
                // configured constant, otherwise the Holder97 result.
                string message = Holder97.Invoke(items) != EmbeddedPayload.GetConstant(59216) ? InstanceHolder1312.Call(Translate(ResourceStrings.GetString(119398), EmbeddedPayload.GetConstant(59220) != 0), Holder97.Invoke(items)) : InstanceHolder1312.Call(Translate(ResourceStrings.GetString(80666), EmbeddedPayload.GetConstant(59224) != 0), Holder29.Invoke(items, EmbeddedPayload.GetConstant(59228)).Name);
                WaitDialogForm.SendLogMessage(message);
                List<ColumnDef>.Enumerator nodes = InstanceHolder1172.Invoke(items);
                try
                {
                    while (InstanceHolder0255.Call(ref nodes))
                    {
                        ColumnDef node = SegmentCurrent.Call(ref nodes);
                        // Each item scans every record in Model.Records, so the work grows as
                        // items times records.
                        List<RecordItem>.Enumerator records = FrostRelay.Invoke(Model.Records);
                        try
                        {
                            while (StaticSelfHolder127.Call(ref records))
                            {
                                // References are collected per record for this item's Key with a
                                // fixed PageKind; an empty result adds nothing.
                                List<ChildItem> references = PathFinder.CollectReferences(RecordCurrent.Call(ref records), (PageKind)EmbeddedPayload.GetConstant(59232), node.Key, (string)null);
                                if (references.Count == 0)
                                    continue;
                                // When the lookup finds no list for the Key, a new one is created
                                // and stored, and group is pointed at it before the append.
                                if (!Holder026.Invoke(groups, node.Key, ref group))
                                {
                                    List<ChildItem> lstrowtemp;
                                    // The assignment inside the argument makes the stored list and
                                    // group the same object, so the append below lands in the
                                    // dictionary.
                                    KestrelVault.Invoke(groups, node.Key, lstrowtemp = ChildListFactory.Call());
                                    group = lstrowtemp;
                                }
                                // This runs only for records that produce references, so a key gets
                                // a group entry only when something is added to it.
                                SingletonHolder1062.Invoke(group, references);
                            }
                        }
                        finally
                        {
                            records.Dispose();
                        }
                    }
                }
                finally
                {
                    nodes.Dispose();
                }
            }
            finally
            {
                if (WaitDialogForm != null)
                {
                    SingletonHolder0096.Invoke(WaitDialogForm);
                }
            }
            // Checked after the splash is released, so the message box is not shown while the
            // splash is still open; with no groups no page is opened.
            if (MarkerSet.Invoke(groups) == 0)
            {
                InstanceHolder1263.Show(Translate(ResourceStrings.GetString(80197), EmbeddedPayload.GetConstant(59236) != 0), Translate(ResourceStrings.GetString(11312), EmbeddedPayload.GetConstant(59240) != 0), (MessageBoxButtons)EmbeddedPayload.GetConstant(59244), (MessageBoxIcon)EmbeddedPayload.GetConstant(59248));
                return;
            }
            // Title follows the same single-item versus many-item choice as the splash message,
            // with its own strings, and RestorePage receives the whole dictionary.
            string Title = Holder97.Invoke(items) == EmbeddedPayload.GetConstant(59252) ? InstanceHolder1312.Call(Translate(ResourceStrings.GetString(80719), EmbeddedPayload.GetConstant(59260) != 0), Holder29.Invoke(items, EmbeddedPayload.GetConstant(59264)).Name) : InstanceHolder1312.Call(Translate(ResourceStrings.GetString(119449), EmbeddedPayload.GetConstant(59256) != 0), Holder97.Invoke(items));
            (SingletonHolder13310.Call(this) as MainRibbonForm).RestorePage(groups, (PageKind)EmbeddedPayload.GetConstant(59268), Title);
        }
    }
}
