/*
 * Lets the user pick a path for the form's caller, either by browsing the file system or by
 * choosing an entry in a tree list, and decorates that tree. Each path-picking handler writes
 * SelectedPath before setting DialogResult to OK, which ends a modal showing of the form, so the
 * caller can read SelectedPath once ShowDialog returns. Tree nodes keep their PathEntry or
 * IDescribable object in Tag, and the drawing, tooltip, double-click and context-menu handlers
 * recover it from there through hit testing or the event's node.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;

namespace App
{
    public sealed partial class FileSearchForm : XtraForm
    {
        /// <summary>
        /// Browse for a file and return its path.
        /// </summary>
        private void OnExportClick(object sender, EventArgs e)
        {
            // The dialog is disposed in the finally block whether the user picks a file, cancels,
            // or ShowDialog throws.
            OpenFileDialog f = new OpenFileDialog();
            f.Title = Localize(ResourceStrings.GetString(162796));
            f.Multiselect = false;
            // The filter text is built by joining five pieces in this order, so each piece's
            // position matters to the filter's shape.
            f.Filter = string.Concat(new string[]
            {
                Startup.ProductTitle,
                ResourceStrings.GetString(60670),
                Startup.BuildChannel,
                ResourceStrings.GetString(60687),
                Startup.BuildChannel
            });
            f.InitialDirectory = StringCache.Get(ResourceStrings.GetString(60696));
            try
            {
                // On Cancel, neither SelectedPath nor DialogResult changes and the form stays
                // open.
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    // SelectedPath is set first because setting DialogResult closes a modally
                    // shown form.
                    this.SelectedPath = f.FileName;
                    this.DialogResult = DialogResult.OK;
                }
            }
            finally
            {
                if (f != null)
                {
                    f.Dispose();
                }
            }
        }

        private void OnEditNodeClick(object sender, EventArgs e)
        {
            // With no focused node, an information box is shown and the form stays open with
            // nothing selected.
            if (this.entryTree.FocusedNode == null)
            {
                XtraMessageBox.Show(Localize(ResourceStrings.GetString(175759)), Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            PathEntry entry = this.entryTree.FocusedNode.Tag as PathEntry;
            this.SelectedPath = entry.Path;
            this.DialogResult = DialogResult.OK;
        }

        private void OnTreeListDoubleClick(object sender, EventArgs e)
        {
            // Control.MousePosition is in screen coordinates, so it is converted to the tree's
            // client coordinates before hit testing. A double-click on empty space or on a node
            // whose Tag is not a PathEntry does nothing.
            TreeListHitInfo hitInfo = (sender as TreeList).CalcHitInfo((sender as TreeList).PointToClient(Control.MousePosition));
            if (hitInfo.Node != null)
            {
                PathEntry entry = hitInfo.Node.Tag as PathEntry;
                if (entry != null)
                {
                    this.SelectedPath = entry.Path;
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private void OnCustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            // Only cells of this one column are custom drawn; every other column keeps default
            // drawing.
            if (e.Column.FieldName == ResourceStrings.GetString(175810))
            {
                PathEntry entry = e.Node.Tag as PathEntry;
                if (entry != null)
                {
                    // Only entries whose project has an error get the warning icon; the others
                    // fall through to normal drawing.
                    if (entry.TheBuilding.HasError)
                    {
                        ISvgPaletteProvider palette = SvgPaletteHelper.GetSvgPalette(this.LookAndFeel, ObjectState.Normal);
                        Rectangle bounds = e.Bounds;
                        // The icon is sized from the cell height: for a 20-pixel-high cell, the
                        // rectangle shrinks by 5 pixels at top and bottom to 10 high, then becomes
                        // 10 wide.
                        bounds.Inflate(0, -(bounds.Height / 4));
                        bounds.Width = bounds.Height;
                        int x = bounds.X;
                        Rectangle cellBounds = e.Bounds;
                        // This right-aligns the icon with a margin of half its width: for a cell
                        // at X=0, 100 wide, with a 10-pixel icon, X becomes 100 - 10 - 5 = 85, so
                        // the icon spans 85 to 95.
                        bounds.X = x + (cellBounds.Width - bounds.Width - bounds.Width / 2);
                        e.Cache.DrawSvgImage(Properties.Resources.Warning, bounds, palette);
                        // Marking the event handled stops the tree from drawing the cell's normal
                        // content over the icon.
                        e.Handled = true;
                    }
                }
            }
        }

        private void OnGetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (!(e.SelectedControl is TreeList))
            {
                return;
            }
            // ControlMousePosition is already in the control's client coordinates, so it goes
            // straight to hit testing.
            TreeListHitInfo hitInfo = (e.SelectedControl as TreeList).CalcHitInfo(e.ControlMousePosition);
            if (hitInfo.Node != null)
            {
                string summary = "";
                string key = "";
                string label = "";
                if (hitInfo.Node.Tag is IDescribable)
                {
                    summary = (hitInfo.Node.Tag as IDescribable).GetSummary();
                    key = (hitInfo.Node.Tag as IDescribable).GetKey();
                    label = (hitInfo.Node.Tag as IDescribable).GetLabel();
                }
                // A tooltip appears only when the summary, key and label are all non-empty. A node
                // whose Tag is not IDescribable keeps all three empty, so it gets no tooltip.
                if (string.IsNullOrEmpty(summary) || string.IsNullOrEmpty(key) || string.IsNullOrEmpty(label))
                {
                    return;
                }
                ToolTipControlInfo toolTipControlInfo = new ToolTipControlInfo();
                SuperToolTip superTip = new SuperToolTip();
                ToolTipItem toolTipItem = new ToolTipItem();
                toolTipItem.Text = key;
                // The summary becomes the tooltip title, a separator follows, and the key is the
                // body text. The label is set separately as the control info's title.
                superTip.Items.AddTitle(summary);
                superTip.Items.AddSeparator();
                superTip.Items.Add(toolTipItem);
                toolTipControlInfo.SuperTip = superTip;
                toolTipControlInfo.Title = label;
                e.Info = toolTipControlInfo;
            }
        }

        private void OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.Menu is TreeListNodeMenu)
            {
                // e.Point is used for hit testing as given, without the screen-to-client
                // conversion done in the double-click handler.
                TreeListHitInfo hitInfo = (sender as TreeList).CalcHitInfo(e.Point);
                if (hitInfo.Node != null)
                {
                    PathEntry entry = hitInfo.Node.Tag as PathEntry;
                    if (entry != null)
                    {
                        foreach (DXMenuItem item in BuildNodeMenuItems(entry))
                        {
                            e.Menu.Items.Add(item);
                        }
                        // Allow is set only after items were added for a PathEntry node; for other
                        // nodes the menu's default setting is left as it was.
                        e.Allow = true;
                    }
                }
            }
        }

        private List<DXMenuItem> BuildNodeMenuItems(PathEntry entry)
        {
            List<DXMenuItem> list = new List<DXMenuItem>();
            // Each item carries the entry in its Tag, so the entry is available through the sender
            // inside its click handler.
            DXMenuItem item = new DXMenuItem(Localize(ResourceStrings.GetString(84014)), new EventHandler(OnRemoveItemClick), Properties.Resources.Remove, DXMenuItemPriority.Normal)
            {
                Tag = entry
            };
            list.Add(item);
            DXMenuItem item2 = new DXMenuItem(Localize(ResourceStrings.GetString(77313)), new EventHandler(OnEditItemClick), Properties.Resources.Edit, DXMenuItemPriority.Normal)
            {
                Tag = entry
            };
            list.Add(item2);
            return list;
        }

        /// <summary>
        /// Shows the entry's project name and summary in a modal message box and disposes it once it
        /// closes.
        /// </summary>
        private void ShowNodeDialog(PathEntry entry)
        {
            MessageForm messageForm = new MessageForm();
            // The same project name fills both the window text and the title, each through its own
            // localized format string.
            messageForm.Text = string.Format(Localize(ResourceStrings.GetString(175831)), entry.TheBuilding.Name);
            messageForm.Title = string.Format(Localize(ResourceStrings.GetString(175854)), entry.TheBuilding.Name);
            messageForm.Content = entry.TheBuilding.GetSummary();
            try
            {
                messageForm.ShowDialog();
            }
            finally
            {
                if (messageForm != null)
                {
                    messageForm.Dispose();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created parts and is null when the designer created none,
            // hence the check.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
