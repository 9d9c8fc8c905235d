/*
 * Handles drag-and-drop in a tree list. Before a drag it either sets a flag on the drag args or
 * filters the dragged nodes. During the drag it picks an image index from the source and target
 * nodes. After a drop it rebuilds the node index map and updates the model. Each drag handler
 * creates a small state object so that its predicate methods can reach the args or the target
 * node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
namespace App
{
    public sealed partial class MainRibbonForm2 : RibbonForm
    {
        private void OnBeforeDragNode(object sender, BeforeDragNodeEventArgs e)
        {
            // The state object carries the drag args to the IsDraggedGroupNode predicate used by
            // the filter below.
            var state = new BeforeDragState();
            state.DragArgs = e;
            TreeList treeList;
            treeList = sender as TreeList;
            // When this value for the tree list passes the threshold, the args get a fixed flag
            // and no filtering happens.
            if (StaticSelfHolder013.Invoke(treeList) > EmbeddedPayload.ReadInt32(57552))
            {
                SingletonHolder032.Invoke(state.DragArgs, EmbeddedPayload.ReadInt32(57556) != 0);
                return;
            }
            if (ChildCounter.Invoke(SingletonHolder0564.Invoke(state.DragArgs)) > EmbeddedPayload.ReadInt32(57560))
            {
                List<TreeListNode> allCheckedNodes;
                // The node collection is copied into a List because NodeFilter takes a list and a
                // Predicate.
                allCheckedNodes = Enumerable.ToList((IEnumerable<TreeListNode>)SingletonHolder0564.Invoke(state.DragArgs));
                SingletonHolder032.Invoke(state.DragArgs, NodeFilter.Invoke(allCheckedNodes, new Predicate<TreeListNode>(state.IsDraggedGroupNode)));
            }
        }

        private void OnCalcNodeDragImageIndex(object sender, CalcNodeDragImageIndexEventArgs e)
        {
            var state = new CalcDragImageState();
            TreeList treeList;
            treeList = sender as TreeList;
            // This is the same early exit as in OnBeforeDragNode: a fixed image index is set and
            // no other rule runs.
            if (StaticSelfHolder013.Invoke(treeList) > EmbeddedPayload.ReadInt32(57564))
            {
                SingletonHolder1184.Invoke(e, EmbeddedPayload.ReadInt32(57568));
                return;
            }
            // Both flags test the same value from the args against different constants; isDirTag
            // is set when the nested conditional gives a nonzero result.
            var isDirSrc = SingletonHolder1024.Invoke(e) == EmbeddedPayload.ReadInt32(57572);
            bool isDirTag;
            isDirTag = (SingletonHolder1024.Invoke(e) == EmbeddedPayload.ReadInt32(57576)
                ? EmbeddedPayload.ReadInt32(57584)
                : SingletonHolder1024.Invoke(e) == EmbeddedPayload.ReadInt32(57580) ? 1 : 0) != 0;
            // targetNode and state.TargetNode come from one position, built from the event point
            // and the tree list, through two different lookups.
            var pos = SingletonHolder75.Create(InstanceHolder1316.Invoke(e), treeList);
            var targetNode = DragTargetNodeProvider.Invoke(pos);
            state.TargetNode = Holder004.Invoke(pos);
            var task = isDirSrc ? state.TargetNode : SingletonHolder0317.Invoke(state.TargetNode);
            if (InstanceHolder032.Invoke(targetNode) is DirectoryEntry)
            {
                // The non-short-circuit | evaluates both operands; either one alone selects this
                // image.
                if ((task == SingletonHolder0317.Invoke(targetNode) ? 1 : 0) == EmbeddedPayload.ReadInt32(57588) | isDirSrc)
                {
                    SingletonHolder1184.Invoke(e, EmbeddedPayload.ReadInt32(57592));
                    return;
                }
                // Each rule returns after setting an index, so the first match wins; if no rule
                // matches, the args keep their index.
                if (isDirTag && targetNode == state.TargetNode)
                {
                    SingletonHolder1184.Invoke(e, EmbeddedPayload.ReadInt32(57596));
                    return;
                }
            }
            else if (InstanceHolder032.Invoke(targetNode) is ColumnDef)
            {
                if (task != null)
                {
                    if (InstanceHolder032.Invoke(task) is ColumnDef)
                    {
                        SingletonHolder1184.Invoke(e, EmbeddedPayload.ReadInt32(57600));
                        return;
                    }
                }
                // For a null task the left operand is a payload constant; the bitwise & requires
                // it and isDirSrc to both be nonzero.
                if (((task == null ? EmbeddedPayload.ReadInt32(57604) : task == SingletonHolder0317.Invoke(targetNode) ? 1 : 0) & (isDirSrc ? 1 : 0)) != 0)
                {
                    SingletonHolder1184.Invoke(e, EmbeddedPayload.ReadInt32(57608));
                    return;
                }
                if (isDirTag)
                {
                    // The search runs over every tree node through state.IsTargetNode, which reads
                    // the target stored in state.
                    if (SingletonHolder534.Invoke(Enumerable.ToList((IEnumerable<TreeListNode>)NodeListSource.Invoke(treeList)), new Predicate<TreeListNode>(state.IsTargetNode)))
                    {
                        SingletonHolder1184.Invoke(e, EmbeddedPayload.ReadInt32(57612));
                        return;
                    }
                }
            }
        }

        private void OnAfterDropNode(object sender, AfterDropNodeEventArgs e)
        {
            var list = sender as TreeList;
            // The map is rebuilt first, so Model.Update runs against the node order after the
            // drop.
            CurrentBuildingReader.Invoke(Model).NodeIndexMap = TreeListHelper.BuildNodeIndexMap(list);
            Model.Update(sender, SingletonHolder0546.Create());
        }

    }
}
