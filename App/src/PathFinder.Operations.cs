/*
 * Applies an ordered list of report operations to a record, dispatching each one by its runtime
 * type to a row filter, a grouping step or a cell text rewrite. Each step compiles string criteria
 * expressions into delegates, works on a clone of the incoming record and returns that clone. The
 * rewrite step walks a cloned cell tree recursively and replaces text in string leaf cells.
 * Selector delegates are cached in static fields of `PathFinder.DelegateCache` the first time they
 * are needed. `ApplyOperations` feeds each step's result and cell into the next step, and stops
 * early when a step yields nothing usable.
 */
using DevExpress.XtraReports.Parameters;
using DevExpress.Spreadsheet;
using System.Collections.Generic;
using DimensionX.Entity.Report;
using DevExpress.XtraReports.UI;
using DevExpress.Data.Filtering;
using G = global::System.Drawing;
using System;
using System.Collections;
using System.Security.Cryptography;
using DevExpress.XtraEditors;

namespace App
{
    public static partial class PathFinder
    {
        /// <summary>
        /// Walks every layer of the context's cell in ascending key order, because `Rows` is a
        /// `SortedList`. Child cells with a zero row measure and a string value are rewritten in
        /// place. Every other child is recursed into at a deeper level, and the change counts from
        /// those calls are added to this call's count.
        /// </summary>
        private static int CountUpdatedCells(CellContext context, System.Func<CellContext, string> textSelector, System.Func<CellContext, string> descriptionSelector, bool replaceAll)
        {
            RecordItem record = CellDetailsRowReader.Invoke(context);
            CellItem cell = InstanceHolder103.Invoke(context);
            int level = SingletonHolder0332.Invoke(context);
            // The count starts from a stored value rather than a literal zero, so each recursive
            // call also contributes its starting value.
            int count = EmbeddedPayload.ReadInt32(106836);
            System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<int, PathLayer>> layers = SortedListEnumerator.Invoke(cell.Rows);
            // The `finally` blocks pass each non-null enumerator to the same helper on every exit,
            // including the `continue` paths and exceptions.
            try
            {
                while (SingletonHolder11810.Invoke(layers))
                {
                    System.Collections.Generic.KeyValuePair<int, PathLayer> layerEntry = InstanceHolder0902.Invoke(layers);
                    int layerKey = InstanceHolder0775.Call(ref layerEntry);
                    var cells = InstanceHolder003.Invoke(SingletonHolder63.Call(ref layerEntry).Cells);
                    try
                    {
                        while (SingletonHolder11810.Invoke(cells))
                        {
                            var cellEntry = SingletonHolder1346.Invoke(cells);
                            Holder077.Call(ref cellEntry);
                            CellItem child = InstanceHolder076.Call(ref cellEntry);
                            string value;
                            CellContext childContext;
                            string search, replacement, updated;
                            // Leaf case: a child whose rows measure zero and whose value is a
                            // string. A non-string value with no rows falls through to the
                            // recursive call below.
                            if (SingletonHolder37.Invoke(child.Rows) == 0)
                            {
                                value = child.Value as string;
                                if (value != null)
                                {
                                    // This four-argument context carries both the parent cell and
                                    // the child, so the selectors can read either when they build
                                    // the search and replacement text.
                                    childContext = new CellContext(record, level, cell, child);
                                    // The search text and replacement are computed per cell, so
                                    // different leaves can be searched for different text.
                                    search = InstanceHolder079.Invoke(textSelector, childContext);
                                    replacement = InstanceHolder079.Invoke(descriptionSelector, childContext);
                                    if (SingletonHolder059.Call(search))
                                    {
                                        // When this check on the search text holds, the leaf is
                                        // left unchanged and adds nothing to the count.
                                        continue;
                                    }

                                    // `replaceAll` chooses which of the two replacement helpers
                                    // produces the new text.
                                    updated = replaceAll ? SingletonHolder124.Call(value, search, replacement) : InstanceHolder1044.Invoke(value, search, replacement);
                                    // The increment depends on whether the text actually changed.
                                    // `Value` is reassigned either way.
                                    count += TextInequality.Call(value, updated) ? EmbeddedPayload.ReadInt32(106844) : EmbeddedPayload.ReadInt32(106840);
                                    child.Value = updated;
                                    continue;
                                }
                            }

                            // The level grows by a fixed step on each recursion. This
                            // three-argument context omits the parent cell.
                            int nested = CountUpdatedCells(new CellContext(record, level + EmbeddedPayload.ReadInt32(106848), child), textSelector, descriptionSelector, replaceAll);
                            count += nested;
                        }
                    }
                    finally
                    {
                        if (cells != null)
                        {
                            SingletonHolder0096.Invoke(cells);
                        }
                    }
                }
            }
            finally
            {
                if (layers != null)
                {
                    SingletonHolder0096.Invoke(layers);
                }
            }

            return count;
        }

