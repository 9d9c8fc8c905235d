/*
 * Handles the workbook side of the spreadsheet form: opening a file, choosing the sheet and four
 * key columns, labelling those columns' headers, and exporting or recording a cell range. The
 * settings object documentPath is the shared state. PopulateSheetList writes the sheet name and
 * columns into it, LoadColumnWidths turns the four columns into the columnWidths map, and
 * DrawColumnHeader reads that map on each header paint. ApplySelectionRange writes a value from a
 * checked selection into documentPath, and ExportSelectedRange later reads the range text back.
 * User-facing failures are reported through a message box, and the handler then ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace App
{
	public sealed partial class SpreadsheetMainForm : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		private void DrawColumnHeader(object sender, DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventArgs args)
		{
			// Compares the sheet being painted with the sheet name held in documentPath, and
			// leaves the header to the control when they differ.
			if (TextInequality.Create(InstanceHolder0613.Invoke(ActiveSheetAccessor.Invoke(SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(SingletonHolder1311.Invoke(args))))), JasperSpool.Invoke(documentPath)))
			{
				return;
			}
			// drawText starts from one stored flag and is replaced by a second only when the
			// column has an entry in columnWidths, so columns outside the map keep the first
			// setting with an empty headerText.
			bool drawText = (byte)EmbeddedPayload.ReadInt32(12676) != 0;
			string headerText = "";
			// One StringFormat is built per paint, with two alignments and a trimming mode applied
			// before it is used for the draw call.
			System.Drawing.StringFormat format = InstanceHolder0485.Create();
			InstanceHolder0645.Invoke(format, (System.Drawing.StringAlignment)EmbeddedPayload.ReadInt32(12680));
			InstanceHolder0724.Invoke(format, (System.Drawing.StringAlignment)EmbeddedPayload.ReadInt32(12684));
			InstanceHolder0375.Invoke(format, (System.Drawing.StringTrimming)EmbeddedPayload.ReadInt32(12688));
			System.Drawing.StringFormat headerFormat = format;
			int columnIndex = HeaderColumnIndexReader.Invoke(args);
			int headerIndex = default;
			// columnWidths maps a configured column index to a position in headerTexts; on a miss
			// headerText stays empty.
			if (DictionaryLookup.Invoke(columnWidths, columnIndex, ref headerIndex))
			{
				// Composes the label from a format resource, the column's name from
				// CellItem.GetColumnName, and the caption stored at the mapped position.
				headerText = SingletonHolder1404.Create(ResourceStrings.GetString(20064), CellItem.GetColumnName(columnIndex), headerTexts[headerIndex]);
				drawText = (byte)EmbeddedPayload.ReadInt32(12692) != 0;
			}
			if (drawText)
			{
				// Draws with a font derived from the args' font using a stored style, a value
				// built from two args members, and the header bounds, then sets Handled from a
				// stored flag, which decides whether the control's default drawing still runs.
				SingletonHolder0282.Invoke(GraphicsReader.Invoke(args), headerText, InstanceHolder0272.Create(SingletonHolder1358.Invoke(args), (System.Drawing.FontStyle)EmbeddedPayload.ReadInt32(12696)), SingletonHolder1325.Invoke(InstanceHolder0866.Invoke(args), Marker072.Invoke(args)), SingletonHolder13510.Create(BoundsProvider.Invoke(args)), headerFormat);
				HandledSetter.Invoke(args, EmbeddedPayload.ReadInt32(12700) != 0);
			}
		}
		/// <summary>
		/// Rebuilds columnWidths from the four column settings in documentPath, pairing each with a
		/// stored value that DrawColumnHeader uses as an index into headerTexts. It must run after
		/// those settings change, as PopulateSheetList does, or headers keep the old labels.
		/// </summary>
		private void LoadColumnWidths()
		{
			SpreadsheetMainForm form = this;
			Dictionary<int, int> widths = DictionaryFactory.Create();
			int firstColumn = FirstColumnAccessor.Invoke(documentPath);
			InstanceHolder0623.Invoke(widths, firstColumn, EmbeddedPayload.ReadInt32(12704));
			int secondColumn = InstanceHolder039.Invoke(documentPath);
			InstanceHolder0623.Invoke(widths, secondColumn, EmbeddedPayload.ReadInt32(12708));
			int thirdColumn = BirchRack.Invoke(documentPath);
			InstanceHolder0623.Invoke(widths, thirdColumn, EmbeddedPayload.ReadInt32(12712));
			int fourthColumn = SingletonHolder0937.Invoke(documentPath);
			InstanceHolder0623.Invoke(widths, fourthColumn, EmbeddedPayload.ReadInt32(12716));
			// The map is filled locally and assigned in one step, so a reader never sees a
			// half-filled map.
			form.columnWidths = widths;
		}
		private void OpenWorkbook(object sender, DevExpress.XtraBars.ItemClickEventArgs args)
		{
			// Configures the dialog with a flag, a resource string, and an initial value read from
			// StringCache under the same key that is updated after a successful load.
			OpenFileDialog dialog = Holder09.Create();
			SingletonHolder0895.Invoke(dialog, EmbeddedPayload.ReadInt32(12720) != 0);
			SingletonHolder0165.Invoke(dialog, ResourceStrings.GetString(20083));
			StateHolder134.Invoke(dialog, StringCache.Get(ResourceStrings.GetString(20221)));
			OpenFileDialog openDialog = dialog;
			try
			{
				// Only a dialog result equal to the stored value loads the file; any other result
				// goes straight to the finally block with nothing changed.
				if ((int)DuneCache.Invoke(openDialog) == EmbeddedPayload.ReadInt32(12724))
				{
					try
					{
						// Loads the chosen file into the spreadsheet first and passes its name to
						// StringCache only if that did not throw, so a failed load leaves the
						// remembered value as it was.
						Holder87.Invoke(spreadsheet, InstanceHolder0794.Invoke(openDialog));
						StringCache.LoadFile(ResourceStrings.GetString(20221), InstanceHolder0794.Invoke(openDialog));
						return;
					}
					catch (Exception ex)
					{
						// A load failure is reported with the exception text appended to a
						// resource message instead of being propagated.
						InstanceHolder1263.Show(SingletonHolder0885.Create(ResolveText(ResourceStrings.GetString(20250)), ExceptionFormatter.Invoke(ex)), ResolveText(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(12728), (MessageBoxIcon)EmbeddedPayload.ReadInt32(12732));
						return;
					}
				}
			}
			finally
			{
				// Runs on every exit path, including the returns inside try and catch, passing the
				// dialog to the same helper used for ColumnSelectForm.
				if (openDialog != null)
				{
					SingletonHolder0096.Invoke(openDialog);
				}
			}
		}
		private void ResetSpreadsheet(object sender, DevExpress.XtraBars.ItemClickEventArgs args)
		{
			SingletonHolder1272.Invoke(spreadsheet);
		}
		private void PopulateSheetList(object sender, EventArgs args)
		{
			DevExpress.Spreadsheet.WorksheetCollection sheets = SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(spreadsheet));
			// The selector delegate is created once and cached in a static field on
			// SheetNameSource, so later calls reuse it.
			Func<DevExpress.Spreadsheet.Worksheet, string> selector = SheetNameSource.SheetNameSelector;
			if (selector == null)
			{
				Func<DevExpress.Spreadsheet.Worksheet, string> getName = SheetNameSource.Default.GetSheetName;
				selector = getName;
				SheetNameSource.SheetNameSelector = selector;
			}
			List<string> sheetNames = sheets.Select(selector).ToList();
			ColumnSelectForm selectForm = new ColumnSelectForm();
			// The form is seeded with the current sheet name, all workbook sheet names and the
			// four current column settings, so cancelling leaves documentPath untouched.
			SingletonHolder0437.Invoke(selectForm, JasperSpool.Invoke(documentPath));
			SingletonHolder1316.Invoke(selectForm, sheetNames);
			FirstColumnSetter.Invoke(selectForm, FirstColumnAccessor.Invoke(documentPath));
			SingletonHolder0124.Invoke(selectForm, InstanceHolder039.Invoke(documentPath));
			SingletonHolder0311.Invoke(selectForm, BirchRack.Invoke(documentPath));
			FourthColumnSetter.Invoke(selectForm, SingletonHolder0937.Invoke(documentPath));
			ColumnSelectForm dialog = selectForm;
			try
			{
				if ((int)InstanceHolder0452.Invoke(dialog) == EmbeddedPayload.ReadInt32(12736))
				{
					// After acceptance, five values are copied into documentPath; LoadColumnWidths
					// must follow these writes because it reads the four column settings, and the
					// spreadsheet call comes last so it acts on the new map.
					StateHolder051.Invoke(documentPath, SingletonHolder0147.Invoke(dialog));
					InstanceHolder0664.Invoke(documentPath, InstanceHolder1024.Invoke(dialog));
					SingletonHolder893.Invoke(documentPath, StateHolder090.Invoke(dialog));
					SingletonHolder016.Invoke(documentPath, SingletonHolder612.Invoke(dialog));
					SingletonHolder1269.Invoke(documentPath, SingletonHolder0975.Invoke(dialog));
					LoadColumnWidths();
					InstanceHolder0346.Invoke(spreadsheet);
				}
			}
			finally
			{
				if (dialog != null)
				{
					SingletonHolder0096.Invoke(dialog);
				}
			}
		}
		private void ExportSelectedRange(object sender, EventArgs args)
		{
			// Refuses to export when the stored range text passes the SingletonHolder059 check,
			// the same check ApplySelectionRange applies to the sheet name.
			if (SingletonHolder059.Create(RangeTextAccessor.Invoke(documentPath)))
			{
				InstanceHolder1263.Show(TextFormatter.Create(ResolveText(ResourceStrings.GetString(19758)), ResourceStrings.GetString(13526), ResolveText(ResourceStrings.GetString(19928))), ResolveText(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(12740), (MessageBoxIcon)EmbeddedPayload.ReadInt32(12744));
				return;
			}
			// Also refuses when the sheet collection fails the check against the stored sheet
			// name, showing that name in the message.
			if (!StaticSelfHolder034.Invoke(SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(spreadsheet)), JasperSpool.Invoke(documentPath)))
			{
				InstanceHolder1263.Show(InstanceHolder1312.Create(ResolveText(ResourceStrings.GetString(20287)), JasperSpool.Invoke(documentPath)), ResolveText(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(12748), (MessageBoxIcon)EmbeddedPayload.ReadInt32(12752));
				return;
			}
			try
			{
				// Looks the sheet up by its stored name and passes it back to the sheet collection
				// before the range list is built.
				DevExpress.Spreadsheet.Worksheet sheet = InstanceHolder1054.Invoke(SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(spreadsheet)), JasperSpool.Invoke(documentPath));
				InstanceHolder1186.Invoke(SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(spreadsheet)), sheet);
				DevExpress.Spreadsheet.Worksheet targetSheet = sheet;
				List<DevExpress.Spreadsheet.CellRange> ranges = RangeListFactory.Create();
				// The list holds exactly one range, resolved from the stored range text against
				// that sheet.
				SingletonHolder055.Invoke(ranges, RangeByReference.Invoke(InstanceHolder113.Invoke(sheet), RangeTextAccessor.Invoke(documentPath)));
				RangeExporter.Invoke(targetSheet, ranges);
			}
			catch (Exception ex)
			{
				// Errors from lookup, range resolution or export show the exception text under a
				// separate caption.
				InstanceHolder1263.Show(ExceptionFormatter.Invoke(ex), ResolveText(ResourceStrings.GetString(20336)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(12756), (MessageBoxIcon)EmbeddedPayload.ReadInt32(12760));
			}
		}
		private void ApplySelectionRange(object sender, EventArgs args)
		{
			// Proceeds only when the stored sheet name does not pass the SingletonHolder059 check
			// and the active sheet's name equals it; both failures share one message.
			if (SingletonHolder059.Create(JasperSpool.Invoke(documentPath)) || TextInequality.Create(InstanceHolder0613.Invoke(InstanceHolder1323.Invoke(spreadsheet)), JasperSpool.Invoke(documentPath)))
			{
				InstanceHolder1263.Show(ResolveText(ResourceStrings.GetString(20385)), ResolveText(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(12764), (MessageBoxIcon)EmbeddedPayload.ReadInt32(12768));
				return;
			}
			IList<DevExpress.Spreadsheet.CellRange> ranges = Holder015.Invoke(InstanceHolder1323.Invoke(spreadsheet));
			// The number of selected ranges must equal a stored count, otherwise nothing is saved.
			if (InstanceHolder0626.Invoke(ranges) != EmbeddedPayload.ReadInt32(12772))
			{
				InstanceHolder1263.Show(ResolveText(ResourceStrings.GetString(20434)), ResolveText(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(12776), (MessageBoxIcon)EmbeddedPayload.ReadInt32(12780));
				return;
			}
			// leftLimit and rightLimit fold the four column settings pairwise through
			// SingletonHolder353 and Marker139; the selection is rejected when one member of a
			// listed range exceeds leftLimit or another is below rightLimit.
			int leftLimit = SingletonHolder353.Create(SingletonHolder353.Create(FirstColumnAccessor.Invoke(documentPath), InstanceHolder039.Invoke(documentPath)), SingletonHolder353.Create(BirchRack.Invoke(documentPath), SingletonHolder0937.Invoke(documentPath)));
			int rightLimit = Marker139.Create(Marker139.Create(FirstColumnAccessor.Invoke(documentPath), InstanceHolder039.Invoke(documentPath)), Marker139.Create(BirchRack.Invoke(documentPath), SingletonHolder0937.Invoke(documentPath)));
			if (SingletonHolder1342.Invoke(ListItemAccessor.Invoke(ranges, EmbeddedPayload.ReadInt32(12784))) > leftLimit || SingletonHolder0793.Invoke(ListItemAccessor.Invoke(ranges, EmbeddedPayload.ReadInt32(12788))) < rightLimit)
			{
				InstanceHolder1263.Show(ResolveText(ResourceStrings.GetString(20491)), ResolveText(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(12792), (MessageBoxIcon)EmbeddedPayload.ReadInt32(12796));
				return;
			}
			// Saves a value from the range into documentPath, then reads the range text back from
			// documentPath for feedbackLink and the confirmation, so both show what was stored.
			SingletonHolder0967.Invoke(documentPath, SingletonHolder0457.Invoke(ListItemAccessor.Invoke(ranges, EmbeddedPayload.ReadInt32(12800))));
			StateHolder046.Invoke(feedbackLink, RangeTextAccessor.Invoke(documentPath));
			InstanceHolder1263.Show(InstanceHolder1312.Create(ResolveText(ResourceStrings.GetString(20598)), RangeTextAccessor.Invoke(documentPath)), ResolveText(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(12804), (MessageBoxIcon)EmbeddedPayload.ReadInt32(12808));
		}
	}
}
