/*
 * A user control that lists pages found by two filter text boxes, shows the cell rules of the
 * selected page in a second grid, and hands pages to other code by drag, by double-click or
 * through the checked and selected lists. A change in either filter edit runs OnFilterTextChanged,
 * which trims both texts and passes them to ApplyFilter. ApplyFilter applies the minimum lengths,
 * queries InstanceHolder007 and gives the result to ShowPages. Selection changes and the details
 * check box both go through RefreshCellRules, which reads the split container's visibility and the
 * selection before LoadCellRules fills the rule grid. The mouse handlers share downHitInfo:
 * MouseDown records the hit and MouseMove reads it to decide on a drag. lastFilterEdit, set by
 * SetActiveEdit, is where the grid's key handler sends focus back.
 */
namespace App
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    public sealed partial class PageListControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Raised by OnPageGridDoubleClick with a one-row export string from
        /// SheetExportModel.BuildExport. The grid view, not this control, is the sender.
        /// </summary>
        public event EventHandler<DragInfoEventArgs> PageExport;

        public PageListControl()
        {
            this.InitializeComponent();
            // The grid's initial visibility is set after InitializeComponent, so it overrides the
            // designer value.
            this.pageGridControl.Visible = EmbeddedPayload.ReadInt32(12112) != 0;
            // Runs after InitializeComponent because it replaces the designer texts of the labels,
            // check box and button.
            ApplyLocalizedText();
        }

        /// <summary>
        /// Passed as the source name to SheetExportModel.BuildExport by both drag export and
        /// double-click export. It is read when an export happens, so changing it affects the next
        /// export only.
        /// </summary>
        public string SourceName
        {
            get;
            set;
        }

        public bool ShowCheckBox
        {
            get;
            set;
        }

        /// <summary>
        /// Maps to the button's Visible property, not Enabled. ProcessCmdKey tests
        /// actionButton.Enabled, so this setter does not change when Cancelled can be raised.
        /// ApplyBorderStyles also overwrites the visibility.
        /// </summary>
        public bool ActionButtonEnabled
        {
            get { return this.actionButton.Visible; }
            set { this.actionButton.Visible = value; }
        }

        /// <summary>
        /// Maps to the page grid's Editable option. It also picks the mouse behaviour: a row press
        /// changes the check cell when true, and a drag exports when false. It gates the check key
        /// and GetCheckedPages as well.
        /// </summary>
        public bool GridSelectable
        {
            get { return this.pageGridView.OptionsBehavior.Editable; }
            set { this.pageGridView.OptionsBehavior.Editable = value; }
        }

        /// <summary>
        /// Forwards the button's own sender and event args, so subscribers see the button, not this
        /// control, as sender.
        /// </summary>
        public event EventHandler<EventArgs> ActionClicked;
        /// <summary>
        /// Cancelled and Confirmed are raised only from ProcessCmdKey, for keys pressed while focus
        /// is inside this control.
        /// </summary>
        public event EventHandler<EventArgs> Cancelled;
        public event EventHandler<EventArgs> Confirmed;

        /// <summary>
        /// Sets the captions through the localizer. Calling it again refreshes the texts after a
        /// language change.
        /// </summary>
        protected void ApplyLocalizedText()
        {
            // Each resource string is the key handed to Localizer.Current. The localized result,
            // not the resource string, is shown.
            this.secondFilterLabel.Text = Localize(ResourceStrings.GetString(14564));
            this.firstFilterLabel.Text = Localize(ResourceStrings.GetString(9378));
            this.showDetailsCheckEdit.Text = Localize(ResourceStrings.GetString(18494));
            this.actionButton.Text = Localize(ResourceStrings.GetString(14581));
        }

        /// <summary>
        /// Asks Localizer.Current at the time of each call, so captions and column lookups follow
        /// whichever localizer is current when they run, not the one at construction.
        /// </summary>
        private static string Localize(string text)
        {
            return Localizer.Current.GetString(text);
        }

        /// <summary>
        /// Runs in the command-key path before the focused child handles the key. That lets these
        /// events fire whether a filter edit or a grid has focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Cancelled is raised only while the action button is disabled. Both keys are still
            // passed to the base, so normal key handling continues after the events.
            if (keyData == (Keys)EmbeddedPayload.ReadInt32(11128) && !this.actionButton.Enabled)
            {
                EventHandler<EventArgs> handler = this.Cancelled;
                // The handler is copied to a local before the null test, so an unsubscribe between
                // the test and the call cannot turn it null.
                if (handler == null) { } else { handler(this, EventArgs.Empty); }
            }

            if (keyData == (Keys)EmbeddedPayload.ReadInt32(11132))
            {
                EventHandler<EventArgs> handler = this.Confirmed;
                // Confirmed has no condition on the button, unlike Cancelled, so it fires for its
                // key in every state.
                if (handler == null) { } else { handler(this, EventArgs.Empty); }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Both panels get the same border style. This also overrides the visibility of the action
        /// button.
        /// </summary>
        public void ApplyBorderStyles()
        {
            // The style is read once and given to both panels, so they cannot end up with
            // different borders from this call.
            BorderStyles borderStyle = (BorderStyles)EmbeddedPayload.ReadInt32(11136);
            this.buttonPanel.BorderStyle = borderStyle;
            this.filterPanel.BorderStyle = borderStyle;
            this.actionButton.Visible = EmbeddedPayload.ReadInt32(11140) != 0;
        }

        /// <summary>
        /// The filter edits are updated first and the query runs afterwards, through the same
        /// trimming and minimum-length path that typing uses.
        /// </summary>
        public void SetFilterTexts(string firstFilter, string secondFilter)
        {
            this.firstFilterEdit.Text = firstFilter;
            this.secondFilterEdit.Text = secondFilter;
            // Called directly with null arguments so the query runs with both new texts. The
            // handler ignores sender and e.
            OnFilterTextChanged(null, null);
        }

        /// <summary>
        /// Records the edit it focuses so the grid can return focus to it later. The caret is
        /// placed at the end of the existing text.
        /// </summary>
        public void SetActiveEdit(bool first = true)
        {
            // Focus is given before the caret is moved. Setting SelectionStart to the text length
            // puts the caret after the last character, so typing appends to the existing filter.
            if (first)
            {
                this.firstFilterEdit.Focus();
                this.firstFilterEdit.SelectionStart = this.firstFilterEdit.Text.Length;
                this.lastFilterEdit = this.firstFilterEdit;
            }
            else
            {
                this.secondFilterEdit.Focus();
                this.secondFilterEdit.SelectionStart = this.secondFilterEdit.Text.Length;
                this.lastFilterEdit = this.secondFilterEdit;
            }
        }

        /// <summary>
        /// VisibleChanged fires on both show and hide. The test limits the focus move to the case
        /// where the control is shown and the filter panel is visible. The result of Focus is not
        /// used.
        /// </summary>
        private void OnControlVisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && this.filterPanel.Visible)
            {
                bool focused = this.firstFilterEdit.Focus();
            }
        }

        /// <summary>
        /// Both edits share this handler, so a change in either one re-runs the query with both
        /// current texts. Example: "  ab " in the first edit is sent as "ab".
        /// </summary>
        private void OnFilterTextChanged(object sender, EventArgs e)
        {
            string firstFilter = firstFilterEdit.Text.Trim();
            string secondFilter = secondFilterEdit.Text.Trim();
            ApplyFilter(firstFilter, secondFilter);
        }

        private void OnShowDetailsCheckedChanged(object sender, EventArgs e)
        {
            // PanelVisibility is set before RefreshCellRules because the refresh reads it to
            // decide whether to load anything.
            this.splitContainer.PanelVisibility = this.showDetailsCheckEdit.Checked
                ? (SplitPanelVisibility)EmbeddedPayload.ReadInt32(11148)
                : (SplitPanelVisibility)EmbeddedPayload.ReadInt32(11144);
            RefreshCellRules();
        }

        /// <summary>
        /// Each selection change re-reads the selection, so the rule grid follows the page grid.
        /// Through the first check in RefreshCellRules, it does nothing while the details panel is
        /// hidden.
        /// </summary>
        private void OnPageSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            RefreshCellRules();
        }

        /// <summary>
        /// Each filter is compared with its own minimum, so one can be cleared while the other is
        /// kept. If a minimum of 2 were read, the trimmed text "a" would be sent as empty and "ab"
        /// unchanged.
        /// </summary>
        private void ApplyFilter(string firstFilter, string secondFilter)
        {
            // A filter shorter than its minimum length is replaced with the empty string, so a
            // short entry does not narrow the list.
            if (firstFilter.Length < EmbeddedPayload.ReadInt32(11152))
            {
                firstFilter = string.Empty;
            }

            if (secondFilter.Length < EmbeddedPayload.ReadInt32(11156))
            {
                secondFilter = string.Empty;
            }

            // The query still runs when both filters end up empty. Its result replaces the grid
            // contents through ShowPages.
            List<CellItem2> pages = InstanceHolder007.GetInstance().FindPages(firstFilter, secondFilter);
            ShowPages(pages);
        }

        /// <summary>
        /// Shared by the selection handler and the details check box. It loads rules for one
        /// selected row, or clears the rule grid when the selection count does not match.
        /// </summary>
        private void RefreshCellRules()
        {
            // No rules are loaded while the split container is in this visibility state, so hidden
            // details cost no query.
            if ((int)this.splitContainer.PanelVisibility == EmbeddedPayload.ReadInt32(11160))
            {
                return;
            }

            // GetSelectedRows returns row handles, not visible indices, so the handle below is
            // used directly for cell lookups.
            int[] selectedRows = this.pageGridView.GetSelectedRows();
            // Rules are shown only for an exact number of selected rows. Any other count clears
            // the rule grid with an empty list rather than leaving stale rules.
            if (selectedRows.Length != EmbeddedPayload.ReadInt32(11164))
            {
                ShowCellRules(new List<CellRule>());
                return;
            }

            // The handle is taken from a fixed position in the selection array. The count check
            // above makes sure that position exists.
            int rowHandle = selectedRows[EmbeddedPayload.ReadInt32(11168)];
            // The first three column lookups pass the field name through Localize, while the sheet
            // and page key columns use the raw resource string. A column renamed on one path must
            // be renamed on the other as well.
            string code = (string)this.pageGridView.GetRowCellValue(rowHandle, Localize(ResourceStrings.GetString(9369)));
            string sheetKey = (string)this.pageGridView.GetRowCellValue(rowHandle, ResourceStrings.GetString(14636));
            string pageKey = (string)this.pageGridView.GetRowCellValue(rowHandle, ResourceStrings.GetString(14655));
            LoadCellRules(code, sheetKey, pageKey);
        }

        /// <summary>
        /// The fourth argument is a fixed flag, the same for every call from this control. The
        /// returned list goes straight to ShowCellRules.
        /// </summary>
        private void LoadCellRules(string code, string sheetKey, string pageKey)
        {
            IList<CellRule> rules = InstanceHolder007.GetInstance().GetCellRules(code, sheetKey, pageKey, EmbeddedPayload.ReadInt32(11172) != 0);
            ShowCellRules(rules);
        }

        /// <summary>
        /// Runs on every pointer move over the page grid. It only acts on the button that MouseDown
        /// recorded the hit for, and only after the drag rectangle is left.
        /// </summary>
        private void OnPageGridMouseMove(object sender, MouseEventArgs e)
        {
            // Read once at entry, so the check below and the export use the same mode for this
            // move.
            bool selectable = this.GridSelectable;
            if ((int)e.Button == EmbeddedPayload.ReadInt32(11476))
            {
                // Drag export runs only when the grid is not selectable. In selectable mode, a
                // press on a row toggles its check cell in OnPageGridMouseDown instead.
                if (this.downHitInfo != null &&
                    this.downHitInfo.InRow &&
                    !selectable)
                {
                    // The drag rectangle is SystemInformation.DragSize centred on the mouse-down
                    // point. A drag starts only once the pointer leaves it, so a small jitter
                    // during a click does not start one.
                    Size dragSize = SystemInformation.DragSize;
                    Rectangle dragRect = new Rectangle(
                        new Point(this.downHitInfo.HitPoint.X - dragSize.Width / EmbeddedPayload.ReadInt32(11480),
                        this.downHitInfo.HitPoint.Y - dragSize.Height / EmbeddedPayload.ReadInt32(11484)),
                        dragSize);
                    if (!dragRect.Contains(new Point(e.X, e.Y)))
                    {
                        // The handler is attached only to pageGridView, so the cast holds for
                        // events raised here.
                        GridView view = (GridView)sender;
                        string sourceName = this.SourceName;
                        var items = new List<BindingInfo>();
                        // Every selected row goes into the drag, not just the row under the
                        // pointer, in the order GetSelectedRows returns them.
                        foreach (int rowHandle in view.GetSelectedRows())
                        {
                            string code = (string)view.GetRowCellValue(rowHandle, Localize(ResourceStrings.GetString(9369)));
                            string name = (string)view.GetRowCellValue(rowHandle, Localize(ResourceStrings.GetString(9378)));
                            string kind = (string)view.GetRowCellValue(rowHandle, Localize(ResourceStrings.GetString(18475)));
                            string sheetKey = (string)view.GetRowCellValue(rowHandle, ResourceStrings.GetString(14636));
                            string pageKey = (string)view.GetRowCellValue(rowHandle, ResourceStrings.GetString(14655));
                            // CellItem2 objects are added to a List<BindingInfo>, so CellItem2
                            // must be assignable to BindingInfo.
                            CellItem2 item = new CellItem2
                            {
                                Code = code,
                                Name = name,
                                Kind = kind,
                                SheetKey = sheetKey,
                                PageKey = pageKey,
                            };
                            items.Add(item);
                        }

                        // No drag is started when the selection is empty, so BuildExport is never
                        // called with an empty list.
                        if (items.Count == 0)
                        {
                            return;
                        }

                        // DoDragDrop blocks until the drop ends or is cancelled. Further MouseMove
                        // handling for this drag waits until then.
                        string data = SheetExportModel.BuildExport(sourceName, items);
                        this.pageGridControl.DoDragDrop(data, (DragDropEffects)EmbeddedPayload.ReadInt32(11496));
                    }
                }
            }
        }

        /// <summary>
        /// Records where a plain press landed for the drag test in OnPageGridMouseMove. A press of
        /// the matching button with any modifier key clears the record, so a Ctrl or Shift click
        /// neither starts a drag nor changes a check cell. Other buttons leave it unchanged.
        /// </summary>
        private void OnPageGridMouseDown(object sender, MouseEventArgs e)
        {
            if ((int)e.Button == EmbeddedPayload.ReadInt32(11500))
            {
                if (Control.ModifierKeys == Keys.None)
                {
                    GridView view = (GridView)sender;
                    this.downHitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
                    if (this.downHitInfo != null)
                    {
                        if (this.downHitInfo.InRow)
                        {
                            if (this.GridSelectable)
                            {
                                int rowHandle = this.downHitInfo.RowHandle;
                                // The cell value is cast to bool, so the check column must hold a
                                // non-null bool for every row.
                                bool isChecked = (bool)this.pageGridView.GetRowCellValue(rowHandle, ResourceStrings.GetString(14594));
                                // The written value is the result of the comparison: true when the
                                // old value, read as 1 or 0, equals the fixed number, and false
                                // otherwise.
                                this.pageGridView.SetRowCellValue(rowHandle, ResourceStrings.GetString(14594), (isChecked ? 1 : 0) == EmbeddedPayload.ReadInt32(11504));
                            }
                        }
                    }
                }
                else
                {
                    this.downHitInfo = null;
                }
            }
        }

        private void OnPageGridDoubleClick(object sender, EventArgs e)
        {
            // DoubleClick carries no position, so the current cursor position is converted to grid
            // client coordinates for the hit test.
            Point clientPoint = this.pageGridControl.PointToClient(Control.MousePosition);
            GridView view = (GridView)sender;
            GridHitInfo hitInfo = view.CalcHitInfo(
                new Point(clientPoint.X, clientPoint.Y));
            // A double-click on a header, the indicator or empty space gives no row, so nothing is
            // read or raised.
            if (hitInfo == null || !hitInfo.InRow)
            {
                return;
            }

            int rowHandle = hitInfo.RowHandle;
            string code = (string)view.GetRowCellValue(rowHandle, Localize(ResourceStrings.GetString(9369)));
            string name = (string)view.GetRowCellValue(rowHandle, Localize(ResourceStrings.GetString(9378)));
            string kind = (string)view.GetRowCellValue(rowHandle, Localize(ResourceStrings.GetString(18475)));
            string sheetKey = (string)view.GetRowCellValue(rowHandle, ResourceStrings.GetString(14636));
            string pageKey = (string)view.GetRowCellValue(rowHandle, ResourceStrings.GetString(14655));
            CellItem2 item = new CellItem2
            {
                Code = code,
                Name = name,
                Kind = kind,
                SheetKey = sheetKey,
                PageKey = pageKey,
            };
            // The row values are read before the subscriber check. With no PageExport subscriber,
            // the double-click does nothing further.
            EventHandler<DragInfoEventArgs> handler = this.PageExport;
            if (handler == null)
            {
                return;
            }

            string sourceName = this.SourceName;
            var items = new List<BindingInfo>();
            items.Add(item);
            // The view, not this control, is passed as the sender. Subscribers get a one-item
            // export built in the same way as a drag.
            handler(view, new DragInfoEventArgs(SheetExportModel.BuildExport(sourceName, items)));
        }

        /// <summary>
        /// Forwards the click unchanged, with the same sender and args. With no subscriber the
        /// click has no effect here.
        /// </summary>
        private void OnActionButtonClick(object sender, EventArgs e)
        {
            EventHandler<EventArgs> handler = this.ActionClicked;
            if (handler == null)
            {
                return;
            }

            handler(sender, e);
        }

        /// <summary>
        /// Handles two keys on the page grid. One returns focus to a filter edit and the other sets
        /// the check column of the selected rows.
        /// </summary>
        private void OnPageGridKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == (Keys)EmbeddedPayload.ReadInt32(11508))
            {
                if (this.pageGridView.Focused)
                {
                    // lastFilterEdit is set only by SetActiveEdit. Before that is called, focus
                    // returns to the first filter edit.
                    if (this.lastFilterEdit == null)
                    {
                        this.lastFilterEdit = this.firstFilterEdit;
                    }

                    // The return after the focus move leaves e.Handled unchanged, so the grid's
                    // own handling of that key still runs.
                    bool focused = this.lastFilterEdit.Focus();
                    return;
                }
            }

            // 勾選
            if (e.KeyCode == (Keys)EmbeddedPayload.ReadInt32(11512))
            {
                if (this.GridSelectable)
                {
                    int[] selectedRows = this.pageGridView.GetSelectedRows();
                    // TrueForAll on an empty selection returns true, so newValue is true but the
                    // loop below has nothing to change. With a mixed selection, newValue is the
                    // same for every selected row, so one key press leaves them all in one state.
                    bool newValue = selectedRows.ToList().TrueForAll(IsRowCheckMatch);
                    foreach (int rowHandle in selectedRows)
                    {
                        // Only rows whose check value differs are written, so rows already in the
                        // target state raise no cell-change for this key press.
                        if ((bool)this.pageGridView.GetRowCellValue(rowHandle, ResourceStrings.GetString(14594)) != newValue)
                        {
                            this.pageGridView.SetRowCellValue(rowHandle, ResourceStrings.GetString(14594), newValue);
                        }
                    }

                    // Handled comes from a fixed value, so whether the grid also processes the
                    // check key is fixed for every press.
                    e.Handled = EmbeddedPayload.ReadInt32(11524) != 0;
                }
            }
        }

        /// <summary>
        /// Both filter edits share this handler, so the key moves focus to the grid from either
        /// edit.
        /// </summary>
        private void OnFilterEditKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == (Keys)EmbeddedPayload.ReadInt32(11528))
            {
                // Focus moves to the grid only when it holds more rows than this threshold, so the
                // key does nothing on an empty list.
                if (this.pageGridView.DataRowCount > EmbeddedPayload.ReadInt32(11532))
                {
                    bool focused = this.pageGridView.Focus();
                }
            }
        }

        /// <summary>
        /// Returns an empty list whenever the grid is not selectable, even if rows are ticked.
        /// Otherwise it walks visible indices through GetVisibleRowHandle, so only ticked rows that
        /// are currently shown are returned.
        /// </summary>
        public List<CellItem2> GetCheckedPages()
        {
            List<CellItem2> pages = new List<CellItem2>();
            if (!this.GridSelectable)
            {
                return pages;
            }

            // The loop maps each index to a row handle through GetVisibleRowHandle. Its bound is
            // DataRowCount, and its start and step are fixed values.
            for (int index = EmbeddedPayload.ReadInt32(11536); index < this.pageGridView.DataRowCount; index += EmbeddedPayload.ReadInt32(11540))
            {
                int rowHandle;
                rowHandle = this.pageGridView.GetVisibleRowHandle(index);
                // The check cell is cast to bool, so a null or non-bool value in any visited row
                // throws here.
                if ((bool)this.pageGridView.GetRowCellValue(rowHandle, ResourceStrings.GetString(14594)))
                {
                    string code = (string)this.pageGridView.GetRowCellValue(rowHandle, Localize(ResourceStrings.GetString(9369)));
                    string name = (string)this.pageGridView.GetRowCellValue(rowHandle, Localize(ResourceStrings.GetString(9378)));
                    string kind = (string)this.pageGridView.GetRowCellValue(rowHandle, Localize(ResourceStrings.GetString(18475)));
                    string sheetKey = (string)this.pageGridView.GetRowCellValue(rowHandle, ResourceStrings.GetString(14636));
                    string pageKey = (string)this.pageGridView.GetRowCellValue(rowHandle, ResourceStrings.GetString(14655));
                    CellItem2 item = new CellItem2
                    {
                        Code = code,
                        Name = name,
                        Kind = kind,
                        SheetKey = sheetKey,
                        PageKey = pageKey,
                    };
                    pages.Add(item);
                }
            }

            return pages;
        }

        /// <summary>
        /// Despite the name, this returns only the selected rows, in the order GetSelectedRows
        /// gives them, and ignores the check column. It returns an empty list when nothing is
        /// selected.
        /// </summary>
        public List<CellItem2> GetAllPages()
        {
            List<CellItem2> pages = new List<CellItem2>();
            int[] selectedRows = this.pageGridView.GetSelectedRows();
            // Each selected handle becomes one CellItem2 with the same five column reads used for
            // drag export.
            foreach (int rowHandle in selectedRows)
            {
                string code = (string)this.pageGridView.GetRowCellValue(rowHandle, Localize(ResourceStrings.GetString(9369)));
                string name = (string)this.pageGridView.GetRowCellValue(rowHandle, Localize(ResourceStrings.GetString(9378)));
                string kind = (string)this.pageGridView.GetRowCellValue(rowHandle, Localize(ResourceStrings.GetString(18475)));
                string sheetKey = (string)this.pageGridView.GetRowCellValue(rowHandle, ResourceStrings.GetString(14636));
                string pageKey = (string)this.pageGridView.GetRowCellValue(rowHandle, ResourceStrings.GetString(14655));
                CellItem2 item = new CellItem2
                {
                    Code = code,
                    Name = name,
                    Kind = kind,
                    SheetKey = sheetKey,
                    PageKey = pageKey,
                };
                pages.Add(item);
            }

            return pages;
        }

        /// <summary>
        /// Runs for each painted cell of the rule grid. Both key columns are looked up by localized
        /// names, matching the lookups in the page grid.
        /// </summary>
        private void OnRuleGridRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            object inCode = this.ruleGridView.GetRowCellValue(e.RowHandle,
                Localize(ResourceStrings.GetString(9369)));
            object name = this.ruleGridView.GetRowCellValue(e.RowHandle,
                Localize(ResourceStrings.GetString(9378)));
            // A rule row with DBNull in both the code and the name column gets the failure back
            // colour. The text styling below still applies to it.
            if (inCode is System.DBNull)
            {
                if (name is System.DBNull)
                {
                    e.Appearance.BackColor = DBRuleName.FAIL;
                }
            }

            // Only text cells of rows with a DBNull code get the font change and status colour.
            // The first matching status text decides the colour.
            if (inCode is System.DBNull)
            {
                if (e.CellValue is string)
                {
                    e.Appearance.FontStyleDelta = (FontStyle)EmbeddedPayload.ReadInt32(11552);
                    e.Appearance.FontSizeDelta = EmbeddedPayload.ReadInt32(11556);
                    string cellText = e.CellValue as string;
                    // The status texts come from KeyWrapper.ToText and are compared per cell, in
                    // order. The first equal text sets the colour and the later branches are
                    // skipped.
                    if (cellText == KeyWrapper.ToText((RowKey)EmbeddedPayload.ReadInt32(11560)))
                    {
                        e.Appearance.ForeColor = Color.Gray;
                        return;
                    }
                    else if (cellText == KeyWrapper.ToText((RowKey)EmbeddedPayload.ReadInt32(11564)))
                    {
                        e.Appearance.ForeColor = Color.YellowGreen;
                        return;
                    }
                    else if (cellText == KeyWrapper.ToText((RowKey)EmbeddedPayload.ReadInt32(11568)))
                    {
                        e.Appearance.ForeColor = Color.Red;
                    }
                }
            }
        }

        /// <summary>
        /// Only the designer container is disposed here. Child controls in Controls are disposed by
        /// the base Control.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and SuspendLayout are called before the property settings, and EndInit and
        /// ResumeLayout after them, so each component applies its settings as a batch. The event
        /// wiring is done here too: both filter edits raise OnFilterTextChanged and
        /// OnFilterEditKeyDown, and the page view raises the selection, key, mouse and double-click
        /// handlers. The rule view raises OnRuleGridRowCellStyle. Several values set here are later
        /// overwritten by the constructor and ApplyLocalizedText.
        /// </summary>
        private void InitializeComponent()
        {
            this.filterPanel = new DevExpress.XtraEditors.PanelControl();
            this.filterSeparator = new DevExpress.XtraEditors.SeparatorControl();
            this.secondFilterEdit = new DevExpress.XtraEditors.TextEdit();
            this.firstFilterEdit = new DevExpress.XtraEditors.TextEdit();
            this.firstFilterLabel = new DevExpress.XtraEditors.LabelControl();
            this.secondFilterLabel = new DevExpress.XtraEditors.LabelControl();
            this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
            this.actionButton = new DevExpress.XtraEditors.SimpleButton();
            this.showDetailsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.pageGridControl = new DevExpress.XtraGrid.GridControl();
            this.pageGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.ruleSeparator = new DevExpress.XtraEditors.SeparatorControl();
            this.ruleGridControl = new DevExpress.XtraGrid.GridControl();
            this.ruleGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.topSeparator = new DevExpress.XtraEditors.SeparatorControl();
            this.bottomSeparator = new DevExpress.XtraEditors.SeparatorControl();
            ((System.ComponentModel.ISupportInitialize)(this.filterPanel)).BeginInit();
            this.filterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondFilterEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstFilterEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.showDetailsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer.Panel1)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer.Panel2)).BeginInit();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ruleSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomSeparator)).BeginInit();
            this.SuspendLayout();
            // 
            // filterPanel
            // 
            this.filterPanel.BorderStyle = (BorderStyles)EmbeddedPayload.ReadInt32(11572);
            this.filterPanel.Controls.Add(this.filterSeparator);
            this.filterPanel.Controls.Add(this.secondFilterEdit);
            this.filterPanel.Controls.Add(this.firstFilterEdit);
            this.filterPanel.Controls.Add(this.firstFilterLabel);
            this.filterPanel.Controls.Add(this.secondFilterLabel);
            this.filterPanel.Dock = (DockStyle)EmbeddedPayload.ReadInt32(11576);
            this.filterPanel.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(11580), EmbeddedPayload.ReadInt32(11584));
            this.filterPanel.Margin = new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(11588));
            this.filterPanel.Name = ResourceStrings.GetString(14679);
            this.filterPanel.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(11592), EmbeddedPayload.ReadInt32(11596));
            this.filterPanel.TabIndex = EmbeddedPayload.ReadInt32(11600);
            // 
            // filterSeparator
            // 
            this.filterSeparator.Dock = (DockStyle)EmbeddedPayload.ReadInt32(11604);
            this.filterSeparator.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(11608), EmbeddedPayload.ReadInt32(11612));
            this.filterSeparator.Margin = new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(11616));
            this.filterSeparator.Name = ResourceStrings.GetString(15038);
            this.filterSeparator.Padding = new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(11620));
            this.filterSeparator.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(11624), EmbeddedPayload.ReadInt32(11628));
            this.filterSeparator.TabIndex = EmbeddedPayload.ReadInt32(11632);
            // 
            // secondFilterEdit
            // 
            this.secondFilterEdit.Anchor = (AnchorStyles)EmbeddedPayload.ReadInt32(11636);
            this.secondFilterEdit.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(11640), EmbeddedPayload.ReadInt32(11644));
            this.secondFilterEdit.Name = ResourceStrings.GetString(14716);
            this.secondFilterEdit.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(11648), EmbeddedPayload.ReadInt32(11652));
            this.secondFilterEdit.TabIndex = EmbeddedPayload.ReadInt32(11656);
            this.secondFilterEdit.EditValueChanged += new System.EventHandler(this.OnFilterTextChanged);
            this.secondFilterEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFilterEditKeyDown);
            // 
            // firstFilterEdit
            // 
            this.firstFilterEdit.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(11660), EmbeddedPayload.ReadInt32(11664));
            this.firstFilterEdit.Name = ResourceStrings.GetString(14739);
            this.firstFilterEdit.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(11668), EmbeddedPayload.ReadInt32(11672));
            this.firstFilterEdit.TabIndex = EmbeddedPayload.ReadInt32(11676);
            this.firstFilterEdit.EditValueChanged += new System.EventHandler(this.OnFilterTextChanged);
            this.firstFilterEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFilterEditKeyDown);
            // 
            // firstFilterLabel
            // 
            this.firstFilterLabel.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(11680), EmbeddedPayload.ReadInt32(11684));
            this.firstFilterLabel.Name = ResourceStrings.GetString(14762);
            this.firstFilterLabel.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(11688), EmbeddedPayload.ReadInt32(11692));
            this.firstFilterLabel.TabIndex = EmbeddedPayload.ReadInt32(11696);
            this.firstFilterLabel.Text = ResourceStrings.GetString(14809);
            // 
            // secondFilterLabel
            // 
            this.secondFilterLabel.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(11700), EmbeddedPayload.ReadInt32(11704));
            this.secondFilterLabel.Name = ResourceStrings.GetString(14820);
            this.secondFilterLabel.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(11708), EmbeddedPayload.ReadInt32(11712));
            this.secondFilterLabel.TabIndex = EmbeddedPayload.ReadInt32(11716);
            this.secondFilterLabel.Text = ResourceStrings.GetString(14853);
            // 
            // buttonPanel
            // 
            this.buttonPanel.BorderStyle = (BorderStyles)EmbeddedPayload.ReadInt32(11720);
            this.buttonPanel.Controls.Add(this.actionButton);
            this.buttonPanel.Controls.Add(this.showDetailsCheckEdit);
            this.buttonPanel.Dock = (DockStyle)EmbeddedPayload.ReadInt32(11724);
            this.buttonPanel.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(11728), EmbeddedPayload.ReadInt32(11732));
            this.buttonPanel.Margin = new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(11736));
            this.buttonPanel.Name = ResourceStrings.GetString(14932);
            this.buttonPanel.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(11740), EmbeddedPayload.ReadInt32(11744));
            this.buttonPanel.TabIndex = EmbeddedPayload.ReadInt32(11748);
            // 
            // actionButton
            // 
            this.actionButton.Anchor = (AnchorStyles)EmbeddedPayload.ReadInt32(11752);
            this.actionButton.ImageOptions.SvgImage = StaticSelfHolder087.GetImage();
            this.actionButton.ImageOptions.SvgImageSize = new System.Drawing.Size(EmbeddedPayload.ReadInt32(11756), EmbeddedPayload.ReadInt32(11760));
            this.actionButton.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(11764), EmbeddedPayload.ReadInt32(11768));
            this.actionButton.Name = ResourceStrings.GetString(14969);
            this.actionButton.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(11772), EmbeddedPayload.ReadInt32(11776));
            this.actionButton.TabIndex = EmbeddedPayload.ReadInt32(11780);
            this.actionButton.Text = ResourceStrings.GetString(14990);
            this.actionButton.Visible = EmbeddedPayload.ReadInt32(11784) != 0;
            this.actionButton.Click += new System.EventHandler(this.OnActionButtonClick);
            // 
            // showDetailsCheckEdit
            // 
            this.showDetailsCheckEdit.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(11788), EmbeddedPayload.ReadInt32(11792));
            this.showDetailsCheckEdit.Name = ResourceStrings.GetString(18525);
            this.showDetailsCheckEdit.Properties.Caption = ResourceStrings.GetString(18564);
            this.showDetailsCheckEdit.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(11796), EmbeddedPayload.ReadInt32(11800));
            this.showDetailsCheckEdit.TabIndex = EmbeddedPayload.ReadInt32(11804);
            this.showDetailsCheckEdit.CheckedChanged += new System.EventHandler(this.OnShowDetailsCheckedChanged);
            // 
            // pageGridControl
            // 
            this.pageGridControl.Dock = (DockStyle)EmbeddedPayload.ReadInt32(11808);
            this.pageGridControl.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(11812), EmbeddedPayload.ReadInt32(11816));
            this.pageGridControl.MainView = this.pageGridView;
            this.pageGridControl.Margin = new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(11820));
            this.pageGridControl.Name = ResourceStrings.GetString(14868);
            this.pageGridControl.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(11824), EmbeddedPayload.ReadInt32(11828));
            this.pageGridControl.TabIndex = EmbeddedPayload.ReadInt32(11832);
            this.pageGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
            {
            this.pageGridView,
            });
            // 
            // pageGridView
            // 
            this.pageGridView.BorderStyle = (BorderStyles)EmbeddedPayload.ReadInt32(11844);
            this.pageGridView.FocusRectStyle = (DrawFocusRectStyle)EmbeddedPayload.ReadInt32(11848);
            this.pageGridView.GridControl = this.pageGridControl;
            this.pageGridView.Name = ResourceStrings.GetString(14903);
            this.pageGridView.OptionsBehavior.ReadOnly = EmbeddedPayload.ReadInt32(11852) != 0;
            this.pageGridView.OptionsBehavior.Editable = EmbeddedPayload.ReadInt32(11856) != 0;
            this.pageGridView.OptionsView.ShowFooter = EmbeddedPayload.ReadInt32(11860) != 0;
            this.pageGridView.OptionsView.ShowGroupPanel = EmbeddedPayload.ReadInt32(11864) != 0;
            this.pageGridView.OptionsView.ShowIndicator = EmbeddedPayload.ReadInt32(11868) != 0;
            this.pageGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.OnPageSelectionChanged);
            this.pageGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnPageGridKeyDown);
            this.pageGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnPageGridMouseDown);
            this.pageGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnPageGridMouseMove);
            this.pageGridView.DoubleClick += new System.EventHandler(this.OnPageGridDoubleClick);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = (DockStyle)EmbeddedPayload.ReadInt32(11872);
            this.splitContainer.FixedPanel = (SplitFixedPanel)EmbeddedPayload.ReadInt32(11876);
            this.splitContainer.Horizontal = EmbeddedPayload.ReadInt32(11880) != 0;
            this.splitContainer.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(11884), EmbeddedPayload.ReadInt32(11888));
            this.splitContainer.Name = ResourceStrings.GetString(18609);
            this.splitContainer.Panel1.Controls.Add(this.topSeparator);
            this.splitContainer.Panel1.Controls.Add(this.pageGridControl);
            this.splitContainer.Panel1.Text = ResourceStrings.GetString(18664);
            this.splitContainer.Panel2.Controls.Add(this.bottomSeparator);
            this.splitContainer.Panel2.Controls.Add(this.ruleSeparator);
            this.splitContainer.Panel2.Controls.Add(this.ruleGridControl);
            this.splitContainer.Panel2.Text = ResourceStrings.GetString(18677);
            this.splitContainer.PanelVisibility = (SplitPanelVisibility)EmbeddedPayload.ReadInt32(11892);
            this.splitContainer.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(11896), EmbeddedPayload.ReadInt32(11900));
            this.splitContainer.SplitterPosition = EmbeddedPayload.ReadInt32(11904);
            this.splitContainer.TabIndex = EmbeddedPayload.ReadInt32(11908);
            // 
            // ruleSeparator
            // 
            this.ruleSeparator.Dock = (DockStyle)EmbeddedPayload.ReadInt32(11912);
            this.ruleSeparator.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(11916), EmbeddedPayload.ReadInt32(11920));
            this.ruleSeparator.Margin = new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(11924));
            this.ruleSeparator.Name = ResourceStrings.GetString(18690);
            this.ruleSeparator.Padding = new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(11928));
            this.ruleSeparator.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(11932), EmbeddedPayload.ReadInt32(11936));
            this.ruleSeparator.TabIndex = EmbeddedPayload.ReadInt32(11940);
            // 
            // ruleGridControl
            // 
            this.ruleGridControl.Dock = (DockStyle)EmbeddedPayload.ReadInt32(11944);
            this.ruleGridControl.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(11948), EmbeddedPayload.ReadInt32(11952));
            this.ruleGridControl.MainView = this.ruleGridView;
            this.ruleGridControl.Name = ResourceStrings.GetString(18743);
            this.ruleGridControl.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(11956), EmbeddedPayload.ReadInt32(11960));
            this.ruleGridControl.TabIndex = EmbeddedPayload.ReadInt32(11964);
            this.ruleGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
            {
            this.ruleGridView,
            });
            // 
            // ruleGridView
            // 
            this.ruleGridView.BorderStyle = (BorderStyles)EmbeddedPayload.ReadInt32(11976);
            this.ruleGridView.FocusRectStyle = (DrawFocusRectStyle)EmbeddedPayload.ReadInt32(11980);
            this.ruleGridView.GridControl = this.ruleGridControl;
            this.ruleGridView.Name = ResourceStrings.GetString(18780);
            this.ruleGridView.OptionsBehavior.ReadOnly = EmbeddedPayload.ReadInt32(11984) != 0;
            this.ruleGridView.OptionsView.ShowFooter = EmbeddedPayload.ReadInt32(11988) != 0;
            this.ruleGridView.OptionsView.ShowGroupPanel = EmbeddedPayload.ReadInt32(11992) != 0;
            this.ruleGridView.OptionsView.ShowIndicator = EmbeddedPayload.ReadInt32(11996) != 0;
            this.ruleGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.OnRuleGridRowCellStyle);
            // 
            // topSeparator
            // 
            this.topSeparator.Dock = (DockStyle)EmbeddedPayload.ReadInt32(12000);
            this.topSeparator.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(12004), EmbeddedPayload.ReadInt32(12008));
            this.topSeparator.Margin = new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(12012));
            this.topSeparator.Name = ResourceStrings.GetString(18811);
            this.topSeparator.Padding = new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(12016));
            this.topSeparator.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(12020), EmbeddedPayload.ReadInt32(12024));
            this.topSeparator.TabIndex = EmbeddedPayload.ReadInt32(12028);
            // 
            // bottomSeparator
            // 
            this.bottomSeparator.Dock = (DockStyle)EmbeddedPayload.ReadInt32(12032);
            this.bottomSeparator.Location = new System.Drawing.Point(EmbeddedPayload.ReadInt32(12036), EmbeddedPayload.ReadInt32(12040));
            this.bottomSeparator.Margin = new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(12044));
            this.bottomSeparator.Name = ResourceStrings.GetString(18868);
            this.bottomSeparator.Padding = new System.Windows.Forms.Padding(EmbeddedPayload.ReadInt32(12048));
            this.bottomSeparator.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(12052), EmbeddedPayload.ReadInt32(12056));
            this.bottomSeparator.TabIndex = EmbeddedPayload.ReadInt32(12060);
            // 
            // PageListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(EmbeddedPayload.ReadSingle(12064), EmbeddedPayload.ReadSingle(12068));
            this.AutoScaleMode = (AutoScaleMode)EmbeddedPayload.ReadInt32(12072);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.filterPanel);
            this.Name = ResourceStrings.GetString(15083);
            this.Size = new System.Drawing.Size(EmbeddedPayload.ReadInt32(12076), EmbeddedPayload.ReadInt32(12080));
            this.VisibleChanged += new System.EventHandler(this.OnControlVisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.filterPanel)).EndInit();
            this.filterPanel.ResumeLayout(EmbeddedPayload.ReadInt32(12084) != 0);
            this.filterPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondFilterEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstFilterEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(EmbeddedPayload.ReadInt32(12088) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.showDetailsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer.Panel1)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(EmbeddedPayload.ReadInt32(12092) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer.Panel2)).EndInit();
            this.splitContainer.Panel2.ResumeLayout(EmbeddedPayload.ReadInt32(12096) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(EmbeddedPayload.ReadInt32(12100) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.ruleSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ruleGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomSeparator)).EndInit();
            this.ResumeLayout(EmbeddedPayload.ReadInt32(12104) != 0);
        }

        /// <summary>
        /// Compares a row's check value, as 1 or 0, against a fixed value. The key handler toggles
        /// only when every selected row matches.
        /// </summary>
        private bool IsRowCheckMatch(int rowHandle)
        {
            // Used as the TrueForAll predicate in OnPageGridKeyDown. It throws if a selected row's
            // check cell is not a bool.
            return ((bool)this.pageGridView.GetRowCellValue(rowHandle, ResourceStrings.GetString(14594)) ? 1 : 0) == EmbeddedPayload.ReadInt32(12108);
        }

        // Fields
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Null until SetActiveEdit runs, or until the grid's focus key sets it to the first filter
        /// edit.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit lastFilterEdit;
        /// <summary>
        /// Written only by OnPageGridMouseDown and read by OnPageGridMouseMove. A null value means
        /// no plain press has been recorded, so no drag can start.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo downHitInfo = null;

        private DevExpress.XtraEditors.PanelControl filterPanel;
        private DevExpress.XtraEditors.TextEdit secondFilterEdit;
        private DevExpress.XtraEditors.TextEdit firstFilterEdit;
        private DevExpress.XtraEditors.PanelControl buttonPanel;
        private DevExpress.XtraEditors.LabelControl firstFilterLabel;
        private DevExpress.XtraEditors.LabelControl secondFilterLabel;
        private DevExpress.XtraGrid.GridControl pageGridControl;
        /// <summary>
        /// Holds the page rows. Its selection drives the rule grid and exports, and its check
        /// column drives GetCheckedPages.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView pageGridView;
        /// <summary>
        /// Its PanelVisibility is both the layout switch and the test RefreshCellRules uses to
        /// decide whether to load rules.
        /// </summary>
        private DevExpress.XtraEditors.SplitContainerControl splitContainer;
        /// <summary>
        /// Its CheckedChanged sets the split container's visibility and then refreshes the rules.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit showDetailsCheckEdit;
        private DevExpress.XtraGrid.GridControl ruleGridControl;
        /// <summary>
        /// Shows the rules for the selected page. Its cells are coloured by OnRuleGridRowCellStyle.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView ruleGridView;
        private DevExpress.XtraEditors.SimpleButton actionButton;
        private DevExpress.XtraEditors.SeparatorControl filterSeparator;
        private DevExpress.XtraEditors.SeparatorControl ruleSeparator;
        private DevExpress.XtraEditors.SeparatorControl topSeparator;
        private DevExpress.XtraEditors.SeparatorControl bottomSeparator;
    }
}
