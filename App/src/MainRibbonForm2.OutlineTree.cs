/*
 * Lets the user work with the current report's calibration zones through the outline tree.
 * Focusing a zone node makes it the report's zone and updates the model, the active view and the
 * status text. Right-clicks build menus for a zone or for empty space. Keys and dialogs add zones,
 * rename them or pass them to other handlers. Nearly every action reads the shared CurrentNode
 * report and does nothing when it is null, and validation helpers gate the report before changes.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace App
{
    public sealed partial class MainRibbonForm2 : RibbonForm
    {
        /// <summary>
        /// Returns false at the first invalid report or action and skips the rest; two empty
        /// sequences give true.
        /// </summary>
        bool AllChecked(IEnumerable<Drawing2> reports, IEnumerable<ColumnDef> actions)
        {
            foreach (Drawing2 report in reports)
            {
                if (!IsValid(report))
                    return false;
            }

            foreach (ColumnDef action in actions)
            {
                if (!IsValid(action))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// A row passes only when both its Cell and its Column pass their own checks.
        /// </summary>
        bool AllChecked(DataRow action)
        {
            if (!IsValid(action.Cell) || !IsValid(action.Column))
                return false;

            return true;
        }

        /// <summary>
        /// Checks the report first, then only the Column of each row, not its Cell.
        /// </summary>
        bool AllChecked(Drawing2 report, IEnumerable<DataRow> actions)
        {
            if (!IsValid(report))
                return false;
            foreach (DataRow item in actions)
            {
                if (!IsValid(item.Column))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Applies the single-row AllChecked to each row, so every row needs both a valid Cell and
        /// a valid Column; an empty sequence gives true.
        /// </summary>
        bool IsValid(IEnumerable<DataRow> actions)
        {
            foreach (DataRow item in actions)
            {
                if (!AllChecked(item))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Nothing happens when there is no current report, no node, or a node whose record is not
        /// a CalibrationZone.
        /// </summary>
        private void OnFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            var currentReport = CurrentNode;
            if (currentReport == null)
                return;
            var node = e.Node;
            if (node == null)
                return;
            var zone = outlineTree.GetDataRecordByNode(node) as CalibrationZone;
            if (zone == null)
                return;
            // Refocusing the zone that is already the report's zone skips the refresh, the view
            // selection and the status update.
            if (zone.Id != currentReport.ZoneId)
            {
                // ZoneId is set before RefreshTree runs, so the report already carries the new id
                // when the refresh is called.
                currentReport.ZoneId = zone.Id;
                Model.RefreshTree(sender, currentReport, false, false, false, false, false);
                var view = ActiveView;
                if (view != null)
                    view.SelectZone(sender, zone.Id);
                UpdateStatus(zone.Id);
            }
        }

        private void OnPopupMenuShowing3(object sender, PopupMenuShowingEventArgs e)
        {
            TreeListHitInfo info = (sender as TreeList).CalcHitInfo(e.Point);
            // A zone menu is offered only for a hit on a node icon; a hit on empty space gets the
            // default menu instead.
            if (TreeListHelper.IsHitOnNodeIcon(info) && e.Menu is DevExpress.XtraTreeList.Menu.TreeListNodeMenu)
            {
                if (info.Node != null)
                {
                    var zone = outlineTree.GetDataRecordByNode(info.Node) as CalibrationZone;
                    if (zone != null)
                    {
                        var items = BuildContextMenu(zone);
                        // When the zone gives no items, e.Allow is left as it was.
                        if (items.Count > 0)
                        {
                            foreach (var item in items)
                                e.Menu.Items.Add(item);
                            e.Allow = true;
                        }
                    }
                }
            }
            else if (info.HitInfoType == HitInfoType.Empty)
            {
                foreach (var item in BuildDefaultMenu())
                    e.Menu.Items.Add(item);
                // Allow is set even when BuildDefaultMenu returns an empty list because no report
                // is current.
                e.Allow = true;
            }
        }

        private void OnKeyDown2(object sender, KeyEventArgs e)
        {
            // Each key acts on the zones that TreeListHelper collects from the tree, so a key can
            // handle several zones in one press.
            TreeList tree = sender as TreeList;
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    foreach (var zone in TreeListHelper.CollectNodesOfType<CalibrationZone>(tree))
                        ConfirmAndRemove(zone);
                    break;
                case Keys.F2:
                    foreach (var zone in TreeListHelper.CollectNodesOfType<CalibrationZone>(tree))
                        DeletePage(zone);
                    break;
                case Keys.Enter:
                    List<CalibrationZone> selectedZones = TreeListHelper.CollectNodesOfType<CalibrationZone>(tree);
                    // Enter acts only when exactly one zone is collected; zero or several do
                    // nothing.
                    if (selectedZones.Count == 1)
                        ApplySummary(selectedZones[0]);
                    break;
            }
        }

        void UpdateStatus(int zoneId)
        {
            // A zoneId of zero or below leaves only the base text; for zone 7 the text becomes the
            // base text, the prefix string, "7" and the suffix string.
            statusPage.Text = Translate(ResourceStrings.GetString(113669), false)
                + (zoneId <= 0 ? string.Empty : ResourceStrings.GetString(116501) + zoneId.ToString() + ResourceStrings.GetString(60037));
        }

        private List<DevExpress.Utils.Menu.DXMenuItem> BuildContextMenu(CalibrationZone zone)
        {
            // Zones with an Id of zero or below, or no current report, get an empty list, so the
            // caller shows no zone menu.
            if (CurrentNode == null || zone.Id <= 0)
                return new List<DevExpress.Utils.Menu.DXMenuItem>();

            var menu = new List<DevExpress.Utils.Menu.DXMenuItem>();

            // Each item stores the zone in Tag so its click handler gets the zone it was built
            // for.
            DXMenuItem editItem = new DXMenuItem(Translate(ResourceStrings.GetString(77364), false),
                new EventHandler(OnEntryEditClick), imageListMenu.Images[4], DXMenuItemPriority.Normal)
            { Tag = zone, Shortcut = Shortcut.F2 };
            menu.Add(editItem);

            DXMenuItem saveItem = new DXMenuItem(Translate(ResourceStrings.GetString(65032), false),
                new EventHandler(OnEntrySaveClick), imageListMenu.Images[5], DXMenuItemPriority.Normal)
            { Tag = zone, Shortcut = Shortcut.CtrlS };
            menu.Add(saveItem);

            // BeginGroup puts a separator before the delete item.
            DXMenuItem deleteItem = new DXMenuItem(Translate(ResourceStrings.GetString(75444), false),
                new EventHandler(OnEntryDeleteClick), imageListMenu.Images[6], DXMenuItemPriority.Normal)
            { Tag = zone, BeginGroup = true, Shortcut = Shortcut.Del };
            menu.Add(deleteItem);

            return menu;
        }

        private List<DevExpress.Utils.Menu.DXMenuItem> BuildDefaultMenu()
        {
            if (CurrentNode == null)
                return new List<DevExpress.Utils.Menu.DXMenuItem>();

            var menu = new List<DevExpress.Utils.Menu.DXMenuItem>();

            menu.Add(new DXMenuItem(Translate(ResourceStrings.GetString(74073), false),
                new EventHandler(OnRefreshClick), imageListMenu.Images[6], DXMenuItemPriority.Normal));

            return menu;
        }

        void AddPage()
        {
            var report = CurrentNode;
            if (report == null || !IsValid(report))
                return;
            // The count test is needed because Max throws on an empty sequence. For ids 1, 4 and 2
            // the new Id is 5, and an empty report starts at 1.
            int maxId = report.Zones.Count() > 0 ? report.Zones.Max(z => z.Id) : 0;
            var zone = new CalibrationZone() { Id = maxId + 1 };
            using (var entryForm = new CalibrationEntryForm() { IsAddNew = true, TheCalibrationZone = zone })
            {
                // On cancel the new zone is dropped and never reaches the model.
                if (entryForm.ShowDialog(this) != DialogResult.OK)
                    return;
                Model.AddZone(outlineTree, report, zone);
            }
        }

        void DeletePage(CalibrationZone zone)
        {
            var report = CurrentNode;
            if (report == null || zone.Id <= 0 || !IsValid(report))
                return;
            // The dialog opens with the current name filled in; only OK writes the edited name
            // back and updates the model, and cancel leaves the zone unchanged.
            using (var inputForm = new TextInputForm())
            {
                inputForm.Text = string.Format(Translate(ResourceStrings.GetString(116510), false), zone.Name);
                inputForm.TextLabel = Translate(ResourceStrings.GetString(78398), false);
                inputForm.TextValue = zone.Name;
                if (inputForm.ShowDialog(this) != DialogResult.OK)
                    return;
                zone.Name = inputForm.TextValue;
                Model.UpdateZone(outlineTree, report, zone, false, false);
            }
        }
    }
}
