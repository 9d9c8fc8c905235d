/*
 * Extends the built-in average-insertion command so that, after the base command runs, cells from
 * the range taken from the control are filtered through AverageCellFilter and handed as a list to
 * AddCells on the object returned by SingletonHolder613. The filter object holds the source range
 * so that the predicate passed to Enumerable.Where can compare each cell against it. No cells are
 * added when SingletonHolder61 returns true for the control cast to SpreadsheetControl; if the
 * cast fails, that call receives null.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands;

namespace App
{
	public sealed class InsertAverageCommand : FunctionsInsertAverageCommand
	{
		private SpreadsheetPanel multiSpreadsheet;

		public InsertAverageCommand(SpreadsheetPanel multiSpreadsheet, ISpreadsheetControl control) : base(control)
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
			// The base insertion always runs first, so the cell collection below happens after it
			// and only as an extra step.
			base.ExecuteCore();
			if (!SingletonHolder61.Invoke(InstanceHolder0012.Call(this) as SpreadsheetControl))
			{
				AverageCellFilter filter = new AverageCellFilter();
				filter.SourceRange = RatingScale.Invoke(InstanceHolder0012.Call(this));
				IEnumerable<Cell> cells = Enumerable.Where(SingletonHolder563.Invoke(filter.SourceRange), filter.IsAverageableCell);
				SingletonHolder613.Call(this).AddCells(Enumerable.ToList(cells));
			}
		}

		private sealed class AverageCellFilter
		{
			public CellRange SourceRange;

			/// <summary>
			/// The checks run in a fixed order: the cell must match SourceRange by one of the two
			/// comparisons, then TryGetCellInfo must find its info. Only then, if Marker134 holds,
			/// is TextInequality used. Each earlier exit returns the nonzero test of an int read
			/// from EmbeddedPayload.
			/// </summary>
			internal bool IsAverageableCell(Cell cell)
			{
				if (InstanceHolder118.Invoke(cell) == InstanceHolder0286.Invoke(SourceRange) || SingletonHolder048.Invoke(cell) == SingletonHolder0793.Invoke(SourceRange))
				{
					CellItem item;
					if (CellExtensions.TryGetCellInfo(cell, out item))
					{
						if (Marker134.Invoke(cell))
						{
							// A null stored value is passed as null, so InstanceHolder1045 is
							// never called on a null item.Value.
							return TextInequality.Call(Holder048.Invoke(cell), item.Value == null ? null : InstanceHolder1045.Invoke(item.Value));
						}
						return EmbeddedPayload.ReadInt32(108936) != 0;
					}
					return EmbeddedPayload.ReadInt32(108940) != 0;
				}
				return EmbeddedPayload.ReadInt32(108944) != 0;
			}
		}
	}
}
