/*
 * Wires the spreadsheet form's events: header drawing, edit gating, dirty tracking, opening a
 * file, choosing sheet settings and the save action. BuildPageIndex maps three column indices held
 * on document to page slots in colorIndexMap, and OnCustomDrawColumnHeader reads that map to
 * caption matching headers with the column and its page name. OnLoadSheetNames copies the dialog's
 * choices into document and only then rebuilds the map, so headers follow the new indices. IsDirty
 * is set from the workbook's modified state and reset after a successful open or a confirmed sheet
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;

namespace App;

public sealed partial class SpreadsheetForm : RibbonForm
{
	private void OnCustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
	{
		// Custom drawing happens only when TextInequality.Call returns false for the value taken
		// from the event's active worksheet and the one taken from document; otherwise nothing
		// here touches the header.
		if (!TextInequality.Call(InstanceHolder0613.Invoke(ActiveSheetAccessor.Invoke(SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(SingletonHolder1311.Invoke(e))))), InstanceHolder1036.Invoke(document)))
		{
			bool drawCaption = ((byte)EmbeddedPayload.ReadInt32(16524) != 0);
			// Columns missing from colorIndexMap keep this empty caption and the initial
			// drawCaption value.
			string caption = "";
			StringFormat format = InstanceHolder0485.Call();
			InstanceHolder0645.Invoke(format, (StringAlignment)EmbeddedPayload.ReadInt32(16528));
			InstanceHolder0724.Invoke(format, (StringAlignment)EmbeddedPayload.ReadInt32(16532));
			InstanceHolder0375.Invoke(format, (StringTrimming)EmbeddedPayload.ReadInt32(16536));
			StringFormat headerFormat = format;
			int columnIndex = HeaderColumnIndexReader.Invoke(e);
			// The keys are the column indices stored by BuildPageIndex, and the value indexes
			// pageNames, so each mapped column names its page in the caption.
			if (colorIndexMap.TryGetValue(columnIndex, out var pageIndex))
			{
				caption = SingletonHolder1404.Call(ResourceStrings.GetString(20064), CellItem.FormatIndex(columnIndex), pageNames[pageIndex]);
				drawCaption = ((byte)EmbeddedPayload.ReadInt32(16540) != 0);
			}
			if (drawCaption)
			{
				SingletonHolder0282.Invoke(GraphicsReader.Invoke(e), caption, InstanceHolder0272.Call(SingletonHolder1358.Invoke(e), (FontStyle)EmbeddedPayload.ReadInt32(16544)), SingletonHolder1325.Invoke(InstanceHolder0866.Invoke(e), Marker072.Invoke(e)), SingletonHolder13510.Call(BoundsProvider.Invoke(e)), headerFormat);
				// The handled flag is set only on the drawing path, so columns that are not drawn
				// here keep the control's own header rendering.
				HandledSetter.Invoke(e, EmbeddedPayload.ReadInt32(16548) != 0);
			}
		}
	}

	private void OnBeforeCellEdit(object sender, SpreadsheetCellCancelEventArgs e)
	{
		// When AllowEdit is false, the flag is written to the cancel event args before the edit
		// begins.
		if (!InstanceHolder0875.Call(this).AllowEdit)
		{
			Marker051.Invoke(e, EmbeddedPayload.ReadInt32(16552) != 0);
		}
	}

	private void OnDocumentModifiedChanged(object sender, EventArgs e)
	{
		// IsDirty follows the workbook's modified state, so programmatic loads that reset that
		// state also clear it.
		IsDirty = ModifiedAccessor.Invoke(WorkbookAccessor.Invoke(spreadsheet));
	}

	private void BuildPageIndex()
	{
		SpreadsheetForm form = this;
		// The dictionary is filled completely and then assigned, so the draw handler never reads a
		// half-built map.
		Dictionary<int, int> dictionary = new();
		int key = SingletonHolder1011.Invoke(document);
		InstanceHolder0623.Invoke(dictionary, key, EmbeddedPayload.ReadInt32(16556));
		int key2 = SingletonHolder1287.Invoke(document);
		InstanceHolder0623.Invoke(dictionary, key2, EmbeddedPayload.ReadInt32(16560));
		int key3 = InstanceHolder0772.Invoke(document);
		InstanceHolder0623.Invoke(dictionary, key3, EmbeddedPayload.ReadInt32(16564));
		form.colorIndexMap = dictionary;
	}

	private void OnOpenFileClick(object sender, ItemClickEventArgs e)
	{
		OpenFileDialog openDialog = Holder09.Call();
		SingletonHolder0895.Invoke(openDialog, EmbeddedPayload.ReadInt32(16568) != 0);
		SingletonHolder0165.Invoke(openDialog, ResourceStrings.GetString(20083));
		StateHolder134.Invoke(openDialog, StringCache.Get(ResourceStrings.GetString(46800)));
		OpenFileDialog dialog = openDialog;
		try
		{
			// The file is loaded only for the matching dialog result; any other result falls
			// through to the finally block.
			if ((int)DuneCache.Invoke(dialog) == EmbeddedPayload.ReadInt32(16572))
			{
				try
				{
					Holder87.Invoke(spreadsheet, InstanceHolder0794.Invoke(dialog));
					// The chosen path is kept in StringCache under the same resource key the
					// filter was read from, for later reuse.
					StringCache.LoadFile(ResourceStrings.GetString(46800), InstanceHolder0794.Invoke(dialog));
					IsDirty = (EmbeddedPayload.ReadInt32(16576) != 0);
					return;
				}
				catch (Exception ex)
				{
					InstanceHolder1263.Show(SingletonHolder0885.Create(Localize(ResourceStrings.GetString(20250)), ExceptionFormatter.Invoke(ex)), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(16580), (MessageBoxIcon)EmbeddedPayload.ReadInt32(16584));
					return;
				}
			}
		}
		finally
		{
			// The finally block runs on every exit, including both returns inside the try and the
			// catch.
			if (dialog != null)
			{
				SingletonHolder0096.Invoke(dialog);
			}
		}
	}

	private void OnPrintClick(object sender, ItemClickEventArgs e)
	{
		SingletonHolder1272.Invoke(spreadsheet);
	}

	private void OnLoadSheetNames(object sender, EventArgs e)
	{
		WorksheetCollection worksheets = SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(spreadsheet));
		// The selector is created once and stored in WorksheetNameProvider.NameSelector, so later
		// calls reuse it.
		Func<Worksheet, string> selector = WorksheetNameProvider.NameSelector;
		if (selector == null)
		{
			selector = WorksheetNameProvider.Instance.GetName;
			WorksheetNameProvider.NameSelector = selector;
		}
		List<string> sheetNames = Enumerable.ToList(Enumerable.Select(worksheets, selector));
		SheetSelectionForm selectionForm = new SheetSelectionForm();
		// The dialog is filled with document's current values, so an unchanged confirm writes the
		// same values back.
		SingletonHolder47.Invoke(selectionForm, InstanceHolder1036.Invoke(document));
		Holder142.Invoke(selectionForm, sheetNames);
		DialogValueSetter.Invoke(selectionForm, SingletonHolder1011.Invoke(document));
		SingletonHolder0242.Invoke(selectionForm, SingletonHolder1287.Invoke(document));
		SingletonHolder0576.Invoke(selectionForm, InstanceHolder0772.Invoke(document));
		SheetSelectionForm form = selectionForm;
		try
		{
			// Only a confirmed dialog result updates document; cancelling leaves the document, the
			// status text and the map unchanged.
			if ((int)SingletonHolder0452.Invoke(form) == EmbeddedPayload.ReadInt32(16588))
			{
				Holder70.Invoke(document, SingletonHolder802.Invoke(form));
				SingletonHolder1177.Invoke(document, StateHolder024.Invoke(form));
				InstanceHolder0692.Invoke(document, SingletonHolder074.Invoke(form));
				DocumentValueSetter.Invoke(document, ImageColumnReader.Invoke(form));
				LabelControl label = statusLabel;
				string template = Localize(ResourceStrings.GetString(46624));
				object[] args = new object[EmbeddedPayload.ReadInt32(16592)];
				args[EmbeddedPayload.ReadInt32(16596)] = InstanceHolder1036.Invoke(document);
				args[EmbeddedPayload.ReadInt32(16600)] = CellItem.FormatIndex(SingletonHolder1011.Invoke(document));
				args[EmbeddedPayload.ReadInt32(16604)] = CellItem.FormatIndex(SingletonHolder1287.Invoke(document));
				// The third index is formatted only when it reaches the threshold; below it the
				// status shows a resource string instead of a column label.
				args[EmbeddedPayload.ReadInt32(16608)] = (InstanceHolder0772.Invoke(document) >= EmbeddedPayload.ReadInt32(16612)) ? CellItem.FormatIndex(InstanceHolder0772.Invoke(document)) : ResourceStrings.GetString(46703);
				StateHolder046.Invoke(label, ErrorFormatter.Call(template, args));
				// The map is rebuilt after document is updated, because BuildPageIndex reads these
				// same indices.
				BuildPageIndex();
				InstanceHolder0346.Invoke(spreadsheet);
				IsDirty = (EmbeddedPayload.ReadInt32(16616) != 0);
			}
		}
		finally
		{
			if (form != null)
			{
				SingletonHolder0096.Invoke(form);
			}
		}
	}

	private void OnSaveClick(object sender, EventArgs e)
	{
		// When SingletonHolder059 reports true for this document value, a message is shown and
		// nothing is saved.
		if (SingletonHolder059.Call(SingletonHolder22.Invoke(document)))
		{
			InstanceHolder1263.Show(TextFormatter.Call(Localize(ResourceStrings.GetString(19758)), ResourceStrings.GetString(13526), Localize(ResourceStrings.GetString(19928))), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(16620), (MessageBoxIcon)EmbeddedPayload.ReadInt32(16624));
			return;
		}
		// A second check pairs the workbook's worksheets with the name from document; when it
		// fails, the message includes that name.
		if (!StaticSelfHolder034.Invoke(SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(spreadsheet)), InstanceHolder1036.Invoke(document)))
		{
			InstanceHolder1263.Show(InstanceHolder1312.Call(Localize(ResourceStrings.GetString(20287)), InstanceHolder1036.Invoke(document)), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(16628), (MessageBoxIcon)EmbeddedPayload.ReadInt32(16632));
		}
		else
		{
			try
			{
				Worksheet worksheet = InstanceHolder1054.Invoke(SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(spreadsheet)), InstanceHolder1036.Invoke(document));
				InstanceHolder1186.Invoke(SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(spreadsheet)), worksheet);
				Worksheet target = worksheet;
				// A range list is built from the reference in document, resolved on the worksheet
				// fetched by name, and handed to RangeApplier.
				List<CellRange> ranges = RangeListFactory.Call();
				SingletonHolder055.Invoke(ranges, RangeByReference.Invoke(InstanceHolder113.Invoke(worksheet), SingletonHolder22.Invoke(document)));
				RangeApplier.Invoke(target, ranges);
			}
			catch (Exception ex)
			{
				// Any exception from the lookup or the apply step is caught and shown with its
				// formatted text, so the handler never throws.
				InstanceHolder1263.Show(ExceptionFormatter.Invoke(ex), Localize(ResourceStrings.GetString(20336)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(16636), (MessageBoxIcon)EmbeddedPayload.ReadInt32(16640));
			}
		}
	}
}
