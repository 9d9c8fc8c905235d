/*
 * Wraps the unhide-rows command so the panel learns which rows the command actually changed. If
 * GroupCellMarker is nonzero for the worksheet, only the base command runs. Otherwise it snapshots
 * the rows in the control's ranges for which Holder080 is false, runs the base command, and then
 * keeps the snapshot rows that Holder080 now reports true. The resulting list is passed to
 * NotifyRowsChanged. The ordering around base.ExecuteCore is what makes the comparison meaningful.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands;

namespace App
{
	public sealed class UnhideSelectedRowsCommand : UnhideRowsCommand
	{
		private SpreadsheetPanel multiSpreadsheet;

		public UnhideSelectedRowsCommand(SpreadsheetPanel multiSpreadsheet, ISpreadsheetControl control) : base(control)
		{
			PanelBinder.Call(this, multiSpreadsheet);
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
			Worksheet worksheet = Marker037.Invoke(InstanceHolder0012.Call(this));
			if (GroupCellMarker.Invoke(worksheet) != 0)
			{
				base.ExecuteCore();
				return;
			}
			// Holds the rows for which Holder080 was false before unhiding; the second pass checks
			// rows against it.
			HashSet<int> hiddenRows = InstanceHolder0516.Call();
			List<int> shownRows;
			IEnumerator<CellRange> ranges = SingletonHolder632.Invoke(SingletonHolder1366.Invoke(InstanceHolder0012.Call(this)));
			try
			{
				while (SingletonHolder11810.Invoke(ranges))
				{
					CellRange range = SingletonHolder0073.Invoke(ranges);
					// An oversized range, measured by InstanceHolder0335 against a limit from
					// EmbeddedPayload, ends the command with a message box before the base command
					// runs, leaving the worksheet untouched.
					if (InstanceHolder0335.Invoke(range) > EmbeddedPayload.ReadInt32(105808))
					{
						InstanceHolder1263.Show(ResourceStrings.GetString(234049), ResourceStrings.GetString(234092), (MessageBoxButtons)EmbeddedPayload.ReadInt32(105812), (MessageBoxIcon)EmbeddedPayload.ReadInt32(105816));
						return;
					}
					int row = SingletonHolder099.Invoke(range);
					while (row <= InstanceHolder0286.Invoke(range))
					{
						if (!Holder080.Invoke(SingletonHolder13.Invoke(SingletonHolder0146.Invoke(worksheet), row)))
						{
							KestrelRack.Invoke(hiddenRows, row);
						}
						row += EmbeddedPayload.ReadInt32(105820);
					}
				}
			}
			finally
			{
				// The finally block also runs after the early return, so SingletonHolder0096 is
				// applied to the enumerator on every path.
				if (ranges != null)
				{
					SingletonHolder0096.Invoke(ranges);
				}
			}
			// Everything above only reads state; this is the single point where the worksheet is
			// changed.
			base.ExecuteCore();
			shownRows = SingletonHolder43.Call();
			ranges = SingletonHolder632.Invoke(SingletonHolder1366.Invoke(InstanceHolder0012.Call(this)));
			try
			{
				while (SingletonHolder11810.Invoke(ranges))
				{
					CellRange range = SingletonHolder0073.Invoke(ranges);
					// The same inclusive row walk as the first pass, using its own step value from
					// EmbeddedPayload.
					for (int row = SingletonHolder099.Invoke(range); row <= InstanceHolder0286.Invoke(range); row += EmbeddedPayload.ReadInt32(105824))
					{
						if (Holder080.Invoke(SingletonHolder13.Invoke(SingletonHolder0146.Invoke(worksheet), row)))
						{
							// Only rows that were recorded before and now pass Holder080 are
							// collected.
							if (InstanceHolder0102.Invoke(hiddenRows, row))
							{
								MergeCellMarker.Invoke(shownRows, row);
							}
						}
					}
				}
			}
			finally
			{
				if (ranges != null)
				{
					SingletonHolder0096.Invoke(ranges);
				}
			}
			// NotifyRowsChanged is called only when shownRows' count is above the threshold from
			// EmbeddedPayload.
			if (SingletonHolder1265.Invoke(shownRows) > EmbeddedPayload.ReadInt32(105828))
			{
				InstanceHolder0172.Call(this).NotifyRowsChanged(InstanceHolder0012.Call(this), shownRows);
			}
		}
	}
}
