/*
 * Walks a tree of CellItem objects, where each cell holds Layers and each layer holds Cells, to
 * find leaf cells whose string value matches search criteria. Each match is returned as a
 * ChildItem that records the chain of cells leading to it. CollectFormulas parses qualifying leaf
 * formulas with a formula engine leased from SpreadsheetHost, then matches on either a function
 * argument or a single-cell reference, depending on mode. CollectFormulaRows instead tests leaf
 * text against several search strings and groups the results by string. Both recurse into cells
 * that have layers, extending a clone of the parent path with the child before descending.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Collections;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet.Formulas;
using DevExpress.Office.Utils;

using DevExpress.Data;
using DevExpress.Data.Filtering;
using System.Data.SqlClient;
using Newtonsoft.Json;
using SystemCommunicator.DAO;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace App
{
    public static partial class PathFinder
    {
        private static List<ChildItem> CollectFormulas(CellItem cell, ChildItem parent,
            PageKind mode, string searchText, string searchDetail = null)
        {
            // A single variable is reused for every leaf; each Acquire call overwrites it through
            // its out parameter.
            SpreadsheetControl spreadsheet = default(SpreadsheetControl);
            var result = new List<ChildItem>();


            foreach (var layerEntry in cell.Layers)
            {
                foreach (var cellEntry in layerEntry.Value.Cells)
                {
                    var childCell = cellEntry.Value;
                    // This check runs before the leaf test, so a non-leaf cell whose value is not
                    // a string is skipped along with its whole subtree.
                    if (!(childCell.Value is string formula))
                        continue;


                    // Likewise, a cell whose value lacks the required prefix is neither parsed nor
                    // descended into, even when it has layers.
                    if (!SingletonHolder0752.StartsWith(formula, ResourceStrings.GetString(8252)))
                        continue;


                    // Every path inside the try ends in continue, so a leaf cell never reaches the
                    // recursion below.
                    if (SingletonHolder37.Invoke(childCell.Layers) == 0)
                    {
                        // The lease is assigned before the try so the finally block can read it
                        // even if Acquire throws.
                        var lease = EmbeddedPayload.ReadInt32(107312);
                        try
                        {
                            lease = SpreadsheetHost.Acquire(out spreadsheet);
                            var formulaEngine = Holder065.Invoke(WorkbookAccessor.Invoke(spreadsheet));
                            ExpressionContext context = SingletonHolder732.Create(EmbeddedPayload.ReadInt32(107316), 
                                EmbeddedPayload.ReadInt32(107320), SingletonHolder1417.Invoke(SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(spreadsheet))
                                , EmbeddedPayload.ReadInt32(107324)));
                            // The parsed expression is walked by the visitor, which gathers the
                            // data that both modes test.
                            ParsedExpression expression = Marker026.Invoke(formulaEngine, formula);

                            var visitor = new FunctionExpressionVisitor();
                            InstanceHolder0386.Invoke(SingletonHolder1233.Invoke(expression), visitor);


                            if (mode == default(PageKind))
                            {
                                // In the default mode, the collection read from the visitor must
                                // have more items than the threshold, and the item at the fixed
                                // index must equal searchText; otherwise the leaf adds nothing.
                                if (DuneRack.Count(InstanceHolder0514.Invoke(visitor)) <= EmbeddedPayload.ReadInt32(107332) ||
                                    !StringEquality.AreEqual(InstanceHolder139.GetAt(InstanceHolder0514.Invoke(visitor), EmbeddedPayload.ReadInt32(107336)), searchText))
                                {
                                    continue;
                                }


                                // The match is a clone of the parent path with a clone of this
                                // leaf appended, so the caller's path object is left unchanged.
                                var match = parent.Clone();
                                SingletonHolder0012.Invoke(match.Cells, childCell.Clone(EmbeddedPayload.ReadInt32(107340) != 0));

                                result.Add(match);

                                continue;
                            }

                            // In this mode, a match needs a single-cell reference whose name
                            // equals searchText. The detail must also match unless searchDetail is
                            // empty, so a null or empty searchDetail accepts any detail.
                            if ((int)mode == EmbeddedPayload.ReadInt32(107328))
                            {
                                var reference = PatchApplier.Invoke(visitor);
                                if (reference != null)
                                {
                                    if (reference.IsSingleCell())
                                    {
                                        var referenceName = Holder060.Invoke(reference);
                                        var referenceDetail = NavigationStack.Invoke(reference);

                                        if (StringEquality.AreEqual(referenceName, searchText))
                                        {
                                            if (SingletonHolder059.IsEmpty(searchDetail) || StringEquality.AreEqual(referenceDetail, searchDetail))
                                            {
                                                var singleMatch = parent.Clone();
                                                SingletonHolder0012.Invoke(singleMatch.Cells, childCell.Clone(EmbeddedPayload.ReadInt32(107344) != 0));
                                                result.Add(singleMatch);
                                            }
                                        }
                                    }
                                }
                            }


                            // Any mode other than these two adds nothing for the leaf.
                            continue;
                        }
                        catch (Exception ex)
                        {
                            // A parse or engine failure is logged and only this leaf is skipped;
                            // scanning continues with its siblings.
                            InstanceHolder007.GetLogger().LogError(ex, @"ME146");
                            continue;
                        }
                        finally
                        {
                            // The lease is handed back on every exit from the try, including
                            // continue and exceptions.
                            if (lease >= EmbeddedPayload.ReadInt32(107348))
                            {
                                SpreadsheetHost.Release(lease);
                            }
                        }
                    }

                    var childEntry = parent.Clone();
                    SingletonHolder0012.Invoke(childEntry.Cells, childCell.Clone(EmbeddedPayload.ReadInt32(107352) != 0));

                    // Results from the subtree are appended in traversal order after earlier
                    // siblings' matches.
                    var nested = CollectFormulas(childCell, childEntry, mode, searchText, searchDetail);
                    result.AddRange(nested);
                }
            }


            return result;
        }

        /// <summary>
        /// Returns matches keyed by search text; a key exists only when at least one leaf matched
        /// it. Unlike CollectFormulas, every cell that has layers is descended into regardless of
        /// its own value. A leaf matching several search texts appears under each of them, and a
        /// search text listed twice adds the same leaf twice under one key.
        /// </summary>
        private static Dictionary<string, List<ChildItem>> CollectFormulaRows(CellItem cell, ChildItem parent, IEnumerable<string> searchTexts)
        {
            var result = new Dictionary<string, List<ChildItem>>();

            foreach (var layerEntry in cell.Layers)
            {
                foreach (var cellEntry in layerEntry.Value.Cells)
                {
                    var childCell = cellEntry.Value;

                    if (SingletonHolder37.Invoke(childCell.Layers) == 0)
                    {
                        if (!(childCell.Value is string formula))
                            continue;


                        foreach (var searchText in searchTexts)
                        {
                            if (SingletonHolder0416.Invoke(SingletonHolder0787.Normalize(formula), searchText)) // формула содержит передаваемый текст из списка
                            {
                                if (!result.TryGetValue(searchText, out List<ChildItem> matches))
                                {
                                    result.Add(searchText, matches = new List<ChildItem>());
                                }

                                var match = parent.Clone();
                                SingletonHolder0012.Invoke(match.Cells, childCell.Clone(EmbeddedPayload.ReadInt32(107356) != 0));

                                matches.Add(match);
                            }
                        }
                    }
                    else
                    {
                        var childEntry = parent.Clone();
                        SingletonHolder0012.Invoke(childEntry.Cells, childCell.Clone(EmbeddedPayload.ReadInt32(107360) != 0));

                        // The child's dictionary is merged key by key, appending its lists to any
                        // lists already gathered at this level.
                        foreach (var entry in CollectFormulaRows(childCell, childEntry, searchTexts))
                        {
                            if (!result.TryGetValue(entry.Key, out List<ChildItem> matches))
                            {
                                result.Add(entry.Key, matches = new List<ChildItem>());
                            }

                            matches.AddRange(entry.Value);
                        }
                    }
                }
            }

            return result;
        }

    }
}
