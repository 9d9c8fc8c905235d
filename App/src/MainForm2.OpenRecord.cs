/*
 * Gives the main form its handlers for opening a record through a name-entry dialog, importing
 * records into a page, gating actions on two checks, building a tree node's context menu, and
 * focusing or opening that node. OpenDocument, ImportFile and ImportArchive share one path. Each
 * builds a status message from the item's name and shows it through a SplashScreenController while
 * PathFinder gathers a map from names to ChildItem lists. The splash is released in a finally
 * block. The method then either reports an empty result in a message box or passes the map to the
 * owning MainRibbonForm's RestorePage.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList.Nodes;

namespace App
{
    public sealed partial class MainForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Returns at once, without showing the dialog, when clipboardState holds a spreadsheet and
        /// SingletonHolder61 returns true for it. Otherwise it asks for names, collects references
        /// for them and restores a page.
        /// </summary>
        private void OpenDocument(RecordItem item)
        {
            if (clipboardState.Spreadsheet != null)
            {
                if (SingletonHolder61.Invoke(clipboardState.Spreadsheet))
                {
                    return;
                }
            }
            // Before it is shown, the dialog is given a text built from a localized format string
            // and item.Name, then a second localized text, then a flag read from EmbeddedPayload.
            TextInputDialog dialog = new TextInputDialog();
            StateHolder046.Invoke(dialog, SingletonHolder1404.Invoke(ResourceStrings.GetString(80034), item.Name, Localize(ResourceStrings.GetString(77762), EmbeddedPayload.ReadInt32(42612) != 0)));
            InstanceHolder0572.Invoke(dialog, Localize(ResourceStrings.GetString(80053), EmbeddedPayload.ReadInt32(42616) != 0));
            SingletonHolder0994.Invoke(dialog, EmbeddedPayload.ReadInt32(42620) != 0);
            try
            {
                // Work continues only when the value returned for the dialog, cast to int, equals
                // a stored constant. Any other result goes straight to the finally block with
                // nothing else done.
                if ((int)SingletonHolder0452.Invoke(dialog) == EmbeddedPayload.ReadInt32(42624))
                {
                    string[] names = InstanceHolder037.Invoke(dialog);
                    // Gives references a value before the try. The assignment from PathFinder
                    // inside the try replaces this map.
                    Dictionary<string, List<ChildItem>> references = ReferenceMapFactory.Create();
                    string message = InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(80146), EmbeddedPayload.ReadInt32(42628) != 0), item.Name);
                    SplashScreenController splash = new SplashScreenController();
                    try
                    {
                        // The message reaches the splash before the search starts, so it is shown
                        // while PathFinder runs.
                        splash.TryInitializeSplash();
                        splash.SendLogMessage(message);
                        references = PathFinder.CollectReferencesForNames(item, names);
                    }
                    finally
                    {
                        // This runs even when PathFinder throws, so SingletonHolder0096 is applied
                        // to the splash on every exit from the try.
                        if (splash != null)
                        {
                            SingletonHolder0096.Invoke(splash);
                        }
                    }
                    // When MarkerSet returns zero for the map, a localized message box is shown
                    // and no page is restored.
                    if (MarkerSet.Invoke(references) == 0)
                    {
                        InstanceHolder1263.Show(Localize(ResourceStrings.GetString(80197), EmbeddedPayload.ReadInt32(42632) != 0), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(42636) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(42640), (MessageBoxIcon)EmbeddedPayload.ReadInt32(42644));
                        return;
                    }
                    (SingletonHolder13310.Invoke(this) as MainRibbonForm).RestorePage(references, (PageKind)EmbeddedPayload.ReadInt32(42648), message);
                }
            }
            finally
            {
                // The dialog gets the same finally handling as the splash. It runs whether the
                // user confirmed or not, and even if the search or RestorePage throws.
                if (dialog != null)
                {
                    SingletonHolder0096.Invoke(dialog);
                }
            }
        }

        /// <summary>
        /// Follows the same path as the search in OpenDocument, but without a dialog or an early
        /// clipboard check. The whole item is searched with PathFinder.CollectReferencesByName, and
        /// the same empty-result check gates RestorePage.
        /// </summary>
        private void ImportFile(RecordItem item)
        {
            Dictionary<string, List<ChildItem>> references = ReferenceMapFactory.Create();
            string message = InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(80242), EmbeddedPayload.ReadInt32(42652) != 0), item.Name);
            SplashScreenController splash = new SplashScreenController();
            try
            {
                splash.TryInitializeSplash();
                splash.SendLogMessage(message);
                // Both the search here and the later RestorePage take a PageKind cast from a
                // stored integer. The two values are read from separate offsets.
                references = PathFinder.CollectReferencesByName(item, (PageKind)EmbeddedPayload.ReadInt32(42656));
            }
            finally
            {
                if (splash != null)
                {
                    SingletonHolder0096.Invoke(splash);
                }
            }
            if (MarkerSet.Invoke(references) == 0)
            {
                InstanceHolder1263.Show(Localize(ResourceStrings.GetString(80197), EmbeddedPayload.ReadInt32(42660) != 0), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(42664) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(42668), (MessageBoxIcon)EmbeddedPayload.ReadInt32(42672));
                return;
            }
            (SingletonHolder13310.Invoke(this) as MainRibbonForm).RestorePage(references, (PageKind)EmbeddedPayload.ReadInt32(42676), message);
        }

        /// <summary>
        /// Matches ImportFile step for step. Only the message resource and the offsets for the
        /// PageKind values and message box arguments differ.
        /// </summary>
        private void ImportArchive(RecordItem item)
        {
            Dictionary<string, List<ChildItem>> references = ReferenceMapFactory.Create();
            string message = InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(80295), EmbeddedPayload.ReadInt32(42680) != 0), item.Name);
            SplashScreenController splash = new SplashScreenController();
            try
            {
                splash.TryInitializeSplash();
                splash.SendLogMessage(message);
                references = PathFinder.CollectReferencesByName(item, (PageKind)EmbeddedPayload.ReadInt32(42684));
            }
            finally
            {
                if (splash != null)
                {
                    SingletonHolder0096.Invoke(splash);
                }
            }
            if (MarkerSet.Invoke(references) == 0)
            {
                InstanceHolder1263.Show(Localize(ResourceStrings.GetString(80197), EmbeddedPayload.ReadInt32(42688) != 0), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(42692) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(42696), (MessageBoxIcon)EmbeddedPayload.ReadInt32(42700));
                return;
            }
            (SingletonHolder13310.Invoke(this) as MainRibbonForm).RestorePage(references, (PageKind)EmbeddedPayload.ReadInt32(42704), message);
        }

        /// <summary>
        /// Returns a stored flag after showing a warning when SingletonHolder0232 or
        /// SingletonHolder0262 returns true and the value SingletonHolder0985 gives for
        /// Presenter.Entries has reached a stored limit. In every other case it returns a second
        /// stored flag and shows nothing.
        /// </summary>
        private bool ValidateLicense()
        {
            if (SingletonHolder0232.Invoke() || SingletonHolder0262.Invoke())
            {
                // The comparison is inclusive. With a limit of 10, a value of 10 already shows the
                // warning, while 9 falls through to the final return.
                if (SingletonHolder0985.Invoke(Presenter.Entries) >= EmbeddedPayload.ReadInt32(42708))
                {
                    InstanceHolder1263.Show(Localize(ResourceStrings.GetString(80352), EmbeddedPayload.ReadInt32(42712) != 0), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(42716) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(42720), (MessageBoxIcon)EmbeddedPayload.ReadInt32(42724));
                    return EmbeddedPayload.ReadInt32(42728) != 0;
                }
            }
            return EmbeddedPayload.ReadInt32(42732) != 0;
        }

        /// <summary>
        /// When SingletonHolder0232 returns true, shows a localized message box and returns one
        /// stored flag. Otherwise it returns another stored flag with no message.
        /// SingletonHolder0232 is also the first condition ValidateLicense tests.
        /// </summary>
        private bool CheckTrialStatus()
        {
            if (SingletonHolder0232.Invoke())
            {
                InstanceHolder1263.Show(Localize(ResourceStrings.GetString(16994), EmbeddedPayload.ReadInt32(42736) != 0), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(42740) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(42744), (MessageBoxIcon)EmbeddedPayload.ReadInt32(42748));
                return EmbeddedPayload.ReadInt32(42752) != 0;
            }
            return EmbeddedPayload.ReadInt32(42756) != 0;
        }

        /// <summary>
        /// Builds seven menu items in a fixed order. Each has a localized caption, its own
        /// ApplyCustomAction handler, an image and a priority. The returned list keeps that order.
        /// </summary>
        private List<DXMenuItem> CreateNodeMenu(TreeNodeData node)
        {
            List<DXMenuItem> items = InstanceHolder1222.Create();

            DXMenuItem firstItem = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(77313), EmbeddedPayload.ReadInt32(42760) != 0), new EventHandler(ApplyCustomAction1), ImageProvider8.Invoke(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(42764));
            // InstanceHolder0096 is applied with a stored flag only to the first, third and
            // seventh items.
            InstanceHolder0096.Invoke(firstItem, EmbeddedPayload.ReadInt32(42768) != 0);
            // Every item is tagged with the same node object that was passed in.
            MenuItemTagSetter.SetTag(firstItem, node);
            SingletonHolder1373.Add(items, firstItem);

            DXMenuItem secondItem = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(80447), EmbeddedPayload.ReadInt32(42772) != 0), new EventHandler(ApplyCustomAction2), InstanceHolder0982.Invoke(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(42776));
            MenuItemTagSetter.SetTag(secondItem, node);
            SingletonHolder1373.Add(items, secondItem);

            DXMenuItem thirdItem = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(77355), EmbeddedPayload.ReadInt32(42780) != 0), new EventHandler(ApplyCustomAction3), InstanceHolder0092.Invoke(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(42784));
            // Shortcuts are set on the third through seventh items. The first two items have none.
            SingletonHolder1104.SetShortcut(thirdItem, (Shortcut)EmbeddedPayload.ReadInt32(42788));
            InstanceHolder0096.Invoke(thirdItem, EmbeddedPayload.ReadInt32(42792) != 0);
            MenuItemTagSetter.SetTag(thirdItem, node);
            SingletonHolder1373.Add(items, thirdItem);

            DXMenuItem fourthItem = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(77364), EmbeddedPayload.ReadInt32(42796) != 0), new EventHandler(ApplyCustomAction4), SingletonHolder0810.Invoke(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(42800));
            SingletonHolder1104.SetShortcut(fourthItem, (Shortcut)EmbeddedPayload.ReadInt32(42804));
            MenuItemTagSetter.SetTag(fourthItem, node);
            SingletonHolder1373.Add(items, fourthItem);

            DXMenuItem fifthItem = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(65032), EmbeddedPayload.ReadInt32(42808) != 0), new EventHandler(ApplyCustomAction5), Holder132.Invoke(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(42812));
            SingletonHolder1104.SetShortcut(fifthItem, (Shortcut)EmbeddedPayload.ReadInt32(42816));
            MenuItemTagSetter.SetTag(fifthItem, node);
            SingletonHolder1373.Add(items, fifthItem);

            DXMenuItem sixthItem = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(80474), EmbeddedPayload.ReadInt32(42820) != 0), new EventHandler(ApplyCustomAction6), SingletonHolder0305.Invoke(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(42824));
            // Only the sixth item gets a value derived from the node itself, through
            // StaticSelfHolder025. It is applied before the item's shortcut and tag.
            StaticSelfHolder120.Invoke(sixthItem, StaticSelfHolder025.Invoke(node));
            SingletonHolder1104.SetShortcut(sixthItem, (Shortcut)EmbeddedPayload.ReadInt32(42828));
            MenuItemTagSetter.SetTag(sixthItem, node);
            SingletonHolder1373.Add(items, sixthItem);

            DXMenuItem seventhItem = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(75444), EmbeddedPayload.ReadInt32(42832) != 0), new EventHandler(ApplyCustomAction7), Holder073.Invoke(), (DXMenuItemPriority)EmbeddedPayload.ReadInt32(42836));
            SingletonHolder1104.SetShortcut(seventhItem, (Shortcut)EmbeddedPayload.ReadInt32(42840));
            InstanceHolder0096.Invoke(seventhItem, EmbeddedPayload.ReadInt32(42844) != 0);
            MenuItemTagSetter.SetTag(seventhItem, node);
            SingletonHolder1373.Add(items, seventhItem);

            return items;
        }

        /// <summary>
        /// Looks up the TreeListNode in pageTree whose record is node and selects it through
        /// NodeSelector. When no such node is found, the selection is left unchanged.
        /// </summary>
        private void FocusNode(TreeNodeData node)
        {
            TreeListNode treeNode = TreeListHelper.FindNodeByRecord<TreeNodeData>(pageTree, node);
            if (treeNode != null)
            {
                NodeSelector.Invoke(pageTree, treeNode);
            }
        }

        /// <summary>
        /// Opens the node's path with ShellHelper. Any exception is caught and shown in a message
        /// box whose text comes from ExceptionFormatter, so a failed open does not propagate out of
        /// the method.
        /// </summary>
        private void RunNodeCommand(TreeNodeData node)
        {
            try
            {
                ShellHelper.OpenPath(node.GetPath());
            }
            catch (Exception ex)
            {
                InstanceHolder1263.Show(ExceptionFormatter.Invoke(ex), Localize(ResourceStrings.GetString(78322), EmbeddedPayload.ReadInt32(42848) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(42852), (MessageBoxIcon)EmbeddedPayload.ReadInt32(42856));
            }
        }
    }
}
