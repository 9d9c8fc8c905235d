/*
 * A search panel that filters items by two text boxes and lists them in a grid, from which rows
 * can be checked, dragged out or double-clicked to hand them on as an export string. Editing
 * either box reruns Search, which blanks any term shorter than two characters, fetches items from
 * Localizer.Instance.GetItems and passes them to LoadItems. When ShowCheckBox is on, a boolean
 * column named by CheckBoxFieldName is toggled by a plain left click or by Space. When it is off,
 * a plain left press stores hit info that MouseMove uses to start a drag once the pointer leaves
 * the system drag rectangle. Enter, Escape and the bottom button raise ActionRequested,
 * CancelRequested and SearchRequested.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace App
{
    public sealed partial class SearchGridPanel : DevExpress.XtraEditors.XtraUserControl
    {
        public string SourceName { get; set; }
        public bool ShowCheckBox { get; set; } = false;

        /// <summary>
        /// The getter reports only the button's visibility, while the setter shows or hides both
        /// the button and the bottom panel together.
        /// </summary>
        public bool BottomPanelVisible
        {
            get { return btn.Visible; }
            set
            {
                btn.Visible = value;
                panelControl2.Visible = value;
            }
        }

        public bool MultiSelect
        {
            get { return gridView1.OptionsSelection.MultiSelect; }
            set { gridView1.OptionsSelection.MultiSelect = value; }
        }

        public event EventHandler<DragInfoEventArgs> RowsDragRequested;
        public event EventHandler<EventArgs> SearchRequested;
        public event EventHandler<EventArgs> CancelRequested;
        public event EventHandler<EventArgs> ActionRequested;

        // 欄位名稱常數
        private readonly string ImageCountFieldName = Translate(ResourceStrings.GetString(15096));
        /// <summary>
        /// Unlike the other field names, this one is passed through Translate; the grid lookups
        /// below match cells by these exact field names.
        /// </summary>
        private readonly string LGTYPfieldName = Translate("LGTYP");
        private static readonly string CheckBoxFieldName = ResourceStrings.GetString(14594);
        private static readonly string LGNUMfiledName = ResourceStrings.GetString(14674);
        private static readonly string MATNRfiledName = ResourceStrings.GetString(14636);
        private static readonly string VBELNfieldName = ResourceStrings.GetString(14655);

        private DevExpress.XtraEditors.TextEdit _activeEdit;
        /// <summary>
        /// Holds the hit info of the last plain left press rather than an index; MouseMove reads it
        /// to decide whether a drag may start, and a modified left press resets it to null.
        /// </summary>
        private GridHitInfo _currentRowIndex;

        public SearchGridPanel()
        {
            InitializeComponent();
            // The grid starts hidden, and the label and button texts set in InitializeComponent
            // are overwritten with translated ones.
            gridControl1.Visible = false;
            ApplyLocalizedTexts();
        }

        protected void ApplyLocalizedTexts()
        {
            lb_LGNUM.Text = Translate("LGNUM");
            lb_LGTYP.Text = Translate("LGTYP");
            btn.Text = Translate("TransferDispatch");
        }

        private static string Translate(string text)
        {
            return Localizer.Current.Translate(text);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter is skipped while the button has focus, so pressing Enter on the button gives
            // only its own click; in every case the key still goes on to base processing.
            if (keyData == Keys.Enter && !btn.Focused)
            {
                if (ActionRequested != null)
                    ActionRequested(this, new EventArgs());
            }
            else if (keyData == Keys.Escape)
            {
                if (CancelRequested != null)
                    CancelRequested(this, new EventArgs());
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Only the bottom panel is hidden here and btn.Visible is left as it was, so
        /// BottomPanelVisible can still report true afterwards.
        /// </summary>
        public void ApplyPanelBorder()
        {
            panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            panelControl2.Visible = false;
        }

        public void SetRange(string lgtyp, string lgnum)
        {
            txt_LGTYP.Text = lgtyp;
            txt_LGNUM.Text = lgnum;
            // The handler ignores its sender and arguments, so calling it directly with nulls runs
            // one search with both new values in place.
            txtFilter_EditValueChanged(null, null);
        }

        /// <summary>
        /// Records which box gridView1_KeyDown returns focus to on Up from the first row, and puts
        /// the caret after the existing text.
        /// </summary>
        public void SetActiveEdit(bool focusLgtyp = true)
        {
            if (focusLgtyp)
            {
                txt_LGTYP.Focus();
                txt_LGTYP.SelectionStart = txt_LGTYP.Text.Length;
                _activeEdit = txt_LGTYP;
                return;
            }
            txt_LGNUM.Focus();
            txt_LGNUM.SelectionStart = txt_LGNUM.Text.Length;
            _activeEdit = txt_LGNUM;
        }

        private void SearchGridPanel_Load(object sender, EventArgs e)
        {
            if (Visible)
            {
                txt_LGTYP.Focus();
            }
        }

        /// <summary>
        /// Shared by both text boxes through InitializeComponent, so each edit reruns the search
        /// with both trimmed values.
        /// </summary>
        private void txtFilter_EditValueChanged(object sender, EventArgs e)
        {
            string lgtyp = txt_LGTYP.Text.Trim();
            string lgnum = txt_LGNUM.Text.Trim();
            Search(lgtyp, lgnum);
        }

        public void Search(string lgtyp, string lgnum)
        {
            // Terms shorter than two characters act as no filter: "A" becomes empty, "AB" is kept.
            // A null argument would throw on Length.
            if (lgtyp.Length < 2)
            {
                lgtyp = string.Empty;
            }
            if (lgnum.Length < 2)
            {
                lgnum = string.Empty;
            }
            List<ListItemSource> items = Localizer.Instance.GetItems(lgtyp, lgnum);
            LoadItems(items);
        }

        private void btn_Click(object sender, EventArgs e)
        {
            if (SearchRequested != null)
                SearchRequested(sender, e);
        }

        #region Method

        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Up on the first row leaves the grid for the last active text box, falling back to
            // the LGTYP box when none has been set.
            if (e.KeyCode == Keys.Up && gridView1.IsFirstRow)
            {
                if (_activeEdit == null)
                {
                    _activeEdit = txt_LGTYP;
                }
                _activeEdit.Focus();
                return;
            }
            if (e.KeyCode == Keys.Space && ShowCheckBox)
            {
                // Space makes all selected rows agree: if any one is unchecked, all become
                // checked; if all are checked, all become unchecked. For example checked,
                // unchecked, checked gives three checked rows. Only rows whose value differs are
                // written.
                int[] rows = gridView1.GetSelectedRows();
                bool check = rows.ToList().Exists(IsRowUnchecked);
                foreach (int rowHandle in rows)
                {
                    if ((bool)gridView1.GetRowCellValue(rowHandle, CheckBoxFieldName) != check)
                    {
                        gridView1.SetRowCellValue(rowHandle, CheckBoxFieldName, check);
                    }
                }
                // Marking the key handled keeps the grid from also acting on Space.
                e.Handled = true;
            }
        }

        private bool IsRowUnchecked(int rowHandle)
        {
            return !(bool)gridView1.GetRowCellValue(rowHandle, CheckBoxFieldName);
        }

        /// <summary>
        /// Only the image-count column is drawn here; every other cell keeps default drawing
        /// because Handled is false.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName != ImageCountFieldName)
            {
                e.Handled = false;
                return;
            }
            Localizer service = Localizer.Instance;
            Image image;
            object value = gridView1.GetRowCellValue(e.RowHandle, ImageCountFieldName);
            string matnr = gridView1.GetRowCellValue(e.RowHandle, MATNRfiledName) as string;
            string vbeln = gridView1.GetRowCellValue(e.RowHandle, VBELNfieldName) as string;
            string lgnum = gridView1.GetRowCellValue(e.RowHandle, LGNUMfiledName) as string;
            int count;
            ImageLayout layout;
            // The image is drawn only when the count parses as an int, all three key fields are
            // non-empty and the service gives a layout with an image; any failure falls back to
            // default drawing of the raw value.
            if (value == null
                || !int.TryParse(value.ToString(), out count)
                || string.IsNullOrEmpty(matnr)
                || string.IsNullOrEmpty(vbeln)
                || string.IsNullOrEmpty(lgnum)
                || !service.TryGetLayout(count, matnr, vbeln, out layout)
                || (image = layout.GetImage()) == null)
            {
                e.Handled = false;
                return;
            }
            // The image is stretched to fill the whole cell bounds.
            e.Graphics.DrawImage(image, e.Bounds);
            e.Handled = true;
        }

        /// <summary>
        /// Rows whose count is 2 or more get twice the proposed height, for example 20 becomes 40;
        /// null, non-numeric or smaller counts leave the height unchanged.
        /// </summary>
        private void gridView1_CalcRowHeight(object sender, RowHeightEventArgs e)
        {
            object value = gridView1.GetRowCellValue(e.RowHandle, ImageCountFieldName);
            int count;
            if (value == null || !int.TryParse(value.ToString(), out count) || count < 2)
            {
                return;
            }
            e.RowHeight = e.RowHeight * 2;
        }

        private void txtFilter_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves from either text box into the grid, but only when the grid has rows.
            if (e.KeyCode == Keys.Down && gridView1.RowCount > 0)
            {
                gridView1.Focus();
            }
        }

        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a plain left press counts. Ctrl or Shift clicks are left to the grid's
            // multi-selection, clear the kept hit info and do not toggle checks.
            if (e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.None)
            {
                GridView view = (GridView)sender;
                _currentRowIndex = view.CalcHitInfo(new Point(e.X, e.Y));
                if (_currentRowIndex != null && _currentRowIndex.InRow && ShowCheckBox)
                {
                    int rowIndex = _currentRowIndex.RowHandle;
                    bool isChecked = (bool)gridView1.GetRowCellValue(rowIndex, CheckBoxFieldName);
                    gridView1.SetRowCellValue(rowIndex, CheckBoxFieldName, !isChecked);
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                _currentRowIndex = null;
            }
        }

        private void gridView1_MouseMove(object sender, MouseEventArgs e)
        {
            // Dragging is only possible with check boxes off, since with them on a plain press
            // toggles the row instead.
            bool showCheckBox = ShowCheckBox;
            if (e.Button == MouseButtons.Left && _currentRowIndex != null && _currentRowIndex.InRow && !showCheckBox)
            {
                Size dragSize = SystemInformation.DragSize;
                // The rectangle is DragSize centered on the press point; with a 4 by 4 size and a
                // press at (100, 50) it covers x 98 to 101 and y 48 to 51, and moves inside it are
                // ignored.
                Rectangle dragRect = new Rectangle(new Point(_currentRowIndex.HitPoint.X - dragSize.Width / 2, _currentRowIndex.HitPoint.Y - dragSize.Height / 2), dragSize);
                if (dragRect.Contains(new Point(e.X, e.Y)))
                {
                    return;
                }
                GridView view = (GridView)sender;
                string sourceName = SourceName;
                List<BindingInfo> data = new List<BindingInfo>();
                // Each selected row becomes one item carrying its four key fields, so a multi-row
                // selection is dragged as a single payload.
                foreach (int i in view.GetSelectedRows())
                {
                    string lgnum = (string)view.GetRowCellValue(i, LGNUMfiledName);
                    string lgtyp = (string)view.GetRowCellValue(i, LGTYPfieldName);
                    string matnr = (string)view.GetRowCellValue(i, MATNRfiledName);
                    string vbeln = (string)view.GetRowCellValue(i, VBELNfieldName);
                    var item = new ListItemSource();
                    item.LGNUM = lgnum;
                    item.LGTYP = lgtyp;
                    item.MATNR = matnr;
                    item.VBELN = vbeln;
                    data.Add(item);
                }
                if (data.Count == 0)
                {
                    return;
                }
                // 轉換為可序列化格式
                string dataStr = SheetExportModel.BuildExport(sourceName, data);
                // The export string built from SourceName and the items is the drag data, offered
                // as a move.
                gridControl1.DoDragDrop(dataStr, DragDropEffects.Move);
            }
        }

        // 雙擊外送事件
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // The current mouse position is converted to grid coordinates and hit tested, because
            // the event carries no position; clicks outside a row do nothing.
            Point point = gridControl1.PointToClient(Control.MousePosition);
            GridView view = (GridView)sender;
            GridHitInfo hitInfo = view.CalcHitInfo(new Point(point.X, point.Y));
            if (hitInfo == null || !hitInfo.InRow)
            {
                return;
            }
            int rowHandle = hitInfo.RowHandle;
            string lgnum = (string)view.GetRowCellValue(rowHandle, LGNUMfiledName);
            string lgtyp = (string)view.GetRowCellValue(rowHandle, LGTYPfieldName);
            string matnr = (string)view.GetRowCellValue(rowHandle, MATNRfiledName);
            string vbeln = (string)view.GetRowCellValue(rowHandle, VBELNfieldName);

            var item = new ListItemSource();
            item.LGNUM = lgnum;
            item.LGTYP = lgtyp;
            item.MATNR = matnr;
            item.VBELN = vbeln;

            if (RowsDragRequested == null)
            {
                return;
            }
            var data = new List<BindingInfo> { item };
            // Instead of a drag, the single row's export is raised through RowsDragRequested with
            // the view as sender, in the same format MouseMove drags.
            RowsDragRequested(view, new DragInfoEventArgs(SheetExportModel.BuildExport(SourceName, data)));
        }

        #endregion
    }
}
