using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace App
{
    /// <summary>
    /// Searches the folders in the upper tree for project files whose name, file name and
    /// description contain the three filter texts, lists them in the lower tree and hands the
    /// chosen file back in SelectedPath.
    /// </summary>
    public sealed partial class FileSearchForm : XtraForm
    {
        private System.ComponentModel.IContainer components;

        private TreeList pathTree;

        private TreeList entryTree;

        private TextEdit folderTextBox;

        private TextEdit excludeTextBox;

        private TextEdit patternTextBox;

        private LabelControl hintLabel;

        private SimpleButton removeButton;

        private SimpleButton confirmButton;

        private SimpleButton cancelButton;

        private SimpleButton keepButton;

        private SimpleButton browseButton;

        private DevExpress.Utils.ToolTipController toolTips;

        /// <summary>
        /// Set while a scan runs; the scan thread reads it by reference and stops once it is
        /// cleared.
        /// </summary>
        private bool closeRequested;

        /// <summary>
        /// The folders the next scan walks.
        /// </summary>
        private List<string> pendingPaths = new List<string>();

        /// <summary>
        /// The folders and the files found by the last scan, kept for the next opening and saved
        /// with the settings.
        /// </summary>
        private static List<string> recentPaths = new List<string>();

        private static List<PathEntry> pathEntries = new List<PathEntry>();

        private bool isSelectMode;

        public FileSearchForm()
        {
            InitializeComponent();
            LoadSettings();
            pendingPaths = new List<string>(recentPaths);
            PersistSelection();
        }

        /// <summary>
        /// The file chosen in the list or picked with the file dialog.
        /// </summary>
        public string SelectedPath { get; set; }

        /// <summary>
        /// Shows the button that takes the focused file.
        /// </summary>
        public bool IsSelectMode
        {
            get { return isSelectMode; }
            set
            {
                isSelectMode = value;
                confirmButton.Visible = value;
            }
        }

        private static string Localize(string text)
        {
            return Localizer.Current.Translate(text);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            pathTree = new TreeList();
            entryTree = new TreeList();
            folderTextBox = new TextEdit();
            excludeTextBox = new TextEdit();
            patternTextBox = new TextEdit();
            hintLabel = new LabelControl();
            removeButton = new SimpleButton();
            confirmButton = new SimpleButton();
            cancelButton = new SimpleButton();
            keepButton = new SimpleButton();
            browseButton = new SimpleButton();
            toolTips = new DevExpress.Utils.ToolTipController(components);
            SuspendLayout();
            // The folder tree: a mark column read by OnSaveClick and the folder path.
            pathTree.Columns.AddRange(new TreeListColumn[]
            {
                new TreeListColumn { FieldName = ResourceStrings.GetString(175299), Width = 30, Visible = true },
                new TreeListColumn { FieldName = "Path", Width = 560, Visible = true }
            });
            pathTree.OptionsView.ShowRoot = false;
            pathTree.Size = new System.Drawing.Size(640, 120);
            // The found files, in the order FileChecker fills a row; the last column carries the
            // warning icon of a project that cannot be opened here.
            entryTree.Columns.AddRange(new TreeListColumn[]
            {
                new TreeListColumn { FieldName = "Code", Visible = true },
                new TreeListColumn { FieldName = "Name", Width = 160, Visible = true },
                new TreeListColumn { FieldName = "Kind", Visible = true },
                new TreeListColumn { FieldName = "Version", Visible = true },
                new TreeListColumn { FieldName = "Notes", Visible = true },
                new TreeListColumn { FieldName = ResourceStrings.GetString(175810), Width = 140, Visible = true }
            });
            entryTree.OptionsBehavior.Editable = false;
            entryTree.OptionsView.ShowRoot = false;
            entryTree.Size = new System.Drawing.Size(640, 240);
            entryTree.ToolTipController = toolTips;
            entryTree.DoubleClick += new EventHandler(OnTreeListDoubleClick);
            entryTree.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(OnCustomDrawNodeCell);
            entryTree.PopupMenuShowing += new PopupMenuShowingEventHandler(OnPopupMenuShowing);
            toolTips.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(OnGetActiveObjectInfo);
            hintLabel.Visible = false;
            hintLabel.Width = 640;
            keepButton.Text = "+";
            keepButton.Click += new EventHandler(OnSaveClick);
            removeButton.Click += new EventHandler(OnSearchClick);
            browseButton.Text = "...";
            browseButton.Click += new EventHandler(OnExportClick);
            confirmButton.Text = "OK";
            confirmButton.Visible = false;
            confirmButton.Click += new EventHandler(OnEditNodeClick);
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            FormLayout.AddRows(this,
                new Control[] { pathTree },
                new Control[] { keepButton, browseButton },
                new Control[] { folderTextBox, excludeTextBox, patternTextBox, removeButton },
                new Control[] { hintLabel },
                new Control[] { entryTree },
                new Control[] { confirmButton, cancelButton });
            CancelButton = cancelButton;
            MinimizeBox = false;
            Name = "FileSearchForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
