/*
 * Handles the user's actions on report records in the treeList2 tree: renaming, removing, editing
 * properties, previewing with data from the active sheet, opening a configured settings target and
 * importing report files. Each action shows a modal dialog and, on OK, hands the record to the
 * Presenter to update, remove or add its node. Rename, remove and property edit do nothing for
 * locked records. Preview and import need ActiveSheet to be set. Failures are shown in message
 * boxes instead of being passed on.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using System.Diagnostics;

using DevExpress.XtraBars.Ribbon;
using GarvaDex.UserMgr.Client;
using DevExpress.XtraReports.UI;
using DevExpress.DataAccess.ObjectBinding;

namespace App
{
    public sealed partial class MainForm2 : RibbonForm {

        /// <summary>
        /// Renames through a text prompt prefilled with the current name; cancelling leaves the
        /// name and the tree node unchanged.
        /// </summary>
        private void EditItem(ReportRecord file) {
            if (file.IsLocked) return;

            using (var dlg = new TextInputForm() {
                Text = string.Format(Localize(ResourceStrings.GetString(86212), false), file.Name),
                TextLabel = Localize(ResourceStrings.GetString(78398), false),
                TextValue = file.Name
            }) {
                if (dlg.ShowDialog(this) == DialogResult.OK) {
                    file.Name = dlg.TextValue;
                    this.Presenter.UpdateNode(this.treeList2, file, true, false);
                }
            }
        }

        private void ConfirmRemoveItem(ReportRecord file) {
            if (file.IsLocked) return;

            // Only an explicit Yes removes the node; any other answer leaves the tree as it was.
            if (XtraMessageBox.Show(string.Format(Localize(ResourceStrings.GetString(86259), false), file.Name), Localize(ResourceStrings.GetString(86306), false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                this.Presenter.RemoveNode(this.treeList2, file);
            }
        }

        /// <summary>
        /// Runs only with an active sheet and a checked record; a layout is saved only when the
        /// designer closes with OK after changes.
        /// </summary>
        private void PreviewReport(ReportRecord file) {
            var template = this.ActiveSheet;

            if (template == null || !file.IsChecked) return;

            try{
                System.Collections.IList report = null;

                // The using block closes the splash before the designer dialog opens, so it stays
                // up only while rows are fetched.
                using (var spreadsheet = new SplashScreenController()) {
                    spreadsheet.TryInitializeSplash();
                    spreadsheet.SendLogMessage(string.Format(Localize(ResourceStrings.GetString(85972), false), template.Name));
                    report = PathFinder.GetRows(template, this.clipboardState.LastSheet);
                }

                this.ApplyItemFilter(file);
                using (ReportDesignerForm printingSystem = new ReportDesignerForm()) {

                    XtraReport report1 = file.CreateReport();

                    // template1 and report1 are the same instance, so the data source set below is
                    // the one the designer shows.
                    XtraReport template1 = report1;
                    var templateSource = new ObjectDataSource();
                    templateSource.Name = Localize(ResourceStrings.GetString(86347), false);

                    templateSource.DataSource = report;
                    template1.DataSource = templateSource;

                    printingSystem.Report = report1;
                    if (printingSystem.ShowDialog(this) == DialogResult.OK) {
                        // After saving the layout under the record's id, the record is marked
                        // Saved; Cancel, or OK without changes, saves nothing.
                        if (printingSystem.IsModified) {
                            this.Presenter.UpdateNode(this.treeList2, file, true, false);
                            Localizer.SaveLayout(file.GetId(), ReportBinder.Serialize(printingSystem.Report));
                            file.State = RecordState.Saved;
                        }
                    }
                }
            }catch(Exception ex) {
                // Catches failures from fetching rows, creating the report or running the
                // designer, and appends the exception message to the localized text.
                DialogResult result = XtraMessageBox.Show(Localize(ResourceStrings.GetString(86380), false) + ex.Message, Localize(ResourceStrings.GetString(11312), false), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowItemDialog(ReportRecord file) {
            if (file.IsLocked) return;
            using (var command = new InheritanceReportDialog() {
                IsAddNew = false,
                TheReport = file
            }) {
                // The clone is a snapshot taken before the dialog, so IsChangedFrom can compare
                // the record's later state against it.
                var report = file.Clone();
                if (command.ShowDialog(this) == DialogResult.OK) {
                    if (file.IsChangedFrom(report, out var défaut) || command.IsUpdateOrgFile) { // changeDesign
                        try {
                            // Forces the flag true when the original file must be updated, so
                            // UpdateNode gets true even if IsChangedFrom found no change.
                            défaut |= command.IsUpdateOrgFile;
                            this.Presenter.UpdateNode(this.treeList2, file, défaut, command.IsUpdateOrgFile);
                        } catch (Exception ex) {
                            XtraMessageBox.Show(ex.Message, Localize(ResourceStrings.GetString(11541), false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        private void OpenSettingFile() {
            try {
                var setting = AppConstants.Settings.Find((s) => s.Key == ResourceStrings.GetString(68785));

                // A missing setting is reported and nothing is started.
                if (setting == null) {
                    DialogResult result = XtraMessageBox.Show(Localize(ResourceStrings.GetString(86453), false), Localize(ResourceStrings.GetString(11312), false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                var proc = Process.Start(setting.Value);
            }
            catch (Exception ex) {
                // Errors from the lookup or from Process.Start are passed to the Presenter with a
                // context string.
                this.Presenter.ShowError(ex, ResourceStrings.GetString(86532));
            }
        }

        private void ChooseAndImportReports() {
            RecordItem file = this.ActiveSheet;
            if (file == null) return;

            using (var dlg = new OpenFileDialog()) {
                dlg.CheckFileExists = true;
                dlg.Multiselect = true;
                // The filter's second argument turns the sheet kind into a digit character, e.g.
                // kind value 3 gives '3'.
                dlg.Filter = string.Format(Localize(ResourceStrings.GetString(76313), false) + ResourceStrings.GetString(86565), KeyWrapper.GetName(file.Kind), (char)((int)file.Kind + '0'));
                // Starts from the path that ImportReportFile stored after its last successful
                // load.
                dlg.FileName = StringCache.Get(ResourceStrings.GetString(86616));

                var result = dlg.ShowDialog(this);

                if (result == DialogResult.OK) {
                    var files = dlg.FileNames;
                    // Each selected file is imported on its own and shows its own properties
                    // dialog.
                    for (int i = 0; i < files.Length; i++) {
                        var filePath = files[i];
                        this.ImportReportFile(file, filePath);
                    }
                }
            }
        }

        private void ImportReportFile(RecordItem filter, string filePath) {
            ReportRecord file;
            try {
                using (var worker = new SplashScreenController()) {
                    worker.TryInitializeSplash();
                    worker.SendLogMessage(Localize(ResourceStrings.GetString(86633), false));
                    // A file that fails to load is reported, and the import stops before any
                    // record is created.
                    var report = XtraReport.FromFile(filePath, true);
                    // Stores this path under the key that ChooseAndImportReports reads for the
                    // dialog's starting file name.
                    StringCache.LoadFile(ResourceStrings.GetString(86616), filePath);
                }
            }
            catch (Exception ex) {
                XtraMessageBox.Show(Localize(ResourceStrings.GetString(86692), false) + ex.Message, Localize(ResourceStrings.GetString(11541), false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The new record takes its kind from the active sheet and its name from the file name,
            // e.g. "Sales.repx" gives "Sales".
            file = new ReportRecord() { 
                Kind = filter.Kind,
                State = RecordState.New,
                FilePath = filePath,
                Name = Path.GetFileNameWithoutExtension(filePath)
            };
            file.Code = Localizer.CreateCode(file.Name, true);

            using (var command = new InheritanceReportDialog() {
                IsAddNew = false,
                TheReport = file
            }) {
                // The node is added only on OK; Cancel drops the new record.
                if (command.ShowDialog(this) == DialogResult.OK) {
                    try {
                        this.Presenter.AddNode(this.treeList2, command.TheReport);
                    }
                    catch (Exception ex) {
                        XtraMessageBox.Show(ex.Message, Localize(ResourceStrings.GetString(86755), false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
        }
    }
}
