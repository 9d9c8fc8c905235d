/*
 * Handles ribbon commands on the main form: creating a report record for the active sheet and
 * editing it in the report designer, saving the active sheet to a file, and loading or re-saving
 * spreadsheet data through a control taken from SpreadsheetHost. The report flow inserts the
 * record into the tree before the designer opens. It removes the record again if the designer is
 * cancelled or a later step throws, so only a record whose layout was saved stays in the tree. The
 * spreadsheet flows hold a handle from SpreadsheetHost.Acquire and release it in a finally block,
 * but only when a non-negative handle was obtained. Several click handlers only forward to other
 * methods of the form.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.XtraBars;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraSpreadsheet;
using System.IO;

namespace App
{
    public sealed partial class MainForm2 : RibbonForm
    {
        /// <summary>
        /// Builds a new record tied to the active sheet and lets the user choose whether it starts
        /// blank or from an existing record of the same sheet. It then opens the designer bound to
        /// the sheet's rows. It does nothing when no sheet is active or the dialog is not confirmed
        /// with OK.
        /// </summary>
        private void ShowReportPreview()
        {
            RecordItem descriptor = ActiveSheet;
            if (descriptor == null)
            {
                return;
            }
            ReportRecord record = new ReportRecord();
            record.Name = string.Empty;
            record.Description = string.Empty;
            record.ItemId = descriptor.Id;
            record.State = RecordState.New;
            // The records the new one can inherit from are the existing records whose ItemId
            // matches the active sheet; an empty list still opens the dialog.
            List<ReportRecord> list = (from item in Presenter.Fields
                                       where item.ItemId == descriptor.Id
                                       select item).ToList();
            InheritanceReportDialog inheritanceDialog = new InheritanceReportDialog();
            inheritanceDialog.IsAddNew = true;
            inheritanceDialog.TheReport = record;
            inheritanceDialog.InheritanceDxReportList = list;
            // The using block disposes the dialog created above on every way out of the method,
            // including the early return on cancel.
            using (InheritanceReportDialog dialog = inheritanceDialog)
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // Tracks whether the record is in the tree, so the catch block removes it only
                // after InsertRecord has succeeded.
                bool inserted = false;
                try
                {
                    record = dialog.TheReport;
                    // There are three cases. No base gives the serialized layout of an empty
                    // report. A Standard base has its layout copied. An Inherited base is
                    // referenced only by its id, and no layout is copied. Any other base state
                    // throws before InsertRecord runs, so the catch only shows the message.
                    if (!dialog.IsInherits)
                    {
                        record.Layout = ReportBinder.Serialize(new XtraReport());
                        record.State = RecordState.Standard;
                    }
                    else if (dialog.InheritanceDxReport.State == RecordState.Standard)
                    {
                        record.Layout = dialog.InheritanceDxReport.Layout;
                        record.State = RecordState.Standard;
                    }
                    else if (dialog.InheritanceDxReport.State == RecordState.Inherited)
                    {
                        record.BaseId = dialog.InheritanceDxReport.GetId();
                        record.State = RecordState.Inherited;
                    }
                    else
                    {
                        throw new InvalidOperationException(ResourceStrings.GetString(86820));
                    }
                    // From here on a failure has to undo this insertion, which is why the flag is
                    // set right after it.
                    Presenter.InsertRecord(treeList2, record);
                    inserted = true;
                    IList list2 = null;
                    // The using block limits the splash to fetching the sheet's rows, which are
                    // then bound to the designer's data source.
                    using (SplashScreenController splashScreenController = new SplashScreenController())
                    {
                        splashScreenController.TryInitializeSplash();
                        splashScreenController.SendLogMessage(string.Format(Localize(ResourceStrings.GetString(85972), true), descriptor.Name));
                        list2 = PathFinder.GetRows(descriptor, clipboardState.LastSheet);
                    }
                    ApplyItemFilter(record);
                    using (ReportDesignerForm reportDesignerForm = new ReportDesignerForm())
                    {
                        XtraReport xtraReport = record.CreateReport();
                        ObjectDataSource objectDataSource = new ObjectDataSource();
                        objectDataSource.Name = Localize(ResourceStrings.GetString(86347), true);
                        objectDataSource.DataSource = list2;
                        xtraReport.DataSource = objectDataSource;
                        reportDesignerForm.Report = xtraReport;
                        // OK stores the designed layout under the record's id and marks the record
                        // Saved. Any other result removes the record and clears the flag, so the
                        // catch cannot remove it a second time.
                        if (reportDesignerForm.ShowDialog(this) == DialogResult.OK)
                        {
                            Localizer.SaveLayout(record.GetId(), ReportBinder.Serialize(reportDesignerForm.Report));
                            record.State = RecordState.Saved;
                        }
                        else
                        {
                            inserted = false;
                            Presenter.RemoveRecord(treeList2, record);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Removes the record only if it was inserted and its layout was not saved; a
                    // Saved record stays in the tree even if a later step failed.
                    if (inserted && record.State != RecordState.Saved)
                    {
                        Presenter.RemoveRecord(treeList2, record);
                    }
                    MessageBox.Show(ex.Message, Localize(ResourceStrings.GetString(86755), true), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// This handler and the five after it only forward to form methods and ignore the sender
        /// and the event arguments.
        /// </summary>
        private void OnShowPreviewClick(object sender, ItemClickEventArgs e)
        {
            AddRecord();
        }

        private void OnPageSetupClick(object sender, ItemClickEventArgs e)
        {
            PrintDocument();
        }

        private void OnSaveItemClick(object sender, ItemClickEventArgs e)
        {
            ApplySingleSelection();
        }

        private void OnCloseItemClick(object sender, ItemClickEventArgs e)
        {
            OpenFile();
        }

        private void OnRefreshItemClick(object sender, ItemClickEventArgs e)
        {
            BrowseFile();
        }

        private void OnExportItemClick(object sender, ItemClickEventArgs e)
        {
            ApplySingleSelectionAlternate();
        }

        /// <summary>
        /// Writes the active sheet's serialized text to a chosen file. The suggested file name
        /// comes from StringCache, and the chosen path is passed back to StringCache under the same
        /// key.
        /// </summary>
        private void OnSaveCopyClick(object sender, ItemClickEventArgs e)
        {
            if (ActiveSheet == null)
            {
                return;
            }
            try
            {
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.DefaultExt = Localize(ResourceStrings.GetString(86873), true);
                    saveFileDialog.CheckPathExists = true;
                    saveFileDialog.Filter = ResourceStrings.GetString(78191);
                    saveFileDialog.FileName = StringCache.Get(ResourceStrings.GetString(78270));
                    if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        using (StreamWriter streamWriter = new StreamWriter(saveFileDialog.FileName))
                        {
                            // The single-argument StreamWriter constructor overwrites an existing
                            // file and writes with its default encoding.
                            streamWriter.Write(ActiveSheet.Serialize());
                        }
                        StringCache.LoadFile(ResourceStrings.GetString(78270), saveFileDialog.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are both logged and shown to the user; cancelling the dialog does
                // neither.
                Presenter.LogError(ex, ResourceStrings.GetString(86918));
                MessageBox.Show(string.Concat(Localize(ResourceStrings.GetString(15565), true), ex.Message), Localize(ResourceStrings.GetString(11541), true), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// With an active editor the work goes to ImportSheetIntoActiveDocument. Otherwise the
        /// method needs an active sheet and workbook info from the clipboard spreadsheet's
        /// document, and returns silently if either is missing.
        /// </summary>
        private void OnImportSheetClick(object sender, ItemClickEventArgs e)
        {
            if (ActiveEditor != null)
            {
                ImportSheetIntoActiveDocument(sender, e);
                return;
            }
            CellValueBinding message;
            if (ActiveSheet == null || !CellExtensions.TryGetWorkbookInfo(clipboardState.Spreadsheet.Document, out message))
            {
                return;
            }
            if (MessageBox.Show(Localize(ResourceStrings.GetString(86953), true), Localize(ResourceStrings.GetString(11312), true), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // A value of -1 means no handle was acquired, so the finally block releases only a
                // non-negative handle returned by Acquire.
                int num = -1;
                try
                {
                    num = SpreadsheetHost.Acquire(out SpreadsheetControl spreadsheetControl);
                    using (SplashScreenController splashScreenController = new SplashScreenController())
                    {
                        splashScreenController.TryInitializeSplash();
                        splashScreenController.SendLogMessage(Localize(ResourceStrings.GetString(87089), true));
                        PathFinder.Load(message, spreadsheetControl);
                    }
                    // The document is shown only after loading has finished inside the splash
                    // scope.
                    InstanceHolder0302.ShowDocument(spreadsheetControl, this);
                }
                catch (Exception ex)
                {
                    // Failures here are only logged; no message box is shown, unlike in the save
                    // path of the editor variant.
                    InstanceHolder007.GetLogger().LogError(ex, ResourceStrings.GetString(87126));
                }
                finally
                {
                    if (num >= 0)
                    {
                        SpreadsheetHost.Release(num);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the clipboard spreadsheet into a control taken from SpreadsheetHost, asks for a
        /// target file, saves the copy there and offers to open the saved file.
        /// </summary>
        private void ImportSheetIntoActiveDocument(object sender, ItemClickEventArgs e)
        {
            if (ActiveEditor == null)
            {
                return;
            }
            if (MessageBox.Show(Localize(ResourceStrings.GetString(86953), true), Localize(ResourceStrings.GetString(11312), true), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                int num = -1;
                try
                {
                    num = SpreadsheetHost.Acquire(out SpreadsheetControl spreadsheetControl);
                    using (SplashScreenController splashScreenController = new SplashScreenController())
                    {
                        splashScreenController.TryInitializeSplash();
                        splashScreenController.SendLogMessage(Localize(ResourceStrings.GetString(87089), true));
                        PathFinder.CopyEncryptedWorkbook(clipboardState.Spreadsheet, spreadsheetControl);
                    }
                    using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                    {
                        saveFileDialog.DefaultExt = Localize(ResourceStrings.GetString(75465), true);
                        saveFileDialog.Filter = ResourceStrings.GetString(87197);
                        if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            // A save failure is shown to the user and the method returns. That
                            // return still runs the outer finally block, so the handle is
                            // released.
                            try
                            {
                                spreadsheetControl.SaveDocument(saveFileDialog.FileName);
                                if (MessageBox.Show(string.Format(Localize(ResourceStrings.GetString(87270), true), saveFileDialog.FileName), Localize(ResourceStrings.GetString(11312), true), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    try
                                    {
                                        // A failure to open the file has its own message, so it is
                                        // not reported as a failed save.
                                        ShellHelper.OpenPath(saveFileDialog.FileName);
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show(ex.Message, Localize(ResourceStrings.GetString(78322), true), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(string.Concat(Localize(ResourceStrings.GetString(15565), true), ex.Message), Localize(ResourceStrings.GetString(11312), true), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors from acquiring the control or copying the workbook are only logged.
                    InstanceHolder007.GetLogger().LogError(ex, ResourceStrings.GetString(87126));
                }
                finally
                {
                    if (num >= 0)
                    {
                        SpreadsheetHost.Release(num);
                    }
                }
            }
        }

        /// <summary>
        /// Nothing happens when the clipboard state has no spreadsheet.
        /// </summary>
        private void OnClearSelectionClick(object sender, ItemClickEventArgs e)
        {
            if (clipboardState.Spreadsheet != null)
            {
                SelectionHelper.Clear(clipboardState.Spreadsheet);
            }
        }

        private void OnTogglePreviewOptionClick(object sender, ItemClickEventArgs e)
        {
            // The result sets the button's pressed state only when it is a bool; null or any other
            // type leaves the button unchanged.
            object obj = clipboardState.QueryCommand(LoadPhase.Ready, null);
            if (obj != null && obj is bool)
            {
                bool isChecked = (bool)obj;
                deleteRowButton.Down = isChecked;
            }
        }
    }
}
