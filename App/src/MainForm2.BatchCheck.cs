/*
 * Scans library items for matches against the entries collected by a spreadsheet form, either for
 * every qualifying entry in Presenter.Entries (RunBatchCheck) or for one given entry
 * (ValidateRow). Both methods follow the same order: build a SpreadsheetMainForm over the given
 * cell range, continue only if SingletonHolder1114's result equals a stored value, build a
 * string-keyed dictionary of the form's EntryItem objects, then count matches of each enabled
 * LibraryItem against it while a splash screen shows progress. When the summed count exceeds a
 * stored threshold, the matches are reported and Presenter.OpenEntry is called with the form and
 * an entry; otherwise a no-match message is shown. The form, splash and enumerator are each handed
 * to SingletonHolder0096 in finally blocks, and errors during the check are logged through
 * Presenter.LogError and shown to the user.
 */
namespace App
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.Spreadsheet;

    public sealed partial class MainForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Checks all entries of Presenter.Entries against the entries gathered by the form, then
        /// opens one grouped entry when enough matches are found.
        /// </summary>
        private void RunBatchCheck(DevExpress.Spreadsheet.CellRange range)
        {
            {
                SpreadsheetMainForm newForm;
                newForm = new SpreadsheetMainForm();
                {
                    StateHolder046.Invoke(newForm, Localize(ResourceStrings.GetString(83369), EmbeddedPayload.ReadInt32(44480) != 0));
                    // The range must be assigned before SingletonHolder1114 runs the form, since
                    // that call is the step that uses it.
                    RangeAssigner.Invoke(newForm, range);
                }
                var form = newForm;
                try
                {
                    // The check runs only when SingletonHolder1114.Invoke(form, this), cast to
                    // int, equals the stored value; otherwise control goes straight to the finally
                    // and the form is released with no message.
                    if ((int)SingletonHolder1114.Invoke(form, this) == EmbeddedPayload.ReadInt32(44484))
                    {
                        try
                        {
                            // Collects (item, count) pairs across all scanned entries; it is
                            // filled inside the splash block and read only after the splash has
                            // been released.
                            List<(LibraryItem, int)> matches = SingletonHolder132.Create();
                            {
                                SplashScreenController newSplash;
                                newSplash = new SplashScreenController();
                                var splash = newSplash;
                                try
                                {
                                    // The splash is set up before scanning so the SendLogMessage
                                    // calls below can report each entry; it is released in the
                                    // finally even if counting throws, and the exception then
                                    // reaches the outer catch.
                                    splash.TryInitializeSplash();
                                    {
                                        // Keys come from each EntryItem via the delegate cached in
                                        // FilterCache.GetEntryLabel: the ?? assignment creates it
                                        // on first use and reuses it on later calls. The
                                        // dictionary is built once and shared by every
                                        // CountMatches call below.
                                        Dictionary<string, EntryItem> entries = DictionaryBuilder.Build<EntryItem, string>(SingletonHolder0052.Invoke(SingletonHolder108.Invoke(form)), FilterCache.GetEntryLabel ?? (FilterCache.GetEntryLabel = new System.Func<EntryItem, string>(FilterCache.Default.GetEntryCaptionText)));
                                        // Start and step are stored values, and the bound from
                                        // DuneVault.Invoke is read again on each pass, so it
                                        // follows the collection's current count.
                                        for (int entryIndex = EmbeddedPayload.ReadInt32(44488); entryIndex < DuneVault.Invoke(Presenter.Entries); entryIndex += EmbeddedPayload.ReadInt32(44512))
                                        {
                                            EntryRoot entry = SingletonHolder962.Invoke(Presenter.Entries, entryIndex);
                                            // Only enabled entries whose Kind equals the stored
                                            // value are scanned; any other entry adds no log line
                                            // and no matches.
                                            if ((int)entry.Kind == EmbeddedPayload.ReadInt32(44492) && entry.IsEnabled)
                                            {
                                                // One progress line per scanned entry, made by
                                                // formatting its name into a localized template.
                                                splash.SendLogMessage(InstanceHolder1312.Format(Localize(ResourceStrings.GetString(83430), EmbeddedPayload.ReadInt32(44496) != 0), entry.Name));
                                                var items = entry.Items;
                                                for (int itemIndex = EmbeddedPayload.ReadInt32(44500); itemIndex < StaticSelfHolder048.Invoke(items); itemIndex += EmbeddedPayload.ReadInt32(44508))
                                                {
                                                    LibraryItem item = Marker031.Invoke(items, itemIndex);
                                                    if (item.IsEnabled)
                                                    {
                                                        // Disabled items are skipped without counting. Only
                                                        // counts above the stored threshold are kept; items
                                                        // at or below it leave nothing in matches.
                                                        int count = item.CountMatches(entries);
                                                        if (count > EmbeddedPayload.ReadInt32(44504))
                                                        {
                                                            SingletonHolder1223.Invoke(matches, (item, count));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                finally
                                {
                                    // Runs whether scanning succeeded or threw, so the splash
                                    // never outlives the scan.
                                    if (splash != null)
                                    {
                                        SingletonHolder0096.Invoke(splash);
                                    }
                                }
                            }
                            // Sums the count of every pair via the cached FilterCache.GetPairIndex
                            // delegate; an empty list sums to 0. Only a total above the stored
                            // value leads to the grouped report.
                            if (matches.Sum(FilterCache.GetPairIndex ?? (FilterCache.GetPairIndex = new System.Func<(LibraryItem, int), int>(FilterCache.Default.GetPairCount))) > EmbeddedPayload.ReadInt32(44516))
                            {
                                // Groups pairs by the EntryRoot returned by GetPairFirst. GroupBy
                                // is deferred, so the grouping is computed when enumerated below
                                // and again when ElementAt is called.
                                var groups = matches.GroupBy(FilterCache.GetPairItem ?? (FilterCache.GetPairItem = new System.Func<(LibraryItem, int), EntryRoot>(FilterCache.Default.GetPairFirst)));
                                System.Text.StringBuilder message;
                                message = StringBuilderFactory.Create();
                                {
                                    // The enumerator is obtained and advanced through helper
                                    // calls; the finally hands it to SingletonHolder0096 even if
                                    // building a line throws.
                                    var enumerator = SingletonHolder0374.Invoke(groups);
                                    try
                                    {
                                        while (SingletonHolder11810.Invoke(enumerator))
                                        {
                                            var group = EnumeratorCurrent.Invoke(enumerator);
                                            {
                                                MainForm2.FirstCaptionContext context;
                                                // A fresh context per group holds the group key in
                                                // Source, and its BuildFirstCaption method is the
                                                // projection applied to each pair of that group.
                                                context = new MainForm2.FirstCaptionContext();
                                                context.Source = GroupingKey.Invoke(group);
                                                {
                                                    var pairs = group.ToList();
                                                    string line;
                                                    // Each line is a localized template filled with the
                                                    // entry name and the captions of its pairs joined by
                                                    // a separator string.
                                                    line = SingletonHolder1404.Format(Localize(ResourceStrings.GetString(83503), EmbeddedPayload.ReadInt32(44520) != 0), context.Source.Name, MessageFormatter.Join(ResourceStrings.GetString(6999), pairs.Select(context.BuildFirstCaption)));
                                                    // The line is wrapped in one more format and added
                                                    // to the shared builder, giving one block of text
                                                    // per group.
                                                    SingletonHolder872.Invoke(message, InstanceHolder1312.Format(ResourceStrings.GetString(83550), line));
                                                }
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        if (enumerator != null)
                                        {
                                            SingletonHolder0096.Invoke(enumerator);
                                        }
                                    }
                                }
                                DialogResult result;
                                // All group lines are shown in one message box; the button and
                                // icon kinds are stored values cast to the WinForms enums.
                                result = InstanceHolder1263.Show(InstanceHolder1045.Invoke(message), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(44524) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(44528), (MessageBoxIcon)EmbeddedPayload.ReadInt32(44532));
                                // Opens the key of the group at the stored index; ElementAt throws
                                // if that index is outside the groups, and the catch below then
                                // reports it.
                                Presenter.OpenEntry(form, GroupingKey.Invoke(groups.ElementAt(EmbeddedPayload.ReadInt32(44536))));
                            }
                            else
                            {
                                // Shown when the total stays at or below the threshold; no entry
                                // is opened on this path.
                                InstanceHolder1263.Show(ResourceStrings.GetString(83565), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(44540) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(44544), (MessageBoxIcon)EmbeddedPayload.ReadInt32(44548));
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // Exceptions from dictionary building, scanning, grouping or the
                            // dialogs end here: they are logged with a fixed text and the
                            // formatted details are shown to the user.
                            Presenter.LogError(ex, ResourceStrings.GetString(83614));
                            DialogResult errorResult;
                            errorResult = InstanceHolder1263.Show(ExceptionFormatter.Invoke(ex), Localize(ResourceStrings.GetString(83713), EmbeddedPayload.ReadInt32(44552) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(44556), (MessageBoxIcon)EmbeddedPayload.ReadInt32(44560));
                        }
                    }
                }
                finally
                {
                    // Reached on every path out of the try, including when the check did not run,
                    // so the form is released each time.
                    if (form != null)
                    {
                        SingletonHolder0096.Invoke(form);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same match scan as RunBatchCheck for a single entry. The Kind and IsEnabled
        /// test comes before any form is created, so a non-matching entry returns with no UI at
        /// all.
        /// </summary>
        private void ValidateRow(EntryRoot entry, DevExpress.Spreadsheet.CellRange range)
        {
            {
                // The context holds the entry in Source; its BuildSecondCaption method later
                // projects each pair for the message.
                var context = new MainForm2.RowContext();
                context.Source = entry;
                if ((int)context.Source.Kind == EmbeddedPayload.ReadInt32(44564) && context.Source.IsEnabled)
                {
                    {
                        SpreadsheetMainForm newForm;
                        newForm = new SpreadsheetMainForm();
                        {
                            // Unlike the batch check, the text passed to the new form includes the
                            // entry name.
                            StateHolder046.Invoke(newForm, InstanceHolder1312.Format(Localize(ResourceStrings.GetString(83780), EmbeddedPayload.ReadInt32(44568) != 0), context.Source.Name));
                            RangeAssigner.Invoke(newForm, range);
                        }
                        var form = newForm;
                        try
                        {
                            // Same gate as the batch check: any other result skips the scan and
                            // only releases the form.
                            if ((int)SingletonHolder1114.Invoke(form, this) == EmbeddedPayload.ReadInt32(44572))
                            {
                                try
                                {
                                    List<(LibraryItem, int)> matches;
                                    matches = SingletonHolder132.Create();
                                    {
                                        SplashScreenController splash;
                                        splash = new SplashScreenController();
                                        try
                                        {
                                            splash.TryInitializeSplash();
                                            // The single progress line is sent once, before the
                                            // dictionary is built.
                                            splash.SendLogMessage(InstanceHolder1312.Format(Localize(ResourceStrings.GetString(83430), EmbeddedPayload.ReadInt32(44576) != 0), context.Source.Name));
                                            // Same keying as the batch check, but through the
                                            // separately cached FilterCache.GetEntryCaption
                                            // delegate.
                                            Dictionary<string, EntryItem> entries = DictionaryBuilder.Build<EntryItem, string>(SingletonHolder0052.Invoke(SingletonHolder108.Invoke(form)), FilterCache.GetEntryCaption ?? (FilterCache.GetEntryCaption = new System.Func<EntryItem, string>(FilterCache.Default.GetEntryDisplay)));
                                            var items = context.Source.Items;
                                            // Only this entry's items are scanned; the enabled
                                            // test and threshold test match the batch loop.
                                            for (int itemIndex = EmbeddedPayload.ReadInt32(44580); itemIndex < StaticSelfHolder048.Invoke(items); itemIndex += EmbeddedPayload.ReadInt32(44588))
                                            {
                                                LibraryItem item = Marker031.Invoke(items, itemIndex);
                                                if (item.IsEnabled)
                                                {
                                                    int count = item.CountMatches(entries);
                                                    if (count > EmbeddedPayload.ReadInt32(44584))
                                                    {
                                                        SingletonHolder1223.Invoke(matches, (item, count));
                                                    }
                                                }
                                            }
                                        }
                                        finally
                                        {
                                            if (splash != null)
                                            {
                                                SingletonHolder0096.Invoke(splash);
                                            }
                                        }
                                    }
                                    // No grouping is needed here: every pair belongs to this
                                    // entry, so one message lists them all.
                                    if (matches.Sum(FilterCache.GetPairOrder ?? (FilterCache.GetPairOrder = new System.Func<(LibraryItem, int), int>(FilterCache.Default.GetPairNumber))) > EmbeddedPayload.ReadInt32(44592))
                                    {
                                        InstanceHolder1263.Show(SingletonHolder1404.Format(Localize(ResourceStrings.GetString(83503), EmbeddedPayload.ReadInt32(44596) != 0), context.Source.Name, MessageFormatter.Join(ResourceStrings.GetString(6999), matches.Select(context.BuildSecondCaption))), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(44600) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(44604), (MessageBoxIcon)EmbeddedPayload.ReadInt32(44608));
                                        // Opens the validated entry itself rather than a group
                                        // key.
                                        Presenter.OpenEntry(form, context.Source);
                                    }
                                    else
                                    {
                                        // The no-match message names the entry.
                                        InstanceHolder1263.Show(InstanceHolder1312.Format(Localize(ResourceStrings.GetString(83845), EmbeddedPayload.ReadInt32(44612) != 0), context.Source.Name), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(44616) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(44620), (MessageBoxIcon)EmbeddedPayload.ReadInt32(44624));
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    // The log text is built from a fixed string and the entry
                                    // name.
                                    Presenter.LogError(ex, SingletonHolder0885.Create(ResourceStrings.GetString(83890), context.Source.Name));
                                    DialogResult errorResult;
                                    errorResult = InstanceHolder1263.Show(ExceptionFormatter.Invoke(ex), Localize(ResourceStrings.GetString(83713), EmbeddedPayload.ReadInt32(44628) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(44632), (MessageBoxIcon)EmbeddedPayload.ReadInt32(44636));
                                }
                            }
                        }
                        finally
                        {
                            // Runs on every path out of the try, so the form is released whether
                            // or not the check ran or failed.
                            if (form != null)
                            {
                                SingletonHolder0096.Invoke(form);
                            }
                        }
                    }
                }
            }
        }

    }

}
