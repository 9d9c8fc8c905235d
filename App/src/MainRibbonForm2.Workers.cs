/*
 * Nested helper objects for MainRibbonForm2, each holding the form and one item, cell, key or name
 * list in public fields that must be set before its single method is called. NodeUpdateContext and
 * NodeRefreshContext work the same way in opposite directions: they add or remove matching items,
 * then set the tree state from three flags, then may refresh node counts. The worker classes run
 * their tree lookups only when the form reports a secondary tree. The filter classes test a
 * DataRow against a drawing key, and NameListFilter also checks names through NameMatchPredicate.
 */
namespace App {
    using System;
    using System.Collections.Generic;
    using DevExpress.XtraTreeList.Nodes;

    public sealed partial class MainRibbonForm2 : DevExpress.XtraBars.Ribbon.RibbonForm {
        private sealed partial class NodeUpdateContext {
            /// <summary>
            /// The add step runs when PageKeyHelper.GetFlag(Item) is true or the sender passes
            /// IsSupportedControl, but SetTreeState and the count check below run on every call.
            /// </summary>
            internal void AddItems() {
                if (PageKeyHelper.GetFlag(Item) || Owner.IsSupportedControl(Sender)) {
                    Owner.AddMatchingItems(SingletonHolder0734.Invoke(Item));
                }
                // Each flag is a payload integer compared with zero, so any nonzero value counts
                // as true.
                Owner.SetTreeState(EmbeddedPayload.ReadInt32(107808) != 0, EmbeddedPayload.ReadInt32(107812) != 0, EmbeddedPayload.ReadInt32(107816) != 0);
                if (Owner.HasSecondaryTree) {
                    // The comparison is strict: a grouped-profile count equal to the threshold
                    // does not trigger UpdateNodeCounts.
                    if (TreeListHelper.CountGroupedProfiles(Owner.treeList2, SingletonHolder0734.Invoke(Item)) > EmbeddedPayload.ReadInt32(107820)) {
                        Owner.UpdateNodeCounts();
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors NodeUpdateContext but removes items and counts enabled profiles, not grouped
        /// ones. Owner is dereferenced on every path, so it must be set.
        /// </summary>
        private sealed class NodeRefreshContext {
            public ItemInfo Item;
            public MainRibbonForm2 Owner;
            public object Sender;
            internal void RemoveItems() {
                if (PageKeyHelper.GetFlag(Item) || Owner.IsSupportedControl(Sender)) {
                    Owner.RemoveMatchingItems(SingletonHolder0734.Invoke(Item));
                }
                Owner.SetTreeState(EmbeddedPayload.ReadInt32(107824) != 0, EmbeddedPayload.ReadInt32(107828) != 0, EmbeddedPayload.ReadInt32(107832) != 0);
                if (Owner.HasSecondaryTree) {
                    if (TreeListHelper.CountEnabledProfiles(Owner.treeList2, SingletonHolder0734.Invoke(Item)) > EmbeddedPayload.ReadInt32(107836)) {
                        Owner.UpdateNodeCounts();
                    }
                }
            }
        }

        /// <summary>
        /// Differs from ExportWorker only in its item type (ItemInfo instead of ItemRef) and in the
        /// payload offset read for the last argument.
        /// </summary>
        private sealed class ImportWorker {
            public MainRibbonForm2 Owner;
            public ItemInfo Item;
            internal void CountNodes() {
                if (Owner.HasSecondaryTree) {
                    int count = TreeListHelper.CountProfileNodes(Owner.treeList2, SingletonHolder0734.Invoke(Item), EmbeddedPayload.ReadInt32(107840) != 0);
                }
            }
        }

        private sealed class ExportWorker {
            public MainRibbonForm2 Owner;
            public ItemRef Item;
            internal void CountNodes() {
                if (Owner.HasSecondaryTree) {
                    int count = TreeListHelper.CountProfileNodes(Owner.treeList2, SingletonHolder0734.Invoke(Item), EmbeddedPayload.ReadInt32(107844) != 0);
                }
            }
        }

        private sealed class DeleteWorker {
            public MainRibbonForm2 Owner;
            public ItemInfo Item;
            internal void UpdateItems() {
                // Passes both the resolved item and GetFlag's result, so UpdateMatchingItems gets
                // the flag alongside the item.
                Owner.UpdateMatchingItems(SingletonHolder0734.Invoke(Item), PageKeyHelper.GetFlag(Item));
            }
        }

        private sealed class MoveWorker {
            public MainRibbonForm2 Owner;
            public ItemInfo Item;
            internal void FocusItemNode() {
                bool hasSelection = Owner.HasActiveSelection();
                if (Owner.HasSecondaryTree) {
                    // ItemAccessor.Get reads the entry at a payload index only after Count has
                    // exceeded a payload threshold. The Parent column is null-checked before
                    // FindNode runs.
                    if (SingletonHolder0512.Count(SingletonHolder0734.Invoke(Item)) > EmbeddedPayload.ReadInt32(107848)) {
                        ColumnDef column = ItemAccessor.Get(SingletonHolder0734.Invoke(Item), EmbeddedPayload.ReadInt32(107852)).Parent;
                        if (column != null) {
                            TreeListNode node = TreeListHelper.FindNode(Owner.treeList2, column, NodeTextHelper.IsRenderCurrentDrawingDxItems(Owner), Owner.CurrentNode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// AddFilter, ItemMatchCheck and ItemMatchTest have identical Matches methods: a row passes
        /// when its DrawingKey equals Cell.Key under StringEquality.AreEqual.
        /// </summary>
        private sealed class AddFilter {
            public Drawing2 Cell;
            internal bool Matches(DataRow row) {
                return StringEquality.AreEqual(row.DrawingKey, Cell.Key);
            }
        }

        private sealed class ItemMatchCheck {
            public Drawing2 Cell;
            internal bool Matches(DataRow row) {
                return StringEquality.AreEqual(row.DrawingKey, Cell.Key);
            }
        }

        private sealed class ItemMatchTest {
            public Drawing2 Cell;
            internal bool Matches(DataRow row) {
                return StringEquality.AreEqual(row.DrawingKey, Cell.Key);
            }
        }

        private sealed class NameListFilter {
            public string Key;
            public List<string> Names;
            internal bool Matches(DataRow row) {
                NameMatchPredicate predicate = new NameMatchPredicate();
                predicate.Row = row;
                // A null Key lets any row through this check. For example, with Key null, Names
                // ["A"] and a row whose Tags contain "A", the call returns the result of Exists.
                if (Key == null || StringEquality.AreEqual(predicate.Row.DrawingKey, Key)) {
                    if (Names != null) {
                        if (DuneRack.Count(Names) != 0) {
                            return StaticSelfHolder020.Exists(Names, new Predicate<string>(predicate.Matches));
                        }
                    }
                    return EmbeddedPayload.ReadInt32(107856) != 0;
                }
                // A row whose key does not match gets a separate payload-derived result.
                return EmbeddedPayload.ReadInt32(107860) != 0;
            }
        }

        /// <summary>
        /// Holds the row so that Exists can test each name in the list against Row.Tags.
        /// </summary>
        private sealed class NameMatchPredicate {
            public DataRow Row;
            internal bool Matches(string name) {
                return InstanceHolder0933.Contains(Row.Tags, name);
            }
        }
    }
}
