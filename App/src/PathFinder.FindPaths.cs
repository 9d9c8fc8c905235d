/*
 * Recursively walks a tree of cells, where each cell holds a sorted list of layers and each layer
 * holds child cells keyed by index, and builds pruned copies that keep only what caller-supplied
 * delegates select. FindMatchingPaths keeps a whole layer when isMatch accepts it; otherwise it
 * recurses into child cells that have layers and rebuilds a trimmed layer from the item keys it
 * keeps plus the non-null child results. FindPathsByName walks the tree the same way but sorts its
 * output by a name taken from an IRecordSource that getSource returns for each layer. It merges
 * same-named child results upward and numbers each name's layers with that name's own counter.
 * Both methods pass the same delegates to every level of recursion and return null when nothing
 * survives, and callers use that null to drop the branch.
 */
#pragma warning disable 1591
#pragma warning disable 612
#pragma warning disable 672
#pragma warning disable 474
using System;
using System.Collections.Generic;
using System.Linq;

namespace App
{
    public static partial class PathFinder
    {
        /// <summary>
        /// Returns a clone of the context's cell whose layers are whole copies of matching layers
        /// or trimmed copies built from matching descendants, or null when no layer survives.
        /// getKeptIndexes lists the item keys that a non-matching layer keeps without searching
        /// them.
        /// </summary>
        private static CellItem FindMatchingPaths(RowContext context, System.Func<RowContext, System.Collections.Generic.IEnumerable<int>> getKeptIndexes, System.Func<RowContext, bool> isMatch)
        {
            // The record, cell and depth come from the context and are reused unchanged in every
            // RowContext built below, except for the deeper depth given to recursive calls.
            RecordItem record = SingletonHolder0737.Invoke(context);
            CellItem item = SingletonHolder126.Invoke(context);
            int depth = Marker121.Invoke(context);
            // Layers are added to result.Layers below; what the clone carries over depends on the
            // flag passed to Clone.
            CellItem result = item.Clone(EmbeddedPayload.ReadInt32(106772) != 0);
            // nextSlot is the key for the next layer added to result, so surviving layers are
            // renumbered in visiting order instead of keeping their source keys.
            int nextSlot = EmbeddedPayload.ReadInt32(106776);
            // item.Layers is a SortedList, so layers are visited in ascending key order, and that
            // order fixes the renumbered slots.
            System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<int, PathLayer>> layerEnumerator = SortedListEnumerator.Invoke(item.Layers);
            try
            {
                while (SingletonHolder11810.Invoke(layerEnumerator))
                {
                    System.Collections.Generic.KeyValuePair<int, PathLayer> layerPair = InstanceHolder0902.Invoke(layerEnumerator);
                    int layerKey = InstanceHolder0775.Call(ref layerPair);
                    PathLayer layer = SingletonHolder63.Call(ref layerPair);
                    // This per-layer context is what both delegates see for every item of the
                    // layer.
                    RowContext rowContext = new RowContext(record, depth, item, layerKey, layer);
                    if (InstanceHolder005.Invoke(isMatch, rowContext))
                    {
                        // Cloning gives SetIndex its own layer object, so the layer in the source
                        // tree is not renumbered.
                        PathLayer copy = layer.Clone();
                        copy.SetIndex(nextSlot);
                        System.Collections.Generic.SortedList<int, PathLayer> resultLayers = result.Layers;
                        // The old slot value is used as the key and the counter moves on by the
                        // payload step. Example: with start s and step d, the first surviving
                        // layer goes to s and the next to s+d.
                        int slot = nextSlot;
                        nextSlot = slot + EmbeddedPayload.ReadInt32(106780);
                        SingletonHolder1419.Invoke(resultLayers, slot, copy);
                    }
                    else
                    {
                        // A non-matching layer collects two things: keys of items it keeps as they
                        // are, and pruned results from its children.
                        System.Collections.Generic.List<CellItem> childResults = StaticSelfHolder071.Call();
                        System.Collections.Generic.List<int> keptIndexes = SingletonHolder43.Call();
                        PathLayer trimmedLayer;
                        System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<int, CellItem>> itemEnumerator = InstanceHolder003.Invoke(layer.Items);
                        try
                        {
                            while (SingletonHolder11810.Invoke(itemEnumerator))
                            {
                                System.Collections.Generic.KeyValuePair<int, CellItem> itemPair = SingletonHolder1346.Invoke(itemEnumerator);
                                int itemKey = Holder077.Call(ref itemPair);
                                CellItem child = InstanceHolder076.Call(ref itemPair);
                                // getKeptIndexes is called again for every item with the same
                                // layer context; its result is not cached.
                                System.Collections.Generic.IEnumerable<int> keptSet = SingletonHolder0603.Invoke(getKeptIndexes, rowContext);
                                // Leaf cells (no layers) and items whose key is in the kept set
                                // are only recorded by key; all other items are searched
                                // recursively.
                                if (SingletonHolder37.Invoke(child.Layers) == 0 || System.Linq.Enumerable.Contains<int>(keptSet, itemKey))
                                {
                                    MergeCellMarker.Invoke(keptIndexes, itemKey);
                                }
                                else
                                {
                                    // The child context is built without a layer key and one
                                    // payload step deeper.
                                    CellItem childResult = FindMatchingPaths(new RowContext(record, depth + EmbeddedPayload.ReadInt32(106784), child), getKeptIndexes, isMatch);
                                    // A null result means nothing below this child survived, so
                                    // the child is left out of the trimmed layer.
                                    if (childResult != null)
                                    {
                                        SingletonHolder0012.Invoke(childResults, childResult);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            // The finally block disposes the enumerator even if a delegate or the
                            // recursion throws.
                            if (itemEnumerator != null)
                            {
                                SingletonHolder0096.Invoke(itemEnumerator);
                            }
                        }

                        // The layer is kept only if at least one child produced a result. A layer
                        // whose items were all leaves or in the kept set yields nothing.
                        if (InstanceHolder0034.Invoke(childResults) != 0)
                        {
                            // The trimmed layer is cloned with the kept keys, and then each child
                            // result is stored under its own Index.
                            trimmedLayer = layer.Clone(keptIndexes);
                            System.Collections.Generic.List<CellItem>.Enumerator childEnumerator = SingletonHolder1244.Invoke(childResults);
                            try
                            {
                                while (SingletonHolder943.Call(ref childEnumerator))
                                {
                                    CellItem childItem = DuneBeacon.Call(ref childEnumerator);
                                    SingletonHolder0386.Invoke(trimmedLayer.Items, childItem.Index, childItem);
                                }
                            }
                            finally
                            {
                                childEnumerator.Dispose();
                            }

                            // Trimmed and matching layers share nextSlot, so they stay interleaved
                            // in source order in result.
                            trimmedLayer.SetIndex(nextSlot);
                            System.Collections.Generic.SortedList<int, PathLayer> targetLayers = result.Layers;
                            int targetSlot = nextSlot;
                            nextSlot = targetSlot + EmbeddedPayload.ReadInt32(106788);
                            SingletonHolder1419.Invoke(targetLayers, targetSlot, trimmedLayer);
                        }
                    }
                }
            }
            finally
            {
                if (layerEnumerator != null)
                {
                    SingletonHolder0096.Invoke(layerEnumerator);
                }
            }

            // Returning null rather than an empty cell is what lets the parent's null check drop
            // this branch.
            if (SingletonHolder37.Invoke(result.Layers) == 0)
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// Builds a name-keyed, sorted map of pruned cell copies. A layer whose source has usable
        /// text is filed whole under that name. Any other layer is walked, and its children's named
        /// results are regrouped under their names, with getRemovedIndexes filtering the kept keys.
        /// Returns null if no name was produced.
        /// </summary>
        private static System.Collections.Generic.SortedDictionary<string, CellWithInfo> FindPathsByName(RowContext context, System.Func<RowContext, System.Collections.Generic.IEnumerable<int>> getKeptIndexes, System.Func<RowContext, System.Collections.Generic.IEnumerable<int>> getRemovedIndexes, System.Func<RowContext, IRecordSource> getSource)
        {
            RecordItem record = SingletonHolder0737.Invoke(context);
            CellItem item = SingletonHolder126.Invoke(context);
            int depth = Marker121.Invoke(context);
            System.Collections.Generic.SortedDictionary<string, CellWithInfo> result = SingletonHolder0762.Call();
            // counters holds the next layer slot for each name, so layers are numbered separately
            // per name.
            System.Collections.Generic.Dictionary<string, int> counters = Marker013.Call();
            System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<int, PathLayer>> layerEnumerator = SortedListEnumerator.Invoke(item.Layers);
            try
            {
                while (SingletonHolder11810.Invoke(layerEnumerator))
                {
                    System.Collections.Generic.KeyValuePair<int, PathLayer> layerPair = InstanceHolder0902.Invoke(layerEnumerator);
                    int layerKey = InstanceHolder0775.Call(ref layerPair);
                    PathLayer layer = SingletonHolder63.Call(ref layerPair);
                    RowContext rowContext = new RowContext(record, depth, item, layerKey, layer);
                    // getSource is asked once per layer. A null source or text that fails the
                    // check sends the layer to the item walk further down.
                    IRecordSource source = StateHolder061.Invoke(getSource, rowContext);
                    string name;
                    PathLayer layerCopy;
                    CellWithInfo entry;
                    System.Collections.Generic.SortedDictionary<int, object>.Enumerator tableEnumerator;
                    System.Collections.Generic.KeyValuePair<int, object> tableEntry;
                    string key;
                    int slot;
                    if (source != null)
                    {
                        if (!SingletonHolder059.Call(source.GetText()))
                        {
                            // The text is read and checked again. If this second read fails, the
                            // layer is skipped entirely rather than walked.
                            name = source.GetText();
                            if (SingletonHolder059.Call(name))
                            {
                                continue;
                            }

                            // The first layer with a given name creates that name's entry from a
                            // clone of the cell and attaches this source to it. Later layers with
                            // the same name reuse the entry.
                            if (!AmberPort.Invoke(result, name))
                            {
                                CellWithInfo newEntry = new CellWithInfo();
                                PathEntryInit.Invoke(newEntry, item.Clone(EmbeddedPayload.ReadInt32(106792) != 0));
                                InstanceHolder1224.Invoke(newEntry, source);
                                entry = newEntry;
                                // The source number is formatted into the entry cell's Value only
                                // when it is at least the payload threshold, and only when the
                                // entry is first created.
                                if (source.GetNumber() >= EmbeddedPayload.ReadInt32(106796))
                                {
                                    SingletonHolder1254.Invoke(entry).Value = CellEvaluatorFunction.FormatValue(source.GetNumber());
                                }

                                SingletonHolder0694.Invoke(result, name, entry);
                            }

                            // Each name's counter starts at the payload start value the first time
                            // the name appears.
                            if (!JasperCache.Invoke(counters, name))
                            {
                                StateHolder013.Invoke(counters, name, EmbeddedPayload.ReadInt32(106800));
                            }

                            // The layer copy is extended with source table entries whose keys are
                            // above the payload bound. Keys already present as items are not
                            // overwritten, so existing items win.
                            layerCopy = layer.Clone();
                            tableEnumerator = SingletonHolder0702.Invoke(source.GetTable());
                            try
                            {
                                while (Holder114.Call(ref tableEnumerator))
                                {
                                    tableEntry = InstanceHolder054.Call(ref tableEnumerator);
                                    if (KeyOf.Call(ref tableEntry) > EmbeddedPayload.ReadInt32(106804) && !SingletonHolder1422.Invoke(layerCopy.Items, KeyOf.Call(ref tableEntry)))
                                    {
                                        // Each added cell records this layer's source key, the
                                        // table key and the table value.
                                        SingletonHolder0386.Invoke(layerCopy.Items, KeyOf.Call(ref tableEntry), new CellItem() { LayerIndex = layerKey, Index = KeyOf.Call(ref tableEntry), Value = ValueOf.Call(ref tableEntry) });
                                    }
                                }
                            }
                            finally
                            {
                                tableEnumerator.Dispose();
                            }

                            // The copy is numbered with the name's current counter, stored under
                            // it in the name's cell, and the counter then advances. Example: two
                            // layers named A and one named B give A slots start and start+step,
                            // and B slot start.
                            layerCopy.SetIndex(InstanceHolder0465.Invoke(counters, name));
                            System.Collections.Generic.SortedList<int, PathLayer> targetLayers = SingletonHolder1254.Invoke(SingletonHolder0703.Invoke(result, name)).Layers;
                            System.Collections.Generic.Dictionary<string, int> counterMap = counters;
                            key = name;
                            slot = InstanceHolder0465.Invoke(counterMap, key);
                            StateHolder013.Invoke(counterMap, key, slot + EmbeddedPayload.ReadInt32(106808));
                            SingletonHolder1419.Invoke(targetLayers, slot, layerCopy);
                            // continue skips the item walk, so a named layer's children are not
                            // searched for further names.
                            continue;
                        }
                    }

                    PathFinder.ColumnFilter filter = new PathFinder.ColumnFilter();
                    // groups collects, for each name, the entries returned by child recursions, in
                    // the order the children were visited.
                    System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<CellWithInfo>> groups = LunarVault.Call();
                    System.Collections.Generic.List<int> keptIndexes = SingletonHolder43.Call();
                    System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<int, CellItem>> itemEnumerator = InstanceHolder003.Invoke(layer.Items);
                    try
                    {
                        while (SingletonHolder11810.Invoke(itemEnumerator))
                        {
                            System.Collections.Generic.KeyValuePair<int, CellItem> itemPair = SingletonHolder1346.Invoke(itemEnumerator);
                            int itemKey = Holder077.Call(ref itemPair);
                            CellItem child = InstanceHolder076.Call(ref itemPair);
                            System.Collections.Generic.IEnumerable<int> keptSet = SingletonHolder0603.Invoke(getKeptIndexes, rowContext);
                            // This uses the same leaf and kept-key rule as FindMatchingPaths.
                            if (SingletonHolder37.Invoke(child.Layers) == 0 || System.Linq.Enumerable.Contains<int>(keptSet, itemKey))
                            {
                                MergeCellMarker.Invoke(keptIndexes, itemKey);
                            }
                            else
                            {
                                System.Collections.Generic.SortedDictionary<string, CellWithInfo> childResults = FindPathsByName(new RowContext(record, depth + EmbeddedPayload.ReadInt32(106812), child), getKeptIndexes, getRemovedIndexes, getSource);
                                // A child's map is merged only when its count is above the payload
                                // threshold.
                                if (childResults != null && InstanceHolder0412.Invoke(childResults) > EmbeddedPayload.ReadInt32(106816))
                                {
                                    System.Collections.Generic.SortedDictionary<string, CellWithInfo>.Enumerator childEnumerator = SingletonHolder0877.Invoke(childResults);
                                    try
                                    {
                                        while (SortedMoveNext.Call(ref childEnumerator))
                                        {
                                            System.Collections.Generic.KeyValuePair<string, CellWithInfo> childPair = StaticSelfHolder096.Call(ref childEnumerator);
                                            // A list is created the first time a name is seen, and
                                            // each child entry for that name is appended to it.
                                            if (!InstanceHolder1382.Invoke(groups, InstanceHolder0926.Call(ref childPair)))
                                            {
                                                NameMapSetter.Invoke(groups, InstanceHolder0926.Call(ref childPair), CellInfoListFactory.Call());
                                            }

                                            HarborSpool.Invoke(SingletonHolder1046.Invoke(groups, InstanceHolder0926.Call(ref childPair)), Holder012.Call(ref childPair));
                                        }
                                    }
                                    finally
                                    {
                                        childEnumerator.Dispose();
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        if (itemEnumerator != null)
                        {
                            SingletonHolder0096.Invoke(itemEnumerator);
                        }
                    }

                    // The layer produces output only if some child contributed a named group;
                    // leaves and kept keys alone produce nothing.
                    if (SingletonHolder822.Invoke(groups) != 0)
                    {
                        // The removed keys come from getRemovedIndexes for this layer. keptIndexes
                        // is then processed with the filter's ContainsIndex predicate, before any
                        // group layer is cloned from it.
                        filter.Indexes = SingletonHolder0603.Invoke(getRemovedIndexes, rowContext);
                        SingletonHolder1069.Invoke(keptIndexes, new System.Predicate<int>(filter.ContainsIndex));
                        System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<CellWithInfo>>.Enumerator groupEnumerator = SingletonHolder932.Invoke(groups);
                        try
                        {
                            while (StateHolder058.Call(ref groupEnumerator))
                            {
                                System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<CellWithInfo>> group = InstanceHolder0532.Call(ref groupEnumerator);
                                string groupName = PairName.Call(ref group);
                                // Groups whose name fails the text check are dropped.
                                if (!SingletonHolder059.Call(groupName))
                                {
                                    System.Collections.Generic.List<CellWithInfo> groupEntries = EntryListOfPair.Call(ref group);
                                    if (!AmberPort.Invoke(result, groupName))
                                    {
                                        System.Collections.Generic.SortedDictionary<string, CellWithInfo> target = result;
                                        string targetName = groupName;
                                        CellWithInfo groupEntry = new CellWithInfo();
                                        PathEntryInit.Invoke(groupEntry, item.Clone(EmbeddedPayload.ReadInt32(106820) != 0));
                                        // A new name's entry takes its info from the group entry
                                        // at the payload index.
                                        InstanceHolder1224.Invoke(groupEntry, SingletonHolder0693.Invoke(ItemAt.Invoke(groupEntries, EmbeddedPayload.ReadInt32(106824))));
                                        SingletonHolder0694.Invoke(target, targetName, groupEntry);
                                    }

                                    if (!JasperCache.Invoke(counters, groupName))
                                    {
                                        StateHolder013.Invoke(counters, groupName, EmbeddedPayload.ReadInt32(106828));
                                    }

                                    // Every name gets its own clone limited to keptIndexes, so the
                                    // kept items appear in each named group's layer.
                                    PathLayer groupLayer = layer.Clone(keptIndexes);
                                    System.Collections.Generic.List<CellWithInfo>.Enumerator entryEnumerator = SingletonHolder0263.Invoke(groupEntries);
                                    try
                                    {
                                        while (ListEnumeratorMoveNext.Call(ref entryEnumerator))
                                        {
                                            CellWithInfo groupItem = EntryListCurrent.Call(ref entryEnumerator);
                                            // Each grouped child's cell is stored in the layer
                                            // under that cell's Index.
                                            SingletonHolder0386.Invoke(groupLayer.Items, SingletonHolder1254.Invoke(groupItem).Index, SingletonHolder1254.Invoke(groupItem));
                                        }
                                    }
                                    finally
                                    {
                                        entryEnumerator.Dispose();
                                    }

                                    // This uses the same counters as the source path, so a name's
                                    // layers from both paths share one numbering sequence.
                                    groupLayer.SetIndex(InstanceHolder0465.Invoke(counters, groupName));
                                    System.Collections.Generic.SortedList<int, PathLayer> groupLayers = SingletonHolder1254.Invoke(SingletonHolder0703.Invoke(result, groupName)).Layers;
                                    System.Collections.Generic.Dictionary<string, int> groupCounters = counters;
                                    key = groupName;
                                    slot = InstanceHolder0465.Invoke(groupCounters, key);
                                    StateHolder013.Invoke(groupCounters, key, slot + EmbeddedPayload.ReadInt32(106832));
                                    SingletonHolder1419.Invoke(groupLayers, slot, groupLayer);
                                }
                            }
                        }
                        finally
                        {
                            groupEnumerator.Dispose();
                        }
                    }
                }
            }
            finally
            {
                if (layerEnumerator != null)
                {
                    SingletonHolder0096.Invoke(layerEnumerator);
                }
            }

            // An empty map becomes null, which the parent's null check uses to skip this child.
            if (InstanceHolder0412.Invoke(result) == 0)
            {
                return null;
            }

            return result;
        }
    }
}
#pragma warning restore 1591
#pragma warning restore 612
#pragma warning restore 672
#pragma warning restore 474
