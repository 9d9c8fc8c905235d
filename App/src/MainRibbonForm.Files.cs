/*
 * Creates, opens and saves building files for the main form. SaveRecordSet builds a new building
 * from the current unit and template, lets the user edit it in a dialog, opens it in Context and
 * saves it through TryInitialize. BrowseForFile picks an existing file, passes it to ImportFile
 * and remembers its location in StringCache. TryInitialize saves in place when Context has a file
 * path, otherwise it hands off to BrowseForFolder, which writes a copy into a folder the user
 * picks. Apart from BrowseForFile, failures are logged through Context.LogError and shown in a
 * message box, and the method returns a bool or int result instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace App
{
    public sealed partial class MainRibbonForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Seeds the new building with the current Localizer unit code. A dialog result other than
        /// OK leaves Context untouched.
        /// </summary>
        private void SaveRecordSet()
        {
            var building = new Building()
            {
                Unit = Localizer.Unit.Code
            };

            // The map holds one entry, keyed by the same unit code and pairing the template name
            // with its path.
            Dictionary<int, NamedValue> templates = new Dictionary<int, NamedValue>();
            int unit = Localizer.Unit.Code;
            templates.Add(unit, new NamedValue(Localizer.TemplateName.Text, Localizer.TemplatePath.Text));
            building.Templates = templates;

            try
            {
                using (BuildingDialog2 dialog = new BuildingDialog2() { TheBuilding = building })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // Each dialog warning is appended through the same format string and all
                        // are shown in one box. The open and save still go ahead after the user
                        // dismisses it.
                        if (dialog.ErrorList.Count > 0)
                        {
                            StringBuilder text = new StringBuilder();
                            foreach (string warning in dialog.ErrorList)
                            {
                                text.AppendFormat(ResourceStrings.GetString(162644), warning);
                            }
                            System.Windows.Forms.MessageBox.Show(text.ToString(),
                                LocalizeText(ResourceStrings.GetString(11312), false),
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Warning);
                        }

                        // Both values are set before OpenBuilding so the saved file carries them.
                        // ImportFile later reads CreatedWithFullEdition to refuse such files
                        // outside the full edition.
                        dialog.TheBuilding.LastSaved = DateTime.Now;
                        dialog.TheBuilding.CreatedWithFullEdition = Startup.IsFullEdition();
                        // The third argument is true here and false in ImportFile.
                        Context.OpenBuilding(dialog.BuildingFileName, dialog.TheBuilding, true);
                        // Saves at once under the newly opened path. The bool result is ignored
                        // here.
                        TryInitialize();
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from the dialog, the open or the save ends here. It is logged and
                // its message is shown, and nothing is rethrown.
                Context.LogError(e, ResourceStrings.GetString(162655));
                System.Windows.Forms.MessageBox.Show(
                    LocalizeText(ResourceStrings.GetString(162678), false) + e.Message,
                    LocalizeText(ResourceStrings.GetString(11312), false),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void BrowseForFile()
        {
            string filter;
            // The full edition uses a single resource suffix after the product title. Other
            // editions build the filter from title, resource text and build channel.
            if (!Startup.IsFullEdition())
            {
                filter = string.Concat(new string[]
                {
                    Startup.ProductTitle,
                    ResourceStrings.GetString(60670),
                    Startup.BuildChannel,
                    ResourceStrings.GetString(60687),
                    Startup.BuildChannel
                });
            }
            else
            {
                filter = Startup.ProductTitle + ResourceStrings.GetString(162717);
            }

            using (OpenFileDialog dialog = new OpenFileDialog()
            {
                Title = LocalizeText(ResourceStrings.GetString(162796), false),
                Multiselect = false,
                Filter = filter,
                InitialDirectory = StringCache.Get(ResourceStrings.GetString(60696))
            })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ImportFile(dialog.FileName);
                    // Runs after ImportFile whatever its result. A refused or failed import still
                    // records the path under the same key that supplies InitialDirectory, so the
                    // next browse starts there.
                    StringCache.LoadFile(ResourceStrings.GetString(60696), dialog.FileName);
                }
            }
        }

        private void UpdateStatusIndicator()
        {
            // Does nothing unless Context reports it is synchronized.
            if (!Context.IsSynchronized)
            {
                return;
            }
            if (TryInitialize())
            {
                bool synchronized;
                // Reached only when TryInitialize saved successfully. The out flag is discarded.
                AppSession.Current.ConfirmDelete(false, out synchronized);
            }
        }

        private void RequestFolderBrowse()
        {
            BrowseForFolder();
        }

        /// <summary>
        /// Returns 0 when the building was opened and -1 for every refusal or error. Messages are
        /// shown here, so callers need only test the code.
        /// </summary>
        private int ImportFile(string path)
        {
            // string.Equals is ordinal and case-sensitive, so the same file reached through a path
            // that differs only in letter case is not caught here.
            if (string.Equals(path, Context.FilePath))
            {
                System.Windows.Forms.MessageBox.Show(
                    string.Format(LocalizeText(ResourceStrings.GetString(162827), false), Context.CurrentBuilding.Name),
                    LocalizeText(ResourceStrings.GetString(11312), false),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Information);
                return -1;
            }
            try
            {
                Building building;
                // A false result returns -1 with no message from this method.
                if (!BuildingDialog2.TryLoadBuilding(this, path, out building))
                {
                    return -1;
                }
                // A file saved by the full edition can be opened only by the full edition. For
                // example, CreatedWithFullEdition true with IsFullEdition false returns -1 after
                // the warning.
                if (!Startup.IsFullEdition() && building.CreatedWithFullEdition)
                {
                    System.Windows.Forms.MessageBox.Show(
                        string.Format(LocalizeText(ResourceStrings.GetString(162882), false), building.Name),
                        LocalizeText(ResourceStrings.GetString(11312), false),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning);
                    return -1;
                }
                Context.OpenBuilding(path, building, false);
                return 0;
            }
            catch (Exception ex)
            {
                Context.LogError(ex, ResourceStrings.GetString(162995));
                // An exception whose message contains this resource text gets a fixed message; any
                // other shows its own message after a localized prefix.
                if (ex.Message.Contains(ResourceStrings.GetString(163022)))
                {
                    System.Windows.Forms.MessageBox.Show(ResourceStrings.GetString(163075),
                        LocalizeText(ResourceStrings.GetString(11541), false),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(
                        LocalizeText(ResourceStrings.GetString(20250), false) + ex.Message,
                        LocalizeText(ResourceStrings.GetString(11541), false),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                }
                return -1;
            }
        }

        /// <summary>
        /// With a file path, stamps LastSaved, saves in place, updates the status item and returns
        /// true. Without one, the result comes from BrowseForFolder. Exceptions are logged and
        /// shown, then return false.
        /// </summary>
        private bool TryInitialize()
        {
            try
            {
                if (!string.IsNullOrEmpty(Context.FilePath))
                {
                    Context.CurrentBuilding.LastSaved = DateTime.Now;
                    Context.Save(Context.FilePath);
                    UpdateStatusItem(false);
                    return true;
                }
                return BrowseForFolder();
            }
            catch (Exception ex)
            {
                Context.LogError(ex, ResourceStrings.GetString(163134));
                System.Windows.Forms.MessageBox.Show(
                    LocalizeText(ResourceStrings.GetString(15565), false) + ex.Message,
                    LocalizeText(ResourceStrings.GetString(11541), false),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Saves a copy under a user-chosen folder. For a current path ending in Tower plus an
        /// extension, the target is SelectedPath\Tower\ followed by the file name formatted from
        /// the resource with "Tower" and the build channel. Cancelling returns false without a
        /// message.
        /// </summary>
        private bool BrowseForFolder()
        {
            try
            {
                if (string.IsNullOrEmpty(Context.FilePath))
                {
                    // An empty path raises an exception, which the catch below turns into a logged
                    // message and false.
                    throw new Exception(ResourceStrings.GetString(163161));
                }
                string name = Path.GetFileNameWithoutExtension(Context.FilePath);
                using (XtraFolderBrowserDialog dialog = new XtraFolderBrowserDialog()
                {
                    Title = LocalizeText(ResourceStrings.GetString(163190), false)
                })
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        string path = Path.Combine(dialog.SelectedPath, name,
                            string.Format(ResourceStrings.GetString(152001), name, Startup.BuildChannel));
                        // An existing target is never overwritten. The exception names the file,
                        // and the catch returns false.
                        if (File.Exists(path))
                        {
                            throw new Exception(string.Format(LocalizeText(ResourceStrings.GetString(152124), false), name));
                        }
                        // LastSaved is stamped before SaveAs, so the copy carries the new time.
                        Context.CurrentBuilding.LastSaved = DateTime.Now;
                        Context.SaveAs(path);
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                Context.LogError(ex, ResourceStrings.GetString(163245));
                System.Windows.Forms.MessageBox.Show(
                    LocalizeText(ResourceStrings.GetString(15565), false) + ex.Message,
                    LocalizeText(ResourceStrings.GetString(11541), false),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
