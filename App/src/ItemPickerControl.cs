/*
 * Shows a searchable item list: two filter boxes query InstanceHolder007.GetInstance().FindItems,
 * and the resulting rows are passed to BindItems for the grid. When ShowCheckBox is on, clicks and
 * a key toggle a check column, and GetSelectedItems collects the checked rows. When it is off,
 * dragging selected rows starts a drag-drop whose payload is the string from
 * SheetExportModel.BuildExport. Double-clicking a row raises DataDragged with that same kind of
 * string. gridView_MouseDown stores downHitInfo for gridView_MouseMove, and SetActiveEdit stores
 * activeEdit so gridView_KeyDown can return focus to the box the user last used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace App
{
    public sealed partial class ItemPickerControl : XtraUserControl
    {
        /// <summary>
        /// Passed as the source name to SheetExportModel.BuildExport in both the drag and the
        /// double-click payloads.
        /// </summary>
        private string sourceName;
        /// <summary>
        /// Chooses the grid's mouse mode: when true, a press toggles the row's check and no drag
        /// starts; when false, a press can start a drag.
        /// </summary>
        private bool showCheckBox;
        /// <summary>
        /// The filter box that focus returns to from the grid's top row; it stays null until
        /// SetActiveEdit runs, and then the first box is used.
        /// </summary>
        private TextEdit activeEdit;
        /// <summary>
        /// Hit info from the last mouse press without modifier keys; null after a press with
        /// modifier keys, and that blocks any drag.
        /// </summary>
        private GridHitInfo downHitInfo;
        private IContainer components;
        private PanelControl topPanel;
        private TextEdit secondFilterEdit;
        private TextEdit firstFilterEdit;
        private LabelControl secondFilterLabel;
        private LabelControl firstFilterLabel;
        private GridControl gridControl;
        private GridView gridView;
        private PanelControl bottomPanel;
        private SimpleButton actionButton;
        private SeparatorControl filterSeparator;
        private SeparatorControl topSeparator;

        public ItemPickerControl()
            : base()
        {
            InitializeComponent();
            // The grid's initial visibility comes from a payload constant, not from the designer
            // settings.
            gridControl.Visible = EmbeddedPayload.GetConstant(11124) != 0;
            // This must follow InitializeComponent, which creates the labels and button and gives
            // them unlocalized text that this call replaces.
            ApplyCaptions();
        }

        public string SourceName
        {
            get
            {
                return sourceName;
            }
            set
            {
                sourceName = value;
            }
        }

        public bool ShowCheckBox
        {
            get
            {
                return showCheckBox;
            }
            set
            {
                showCheckBox = value;
            }
        }

        public bool ActionEnabled
        {
            get
            {
                return actionButton.Visible;
            }
            set
            {
                // The setter shows or hides the panel and the button together, but the getter
                // reads only the button; ApplyBorderStyles can change the panel's visibility on
                // its own.
                bottomPanel.Visible = actionButton.Visible = value;
            }
        }

        public bool MultiSelect
        {
            get
            {
                return gridView.OptionsSelection.MultiSelect;
            }
            set
            {
                gridView.OptionsSelection.MultiSelect = value;
            }
        }

        /// <summary>
        /// Raised only by a double-click on a row cell; a mouse drag goes through DoDragDrop and
        /// does not raise this event.
        /// </summary>
        public event EventHandler<DragInfoEventArgs> DataDragged;

        public event EventHandler<EventArgs> ButtonClick;

        public event EventHandler<EventArgs> EnterPressed;

        public event EventHandler<EventArgs> EscapePressed;

        /// <summary>
        /// Captions are translated through Localizer each time this runs, so calling it again picks
        /// up the current translation.
        /// </summary>
        protected void ApplyCaptions()
        {
            firstFilterLabel.Text = Localize(ResourceStrings.GetString(14564));
            secondFilterLabel.Text = Localize(ResourceStrings.GetString(9378));
            actionButton.Text = Localize(ResourceStrings.GetString(14581));
        }

        private static string Localize(string text)
        {
            return Localizer.Instance.Translate(text);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // When actionButton has focus, this key skips EnterPressed so the button can handle
            // it; in both cases the base class still processes the key.
            if ((int)keyData == EmbeddedPayload.GetConstant(10540))
            {
                if (!actionButton.Focused)
                {
                    EventHandler<EventArgs> handler = EnterPressed;
                    if (handler != null)
                    {
                        handler(this, EventArgs.Empty);
                    }
                    return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            // EscapePressed is raised and the key still goes on to the base class, so the event
            // cannot consume it.
            if ((int)keyData == EmbeddedPayload.GetConstant(10544))
            {
                EventHandler<EventArgs> handler = EscapePressed;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public void ApplyBorderStyles()
        {
            // Both panels get the same border style, and the bottom panel's visibility is set from
            // a constant whatever ActionEnabled last set.
            topPanel.BorderStyle = bottomPanel.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)EmbeddedPayload.GetConstant(10548);
            bottomPanel.Visible = EmbeddedPayload.GetConstant(10552) != 0;
        }

        public void SetEditValues(string firstFilter, string secondFilter)
        {
            firstFilterEdit.Text = firstFilter;
            secondFilterEdit.Text = secondFilter;
            // Calling the handler directly, with null sender and args that it ignores, reloads the
            // grid even when neither text changed.
            FilterEdit_EditValueChanged(null, null);
        }

        public void SetActiveEdit(bool useFirstEdit = true)
        {
            if (useFirstEdit)
            {
                firstFilterEdit.Focus();
                // Putting the caret after the last character lets typing continue the existing
                // filter.
                firstFilterEdit.SelectionStart = firstFilterEdit.Text.Length;
                // Remembered so that moving up from the grid's first row in gridView_KeyDown
                // returns focus to this box.
                activeEdit = firstFilterEdit;
                return;
            }
            secondFilterEdit.Focus();
            secondFilterEdit.SelectionStart = secondFilterEdit.Text.Length;
            activeEdit = secondFilterEdit;
        }

        private void ItemPickerControl_Load(object sender, EventArgs e)
        {
            // Focus is only taken when the control is visible at load time.
            if (Visible)
            {
                firstFilterEdit.Focus();
            }
        }

        private void FilterEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Both boxes are trimmed and sent together, so an edit to either box reruns the full
            // two-filter query.
            string firstFilter = firstFilterEdit.Text.Trim();
            string secondFilter = secondFilterEdit.Text.Trim();
            LoadFilteredItems(firstFilter, secondFilter);
        }

        public void LoadFilteredItems(string firstFilter, string secondFilter)
        {
            // A filter shorter than its minimum length is sent as empty, so the query ignores it;
            // for example, a single typed letter below the threshold gives the same results as a
            // blank box.
            if (firstFilter.Length < EmbeddedPayload.GetConstant(10556))
            {
                firstFilter = string.Empty;
            }
            if (secondFilter.Length < EmbeddedPayload.GetConstant(10560))
            {
                secondFilter = string.Empty;
            }
            List<GridRowItem> items = InstanceHolder007.GetInstance().FindItems(firstFilter, secondFilter);
            BindItems(items);
        }

        private void actionButton_Click(object sender, EventArgs e)
        {
            EventHandler<EventArgs> handler = ButtonClick;
            if (handler == null)
            {
                return;
            }
            // The button's own sender and args are forwarded, so handlers see actionButton as the
            // sender and not this control.
            handler(sender, e);
        }

        private void gridView_KeyDown(object sender, KeyEventArgs e)
        {
            if ((int)e.KeyCode == EmbeddedPayload.GetConstant(10712))
            {
                // The key only leaves the grid when the first row is focused; on other rows the
                // grid handles it as usual.
                if (gridView.IsFirstRow)
                {
                    if (activeEdit == null)
                    {
                        activeEdit = firstFilterEdit;
                    }
                    activeEdit.Focus();
                    return;
                }
            }
            if ((int)e.KeyCode == EmbeddedPayload.GetConstant(10716))
            {
                if (ShowCheckBox)
                {
                    int[] selectedRows = gridView.GetSelectedRows();
                    // TrueForAll returns true for an empty selection, and the loop then does
                    // nothing. If every selected row passes HasDefaultCheckState, all of them get
                    // true; if any row fails, all get false.
                    bool newState = selectedRows.ToList().TrueForAll(HasDefaultCheckState);
                    for (int i = EmbeddedPayload.GetConstant(10720); i < selectedRows.Length; i += EmbeddedPayload.GetConstant(10724))
                    {
                        int rowHandle = selectedRows[i];
                        // Only rows whose value differs are written, so rows already in the target
                        // state are left alone.
                        if ((bool)gridView.GetRowCellValue(rowHandle, ResourceStrings.GetString(14594)) != newState)
                        {
                            gridView.SetRowCellValue(rowHandle, ResourceStrings.GetString(14594), newState);
                        }
                    }
                    // Marks the key handled according to a constant, which controls whether the
                    // grid also processes it.
                    e.Handled = EmbeddedPayload.GetConstant(10728) != 0;
                }
            }
        }

        private void FilterEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if ((int)e.KeyCode == EmbeddedPayload.GetConstant(10732))
            {
                // Focus only moves to the grid when it has more rows than the threshold, so an
                // empty result keeps focus in the filter box.
                if (gridView.RowCount > EmbeddedPayload.GetConstant(10736))
                {
                    gridView.GridControl.Focus();
                }
            }
        }

        public List<GridRowItem> GetSelectedItems()
        {
            List<GridRowItem> items = new List<GridRowItem>();
            // With checkboxes hidden no row is treated as checked, so the result is an empty list.
            if (!ShowCheckBox)
                return items;

            // Walks the visible row positions and turns each into a row handle, so only rows shown
            // under the current filtering and sorting are read.
            for (int i = EmbeddedPayload.GetConstant(10740); i < gridView.RowCount; i += EmbeddedPayload.GetConstant(10744))
            {
                int rowHandle = gridView.GetVisibleRowHandle(i);
                if ((bool)gridView.GetRowCellValue(rowHandle, ResourceStrings.GetString(14594)))
                {
                    // Code, name and category columns are looked up by their localized names,
                    // while the check, id and tag columns use untranslated resource names.
                    string code = (string)gridView.GetRowCellValue(rowHandle, Localize(ResourceStrings.GetString(9369)));
                    string name = (string)gridView.GetRowCellValue(rowHandle, Localize(ResourceStrings.GetString(9378)));
                    string category = (string)gridView.GetRowCellValue(rowHandle, Localize(ResourceStrings.GetString(18475)));
                    string id = (string)gridView.GetRowCellValue(rowHandle, ResourceStrings.GetString(14636));
                    string tag = (string)gridView.GetRowCellValue(rowHandle, ResourceStrings.GetString(14655));
                    GridRowItem item = new GridRowItem();
                    item.Code = code;
                    item.Name = name;
                    item.Category = category;
                    item.Id = id;
                    item.Tag = tag;
                    items.Add(item);
                }
            }
            return items;
        }

        public List<GridRowItem> GetAllItems()
        {
            List<GridRowItem> items = new List<GridRowItem>();
            // Reads the grid's selected rows in GetSelectedRows order, whatever their check state,
            // and includes category, which the drag and double-click payloads leave out.
            int[] selectedRows = gridView.GetSelectedRows();
            for (int i = EmbeddedPayload.GetConstant(10748); i < selectedRows.Length; i += EmbeddedPayload.GetConstant(10752))
            {
                int selectedRow = selectedRows[i];
                string code = (string)gridView.GetRowCellValue(selectedRow, Localize(ResourceStrings.GetString(9369)));
                string name = (string)gridView.GetRowCellValue(selectedRow, Localize(ResourceStrings.GetString(9378)));
                string category = (string)gridView.GetRowCellValue(selectedRow, Localize(ResourceStrings.GetString(18475)));
                string id = (string)gridView.GetRowCellValue(selectedRow, ResourceStrings.GetString(14636));
                string tag = (string)gridView.GetRowCellValue(selectedRow, ResourceStrings.GetString(14655));
                GridRowItem item = new GridRowItem();
                item.Code = code;
                item.Name = name;
                item.Category = category;
                item.Id = id;
                item.Tag = tag;
                items.Add(item);
            }
            return items;
        }

        private void gridView_MouseMove(object sender, MouseEventArgs e)
        {
            bool checkBoxShown = ShowCheckBox;
            Size dragSize;
            Rectangle dragRect = default(Rectangle);
            if ((int)e.Button == EmbeddedPayload.GetConstant(10756))
            {
                if (downHitInfo != null)
                {
                    // No drag starts in checkbox mode or when the press was outside a row cell.
                    if (downHitInfo.InRowCell && !checkBoxShown)
                    {
                        dragSize = SystemInformation.DragSize;
                        Point hitPoint = downHitInfo.HitPoint;
                        int left = hitPoint.X - dragSize.Width / EmbeddedPayload.GetConstant(10760);
                        hitPoint = downHitInfo.HitPoint;
                        // The rectangle is SystemInformation.DragSize in size and is placed around
                        // the press point, with the offset set by the divisor constants; the drag
                        // starts only once the pointer leaves it.
                        dragRect = new Rectangle(new Point(left, hitPoint.Y - dragSize.Height / EmbeddedPayload.GetConstant(10764)), dragSize);
                        if (!dragRect.Contains(new Point(e.X, e.Y)))
                        {
                            GridView view = (GridView)sender;
                            string dragSourceName = SourceName;
                            List<BindingInfo> nodes = new List<BindingInfo>();
                            // Each selected row goes into the payload, not only the row under the
                            // pointer.
                            int[] selectedRows = view.GetSelectedRows();
                            for (int i = EmbeddedPayload.GetConstant(10768); i < selectedRows.Length; i += EmbeddedPayload.GetConstant(10772))
                            {
                                int rowHandle = selectedRows[i];
                                string code = (string)view.GetRowCellValue(rowHandle, Localize(ResourceStrings.GetString(9369)));
                                string name = (string)view.GetRowCellValue(rowHandle, Localize(ResourceStrings.GetString(9378)));
                                string id = (string)view.GetRowCellValue(rowHandle, ResourceStrings.GetString(14636));
                                string tag = (string)view.GetRowCellValue(rowHandle, ResourceStrings.GetString(14655));
                                GridRowItem node = new GridRowItem();
                                node.Code = code;
                                node.Name = name;
                                node.Id = id;
                                node.Tag = tag;
                                nodes.Add(node);
                            }
                            // An empty selection returns without starting a drag.
                            if (nodes.Count == 0) return;
                            string data = SheetExportModel.BuildExport(dragSourceName, nodes);
                            // DoDragDrop is called on gridControl, and the allowed effects come
                            // from a constant.
                            gridControl.DoDragDrop(data, (DragDropEffects)EmbeddedPayload.GetConstant(10776));
                        }
                    }
                }
            }
        }

        private void gridView_MouseDown(object sender, MouseEventArgs e)
        {
            if ((int)e.Button == EmbeddedPayload.GetConstant(10780))
            {
                // A press with Shift, Ctrl or Alt held clears downHitInfo and does not toggle the
                // check, leaving those keys to the grid's own multi-select handling.
                if ((int)Control.ModifierKeys == 0)
                {
                    GridView view = (GridView)sender;
                    // downHitInfo keeps this hit until the next left press, and MouseMove
                    // uses it as the drag origin.
                    downHitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
                    // The check only toggles when the press lands in a row cell and checkbox mode
                    // is on.
                    if (downHitInfo != null)
                    {
                        if (downHitInfo.InRowCell)
                        {
                            if (ShowCheckBox)
                            {
                                int rowHandle = downHitInfo.RowHandle;
                                bool isChecked = (bool)gridView.GetRowCellValue(rowHandle, ResourceStrings.GetString(14594));
                                // The new value is true only when the current check state, taken
                                // as 0 or 1, equals the constant, so repeated clicks on a row
                                // alternate its state.
                                gridView.SetRowCellValue(rowHandle, ResourceStrings.GetString(14594), (object)((isChecked ? 1 : 0) == EmbeddedPayload.GetConstant(10784)));
                            }
                        }
                    }
                }
                else
                {
                    downHitInfo = null;
                }
            }
        }

        private void gridView_DoubleClick(object sender, EventArgs e)
        {
            // The screen position of the mouse is turned into grid coordinates because
            // DoubleClick's EventArgs does not carry a position.
            Point clientPoint = gridControl.PointToClient(Control.MousePosition);
            GridView view = (GridView)sender;
            GridHitInfo hitInfo = view.CalcHitInfo(new Point(clientPoint.X, clientPoint.Y));
            // A double-click on a header, an empty area or outside row cells does nothing.
            if (hitInfo == null || !hitInfo.InRowCell) return;
            int rowHandle = hitInfo.RowHandle;
            string code = (string)view.GetRowCellValue(rowHandle, Localize(ResourceStrings.GetString(9369)));
            string name = (string)view.GetRowCellValue(rowHandle, Localize(ResourceStrings.GetString(9378)));
            string id = (string)view.GetRowCellValue(rowHandle, ResourceStrings.GetString(14636));
            string tag = (string)view.GetRowCellValue(rowHandle, ResourceStrings.GetString(14655));
            GridRowItem item = new GridRowItem();
            item.Code = code;
            item.Name = name;
            item.Id = id;
            item.Tag = tag;
            EventHandler<DragInfoEventArgs> handler = DataDragged;
            // The item is built before this check, but without a subscriber nothing is raised.
            if (handler == null) return;
            string dragSourceName = SourceName;
            List<BindingInfo> nodes = new List<BindingInfo>();
            nodes.Add(item);
            // The payload is built the same way as a drag, from a one-item list, so a receiver can
            // handle a double-click and a drop alike.
            handler(view, new DragInfoEventArgs(SheetExportModel.BuildExport(dragSourceName, nodes)));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // components holds designer-created components that are not child controls,
                    // and is disposed only on an explicit dispose.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Creates the panels, filter boxes, labels, grid and button, and wires the filter, grid,
        /// button and Load handlers. Each control is wrapped in BeginInit/SuspendLayout and
        /// EndInit/ResumeLayout so its settings apply as one batch. Adding gridControl to this
        /// control first puts it at the front of the z-order, so the two panels dock before the
        /// grid and the grid gets the space left over. The captions set here are replaced by
        /// ApplyCaptions.
        /// </summary>
        private void InitializeComponent()
        {
            this.topPanel = new PanelControl();
            this.filterSeparator = new SeparatorControl();
            this.secondFilterEdit = new TextEdit();
            this.firstFilterEdit = new TextEdit();
            this.secondFilterLabel = new LabelControl();
            this.firstFilterLabel = new LabelControl();
            this.gridControl = new GridControl();
            this.gridView = new GridView();
            this.bottomPanel = new PanelControl();
            this.topSeparator = new SeparatorControl();
            this.actionButton = new SimpleButton();
            ((ISupportInitialize)(this.topPanel)).BeginInit();
            this.topPanel.SuspendLayout();
            ((ISupportInitialize)(this.filterSeparator)).BeginInit();
            ((ISupportInitialize)(this.secondFilterEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.firstFilterEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.gridControl)).BeginInit();
            ((ISupportInitialize)(this.gridView)).BeginInit();
            ((ISupportInitialize)(this.bottomPanel)).BeginInit();
            this.bottomPanel.SuspendLayout();
            ((ISupportInitialize)(this.topSeparator)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)EmbeddedPayload.GetConstant(10788);
            this.topPanel.Controls.Add(this.filterSeparator);
            this.topPanel.Controls.Add(this.secondFilterEdit);
            this.topPanel.Controls.Add(this.firstFilterEdit);
            this.topPanel.Controls.Add(this.secondFilterLabel);
            this.topPanel.Controls.Add(this.firstFilterLabel);
            this.topPanel.Dock = (DockStyle)EmbeddedPayload.GetConstant(10792);
            this.topPanel.Location = new Point(EmbeddedPayload.GetConstant(10796), EmbeddedPayload.GetConstant(10800));
            this.topPanel.Name = ResourceStrings.GetString(14679);
            this.topPanel.Size = new Size(EmbeddedPayload.GetConstant(10804), EmbeddedPayload.GetConstant(10808));
            this.topPanel.TabIndex = EmbeddedPayload.GetConstant(10812);
            // 
            // filterSeparator
            // 
            this.filterSeparator.Dock = (DockStyle)EmbeddedPayload.GetConstant(10816);
            this.filterSeparator.Location = new Point(EmbeddedPayload.GetConstant(10820), EmbeddedPayload.GetConstant(10824));
            this.filterSeparator.Margin = new Padding(EmbeddedPayload.GetConstant(10828));
            this.filterSeparator.Name = ResourceStrings.GetString(15038);
            this.filterSeparator.Padding = new Padding(EmbeddedPayload.GetConstant(10832));
            this.filterSeparator.Size = new Size(EmbeddedPayload.GetConstant(10836), EmbeddedPayload.GetConstant(10840));
            this.filterSeparator.TabIndex = EmbeddedPayload.GetConstant(10844);
            // 
            // secondFilterEdit
            // 
            this.secondFilterEdit.Anchor = (AnchorStyles)EmbeddedPayload.GetConstant(10848);
            this.secondFilterEdit.Location = new Point(EmbeddedPayload.GetConstant(10852), EmbeddedPayload.GetConstant(10856));
            this.secondFilterEdit.Name = ResourceStrings.GetString(14716);
            this.secondFilterEdit.Size = new Size(EmbeddedPayload.GetConstant(10860), EmbeddedPayload.GetConstant(10864));
            this.secondFilterEdit.TabIndex = EmbeddedPayload.GetConstant(10868);
            this.secondFilterEdit.EditValueChanged += new EventHandler(this.FilterEdit_EditValueChanged);
            this.secondFilterEdit.KeyDown += new KeyEventHandler(this.FilterEdit_KeyDown);
            // 
            // firstFilterEdit
            // 
            this.firstFilterEdit.Location = new Point(EmbeddedPayload.GetConstant(10872), EmbeddedPayload.GetConstant(10876));
            this.firstFilterEdit.Name = ResourceStrings.GetString(14739);
            this.firstFilterEdit.Size = new Size(EmbeddedPayload.GetConstant(10880), EmbeddedPayload.GetConstant(10884));
            this.firstFilterEdit.TabIndex = EmbeddedPayload.GetConstant(10888);
            this.firstFilterEdit.EditValueChanged += new EventHandler(this.FilterEdit_EditValueChanged);
            this.firstFilterEdit.KeyDown += new KeyEventHandler(this.FilterEdit_KeyDown);
            // 
            // secondFilterLabel
            // 
            this.secondFilterLabel.Location = new Point(EmbeddedPayload.GetConstant(10892), EmbeddedPayload.GetConstant(10896));
            this.secondFilterLabel.Name = ResourceStrings.GetString(14762);
            this.secondFilterLabel.Size = new Size(EmbeddedPayload.GetConstant(10900), EmbeddedPayload.GetConstant(10904));
            this.secondFilterLabel.TabIndex = EmbeddedPayload.GetConstant(10908);
            this.secondFilterLabel.Text = ResourceStrings.GetString(14809);
            // 
            // firstFilterLabel
            // 
            this.firstFilterLabel.Location = new Point(EmbeddedPayload.GetConstant(10912), EmbeddedPayload.GetConstant(10916));
            this.firstFilterLabel.Name = ResourceStrings.GetString(14820);
            this.firstFilterLabel.Size = new Size(EmbeddedPayload.GetConstant(10920), EmbeddedPayload.GetConstant(10924));
            this.firstFilterLabel.TabIndex = EmbeddedPayload.GetConstant(10928);
            this.firstFilterLabel.Text = ResourceStrings.GetString(14853);
            // 
            // gridControl
            // 
            this.gridControl.Dock = (DockStyle)EmbeddedPayload.GetConstant(10932);
            this.gridControl.Location = new Point(EmbeddedPayload.GetConstant(10936), EmbeddedPayload.GetConstant(10940));
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = ResourceStrings.GetString(14868);
            this.gridControl.Size = new Size(EmbeddedPayload.GetConstant(10944), EmbeddedPayload.GetConstant(10948));
            this.gridControl.TabIndex = EmbeddedPayload.GetConstant(10952);
            BaseView[] views = new BaseView[EmbeddedPayload.GetConstant(10956)];
            views[EmbeddedPayload.GetConstant(10960)] = this.gridView;
            this.gridControl.ViewCollection.AddRange(views);
            // 
            // gridView
            // 
            this.gridView.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)EmbeddedPayload.GetConstant(10964);
            this.gridView.FocusRectStyle = (DrawFocusRectStyle)EmbeddedPayload.GetConstant(10968);
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = ResourceStrings.GetString(14903);
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = EmbeddedPayload.GetConstant(10972) != 0;
            this.gridView.OptionsSelection.MultiSelect = EmbeddedPayload.GetConstant(10976) != 0;
            this.gridView.OptionsView.ShowFooter = EmbeddedPayload.GetConstant(10980) != 0;
            this.gridView.OptionsView.ShowGroupPanel = EmbeddedPayload.GetConstant(10984) != 0;
            this.gridView.OptionsView.ShowIndicator = EmbeddedPayload.GetConstant(10988) != 0;
            this.gridView.KeyDown += new KeyEventHandler(this.gridView_KeyDown);
            this.gridView.MouseDown += new MouseEventHandler(this.gridView_MouseDown);
            this.gridView.MouseMove += new MouseEventHandler(this.gridView_MouseMove);
            this.gridView.DoubleClick += new EventHandler(this.gridView_DoubleClick);
            // 
            // bottomPanel
            // 
            this.bottomPanel.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)EmbeddedPayload.GetConstant(10992);
            this.bottomPanel.Controls.Add(this.topSeparator);
            this.bottomPanel.Controls.Add(this.actionButton);
            this.bottomPanel.Dock = (DockStyle)EmbeddedPayload.GetConstant(10996);
            this.bottomPanel.Location = new Point(EmbeddedPayload.GetConstant(11000), EmbeddedPayload.GetConstant(11004));
            this.bottomPanel.Name = ResourceStrings.GetString(14932);
            this.bottomPanel.Size = new Size(EmbeddedPayload.GetConstant(11008), EmbeddedPayload.GetConstant(11012));
            this.bottomPanel.TabIndex = EmbeddedPayload.GetConstant(11016);
            this.bottomPanel.Visible = EmbeddedPayload.GetConstant(11020) != 0;
            // 
            // topSeparator
            // 
            this.topSeparator.Dock = (DockStyle)EmbeddedPayload.GetConstant(11024);
            this.topSeparator.Location = new Point(EmbeddedPayload.GetConstant(11028), EmbeddedPayload.GetConstant(11032));
            this.topSeparator.Margin = new Padding(EmbeddedPayload.GetConstant(11036));
            this.topSeparator.Name = ResourceStrings.GetString(14999);
            this.topSeparator.Padding = new Padding(EmbeddedPayload.GetConstant(11040));
            this.topSeparator.Size = new Size(EmbeddedPayload.GetConstant(11044), EmbeddedPayload.GetConstant(11048));
            this.topSeparator.TabIndex = EmbeddedPayload.GetConstant(11052);
            // 
            // actionButton
            // 
            this.actionButton.Anchor = (AnchorStyles)EmbeddedPayload.GetConstant(11056);
            this.actionButton.ImageOptions.Image = Properties.Resources.ActionButtonImage;
            this.actionButton.ImageOptions.SvgImageSize = new Size(EmbeddedPayload.GetConstant(11060), EmbeddedPayload.GetConstant(11064));
            this.actionButton.Location = new Point(EmbeddedPayload.GetConstant(11068), EmbeddedPayload.GetConstant(11072));
            this.actionButton.Name = ResourceStrings.GetString(14969);
            this.actionButton.Size = new Size(EmbeddedPayload.GetConstant(11076), EmbeddedPayload.GetConstant(11080));
            this.actionButton.TabIndex = EmbeddedPayload.GetConstant(11084);
            this.actionButton.Text = ResourceStrings.GetString(14990);
            this.actionButton.Click += new EventHandler(this.actionButton_Click);
            // 
            // ItemPickerControl
            // 
            this.AutoScaleDimensions = new SizeF(EmbeddedPayload.ResolveFloat(11088), EmbeddedPayload.ResolveFloat(11092));
            this.AutoScaleMode = (AutoScaleMode)EmbeddedPayload.GetConstant(11096);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.bottomPanel);
            this.Name = ResourceStrings.GetString(15083);
            this.Size = new Size(EmbeddedPayload.GetConstant(11100), EmbeddedPayload.GetConstant(11104));
            this.Load += new EventHandler(this.ItemPickerControl_Load);
            ((ISupportInitialize)(this.topPanel)).EndInit();
            this.topPanel.ResumeLayout(EmbeddedPayload.GetConstant(11108) != 0);
            this.topPanel.PerformLayout();
            ((ISupportInitialize)(this.filterSeparator)).EndInit();
            ((ISupportInitialize)(this.secondFilterEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.firstFilterEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.gridControl)).EndInit();
            ((ISupportInitialize)(this.gridView)).EndInit();
            ((ISupportInitialize)(this.bottomPanel)).EndInit();
            this.bottomPanel.ResumeLayout(EmbeddedPayload.GetConstant(11112) != 0);
            ((ISupportInitialize)(this.topSeparator)).EndInit();
            this.ResumeLayout(EmbeddedPayload.GetConstant(11116) != 0);
        }
        #endregion

        /// <summary>
        /// Serves as the TrueForAll predicate in gridView_KeyDown: it returns true when the row's
        /// check value, taken as 0 or 1, equals the constant.
        /// </summary>
        private bool HasDefaultCheckState(int rowHandle)
        {
            return ((bool)gridView.GetRowCellValue(rowHandle, ResourceStrings.GetString(14594)) ? 1 : 0) == EmbeddedPayload.GetConstant(11120);
        }
    }
}