        /// <summary>
        /// Types are checked in this order. Any other operation type returns the same record
        /// instance, not a clone.
        /// </summary>
        private static RecordItem ApplyOperation(RecordItem record, CellItem cell, int level, ColumnInfo2 operation)
        {
            if (operation is FilterDefinition)
            {
                return ApplyRowFilter(record, cell, level, operation as FilterDefinition);
            }

            if (operation is ReportCategorizer)
            {
                return ApplyGroupCriteria(record, cell, level, operation as ReportCategorizer);
            }

            if (operation is ArchiveNode)
            {
                return ApplyCellFormat(record, cell, level, operation as ArchiveNode);
            }

            return record;
        }

        /// <summary>
        /// Compiles the filter expression into a predicate over `RptRowDetails`. It then searches
        /// the original record's rows for the first matching cell and makes it the cell of a cloned
        /// record.
        /// </summary>
        public static RecordItem ApplyRowFilter(this RecordItem record, CellItem cell, int level, FilterDefinition filter)
        {
            RowDetailsFilter rowFilter = new RowDetailsFilter();
            DevExpress.Data.Filtering.CriteriaOperator criteria = SingletonHolder134.Call(filter.Expression, System.Array.Empty<object>());
            rowFilter.Predicate = CriteriaCompiler.ToPredicate<DimensionX.Entity.Report.RptRowDetails>(criteria, CriteriaCompilerDescriptor.Get<DimensionX.Entity.Report.RptRowDetails>());
            System.Func<RowContext, bool> matches = new System.Func<RowContext, bool>(rowFilter.Matches);
            // The selector is created once and stored in the static cache, so later calls reuse
            // the same delegate.
            System.Func<RowContext, System.Collections.Generic.IEnumerable<int>> rowSelector = PathFinder.DelegateCache.RowIndexSelector;
            if (rowSelector == null)
            {
                rowSelector = new System.Func<RowContext, System.Collections.Generic.IEnumerable<int>>(PathFinder.DelegateCache.Instance.SelectRowIndexes);
                PathFinder.DelegateCache.RowIndexSelector = rowSelector;
            }

            System.Func<RowContext, System.Collections.Generic.IEnumerable<int>> indexSelector = rowSelector;
            RecordItem result = record.Clone(EmbeddedPayload.ReadInt32(106852) != 0);
            // The search runs on the original record, not the clone. If nothing matches, the clone
            // keeps whatever cell it received from `Clone`.
            CellItem match = FindFirstCell(new RowContext(record, level, cell), indexSelector, matches);
            if (match != null)
            {
                result.Cell = match;
            }

            return result;
        }

