using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
namespace App
{
    public sealed partial class MainRibbonForm2 : RibbonForm
    {
        /// <summary>
        /// Asks the user for a value in a ValueInputForm2 dialog. Depending on which stored result
        /// code comes back, it either selects matching rows in treeList2 or re-labels actionButton.
        /// Nothing happens unless SingletonHolder0512 gives a nonzero result for items and IsValid
        /// accepts them.
        /// </summary>
        private void ConfirmSelection(List<PageItem> items, double? value = null)
        {
            if (SingletonHolder0512.Invoke(items) != 0 && IsValid(items))
            {
                var current = this.CurrentNode;
                // The title is chosen in one of two ways. When the SingletonHolder0512 result
                // equals a stored value, the title is formatted with the Name of the item at a
                // stored index. Otherwise it is formatted with that result itself. Either template
                // passes through Translate with a stored flag first.
                string title = SingletonHolder0512.Invoke(items) == EmbeddedPayload.ReadInt32(60292) ? InstanceHolder1312.Call(Translate(ResourceStrings.GetString(120707), EmbeddedPayload.ReadInt32(60300) != 0), ItemAccessor.Invoke(items, EmbeddedPayload.ReadInt32(60304)).Name) : InstanceHolder1312.Call(Translate(ResourceStrings.GetString(120666), EmbeddedPayload.ReadInt32(60296) != 0), (object)SingletonHolder0512.Invoke(items));
                ValueInputForm2 chart = new ValueInputForm2();
                StateHolder046.Invoke(chart, title);
                SingletonHolder1274.Invoke(chart, EmbeddedPayload.ReadInt32(60308) != 0);
                EmberAnchor.Invoke(chart, Translate(ResourceStrings.GetString(9886), EmbeddedPayload.ReadInt32(60312) != 0));
                // When ValueCheck reports that value holds nothing usable, the default comes from
                // the PrimaryValue of the item at a stored index. Otherwise value is unwrapped
                // through Marker041. For example, a caller passing 2.5 gets 2.5 no matter what the
                // items hold, while passing null falls back to the item.
                SingletonHolder095.Invoke(chart, (!ValueCheck.Call(ref value) ? ItemAccessor.Invoke(items, EmbeddedPayload.ReadInt32(60316)).PrimaryValue : (double)Marker041.Call(ref value)));
                InstanceHolder049.Invoke(chart, Translate(ResourceStrings.GetString(120627), EmbeddedPayload.ReadInt32(60320) != 0));
                EventRouter.Invoke(chart, EmbeddedPayload.ReadInt32(60324) != 0);
                CheckSetter.Invoke(chart, EmbeddedPayload.ReadInt32(60328) != 0);
                EnableOnCheckedSetter.Invoke(chart, EmbeddedPayload.ReadInt32(60332) != 0);
                // CurrentNode was captured before the dialog was built, so this flag reflects the
                // node that was current when the method was called.
                StateHolder071.Invoke(chart, current != null);
                SingletonHolder051.Invoke(chart, Translate(ResourceStrings.GetString(118766), EmbeddedPayload.ReadInt32(60336) != 0));
                var dialog = chart;
                try
                {
                    // The dialog is shown with this form as its owner. The result is compared
                    // against stored codes, so any result matching neither branch skips straight
                    // to the finally block with nothing changed.
                    DialogResult result = SingletonHolder1114.Invoke(dialog, this);
                    if ((int)result == EmbeddedPayload.ReadInt32(60340))
                    {
                        // Both selector delegates are created on first use and kept in
                        // DelegateCache, so later calls reuse the same instances. captions is
                        // built before matching but is only used if the match succeeds.
                        var captions = DictionaryBuilder.Build(items, DelegateCache.CategoryTextFunc ?? (DelegateCache.CategoryTextFunc = new Func<PageItem, string>(DelegateCache.Instance.GetItemCategoryText)), DelegateCache.CategoryDisplayFunc ?? (DelegateCache.CategoryDisplayFunc = new Func<PageItem, string>(DelegateCache.Instance.GetItemCategoryDisplay)));
                        // The two values read back from the dialog, along with items, drive the
                        // match against treeList2.
                        var result2 = Model.SelectMatching(treeList2, items, StateHolder022.Invoke(dialog), SingletonHolder0142.Invoke(dialog));
                        // Only a match count above the stored threshold updates and filters the
                        // items. Otherwise the method ends without changing the selection. The
                        // early return below still runs the finally block.
                        if (Enumerable.Count(result2) > EmbeddedPayload.ReadInt32(60344))
                        {
                            UpdateMatchingItems(result2, EmbeddedPayload.ReadInt32(60348) != 0);
                            ApplyFilter(captions, result2);
                            return;
                        }
                    }
                    else if ((int)result == EmbeddedPayload.ReadInt32(60352))
                    {
                        // Each item's formatted caption is joined through MessageFormatter with a
                        // shared template. That joined text is then formatted into the button
                        // caption template.
                        var text = InstanceHolder1312.Call(ResourceStrings.GetString(120748), MessageFormatter.Call(ResourceStrings.GetString(55119), Enumerable.Select(items, DelegateCache.FormattedCaptionFunc ?? (DelegateCache.FormattedCaptionFunc = new Func<PageItem, string>(DelegateCache.Instance.GetFormattedItemCaption)))));
                        BarButtonItem button = actionButton;
                        // The flags and the view mode are applied to the button before its caption
                        // is replaced with text.
                        SingletonHolder0711.Invoke(button, EmbeddedPayload.ReadInt32(60356) != 0);
                        ApplyTitleVisibility(button, EmbeddedPayload.ReadInt32(60360) != 0);
                        ApplyGridVisibility(button, EmbeddedPayload.ReadInt32(60364) != 0);
                        SetViewMode(button, (ActionKind)EmbeddedPayload.ReadInt32(60368));
                        ButtonCaptionSetter.Invoke(button, text);
                    }
                }
                finally
                {
                    // SingletonHolder0096 runs on every exit path, including the early return and
                    // any exception thrown by the dialog or the matching.
                    if (dialog != null)
                    {
                        SingletonHolder0096.Invoke(dialog);
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors ConfirmSelection with three differences: the default value comes from
        /// SecondaryValue, captions use the subtitle selectors, and matching goes through
        /// Model.SelectAlternateMatching. The guard, the dialog flow and the code checks keep the
        /// same order but read their own stored values and title templates.
        /// </summary>
        private void ConfirmAlternateSelection(List<PageItem> items, double? value = null)
        {
            if (SingletonHolder0512.Invoke(items) != 0 && IsValid(items))
            {
                var current = this.CurrentNode;
                string title = SingletonHolder0512.Invoke(items) == EmbeddedPayload.ReadInt32(60372) ? InstanceHolder1312.Call(Translate(ResourceStrings.GetString(120844), EmbeddedPayload.ReadInt32(60380) != 0), ItemAccessor.Invoke(items, EmbeddedPayload.ReadInt32(60384)).Name) : InstanceHolder1312.Call(Translate(ResourceStrings.GetString(120801), EmbeddedPayload.ReadInt32(60376) != 0), (object)SingletonHolder0512.Invoke(items));
                ValueInputForm2 chart = new ValueInputForm2();
                StateHolder046.Invoke(chart, title);
                SingletonHolder1274.Invoke(chart, EmbeddedPayload.ReadInt32(60388) != 0);
                EmberAnchor.Invoke(chart, Translate(ResourceStrings.GetString(9897), EmbeddedPayload.ReadInt32(60392) != 0));
                // The default value follows the same rule as in ConfirmSelection, except that it
                // reads SecondaryValue from the item at the stored index.
                SingletonHolder095.Invoke(chart, (!ValueCheck.Call(ref value) ? ItemAccessor.Invoke(items, EmbeddedPayload.ReadInt32(60396)).SecondaryValue : (double)Marker041.Call(ref value)));
                InstanceHolder049.Invoke(chart, Translate(ResourceStrings.GetString(120627), EmbeddedPayload.ReadInt32(60400) != 0));
                EventRouter.Invoke(chart, EmbeddedPayload.ReadInt32(60404) != 0);
                CheckSetter.Invoke(chart, EmbeddedPayload.ReadInt32(60408) != 0);
                EnableOnCheckedSetter.Invoke(chart, EmbeddedPayload.ReadInt32(60412) != 0);
                StateHolder071.Invoke(chart, current != null);
                SingletonHolder051.Invoke(chart, Translate(ResourceStrings.GetString(118766), EmbeddedPayload.ReadInt32(60416) != 0));
                var dialog = chart;
                try
                {
                    DialogResult result = SingletonHolder1114.Invoke(dialog, this);
                    if ((int)result == EmbeddedPayload.ReadInt32(60420))
                    {
                        // The subtitle selector delegates are cached lazily in DelegateCache, just
                        // like the category selectors in ConfirmSelection.
                        var captions = DictionaryBuilder.Build(items, DelegateCache.SubtitleFunc ?? (DelegateCache.SubtitleFunc = new Func<PageItem, string>(DelegateCache.Instance.GetItemSubtitle)), DelegateCache.SubtitleTextFunc ?? (DelegateCache.SubtitleTextFunc = new Func<PageItem, string>(DelegateCache.Instance.GetItemSubtitleText)));
                        // The match uses the alternate model call. The dialog's two values and the
                        // threshold check that follows decide whether anything is selected.
                        var result2 = Model.SelectAlternateMatching(treeList2, items, StateHolder022.Invoke(dialog), SingletonHolder0142.Invoke(dialog));
                        if (Enumerable.Count(result2) > EmbeddedPayload.ReadInt32(60424))
                        {
                            UpdateMatchingItems(result2, EmbeddedPayload.ReadInt32(60428) != 0);
                            ApplyFilter(captions, result2);
                            return;
                        }
                    }
                    else if ((int)result == EmbeddedPayload.ReadInt32(60432))
                    {
                        // The button caption is built from each item's formatted subtitle, joined
                        // with the same shared template as in ConfirmSelection.
                        var text = InstanceHolder1312.Call(ResourceStrings.GetString(120887), MessageFormatter.Call(ResourceStrings.GetString(55119), Enumerable.Select(items, DelegateCache.FormattedSubtitleFunc ?? (DelegateCache.FormattedSubtitleFunc = new Func<PageItem, string>(DelegateCache.Instance.GetFormattedItemSubtitle)))));
                        BarButtonItem button = actionButton;
                        SingletonHolder0711.Invoke(button, EmbeddedPayload.ReadInt32(60436) != 0);
                        ApplyTitleVisibility(button, EmbeddedPayload.ReadInt32(60440) != 0);
                        ApplyGridVisibility(button, EmbeddedPayload.ReadInt32(60444) != 0);
                        SetViewMode(button, (ActionKind)EmbeddedPayload.ReadInt32(60448));
                        ButtonCaptionSetter.Invoke(button, text);
                    }
                }
                finally
                {
                    if (dialog != null)
                    {
                        // The cleanup matches ConfirmSelection and runs after either branch, a
                        // fall-through or an exception.
                        SingletonHolder0096.Invoke(dialog);
                    }
                }
            }
        }
    }
}
