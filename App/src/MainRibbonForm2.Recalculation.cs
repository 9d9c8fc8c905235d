/*
 * Copies, offsets and arranges page items in the active view. A click yields a target point, and
 * RecalculateRows copies the active node's items onto the current drawing and page so that the
 * node's stored mouse position lands on that target. Items whose node differs from the view's
 * current node are not copied; their titles are shown in a warning instead. BuildReport asks for X
 * and Y offsets in a dialog, and ApplyAverages arranges items around a center. Both capture
 * captions before the change, then update the model and call ApplyFilter with the changed items.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace App
{
    public sealed partial class MainRibbonForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void HandleClick(Point location)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                // When the active node came from a snap point and exactly two values are selected,
                // those values become the target X and Y, with zero Z, in place of the clicked
                // screen position.
                if (activeNode != null && activeNode.IsFromSnapPoint && selectedValues != null && selectedValues.Count == 2)
                {
                    RecalculateRows(new DataPoint(selectedValues[0], selectedValues[1], 0.0));
                    return;
                }
                RecalculateRows(view.CovertPosition(location.X, location.Y));
            }
        }

        private void RecalculateRows(DataPoint target)
        {
            // Items from another node end up in skippedItems, and copies made for the current node
            // end up in movedItems.
            List<PageItem> skippedItems = new List<PageItem>();
            List<PageItem> movedItems = new List<PageItem>();
            ChangeHandler view = ActiveView;
            // Does nothing when there is no view, the view fails IsValid, or there is no active
            // node.
            if (view == null || !IsValid(view) || activeNode == null)
                return;

            Drawing2 drawing = view.CurrentDrawing;
            NodeItem node = view.CurrentNode;
            DataPoint start = activeNode.MouseWCoordinate;
            foreach (PageItem item in activeNode.Items)
            {
                // A null current node sends every item to the skipped list.
                if (node == null || node.Id != item.Node.Id)
                {
                    skippedItems.Add(item);
                }
                else
                {
                    // All scales stay at 1.0 when the item is already on the current drawing and
                    // page, so only cross-drawing copies are rescaled.
                    bool sameDrawing = item.DrawingName == drawing.Name && item.PageIndex == drawing.PageIndex;
                    double sourceScaleX = 1.0;
                    double sourceScaleY = 1.0;
                    double targetScaleX = 1.0;
                    double targetScaleY = 1.0;
                    Drawing2 sourceDrawing;
                    if (!sameDrawing)
                    {
                        // If the source drawing is not found, the source scales stay at 1.0 while
                        // the target scales are still read.
                        if (Model.TryGetDrawing(item.DrawingName, out sourceDrawing))
                        {
                            sourceScaleX = sourceDrawing.GetScaleX(item.PageIndex);
                            sourceScaleY = sourceDrawing.GetScaleY(item.PageIndex);
                        }
                        targetScaleX = drawing.GetScaleX(drawing.PageIndex);
                        targetScaleY = drawing.GetScaleY(drawing.PageIndex);
                    }

                    PageItem copy = item.CloneTo(node);
                    copy.DrawingName = drawing.Name;
                    copy.PageIndex = drawing.PageIndex;
                    for (int i = 0; i < copy.Points.Count; i++)
                    {
                        Cell2 cell = copy.Points[i];
                        // Cells that are not DataPoint instances are left as they are in the copy.
                        if (cell is DataPoint)
                        {
                            DataPoint point = (DataPoint)cell;
                            if (sameDrawing)
                            {
                                // Example: with start (10,10) and target (15,12), point (20,30)
                                // becomes (25,32).
                                point.X += target.X - start.X;
                                point.Y += target.Y - start.Y;
                            }
                            else
                            {
                                // The offset from start is scaled by the source-to-target scale
                                // ratio. Example: an X offset of 4, source scale 2 and target
                                // scale 1 give target.X + 8. If either target scale is zero, the
                                // point keeps its coordinates.
                                double offsetX = point.X - start.X;
                                double offsetY = point.Y - start.Y;
                                if (targetScaleX != 0.0 && targetScaleY != 0.0)
                                {
                                    point.X = target.X + offsetX * sourceScaleX / targetScaleX;
                                    point.Y = target.Y + offsetY * sourceScaleY / targetScaleY;
                                }
                            }
                            copy.Points[i] = point;
                        }
                    }
                    movedItems.Add(copy);
                }
            }

            if (movedItems.Count > 0)
            {
                // Runs only when at least one copy was made.
                Model.AddItems(this, true, movedItems, node);
                History.Execute(new AddItemsCommand(this, movedItems));
            }

            if (skippedItems.Count > 0)
            {
                // The warning lists the skipped items' formatted titles, joined by a resource
                // separator string.
                XtraMessageBox.Show(
                    string.Format(Translate(ResourceStrings.GetString(151121), false),
                        string.Join(ResourceStrings.GetString(6999), skippedItems.Select(DelegateCache.Instance.GetFormattedItemTitle).ToArray())),
                    Translate(ResourceStrings.GetString(11312), false),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        private void BuildReport(List<PageItem> items)
        {
            // An empty or invalid list returns before any dialog is shown.
            if (items.Count == 0 || !IsValid(items))
                return;

            // With more than one item, the caption shows the count; with one item, it shows that
            // item's title.
            string message = items.Count > 1
                ? string.Format(Translate(ResourceStrings.GetString(151275), false), items.Count)
                : string.Format(Translate(ResourceStrings.GetString(151242), false), items[0].Title);

            string unitName = KeyWrapper.GetUnitName(Model.Settings.Unit);
            using (TextInputDialog2 dialog = new TextInputDialog2
            {
                Text = message,
                TextLabel = string.Format(Translate(ResourceStrings.GetString(151310), false), ResourceStrings.GetString(151333), unitName),
                IsNumeric = true,
                DoubleValue = 0.0,
                TextLabel2 = string.Format(Translate(ResourceStrings.GetString(151310), false), ResourceStrings.GetString(151336), unitName),
                IsNumeric2 = true,
                DoubleValue2 = 0.0
            })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    double offsetX = dialog.DoubleValue;
                    double offsetY = dialog.DoubleValue2;
                    ChangeHandler view = ActiveView;
                    if (view != null)
                    {
                        // Captions are captured before OffsetItems runs, so ApplyFilter receives
                        // the values from before the move along with the result.
                        Dictionary<string, string> captions = DictionaryBuilder.Build<PageItem, string, string>(items, DelegateCache.Instance.GetItemCaption, DelegateCache.Instance.GetItemCaptionText);
                        List<PageItem> result = view.OffsetItems(items, offsetX, offsetY);
                        // The model is updated only when OffsetItems returned at least one item.
                        if (result.Count > 0)
                        {
                            Model.UpdateItems(treeList2, true, result, true, false, false);
                            ApplyFilter(captions, result);
                        }
                    }
                }
            }
        }

        private void ApplyAverages(List<PageItem> items, double spacing, bool useAverage, int x, int y)
        {
            if (!IsValid(items))
                return;

            ChangeHandler view = ActiveView;
            // The emptiness check matters because Enumerable.Average throws on an empty sequence.
            if (items.Count > 0 && view != null)
            {
                DataPoint position = view.CovertPosition(x, y);
                // Example: with useAverage set and per-item values 2 and 4, centerX is 3.
                // Otherwise the converted click position is used, even though it is computed in
                // both cases.
                double centerX = useAverage ? items.Average(new Func<PageItem, double>(DelegateCache.Instance.AverageOfValues)) : position.X;
                double centerY = useAverage ? items.Average(new Func<PageItem, double>(DelegateCache.Instance.AverageOfSecondValues)) : position.Y;
                Dictionary<string, string> captions = DictionaryBuilder.Build<PageItem, string, string>(items, DelegateCache.Instance.GetName, DelegateCache.Instance.GetCaption);
                List<PageItem> result = view.ArrangeItems(items, spacing, new DataPoint(centerX, centerY, 0.0));
                if (result.Count > 0)
                {
                    Model.UpdateItems(treeList2, true, result, true, false, false);
                    ApplyFilter(captions, result);
                }
            }
        }
    }
}
