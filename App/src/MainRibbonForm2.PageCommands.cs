/*
 * Handles the context-menu commands of the main ribbon form's page tree and drawing items. The
 * dialog-based methods build a TextInputForm or LabelEditorForm and apply changes through the
 * active ChangeHandler (ActiveView) only when the dialog's result matches a stored value.
 * Afterwards they rebuild the tree through Model, and a successful move is also pushed onto
 * History as a MoveNodeCommand. Each dialog is passed to SingletonHolder0096 in a finally block,
 * so that call runs even when applying the change throws. The small click handlers take the
 * Drawing2 (or TreeListNode) stored in the menu item's tag and forward it to another method of
 * this form.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace App
{
    public sealed partial class MainRibbonForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void ShowContextMenu(PageItem item, Point location)
        {
            // Nothing is shown or moved unless AllChecked accepts the item.
            if (AllChecked(item) == false)
                return;

            TextInputForm param = new TextInputForm();
            // The translated resource string and the flags read from EmbeddedPayload are applied
            // to the input form before it is shown; each property goes through its own holder
            // call.
            StateHolder046.Invoke(param, Translate(ResourceStrings.GetString(150447), EmbeddedPayload.ReadInt32(67840) != 0));

            DialogFlagSetter.Invoke(param, SingletonHolder1404.Invoke(
                ResourceStrings.GetString(151421),
                Translate(ResourceStrings.GetString(47267), EmbeddedPayload.ReadInt32(67844) != 0),
                KeyWrapper.Wrap(CurrentBuildingReader.Invoke(Model).Key)));

            InstanceHolder010.Invoke(param, EmbeddedPayload.ReadInt32(67848) != 0);

            Holder34.Invoke(param, EmbeddedPayload.ReadDouble(67852));

            TextInputForm e = param;

            try
            {
                // The change is applied only when SingletonHolder0452's result for the form equals
                // the integer stored in EmbeddedPayload; any other result leaves the model
                // untouched.
                if ((int)SingletonHolder0452.Invoke(e) == EmbeddedPayload.ReadInt32(67860))
                {
                    // The number the user entered is read back from the form and used as the move
                    // argument.
                    double value = SingletonHolder0047.Invoke(e);
                    ChangeHandler queryConfigurationForm = ActiveView;
                    if (queryConfigurationForm != null)
                    {
                        // The id is read before MoveItem runs, so the history entry keeps the
                        // value from before the move even if MoveItem changes it.
                        string id = item.GetId();
                        if (queryConfigurationForm.MoveItem(item, value))
                        {
                            Localizer model = Model;
                            TreeList tree = treeList2;
                            int senderResidesOnTargetTabPage = EmbeddedPayload.ReadInt32(67864);
                            // A fresh list holding the moved item is built and passed to
                            // UpdateNodes, so the tree update is limited to that list.
                            List<PageItem> items = InstanceHolder0603.Invoke();
                            SingletonHolder0556.Invoke(items, item);
                            model.UpdateNodes(tree, senderResidesOnTargetTabPage != 0, items, EmbeddedPayload.ReadInt32(67868) != 0, EmbeddedPayload.ReadInt32(67872) != 0, EmbeddedPayload.ReadInt32(67876) != 0);
                            // History is pushed only after MoveItem reports success and the tree
                            // has been updated, so a failed move leaves no undo entry.
                            History.Push(new MoveNodeCommand(id, item));
                        }
                    }
                }
            }
            finally
            {
                if (e != null)
                    SingletonHolder0096.Invoke(e);
            }
        }

        private void ShowItemMenu(Point location)
        {
            ChangeHandler queryConfigurationForm = ActiveView;
            // Without an active view holding a drawing, there is nothing to add a label to.
            if (queryConfigurationForm == null || queryConfigurationForm.CurrentDrawing == null)
                return;

            Drawing2 documentation = queryConfigurationForm.CurrentDrawing;
            if (IsValid(documentation) == false) return;

            ItemRecord itemData = new ItemRecord();
            LabelEditorForm editorForm = new LabelEditorForm();
            StateHolder046.Invoke(editorForm, Translate(ResourceStrings.GetString(150886), EmbeddedPayload.ReadInt32(67880) != 0));
            Marker066.Invoke(editorForm, EmbeddedPayload.ReadInt32(67884) != 0);
            SingletonHolder1339.Invoke(editorForm, documentation);
            // The same itemData instance is read after the dialog closes, so CreateItem receives
            // whatever values it holds at that point.
            SingletonHolder1409.Invoke(editorForm, itemData);

            LabelEditorForm form = editorForm;

            try
            {
                if ((int)SingletonHolder1114.Invoke(form, this) == EmbeddedPayload.ReadInt32(67888))
                {
                    // The click location is split by StaticSelfHolder111 and SingletonHolder0637
                    // into the first two arguments of CreateItem.
                    ItemRecord result = queryConfigurationForm.CreateItem(StaticSelfHolder111.Invoke(ref location), SingletonHolder0637.Invoke(ref location), itemData.Name, itemData.Text, itemData.TextHeight,
                        itemData.ForeColor, itemData.BackColor);
                    // Created and Modified receive one value derived from the current user, so a
                    // new item starts with both stamps equal.
                    result.Created = result.Modified = InstanceHolder22.Invoke(Localizer.CurrentUser);
                    // The created item is added to the drawing's Items before RefreshTree runs, so
                    // the refreshed tree can include it.
                    InstanceHolder0484.Invoke(documentation.Items, result);

                    Model.RefreshTree(form, documentation, EmbeddedPayload.ReadInt32(67892) != 0, EmbeddedPayload.ReadInt32(67896) != 0, EmbeddedPayload.ReadInt32(67900) != 0, EmbeddedPayload.ReadInt32(67904) != 0, EmbeddedPayload.ReadInt32(67908) != 0);

                    // When labels are hidden, adding a label sets LabelsVisible from a stored
                    // flag, and ApplyToggleState gets the same value so the setting and the toggle
                    // stay in step.
                    if (documentation.Settings.LabelsVisible == false)
                    {
                        DocumentSettings temp = documentation.Settings;
                        int flag = EmbeddedPayload.ReadInt32(67912);
                        bool visible = flag != 0;
                        temp.LabelsVisible = flag != 0;
                        ApplyToggleState(visible);
                    }

                }
            }
            finally
            {
                if (form != null)
                    SingletonHolder0096.Invoke(form);
            }
        }

        private void ConfirmDelete(ItemRecord target)
        {
            // The context is filled before the guards because its MatchesTarget predicate is used
            // in the condition below.
            ItemContext context = new ItemContext();
            context.Target = target;

            ChangeHandler queryConfigurationForm = ActiveView;
            if (queryConfigurationForm == null || queryConfigurationForm.CurrentDrawing == null)
                return;

            Drawing2 documentation = queryConfigurationForm.CurrentDrawing;
            if (IsValid(documentation) == false)
                return;

            // The conditions run in order and stop at the first false one: RemoveItem runs only if
            // the message-box result matches the stored value, and the Items call with the
            // predicate runs only if removal succeeded. The tree refreshes only if that call's
            // result exceeds the stored threshold.
            if ((int)SingletonHolder0754.Invoke(this,
                InstanceHolder1312.Invoke(Translate(ResourceStrings.GetString(151440), EmbeddedPayload.ReadInt32(67916) != 0), context.Target.Name),
                Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(67920) != 0),
                (MessageBoxButtons)EmbeddedPayload.ReadInt32(67924),
                (MessageBoxIcon)EmbeddedPayload.ReadInt32(67928)) == EmbeddedPayload.ReadInt32(67932)
                && queryConfigurationForm.RemoveItem(context.Target)
                && InstanceHolder1384.Invoke(documentation.Items, new Predicate<ItemRecord>(context.MatchesTarget)) > EmbeddedPayload.ReadInt32(67936))
            {
                // Update the tree view list
                Model.RefreshTree(treeList, documentation, EmbeddedPayload.ReadInt32(67940) != 0,
                        EmbeddedPayload.ReadInt32(67944) != 0,
                        EmbeddedPayload.ReadInt32(67948) != 0,
                        EmbeddedPayload.ReadInt32(67952) != 0,
                        EmbeddedPayload.ReadInt32(67956) != 0);
            }
        }

        /// <summary>
        /// Opens the label editor pre-filled with the target and adds whatever item the form
        /// returns through the active view.
        /// </summary>
        private void AddChildItem(ItemRecord target)
        {
            ChangeHandler queryConfigurationForm = ActiveView;
            if (queryConfigurationForm == null || queryConfigurationForm.CurrentDrawing == null)
                return;

            Drawing2 documentation = queryConfigurationForm.CurrentDrawing;
            if (IsValid(documentation) == false)
                return;

            LabelEditorForm param = new LabelEditorForm();
            StateHolder046.Invoke(param, Translate(ResourceStrings.GetString(150936), EmbeddedPayload.ReadInt32(67960) != 0));
            SingletonHolder1339.Invoke(param, documentation);
            SingletonHolder1409.Invoke(param, target);

            LabelEditorForm editorForm = param;

            try
            {
                if ((int)SingletonHolder1114.Invoke(editorForm, this) == EmbeddedPayload.ReadInt32(67964))
                {
                    NodeContext context = new NodeContext();
                    // The added item is stored in the context in the same expression, so
                    // MatchesTarget below compares against the returned item; a null return skips
                    // all the stamping.
                    if ((context.Target = queryConfigurationForm.AddItem(SingletonHolder1406.Invoke(editorForm))) != null)
                    {
                        // End time and Modified stamp are set only when the item is found in the
                        // drawing's Items, so an item the view returned but did not store is left
                        // untouched.
                        if (IndexFinder.Invoke(documentation.Items, new Predicate<ItemRecord>(context.MatchesTarget)) >= EmbeddedPayload.ReadInt32(67968))
                        {
                            context.Target.EndTime = SingletonHolder061.Invoke();
                            context.Target.Modified = InstanceHolder22.Invoke(Localizer.CurrentUser);
                            Model.RefreshTree(editorForm, documentation, EmbeddedPayload.ReadInt32(67972) != 0, EmbeddedPayload.ReadInt32(67976) != 0, EmbeddedPayload.ReadInt32(67980) != 0, EmbeddedPayload.ReadInt32(67984) != 0, EmbeddedPayload.ReadInt32(67988) != 0);
                        }
                    }
                }
            }
            finally
            {
                if (editorForm != null)
                    SingletonHolder0096.Invoke(editorForm);
            }
        }

        /// <summary>
        /// Both count handlers ignore the sender and pass their ribbon item, along with whether
        /// count is above a stored threshold, to SingletonHolder10810.
        /// </summary>
        private void UpdateBackState(object sender, int count)
        {
            SingletonHolder10810.Invoke(backItem, count > EmbeddedPayload.ReadInt32(67992));
        }



        private void UpdateForwardState(object sender, int count)
        {
            SingletonHolder10810.Invoke(forwardItem, count > EmbeddedPayload.ReadInt32(67996));
        }

        /// <summary>
        /// Rebuilds the ribbon caption from a resource format and JasperRelay's result whenever the
        /// collection changes; changeArgs is not read.
        /// </summary>
        private void RefreshCaption(CollectionChangeEventArgs changeArgs)
        {
            try
            {
                string caption = InstanceHolder1312.Invoke(ResourceStrings.GetString(113894), JasperRelay.Invoke());
                Marker103.Invoke(SingletonHolder1144.Invoke(Ribbon), caption);
            }
            catch (Exception e)
            {
                // Any exception is caught and shown in a message box with the formatted exception
                // text, so it does not propagate to whatever raised the collection change.
                InstanceHolder1263.Show(ExceptionFormatter.Invoke(e), ResourceStrings.GetString(151495), (MessageBoxButtons)EmbeddedPayload.ReadInt32(68000), (MessageBoxIcon)EmbeddedPayload.ReadInt32(68004));
            }
        }

        private void OnNewItemClick(object sender, EventArgs e)
        {
            // If sender is not a DXMenuItem, or the tag is not a Drawing2, the `as` casts produce
            // null and FocusNode receives null.
            Drawing2 documentation = MenuTagReader.GetTag(sender as DXMenuItem)
                as Drawing2;
            FocusNode(documentation);
        }

        private void OnRenameClick(object sender, EventArgs e)
        {
            Drawing2 documentation = MenuTagReader.GetTag(sender as DXMenuItem)
                as Drawing2;
            ExecuteAction(documentation);
        }

        private void OnDeleteClick(object sender, EventArgs e)
        {
            Drawing2 documentation = MenuTagReader.GetTag(sender as DXMenuItem)
                as Drawing2;
            DeleteNode(documentation);
        }

        private void OnMoveUpClick(object sender, EventArgs e)
        {
            Drawing2 documentation = MenuTagReader.GetTag(sender as DXMenuItem)
                as Drawing2;
            // Despite the handler's name, the tagged drawing goes to LoadContent.
            LoadContent(documentation);
        }

        private void OnMoveDownClick(object sender, EventArgs e)
        {
            Drawing2 documentation = MenuTagReader.GetTag(sender as DXMenuItem)
                as Drawing2;
            // Despite the handler's name, the tagged drawing goes to SaveContent.
            SaveContent(documentation);
        }

        private void OnCutClick(object sender, EventArgs e)
        {
            Drawing2 documentation = MenuTagReader.GetTag(sender as DXMenuItem)
                as Drawing2;
            // The cut, sort and second refresh handlers all forward to EditEntry.
            EditEntry(documentation);
        }

        private void OnCopyClick(object sender, EventArgs e)
        {
            Drawing2 documentation = MenuTagReader.GetTag(sender as DXMenuItem)
            as Drawing2;
            EditNode(documentation);
        }

        private void OnPasteClick(object sender, EventArgs e)
        {
            Drawing2 documentation = MenuTagReader.GetTag(sender as DXMenuItem)
                as Drawing2;
            ShowEntryDetails(documentation);
        }


        private void OnPropertiesClick(object sender, EventArgs e)
        {
            Drawing2 documentation = MenuTagReader.GetTag(sender as DXMenuItem)
                as Drawing2;
            // The tagged drawing goes to DeleteNode2, not to a properties method.
            DeleteNode2(documentation);
        }

        private void OnHideClick(object sender, EventArgs e)
        {
            Drawing2 documentation = MenuTagReader.GetTag(sender as DXMenuItem)
                as Drawing2;
            AddNode(documentation);
        }


        private void OnShowClick(object sender, EventArgs e)
        {
            Drawing2 documentation = MenuTagReader.GetTag(sender as DXMenuItem)
                as Drawing2;
            MoveNodes(documentation);
        }

        private void OnSortClick(object sender, EventArgs e)
        {
            Drawing2 documentation = MenuTagReader.GetTag(sender as DXMenuItem)
                as Drawing2;
            EditEntry(documentation);
        }


        private void OnToggleLockClick(object sender, EventArgs e)
        {
            Drawing2 documentation = MenuTagReader.GetTag(sender as DXMenuItem)
                as Drawing2;
            // IsLocked is turned into 0 or 1 and compared with a stored integer; for example, a
            // locked drawing gives 1, so SetItemFlag receives true only if the stored value is 1.
            // The tag must be a Drawing2, because a null here makes IsLocked throw.
            SetItemFlag(documentation,
                (documentation.IsLocked ? 1 : 0) == EmbeddedPayload.ReadInt32(68008));
        }

        private void OnRefreshClick2(object sender, EventArgs e)
        {
            Drawing2 documentation = MenuTagReader.GetTag(sender as DXMenuItem)
                as Drawing2;
            EditEntry(documentation);
        }

        private void OnCopyPathClick(object sender, EventArgs e)
        {
            // Here the tag is read as a TreeListNode; its path from TreeListHelper is what
            // ImportFiles receives.
            string id = TreeListHelper.GetNodePath(MenuTagReader.GetTag(sender as DXMenuItem)
                as TreeListNode);
            ImportFiles(id);
        }
    }

}
