/*
 * Extends the built-in insert-min command with the same follow-up step as the count and max
 * commands. Once the base command has run, and unless a check on the control is true, it filters
 * the control's range with the nested predicate. The matching cells are then added as a list
 * through an object reached from the command.
 */
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet;
using System;
using DevExpress.Spreadsheet;

using System.Linq;

namespace App {
	public sealed class MinValueCommand : FunctionsInsertMinCommand {

		SpreadsheetPanel multiSpreadsheet;
		public MinValueCommand(SpreadsheetPanel panel, ISpreadsheetControl control)
		: base(control) {
			MinCommandInitializer.Invoke(this, panel);
		}

		public SpreadsheetPanel MultiSpreadsheet {
			get { return multiSpreadsheet; }
			set { multiSpreadsheet = value; }
		}

		protected override void ExecuteCore() {
			base.ExecuteCore();

			if (!SingletonHolder61.Get(InstanceHolder0012.Invoke(this) as SpreadsheetControl)) {
				MinCellFilter filter = new MinCellFilter();
				filter.Range = RatingScale.Get(InstanceHolder0012.Invoke(this));
				var temp = SingletonHolder563.Get(filter.Range).Where(filter.IsMatchingMinCell);
				MinResultHost.Invoke(this).AddCells(temp.ToList());
			}
		}
		private sealed class MinCellFilter {

			public CellRange Range;
			internal bool IsMatchingMinCell(Cell cell) {

				// Cells that match Range on neither property are rejected before any info lookup.
				if ((InstanceHolder118.Get(cell) == InstanceHolder0286.Get(Range)) || (SingletonHolder048.Get(cell) == SingletonHolder0793.Get(Range))) {

					CellItem item; if (CellExtensions.TryGetCellInfo(cell, out item)) {
						// Only cells with this flag set are compared by text. Flagged-off cells
						// that do have info get their own fixed result.
						if (Marker134.Get(cell)) {

							return TextInequality.Invoke(Holder048.Get(cell), (item.Value == null ? null : InstanceHolder1045.Get(item.Value)));

						}
						return EmbeddedPayload.ReadInt32(108960) != 0;

					}
					return EmbeddedPayload.ReadInt32(108964) != 0;
				}
				return EmbeddedPayload.ReadInt32(108968) != 0;

			}

		}
	}

}
