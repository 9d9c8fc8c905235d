/*
 * Shows the drawings held by the shared Localizer.Instance as a two-level tree in a hideable tool
 * window: each drawing that has items becomes a parent node, and each of its ItemRecord entries
 * becomes a child row. Child nodes carry a NodeTag pairing the drawing with its item, and
 * double-click or the node context menu passes that tag to OpenDrawing, which hands it to the
 * DrawingViewer singleton. Right-clicking empty space offers a refresh through RebuildTree and an
 * export through ExportDrawing. Closing only hides the form, so the tree stays empty until
 * RebuildTree is called and the same instance can be shown again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Svg;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
namespace App
{
    /// <summary>
    /// 图纸表查看窗口
    /// </summary>
    public sealed class TreeListForm2 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The drawing whose node RebuildTree expands and focuses, matched by Id.
        /// </summary>
        private Drawing2 drawing;
        /// <summary>
        /// Set true on first display and never reset, even when the form is hidden.
        /// </summary>
        private bool hasEverShown;
        private IContainer components;
        private TreeList treeListDataList;
        private TreeListColumn treeListColumnWL;
        private TreeListColumn treeListColumnYS;
        private TreeListColumn treeListColumnRQ;
        private TreeListColumn treeListColumnBZ;
        private TreeListColumn treeListColumnDocID;
        private ToolTipController toolTipController;
        private SvgImageCollection smallSvgImages;

        public TreeListForm2()
        {
            InitializeComponent();
            Icon = Properties.Resources.AppIcon;
            InitializeColumns();
        }

        /// <summary>
        /// The single source of drawings read by both RebuildTree and ExportDrawing.
        /// </summary>
        private static Localizer PageSource => Localizer.Instance;
        /// <summary>
        /// 当前图纸
        /// </summary>
        public Drawing2 Drawing

        {
            get { return this.drawing; }
            set { this.drawing = value; }
        }
        /// <summary>
        /// 窗体是否显示过
        /// </summary>
        public bool HasEverShown

        {
            get { return this.hasEverShown; }
            protected set { this.hasEverShown = value; }
        }

        /// <summary>
        /// Replaces the captions the designer code assigns, so it must run after
        /// InitializeComponent has created the columns.
        /// </summary>
        protected void InitializeColumns()
        {
            treeListColumnWL.Caption = Translate(ResourceStrings.GetString(74261));
            treeListColumnYS.Caption = Translate(ResourceStrings.GetString(173448));
            treeListColumnRQ.Caption = Translate(ResourceStrings.GetString(173463));
            treeListColumnBZ.Caption = Translate(ResourceStrings.GetString(47495));
            treeListColumnDocID.Caption = Translate(ResourceStrings.GetString(47518));
        }

        private static string Translate(string text) => Localizer.Default.Translate(text);

        /// <summary>
        /// 加载之后。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.HasEverShown = true;
        }
        /// <summary>
        /// 关闭之前
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Cancelling and hiding keeps this instance and its tree alive for reuse instead of
            // letting the close dispose it.
            e.Cancel = true;
            Hide();
            base.OnClosing(e);
        }

        /// <summary>
        /// 刷新数据。
        /// </summary>
        public void RebuildTree()
        {
            // The tree is cleared and refilled from scratch; EndUnboundLoad sits in finally so the
            // tree leaves batch mode even if building a node throws.
            TreeList tree = treeListDataList;
            tree.BeginUnboundLoad();
            try
            {
                tree.ClearNodes();
                // Iterates over a list copied from Drawings rather than the collection itself.
                foreach (Drawing2 m in PageSource.Drawings.ToList())
                {
                    // Drawings without items get no parent node, so a current drawing with no
                    // items is neither shown nor focused.
                    if (0 == m.Items.Count)
                        continue;
                    // The array fills columns in order WL, YS, RQ, BZ, DocID; a parent row fills
                    // only the first.
                    TreeListNode node = tree.Nodes.Add(new object[]
            {
                m.Name,
                null,
                null,
                null,
                null,
            });
                    // Index 0 picks the first image in smallSvgImages for parents, and index 1 the
                    // second for children.
                    node.ImageIndex = node.SelectImageIndex = 0;
                    // Parents hold the Drawing2 itself rather than a NodeTag, so the double-click
                    // and node-menu handlers, which cast to NodeTag, ignore them.
                    node.Tag = m;
                    // Only the node whose Id equals the current Drawing's Id is expanded and
                    // focused.
                    node.Expanded = m.Id == (this.Drawing?.Id);
                    if (m.Id == (this.Drawing?.Id))
                        tree.FocusedNode = node;
                    foreach (ItemRecord a in m.Items)
                    {
                        TreeListNode child = node.Nodes.Add(new object[]
                {
                    a.Name,
                    a.FormatValue(a.StartValue, false),
                    a.FormatValue(a.EndValue, true),
                    a.PageCount,
                    a.Number,
                });
                        child.ImageIndex = child.SelectImageIndex = 1;
                        child.Tag = new NodeTag(m, a);
                    }
                }
                tree.Refresh();
            }
            finally
            {
                tree.EndUnboundLoad();
            }
        }
        #region Event Handlers
        void OnOpenDrawing(object sender, EventArgs e)
        {
            // GetActionMenu stored the NodeTag of the clicked node in the menu item's Tag.
            var node = (sender as DevExpress.Utils.Menu.DXMenuItem).Tag as NodeTag;
            OpenDrawing(node);
        }

        void OnRefresh(object sender, EventArgs e)
        {
            RebuildTree();
        }
        void OnSaveToLocal(object sender, EventArgs e)
        {
            ExportDrawing();
        }
        private void treeListDataList_DoubleClick(object sender, EventArgs e)
        {
            TreeList tree = sender as TreeList;
            // DoubleClick carries no coordinates, so the screen mouse position is converted to
            // tree coordinates for the hit test.
            TreeListHitInfo hitInfo = tree.CalcHitInfo(tree.PointToClient(Control.MousePosition));
            if (null != hitInfo.Node)
            {
                var node = hitInfo.Node.Tag as NodeTag;
                if (null != node)
                    OpenDrawing(node);
            }
        }
        // 显示快捷菜单
        private void treeListDataList_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // 显示表格菜单
            if (e.Menu is TreeListNodeMenu)
            {
                // Only child rows add the open item and set Allow; parent rows and empty space get
                // nothing here.
                TreeListHitInfo hitInfo = (sender as TreeList).CalcHitInfo(e.Point);
                if (null != hitInfo.Node)
                {
                    var node = hitInfo.Node.Tag as NodeTag;
                    if (null != node)
                    {
                        List<DXMenuItem> items = GetActionMenu(node);
                        foreach (var item in items)
                            e.Menu.Items.Add(item);
                        e.Allow = true;
                    }
                }
            }
        }
        private void treeListDataList_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right click with no modifier keys, landing on empty tree area, builds a new
            // menu on every click with refresh and export.
            if (e.Button != MouseButtons.Right)
                return;
            var modif = Control.ModifierKeys;
            if (Keys.None == modif)
            {
                if ((sender as TreeList).CalcHitInfo(e.Location).HitInfoType == HitInfoType.Empty)
                {
                    TreeListMenu m = new TreeListMenu(sender as TreeList);
                    foreach (var item in GetNonNodeMenu())
                        m.Items.Add(item);
                    m.Show(e.Location);
                }
            }
        }
        private void OnGetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // No tooltip is shown unless the node's Tag is IDescribable and title, description and
            // key are all non-empty.
            if (!(e.SelectedControl is TreeList tree))
                return;
            var hit = tree.CalcHitInfo(e.ControlMousePosition);
            if (null != hit.Node)
            {
                string name = "";
                string size = "";
                string bz = "";
                if (hit.Node.Tag is IDescribable node)
                {
                    name = node.GetTitle();
                    size = node.GetDescription();
                    bz = node.GetKey();
                }
                if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(size) || string.IsNullOrEmpty(bz))
                    return;
                ToolTipControlInfo w = new ToolTipControlInfo();
                SuperToolTip tip = new SuperToolTip();
                ToolTipItem item = new ToolTipItem();
                item.Text = size;
                ToolTipTitleItem title = tip.Items.AddTitle(name);
                ToolTipSeparatorItem separator = tip.Items.AddSeparator();
                var insert = tip.Items.Add(item);
                w.SuperTip = tip;
                // The key is the tooltip's identity object, so the tooltip changes when the
                // pointer moves to a node with a different key.
                w.Object = bz;
                e.Info = w;
            }
        }
        #endregion
        /// <summary>
        /// Builds the single open item and attaches the node to it for OnOpenDrawing.
        /// </summary>
        private List<DXMenuItem> GetActionMenu(NodeTag node)
        {
            List<DXMenuItem> m = new List<DXMenuItem>();
            var open = new DXMenuItem(Translate(ResourceStrings.GetString(173484)), new EventHandler(OnOpenDrawing), AppImages.Open, DXMenuItemPriority.Normal);
            open.Tag = node;
            m.Add(open);
            return m;
        }
        private List<DXMenuItem> GetNonNodeMenu()
        {
            List<DXMenuItem> m = new List<DXMenuItem>();
            m.Add(new DXMenuItem(Translate(ResourceStrings.GetString(81663)), new EventHandler(OnRefresh), AppImages.Refresh, DXMenuItemPriority.Normal));
            var saveToLocal = new DXMenuItem(Translate(ResourceStrings.GetString(173517)), new EventHandler(OnSaveToLocal), AppImages.Export, DXMenuItemPriority.Normal);
            // Puts a separator line between refresh and export.
            saveToLocal.BeginGroup = true;
            m.Add(saveToLocal);
            return m;
        }
        //打开图纸
        private void OpenDrawing(NodeTag node)
        {
            // The viewer is shown before the drawing and markup are loaded into it.
            DrawingViewer.Instance.Show();
            DrawingViewer.Instance.OpenDrawing(node.Drawing, node.Markup);
        }
        /// <summary>
        /// Writes every drawing in PageSource, not just the rows shown, to the chosen file, then
        /// offers to open it.
        /// </summary>
        private void ExportDrawing()
        {
            using (SaveFileDialog s = new SaveFileDialog())
            {
                s.Title = Translate(ResourceStrings.GetString(173517));
                s.Filter = ResourceStrings.GetString(87197);
                if (DialogResult.OK == s.ShowDialog(this))
                {
                    try
                    {
                        SpreadsheetExporter.ExportStyledRecords(PageSource.Drawings, s.FileName);
                        if (DialogResult.Yes == MessageBox.Show(string.Format(Translate(ResourceStrings.GetString(87270)), s.FileName), Translate(ResourceStrings.GetString(11312)), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            // A failure to open the file has its own catch, so it is not reported
                            // as an export failure.
                            try
                            {
                                ShellHelper.OpenPath(s.FileName);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, Translate(ResourceStrings.GetString(78322)), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    catch (Exception exp)
                    {
                        // The outer catch covers the export and prefixes its message to the
                        // exception text.
                        MessageBox.Show(string.Concat(Translate(ResourceStrings.GetString(15565)), exp.Message), Translate(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components owns the SVG image collection and the tooltip controller.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the column captions set here are overwritten by InitializeColumns,
        /// while FieldName and Name stay as set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeListForm2));
            this.treeListDataList = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnWL = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnYS = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnRQ = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnBZ = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnDocID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.smallSvgImages = new DevExpress.Utils.SvgImageCollection(this.components);
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.treeListDataList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smallSvgImages)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListDataList
            // 
            this.treeListDataList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeListDataList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnWL,
            this.treeListColumnYS,
            this.treeListColumnRQ,
            this.treeListColumnBZ,
            this.treeListColumnDocID});
            this.treeListDataList.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListDataList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListDataList.Location = new System.Drawing.Point(0, 0);
            this.treeListDataList.Name = ResourceStrings.GetString(173550);
            this.treeListDataList.OptionsBehavior.Editable = false;
            this.treeListDataList.OptionsMenu.EnableColumnMenu = false;
            this.treeListDataList.OptionsMenu.EnableFooterMenu = false;
            this.treeListDataList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFocus;
            this.treeListDataList.OptionsView.ShowHorzLines = false;
            this.treeListDataList.OptionsView.ShowIndicator = false;
            this.treeListDataList.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.True;
            this.treeListDataList.OptionsView.ShowVertLines = false;
            this.treeListDataList.SelectImageList = this.smallSvgImages;
            this.treeListDataList.Size = new System.Drawing.Size(360, 560);
            this.treeListDataList.TabIndex = 0;
            this.treeListDataList.ToolTipController = this.toolTipController;
            this.treeListDataList.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.treeListDataList_PopupMenuShowing);
            this.treeListDataList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeListDataList_MouseDown);
            this.treeListDataList.DoubleClick += new System.EventHandler(this.treeListDataList_DoubleClick);
            // 
            // treeListColumnWL
            // 
            this.treeListColumnWL.Caption = ResourceStrings.GetString(141038);
            this.treeListColumnWL.FieldName = ResourceStrings.GetString(173579);
            this.treeListColumnWL.Name = ResourceStrings.GetString(173592);
            this.treeListColumnWL.OptionsColumn.AllowEdit = false;
            this.treeListColumnWL.OptionsFilter.AllowFilter = false;
            this.treeListColumnWL.Visible = true;
            this.treeListColumnWL.VisibleIndex = 0;
            this.treeListColumnWL.Width = 240;
            // 
            // treeListColumnYS
            // 
            this.treeListColumnYS.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumnYS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnYS.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumnYS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnYS.Caption = ResourceStrings.GetString(173633);
            this.treeListColumnYS.FieldName = ResourceStrings.GetString(173448);
            this.treeListColumnYS.Name = ResourceStrings.GetString(173652);
            this.treeListColumnYS.OptionsColumn.AllowEdit = false;
            this.treeListColumnYS.Width = 80;
            // 
            // treeListColumnRQ
            // 
            this.treeListColumnRQ.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumnRQ.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnRQ.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumnRQ.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnRQ.Caption = ResourceStrings.GetString(173695);
            this.treeListColumnRQ.FieldName = ResourceStrings.GetString(173714);
            this.treeListColumnRQ.Name = ResourceStrings.GetString(173727);
            this.treeListColumnRQ.OptionsColumn.AllowEdit = false;
            this.treeListColumnRQ.Width = 80;
            // 
            // treeListColumnBZ
            // 
            this.treeListColumnBZ.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumnBZ.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnBZ.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumnBZ.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnBZ.Caption = ResourceStrings.GetString(52031);
            this.treeListColumnBZ.FieldName = ResourceStrings.GetString(47495);
            this.treeListColumnBZ.Name = ResourceStrings.GetString(173768);
            this.treeListColumnBZ.OptionsColumn.AllowEdit = false;
            this.treeListColumnBZ.Width = 80;
            // 
            // treeListColumnDocID
            // 
            this.treeListColumnDocID.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumnDocID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnDocID.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumnDocID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnDocID.Caption = ResourceStrings.GetString(173819);
            this.treeListColumnDocID.FieldName = ResourceStrings.GetString(173836);
            this.treeListColumnDocID.Name = ResourceStrings.GetString(173847);
            this.treeListColumnDocID.OptionsColumn.AllowEdit = false;
            this.treeListColumnDocID.Width = 80;
            // 
            // smallSvgImages
            // 
            this.smallSvgImages.Add(ResourceStrings.GetString(13195), ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject(ResourceStrings.GetString(148020)))));
            this.smallSvgImages.Add(ResourceStrings.GetString(173579), ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject(ResourceStrings.GetString(173900)))));
            // 
            // toolTipController
            // 
            this.toolTipController.InitialDelay = 500;
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.OnGetActiveObjectInfo);
            // 
            // TreeListForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 560);
            this.Controls.Add(this.treeListDataList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceStrings.GetString(15083);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ResourceStrings.GetString(141823);
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.treeListDataList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smallSvgImages)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
