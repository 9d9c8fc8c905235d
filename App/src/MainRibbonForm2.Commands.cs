/*
 * Click handlers for the form's menu items, plus two helpers. Each handler casts the sender to a
 * DevExpress DXMenuItem and reads a list from it through MenuTagReader. It then passes that list,
 * or one element of it, to a form method, often with a command kind, flag or index read as a
 * 32-bit integer from EmbeddedPayload. The handlers before FillComboBoxItems expect ColumnDef
 * lists, and those after it expect DataRow lists. Payload offsets rise by four from handler to
 * handler, one integer per read.
 */
namespace App
{
    public sealed partial class MainRibbonForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        void HandleCommand01(object sender, System.EventArgs e)
        {
            // Both casts use "as", so a sender that is not a DXMenuItem, or a list of another
            // type, leaves items null, and that null still goes to CopyPages. The integer at
            // offset 68076 is cast to CommandKind without a range check, so an undefined value
            // also passes through.
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<ColumnDef>;
            CopyPages(items, (CommandKind)EmbeddedPayload.ReadInt32(68076));
        }
        void HandleCommand02(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<ColumnDef>;
            // Same path as HandleCommand01; only the offset changes (68080 here, 68084 in the next
            // handler), and so does the CommandKind that CopyPages receives.
            CopyPages(items, (CommandKind)EmbeddedPayload.ReadInt32(68080));
        }
        void HandleCommand03(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<ColumnDef>;
            CopyPages(items, (CommandKind)EmbeddedPayload.ReadInt32(68084));
        }
        void SortItemsByText(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<ColumnDef>;
            // The ?? creates the GetText delegate from DelegateCache.Instance on the first click
            // and stores it in DelegateCache.TextSelector, so later clicks reuse the same
            // delegate. The list goes to CopyToClipboard with that selector.
            CopyToClipboard(items, DelegateCache.TextSelector ?? (DelegateCache.TextSelector = DelegateCache.Instance.GetText));
        }
        bool IsCommandEnabled(string commandName)
        {
            // Model.IsEnabled is turned into 1 or 0 and compared with the stored integer. If the
            // stored value is 1, the result matches Model.IsEnabled. If it is 0, the result is
            // inverted. Any other stored value makes this return false for every command name.
            return (Model.IsEnabled(commandName) ? 1 : 0) == EmbeddedPayload.ReadInt32(68088);
        }
        void FillComboBoxItems(DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit, System.Collections.Generic.List<string> values, string selectedValue)
        {
            // InstanceHolder002 runs on the combo before the try, and the finally makes sure
            // InstanceHolder0802 runs afterward even when a step inside throws; keep these two
            // calls paired if steps are added.
            InstanceHolder002.Invoke(comboBoxEdit);
            try
            {
                // The item collection is reached twice through SingletonHolder0247 and
                // ItemsAccessor rather than held in a local. InstanceHolder1105 runs on the
                // collection before Holder032 receives the values, and SingletonHolder0610 applies
                // selectedValue only after the values are in place.
                InstanceHolder1105.Invoke(ItemsAccessor.Invoke(SingletonHolder0247.Invoke(comboBoxEdit)));
                Holder032.Invoke(ItemsAccessor.Invoke(SingletonHolder0247.Invoke(comboBoxEdit)), values);
                SingletonHolder0610.Invoke(comboBoxEdit, selectedValue);
            }
            finally
            {
                InstanceHolder0802.Invoke(comboBoxEdit);
            }
        }
        void HandleCommand05(object sender, System.EventArgs e)
        {
            // From here the list is read as List<DataRow>, so a menu item holding a ColumnDef list
            // gives null to ExportSummary.
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            ExportSummary(items);
        }
        void HandleCommand06(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            // default(double?) is null, so ConfirmAlternateSelection receives no number.
            // HandleCommand07 and HandleCommand08 pass the same null to their targets.
            ConfirmAlternateSelection(items, default(double?));
        }
        void HandleCommand07(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            ConfirmSelection(items, default(double?));
        }
        void HandleCommand08(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            EditSelectedItems(items, default(double?));
        }
        void HandleCommand09(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            // Same pattern as the previous three handlers; EditSelectedItemsDetailed also gets a
            // null double?.
            EditSelectedItemsDetailed(items, default(double?));
        }
        void HandleCommand10(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            SyncSelectedItems(items);
        }
        void HandleCommand11(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            SyncSelectedItemsAlternate(items);
        }
        void HandleCommand12(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            // ItemAccessor takes one element of items, at the index stored at offset 68092, and
            // ShowMissingItemWarning receives only that element, not the list.
            ShowMissingItemWarning(ItemAccessor.Invoke(items, EmbeddedPayload.ReadInt32(68092)));
        }
        void HandleCommand13(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            RefreshNodes(items);
        }
        void HandleCommand14(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            ReloadAfterEdit(items);
        }
        void HandleCommand15(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            InsertNodes(items);
        }
        void HandleCommand16(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            // As in HandleCommand12, a single element is chosen by a stored index, here from
            // offset 68096, before it reaches MoveMatchingChildren.
            MoveMatchingChildren(ItemAccessor.Invoke(items, EmbeddedPayload.ReadInt32(68096)));
        }
        void HandleCommand17(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            // Any nonzero stored integer gives true. HandleCommand17 and HandleCommand18 differ
            // only in the offset they read, so the flag each passes to RemoveNodes depends on the
            // payload value at its offset.
            RemoveNodes(items, EmbeddedPayload.ReadInt32(68100) != 0);
        }
        void HandleCommand18(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            RemoveNodes(items, EmbeddedPayload.ReadInt32(68104) != 0);
        }
        void HandleCommand19(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            // The flag comes from the same nonzero test as in RemoveNodes. HandleCommand19 and
            // HandleCommand20 read 68108 and 68112.
            PopulateTree(items, EmbeddedPayload.ReadInt32(68108) != 0);
        }
        void HandleCommand20(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            PopulateTree(items, EmbeddedPayload.ReadInt32(68112) != 0);
        }
        void HandleCommand21(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            // EditNode gets one element, picked by the index stored at offset 68116, the same way
            // as in HandleCommand12.
            EditNode(ItemAccessor.Invoke(items, EmbeddedPayload.ReadInt32(68116)));
        }
        void HandleCommand22(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            // HandleCommand22 through HandleCommand33 are twelve identical calls to ExportRows.
            // Each reads its CommandKind from the next offset, from 68120 up to 68164 in steps of
            // four, so the payload value alone decides which export each menu item runs.
            ExportRows(items, (CommandKind)EmbeddedPayload.ReadInt32(68120));
        }
        void HandleCommand23(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            ExportRows(items, (CommandKind)EmbeddedPayload.ReadInt32(68124));
        }
        void HandleCommand24(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            ExportRows(items, (CommandKind)EmbeddedPayload.ReadInt32(68128));
        }
        void HandleCommand25(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            ExportRows(items, (CommandKind)EmbeddedPayload.ReadInt32(68132));
        }
        void HandleCommand26(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            ExportRows(items, (CommandKind)EmbeddedPayload.ReadInt32(68136));
        }
        void HandleCommand27(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            ExportRows(items, (CommandKind)EmbeddedPayload.ReadInt32(68140));
        }
        void HandleCommand28(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            ExportRows(items, (CommandKind)EmbeddedPayload.ReadInt32(68144));
        }
        void HandleCommand29(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            ExportRows(items, (CommandKind)EmbeddedPayload.ReadInt32(68148));
        }
        void HandleCommand30(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            ExportRows(items, (CommandKind)EmbeddedPayload.ReadInt32(68152));
        }
        void HandleCommand31(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            ExportRows(items, (CommandKind)EmbeddedPayload.ReadInt32(68156));
        }
        void HandleCommand32(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            ExportRows(items, (CommandKind)EmbeddedPayload.ReadInt32(68160));
        }
        void HandleCommand33(object sender, System.EventArgs e)
        {
            var items = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as System.Collections.Generic.List<DataRow>;
            // This handler reads the last payload offset in the file, 68164, which is 11 × 4 past
            // HandleCommand22's 68120.
            ExportRows(items, (CommandKind)EmbeddedPayload.ReadInt32(68164));
        }
    }
}
