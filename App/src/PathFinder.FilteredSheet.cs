/*
 * Builds a filtered sheet from a record in four passes. It filters the record with two criteria,
 * then indexes selected cells of the filtered rows under translated alias keys. Next it groups a
 * separately categorized copy of the record through a borrowed spreadsheet control and, for each
 * group whose second value names an indexed cell, appends a computed layer after that cell's last
 * row. Finally it replaces the result's Rows with a fixed header map and returns the result.
 */
namespace App
{
    public static partial class PathFinder
    {
        public static RecordItem ComputeFilteredSheet(this RecordItem record, CellItem cell, int startIndex)
        {
            CellItem keyCell = default, layerCell = default;
            string mappedKey = default;
            CellItem targetCell = default;
            {
                RecordItem sourceRecord = record;
                CellItem sourceCell = cell;
                int sourceIndex = startIndex;
                // Both criteria go into one list, so ApplyOperations applies an equality filter
                // and a contains filter together to the same record, cell and start index.
                System.Collections.Generic.List<ColumnInfo2> criteria = Lists.Create();
                InstanceHolder0222.Invoke(criteria, Filter.Equals.Create());
                InstanceHolder0222.Invoke(criteria, Filter.Contains2.Create());
                RecordItem result = ApplyOperations(sourceRecord, sourceCell, sourceIndex, criteria);
                // A null result, a null root or an empty root skips every later pass, including
                // the header assignment, so callers may get back null or a result without headers.
                if ((object)result == null || (object)result.Root == null || SingletonHolder37.Invoke(result.Root.Rows) == 0)
                {
                    return result;
                }
                // Filled below and read during grouping; it holds the cells whose row collections
                // receive the appended layers.
                System.Collections.Generic.Dictionary<string, CellItem> cellsByKey = InstanceHolder0473.Create();
                System.Collections.Generic.Dictionary<string, string> keyMap = SingletonHolder174.Create();
                System.Collections.Generic.Dictionary<string, string> aliases;
                {
                    // Each translated key maps to a translated target key; a row whose key cell
                    // text matches a key here is indexed under the mapped value instead of its own
                    // text.
                    string firstKey = Translate(ResourceStrings.GetString(9927));
                    SingletonHolder0755.Invoke(keyMap, firstKey, Translate(ResourceStrings.GetString(234588)));
                    string secondKey = Translate(ResourceStrings.GetString(9946));
                    SingletonHolder0755.Invoke(keyMap, secondKey, Translate(ResourceStrings.GetString(234621)));
                    string thirdKey = Translate(ResourceStrings.GetString(9959));
                    SingletonHolder0755.Invoke(keyMap, thirdKey, Translate(ResourceStrings.GetString(234654)));
                    aliases = keyMap;
                }
                System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<int, PathLayer>> layerEnumerator = SortedListEnumerator.Invoke(result.Root.Rows);
                System.Collections.Generic.KeyValuePair<int, PathLayer> layerEntry;
                PathLayer layer;
                string keyText;
                try
                {
                    // The enumerator is driven by hand with try/finally, which gives the same
                    // disposal guarantee as a foreach loop.
                    while (SingletonHolder11810.Invoke(layerEnumerator))
                    {
                        layerEntry = InstanceHolder0902.Invoke(layerEnumerator);
                        layer = SingletonHolder63.Create(ref layerEntry);
                        // A row is indexed only if it has a key cell holding a string, a second
                        // cell whose row count exceeds the stored threshold, and a key present in
                        // the alias map; rows failing any test are skipped silently.
                        if (SingletonHolder87.Invoke(layer.Cells, EmbeddedPayload.ReadInt32(106920), ref keyCell))
                        {
                            keyText = keyCell.Value as string;
                            if (keyText != null)
                            {
                                if (SingletonHolder87.Invoke(layer.Cells, EmbeddedPayload.ReadInt32(106924), ref layerCell))
                                {
                                    if (SingletonHolder37.Invoke(layerCell.Rows) > EmbeddedPayload.ReadInt32(106928) &&
                                        DictionaryReader.Invoke(aliases, keyText, ref mappedKey))
                                    {
                                        // The stored cell is the one from the filtered result, and
                                        // its Rows collection is the same object that later
                                        // appends go into, so those rows end up inside the
                                        // returned result.
                                        FrostPivot.Invoke(cellsByKey, mappedKey, layerCell);
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // Disposal runs even when a lookup throws part way through the rows.
                    if (layerEnumerator != null)
                    {
                        SingletonHolder0096.Invoke(layerEnumerator);
                    }
                }
                // The default categorizer is cloned before its settings change, so the shared
                // default instance keeps its own settings.
                ReportCategorizer categorizer = (ReportCategorizer.Default.Clone() as ReportCategorizer);
                InstanceHolder0573.Invoke(categorizer.Settings, EmbeddedPayload.ReadInt32(106932), ResourceStrings.GetString(234689));
                // Grouping starts again from the original record, cell and start index rather than
                // from the filtered result; the two passes meet only through cellsByKey.
                RecordItem grouped = ApplyGroupCriteria(record, cell, startIndex, categorizer);
                // When the grouped record has too few rows, no spreadsheet control is acquired and
                // the result keeps only its filtered rows.
                if (SingletonHolder37.Invoke(grouped.Root.Rows) > EmbeddedPayload.ReadInt32(106936))
                {
                    // The handle from Acquire is the only thing Release needs, so it must be kept
                    // until the finally block below.
                    int controlHandle = SpreadsheetHost.Acquire(out DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheet);
                    try
                    {
                        Load(new CellValueBinding(grouped, grouped.Root), spreadsheet);
                        // The grouped record is loaded into the control, read back as rows and
                        // grouped by the value that the cached selector picks from each row.
                        System.Collections.Generic.IEnumerator<System.Linq.IGrouping<string, VtInfo>> groupEnumerator = StaticSelfHolder023.Invoke(System.Linq.Enumerable.GroupBy<VtInfo, string>(ReadSheetRows(spreadsheet), DelegateCache.Instance.SelectCellValue));
                        try
                        {
                            while (SingletonHolder11810.Invoke(groupEnumerator))
                            {
                                System.Linq.IGrouping<string, VtInfo> group = SingletonHolder0654.Invoke(groupEnumerator);

                                string groupKey = GroupKeyReader.Invoke(group);
                                // ElementAt throws ArgumentOutOfRangeException when a group has
                                // fewer items than the stored index, so every group must reach
                                // both positions read here.
                                string firstValue = SingletonHolder0936.Invoke(System.Linq.Enumerable.ElementAt(group, EmbeddedPayload.ReadInt32(106940)));
                                string secondValue = SingletonHolder0905.Invoke(System.Linq.Enumerable.ElementAt(group, EmbeddedPayload.ReadInt32(106944)));
                                // Groups whose second value has no indexed cell produce no output;
                                // the first value and group key are then discarded.
                                if (KeyedCellLookup.Invoke(cellsByKey, secondValue, ref targetCell))
                                {
                                    System.Text.StringBuilder firstBuilder = BirchLedger.Create(ResourceStrings.GetString(8252));
                                    System.Text.StringBuilder secondBuilder = BirchLedger.Create(ResourceStrings.GetString(8252));
                                    System.Collections.Generic.IEnumerator<VtInfo> itemEnumerator = GraniteVault.Invoke(group);
                                    try
                                    {
                                        while (SingletonHolder11810.Invoke(itemEnumerator))
                                        {
                                            VtInfo item = HarborRelay.Invoke(itemEnumerator);
                                            // Each item is located in the target cell's rows by
                                            // four of its own fields; items whose index falls
                                            // below the stored minimum add nothing to either
                                            // builder.
                                            int rowIndex = FindRowIndex(targetCell, InstanceHolder0556.Invoke(item), InstanceHolder0774.Invoke(item), InstanceHolder1254.Invoke(item), SingletonHolder0274.Invoke(item));
                                            if (rowIndex >= EmbeddedPayload.ReadInt32(106948))
                                            {
                                                // Both builders receive the same stringified
                                                // cumulative value with the found row index, each
                                                // under its own format string and its own row
                                                // offset, so the two texts stay parallel item for
                                                // item.
                                                System.Text.StringBuilder firstAppend = SingletonHolder0166.Invoke(firstBuilder, ResourceStrings.GetString(234706), ObjectStringifier.Stringify(MainCumulativeReader.Invoke(item)), rowIndex + EmbeddedPayload.ReadInt32(106952));
                                                System.Text.StringBuilder secondAppend = SingletonHolder0166.Invoke(secondBuilder, ResourceStrings.GetString(234725), ObjectStringifier.Stringify(MainCumulativeReader.Invoke(item)), rowIndex + EmbeddedPayload.ReadInt32(106956));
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
                                    // The trim position is computed from each builder's current
                                    // length, so it always counts back from the end of whatever
                                    // text was appended.
                                    System.Text.StringBuilder firstTrimmed = BuilderTrimmer.Invoke(firstBuilder, SingletonHolder0697.Invoke(firstBuilder) - EmbeddedPayload.ReadInt32(106960), EmbeddedPayload.ReadInt32(106964));
                                    System.Text.StringBuilder secondTrimmed = BuilderTrimmer.Invoke(secondBuilder, SingletonHolder0697.Invoke(secondBuilder) - EmbeddedPayload.ReadInt32(106968), EmbeddedPayload.ReadInt32(106972));
                                    // A layer is added only if both builders still hold text after
                                    // trimming, which in practice means at least one item in the
                                    // group was found.
                                    if (SingletonHolder0697.Invoke(firstBuilder) != 0 && SingletonHolder0697.Invoke(secondBuilder) != 0)
                                    {
                                        // Last throws on an empty sequence, so the target cell
                                        // must already have at least one row; new rows are keyed
                                        // after the highest existing key, because SortedList keeps
                                        // its keys in ascending order.
                                        int lastRow = System.Linq.Enumerable.Last(SortedListKeys.Invoke(targetCell.Rows));
                                        System.Collections.Generic.SortedList<int, PathLayer> rows = targetCell.Rows;
                                        // With a last key of 40, the new layer is stored under 40
                                        // plus the stored offset, which places it after every
                                        // existing row.
                                        int newRow = lastRow + EmbeddedPayload.ReadInt32(106976);
                                        PathLayer newLayer = new PathLayer();
                                        PathLayer layerTarget = newLayer;
                                        System.Collections.Generic.SortedList<int, CellItem> cells = SingletonHolder1343.Create();
                                        // Every cell's Row is lastRow plus a stored offset, and
                                        // its column and list key come from stored values; the
                                        // group key, first value, a stored number, a fixed text,
                                        // both builder texts, three values built from resource
                                        // text and row numbers, and the second value fill the
                                        // layer in that order.
                                        SingletonHolder0386.Invoke(cells, EmbeddedPayload.ReadInt32(106980), new CellItem() { Row = lastRow + EmbeddedPayload.ReadInt32(106984), Column = EmbeddedPayload.ReadInt32(106988), Value = groupKey });
                                        SingletonHolder0386.Invoke(cells, EmbeddedPayload.ReadInt32(106992), new CellItem() { Row = lastRow + EmbeddedPayload.ReadInt32(106996), Column = EmbeddedPayload.ReadInt32(107000), Value = firstValue });
                                        SingletonHolder0386.Invoke(cells, EmbeddedPayload.ReadInt32(107004), new CellItem() { Row = lastRow + EmbeddedPayload.ReadInt32(107008), Column = EmbeddedPayload.ReadInt32(107012), Value = EmbeddedPayload.ReadDouble(107016) });
                                        SingletonHolder0386.Invoke(cells, EmbeddedPayload.ReadInt32(107024), new CellItem() { Row = lastRow + EmbeddedPayload.ReadInt32(107028), Column = EmbeddedPayload.ReadInt32(107032), Value = ResourceStrings.GetString(46703) });
                                        SingletonHolder0386.Invoke(cells, EmbeddedPayload.ReadInt32(107036), new CellItem() { Row = lastRow + EmbeddedPayload.ReadInt32(107040), Column = EmbeddedPayload.ReadInt32(107044), Value = InstanceHolder1045.Invoke(firstBuilder) });
                                        SingletonHolder0386.Invoke(cells, EmbeddedPayload.ReadInt32(107048), new CellItem() { Row = lastRow + EmbeddedPayload.ReadInt32(107052), Column = EmbeddedPayload.ReadInt32(107056), Value = InstanceHolder1045.Invoke(secondBuilder) });
                                        SingletonHolder0386.Invoke(cells, EmbeddedPayload.ReadInt32(107060), new CellItem() { Row = lastRow + EmbeddedPayload.ReadInt32(107064), Column = EmbeddedPayload.ReadInt32(107068), Value = InstanceHolder1312.Create(ResourceStrings.GetString(15748), lastRow + EmbeddedPayload.ReadInt32(107072)) });
                                        SingletonHolder0386.Invoke(cells, EmbeddedPayload.ReadInt32(107076), new CellItem() { Row = lastRow + EmbeddedPayload.ReadInt32(107080), Column = EmbeddedPayload.ReadInt32(107084), Value = InstanceHolder1312.Create(ResourceStrings.GetString(234744), lastRow + EmbeddedPayload.ReadInt32(107088)) });
                                        SingletonHolder0386.Invoke(cells, EmbeddedPayload.ReadInt32(107092), new CellItem() { Row = lastRow + EmbeddedPayload.ReadInt32(107096), Column = EmbeddedPayload.ReadInt32(107100), Value = InstanceHolder1312.Create(ResourceStrings.GetString(234803), lastRow + EmbeddedPayload.ReadInt32(107104)) });
                                        SingletonHolder0386.Invoke(cells, EmbeddedPayload.ReadInt32(107108), new CellItem() { Row = lastRow + EmbeddedPayload.ReadInt32(107112), Column = EmbeddedPayload.ReadInt32(107116), Value = secondValue });
                                        layerTarget.Items = cells;
                                        // Adding into targetCell.Rows changes the collection held
                                        // by the filtered result, so the new layer is part of the
                                        // record returned below.
                                        SingletonHolder1419.Invoke(rows, newRow, newLayer);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            if (groupEnumerator != null)
                            {
                                SingletonHolder0096.Invoke(groupEnumerator);
                            }
                        }
                    }
                    finally
                    {
                        // Release runs whether loading, grouping or appending throws, so the
                        // control is never held past this method.
                        SpreadsheetHost.Release(controlHandle);
                    }
                }
                RecordItem target = result;
                // A new map is built here, so anything previously held in the result's Rows is
                // dropped, not merged.
                System.Collections.Generic.Dictionary<int, string[]> headers = HeaderMapFactory.Create();
                System.Collections.Generic.Dictionary<int, string[]> headerMap = headers;
                int headerKey = EmbeddedPayload.ReadInt32(107120);
                // Three slots stay empty and six carry translated resource text; they all sit
                // under one header key.
                string[] headerTexts = new string[EmbeddedPayload.ReadInt32(107124)];
                headerTexts[EmbeddedPayload.ReadInt32(107128)] = "";
                headerTexts[EmbeddedPayload.ReadInt32(107132)] = "";
                headerTexts[EmbeddedPayload.ReadInt32(107136)] = "";
                headerTexts[EmbeddedPayload.ReadInt32(107140)] = Translate(ResourceStrings.GetString(9525));
                headerTexts[EmbeddedPayload.ReadInt32(107144)] = Translate(ResourceStrings.GetString(234824));
                headerTexts[EmbeddedPayload.ReadInt32(107148)] = Translate(ResourceStrings.GetString(234839));
                headerTexts[EmbeddedPayload.ReadInt32(107152)] = Translate(ResourceStrings.GetString(234862));
                headerTexts[EmbeddedPayload.ReadInt32(107156)] = Translate(ResourceStrings.GetString(234879));
                headerTexts[EmbeddedPayload.ReadInt32(107160)] = Translate(ResourceStrings.GetString(234904));
                FilterCellMarker.Invoke(headerMap, headerKey, headerTexts);
                // Only the top-level Rows is replaced; the root's rows, including any appended
                // layers, are left as they are.
                target.Rows = headers;
                return result;
            }
        }
    }
}
