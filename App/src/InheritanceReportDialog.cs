/*
 * Edits one report record in a modal dialog, either as a new record when IsAddNew is true or as an
 * existing one. The caller sets IsAddNew, TheReport and optionally InheritanceDxReportList before
 * showing the form. OnLoad sets the captions and hides and collapses the groups that don't apply,
 * then OnShown copies TheReport into the editors and fills both combos. OnOkClick validates the
 * input, writes the edits back into the same TheReport object and records IsUpdateOrgFile,
 * IsInherits and InheritanceDxReport for the caller to read after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace App
{
    public sealed partial class InheritanceReportDialog : XtraForm
    {
        /// <summary>
        /// Shared by every dialog instance and built once in the static constructor with two
        /// entries; OnShown selects the entry whose FileKind equals TheReport.Kind.
        /// </summary>
        internal static List<ReportInfo> fileKindList;

        static InheritanceReportDialog()
        {
            List<ReportInfo> list = new List<ReportInfo>();
            list.Add(new ReportInfo((FileKind)EmbeddedPayload.ReadInt32(23872)));
            list.Add(new ReportInfo((FileKind)EmbeddedPayload.ReadInt32(23876)));
            fileKindList = list;
        }

        /// <summary>
        /// Must be set before the form loads, because OnLoad, OnFileNameChanged,
        /// OnFilePathButtonClick and OnOkClick each branch on it.
        /// </summary>
        public bool IsAddNew { get; set; } = false;

        public InheritanceReportDialog()
        {
            InitializeComponent();
            SingletonHolder682.Invoke(this, SingletonHolder0036.Invoke());
            // This is only a starting result; OnOkClick replaces it with OK only after every check
            // passes.
            DialogResult = (DialogResult)EmbeddedPayload.ReadInt32(23868);
            // Runs after InitializeComponent so the localized captions overwrite the texts set by
            // the designer.
            ApplyLocalizedTexts();
        }

        /// <summary>
        /// Starts as an empty list so OnLoad and OnShown can read Count without first checking for
        /// null.
        /// </summary>
        private List<CalculatedFields> inheritanceDxReportList = new List<CalculatedFields>();

        public List<CalculatedFields> InheritanceDxReportList
        {
            get => inheritanceDxReportList;
            set => inheritanceDxReportList = value;
        }

        /// <summary>
        /// Must be set before the form is shown, since OnLoad, OnShown and OnOkClick all
        /// dereference it.
        /// </summary>
        public CalculatedFields TheReport { get; set; }

        public bool IsUpdateOrgFile { get; protected set; }

        /// <summary>
        /// Assigned only by OnOkClick for a new record; otherwise it keeps false, and
        /// InheritanceDxReport keeps null.
        /// </summary>
        public bool IsInherits { get; protected set; }

        public CalculatedFields InheritanceDxReport { get; protected set; }

        protected void ApplyLocalizedTexts()
        {
            groupBasic.Text = Localize(ResourceStrings.GetString(52288));
            groupInherit.Text = Localize(ResourceStrings.GetString(53326));
            groupInfo.Text = Localize(ResourceStrings.GetString(47181));
            labelFileName.Text = Localize(ResourceStrings.GetString(53377));
            labelReportName.Text = Localize(ResourceStrings.GetString(52334));
            labelFilePath.Text = Localize(ResourceStrings.GetString(53414));
            labelFileKind.Text = Localize(ResourceStrings.GetString(14627));
            checkUpdateOrgFile.Text = Localize(ResourceStrings.GetString(47685));
            labelComment.Text = Localize(ResourceStrings.GetString(9378));
            checkInherits.Text = Localize(ResourceStrings.GetString(53437));
            labelTimeCaption2.Text = Localize(ResourceStrings.GetString(47495));
            labelTimeCaption1.Text = Localize(ResourceStrings.GetString(47518));
            buttonCancel.Text = Localize(ResourceStrings.GetString(19071));
        }

        /// <summary>
        /// Looks up the key in Localizer.Resources, then replaces every occurrence of one
        /// ResourceStrings text with another in the result.
        /// </summary>
        private static string Localize(string key)
        {
            return Localizer.Resources.GetString(key).Replace(ResourceStrings.GetString(6990), ResourceStrings.GetString(6999));
        }

        protected override void OnLoad(EventArgs e)
        {
            Text = !IsAddNew
                ? string.Format(Localize(ResourceStrings.GetString(53454)), TheReport.FileName)
                : Localize(ResourceStrings.GetString(53517));
            buttonOk.Text = IsAddNew ? Localize(ResourceStrings.GetString(53517)) : Localize(ResourceStrings.GetString(47685));
            int offset = EmbeddedPayload.ReadInt32(23168);
            // Multiplying before dividing keeps integer precision; for example, factors 3 and 2
            // would turn the 14-pixel label height into 14 * 3 / 2 = 21.
            int spacing = labelFileName.Size.Height * EmbeddedPayload.ReadInt32(23172) / EmbeddedPayload.ReadInt32(23176);
            // The inherit group shows only for a new record that has at least one candidate;
            // otherwise groupInfo moves up by the whole accumulated offset, including its starting
            // value.
            if (!IsAddNew || InheritanceDxReportList.Count == 0)
            {
                groupInherit.Visible = false;
                offset += groupInherit.Height + spacing;
                groupInfo.Location = new Point(groupInfo.Location.X, groupInfo.Location.Y - offset);
            }
            if (IsAddNew)
            {
                // Whether the path row shows depends both on whether FilePath is empty and on a
                // flag read from EmbeddedPayload.
                bool showPath = string.IsNullOrEmpty(TheReport.FilePath) == (EmbeddedPayload.ReadInt32(23184) != 0);
                buttonEditFilePath.Visible = showPath;
                labelFilePath.Visible = showPath;
                checkUpdateOrgFile.Visible = false;
                groupInfo.Visible = false;
                // For a new record groupInfo is hidden as well, so its height is added to the
                // amount the window shrinks.
                offset += groupInfo.Size.Height + EmbeddedPayload.ReadInt32(23196);
            }
            // The window shrinks only when the total offset exceeds a threshold read from
            // EmbeddedPayload.
            if (offset > EmbeddedPayload.ReadInt32(23200))
            {
                Size = new Size(Size.Width, Size.Height - offset);
            }
            textReportName.Enabled = IsAddNew == (EmbeddedPayload.ReadInt32(23204) != 0);
            comboFileKind.Enabled = EmbeddedPayload.ReadInt32(23208) != 0;
            base.OnLoad(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Setting the file name raises OnFileNameChanged, which for a new record derives a
            // report name; the next line then overwrites it with the stored name, so the stored
            // name wins.
            textFileName.Text = TheReport.FileName;
            textReportName.Text = TheReport.ReportName;
            buttonEditFilePath.Text = TheReport.FilePath;
            memoComment.Text = TheReport.Comment;
            comboFileKind.Properties.Items.AddRange(fileKindList);
            // First throws InvalidOperationException if no entry matches TheReport.Kind.
            comboFileKind.SelectedItem = fileKindList.First(IsCurrentKind);
            if (InheritanceDxReportList.Count > 0)
            {
                comboInheritReport.Properties.Items.AddRange(InheritanceDxReportList);
                // The first candidate is preselected, but the combo stays disabled until
                // checkInherits is ticked.
                comboInheritReport.SelectedItem = InheritanceDxReportList.First();
            }
            labelCreateTime.Text = TheReport.CreateTime.ToString(ResourceStrings.GetString(10213));
            labelUpdateTime.Text = TheReport.UpdateTime.ToString(ResourceStrings.GetString(10213));
        }

        private void OnFileNameChanged(object sender, EventArgs e)
        {
            if (!IsAddNew)
            {
                return;
            }
            // Only a new record has its report name derived from the typed file name.
            textReportName.Text = Localizer.GetReportName(textFileName.Text, EmbeddedPayload.ReadInt32(23216) != 0);
        }

        private void OnFilePathButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The browse button does nothing for a new record.
            if (IsAddNew)
            {
                return;
            }
            using (OpenFileDialog dialog = new OpenFileDialog { Multiselect = EmbeddedPayload.ReadInt32(23220) != 0 })
            {
                Dictionary<FileKind, string> filters = new Dictionary<FileKind, string>
                {
                    { (FileKind)EmbeddedPayload.ReadInt32(23224), ResourceStrings.GetString(53552) },
                    { (FileKind)EmbeddedPayload.ReadInt32(23228), ResourceStrings.GetString(53563) }
                };
                // Indexing filters with TheReport.Kind throws KeyNotFoundException when the kind
                // is neither of the two keys.
                dialog.Filter = string.Format(ResourceStrings.GetString(53574), KeyWrapper.GetDescription(TheReport.Kind), filters[TheReport.Kind]);
                // The existing folder and name are preselected only when the stored path points to
                // a file that exists.
                if (!string.IsNullOrEmpty(TheReport.FilePath))
                {
                    FileInfo file = new FileInfo(TheReport.FilePath);
                    if (file.Exists)
                    {
                        dialog.InitialDirectory = file.DirectoryName;
                        dialog.FileName = file.Name;
                    }
                }
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    buttonEditFilePath.Text = dialog.FileName;
                    checkUpdateOrgFile.Checked = EmbeddedPayload.ReadInt32(23236) != 0;
                }
            }
        }

        private void OnInheritsCheckedChanged(object sender, EventArgs e)
        {
            comboInheritReport.Enabled = checkInherits.Checked;
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            // The checks run in a fixed order; each failure shows a message and returns, which
            // leaves the dialog open and TheReport unchanged.
            if (string.IsNullOrEmpty(textFileName.Text.Trim()))
            {
                XtraMessageBox.Show(Localize(ResourceStrings.GetString(53607)), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, (MessageBoxIcon)EmbeddedPayload.ReadInt32(23244));
                return;
            }
            if (IsAddNew)
            {
                string reportName = textReportName.Text.Trim();
                if (string.IsNullOrEmpty(reportName))
                {
                    // reportName is empty on this branch, so the format inserts an empty string.
                    XtraMessageBox.Show(string.Format(Localize(ResourceStrings.GetString(52547)), reportName), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, (MessageBoxIcon)EmbeddedPayload.ReadInt32(23252));
                    return;
                }
                string error;
                // A non-empty string from CheckName is the error text shown to the user.
                if (!string.IsNullOrEmpty(error = Localizer.CheckName(reportName)))
                {
                    XtraMessageBox.Show(string.Format(Localize(ResourceStrings.GetString(52574)), error), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, (MessageBoxIcon)EmbeddedPayload.ReadInt32(23260));
                    return;
                }
                // Rejects a name that the object returned by InstanceHolder007.Invoke() already
                // contains.
                if (InstanceHolder007.Invoke().ContainsName(reportName))
                {
                    XtraMessageBox.Show(string.Format(Localize(ResourceStrings.GetString(52599)), reportName), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, (MessageBoxIcon)EmbeddedPayload.ReadInt32(23268));
                    return;
                }
                TheReport.ReportName = reportName;
            }
            // The file name is stored trimmed, while the path and comment are stored exactly as
            // entered.
            TheReport.FileName = textFileName.Text.Trim();
            TheReport.FilePath = buttonEditFilePath.Text;
            IsUpdateOrgFile = checkUpdateOrgFile.Checked;
            TheReport.Comment = memoComment.Text;
            if (IsAddNew)
            {
                // The combo's selection is null when the list is empty, so IsInherits then stays
                // false even if the box is ticked.
                IsInherits = checkInherits.Checked && comboInheritReport.SelectedItem is CalculatedFields;
                if (IsInherits)
                {
                    InheritanceDxReport = (CalculatedFields)comboInheritReport.SelectedItem;
                }
            }
            // Assigning DialogResult on a modal form closes it with this result.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Predicate that OnShown passes to First to pick the kind entry for TheReport.
        /// </summary>
        private bool IsCurrentKind(ReportInfo info)
        {
            return info.FileKind == TheReport.Kind;
        }
    }
}
