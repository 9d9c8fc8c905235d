/*
 * Places a selection of rows under a node group the user picks, and records the change in the undo
 * history. RemoveNodes first maps each row that has a parent node. It stops with a message when
 * any of those parents matches a reference parent and kind, or when the model offers no candidate
 * group. Otherwise it shows a lookup dialog over the candidates and maps the rows through
 * MoveState. It then adds the mapped rows to the model and, when byUser is set, deletes the
 * originals. All model changes run between History.BeginUpdate and EndUpdate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace App
{
    public sealed partial class MainRibbonForm2 : RibbonForm
    {
        private void RemoveNodes(List<DataRow> items, bool byUser = false)
        {
            var filter = new ParentTypeNodeFilter();
            // Only rows passing HasParentNode enter the map, keyed by GetItemKey. Two rows with
            // the same key make ToDictionary throw ArgumentException.
            filter.NodesByName = items.Where(DelegateCache.Instance.HasParentNode)
                .ToDictionary(DelegateCache.Instance.GetItemKey, DelegateCache.Instance.GetParentNode);
            // An empty map means no row has a parent node, so the method returns silently without
            // any message.
            if (filter.NodesByName.Count == 0)
                return;

            // The reference parent and kind come from rows at indices read from EmbeddedPayload.
            // If items is shorter than that index, the indexer throws ArgumentOutOfRangeException.
            filter.ExpectedParent = items[EmbeddedPayload.ReadInt32(59972)].Node.Parent;
            filter.ExpectedKind = items[EmbeddedPayload.ReadInt32(59976)].Node.Kind;
            // A match against any mapped parent blocks the whole operation after the warning.
            if (filter.NodesByName.Values.ToList().Exists(filter.MatchesParentAndKind))
            {
                MessageBox.Show(
                    Translate(ResourceStrings.GetString(120013), EmbeddedPayload.ReadInt32(59980) != 0),
                    Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(59984) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(59988),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(59992));
                return;
            }

            // targets supplies both the dialog's list and its initial selection, so an empty
            // result has to stop here.
            List<ColumnDef> targets = Model.Nodes.FindAll(filter.MatchesNamedNodeInParent);
            if (targets.Count == 0)
            {
                MessageBox.Show(
                    string.Format(
                        Translate(ResourceStrings.GetString(120090), EmbeddedPayload.ReadInt32(59996) != 0),
                        (byUser
                            ? Translate(ResourceStrings.GetString(120161), EmbeddedPayload.ReadInt32(60004) != 0)
                            : Translate(ResourceStrings.GetString(77355), EmbeddedPayload.ReadInt32(60000) != 0)).ToLower()),
                    string.Format(ResourceStrings.GetString(9998),
                        byUser
                            ? Translate(ResourceStrings.GetString(120161), EmbeddedPayload.ReadInt32(60012) != 0)
                            : Translate(ResourceStrings.GetString(77355), EmbeddedPayload.ReadInt32(60008) != 0),
                        Translate(ResourceStrings.GetString(120170), EmbeddedPayload.ReadInt32(60016) != 0)),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(60020),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(60024));
                return;
            }

            // The original rows are validated only for user-initiated calls. The mapped rows are
            // validated later in every case.
            if (byUser)
                if (!IsValid(items))
                    return;

            // The title uses the single-name format, quoting one row's Name, when the count equals
            // a stored value. Otherwise it uses a format that shows items.Count.
            string text = items.Count == EmbeddedPayload.ReadInt32(60028)
                ? string.Format(
                    Translate(ResourceStrings.GetString(120264), EmbeddedPayload.ReadInt32(60044) != 0),
                    byUser
                        ? Translate(ResourceStrings.GetString(120161), EmbeddedPayload.ReadInt32(60052) != 0)
                        : Translate(ResourceStrings.GetString(77355), EmbeddedPayload.ReadInt32(60048) != 0),
                    items[EmbeddedPayload.ReadInt32(60056)].Name)
                : string.Format(
                    Translate(ResourceStrings.GetString(120191), EmbeddedPayload.ReadInt32(60032) != 0),
                    byUser
                        ? Translate(ResourceStrings.GetString(120161), EmbeddedPayload.ReadInt32(60040) != 0)
                        : Translate(ResourceStrings.GetString(77355), EmbeddedPayload.ReadInt32(60036) != 0),
                    items.Count);

            using (var dialog = new ComboLookupForm
            {
                Text = text,
                Prompt = Translate(ResourceStrings.GetString(120315), EmbeddedPayload.ReadInt32(60060) != 0),
                SelectedValue = targets[EmbeddedPayload.ReadInt32(60064)],
                DataSource = targets,
                AllowEmpty = EmbeddedPayload.ReadInt32(60068) != 0
            })
            {
                // Any dialog result other than the stored one cancels with no model change.
                if ((int)dialog.ShowDialog(this) != EmbeddedPayload.ReadInt32(60072))
                    return;

                var state = new MoveState();
                state.ContextGroup = (ColumnDef)dialog.SelectedValue;
                // Each row is mapped through state, which holds the chosen group. The resulting
                // list, not items, is what gets added and recorded.
                IList<DataRow> moved = items.Select(state.SelectParentOf).ToList();
                if (!IsValid(moved))
                    return;

                History.BeginUpdate();
                // The finally block guarantees EndUpdate runs even if AddNodes or DeleteNodes
                // throws.
                try
                {
                    Model.AddNodes(treeList2, EmbeddedPayload.ReadInt32(60076) != 0, moved, state.ContextGroup);
                    History.Add(new AddNodesCommand(treeList2, moved));
                    if (byUser)
                    {
                        // The indices are captured before DeleteNodes, so the delete command
                        // records where the rows sat.
                        IList<int> indices = TreeNodeBuilder.GetNodeIndices(items);
                        Model.DeleteNodes(treeList2, EmbeddedPayload.ReadInt32(60080) != 0, items);
                        History.Add(new DeleteNodesCommand(treeList2, items, indices));
                    }
                }
                finally
                {
                    History.EndUpdate();
                }
            }
        }
    }
}
