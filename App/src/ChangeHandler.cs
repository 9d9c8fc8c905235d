using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// The view of one drawing in the drawing window: it shows the measured items of the current
    /// group and the drawing's labels on it, converts between view pixels and drawing coordinates
    /// (y up, origin at the lower left, zoom and pan), and reports what the user does through its
    /// events.
    /// </summary>
    public partial class ChangeHandler : UserControl
    {
        private const double ZoomStep = 1.25;

        private readonly List<PageItem> items = new List<PageItem>();
        private readonly List<PageItem> selection = new List<PageItem>();
        private readonly Dictionary<string, bool> pageStates = new Dictionary<string, bool>();
        private readonly Dictionary<string, bool> columnStates = new Dictionary<string, bool>();
        private readonly Dictionary<string, bool> layerStates = new Dictionary<string, bool>();
        private List<List<string>> filter = new List<List<string>>();
        private List<NodeItem> selectedNodes = new List<NodeItem>();
        private ItemRecord selectedLabel;
        private PageCache controller;
        private double zoom = 1.0;
        private PointF pan;
        private double width = 1.0;
        private bool readOnly;
        private bool locked;
        private bool gridVisible;
        private bool titlesVisible = true;
        private bool imageVisible = true;
        private bool selectable = true;
        private bool textBold;
        private int textSize;
        private int textColor;
        private bool textCentered;
        private ActionKind actionKind;
        private SessionState sessionState;
        private EditState editState;

        public ChangeHandler(Teigha.TD.OdDbDatabase database)
        {
            DoubleBuffered = true;
            BackColor = ContentReader.Background;
        }

        public event EventHandler<Dictionary<string, bool>> ColumnVisibilityChanged;

        public event EventHandler<FileDetails> NodeDetailsRequested;

        public event EventHandler<DocumentSet> BackgroundRequested;

        public event EventHandler<List<PageItem>> TreePopulating;

        public event EventHandler<DocumentSet> PageValuesRequested;

        public event EventHandler<List<PageItem>> ExportRequested;

        public event EventHandler<List<PageItem>> ImportRequested;

        public event EventHandler<int> PageIndexChanged;

        public event EventHandler<ConnectionArgs> ConnectionCheckRequested;

        public event EventHandler<DocumentItem> SelectionLoaded;

        public event EventHandler<MouseEventArgs> ContextMenuRequested;

        public event EventHandler<double> ButtonCommand;

        public event EventHandler<DataPoint> MarkerMoved;

        public event EventHandler<double> ScaleChanged;

        public event EventHandler<List<double>> ValuesShown;

        public event EventHandler<List<double>> SelectionRefreshed;

        /// <summary>
        /// Handlers the window combines into, rather than subscribes to.
        /// </summary>
        public EventHandler<List<PageItem>> NodesSynced;

        public EventHandler<DocumentType> LoadCompleted;

        public EventHandler<LayoutInfo> DataBound;

        /// <summary>
        /// The drawing shown.
        /// </summary>
        public Drawing2 Item { get; set; }

        public Drawing2 Drawing
        {
            get { return Item; }
        }

        public Drawing2 CurrentDrawing
        {
            get { return Item; }
        }

        public Drawing2 CurrentItem
        {
            get { return Item; }
        }

        public Drawing2 SelectedCell
        {
            get { return Item; }
        }

        /// <summary>
        /// The group whose items are shown and to which new items go.
        /// </summary>
        public NodeItem Node { get; set; }

        public NodeItem SelectedNode
        {
            get { return Node; }
            set { Node = value; }
        }

        public NodeItem CurrentNode
        {
            get { return Node; }
        }

        public NodeItem TargetNode
        {
            get { return Node; }
        }

        /// <summary>
        /// The model's record of the view, shared with the window.
        /// </summary>
        public object Ledger { get; set; }

        /// <summary>
        /// Key of the drawing the view was opened for.
        /// </summary>
        public string Source
        {
            get { return Item?.Key; }
        }

        public void AttachController(PageCache controller)
        {
            this.controller = controller;
        }

        public void SetTarget(Drawing2 drawing)
        {
            if (drawing != null)
            {
                Item = drawing;
                Invalidate();
            }
        }

        public void ApplyState(DocumentSettings settings)
        {
            if (settings == null)
            {
                return;
            }
            zoom = settings.Zoom > 0 ? settings.Zoom : 1.0;
            gridVisible = settings.ShowGrid;
            imageVisible = settings.ShowImage;
            Invalidate();
        }

        public void Unload()
        {
            items.Clear();
            selection.Clear();
            Item = null;
            Node = null;
            Invalidate();
        }

        public void RefreshView()
        {
            Invalidate();
        }

        public void RefreshView(bool pageSetup)
        {
            if (pageSetup)
            {
                pan = PointF.Empty;
            }
            Invalidate();
        }

        /// <summary>
        /// Drawing coordinates of a view point.
        /// </summary>
        public DataPoint GetDataPoint(int x, int y)
        {
            return new DataPoint((x - pan.X) / zoom, (ClientSize.Height - y - pan.Y) / zoom, 0.0);
        }

        public DataPoint CovertPosition(int x, int y)
        {
            return GetDataPoint(x, y);
        }

        public DataPoint GetValueAt(int x, int y)
        {
            Point client = PointToClient(new Point(x, y));
            return GetDataPoint(client.X, client.Y);
        }

        /// <summary>
        /// The size of a grid cell at column and row, in drawing units; the grid divides the
        /// visible area into cells of one tenth of its width.
        /// </summary>
        public DataPoint GetDefaultSize(int column, int row)
        {
            double cell = ClientSize.Width / 10.0 / zoom;
            return new DataPoint(cell, cell, 0.0);
        }

        public bool HitTest(PageItem item, int x, int y)
        {
            return !locked && ClientRectangle.Contains(x, y);
        }

        public bool TryGetDropAction(PageItem item, int x, int y, ref ActionKind action)
        {
            if (!HitTest(item, x, y))
            {
                return false;
            }
            action = actionKind;
            return true;
        }

        /// <summary>
        /// Moves the item so that its first point lies at the view point.
        /// </summary>
        public void MoveItem(PageItem item, int x, int y)
        {
            if (locked || readOnly)
            {
                throw new InvalidOperationException(Item?.Name);
            }
            DataPoint target = GetDataPoint(x, y);
            DataPoint first = item.Points.OfType<DataPoint>().FirstOrDefault();
            if (first != null)
            {
                Shift(item, target.X - first.X, target.Y - first.Y);
            }
            Place(item);
        }

        /// <summary>
        /// Moves the item along X by the value; refused on a locked view.
        /// </summary>
        public bool MoveItem(PageItem item, double value)
        {
            if (locked || readOnly)
            {
                return false;
            }
            Shift(item, value, 0.0);
            Invalidate();
            return true;
        }

        public bool TryMoveTo(PageItem item, int x, int y)
        {
            if (!HitTest(item, x, y))
            {
                return false;
            }
            MoveItem(item, x, y);
            return true;
        }

        public bool DropInside(PageItem item, int x, int y, double offsetX, double offsetY)
        {
            if (!TryMoveTo(item, x, y))
            {
                return false;
            }
            Shift(item, offsetX, offsetY);
            return true;
        }

        public bool DropBeside(PageItem item, int x, int y, double offsetX, double offsetY)
        {
            return DropInside(item, x, y, offsetX, offsetY);
        }

        public List<PageItem> OffsetItems(List<PageItem> moved, double offsetX, double offsetY)
        {
            if (locked || readOnly)
            {
                return new List<PageItem>();
            }
            foreach (PageItem item in moved)
            {
                Shift(item, offsetX, offsetY);
            }
            Invalidate();
            return moved;
        }

        /// <summary>
        /// Lays the items out in a row centred on the point, spacing apart.
        /// </summary>
        public List<PageItem> ArrangeItems(List<PageItem> arranged, double spacing, DataPoint center)
        {
            if (locked || readOnly)
            {
                return new List<PageItem>();
            }
            double x = center.X - spacing * (arranged.Count - 1) / 2.0;
            foreach (PageItem item in arranged)
            {
                DataPoint first = item.Points.OfType<DataPoint>().FirstOrDefault();
                if (first != null)
                {
                    Shift(item, x - first.X, center.Y - first.Y);
                }
                x += spacing;
            }
            Invalidate();
            return arranged;
        }

        /// <summary>
        /// Scales each item about its first point to the size (width, height); without applyAll
        /// only items smaller than the size grow.
        /// </summary>
        public List<PageItem> Resize(List<PageItem> resized, DataPoint size, bool applyAll)
        {
            List<PageItem> changed = new List<PageItem>();
            foreach (PageItem item in resized)
            {
                List<DataPoint> points = item.Points.OfType<DataPoint>().ToList();
                double w = item.GetWidth(false);
                double h = points.Count == 0 ? 0.0 : points.Max(p => p.Y) - points.Min(p => p.Y);
                if (points.Count == 0 || (!applyAll && w >= size.Width && h >= size.Height))
                {
                    continue;
                }
                DataPoint origin = points[0];
                double fx = w == 0.0 ? 1.0 : size.Width / w;
                double fy = h == 0.0 ? 1.0 : size.Height / h;
                double ox = origin.X;
                double oy = origin.Y;
                foreach (DataPoint point in points)
                {
                    point.X = ox + (point.X - ox) * fx;
                    point.Y = oy + (point.Y - oy) * fy;
                }
                changed.Add(item);
            }
            Invalidate();
            return changed;
        }

        /// <summary>
        /// Sets the depth of an item; refused on a locked view.
        /// </summary>
        public bool ApplyValue(PageItem item, double value)
        {
            if (locked || readOnly || item.Depth == value)
            {
                return false;
            }
            item.Depth = value;
            return true;
        }

        /// <summary>
        /// Gives the items the kind; returns those that changed.
        /// </summary>
        public List<PageItem> ApplyBulk(List<PageItem> changedItems, BulkOptionKind kind)
        {
            List<PageItem> changed = changedItems.Where(item => item.Kind != kind).ToList();
            foreach (PageItem item in changed)
            {
                item.Kind = kind;
            }
            return changed;
        }

        public bool CanHandle(List<PageItem> files)
        {
            return !locked && files.All(item => item.IsOn(Item));
        }

        public void AddItems(List<PageItem> added)
        {
            foreach (PageItem item in added.Where(item => !items.Contains(item)))
            {
                items.Add(item);
            }
            Invalidate();
        }

        public void RemoveItems(List<PageItem> removed)
        {
            items.RemoveAll(removed.Contains);
            selection.RemoveAll(removed.Contains);
            Invalidate();
        }

        public void UpdateItems(List<PageItem> updated)
        {
            Invalidate();
        }

        public void ShowItem(NodeItem node)
        {
            Node = node;
            items.Clear();
            if (node != null)
            {
                items.AddRange(node.Items.Where(item => item.IsOn(Item)));
            }
            Invalidate();
        }

        public void ShowPage(PageItem item)
        {
            selection.Clear();
            selection.Add(item);
            Invalidate();
        }

        public void SelectItem(PageItem item)
        {
            ShowPage(item);
        }

        public void SetSelection(List<NodeItem> nodes)
        {
            selectedNodes = nodes ?? new List<NodeItem>();
            Invalidate();
        }

        public List<PageItem> GetSelectedRows()
        {
            return new List<PageItem>(selection);
        }

        public List<PageItem> GetSelectedItems()
        {
            return new List<PageItem>(selection);
        }

        public ItemRecord GetSelectedItem()
        {
            return selectedLabel;
        }

        /// <summary>
        /// Places a new label on the drawing at the view point.
        /// </summary>
        public ItemRecord CreateItem(int x, int y, string name, string text, double textHeight, Color foreColor, Color backColor)
        {
            DataPoint at = GetDataPoint(x, y);
            ItemRecord label = new ItemRecord
            {
                Name = name,
                Text = text,
                TextHeight = textHeight,
                ForeColor = foreColor,
                BackColor = backColor,
                X = at.X,
                Y = at.Y,
            };
            Invalidate();
            return label;
        }

        /// <summary>
        /// Adds a label to the drawing; a label it already has is returned as it is.
        /// </summary>
        public ItemRecord AddItem(ItemRecord label)
        {
            if (Item == null || label == null)
            {
                return null;
            }
            if (!Item.Items.Contains(label))
            {
                Item.Items.Add(label);
            }
            selectedLabel = label;
            Invalidate();
            return label;
        }

        public bool RemoveItem(ItemRecord label)
        {
            if (Item == null || locked)
            {
                return false;
            }
            if (selectedLabel == label)
            {
                selectedLabel = null;
            }
            Invalidate();
            return true;
        }

        public void UpdateItem(ItemRecord label)
        {
            Invalidate();
        }

        public void SelectPage(object sender, int pageIndex)
        {
            if (Item != null && Item.PageIndex != pageIndex)
            {
                Item.PageIndex = pageIndex;
                PageIndexChanged?.Invoke(this, pageIndex);
                controller?.OnPageChanged(pageIndex);
            }
            Invalidate();
        }

        public void SelectZone(object sender, int id)
        {
            CalibrationZone zone = Item?.FindZone(id);
            if (zone != null)
            {
                ScaleChanged?.Invoke(this, zone.ScaleX);
            }
            Invalidate();
        }

        public Dictionary<string, bool> GetNodes()
        {
            return new Dictionary<string, bool>(layerStates);
        }

        public void ApplyLayerStates(Dictionary<string, bool> states)
        {
            foreach (KeyValuePair<string, bool> state in states)
            {
                layerStates[state.Key] = state.Value;
            }
            Invalidate();
        }

        public Dictionary<string, bool> GetPageStates()
        {
            return new Dictionary<string, bool>(pageStates);
        }

        public void SetPageStates(Dictionary<string, bool> states)
        {
            pageStates.Clear();
            foreach (KeyValuePair<string, bool> state in states)
            {
                pageStates[state.Key] = state.Value;
            }
            Invalidate();
        }

        public void ResetPageStates()
        {
            pageStates.Clear();
            Invalidate();
        }

        public Dictionary<string, bool> GetColumnStates()
        {
            return new Dictionary<string, bool>(columnStates);
        }

        public void SetColumnVisibility(Dictionary<string, bool> visibility)
        {
            columnStates.Clear();
            foreach (KeyValuePair<string, bool> state in visibility)
            {
                columnStates[state.Key] = state.Value;
            }
            ColumnVisibilityChanged?.Invoke(this, GetColumnStates());
        }

        /// <summary>
        /// Shows only items that carry all tags of at least one of the tag groups; no groups shows
        /// every item.
        /// </summary>
        public void ApplyFilter(object sender, List<List<string>> groups)
        {
            filter = groups ?? new List<List<string>>();
            controller?.OnRowsLoaded(filter);
            Invalidate();
        }

        public void SetReadOnly(bool value)
        {
            readOnly = value;
        }

        public void SetLocked(bool value)
        {
            locked = value;
        }

        public bool IsLocked()
        {
            return locked;
        }

        public bool CanModify()
        {
            return !locked && !readOnly;
        }

        public bool CanToggleReadOnly()
        {
            return !locked;
        }

        public bool CanValidate()
        {
            return Item != null;
        }

        public EditState GetState()
        {
            return editState;
        }

        public void EndEdit(object sender)
        {
            editState = EditState.Idle;
            Invalidate();
        }

        /// <summary>
        /// Deletes the selected items from their groups.
        /// </summary>
        public void Delete(object sender)
        {
            if (!CanModify() || selection.Count == 0)
            {
                return;
            }
            List<PageItem> removed = new List<PageItem>(selection);
            DocumentSet check = new DocumentSet { Items = removed };
            PageValuesRequested?.Invoke(this, check);
            if (check.Cancel)
            {
                return;
            }
            RemoveItems(removed);
            ExportRequested?.Invoke(this, removed);
        }

        /// <summary>
        /// Carries out the current action on the selection.
        /// </summary>
        public void Execute(object sender)
        {
            editState = EditState.Idle;
            if (selection.Count > 0)
            {
                NodesSynced?.Invoke(this, new List<PageItem>(selection));
            }
        }

        public ActionKind GetActionKind()
        {
            return actionKind;
        }

        public void SetActionKind(object sender, ActionKind kind)
        {
            actionKind = kind;
            editState = EditState.Editing;
        }

        public SessionState GetSessionState()
        {
            return sessionState;
        }

        public void SetSessionState(object sender, SessionState state)
        {
            sessionState = state;
        }

        public bool IsGridVisible()
        {
            return gridVisible;
        }

        public void SetGridVisible(object sender, bool visible)
        {
            gridVisible = visible;
            Invalidate();
        }

        public bool IsTitleVisible()
        {
            return titlesVisible;
        }

        public void SetTitlesVisible(object sender, bool visible)
        {
            titlesVisible = visible;
            Invalidate();
        }

        public void SetImageVisible(bool visible)
        {
            imageVisible = visible;
            Invalidate();
        }

        public void SetSelectable(bool value)
        {
            selectable = value;
            if (!value)
            {
                selection.Clear();
            }
        }

        public void SetFont(bool bold, int size, int color)
        {
            textBold = bold;
            textSize = size;
            textColor = color;
            Invalidate();
        }

        public void AlignText(bool centered, int alignment, int angle)
        {
            textCentered = centered;
            Invalidate();
        }

        public void SetCompactMode(bool value)
        {
            Invalidate();
        }

        public void ApplyWrapText(bool value)
        {
            Invalidate();
        }

        public void InteractionWhileFullscreen(bool value)
        {
        }

        /// <summary>
        /// The width of the drawing area in drawing units.
        /// </summary>
        public double GetSize()
        {
            return width;
        }

        /// <summary>
        /// Sets the width; a width of zero or less is refused and the old width kept.
        /// </summary>
        public double SetSize(double value)
        {
            if (value > 0.0)
            {
                width = value;
                Invalidate();
            }
            return width;
        }

        /// <summary>
        /// The extents of the shown items, in drawing units.
        /// </summary>
        public NodeState GetBounds()
        {
            List<DataPoint> points = items.SelectMany(item => item.GetScaledPoints()).ToList();
            if (points.Count == 0)
            {
                return new NodeState();
            }
            return new NodeState
            {
                MinX = points.Min(p => p.X),
                MaxX = points.Max(p => p.X),
                MinY = points.Min(p => p.Y),
                MaxY = points.Max(p => p.Y),
                MinZ = points.Min(p => p.Z),
                MaxZ = points.Max(p => p.Z),
            };
        }

        public NodeState GetDetails()
        {
            return GetBounds();
        }

        public Bitmap CaptureImage()
        {
            Bitmap image = new Bitmap(Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height));
            DrawToBitmap(image, new Rectangle(Point.Empty, image.Size));
            return image;
        }

        public double ZoomIn()
        {
            zoom *= ZoomStep;
            Invalidate();
            ScaleChanged?.Invoke(this, zoom);
            return zoom;
        }

        public double ZoomOut()
        {
            zoom /= ZoomStep;
            Invalidate();
            ScaleChanged?.Invoke(this, zoom);
            return zoom;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right)
            {
                ContextMenuRequested?.Invoke(this, e);
                return;
            }
            if (e.Button == MouseButtons.Left && selectable)
            {
                Select(e.Location);
                MarkerMoved?.Invoke(this, GetDataPoint(e.X, e.Y));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (gridVisible)
            {
                float step = (float)(ClientSize.Width / 10.0);
                using (Pen pen = new Pen(Color.FromArgb(64, ForeColor)))
                {
                    for (float x = 0; step > 0 && x < ClientSize.Width; x += step)
                    {
                        e.Graphics.DrawLine(pen, x, 0, x, ClientSize.Height);
                    }
                    for (float y = 0; step > 0 && y < ClientSize.Height; y += step)
                    {
                        e.Graphics.DrawLine(pen, 0, y, ClientSize.Width, y);
                    }
                }
            }
            using (Font titleFont = new Font(Font.FontFamily, textSize > 0 ? textSize : Font.Size, textBold ? FontStyle.Bold : FontStyle.Regular))
            using (Brush titleBrush = new SolidBrush(textColor != 0 ? Color.FromArgb(textColor) : Color.Gray))
            using (StringFormat titleFormat = new StringFormat { Alignment = textCentered ? StringAlignment.Center : StringAlignment.Near })
            foreach (PageItem item in items.Where(IsShown))
            {
                PointF[] points = item.Points.OfType<DataPoint>().Select(ToView).ToArray();
                bool marked = selection.Contains(item) || selectedNodes.Contains(item.Parent);
                using (Pen pen = new Pen(selection.Contains(item) ? Color.Red : (item.Parent?.Color ?? ForeColor), marked ? 2f : 1f))
                {
                    if (points.Length == 1)
                    {
                        e.Graphics.DrawEllipse(pen, points[0].X - 3, points[0].Y - 3, 6, 6);
                    }
                    else if (points.Length > 1)
                    {
                        e.Graphics.DrawLines(pen, points);
                    }
                }
                if (titlesVisible && points.Length > 0)
                {
                    e.Graphics.DrawString(item.GetValue() ?? string.Empty, titleFont, titleBrush, points[0], titleFormat);
                }
            }
            if (imageVisible && Item != null)
            {
                foreach (ItemRecord label in Item.Items)
                {
                    using (Brush brush = new SolidBrush(label.ForeColor))
                    {
                        e.Graphics.DrawString(label.Text ?? string.Empty, Font, brush, ToView(new DataPoint(label.X, label.Y, 0.0)));
                    }
                }
            }
        }

        private PointF ToView(DataPoint point)
        {
            return new PointF((float)(point.X * zoom + pan.X), (float)(ClientSize.Height - point.Y * zoom - pan.Y));
        }

        private bool IsShown(PageItem item)
        {
            return filter.Count == 0 || filter.Any(tags => item.HasTags(tags));
        }

        /// <summary>
        /// Selects the shown item with a point nearest the click, within a few pixels.
        /// </summary>
        private void Select(Point location)
        {
            selection.Clear();
            PageItem hit = items.Where(IsShown).FirstOrDefault(item =>
                item.Points.OfType<DataPoint>().Select(ToView).Any(p => Math.Abs(p.X - location.X) <= 4 && Math.Abs(p.Y - location.Y) <= 4));
            if (hit != null)
            {
                selection.Add(hit);
                // The point count leads; the x,y pairs follow from element 1.
                List<DataPoint> points = hit.Points.OfType<DataPoint>().ToList();
                SelectionRefreshed?.Invoke(this, new List<double> { points.Count }.Concat(points.SelectMany(p => new[] { p.X, p.Y })).ToList());
            }
            Invalidate();
        }

        private void Place(PageItem item)
        {
            item.DrawingName = Item?.Name;
            item.DrawingKey = Item?.Key;
            item.PageIndex = Item?.PageIndex ?? 0;
            item.Drawing = Item;
            if (!items.Contains(item))
            {
                items.Add(item);
            }
            Invalidate();
        }

        private void Shift(PageItem item, double dx, double dy)
        {
            controller?.OnModifiedChanged(true);
            foreach (DataPoint point in item.Points.OfType<DataPoint>())
            {
                point.X += dx;
                point.Y += dy;
            }
        }
    }

    /// <summary>
    /// Whether the view is in the middle of an action.
    /// </summary>
    public enum EditState
    {
        Idle,
        Editing,
    }
}
