// Stand-in for the DevExpress WinForms suite: DevExpress.XtraGrid and its views.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public partial class ViewCollection : List<BaseView>
    {
    }

    public partial class GridControl : DataGridView
    {
        private BaseView mainView;

        public GridControl()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        public ViewCollection ViewCollection { get; } = new ViewCollection();

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value != null && value.GridControl != this)
                {
                    value.GridControl = this;
                }
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumn
    {
        public string Name { get; set; }
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, int rowHandle, GridColumn column, object cellValue)
        {
            Cache = cache;
            Bounds = bounds;
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
        }
        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public bool Handled { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public partial class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                if (gridControl == value)
                {
                    return;
                }
                gridControl = value;
                if (value == null)
                {
                    return;
                }
                if (value.MainView != this)
                {
                    value.MainView = this;
                }
                Attach(value);
            }
        }

        protected virtual void Attach(GridControl control)
        {
            control.KeyDown += (sender, e) => KeyDown?.Invoke(this, e);
            control.MouseDown += (sender, e) => MouseDown?.Invoke(this, e);
            control.MouseUp += (sender, e) => MouseUp?.Invoke(this, e);
            control.MouseMove += (sender, e) => MouseMove?.Invoke(this, e);
            control.DoubleClick += (sender, e) => DoubleClick?.Invoke(this, e);
        }

        public bool Focused => gridControl != null && gridControl.Focused;

        public bool Focus() => gridControl != null && gridControl.Focus();

        public event KeyEventHandler KeyDown;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event EventHandler DoubleClick;

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public partial class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
    }

    public partial class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public partial class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public partial class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            Appearance = appearance;
        }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public partial class RowHeightEventArgs : EventArgs
    {
        public RowHeightEventArgs(int rowHandle, int rowHeight)
        {
            RowHandle = rowHandle;
            RowHeight = rowHeight;
        }
        public int RowHandle { get; }
        public int RowHeight { get; set; }
    }

    public delegate void RowHeightEventHandler(object sender, RowHeightEventArgs e);

    public partial class GridView : BaseView
    {
        public event SelectionChangedEventHandler SelectionChanged;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowHeightEventHandler CalcRowHeight;

        protected override void Attach(GridControl control)
        {
            base.Attach(control);
            control.SelectionChanged += (sender, e) => SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
            control.CellFormatting += OnCellFormatting;
            control.CellPainting += OnCellPainting;
            control.RowsAdded += OnRowsAdded;
        }

        private static GridColumn ToColumn(DataGridViewColumn column) => new GridColumn { Name = column.Name, FieldName = column.DataPropertyName, Caption = column.HeaderText };

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (RowCellStyle == null || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            AppearanceObject appearance = new AppearanceObject { Font = e.CellStyle.Font ?? GridControl.Font, ForeColor = e.CellStyle.ForeColor, BackColor = e.CellStyle.BackColor };
            RowCellStyle(this, new RowCellStyleEventArgs(e.RowIndex, ToColumn(GridControl.Columns[e.ColumnIndex]), e.Value, appearance));
            e.CellStyle.ForeColor = appearance.ForeColor;
            e.CellStyle.BackColor = appearance.BackColor;
            e.CellStyle.Font = new Font(appearance.Font.FontFamily, appearance.Font.Size + appearance.FontSizeDelta, appearance.Font.Style | appearance.FontStyleDelta);
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (CustomDrawCell == null || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            RowCellCustomDrawEventArgs args = new RowCellCustomDrawEventArgs(new GraphicsCache(e.Graphics), e.CellBounds, e.RowIndex, ToColumn(GridControl.Columns[e.ColumnIndex]), e.Value);
            CustomDrawCell(this, args);
            e.Handled = args.Handled;
        }

        private void OnRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = e.RowIndex; i < e.RowIndex + e.RowCount && CalcRowHeight != null; i++)
            {
                RowHeightEventArgs args = new RowHeightEventArgs(i, GridControl.Rows[i].Height);
                CalcRowHeight(this, args);
                GridControl.Rows[i].Height = Math.Max(2, args.RowHeight);
            }
        }

        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public DrawFocusRectStyle DrawFocusRectStyle { get; set; }
        public BorderStyles BorderStyle { get; set; }

        public int RowCount => GridControl?.Rows.Count ?? 0;

        public int DataRowCount => RowCount;

        public int GetVisibleRowHandle(int rowVisibleIndex) => rowVisibleIndex;

        public bool IsFirstRow => GridControl?.CurrentRow != null && GridControl.CurrentRow.Index == 0;

        public int[] GetSelectedRows()
        {
            List<int> rows = new List<int>();
            if (GridControl != null)
            {
                foreach (DataGridViewRow row in GridControl.SelectedRows)
                {
                    rows.Add(row.Index);
                }
                rows.Sort();
            }
            return rows.ToArray();
        }

        private DataGridViewCell Cell(int rowHandle, string fieldName)
        {
            if (GridControl == null || rowHandle < 0 || rowHandle >= GridControl.Rows.Count)
            {
                return null;
            }
            foreach (DataGridViewColumn column in GridControl.Columns)
            {
                if (column.DataPropertyName == fieldName || column.Name == fieldName)
                {
                    return GridControl.Rows[rowHandle].Cells[column.Index];
                }
            }
            return null;
        }

        public object GetRowCellValue(int rowHandle, string fieldName) => Cell(rowHandle, fieldName)?.Value;

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            DataGridViewCell cell = Cell(rowHandle, fieldName);
            if (cell != null)
            {
                cell.Value = value;
            }
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            GridHitInfo info = new GridHitInfo { HitPoint = point };
            if (GridControl != null)
            {
                DataGridView.HitTestInfo hit = GridControl.HitTest(point.X, point.Y);
                info.RowHandle = hit.RowIndex;
                info.InRow = hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader;
                info.InRowCell = hit.Type == DataGridViewHitTestType.Cell;
            }
            return info;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public partial class GridHitInfo
    {
        public Point HitPoint { get; internal set; }
        public int RowHandle { get; internal set; } = int.MinValue;
        public bool InRow { get; internal set; }
        public bool InRowCell { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Tile
{
    public partial class TileView : BaseView
    {
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public partial class LayoutView : BaseView
    {
    }
}
