/*
 * Extends the built-in count-numbers insert command with a follow-up step. After the base command
 * runs, it checks the control, and if that check is false it takes a range from the control. It
 * keeps only the cells of that range that pass the nested filter and adds them as a list to an
 * object obtained from the command. The filter holds the range so its predicate can compare each
 * cell with it.
 */
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet;
using System;
using DevExpress.Spreadsheet;

using System.Linq;

namespace App {
	public sealed class CountNumbersCommand : FunctionsInsertCountNumbersCommand {

		SpreadsheetPanel multiSpreadsheet;
		public CountNumbersCommand(SpreadsheetPanel panel, ISpreadsheetControl control)
		: base(control) {
			SingletonHolder1099.Invoke(this, panel);
		}

		public SpreadsheetPanel MultiSpreadsheet {
			get { return multiSpreadsheet; }
			set { multiSpreadsheet = value; }
		}

		protected override void ExecuteCore() {
			base.ExecuteCore();

			// The range is read only after the base insertion has run, and the whole step is
			// skipped when this check on the control is true.
			if (!SingletonHolder61.Get(InstanceHolder0012.Invoke(this) as SpreadsheetControl)) {
				CountCellFilter filter = new CountCellFilter();
				filter.Range = RatingScale.Get(InstanceHolder0012.Invoke(this));
				var temp = SingletonHolder563.Get(filter.Range).Where(filter.IsMatchingCountCell);
				// ToList runs the lazy Where once, so AddCells gets a fixed list rather than a
				// query that would run the filter again.
				SingletonHolder0433.Invoke(this).AddCells(temp.ToList());
			}
		}
		private sealed class CountCellFilter {

			public CellRange Range;
			internal bool IsMatchingCountCell(Cell cell) {

				// A cell gets past this gate if either of two of its properties equals the
				// matching property of Range.
				if ((InstanceHolder118.Get(cell) == InstanceHolder0286.Get(Range)) || (SingletonHolder048.Get(cell) == SingletonHolder0793.Get(Range))) {

					CellItem item; if (CellExtensions.TryGetCellInfo(cell, out item)) {
						if (Marker134.Get(cell)) {

							return TextInequality.Invoke(Holder048.Get(cell), (item.Value == null ? null : InstanceHolder1045.Get(item.Value)));

						}
						return EmbeddedPayload.ReadInt32(108948) != 0;

					}
					return EmbeddedPayload.ReadInt32(108952) != 0;
				}
				return EmbeddedPayload.ReadInt32(108956) != 0;

			}

		}
	}

}
