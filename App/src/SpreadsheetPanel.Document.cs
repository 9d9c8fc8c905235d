/*
 * Handles navigation and saving for a spreadsheet panel: it shows a chain of cells across a list
 * of spreadsheet controls, loads a record or tree node into a control, and saves the shown
 * document to its file. ShowPath compares the requested items with the chain from GetPathNodes. On
 * a mismatch it rebuilds the chain: for each item it makes a CellValueBinding, loads it into a
 * later control through AttachNode, pushes it and switches tabs. AttachNode and OpenDocument share
 * the isDisposing flag and copiedRange, which are set, reselected and reset around every load,
 * even one that throws. Each event is raised only after the work it reports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;

namespace App
{
    public sealed partial class SpreadsheetPanel : XtraUserControl
    {
        // Methods...
        public void ShowPath(List<CellItem> items)
        {
            CellValueBinding workbookInfo;
            // An empty list or a document without workbook info ends the call at once; the final
            // selection step calls items.Last(), which would throw on an empty list.
            if (items.Count == 0 || !CellExtensions.TryGetWorkbookInfo(Spreadsheet.Document, out workbookInfo))
            {
                return;
            }

            List<CellItem> path = GetPathNodes();
            // isMatch starts from a stored flag and keeps that value whenever the chain length
            // check below fails.
            bool isMatch = EmbeddedPayload.ReadInt32(7788) != 0;

            // The names are compared only when the current chain's length equals the item count
            // minus a stored offset.
            if (path.Count == items.Count - EmbeddedPayload.ReadInt32(7792))
            {
                isMatch = EmbeddedPayload.ReadInt32(7796) != 0;
                for (int i = EmbeddedPayload.ReadInt32(7800); i < path.Count; i += EmbeddedPayload.ReadInt32(7804))
                {
                    // The flag is combined with each name comparison, so the first pair of
                    // differing names clears it and stops the loop, which forces the rebuild
                    // below.
                    if (!(isMatch = isMatch & (path[i].GetName() == items[i].GetName())))
                    {
                        break;
                    }
                }
            }

            if (!isMatch)
            {
                // SelectPreviousNode runs once, before any new binding is attached or pushed.
                SelectPreviousNode();

                // visited holds every item handled so far, including the current one, so each
                // exception message lists the path up to the failing item.
                List<CellItem> visited = new List<CellItem>();
                for (int index = EmbeddedPayload.ReadInt32(7808); index < items.Count - EmbeddedPayload.ReadInt32(7836); index += EmbeddedPayload.ReadInt32(7832))
                {
                    CellItem item = items[index];
                    visited.Add(item);

                    // Each cell is read from one fixed worksheet of the active document, at the
                    // item's row and column.
                    Cell cell = Spreadsheet.Document.Worksheets[EmbeddedPayload.ReadInt32(7812)].Cells[item.RowIndex, item.ColumnIndex];

                    string text;
                    string extra;
                    // The text check applies only when the parts can be read; a blank text aborts
                    // the rebuild, and bindings already pushed for earlier items stay in place.
                    if (CellExtensions.TryGetCellTextParts(cell, out text, out extra))
                    {
                        if (string.IsNullOrWhiteSpace(text))
                        {
                            throw new Exception(string.Concat(FormatCaption(ResourceStrings.GetString(15287)), string.Join(ResourceStrings.GetString(15330), visited.Select<CellItem, string>(SelectorCache.Instance.GetGroupName))));
                        }
                    }

                    CellItem cellInfo;
                    // A cell that yields no cell info also aborts the rebuild, and the message
                    // uses parent names for the visited items.
                    if (!CellExtensions.TryGetCellInfo(cell, out cellInfo))
                    {
                        throw new Exception(string.Concat(FormatCaption(ResourceStrings.GetString(15337)), string.Join(ResourceStrings.GetString(15330), visited.Select<CellItem, string>(SelectorCache.Instance.GetParentName))));
                    }

                    List<SpreadsheetControl> controls = Spreadsheets;
                    int current = CurrentIndex;
                    // This check guards the controls[current + offset] access below: when too few
                    // controls remain after the current index, an exception is thrown rather than
                    // an out-of-range error.
                    if (current >= controls.Count - EmbeddedPayload.ReadInt32(7816))
                    {
                        throw new Exception(string.Concat(FormatCaption(ResourceStrings.GetString(15287)), string.Join(ResourceStrings.GetString(15330), visited.Select<CellItem, string>(SelectorCache.Instance.GetLevelName))));
                    }

                    SpreadsheetControl target = controls[current + EmbeddedPayload.ReadInt32(7820)];
                    // The binding holds the current sheet info and the cell, and its Count is the
                    // current index plus a stored offset.
                    CellValueBinding binding = new CellValueBinding(CurrentSheetInfo, cell)
                    {
                        Count = current + EmbeddedPayload.ReadInt32(7824)
                    };
                    // The binding is loaded into the target control before it is pushed and before
                    // the tab changes.
                    AttachNode(binding, target);
                    PushNode(binding);
                    SetActiveTabIndex(current + EmbeddedPayload.ReadInt32(7828));
                }
            }

            // The last item sets the final selection whether or not the chain was rebuilt.
            CellItem last = items.Last();
            Worksheet sheet;
            // A fixed worksheet is made active and kept in sheet in the same statement.
            Spreadsheet.Document.Worksheets.ActiveWorksheet = sheet = Spreadsheet.Document.Worksheets[EmbeddedPayload.ReadInt32(7840)];

            Cell activeCell = sheet.Cells[last.RowIndex, last.ColumnIndex];
            List<CellRange> ranges = new List<CellRange>();
            ranges.Add(activeCell);
            sheet.SetSelectedRanges(ranges);

            // Scrolling happens only when no visible range is known or the cell lies outside it,
            // and it moves by row only.
            if (Spreadsheet.VisibleRange == null || !Spreadsheet.VisibleRange.IsIntersecting(activeCell))
            {
                sheet.ScrollToRow(last.RowIndex);
            }
        }

        public void SelectPath(RecordItem record)
        {
            // CurrentSheetInfo and the tab are updated even for a null record, before the early
            // return.
            CurrentSheetInfo = record;
            SetActiveTabIndex(EmbeddedPayload.ReadInt32(7844));
            if (record == null)
            {
                return;
            }

            NavigateTo(record);
        }

        public void OpenDocument(TreeNodeData node)
        {
            // CurrentRangeInfo and the tab are updated even when node is null.
            CurrentRangeInfo = node;
            SetActiveTabIndex(EmbeddedPayload.ReadInt32(7848));
            if (node == null)
            {
                return;
            }

            // isDisposing holds its load-time value only for the duration of the load; the finally
            // block resets it even when loading throws.
            isDisposing = EmbeddedPayload.ReadInt32(7852) != 0;
            try
            {
                RestoreCopiedRange();
                ExternalCellFunction.ClearCache();
                PathFinder.Load(node, spreadsheet);
                RefreshAllCells();
            }
            finally
            {
                // When a copied range exists it is reselected and the undo history is cleared;
                // failures here are logged, not rethrown, so the flag reset still runs.
                if (copiedRange != null)
                {
                    try
                    {
                        Worksheet worksheet = copiedRange.Worksheet;
                        List<CellRange> ranges = new List<CellRange>();
                        ranges.Add(copiedRange);
                        worksheet.SetSelectedRanges(ranges);
                        worksheet.Workbook.History.Clear();
                    }
                    catch (Exception e)
                    {
                        Logger.LogException(e, ResourceStrings.GetString(15392));
                    }
                }
                isDisposing = EmbeddedPayload.ReadInt32(7856) != 0;
            }

            // The placeholder page and DocumentOpened are reached only when loading did not throw,
            // because the exception passes through the finally block.
            ActivatePlaceholderPage();

            EventHandler<TreeNodeData> documentOpened = DocumentOpened;
            if (documentOpened == null)
            {
                return;
            }
            documentOpened(this, node);
        }

        public new void Refresh()
        {
            // Hides the control's Refresh and calls the private overload with a stored notify
            // flag.
            Refresh(EmbeddedPayload.ReadInt32(7860) != 0);
        }

        private void Refresh(bool notify)
        {
            SplashScreenController splash = null;

            try
            {
                TreeNodeData node = CurrentRangeInfo;
                SpreadsheetControl control = Spreadsheet;

                if (node != null)
                {
                    // A save happens only when the node has a file name, the main spreadsheet
                    // control is the one shown, and its document is modified.
                    if (!string.IsNullOrWhiteSpace(node.FileName) && control == spreadsheet)
                    {
                        if (control.Document.Modified)
                        {
                            string path = node.GetFullPath();
                            FileInfo file = new FileInfo(path);
                            if (file.Exists)
                            {
                                // The splash screen appears only for an existing file larger than
                                // a stored size; otherwise splash stays null and nothing is
                                // disposed.
                                if (file.Length > EmbeddedPayload.ReadInt32(7864))
                                {
                                    splash = new SplashScreenController();
                                    splash.TryInitializeSplash();
                                    splash.SendLogMessage(string.Concat(FormatCaption(ResourceStrings.GetString(15471)), node.DisplayName));
                                }
                            }

                            // The timestamp is set before saving, so a save that throws still
                            // leaves the new SavedAt.
                            node.SavedAt = DateTime.Now;
                            control.SaveDocument(path);
                            Localizer.Register(path);
                            // After saving, the file is registered and annotated with a message
                            // built from the log prefix and the node name.
                            Localizer.Annotate(path, string.Concat(Logger.Prefix, ResourceStrings.GetString(15506), string.Concat(node.Name, ResourceStrings.GetString(15519))), EmbeddedPayload.ReadInt32(7868) != 0);

                            // IsDirty and DocumentLoaded change only when the caller asked for
                            // notification.
                            if (notify)
                            {
                                node.IsDirty = EmbeddedPayload.ReadInt32(7872) != 0;

                                EventHandler<TreeNodeData> documentLoaded = DocumentLoaded;
                                if (documentLoaded != null)
                                {
                                    documentLoaded(this, node);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure is logged and shown in a message box rather than rethrown; the
                // finally block still closes the splash.
                Logger.LogException(exception, ResourceStrings.GetString(15530));
                XtraMessageBox.Show(string.Concat(FormatCaption(ResourceStrings.GetString(15565)), exception.Message), FormatCaption(ResourceStrings.GetString(11541)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(7876), (MessageBoxIcon)EmbeddedPayload.ReadInt32(7880));
            }
            finally
            {
                if (splash != null)
                {
                    splash.Dispose();
                }
            }
        }

        private void NavigateTo(RecordItem record)
        {
            SetActiveTabIndex(EmbeddedPayload.ReadInt32(7884));

            // The record is written into a fixed cell of a fixed worksheet in sourceControl.
            Cell cell = sourceControl.Document.Worksheets[EmbeddedPayload.ReadInt32(7888)].Cells[EmbeddedPayload.ReadInt32(7892), EmbeddedPayload.ReadInt32(7896)];
            SingletonHolder0117.Invoke(cell);
            SingletonHolder0465.Invoke(cell, record.Data);

            CellValueBinding binding = new CellValueBinding(record, cell)
            {
                Item = record.Data
            };
            // The record's kind is stored in the binding values alongside the item itself.
            binding.Values[EmbeddedPayload.ReadInt32(7900)] = record.Data.Kind;
            AttachNode(binding, LastSheet);

            string text = record.Data.Value as string;
            // A string value that starts with the resource prefix becomes a formula; any other
            // non-null value is set directly; a null value leaves the cell unchanged.
            if (text != null && text.StartsWith(ResourceStrings.GetString(8252)))
            {
                cell.Formula = text;
            }
            else if (record.Data.Value != null)
            {
                cell.SetValue((object)record.Data.Value);
            }

            // PathChanging is raised once the cell is filled but before the tab switch and push;
            // PathChanged follows the push.
            EventHandler<RecordItem> pathChanging = PathChanging;
            if (pathChanging != null)
            {
                pathChanging(this, record);
            }

            SetActiveTabIndex(EmbeddedPayload.ReadInt32(7904));
            PushNode(binding);

            EventHandler<RecordItem> pathChanged = PathChanged;
            if (pathChanged != null)
            {
                pathChanged(this, record);
            }

            // Styles are applied last, after both events.
            ApplyStyles(null);
        }

        private void AttachNode(CellValueBinding binding, SpreadsheetControl control)
        {
            // AttachNode uses the same guard pattern as OpenDocument, but a failure to reselect
            // the range is logged under its own message.
            isDisposing = EmbeddedPayload.ReadInt32(7908) != 0;

            try
            {
                RestoreCopiedRange();
                PathFinder.Load(binding, control);
            }
            finally
            {
                if (copiedRange != null)
                {
                    try
                    {
                        Worksheet worksheet = copiedRange.Worksheet;
                        List<CellRange> ranges = new List<CellRange>();
                        ranges.Add(copiedRange);
                        worksheet.SetSelectedRanges(ranges);
                        worksheet.Workbook.History.Clear();
                    }
                    catch (Exception e)
                    {
                        Logger.LogException(e, ResourceStrings.GetString(15602));
                    }
                }
                isDisposing = EmbeddedPayload.ReadInt32(7912) != 0;
            }
        }

        public void ResetDocument()
        {
            SpreadsheetControl control = Spreadsheet;
            if (control != null)
            {
                // A new document is created only when sheet or range info is set; neither value is
                // cleared here.
                if (CurrentSheetInfo != null || CurrentRangeInfo != null)
                {
                    control.CreateNewDocument();
                }
            }
        }
    }
}