        /// <summary>
        /// Builds a row builder from the categorizer's getter, setter and per-key expressions,
        /// collects groups keyed by string, and adds one new row layer per group to the cloned
        /// record's cell.
        /// </summary>
        public static RecordItem ApplyGroupCriteria(this RecordItem record, CellItem cell, int level, ReportCategorizer categorizer)
        {
            DelegateCache2 rowBuilder = new DelegateCache2();
            rowBuilder.Getter = SingletonHolder64.Call(SingletonHolder134.Call(categorizer.Expression, System.Array.Empty<object>()), CriteriaCompilerDescriptor.Get<DimensionX.Entity.Report.RptRowDetails>());
            rowBuilder.Setter = SingletonHolder64.Call(SingletonHolder134.Call(categorizer.TargetExpression, System.Array.Empty<object>()), CriteriaCompilerDescriptor.Get<DimensionX.Entity.Report.RptRowDetails>());
            rowBuilder.GettersByKey = Holder051.Call();
            foreach (System.Collections.Generic.KeyValuePair<int, string> keyEntry in categorizer.KeyExpressions)
            {
                System.Collections.Generic.KeyValuePair<int, string> entry = keyEntry;
                // Each key expression is compiled against `RptRowDetails` and stored under its
                // integer key.
                DictionaryAdd.Invoke(rowBuilder.GettersByKey, SingletonHolder1094.Call(ref entry), SingletonHolder64.Call(SingletonHolder134.Call(EntryValue.Call(ref entry), System.Array.Empty<object>()), CriteriaCompilerDescriptor.Get<DimensionX.Entity.Report.RptRowDetails>()));
            }

            // Value getters are kept apart from the row builder and are only used when the
            // per-group cells are filled in below.
            System.Collections.Generic.Dictionary<int, System.Func<object, object>> valueGetters = Holder051.Call();
            foreach (System.Collections.Generic.KeyValuePair<int, string> valueEntry in categorizer.ValueExpressions)
            {
                System.Collections.Generic.KeyValuePair<int, string> entry = valueEntry;
                DictionaryAdd.Invoke(valueGetters, SingletonHolder1094.Call(ref entry), SingletonHolder64.Call(SingletonHolder134.Call(EntryValue.Call(ref entry), System.Array.Empty<object>()), CriteriaCompilerDescriptor.Get<DimensionX.Entity.Report.RptRowDetails>()));
            }

            System.Func<RowContext, IRecordSource> buildRow = new System.Func<RowContext, IRecordSource>(rowBuilder.BuildRow);
            // Uses the same lazy static caching as the merged selector below, written in the `??`
            // form.
            System.Func<RowContext, System.Collections.Generic.IEnumerable<int>> columnSelector = PathFinder.DelegateCache.ColumnIndexSelector ?? (PathFinder.DelegateCache.ColumnIndexSelector = new System.Func<RowContext, System.Collections.Generic.IEnumerable<int>>(PathFinder.DelegateCache.Instance.SelectColumnIndexes));
            System.Func<RowContext, System.Collections.Generic.IEnumerable<int>> mergedSelector = PathFinder.DelegateCache.MergedIndexSelector;
            if (mergedSelector == null)
            {
                mergedSelector = new System.Func<RowContext, System.Collections.Generic.IEnumerable<int>>(PathFinder.DelegateCache.Instance.SelectMergedIndexes);
                PathFinder.DelegateCache.MergedIndexSelector = mergedSelector;
            }

            System.Func<RowContext, System.Collections.Generic.IEnumerable<int>> mergedIndexes = mergedSelector;
            RecordItem result = record.Clone(EmbeddedPayload.ReadInt32(106856) != 0);
            // The clone keeps the first index, while its last index is shifted by a fixed step.
            result.SetRange(record.FirstIndex, record.LastIndex + EmbeddedPayload.ReadInt32(106860));
            result.Cell.Value = CellEvaluatorFunction.FormatValue(EmbeddedPayload.ReadInt32(106864));
            // Groups are gathered from the original record. The `SortedDictionary` uses the
            // default string comparer, so groups come out in that key order.
            System.Collections.Generic.SortedDictionary<string, CellWithInfo> groups = FindPathsByName(new RowContext(record, level, cell), columnSelector, mergedIndexes, buildRow);
            // Layers are built only when there are more groups than the stored threshold.
            // Otherwise the clone is returned with just its range and value changed.
            if (groups != null && InstanceHolder0412.Invoke(groups) > EmbeddedPayload.ReadInt32(106868))
            {
                int rowIndex = EmbeddedPayload.ReadInt32(106872);
                foreach (System.Collections.Generic.KeyValuePair<string, CellWithInfo> groupEntry in groups)
                {
                    System.Collections.Generic.KeyValuePair<string, CellWithInfo> group = groupEntry;
                    PathLayer layer = new PathLayer();
                    CellWithInfo info = Holder012.Call(ref group);
                    RowResult details = SingletonHolder0693.Invoke(info) as RowResult;
                    // The group's own cell goes into the new layer under a fixed column key, and
                    // its row and column indexes are then overwritten to match that position.
                    SingletonHolder0386.Invoke(layer.Cells, EmbeddedPayload.ReadInt32(106876), SingletonHolder1254.Invoke(info));
                    SingletonHolder1254.Invoke(info).RowIndex = rowIndex;
                    SingletonHolder1254.Invoke(info).ColumnIndex = EmbeddedPayload.ReadInt32(106880);
                    DetailsIndexSetter.Invoke(details.GetDetails(), rowIndex);
                    InstanceHolder1102.Invoke(details.GetDetails(), EmbeddedPayload.ReadInt32(106884));
                    foreach (System.Collections.Generic.KeyValuePair<int, System.Func<object, object>> getterEntry in valueGetters)
                    {
                        System.Collections.Generic.KeyValuePair<int, System.Func<object, object>> getter = getterEntry;
                        // Only getters whose keys are at or above a lower bound, and not equal to
                        // one excluded key, add a cell. Each such cell takes the getter's result
                        // on the group's details.
                        if (PairKey.Call(ref getter) >= EmbeddedPayload.ReadInt32(106888))
                        {
                            if (PairKey.Call(ref getter) != EmbeddedPayload.ReadInt32(106892))
                            {
                                SingletonHolder0386.Invoke(layer.Cells, PairKey.Call(ref getter), new CellItem(){RowIndex = rowIndex, ColumnIndex = PairKey.Call(ref getter), Value = SingletonHolder065.Invoke(SingletonHolder12910.Call(ref getter), details.GetDetails())});
                            }
                        }
                    }

                    // The layer is stored under the current row index, and the index then advances
                    // by a fixed step, so successive groups get increasing row keys.
                    System.Collections.Generic.SortedList<int, PathLayer> rows = result.Cell.Rows;
                    int currentRow = rowIndex;
                    rowIndex = currentRow + EmbeddedPayload.ReadInt32(106896);
                    SingletonHolder1204.Invoke(rows, currentRow, layer);
                }
            }

            return result;
        }

