/*
 * Wraps the context-menu unhide-rows command so that the panel is told which rows the command
 * changed. When GroupCellMarker is nonzero for the worksheet, only the base command runs.
 * Otherwise a first pass records each row in the control's ranges for which Holder080 is false,
 * the base command runs, and a second pass collects the recorded rows for which Holder080 is now
 * true. The passes must bracket base.ExecuteCore because the result is a before-and-after
 * comparison; that list goes to NotifyRowsChanged.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands.Internal;

namespace App
{
	public sealed class UnhideRowsContextMenuCommand : UnhideRowsContextMenuItemCommand
	{
		private SpreadsheetPanel multiSpreadsheet;

		public UnhideRowsContextMenuCommand(SpreadsheetPanel multiSpreadsheet, ISpreadsheetControl control) : base(control)
		{
			InstanceHolder0342.Call(this, multiSpreadsheet);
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
			// Filled before the base command runs and consulted after it, so only rows whose
			// Holder080 result went from false to true reach shownRows.
			HashSet<int> hiddenRows = InstanceHolder0516.Call();
			List<int> shownRows;
			IEnumerator<CellRange> ranges = SingletonHolder632.Invoke(SingletonHolder1366.Invoke(InstanceHolder0012.Call(this)));
			try
			{
				while (SingletonHolder11810.Invoke(ranges))
				{
					CellRange range = SingletonHolder0073.Invoke(ranges);
					// If a range's InstanceHolder0335 value exceeds the limit read from
					// EmbeddedPayload, a message box is shown and the method returns before
					// base.ExecuteCore, so the command does nothing.
					if (InstanceHolder0335.Invoke(range) > EmbeddedPayload.ReadInt32(105832))
					{
						InstanceHolder1263.Show(ResourceStrings.GetString(234049), ResourceStrings.GetString(234092), (MessageBoxButtons)EmbeddedPayload.ReadInt32(105836), (MessageBoxIcon)EmbeddedPayload.ReadInt32(105840));
						return;
					}
					// Visits every row from the range's start to its end inclusive, stepping by an
					// amount read from EmbeddedPayload.
					int row = SingletonHolder099.Invoke(range);
					while (row <= InstanceHolder0286.Invoke(range))
					{
						if (!Holder080.Invoke(SingletonHolder13.Invoke(SingletonHolder0146.Invoke(worksheet), row)))
						{
							KestrelRack.Invoke(hiddenRows, row);
						}
						row += EmbeddedPayload.ReadInt32(105844);
					}
				}
			}
			finally
			{
				// This runs on every exit, including the early return after the message box, so
				// SingletonHolder0096 always receives the enumerator.
				if (ranges != null)
				{
					SingletonHolder0096.Invoke(ranges);
				}
			}
			base.ExecuteCore();
			shownRows = SingletonHolder43.Call();
			// A fresh enumerator is needed because the first one has been consumed and handed to
			// SingletonHolder0096.
			ranges = SingletonHolder632.Invoke(SingletonHolder1366.Invoke(InstanceHolder0012.Call(this)));
			try
			{
				while (SingletonHolder11810.Invoke(ranges))
				{
					CellRange range = SingletonHolder0073.Invoke(ranges);
					int row = SingletonHolder099.Invoke(range);
					while (row <= InstanceHolder0286.Invoke(range))
					{
						if (Holder080.Invoke(SingletonHolder13.Invoke(SingletonHolder0146.Invoke(worksheet), row)))
						{
							if (InstanceHolder0102.Invoke(hiddenRows, row))
							{
								// A row is added only when it was recorded in the first pass and
								// Holder080 now returns true for it.
								MergeCellMarker.Invoke(shownRows, row);
							}
						}
						row += EmbeddedPayload.ReadInt32(105848);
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
			// No notification is sent unless the count of shownRows exceeds the value read from
			// EmbeddedPayload.
			if (SingletonHolder1265.Invoke(shownRows) > EmbeddedPayload.ReadInt32(105852))
			{
				PanelAccessor.Call(this).NotifyRowsChanged(InstanceHolder0012.Call(this), shownRows);
			}
		}
	}
}
