/*
 * Ribbon click handlers that act on the active view's drawing. Two of them check whether its
 * calibration zone carries an offset that differs from a reference pair and, after a dialog, reset
 * that offset and refresh the model. Four rewrite the view's per-page checked states. Those four
 * share an order: read the state dictionary, change it, then push it to the view, the Tree
 * control, the item's ExcludedPages and Model.RefreshTree. Thresholds, reference and reset
 * offsets, flags and dialog options are read from EmbeddedPayload at fixed offsets, and the dialog
 * texts come through ResourceStrings and Translate.
 */
using DevExpress.XtraBars;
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
        /// Returns quietly when there is no view, no item, or IsValid rejects the item. When the
        /// zone's offset needs attention it asks first. Any rejected answer restores activeMode and
        /// stops before the offset is touched.
        /// </summary>
        private void OnSaveClick(object sender, ItemClickEventArgs e)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                if (view.Item != null)
                {
                    Drawing2 item = view.Item;
                    if (!IsValid(item))
                    {
                        return;
                    }

                    CalibrationZone zone = item.GetZone();
                    // Either coordinate differing is enough. The test is exact floating-point
                    // inequality, so a value that is only close to the reference still counts as
                    // different.
                    if (zone.OffsetX != EmbeddedPayload.ReadDouble(61412) || zone.OffsetY != EmbeddedPayload.ReadDouble(61420))
                    {
                        // A zone index at or below the threshold picks the message formatted with
                        // the two offsets only; higher indexes pick the one that also names the
                        // zone. The argument order must match the placeholders in each resource
                        // text.
                        string message = zone.Index <= EmbeddedPayload.ReadInt32(61428)
                            ? string.Format(Translate(ResourceStrings.GetString(122241), EmbeddedPayload.ReadInt32(61436) != 0), zone.OffsetX, zone.OffsetY)
                            : string.Format(Translate(ResourceStrings.GetString(122142), EmbeddedPayload.ReadInt32(61432) != 0), zone.Name, zone.OffsetX, zone.OffsetY);

                        DialogResult res = MessageBox.Show(message,
                            Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(61440) != 0),
                            (MessageBoxButtons)EmbeddedPayload.ReadInt32(61444),
                            (MessageBoxIcon)EmbeddedPayload.ReadInt32(61448));

                        // Any result other than the value read here is treated as a refusal.
                        if ((int)res != EmbeddedPayload.ReadInt32(61452))
                        {
                            SetViewMode(sender, activeMode);
                            return;
                        }

                        // For low-index zones the reset is written to the item and followed by a
                        // full tree refresh. For other zones it is written to the zone object, and
                        // only RefreshZone runs.
                        if (zone.Index <= EmbeddedPayload.ReadInt32(61456))
                        {
                            item.OffsetX = EmbeddedPayload.ReadDouble(61460);
                            item.OffsetY = EmbeddedPayload.ReadDouble(61468);
                            // Runs before RefreshTree, so the outline node for the current node's
                            // zone is ensured before the refresh.
                            SelectCurrentNode();
                            Model.RefreshTree(sender, item,
                                EmbeddedPayload.ReadInt32(61476) != 0,
                                EmbeddedPayload.ReadInt32(61480) != 0,
                                EmbeddedPayload.ReadInt32(61484) != 0,
                                EmbeddedPayload.ReadInt32(61488) != 0,
                                EmbeddedPayload.ReadInt32(61492) != 0);
                        }
                        else
                        {
                            zone.OffsetX = EmbeddedPayload.ReadDouble(61496);
                            zone.OffsetY = EmbeddedPayload.ReadDouble(61504);
                            Model.RefreshZone(sender, item, zone,
                                EmbeddedPayload.ReadInt32(61512) != 0,
                                EmbeddedPayload.ReadInt32(61516) != 0);
                        }
                    }

                    // Reached both after a reset and when the offset already matched the
                    // reference; only the refusal branch skips these two calls.
                    ApplyTitleVisibility(sender, EmbeddedPayload.ReadInt32(61520) != 0);
                    SetViewMode(sender, (ActionKind)EmbeddedPayload.ReadInt32(61524));
                }
            }
        }

        /// <summary>
        /// Has the same shape as OnSaveClick, but a refusal simply ends the handler without
        /// touching the view mode. A completed reset is followed by a second, informational dialog.
        /// When there is no offset to remove, a notice is shown instead of a confirmation.
        /// </summary>
        private void OnRemoveClick(object sender, ItemClickEventArgs e)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                if (view.Item != null)
                {
                    Drawing2 item = view.Item;
                    if (!IsValid(item))
                    {
                        return;
                    }

                    CalibrationZone zone = item.GetZone();
                    // Uses the same exact comparison against a reference pair as OnSaveClick.
                    if (zone.OffsetX != EmbeddedPayload.ReadDouble(61528) || zone.OffsetY != EmbeddedPayload.ReadDouble(61536))
                    {
                        string message = zone.Index <= EmbeddedPayload.ReadInt32(61544)
                            ? string.Format(Translate(ResourceStrings.GetString(122423), EmbeddedPayload.ReadInt32(61552) != 0), zone.OffsetX, zone.OffsetY)
                            : string.Format(Translate(ResourceStrings.GetString(122326), EmbeddedPayload.ReadInt32(61548) != 0), zone.Name, zone.OffsetX, zone.OffsetY);

                        DialogResult res = MessageBox.Show(message,
                            Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(61556) != 0),
                            (MessageBoxButtons)EmbeddedPayload.ReadInt32(61560),
                            (MessageBoxIcon)EmbeddedPayload.ReadInt32(61564));

                        // Only a result equal to this value proceeds; any other answer leaves
                        // item, zone and tree untouched.
                        if ((int)res == EmbeddedPayload.ReadInt32(61568))
                        {
                            // Uses the same split as OnSaveClick: low-index zones reset the item
                            // and refresh the whole tree, while others reset and refresh just the
                            // zone.
                            if (zone.Index <= EmbeddedPayload.ReadInt32(61572))
                            {
                                item.OffsetX = EmbeddedPayload.ReadDouble(61576);
                                item.OffsetY = EmbeddedPayload.ReadDouble(61584);
                                SelectCurrentNode();
                                Model.RefreshTree(sender, item,
                                    EmbeddedPayload.ReadInt32(61592) != 0,
                                    EmbeddedPayload.ReadInt32(61596) != 0,
                                    EmbeddedPayload.ReadInt32(61600) != 0,
                                    EmbeddedPayload.ReadInt32(61604) != 0,
                                    EmbeddedPayload.ReadInt32(61608) != 0);
                            }
                            else
                            {
                                zone.OffsetX = EmbeddedPayload.ReadDouble(61612);
                                zone.OffsetY = EmbeddedPayload.ReadDouble(61620);
                                Model.RefreshZone(sender, item, zone,
                                    EmbeddedPayload.ReadInt32(61628) != 0,
                                    EmbeddedPayload.ReadInt32(61632) != 0);
                            }

                            // Follows either reset branch, so it appears once per completed
                            // removal.
                            MessageBox.Show(Translate(ResourceStrings.GetString(122506), EmbeddedPayload.ReadInt32(61636) != 0),
                                Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(61640) != 0),
                                (MessageBoxButtons)EmbeddedPayload.ReadInt32(61644),
                                (MessageBoxIcon)EmbeddedPayload.ReadInt32(61648));
                        }
                    }
                    else
                    {
                        // There is no offset to remove; the notice text is chosen by the same
                        // zone-index threshold used above.
                        MessageBox.Show(zone.Index <= EmbeddedPayload.ReadInt32(61652)
                                ? Translate(ResourceStrings.GetString(122646), EmbeddedPayload.ReadInt32(61660) != 0)
                                : Translate(ResourceStrings.GetString(122579), EmbeddedPayload.ReadInt32(61656) != 0),
                            Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(61664) != 0),
                            (MessageBoxButtons)EmbeddedPayload.ReadInt32(61668),
                            (MessageBoxIcon)EmbeddedPayload.ReadInt32(61672));
                    }
                }
            }
        }

        /// <summary>
        /// Takes a zone from CurrentNode by an id read from the payload and asks TreeListHelper to
        /// ensure outlineTree has a node for it. Does nothing when there is no current node or
        /// FindZone returns null.
        /// </summary>
        private void SelectCurrentNode()
        {
            Drawing2 item = CurrentNode;
            if (item != null)
            {
                CalibrationZone zone = item.FindZone(EmbeddedPayload.ReadInt32(61676));
                if (zone != null)
                {
                    TreeListHelper.EnsureItemNode(outlineTree, zone);
                }
            }
        }

        /// <summary>
        /// Sets each page whose state is false to the payload flag and advances a counter for each
        /// such page. The view, tree, exclusions and model are updated only when the counter ends
        /// above the threshold.
        /// </summary>
        private void CheckAllPages(object sender, ItemClickEventArgs e)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                Dictionary<string, bool> states = view.GetPageStates();
                // Looping over a copied key list lets the body assign states[name] without
                // enumerating the dictionary it is modifying.
                List<string> names = states.Keys.ToList();
                int count = EmbeddedPayload.ReadInt32(61680);
                foreach (string name in names)
                {
                    if (!states[name])
                    {
                        states[name] = EmbeddedPayload.ReadInt32(61684) != 0;
                        count += EmbeddedPayload.ReadInt32(61688);
                    }
                }

                if (count > EmbeddedPayload.ReadInt32(61692))
                {
                    view.SetPageStates(states);
                    TreeListHelper.ApplyCheckedStates(Tree, states);
                    // The exclusion list is cleared outright here, not derived from the states as
                    // in InvertPageSelection.
                    view.Item.ExcludedPages.Clear();
                    Model.RefreshTree(sender, view.Item,
                        EmbeddedPayload.ReadInt32(61696) != 0,
                        EmbeddedPayload.ReadInt32(61700) != 0,
                        EmbeddedPayload.ReadInt32(61704) != 0,
                        EmbeddedPayload.ReadInt32(61708) != 0,
                        EmbeddedPayload.ReadInt32(61712) != 0);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation before anything is read. Only the payload-matching result
        /// continues, then the same counter pattern is applied to pages whose state is true.
        /// </summary>
        private void UncheckAllPages(object sender, ItemClickEventArgs e)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                DialogResult res = MessageBox.Show(Translate(ResourceStrings.GetString(122721), EmbeddedPayload.ReadInt32(61716) != 0),
                    Translate(ResourceStrings.GetString(112117), EmbeddedPayload.ReadInt32(61720) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(61724),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(61728));

                if ((int)res == EmbeddedPayload.ReadInt32(61732))
                {
                    Dictionary<string, bool> states = view.GetPageStates();
                    List<string> names = states.Keys.ToList();
                    int count = EmbeddedPayload.ReadInt32(61736);
                    foreach (string name in names)
                    {
                        if (states[name])
                        {
                            states[name] = EmbeddedPayload.ReadInt32(61740) != 0;
                            count += EmbeddedPayload.ReadInt32(61744);
                        }
                    }

                    if (count > EmbeddedPayload.ReadInt32(61748))
                    {
                        view.SetPageStates(states);
                        TreeListHelper.ApplyCheckedStates(Tree, states);
                        // Every key is excluded here, including pages that were already false, not
                        // only the ones changed by the loop.
                        view.Item.ExcludedPages = states.Keys.ToList();
                        Model.RefreshTree(sender, view.Item,
                            EmbeddedPayload.ReadInt32(61752) != 0,
                            EmbeddedPayload.ReadInt32(61756) != 0,
                            EmbeddedPayload.ReadInt32(61760) != 0,
                            EmbeddedPayload.ReadInt32(61764) != 0,
                            EmbeddedPayload.ReadInt32(61768) != 0);
                    }
                }
            }
        }

        private void InvertPageSelection(object sender, ItemClickEventArgs e)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                Dictionary<string, bool> states = view.GetPageStates();
                List<string> names = states.Keys.ToList();
                int count = EmbeddedPayload.ReadInt32(61772);
                foreach (string name in names)
                {
                    // The new value is whether the old state, as 0 or 1, equals the payload
                    // integer. With 0 each state flips; with 1 each state is kept.
                    states[name] = (states[name] ? 1 : 0) == EmbeddedPayload.ReadInt32(61776);
                    // Unlike the check and uncheck handlers, the counter advances for every page,
                    // whether or not its state changed.
                    count += EmbeddedPayload.ReadInt32(61780);
                }

                if (count > EmbeddedPayload.ReadInt32(61784))
                {
                    view.SetPageStates(states);
                    TreeListHelper.ApplyCheckedStates(Tree, states);
                    // The list is derived from the final states, so ExcludedPages holds exactly
                    // the keys whose value is now false.
                    view.Item.ExcludedPages = states.Where(pair => !pair.Value).Select(pair => pair.Key).ToList();
                    Model.RefreshTree(sender, view.Item,
                        EmbeddedPayload.ReadInt32(61788) != 0,
                        EmbeddedPayload.ReadInt32(61792) != 0,
                        EmbeddedPayload.ReadInt32(61796) != 0,
                        EmbeddedPayload.ReadInt32(61800) != 0,
                        EmbeddedPayload.ReadInt32(61804) != 0);
                }
            }
        }

        /// <summary>
        /// Has no counter and no confirmation, so whenever a view exists the defaults are always
        /// pushed and RefreshTree always runs.
        /// </summary>
        private void ResetPageSelection(object sender, ItemClickEventArgs e)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                // Must come before GetPageStates so the dictionary that is read already holds the
                // reset states.
                view.ResetPageStates();
                Dictionary<string, bool> states = view.GetPageStates();
                TreeListHelper.ApplyCheckedStates(Tree, states);
                view.Item.ExcludedPages = states.Where(pair => !pair.Value).Select(pair => pair.Key).ToList();
                Model.RefreshTree(sender, view.Item,
                    EmbeddedPayload.ReadInt32(61808) != 0,
                    EmbeddedPayload.ReadInt32(61812) != 0,
                    EmbeddedPayload.ReadInt32(61816) != 0,
                    EmbeddedPayload.ReadInt32(61820) != 0,
                    EmbeddedPayload.ReadInt32(61824) != 0);
            }
        }

        /// <summary>
        /// Subscribes OnEditValueChanged to the EditValueChanged event of the sender TreeList's
        /// active editor. Any exception from the cast, the editor lookup or the subscription is
        /// logged with a resource message and swallowed, so the caller continues. Each call adds
        /// one more subscription, and nothing here removes one.
        /// </summary>
        private void BindTreeEvents(object sender, EventArgs e)
        {
            try
            {
                (sender as TreeList).ActiveEditor.EditValueChanged += new EventHandler(OnEditValueChanged);
            }
            catch (Exception ex)
            {
                Model.LogError(ex, ResourceStrings.GetString(122770));
            }
        }
    }
}
