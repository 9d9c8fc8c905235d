/*
 * Writes bound template items into a DevExpress spreadsheet and fills their text templates with
 * values the user edits. CreateItems builds the item list from ItemList nodes, and the other
 * members read it back through the inherited GetItems. GetDefaultDragEffect selects one worksheet
 * row per item below the current cell. TryGetFileName gathers keys from every item's text
 * attributes, lets the user edit them in a KeyValueDialog, then substitutes them and reserializes
 * each item's Content. GetCells places each item in its own row starting at the current cell, and
 * FillCells turns the item's attributes into formulas, values or chart pictures.
 */
using System;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using System.Globalization;
using System.Collections.Generic;

namespace App
{
    public sealed class DxfSheetExportModel : SheetExportModel
    {
        public DxfSheetExportModel()
        { }

        /// <summary>
        /// Hands the caller's list to the inherited CachedItems member instead of building one from
        /// ItemList.
        /// </summary>
        public DxfSheetExportModel(IList<BindingInfo> items)
        {
            this.CachedItems = items;
        }

        /// <summary>
        /// Returns an empty list when ItemList is null. Only nodes whose NodeType equals the
        /// resource string are considered, and nodes for which TryCreateSource fails are skipped
        /// silently. The result keeps the order of ItemList.
        /// </summary>
        protected override IList<BindingInfo> CreateItems()
        {
            List<BindingInfo> items = new List<BindingInfo>();
            if (ItemList == null)
                return items;

            foreach (NodeInfo2 node in ItemList)
            {
                if (node.NodeType == ResourceStrings.GetString(11125))
                {
                    // The three Id entries are passed to TryCreateSource in the order field name,
                    // default value, relation value.
                    string filedName = node.Id[EmbeddedPayload.ReadInt32(5496)];
                    string defaultValue = node.Id[EmbeddedPayload.ReadInt32(5500)];
                    string relationValue = node.Id[EmbeddedPayload.ReadInt32(5504)];

                    // source starts as null and is filled by TryCreateSource through ref. It is
                    // added to the list only when that call succeeds.
                    ListItemSource source = default(ListItemSource);
                    if (SheetExportModel.Localizer.TryCreateSource(filedName, defaultValue, relationValue, ref source))
                    {
                        items.Add(source);
                    }
                }
            }

            return items;
        }
        public override System.Windows.Forms.DragDropEffects GetDefaultDragEffect()
        {
            // The control and the current cell are read before the Droppable check. Past that
            // check the cell must be non-null, because cell.Worksheet is dereferenced inside the
            // loop.
            SpreadsheetControl spreadsheetControl = ExportOptions.SpControl;
            Cell cell = ExportOptions.CurrentCell;

            // When dropping is not allowed, an effect is returned at once and the current
            // selection is left as it was.
            if (!ExportOptions.Droppable)
                return (System.Windows.Forms.DragDropEffects)EmbeddedPayload.ReadInt32(5508);

            List<CellRange> ranges = new List<CellRange>();
            IList<BindingInfo> items = this.GetItems();
            // Each pass adds the whole worksheet row at the current row plus i. With no items the
            // list stays empty and the control receives an empty selection.
            for (int i = EmbeddedPayload.ReadInt32(5512); i < items.Count; i = i + EmbeddedPayload.ReadInt32(5516))
            {
                ranges.Add(cell.Worksheet.Rows[cell.RowIndex + i]);
            }

            spreadsheetControl.SetSelectedRanges(ranges);
            return (System.Windows.Forms.DragDropEffects)EmbeddedPayload.ReadInt32(5520);
        }
        /// <summary>
        /// 反向生成dxf
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public override bool TryGetFileName(out string errorMessage)
        {
            errorMessage = string.Empty;
            IList<BindingInfo> items = this.GetItems();
            // With no items, nothing is shown or changed and errorMessage stays empty.
            if (items.Count == 0)
                return EmbeddedPayload.ReadInt32(5524) != 0;
            // One dictionary is shared by all items, so a key found in several items appears only
            // once in the dialog.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            try
            {
                foreach (var item in items)
                {
                    ListItemSource source = item as ListItemSource;
                    TemplateAttributes collection;
                    // Items that are not ListItemSource, or whose collection is null, are skipped
                    // here and again in the substitution pass.
                    if (source != null && (collection = ((ValueProvider)source).GetCollection()) != null)
                    {
                        foreach (var attr in collection.Properties)
                        {
                            if (attr.Kind == ValueKind2.AttributeKind.Text)
                            {
                                var attrVal = attr.Value as string;
                                if (attrVal != null)
                                {
                                    // A failure here returns before any attribute has been
                                    // rewritten, so no item's Content changes. errorMessage comes
                                    // from TryCollectCriteria.
                                    if (!SheetExportModel.TryCollectCriteria(attrVal, ref dic, out errorMessage))
                                    {
                                        return EmbeddedPayload.ReadInt32(5528) != 0;
                                    }
                                }
                            }
                        }
                    }
                }
                // If no keys were found, the method returns without showing the dialog.
                if (dic.Count == 0)
                    return EmbeddedPayload.ReadInt32(5532) != 0;

                using (KeyValueDialog tagInfo = new KeyValueDialog { Text = SheetExportModel.EscapeText(ResourceStrings.GetString(10782)) })
                {
                    foreach (var item in dic)
                    {
                        // Seeds the dialog with the collected values so the user edits them rather
                        // than starting from blank fields.
                        tagInfo.Data[item.Key] = item.Value;
                    }

                    // The DialogResult is compared as an int. Any other result returns before the
                    // substitution pass, leaving every item untouched.
                    if ((int)tagInfo.ShowDialog() == EmbeddedPayload.ReadInt32(5536))
                    {
                        foreach (var item in tagInfo.Data)
                        {
                            // Edited values overwrite the collected ones. Any keys the dialog
                            // added also enter the dictionary passed to TemplateFormatter.
                            dic[item.Key] = item.Value;
                        }
                    }
                    else
                    {
                        return EmbeddedPayload.ReadInt32(5540) != 0;
                    }
                }

                //字段赋值
                foreach (var item in items)
                {
                    ListItemSource source = item as ListItemSource;
                    TemplateAttributes collection;
                    if (source != null && (collection = ((ValueProvider)source).GetCollection()) != null)
                    {
                        foreach (var attr in collection.Properties)
                        {
                            if (attr.Kind == ValueKind2.AttributeKind.Text)
                            {
                                var attrValue = attr.Value as string;
                                if (attrValue != null)
                                {
                                    attr.Value = TemplateFormatter.Apply(attrValue, dic);//替换dxf模板数据
                                }
                            }
                        }

                        // Content is rebuilt from the collection after all its text attributes are
                        // replaced. This runs for every item with a collection, even when nothing
                        // changed.
                        source.Content = collection.Serialize();
                    }
                }

                return EmbeddedPayload.ReadInt32(5544) != 0;
            }
            catch (Exception ex)
            {
                // Exceptions from the dialog, TemplateFormatter or Serialize all end here. Items
                // already reserialized earlier in the second pass keep their new Content.
                errorMessage = ex.Message;
                return EmbeddedPayload.ReadInt32(5548) != 0;
            }
        }
        /// <summary>
        /// 返回Dxf对应的Excel表格
        /// </summary>
        /// <returns></returns>
        public override System.Collections.Generic.IList<Cell> GetCells()
        {
            Cell cell = ExportOptions.CurrentCell;
            List<Cell> cells = new List<Cell>();
            IList<BindingInfo> words = this.GetItems();
            var worksheet = cell.Worksheet;
            // Item index maps to a row offset in the current cell's column. An item that is not a
            // ListItemSource still uses up its row, leaving that row empty.
            for (var index = EmbeddedPayload.ReadInt32(5552); index < words.Count; index += EmbeddedPayload.ReadInt32(5556))
            {
                var Word = words[index];
                Cell c = worksheet.Cells[cell.RowIndex + index, cell.ColumnIndex];
                var Item = Word as ListItemSource;
                if (Item != null)
                    cells.AddRange(FillCells(c, Item));
            }
            return cells;
        }

