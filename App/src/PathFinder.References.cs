/*
 * Reads rows from the first worksheet of a spreadsheet control into VtInfo records. It also walks
 * the nested layers of a record's root CellItem and gathers formula cells grouped by a name taken
 * from each parsed formula. ReadSheetRows keeps a row only when IsButtonCell accepts a cell
 * addressed through a resource format, then reads fixed zero-based columns 9 to 16. The public
 * extension methods wrap the record in a fresh ChildItem and pass it with record.Root to
 * collectors. CollectReferencesFromCell clones that ChildItem at each level and appends the
 * visited cell, so each result carries the path from the root to a leaf. Formula parsing borrows a
 * spreadsheet from SpreadsheetHost and hands it back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet.Formulas;

namespace App {

    public static partial class PathFinder
    {
        /// <summary>
        /// 读取工作表中的按钮行
        /// </summary>
        /// <param name="spreadsheet">工作表控件</param>
        /// <returns>按钮列表</returns>
        private static List<VtInfo> ReadSheetRows(
            SpreadsheetControl spreadsheet)
        {
            var result = new List<VtInfo>();

            // 获取工作表
            var sheet = spreadsheet
                .Document
                .Worksheets[0];
            // 遍历已使用区域的所有行
            var range = sheet.GetUsedRange();
            // Only rows inside the used range are visited; row is zero-based, so the address built
            // from the resource format gets row + 1.
            for (int row = range.TopRowIndex;
                row <= range.BottomRowIndex;
                row+=1)
            {
                // IsButtonCell on this addressed cell decides whether the row is read at all.
                if (IsButtonCell(sheet.Cells[string.Format(ResourceStrings.GetString(234925), row + 1)]))
                {
                    var info = new VtInfo();
                    // MainVtCummulative is set only when the column 9 cell yields a number;
                    // otherwise it keeps the default of a new VtInfo.
                    if (CellExtensions.TryGetCellNumber(sheet.Cells[row, 9], out double number))
                    {
                        info.MainVtCummulative = number;
                    }
                    // Columns 10 to 16 map in order to type, VtkCode, VtkDescription, MainVtCode,
                    // MainVtDesc, MainVtUnit and MainVtPrice, all kept as text, price included.
                    info.MainVtType = GetCellText(sheet.Cells[row, 10]);
                    info.VtkCode =GetCellText(sheet.Cells[row, 11]);
                    info.VtkDescription = GetCellText(sheet.Cells[row, 12]);
                    info.MainVtCode = GetCellText(sheet.Cells[row, 13]);
                    info.MainVtDesc =GetCellText(sheet.Cells[row, 14]);
                    info.MainVtUnit = GetCellText(sheet.Cells[row, 15]);
                    info.MainVtPrice =GetCellText(sheet.Cells[row, 16]);
                    // A button row whose VtkCode is null, empty or whitespace is dropped.
                    if (!string.IsNullOrWhiteSpace(info.VtkCode))
                    {
                        result.Add(info);
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// 读取单元格的文本
        /// </summary>
        private static string GetCellText(Cell cell)
        {
            CellItem item;
            // Gives null both when the cell info can't be read and when its value is null, so
            // callers can't tell these cases apart.
            return CellExtensions.TryGetCellInfo(cell, out item) == false
                    || item.Value == null
                    ? null
                    : item.Value.ToStringOrDefault();
        }

        // 按四个键值匹配各行，返回第一个命中行的序号（无匹配 = 0）
        private static int FindRowIndex(
            CellItem cell,
            string key1,
            string key2, string key3, string key4)


        {
            // Layers are checked in the enumeration order of cell.Layers, and the key of the first
            // matching layer is returned.
            foreach (var layer in cell.Layers)
            {
                int      index = layer.Key;
                var value = layer.Value;

                // A missing cell leaves its text null, and string.Format renders null as empty, so
                // a missing cell compares equal to a null or empty key.
                string text1 = null, text2 = null, text3 = null, text4 = null;
                if (value.Cells.TryGetValue(1, out CellItem item1))
                    text1 = item1.Value. ToStringOrDefault();
                if (value.Cells.TryGetValue(2, out CellItem item2))
                    text2 = item2.Value.ToStringOrDefault();
                if (value.Cells.TryGetValue(3, out CellItem item3))
                    text3 = item3.Value.ToStringOrDefault();
                if (value.Cells.TryGetValue(4, out CellItem item4))
                    text4 = item4.Value.ToStringOrDefault();

                // Keys and cell texts go through the same format string, so the match is made on
                // the two formatted strings rather than field by field; keys "A", "B", "C", "D"
                // match a layer whose cells 1 to 4 read "A", "B", "C", "D".
                string expected = string.Format(ResourceStrings.GetString(234944),
                    key1, key2, key3, key4);

                string actual = string.Format(ResourceStrings.GetString(234944),
                    text1, text2, text3, text4);
                // string.Equals compares ordinally, so case and surrounding spaces must agree
                // exactly.
                if (string.Equals(expected, actual))
                    return index;
            }
            return 0;
        }
        /// <summary>
        /// 扩展方法：从记录的根单元格开始收集引用，按名称分组
        /// </summary>
        /// <param name="record">记录</param>
        /// <param name="kind">收集方式</param>
        public static Dictionary<string, List<ChildItem>> CollectReferencesByName(
            this RecordItem record,
            PageKind kind)
        {
            // The starting ChildItem holds only the record; deeper levels clone it and add cells
            // to its Cells list.
            var item = new ChildItem { Record = record };
            return CollectReferencesFromCell(record.Root,
            item, kind);
        }

        /// <summary>
        /// 扩展方法：从记录的根单元格开始按名称收集引用
        /// </summary>
        /// <param name="record">记录</param>
        /// <param name="kind">收集方式</param>
        /// <param name="name">名称</param>
        /// <param name="filter">附加条件</param>
        public static List<ChildItem> CollectReferences(
            this RecordItem record,
            PageKind kind, string name,
            string filter=null)
        {
            var item = new ChildItem { Record = record };
            return CollectFormulas(record.Root, item,
                 kind, name, filter);
        }


        public static Dictionary<string, List<ChildItem>> CollectReferencesForNames(
   this RecordItem record,
   IEnumerable<string> keys)
        {
            // Keys are trimmed, null or empty ones dropped, and duplicates removed with the
            // default case-sensitive comparer before collecting.
            var names = keys
                .Select(name => (name ?? string.Empty).Trim())
                .Where(name => !string.IsNullOrEmpty(name))
                .Distinct()
                .ToList();

            var item = new ChildItem { Record = record };
            return CollectFormulaRows(record.Root, item, names);
        }

    
        private static Dictionary<string, List<ChildItem>> CollectReferencesFromCell(
    CellItem cell,
    ChildItem parent, PageKind kind)
        {
            var spreadsheet = default(SpreadsheetControl);
            var result = new Dictionary<string, List<ChildItem>>();
            foreach (var layer in cell.Layers)
            {
                foreach (var entry in layer.Value.Cells)
                {
                    var child = entry.Value;
                    // Only cells whose value is a string containing the resource marker text are
                    // handled; every other cell is skipped.
                    if (child.Value is string formula)
                    {
                        if (formula.Contains(ResourceStrings.GetString(8252)))

                        {
                     
                            // A cell with no layers is a leaf whose formula is parsed; a cell with
                            // layers is descended into, and its own formula is not parsed.
                            if (child.Layers.Count == 0)
                            {
                                // handle starts at -1 so the finally block releases only after
                                // Acquire has returned a non-negative handle.
                                int handle = -1;
                                try
                                {
                                    handle = SpreadsheetHost.Acquire(out spreadsheet);
                                    var engine = spreadsheet.Document.FormulaEngine;
                                    var context = new ExpressionContext(0, 0,
                                        spreadsheet.Document.Worksheets[0]);


                                    // 解析公式并遍历表达式
                                    var parsedExpression = engine.Parse(formula);
                                    // After Visit, the visitor's Names and LastFunction supply the
                                    // grouping key.
                                    var visitor = new FunctionExpressionVisitor();
                                    parsedExpression.Expression.Visit(visitor);
                                    // Reference groups by the first name the visitor found,
                                    // Function groups by the last function's name, and any other
                                    // kind adds nothing.
                                    if (kind == PageKind.Reference)
                                    {
                                        if (visitor.Names.Count > 0)
                                        {
                                            var name = visitor.Names[0];
                                            if (!result.TryGetValue(name, out var tmpList))
                                                result[name] = tmpList = new List<ChildItem>();
                                            // Cloning the parent keeps sibling leaves from sharing
                                            // one Cells list; each entry is the path so far plus
                                            // this leaf.
                                            var item = parent.Clone();
                                            item.Cells.Add(child.Clone(false));
                                            tmpList.Add(item);
                                        }
                                    }
                                    else if (kind == PageKind.Function)
                                    {
                                        if (visitor.LastFunction != null && visitor.LastFunction.HasName())
                                        {
                                            var functionName = visitor.LastFunction.Name;
                                            if (!result.TryGetValue(functionName, out var tmpList))
                                                result[functionName] = tmpList = new List<ChildItem>();
                                            var item = parent.Clone();
                                            item.Cells.Add(child.Clone(false));
                                            tmpList.Add(item);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure in parsing or visiting is logged and only this
                                    // cell is lost; the loop goes on with the next cell.
                                    Logger.GetInstance().

                                        Error(ex, ResourceStrings.GetString(234975));
                                }
                                finally
                                {
                                    // Release sits in finally so the borrowed spreadsheet is
                                    // returned even when parsing throws.
                                    if (handle >= 0)
                                        SpreadsheetHost.Release(handle);
                                }
                            }
                            else
                            {
                                // 1. 复制上下文并追加当前单元格
                                var next = parent.Clone();
                                // next carries the path including this intermediate cell, so
                                // matches found below record where they came from.
                                next.Cells.Add(child.Clone(false));
                                // 2. 递归匹配
                                foreach (var matched in CollectReferencesFromCell(child,
                                    next, kind))
                                {
                                    // 3. 追加到外层结果集
                                    if (!result.TryGetValue(matched.Key, out var tmpList))
                                        result[matched.Key] = tmpList = new List<ChildItem>();
                                    // Matches from the child are appended after entries already
                                    // stored under the same key, keeping discovery order.
                                    foreach (var match in matched.Value)
                                        tmpList.Add(match);
                                }
                            }
                        }
                    }
                }
            }
            // Returns an empty dictionary when no cell qualifies or all parses fail.
            return result;
        }
    }
}
