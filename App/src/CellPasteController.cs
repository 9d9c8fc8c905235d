/*
 * Copies cell formatting from a remembered source range onto later selections, steered by a bar
 * check item and by events from the panel's spreadsheet controls. Attach must run first, to store
 * the panel and item and subscribe the handlers. A click arms a single paste and a double click
 * arms repeated pastes. While armed, mouse-up or the start of a cell edit applies the formats.
 * Enter, removing the source sheet or unchecking the item disarms it. The source range and mode
 * are the shared state, and Cut serves as the idle mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraBars;
using DevExpress.XtraSpreadsheet;

namespace App {
    public sealed class CellPasteController
	{
		enum PasteMode
		{
			None,
			Copy,
			Cut
		}

		SpreadsheetPanel window;
		DevExpress.XtraBars.BarCheckItem barCheckItem;

		CellRange sourceCellRange;

		/// <summary>
		/// Starts as None, but with no source range Handled still refuses to paste; after clearing,
		/// Cut marks the idle state instead.
		/// </summary>
		PasteMode pasteSpecialMode = PasteMode.None;

		public void Attach(SpreadsheetPanel window, DevExpress.XtraBars.BarCheckItem barCheckItem)
		{
			this.window = window;
			this.barCheckItem = barCheckItem;
			this.barCheckItem.Checked = false;
			window.SheetActivated += OnSheetActivated;
			var spreadsheets = new List<SpreadsheetControl>();
			spreadsheets.AddRange(this.window.Spreadsheets);
			// The default sheet is added to the list so it gets the same handlers as the other
			// spreadsheet controls.
			spreadsheets.Add(this.window.DefaultSheet);
			
			foreach (SpreadsheetControl spreadsheet in spreadsheets)
			{
				spreadsheet.MouseUp += TabTranches_MouseUp;
				spreadsheet.PreviewKeyDown += TabTranches_PreviewKeyDown;
				spreadsheet.SelectionChanged += OnSelectionChanged;
				spreadsheet.CellBeginEdit += TabTranches_CellBeginEdit;
				spreadsheet.SheetRemoving += OnActiveSheetRemoving;
			}
			barCheckItem.ItemClick += OnBarCheckItemClick;
			barCheckItem.ItemDoubleClick += OnBarCheckItemDoubleClick;
		}

		void OnBarCheckItemClick(object sender, ItemClickEventArgs e)
		{
			bool check = barCheckItem.Checked;
			// When checked, the current selection becomes the source with mode None, so the next
			// paste disarms; when unchecked, the source is dropped and Cut makes Handled return
			// false.
			sourceCellRange = check ? window.Spreadsheet.SelectedCell : null;
			pasteSpecialMode = check ? PasteMode.None : PasteMode.Cut;
		}

		void OnBarCheckItemDoubleClick(object sender, ItemClickEventArgs e)
		{
			barCheckItem.Checked = true;

			pasteSpecialMode = PasteMode.Copy;
		}

		bool Handled()
		{
			return window.Spreadsheet != null && pasteSpecialMode != PasteMode.Cut && sourceCellRange != null;
		}

		void PasteSpecial()
		{
			window.Spreadsheet.Selection.CopyFrom(sourceCellRange, DevExpress.Spreadsheet.PasteSpecial.Formats);
			// Only mode None is one-shot; in Copy mode the source stays armed for further pastes
			// until Enter or a sheet removal clears it.
			if (pasteSpecialMode == PasteMode.None)
			{
				barCheckItem.Checked = false;
				ClearPasteSource();
			}
		}

		void ClearPasteSource()
		{
			sourceCellRange = null;
			pasteSpecialMode = PasteMode.Cut;
		}

		void OnSheetActivated(object sender, SpreadsheetControl e)
		{
			barCheckItem.Enabled = e != null;
		}

		void OnActiveSheetRemoving(object sender, SheetRemovingEventArgs e)
		{
			if (sourceCellRange!= null)
			{
				// Only a source on the sheet being removed is dropped; a source on any other sheet
				// stays armed.
				if (e.SheetName == sourceCellRange.Worksheet.Name)
				{
					barCheckItem.Checked = false;
					ClearPasteSource();
				}
			}
		}

		void TabTranches_MouseUp(object sender, MouseEventArgs e)
		{
			if (Handled())
			{
				PasteSpecial();
			}
		}

		void TabTranches_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (!Handled())
			{
				return;
			}
			if(e.KeyCode == Keys.Enter)
			{
				barCheckItem.Checked = false;
				ClearPasteSource();
			}
		}

		void OnSelectionChanged(object sender, EventArgs e)
		{
			if (window.Spreadsheet.ActiveCell != null || window.Spreadsheet.ActiveWorksheet != null)
			{
				barCheckItem.Enabled = true;
				// Any new selection with a cell or worksheet unchecks the button, though the
				// source range and mode stay as set, so the click that made it still pastes.
				barCheckItem.Checked = false;
			}
			else
			{
				barCheckItem.Enabled = false;
			}
		}

		void TabTranches_CellBeginEdit(object sender, SpreadsheetCellCancelEventArgs e)
		{
			if (Handled())
			{
				PasteSpecial();
				// Cancelling the edit stops the click that pasted the formats from also opening
				// the cell editor.
				e.Cancel = true;
			}
			else
			{
				barCheckItem.Enabled = false;
			}
		}
    }
}
