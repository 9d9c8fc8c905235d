/*
 * Edits one TreeNodeData record in a dialog that serves both adding and editing, switched by
 * IsAddNew; callers set that flag and TheWorkBook before the form loads. OnLoad picks the title
 * and confirm caption, hides the groups that do not apply, slides the remaining groups up and
 * shrinks the form by the freed height. OnShown then copies the record into the editors. In add
 * mode the user may load a source building, through a file dialog or a search form, and picking
 * one of its workbooks copies that workbook's details into the editors. btnConfirm_Click validates
 * the input and writes it back into the same TheWorkBook object.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace App
{
    public sealed partial class WorkbookEditForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Backs IsAddNew. Each handler that opens a dialog or regenerates the code returns early
        /// unless it is true, so in edit mode the file and source editors do nothing.
        /// </summary>
        private bool _isAddNew;

        public bool IsAddNew
        {
            get { return _isAddNew; }
            set { _isAddNew = value; }
        }

        /// <summary>
        /// Read without null checks in OnLoad (edit mode), OnShown, btnFile_ButtonClick and
        /// btnConfirm_Click, so it must be assigned before the form is shown.
        /// </summary>
        private TreeNodeData theWorkBook;

        public TreeNodeData TheWorkBook
        {
            get { return theWorkBook; }
            set { theWorkBook = value; }
        }

        /// <summary>
        /// InitializeComponent has to run first because ArrangeControls writes to the controls it
        /// creates. DialogResult gets its starting value before any button is pressed.
        /// </summary>
        public WorkbookEditForm()
        {
            InitializeComponent();
            SingletonHolder682.Apply(this, SingletonHolder0036.Get());
            DialogResult = (DialogResult)EmbeddedPayload.ReadInt32(28816);
            ArrangeControls();
        }

        /// <summary>
        /// Replaces the designer captions with localized text. The form title and btnConfirm's
        /// caption are not set here because they depend on IsAddNew, which is only known by OnLoad.
        /// Both description labels share one key.
        /// </summary>
        protected void ArrangeControls()
        {
            groupBasic.Text = Translate(ResourceStrings.GetString(52288));
            groupDetails.Text = Translate(ResourceStrings.GetString(47104));
            groupTimes.Text = Translate(ResourceStrings.GetString(47181));
            groupFile.Text = Translate(ResourceStrings.GetString(60381));
            groupSource.Text = Translate(ResourceStrings.GetString(60410));
            lblName.Text = Translate(ResourceStrings.GetString(60461));
            lblCode.Text = Translate(ResourceStrings.GetString(52334));
            lblFile.Text = Translate(ResourceStrings.GetString(53414));
            lblAuthor.Text = Translate(ResourceStrings.GetString(57923));
            lblVersion.Text = Translate(ResourceStrings.GetString(57934));
            lblDescription.Text = Translate(ResourceStrings.GetString(57949));
            lblCreatedCaption.Text = Translate(ResourceStrings.GetString(47495));
            lblModifiedCaption.Text = Translate(ResourceStrings.GetString(47518));
            lblSourceFile.Text = Translate(ResourceStrings.GetString(60486));
            lblSourceWorkbook.Text = Translate(ResourceStrings.GetString(9910));
            lblSourceDescription.Text = Translate(ResourceStrings.GetString(57949));
            btnCancel.Text = Translate(ResourceStrings.GetString(19071));
        }

        /// <summary>
        /// Looks the key up through Localizer, then replaces every occurrence of one resource
        /// string with another in the result, since string.Replace rewrites all matches.
        /// </summary>
        private static string Translate(string key)
        {
            return Localizer.Instance.GetText(key).Replace(ResourceStrings.GetString(6990), ResourceStrings.GetString(6999));
        }

        /// <summary>
        /// In edit mode the title is a format string filled with the record's current Name.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            string title;
            if (!IsAddNew)
            {
                title = string.Format(Translate(ResourceStrings.GetString(60503)), TheWorkBook.Name);
            }
            else
            {
                title = Translate(ResourceStrings.GetString(60538));
            }
            this.Text = title;

            btnConfirm.Text = IsAddNew ? Translate(ResourceStrings.GetString(47698)) : Translate(ResourceStrings.GetString(47685));

            // Derives a vertical gap from the label height. Multiplying before dividing leaves the
            // integer truncation to a single final step.
            int spacing = lblName.Size.Height * EmbeddedPayload.ReadInt32(27880) / EmbeddedPayload.ReadInt32(27884);
            if (IsAddNew)
            {
                // In add mode groupTimes is hidden and groupSource moves up by its height plus the
                // gap. For example, if groupTimes is 80 high and the gap is 10, groupSource rises
                // by 90 and the form shrinks by 90.
                groupTimes.Visible = EmbeddedPayload.ReadInt32(27888) != 0;
                int removed = groupTimes.Size.Height + spacing;
                MoveControl(groupSource, EmbeddedPayload.ReadInt32(27892), -removed);
                this.Size = new Size(this.Size.Width, this.Size.Height - removed);
            }
            else
            {
                // In edit mode the file and source groups are hidden. groupDetails and groupTimes
                // rise by the file group's height plus a fixed gap. The form shrinks by that shift
                // plus the source group's height plus the gap.
                groupFile.Visible = EmbeddedPayload.ReadInt32(27896) != 0;
                groupSource.Visible = EmbeddedPayload.ReadInt32(27900) != 0;
                int fileShift = groupFile.Size.Height + EmbeddedPayload.ReadInt32(27904);
                int removed = fileShift + groupSource.Size.Height + spacing;
                MoveControl(groupDetails, EmbeddedPayload.ReadInt32(27908), -fileShift);
                MoveControl(groupTimes, EmbeddedPayload.ReadInt32(27912), -fileShift);
                this.Size = new Size(this.Size.Width, this.Size.Height - removed);
            }

            // Turns the mode flag into 0 or 1 and compares it with a stored value, so whether the
            // code can be typed is decided per mode.
            txtCode.Enabled = (IsAddNew ? 1 : 0) == EmbeddedPayload.ReadInt32(27916);
            // base.OnLoad raises the Load event, so handlers of that event see the adjusted layout
            // and title.
            base.OnLoad(e);
        }

        /// <summary>
        /// Fills the editors after base.OnShown. Setting txtName.Text raises
        /// txtName_EditValueChanged, which in add mode regenerates the code from the name. txtCode
        /// is assigned on the next line, so the record's own code replaces the generated one.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            txtName.Text = TheWorkBook.Name;
            txtCode.EditValue = TheWorkBook.Code;
            btnFile.EditValue = TheWorkBook.FilePath;
            txtAuthor.Text = TheWorkBook.Author;
            txtVersion.Text = TheWorkBook.Version;
            txtDescription.Text = TheWorkBook.Description;
            // Both timestamps use the same format string.
            lblCreated.Text = TheWorkBook.GetCreateTime().ToString(ResourceStrings.GetString(10213));
            lblModified.Text = TheWorkBook.GetUpdateTime().ToString(ResourceStrings.GetString(10213));
        }

        /// <summary>
        /// In add mode each change to the name rebuilds the code through Localizer.BuildCode. In
        /// edit mode the stored code stays as it is.
        /// </summary>
        private void txtName_EditValueChanged(object sender, EventArgs e)
        {
            if (!IsAddNew)
            {
                return;
            }
            txtCode.EditValue = Localizer.BuildCode(txtName.Text, EmbeddedPayload.ReadInt32(27920) != 0);
        }

        /// <summary>
        /// Seeds the dialog from the current FilePath only when that file exists, so a missing file
        /// leaves the dialog at its defaults. The chosen path goes only into the editor. The record
        /// changes on confirm.
        /// </summary>
        private void btnFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (!IsAddNew)
            {
                return;
            }
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Multiselect = EmbeddedPayload.ReadInt32(27924) != 0;
            fileDialog.Filter = ResourceStrings.GetString(60573);
            using (fileDialog)
            {
                if (!string.IsNullOrEmpty(TheWorkBook.FilePath))
                {
                    FileInfo fi = new FileInfo(TheWorkBook.FilePath);

                    if (fi.Exists)
                    {
                        fileDialog.InitialDirectory = fi.DirectoryName;
                        fileDialog.FileName = fi.Name;
                    }
                }

                if (fileDialog.ShowDialog() == (DialogResult)EmbeddedPayload.ReadInt32(27928))
                {
                    this.btnFile.Text = fileDialog.FileName;
                }
            }
        }

        private void btnSourceFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (!IsAddNew)
            {
                return;
            }
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Multiselect = EmbeddedPayload.ReadInt32(27932) != 0;
            // The filter is built by joining five parts, each placed at a stored index in the
            // array.
            string[] filterParts = new string[EmbeddedPayload.ReadInt32(27936)];
            filterParts[EmbeddedPayload.ReadInt32(27940)] = Startup.ProductTitle;
            filterParts[EmbeddedPayload.ReadInt32(27944)] = ResourceStrings.GetString(60670);
            filterParts[EmbeddedPayload.ReadInt32(27948)] = Startup.BuildChannel;
            filterParts[EmbeddedPayload.ReadInt32(27952)] = ResourceStrings.GetString(60687);
            filterParts[EmbeddedPayload.ReadInt32(27956)] = Startup.BuildChannel;
            fileDialog.Filter = string.Concat(filterParts);
            fileDialog.InitialDirectory = StringCache.Get(ResourceStrings.GetString(60696));
            using (fileDialog)
            {
                if (fileDialog.ShowDialog() == (DialogResult)EmbeddedPayload.ReadInt32(27960))
                {
                    LoadSourceFile(fileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Opens the search form in select mode. An empty selected path is ignored, so nothing is
        /// loaded.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (!IsAddNew)
            {
                return;
            }
            FileSearchForm searchForm = new FileSearchForm();
            searchForm.IsSelectMode = EmbeddedPayload.ReadInt32(27964) != 0;
            using (searchForm)
            {
                if (searchForm.ShowDialog(this) == (DialogResult)EmbeddedPayload.ReadInt32(27968))
                {
                    if (!string.IsNullOrEmpty(searchForm.SelectedPath))
                    {
                        LoadSourceFile(searchForm.SelectedPath);
                    }
                }
            }
        }

        /// <summary>
        /// A false result from TryLoadBuilding returns quietly and leaves the combo and source path
        /// as they were. A thrown exception is shown as a translated prefix followed by its
        /// message. btnSourceFile.Text is set only after a successful load, because
        /// cmbSource_EditValueChanged resolves relative paths against it.
        /// </summary>
        private void LoadSourceFile(string fileName)
        {
            try
            {
                Building building;
                if (!BuildingDialog2.TryLoadBuilding(this, fileName, out building))
                {
                    return;
                }
                // Workbooks from the loaded building replace the combo's items. The selection is
                // cleared so a stale choice does not keep copying details.
                cmbSource.Properties.Items.Clear();
                foreach (TreeNodeData item in building.TreeNodes.Values)
                {
                    cmbSource.Properties.Items.Add(item);
                }
                // Setting EditValue to null raises cmbSource_EditValueChanged, and its null check
                // makes that call do nothing.
                cmbSource.EditValue = null;
                btnSourceFile.Text = fileName;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(string.Concat(Translate(ResourceStrings.GetString(60711)), ex.Message), Translate(ResourceStrings.GetString(11541)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(27972), (MessageBoxIcon)EmbeddedPayload.ReadInt32(27976));
            }
        }

        /// <summary>
        /// Copies the chosen workbook's fields into the editors. txtName is set before txtCode, so
        /// the source's code replaces the one txtName_EditValueChanged generates. The file path is
        /// the item's RelativePath joined to the directory of the loaded source file. For example,
        /// a source at C:\work\source with RelativePath books\one gives C:\work\books\one.
        /// Path.Combine returns a rooted RelativePath unchanged. If resolving the path throws, the
        /// error is shown and the fields already copied stay.
        /// </summary>
        private void cmbSource_EditValueChanged(object sender, EventArgs e)
        {
            TreeNodeData item = cmbSource.SelectedItem as TreeNodeData;
            if (item != null)
            {
                txtSourceDescription.Text = item.Description;
                txtName.Text = item.Name;
                txtCode.Text = item.Code;
                txtAuthor.Text = item.Author;
                txtVersion.Text = item.Version;
                txtDescription.Text = item.Description;
                try
                {
                    FileInfo sourceInfo = new FileInfo(btnSourceFile.Text);
                    btnFile.Text = Path.Combine(sourceInfo.DirectoryName, item.RelativePath);
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message, Translate(ResourceStrings.GetString(11541)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(27980), (MessageBoxIcon)EmbeddedPayload.ReadInt32(27984));
                }
            }
        }

        /// <summary>
        /// Checks run in this order: the trimmed name must not be empty; then, in add mode only,
        /// the code must not be empty, Localizer.CheckCode must return null or empty, and the
        /// current collection must not already contain the code. Each failure returns before any
        /// field of TheWorkBook is written, so a rejected confirm leaves the record untouched.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                XtraMessageBox.Show(Translate(ResourceStrings.GetString(60754)), Translate(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(27988), (MessageBoxIcon)EmbeddedPayload.ReadInt32(27992));
                return;
            }

            if (IsAddNew)
            {
                string code = txtCode.Text.Trim();
                if (string.IsNullOrEmpty(code))
                {
                    XtraMessageBox.Show(string.Format(Translate(ResourceStrings.GetString(52547)), code), Translate(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(27996), (MessageBoxIcon)EmbeddedPayload.ReadInt32(28000));
                    return;
                }

                string error;
                bool isValid = string.IsNullOrEmpty(error = Localizer.CheckCode(code));
                if (!isValid)
                {
                    XtraMessageBox.Show(string.Format(Translate(ResourceStrings.GetString(52574)), error), Translate(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(28004), (MessageBoxIcon)EmbeddedPayload.ReadInt32(28008));
                    return;
                }

                if (InstanceHolder007.Current.ContainsCode(code))
                {
                    XtraMessageBox.Show(string.Format(Translate(ResourceStrings.GetString(52599)), code), Translate(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(28012), (MessageBoxIcon)EmbeddedPayload.ReadInt32(28016));
                    return;
                }

                // Code and FilePath are written only when adding; editing never changes them.
                TheWorkBook.Code = code;
                TheWorkBook.FilePath = btnFile.Text.Trim();
            }

            TheWorkBook.Name = txtName.Text.Trim();
            TheWorkBook.Author = txtAuthor.Text.Trim();
            TheWorkBook.Version = txtVersion.Text.Trim();
            // Description is stored untrimmed, unlike the other fields.
            TheWorkBook.Description = txtDescription.Text;

            DialogResult = (DialogResult)EmbeddedPayload.ReadInt32(28020);
        }

        /// <summary>
        /// Shifts a control by the given offsets. A negative offsetY moves it up, which is how
        /// OnLoad closes the gaps left by hidden groups.
        /// </summary>
        internal static void MoveControl(Control control, int offsetX, int offsetY)
        {
            control.Location = new Point(control.Location.X + offsetX, control.Location.Y + offsetY);
        }
    }
}