        /// <summary>
        /// Compiles text and description expressions against `RptCellDetails` rather than row
        /// details. It then rewrites string leaves in a clone of the given cell and returns a
        /// cloned record that holds that clone.
        /// </summary>
        public static RecordItem ApplyCellFormat(this RecordItem record, CellItem cell, int level, ArchiveNode node)
        {
            CellTextReader reader = new CellTextReader();
            DevExpress.Data.Filtering.CriteriaOperator textCriteria = SingletonHolder134.Call(node.TextExpression, System.Array.Empty<object>());
            reader.textGetter = SingletonHolder64.Call(textCriteria, CriteriaCompilerDescriptor.Get<DimensionX.Entity.Report.RptCellDetails>());
            // The delegate is bound to `reader` itself, so it reads the getter fields at call
            // time. Creating it before `descriptionGetter` is assigned therefore still works.
            System.Func<CellContext, string> readText = new System.Func<CellContext, string>(reader.ReadText);
            DevExpress.Data.Filtering.CriteriaOperator descriptionCriteria = SingletonHolder134.Call(node.DescriptionExpression, System.Array.Empty<object>());
            reader.descriptionGetter = SingletonHolder64.Call(descriptionCriteria, CriteriaCompilerDescriptor.Get<DimensionX.Entity.Report.RptCellDetails>());
            System.Func<CellContext, string> readDescription = new System.Func<CellContext, string>(reader.ReadDescription);
            RecordItem result = record.Clone(EmbeddedPayload.ReadInt32(106900) != 0);
            // Cloning the cell keeps the caller's cell tree unchanged by the in-place rewrites.
            CellItem copy = cell.Clone(EmbeddedPayload.ReadInt32(106904) != 0);
            // The change count is discarded; only the rewritten `copy` is used.
            CountUpdatedCells(new CellContext(record, level, copy), readText, readDescription, node.ReplaceAll);
            result.Cell = copy;
            return result;
        }

        /// <summary>
        /// Runs the operations in list order, each on the previous result. An empty list returns
        /// the same record instance.
        /// </summary>
        public static RecordItem ApplyOperations(this RecordItem record, CellItem cell, int level, System.Collections.Generic.List<ColumnInfo2> operations)
        {
            if (InstanceHolder1226.Invoke(operations) == 0)
            {
                return record;
            }

            RecordItem current = record;
            for (int index = EmbeddedPayload.ReadInt32(106908); index < InstanceHolder1226.Invoke(operations); index += EmbeddedPayload.ReadInt32(106916))
            {
                var operation = InstanceHolder085.Invoke(operations, index);
                // Only the first operation uses the caller's cell and level. Later ones take the
                // previous result's cell and a fixed level.
                current = index == 0 ? ApplyOperation(current, cell, level, operation) : ApplyOperation(current, current.Cell, EmbeddedPayload.ReadInt32(106912), operation);
                // The chain stops and returns the current result when it is null, has no cell, or
                // its cell's rows measure zero. That result may be null.
                if (current != null)
                {
                    if (current.Cell != null)
                    {
                        if (SingletonHolder37.Invoke(current.Cell.Rows) != 0)
                        {
                            continue;
                        }
                    }
                }

                return current;
            }

            // Reached only after every operation ran and the last result's cell still had rows.
            return current;
        }
    }
}
