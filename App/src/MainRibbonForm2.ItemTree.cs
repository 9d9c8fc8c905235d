/*
 * Custom behavior for the form's tree lists. Two zone actions work on the current node only when
 * it passes IsValid. ConfirmAndRemove lists the affected items and asks before removing the zone,
 * and ApplySummary opens an edit dialog and pushes any changes back to the Model. The tree event
 * handlers custom-draw item cells, build context menus based on what was right-clicked, and
 * forward refresh and key events to shared helpers.
 */
using DevExpress.Utils.Design;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace App
{
    public sealed partial class MainRibbonForm2 : RibbonForm
    {
        private void ConfirmAndRemove(CalibrationZone zone)
        {
            Drawing2 cell = CurrentNode;
            // Nothing is reported or removed for a missing or invalid node or an empty zone, so
            // the confirmation dialog never appears in those cases.
            if (cell == null || zone.Count <= 0 || !IsValid(cell)) { return; }

            StringBuilder report = new StringBuilder(string.Format(Translate(ResourceStrings.GetString(116555), false), zone.Name));
            List<Tuple<ColumnDef, int>> affected = Model.GetAffectedItems(cell, zone);
            if (affected.Count > 0)
            {
                // The summary line receives the zone name, the total of all item counts, and the
                // number of affected entries. For example, entries with counts 3 and 2 give a
                // total of 5 across 2 entries.
                report.AppendFormat(Translate(ResourceStrings.GetString(116610), false), zone.Name, affected.Sum(t => t.Item2), affected.Count);
                foreach (var entry in affected)
                {
                    report.AppendFormat(Translate(ResourceStrings.GetString(115268), false), entry.Item2, entry.Item1, string.Empty);
                }
            }

            if (XtraMessageBox.Show(report.ToString(), Translate(ResourceStrings.GetString(11312), false), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Removal runs only after an explicit Yes. Closing the box or choosing No leaves
                // the model untouched.
                Model.RemoveZone(treeList, cell, zone);
            }
        }

        private void ApplySummary(CalibrationZone zone)
        {
            Drawing2 cell = CurrentNode;
            if (cell == null || zone.Count <= 0 || !IsValid(cell)) { return; }

            using (CalibrationEntryForm form = new CalibrationEntryForm())
            {
                form.ShowInTaskbar = false;
                form.TheCalibrationZone = zone;
                bool layoutChanged = false, valuesChanged = false;
                // The clone is taken before the dialog opens, so HasChangesFrom can compare the
                // zone's state after the dialog against its state before it.
                CalibrationZone snapshot = zone.Clone();
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // HasChangesFrom can set the two flags by ref. The model update is skipped
                    // entirely when it reports no change, even if the user pressed OK.
                    if (zone.HasChangesFrom(snapshot, ref layoutChanged, ref valuesChanged))
                    {
                        Model.UpdateZone(outlineTree, cell, zone, layoutChanged, valuesChanged);
                    }
                }
            }
        }

        private void DrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (e.Column.FieldName == ResourceStrings.GetString(10013))
            {
                if (e.Node.Tag is ColumnDef data)
                {
                    if (data.Exist)
                    {
                        ISvgPaletteProvider svgPalette = SvgPaletteHelper.GetSvgPalette(LookAndFeel, ObjectState.Pressed);
                        var nr = e.Bounds;
                        // Worked example with bounds X=0, width 100, height 20. The inflate
                        // shrinks the height by 5 on each side to 10, and the width is then set to
                        // 10 to make a square. The X becomes 0 + (100 - 10 - 3) = 87, which places
                        // the icon at the right with a gap of a third of its width.
                        nr.Inflate(0, -(nr.Height / 4));
                        nr.Width = nr.Height;
                        int left = nr.X;
                        var bounds = e.Bounds;
                        nr.X = left + (bounds.Width - nr.Width - nr.Width / 3);
                        e.Cache.DrawSvgImage(ImagesSvg.YO(), nr, svgPalette);//绘制图片
                    }
                }
            }

            // Only this column gets custom painting. For any other column, or a node whose tag is
            // not a ColumnDef, Handled stays false and the tree list draws the cell normally.
            ColumnDef item = e.Column.FieldName == ResourceStrings.GetString(13349) ? e.Node.Tag as ColumnDef : null;
            if (item == null)
            {
                e.Handled = false;
                return;
            }

            e.Cache.FillRectangle(e.Cache.GetSolidBrush(Color.FromArgb(255, 255, 255)), e.Bounds);//绘制背景区域
            if (item.DisplayMode == default)
            {
                var iconRect = e.Bounds;
                // This centres a square inside the cell. For a 40x20 cell, each side shrinks by 10
                // + 2 = 12 horizontally and 2 vertically, which leaves a 16x16 square.
                iconRect.Inflate(-(iconRect.Width - iconRect.Height) / 2 - 2, -2);
                // Recolouring is done on a new Bitmap copy, so the image stored in the collection
                // keeps its key colours for later cells.
                Bitmap icon = new Bitmap(imageCollection.Images[(int)item.IconType]);
                Color keyColor = Color.FromArgb(unchecked((int)0xFF000000));
                for (int x = 0; x < icon.Width; x++)
                {
                    for (int y = 0; y < icon.Height; y++)
                    {
                        Color pixel = icon.GetPixel(x, y);
                        // Key-coloured pixels take the item's colour, white pixels become
                        // transparent, silver pixels are lightened, and all other pixels stay as
                        // they are.
                        if (pixel == keyColor)
                        {
                            icon.SetPixel(x, y, item.Color);
                        }
                        else if (pixel.ToArgb() == Color.White.ToArgb())
                        {
                            icon.SetPixel(x, y, Color.Transparent);
                        }
                        else if (pixel.ToArgb() == Color.Silver.ToArgb())
                        {
                            icon.SetPixel(x, y, Color.FromArgb(200, 200, 200));
                        }
                    }
                }
                e.Cache.DrawImage(icon, iconRect);//绘制图片
                // The copy is created for every paint, so it is disposed right after drawing.
                icon.Dispose();
            }
            else
            {
                var colorRect = e.Bounds;
                colorRect.Inflate(-2, -2);
                e.Cache.DrawRectangle(e.Cache.GetPen(item.Color), colorRect);
            }
            e.Handled = true;
        }

        private void OnTreeRefresh(object sender, EventArgs e)
        {
            RebuildTree(sender);
        }

        private void OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            TreeList tl = sender as TreeList;
            var nd = tl.CalcHitInfo(e.Point);
            if (TreeListHelper.IsHitOnNodeIcon(nd))
            {
                if (e.Menu is TreeListNodeMenu menu)
                {
                    if (nd.Node?.Tag is ColumnDef model)
                    {
                        List<ColumnDef> list = TreeListHelper.CollectNodesOfType<ColumnDef>(tl);
                        // If the clicked item is not among the tree's collected ColumnDef nodes,
                        // the menu acts on that single item instead.
                        if (list.Count(m => m == model) < 1)
                        {
                            list = new List<ColumnDef>();
                            list.Add(model);
                        }
                        foreach (var item in CreateMenuItems(list))
                        {
                            menu.Items.Add(item);//添加菜单
                        }
                        e.Allow = true;
                        return;
                    }
                    if (nd.Node?.Tag is DirectoryEntry)
                    {
                        foreach (var item in BuildNodeMenuItems(nd.Node))
                        {
                            menu.Items.Add(item);//添加菜单
                        }
                        e.Allow = true;
                    }
                    // Other icon hits return here without setting Allow.
                    return;
                }
            }
            // A right-click on a column header gets the tree-wide menu items instead of node
            // items.
            if (nd.HitInfoType == HitInfoType.Column)
            {
                foreach (var item in BuildTreeMenuItems(tl))
                {
                    e.Menu.Items.Add(item);//添加菜单
                }
                e.Allow = true;
            }
        }

        private void OnItemKeyDown(object sender, KeyEventArgs e)
        {
            TreeList tl = sender as TreeList;
            HandleKeyDown(tl, e);
        }
    }
}
