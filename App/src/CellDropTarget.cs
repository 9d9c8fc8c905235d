/*
 * CellDropTarget turns dragged items into cells on the spreadsheet held in ExportOptions.
 * CreateItems keeps ItemList entries of one node type and resolves each through Localizer into a
 * GridRowItem. GetDefaultDragEffect previews the drop by selecting a column range below the
 * current cell, one row per item. TryGetFileName gathers placeholder criteria from every row's
 * Header and Content, lets the user edit them in a KeyValueDialog, then writes the values back
 * into the rows. GetCells places each row one row lower than the last, and BuildCells runs
 * TryGetFileName before CreateCells for a single row.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Services;


#endregion

namespace App
{
	/// <summary>
	/// <see cref="SheetExportModel"/>
	/// </summary>
	public partial class CellDropTarget : SheetExportModel
	{
		public CellDropTarget()
		{

		}

		public CellDropTarget(IList<BindingInfo> curSelectedEntities)
		{
			// Only this constructor fills CachedItems; the parameterless one leaves it unset.
			CachedItems = curSelectedEntities;
		}

		protected override IList<BindingInfo> CreateItems()
		{
			List<BindingInfo> crystals = new List<BindingInfo>();

			// A null ItemList yields an empty list rather than an exception.
			if (ItemList == null)
			{
				return crystals;
			}

			GridRowItem pasteUISpecification = null;
			foreach (var item in ItemList)
			{
				if (item.NodeType == ResourceStrings.GetString(11077))
				{
					// The three keys that index item.Id are read from the payload table.
					string strType = item.Id[EmbeddedPayload.ReadInt32(4992)];//位置
					string strOrgName = item.Id[EmbeddedPayload.ReadInt32(4996)];//dept
					string strName = item.Id[EmbeddedPayload.ReadInt32(5000)];//序号
					// Items with no matching record are skipped, so the result can be shorter than
					// ItemList.
					if (!Localizer.TryFindRecord(strType, strOrgName, strName, ref pasteUISpecification))
					{
						continue;
					}

					crystals.Add(pasteUISpecification);
				}
			}

			return crystals;
		}

		public override DragDropEffects GetDefaultDragEffect()
		{
			SpreadsheetControl control = ExportOptions.SpControl;
			Cell curCell = ExportOptions.CurrentCell;
			// When not droppable, the effect is returned without changing the selection.
			if (!ExportOptions.Droppable)
			{
				return (DragDropEffects)EmbeddedPayload.ReadInt32(5004);
			}

			SpreadsheetControl curControl = control;
			List<CellRange> ranges = new List<CellRange>();
			// Only the current column is selected; the last row is the current row plus the item
			// count minus a payload offset, e.g. 3 items from row 5 end at row 8 minus that
			// offset.
			ranges.Add(curCell.Worksheet.Range.FromLTRB(
				curCell.ColumnIndex,
				curCell.RowIndex,
				curCell.ColumnIndex,
				curCell.RowIndex + ItemList.Count - EmbeddedPayload.ReadInt32(5008)));
			curControl.SetSelectedRanges(ranges);
			return (DragDropEffects)EmbeddedPayload.ReadInt32(5012);
		}

		public override bool TryGetFileName(out string errorMessage)
		{
			// Set first so that paths which never fill it still return an empty message.
			errorMessage = string.Empty;
			IList<BindingInfo> items;
			if ((items = GetItems()).Count == 0)
			{
				return EmbeddedPayload.ReadInt32(5016) != 0;
			}

			// One dictionary is shared by the header and content of every row, so the dialog shows
			// a single combined set.
			Dictionary<string, object> criteria = new Dictionary<string, object>();
			try
			{
				foreach (BindingInfo item in items)
				{
					GridRowItem rowItem = item as GridRowItem;
					if (rowItem != null)
					{
						// On failure the message from TryCollectCriteria is returned at once and
						// later rows are not read.
						if (!TryCollectCriteria(rowItem.Header, ref criteria, out errorMessage))
						{
							return EmbeddedPayload.ReadInt32(5020) != 0;
						}

						if (!TryCollectCriteria(rowItem.Content, ref criteria, out errorMessage))
						{
							return EmbeddedPayload.ReadInt32(5024) != 0;
						}
					}
				}

				// With no criteria the dialog is never shown.
				if (criteria.Count == 0)
				{
					return EmbeddedPayload.ReadInt32(5028) != 0;
				}

				using (KeyValueDialog dialog = new KeyValueDialog { Text = EscapeText(ResourceStrings.GetString(10782)) })
				{
					foreach (KeyValuePair<string, object> pair in criteria)
					{
						dialog.Data[pair.Key] = pair.Value;
					}

					// The dialog result is cast to int and compared with a payload value; any
					// other result leaves every row unchanged.
					if ((int)dialog.ShowDialog() != EmbeddedPayload.ReadInt32(5032))
					{
						return EmbeddedPayload.ReadInt32(5036) != 0;
					}

					foreach (KeyValuePair<string, object> pair in dialog.Data)
					{
						criteria[pair.Key] = pair.Value;
					}
				}

				// The second pass needs the final values, so it runs only after the dialog closes.
				foreach (BindingInfo item in items)
				{
					GridRowItem rowItem = item as GridRowItem;
					if (rowItem != null)
					{
						rowItem.Header = PlaceholderFormatter.Replace(rowItem.Header, criteria);
						rowItem.Content = PlaceholderFormatter.Replace(rowItem.Content, criteria);
					}
				}

				return EmbeddedPayload.ReadInt32(5040) != 0;
			}
			catch (Exception ex)
			{
				// Any exception becomes the error message instead of propagating.
				errorMessage = ex.Message;
				return EmbeddedPayload.ReadInt32(5044) != 0;
			}
		}

		public override IList<Cell> GetCells()
		{
			Cell curCell = ExportOptions.CurrentCell;
			var rows = new List<Cell>();
			var pasteArea = GetItems();
			Worksheet activeSheet = curCell.Worksheet;//当前激活页

			int curIndex = EmbeddedPayload.ReadInt32(5048);
			while (curIndex < pasteArea.Count)
			{
				BindingInfo entityItem = pasteArea[curIndex];
				// Item i lands at the current row plus i, in the same column.
				Cell pasteArea1 = activeSheet[
					curCell.RowIndex + curIndex,
					curCell.ColumnIndex];
				GridRowItem rowItem = entityItem as GridRowItem;
				if (rowItem != null)
				{
					// Entries that are not GridRowItem add no cells but still use up their row
					// offset.
					rows.AddRange(CreateCells(rowItem, pasteArea1, EmbeddedPayload.ReadInt32(5052) != 0));
				}
				curIndex += EmbeddedPayload.ReadInt32(5056);
			}

			return rows;
		}

        /// <param name="curRowData"></param>
        /// <param name="curSelectedCell"></param>
        /// <param name="shouldSplit">是否拆分，如果拆分，则针对每一个附件都会去创建粘贴区域</param>
        protected virtual List<Cell> CreateCells(GridRowItem curRowData, Cell curSelectedCell, bool shouldSplit = true)
        {
            Cell curCell = curSelectedCell;
            Worksheet activeSheet = curCell.Worksheet;//当前激活页
            List<Cell> rows = new List<Cell>();
            // Nothing is written when the target is not droppable.
            if (!ExportOptions.Droppable)
            {
                return rows;
            }
            Cell workspacePoint;
            // The cell gets text formatted from Type, OrgName and Name; a null result from
            // SetCellValue adds nothing.
            if ((workspacePoint = SetCellValue(curCell, CellValueFunction.FormatMessage(curRowData.Type, curRowData.OrgName, curRowData.Name), EmbeddedPayload.ReadInt32(5060) != 0, EmbeddedPayload.ReadInt32(5064))) != null)
            {
                rows.Add(workspacePoint);
            }

            return rows;
        }

        /// <summary>
        /// 获取具体的粘贴规则
        /// </summary>
        /// <param name="curRowData"></param>
        /// <param name="curSelectedCell">当前点击Cell</param>
        /// <param name="shouldSplit">是否拆分</param>
        internal static List<Cell> BuildCells(GridRowItem curRowData, SpreadsheetControl control, RecordItem recordItem, Cell curSelectedCell, bool shouldSplit = true)
        {
            SpreadsheetControl curControl = control;
            Cell curCell = curSelectedCell;
            List<BindingInfo> entityDatas = new List<BindingInfo>();
            entityDatas.Add(curRowData);
            CellDropTarget c = CreateDropTarget(curControl, curCell, entityDatas);
            // A null target or failed criteria step gives an empty list, and the error message is
            // dropped.
            if (c == null || !c.TryGetFileName(out string message))
            {
                return new List<Cell>();
            }

            return c.CreateCells(curRowData, curSelectedCell, shouldSplit);
        }
    }
}
