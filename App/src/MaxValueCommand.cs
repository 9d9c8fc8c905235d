using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet;
using System;
using DevExpress.Spreadsheet;

using System.Linq;

namespace App {
	/// <summary>
	/// Extends the built-in insert-max command with the same follow-up step as the count and min
	/// commands. After the base command runs, and unless a check on the control is true, it
	/// collects the cells of the control's range that pass the nested filter. Those cells are then
	/// added through an object taken from the command.
	/// </summary>
	public sealed class MaxValueCommand : FunctionsInsertMaxCommand {

		SpreadsheetPanel multiSpreadsheet;
		public MaxValueCommand(SpreadsheetPanel panel, ISpreadsheetControl control)
		: base(control) {
			InstanceHolder1134.Invoke(this, panel);
		}

		public SpreadsheetPanel MultiSpreadsheet {
			get { return multiSpreadsheet; }
			set { multiSpreadsheet = value; }
		}

		protected override void ExecuteCore() {
			base.ExecuteCore();

			if (!SingletonHolder61.Get(InstanceHolder0012.Invoke(this) as SpreadsheetControl)) {
				MaxCellFilter filter = new MaxCellFilter();
				filter.Range = RatingScale.Get(InstanceHolder0012.Invoke(this));
				var temp = SingletonHolder563.Get(filter.Range).Where(filter.IsMatchingMaxCell);
				StateHolder064.Invoke(this).AddCells(temp.ToList());
			}
		}
		private sealed class MaxCellFilter {

			public CellRange Range;
			internal bool IsMatchingMaxCell(Cell cell) {

				if ((InstanceHolder118.Get(cell) == InstanceHolder0286.Get(Range)) || (SingletonHolder048.Get(cell) == SingletonHolder0793.Get(Range))) {

					// Cells with no stored info found here do not reach the text comparison and
					// return a fixed result instead.
					CellItem item; if (CellExtensions.TryGetCellInfo(cell, out item)) {
						if (Marker134.Get(cell)) {

							// A null item value is passed on as null and not converted, so the
							// comparison still gets two arguments.
							return TextInequality.Invoke(Holder048.Get(cell), (item.Value == null ? null : InstanceHolder1045.Get(item.Value)));

						}
						return EmbeddedPayload.ReadInt32(108972) != 0;

					}
					return EmbeddedPayload.ReadInt32(108976) != 0;
				}
				return EmbeddedPayload.ReadInt32(108980) != 0;

			}

		}
	}

}