        /// <summary>
        /// Writes one item's attributes across row Cell.RowIndex. It returns only the cells given
        /// text values or formulas; chart cells are not included.
        /// </summary>
        protected List<Cell> FillCells(Cell Cell, ListItemSource Word)
        {
            // A fresh Localizer is created per call and used only for rendering charts.
            var app = new Localizer();
            var worksheet = Cell.Worksheet;
            List<Cell> cells = new List<Cell>();

            var item = ((ValueProvider)Word).GetCollection();

            // The item's column width is applied only to the anchor cell, and only when it exceeds
            // the threshold.
            if (item.ColumnWidth > EmbeddedPayload.ReadDouble(5560))
            {
                Cell.ColumnWidth = item.ColumnWidth;
            }

            var x = Cell.RowIndex;//行号
            item.SetRowIndex(x);//继续设置列范围

            foreach (var attr in item.Properties)
            {
                try
                {
                    var attrCell = worksheet.Cells[x, attr.ColumnIndex];//获取对应属性列

                    // The value must parse as an int not below the minimum, and the script must
                    // render. Otherwise the attribute is skipped with its cell left unwritten.
                    if ((int)attr.Kind == EmbeddedPayload.ReadInt32(5568))//标注
                    {
                        int w;
                        ImageLayout layout;
                        if (attr.Value == null || (!int.TryParse(attr.Value.ToString(), out w) || w < EmbeddedPayload.ReadInt32(5572)) || !app.TryRenderChart(w, Word.Script, Word.Parameters, out layout))//脚本生成图表
                            continue;
                        var image = layout.GetImage();
                        var list = layout.GetSource();
                        if (image == null || list == null)
                            continue;

                        attrCell.Value = attr.DisplayText;
                        // The picture range starts at the attribute cell and spans the source's
                        // ColumnCount columns and RowCount rows, adjusted by the constant offsets.
                        var range = worksheet.Range.FromLTRB(attrCell.ColumnIndex, attrCell.RowIndex, attrCell.ColumnIndex + list.ColumnCount - EmbeddedPayload.ReadInt32(5576), attrCell.RowIndex + list.RowCount - EmbeddedPayload.ReadInt32(5580));
                        worksheet.Pictures.AddPicture(SpreadsheetImageSource.FromImage(image), range, list.LockAspectRatio);//添加图片
                    }
                    else if (attr.Kind == ValueKind2.AttributeKind.Text)
                    {
                        var attrValue = attr.Value as string;
                        // Null or empty text leaves the cell and its tag untouched.
                        if (string.IsNullOrEmpty(attrValue))
                            continue;
                        attrCell.GetTag().Name = ValueKind2.ToName(attr.NameKey);//命名属性
                        attrCell.GetTag().Enabled = ValueKind2.ToEnabled(attr.Access);//可用性
                        // ShowGrid is written only when true, so a tag that already has it set is
                        // never cleared here.
                        if (attr.ShowGrid)
                        {
                            attrCell.GetTag().ShowGrid = attr.ShowGrid;//grid
                        }

                        if (attrValue.StartsWith(ResourceStrings.GetString(8252)))//运算值属性
                        {
                            attrCell.Formula = attrValue;
                            cells.Add(attrCell);
                        }
                        else
                        {
                            double value;//需要运算的属性
                            // The value is parsed with the invariant culture, so the result does
                            // not depend on the machine's regional settings.
                            if (double.TryParse(attrValue ?? string.Empty, (NumberStyles)EmbeddedPayload.ReadInt32(5584), CultureInfo.InvariantCulture, out value))
                            {
                                attrCell.Value = value;//纯数字，右对齐
                            }
                            else
                            {
                                attrCell.Value = attrValue;//非数字
                            }
                            cells.Add(attrCell);
                        }
                    }
                }
                catch (Exception ex)
                {
                    var logger = SheetExportModel.Localizer;
                    var er = ex;
                    string messageError = ResourceStrings.GetString(11154);
                    // Row and column are shifted by constant offsets before being formatted into
                    // the log and box messages.
                    object arg1 = item.RowIndex + EmbeddedPayload.ReadInt32(5588);
                    object arg2 = attr.ColumnIndex + EmbeddedPayload.ReadInt32(5592);
                    object arg3 = attr.Value;
                    string parScriptValue;
                    if (arg3 == null)
                    {
                      parScriptValue = null;
                    }
                    else
                    {
                      parScriptValue = arg3.ToString();
                    }
                    logger.LogError(
                      er, string.Format(
                        messageError, arg1, arg2,
                        parScriptValue));
                  MessageBox.Show(
                      string.Format(
                        SheetExportModel.EscapeText(
                          ResourceStrings.GetString(11243)),
                        (object)(
                          item.RowIndex + 
                          EmbeddedPayload.ReadInt32(5596)), 
                        (object)(
                          attr.ColumnIndex + 
                          EmbeddedPayload.ReadInt32(5600)), ex.Message), 
                      SheetExportModel.EscapeText(ResourceStrings.GetString(11312)), 
                      (MessageBoxButtons)EmbeddedPayload.ReadInt32(5604), 
                      (MessageBoxIcon)EmbeddedPayload.ReadInt32(5608));
                }
            }
            return cells;
        }
    }
}
