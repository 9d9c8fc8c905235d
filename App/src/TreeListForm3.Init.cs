using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace App
{
    public sealed partial class TreeListForm3 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Nodes of the target tree that stand for a transformer, not a category group.
        /// </summary>
        private static bool IsDataNode(TreeListNode node)
        {
            return node.Tag is Criterion;
        }

        private static string GetDataNodeName(TreeListNode node)
        {
            return ((Criterion)node.Tag).Name;
        }

        /// <summary>
        /// Plain designer part: the chosen transformers on the left and the available ones on the
        /// right of a split, the collapse check and the buttons below.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            splitContainer = new SplitContainerControl();
            treeList = new TreeList();
            nameColumn = new TreeListColumn();
            valueColumn = new TreeListColumn();
            fieldTree = new TreeList();
            targetNameColumn = new TreeListColumn();
            targetValueColumn = new TreeListColumn();
            buttonPanel = new PanelControl();
            collapseCheck = new CheckEdit();
            okButton = new SimpleButton();
            cancelButton = new SimpleButton();
            toolTipController = new DevExpress.Utils.ToolTipController(components);
            svgImages = new DevExpress.Utils.SvgImageCollection(components);
            SuspendLayout();
            // The first column is the one renaming and editing write back to by field name.
            nameColumn.FieldName = ResourceStrings.GetString(154672);
            nameColumn.Width = 220;
            nameColumn.Visible = true;
            valueColumn.FieldName = "Value";
            valueColumn.Visible = true;
            treeList.Columns.AddRange(new TreeListColumn[] { nameColumn, valueColumn });
            treeList.Dock = DockStyle.Fill;
            treeList.OptionsBehavior.Editable = false;
            treeList.ToolTipController = toolTipController;
            treeList.DoubleClick += new EventHandler(OnTreeMouseDoubleClick);
            treeList.KeyDown += new KeyEventHandler(OnTreeKeyDown);
            treeList.PopupMenuShowing += new PopupMenuShowingEventHandler(OnPopupMenuShowing);
            targetNameColumn.FieldName = "Name";
            targetNameColumn.Width = 220;
            targetNameColumn.Visible = true;
            targetValueColumn.FieldName = "Value";
            targetValueColumn.Visible = true;
            fieldTree.Columns.AddRange(new TreeListColumn[] { targetNameColumn, targetValueColumn });
            fieldTree.Dock = DockStyle.Fill;
            fieldTree.OptionsBehavior.Editable = false;
            fieldTree.ToolTipController = toolTipController;
            fieldTree.DoubleClick += new EventHandler(HandleNodeClick);
            fieldTree.KeyDown += new KeyEventHandler(HandleKeyDown);
            fieldTree.PopupMenuShowing += new PopupMenuShowingEventHandler(ShowNodeMenu);
            toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(OnGetToolTipInfo);
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.Panel1.Controls.Add(treeList);
            splitContainer.Panel2.Controls.Add(fieldTree);
            splitContainer.SplitterPosition = 360;
            collapseCheck.CheckedChanged += new EventHandler(ToggleSplitPanel);
            okButton.Click += new EventHandler(ApplySelection);
            cancelButton.DialogResult = DialogResult.Cancel;
            FormLayout.AddRows(buttonPanel, new Control[] { collapseCheck, okButton, cancelButton });
            buttonPanel.Dock = DockStyle.Bottom;
            Controls.Add(splitContainer);
            Controls.Add(buttonPanel);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(760, 480);
            HelpButton = true;
            HelpButtonClicked += new CancelEventHandler(ShowAbout);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TreeListForm3";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
