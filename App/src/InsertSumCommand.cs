/*
 * Extends the built-in sum-insertion command. After the base command runs, cells from the range
 * taken from the control go through SumCellFilter, and the ones kept are passed as a list to
 * AddCells on the object from SingletonHolder1320. This step is skipped when SingletonHolder61
 * returns true for the control cast to SpreadsheetControl.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands;

namespace App
{
	public sealed class InsertSumCommand : FunctionsInsertSumCommand
	{
		private SpreadsheetPanel multiSpreadsheet;

		public InsertSumCommand(SpreadsheetPanel multiSpreadsheet, ISpreadsheetControl control) : base(control)
		{
			this.multiSpreadsheet = multiSpreadsheet;
		}

		public SpreadsheetPanel MultiSpreadsheet
		{
			get
			{
				return multiSpreadsheet;
			}
			set
			{
				multiSpreadsheet = value;
			}
		}

		protected override void ExecuteCore()
		{
			// The base sum insertion completes before any cell is collected, so the collection
			// never replaces it.
			base.ExecuteCore();
			if (!SingletonHolder61.Invoke(InstanceHolder0012.Call(this) as SpreadsheetControl))
			{
				SumCellFilter filter = new SumCellFilter();
				filter.SourceRange = RatingScale.Invoke(InstanceHolder0012.Call(this));
				IEnumerable<Cell> cells = Enumerable.Where(SingletonHolder563.Invoke(filter.SourceRange), filter.IsSummableCell);
				SingletonHolder1320.Call(this).AddCells(Enumerable.ToList(cells));
			}
		}

		private sealed class SumCellFilter
		{
			public CellRange SourceRange;

			/// <summary>
			/// First the cell must match SourceRange on either comparison, then TryGetCellInfo must
			/// succeed; after that, if Marker134 holds, the answer comes from TextInequality. Each
			/// other exit tests an int from EmbeddedPayload against zero.
			/// </summary>
			internal bool IsSummableCell(Cell cell)
			{
				if (InstanceHolder118.Invoke(cell) == InstanceHolder0286.Invoke(SourceRange) || SingletonHolder048.Invoke(cell) == SingletonHolder0793.Invoke(SourceRange))
				{
					CellItem item;
					if (CellExtensions.TryGetCellInfo(cell, out item))
					{
						if (Marker134.Invoke(cell))
						{
							// The ternary guards against a null item.Value, passing null instead
							// of calling InstanceHolder1045.
							return TextInequality.Call(Holder048.Invoke(cell), item.Value == null ? null : InstanceHolder1045.Invoke(item.Value));
						}
						return EmbeddedPayload.ReadInt32(108924) != 0;
					}
					return EmbeddedPayload.ReadInt32(108928) != 0;
				}
				return EmbeddedPayload.ReadInt32(108932) != 0;
			}
		}
	}
}
