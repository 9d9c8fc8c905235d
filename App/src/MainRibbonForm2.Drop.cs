/*
 * Lets the user place tree items into the active drawing view: by dropping them at a mouse point,
 * by typing coordinates, through bulk operations, or by inserting them next to a sibling. It also
 * shows drop hints and builds drag previews. Most handlers read ActiveView and do nothing without
 * it, and most first pass the items through AllChecked. Successful changes go to Model and are
 * then stored in History as a command. Drag previews are kept in the shared activeNode field, and
 * ClampDragPoint passes a point limited to the view into HandleClick.
 */
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace App
{
    public sealed partial class MainRibbonForm2 : RibbonForm
    {
        /// <summary>
        /// 在鼠标位置命中节点时加入并记录移动
        /// </summary>
        private void HandleDrop(PageItem item, Point location)
        {
            if (!AllChecked(item))
                return;
            // The path is taken before Model.AddItems runs, so MoveNodeCommand gets the path from
            // before the change.
            string path = item.GetFullPath();
            ChangeHandler view = ActiveView;
            // The model and history are updated only when the view reports that the item is hit at
            // the drop point.
            if (view != null && view.HitTest(item, location.X, location.Y))
            {
                Model.AddItems(this, EmbeddedPayload.ReadInt32(67228) != 0, new List<PageItem> { item }, EmbeddedPayload.ReadInt32(67232) != 0, EmbeddedPayload.ReadInt32(67236) != 0, EmbeddedPayload.ReadInt32(67240) != 0);
                History.Record(new MoveNodeCommand(path, item));
            }
        }

        /// <summary>
        /// 通过输入坐标移动节点
        /// </summary>
        private void PerformDrop(PageItem item, Point location)
        {
            MoveContext2 context = new MoveContext2();
            ChangeHandler view = ActiveView;
            if (view == null || !AllChecked(item))
                return;
            string path = item.GetFullPath();
            context.Converter = view.GetDataPoint(location.X, location.Y);
            // Max over nullable doubles returns null for an empty sequence, and then the stored
            // fallback is used; for example, cells converting to 3.7 and 5.2 give 5.2, which the
            // int cast truncates to 5.
            int maxValue = (int)(item.Cells.Select(cell => (double?)context.ConvertToDouble(cell)).Max() ?? EmbeddedPayload.ReadInt32(67248));
            // A maximum below the stored bound is replaced by the same fallback used for an empty
            // result.
            maxValue = maxValue >= EmbeddedPayload.ReadInt32(67244) ? maxValue : EmbeddedPayload.ReadInt32(67248);

            using (TextInputDialog2 dialog = new TextInputDialog2
            {
                Text = Translate(ResourceStrings.GetString(150731), EmbeddedPayload.ReadInt32(67252) != 0),
                TextLabel = Translate(ResourceStrings.GetString(150957), EmbeddedPayload.ReadInt32(67256) != 0),
                DoubleValue = maxValue + EmbeddedPayload.ReadInt32(67260),
                IsNumeric = EmbeddedPayload.ReadInt32(67264) != 0,
                TextLabel2 = Translate(ResourceStrings.GetString(150978), EmbeddedPayload.ReadInt32(67268) != 0),
                DoubleValue2 = maxValue + EmbeddedPayload.ReadInt32(67272),
                IsNumeric2 = EmbeddedPayload.ReadInt32(67276) != 0,
                NumberMask = ResourceStrings.GetString(52936)
            })
            {
                // The move runs only when the dialog result, cast to int, equals the stored value;
                // any other close leaves the item as it is.
                if ((int)dialog.ShowDialog() == EmbeddedPayload.ReadInt32(67280))
                {
                    double firstValue = dialog.DoubleValue;
                    double secondValue = dialog.DoubleValue2;
                    // Math.Round uses banker's rounding by default, so 2.5 gives 2 and 3.5 gives
                    // 4; the stored offset is then subtracted and the cast truncates toward zero.
                    int x = (int)(Math.Round(firstValue) - EmbeddedPayload.ReadDouble(67284));
                    int y = (int)(Math.Round(secondValue) - EmbeddedPayload.ReadDouble(67292));
                    // The move, the model update and the history record run in that order, so an
                    // exception in MoveItem skips the other two. Any exception is shown in a
                    // message box rather than passed on.
                    try
                    {
                        view.MoveItem(item, x, y);
                        Model.AddItems(this, EmbeddedPayload.ReadInt32(67300) != 0, new List<PageItem> { item }, EmbeddedPayload.ReadInt32(67304) != 0, EmbeddedPayload.ReadInt32(67308) != 0, EmbeddedPayload.ReadInt32(67312) != 0);
                        History.Record(new MoveNodeCommand(path, item));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Translate(ResourceStrings.GetString(150997), EmbeddedPayload.ReadInt32(67316) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(67320), (MessageBoxIcon)EmbeddedPayload.ReadInt32(67324));
                    }
                }
            }
        }

        /// <summary>
        /// 对多个节点执行批量操作
        /// </summary>
        private void ShowNodeMenu(List<PageItem> items, BulkOptionKind kind)
        {
            ChangeHandler view = ActiveView;
            if (view == null || !AllChecked(view.Drawing, items))
                return;
            // Legends are collected before ApplyBulk, so ApplyFilter receives the values from
            // before the change; ToDictionary throws if two items give the same key.
            Dictionary<string, string> legends = items.ToDictionary(DelegateCache.Instance.GetItemLegend, DelegateCache.Instance.GetItemLegendText);
            if (view != null)
            {
                List<PageItem> changed = view.ApplyBulk(items, kind);
                // The model is updated and the filter applied only when the number of items the
                // view changed exceeds the stored threshold.
                if (changed.Count > EmbeddedPayload.ReadInt32(67328))
                {
                    Model.AddItems(this, EmbeddedPayload.ReadInt32(67332) != 0, changed, EmbeddedPayload.ReadInt32(67336) != 0, EmbeddedPayload.ReadInt32(67340) != 0, EmbeddedPayload.ReadInt32(67344) != 0);
                    ApplyFilter(legends, changed);
                }
            }
        }

        /// <summary>
        /// 在同级节点前或后插入节点
        /// </summary>
        private void InsertNodeRelative(PageItem item, bool after)
        {
            InsertContext context = new InsertContext();
            context.Target = item;
            if (!AllChecked(context.Target))
                return;
            // Root-level items have no parent, so they cannot get a sibling and the method
            // returns.
            NodeItem parent = context.Target.Parent;
            if (parent == null)
                return;
            // FindIndex yields -1 when no child matches the target, and the index is checked
            // against a stored bound before anything changes.
            int index = parent.Children.FindIndex(context.MatchesTarget);
            if (index < EmbeddedPayload.ReadInt32(67352))
                return;
            // With after set, the position comes from the parent's child count minus a stored
            // value; otherwise it is a stored constant.
            int position = after ? parent.Children.Count - EmbeddedPayload.ReadInt32(67360) : EmbeddedPayload.ReadInt32(67356);
            Model.InsertItem(treeList2, EmbeddedPayload.ReadInt32(67364) != 0, parent, index, position);
            // The command gets the same parent, index and position that were passed to InsertItem,
            // so it matches the change just made.
            History.Record(new InsertNodeCommand(treeList2, parent, index, position));
        }

        /// <summary>
        /// Asks the view which action applies at the point and switches the view mode only when
        /// TryGetDropAction succeeds; action starts at its default value.
        /// </summary>
        private void UpdateDropHint(PageItem item, Point location)
        {
            if (!AllChecked(item))
                return;
            ChangeHandler view = ActiveView;
            ActionKind action = default(ActionKind);
            if (view != null && view.TryGetDropAction(item, location.X, location.Y, ref action))
            {
                SetViewMode(view, action);
            }
        }

        /// <summary>
        /// 以当前鼠标位置创建拖拽预览
        /// </summary>
        private void CreateDragPreview(List<PageItem> items)
        {
            ChangeHandler view = ActiveView;
            if (items.Count == 0 || view == null)
                return;
            // The screen mouse position is converted to view client coordinates before it is
            // compared with the view size.
            Point point = view.PointToClient(Control.MousePosition);
            DataPoint origin = ActiveView.GetDataPoint(point.X, point.Y);
            // When the pointer is left of the stored bound or right of the view width, X is
            // replaced by the smallest MinOfValues across the items. If that throws, X keeps the
            // value converted from the pointer.
            if (point.X < EmbeddedPayload.ReadInt32(67368) || point.X > view.Size.Width)
            {
                try
                {
                    origin.X = items.Min(entry => DelegateCache.Instance.MinOfValues(entry));
                }
                catch
                {
                }
            }
            // Y is handled the same way against the view height, using MinOfSecondValues.
            if (point.Y < EmbeddedPayload.ReadInt32(67372) || point.Y > view.Size.Height)
            {
                try
                {
                    origin.Y = items.Min(entry => DelegateCache.Instance.MinOfSecondValues(entry));
                }
                catch
                {
                }
            }
            // A new DataPoint is built from the resolved X and Y with a stored third component.
            CreateDragPreviewFor(view.Drawing, items, new DataPoint(origin.X, origin.Y, EmbeddedPayload.ReadDouble(67376)));
        }

        /// <summary>
        /// Unlike CreateDragPreview, this uses the given location as it is, with no fallback for
        /// points outside the view.
        /// </summary>
        private void CreateDragPreviewAt(List<PageItem> items, Point location)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                CreateDragPreviewFor(view.Drawing, items, view.GetDataPoint(location.X, location.Y));
            }
        }

        private void CreateDragPreviewFor(Drawing2 drawing, List<PageItem> items, DataPoint origin)
        {
            // Any earlier preview held in activeNode is replaced.
            activeNode = new SnapState
            {
                Items = new List<PageItem>(),
                MouseWCoordinate = origin
            };
            foreach (PageItem entry in items)
            {
                // Each entry goes through CloneFor with its own parent, and the result, not the
                // entry itself, is stored in the preview.
                activeNode.Items.Add(entry.CloneFor(entry.Parent));
            }
            ApplyTitleVisibility(toggleButton, EmbeddedPayload.ReadInt32(67384) != 0);
            // After the preview is stored, the form switches its view mode and asks the MDI parent
            // to show a balloon message.
            SetViewMode(this, (ActionKind)EmbeddedPayload.ReadInt32(67388));
            (MdiParent as MainRibbonForm).ShowBalloon(Translate(ResourceStrings.GetString(151058), EmbeddedPayload.ReadInt32(67392) != 0), null, (ToolTipIcon)EmbeddedPayload.ReadInt32(67396), EmbeddedPayload.ReadInt32(67400));
        }

        /// <summary>
        /// 将鼠标位置限制在视图范围内后处理单击
        /// </summary>
        private void ClampDragPoint()
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                Point point = view.PointToClient(Control.MousePosition);
                if (point.X < EmbeddedPayload.ReadInt32(67404))
                {
                    point.X = EmbeddedPayload.ReadInt32(67408);
                }
                if (point.Y < EmbeddedPayload.ReadInt32(67412))
                {
                    point.Y = EmbeddedPayload.ReadInt32(67416);
                }
                // Upper bounds come from the view size; for example, with a width of 400, a
                // pointer at X 450 becomes 400 before HandleClick receives it.
                if (point.X > view.Size.Width)
                {
                    point.X = view.Size.Width;
                }
                if (point.Y > view.Size.Height)
                {
                    point.Y = view.Size.Height;
                }
                HandleClick(point);
            }
        }
    }
}
