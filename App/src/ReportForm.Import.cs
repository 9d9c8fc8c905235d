/*
 * Runs the form's import actions. ImportReport lets the user edit a copy of the label list in a
 * TreeListEditorForm and loads a Building for each entry. On confirmation it replaces the pages
 * and labels, then rebuilds the summary memo, the filter text and the expression lists.
 * ImportSections edits loadedPages in the same kind of editor and keeps only the ExpressionItem
 * entries. Both methods dispose the editor through a using block, apply changes only when the
 * dialog result equals a value read from EmbeddedPayload, and show any exception in a message box.
 */
namespace App
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;

    public sealed partial class ReportForm : DevExpress.XtraEditors.XtraForm
    {
        private void ImportReport(System.Object sender, System.EventArgs e)
        {
            // The context carries this form as Owner and the editor as Item, so its OnItemClick
            // handler can reach both when the editor raises Adding.
            var context = new ImportContext();
            context.Owner = this;

            var editor = new TreeListEditorForm();
            editor.Text = GetLocalizedText(ResourceStrings.GetString(177556), EmbeddedPayload.ReadInt32(86900) != 0);
            editor.HeaderText = GetLocalizedText(ResourceStrings.GetString(177591), EmbeddedPayload.ReadInt32(86904) != 0);
            editor.Note = GetLocalizedText(ResourceStrings.GetString(177618), EmbeddedPayload.ReadInt32(86908) != 0);
            editor.NoteToolTip = GetLocalizedText(ResourceStrings.GetString(177657), EmbeddedPayload.ReadInt32(86912) != 0);
            editor.EnableEditing = EmbeddedPayload.ReadInt32(86916) != 0;
            editor.EnableReOrder = EmbeddedPayload.ReadInt32(86920) != 0;
            // ToList gives the editor its own copy of the label values, so a cancelled dialog
            // leaves labels untouched.
            editor.BindingList = labels.Values.ToList();
            context.Item = editor;

            // Disposing context.Item here releases the editor on every path out of the block,
            // including after a caught exception.
            using (context.Item)
            {
                context.Item.Adding += context.OnItemClick;

                if ((int)context.Item.ShowDialog(this) == EmbeddedPayload.ReadInt32(86924))
                {
                    try
                    {
                        var formatter = new LineFormatter();
                        // Results are collected into fresh dictionaries and swapped in only after
                        // the loop, so an exception while loading leaves pages and labels as they
                        // were.
                        var newPages = new System.Collections.Generic.Dictionary<System.String, Building>();
                        var newLabels = new System.Collections.Generic.Dictionary<System.String, System.String>();

                        foreach (System.Object item in context.Item.BindingList)
                        {
                            Building building;
                            // Entries that TryLoadBuilding cannot load are skipped without a
                            // message; only loaded buildings with HasError are reported.
                            if (BuildingDialog2.TryLoadBuilding(this, item.ToString(), out building))
                            {
                                // A new GUID per building keeps keys unique, so two entries with
                                // the same label text do not make the Add calls below throw.
                                building.Key = Guid.NewGuid().ToString();

                                if (building.HasError)
                                {
                                    XtraMessageBox.Show(
                                        string.Concat(GetLocalizedText(ResourceStrings.GetString(162882), EmbeddedPayload.ReadInt32(86928) != 0), building.Name),
                                        GetLocalizedText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(86932) != 0),
                                        (MessageBoxButtons)EmbeddedPayload.ReadInt32(86936),
                                        (MessageBoxIcon)EmbeddedPayload.ReadInt32(86940));
                                }
                                else
                                {
                                    // Both dictionaries use the same key, which is what lets the
                                    // summary loop look up labels[page.Key] for every page.
                                    newPages.Add(building.Key, building);
                                    newLabels.Add(building.Key, item.ToString());
                                }
                            }
                        }

                        pages = newPages;
                        labels = newLabels;

                        // firstKey marks the page whose name the summary wraps in extra text; when
                        // it stays empty no page matches, because every key is a GUID string.
                        var firstKey = default(System.String);

                        if (pages.Count > EmbeddedPayload.ReadInt32(86944))
                        {
                            firstKey = pages.ElementAt(EmbeddedPayload.ReadInt32(86948)).Key;
                        }
                        else
                        {
                            firstKey = System.String.Empty;
                        }

                        formatter.counter = EmbeddedPayload.ReadInt32(86952);
                        pages.ToDictionary(DelegateCache.Instance.KeyName, formatter.NextPageName);

                        var summary = new System.Text.StringBuilder();
                        summary.AppendLine(GetLocalizedText(ResourceStrings.GetString(177591), EmbeddedPayload.ReadInt32(86956) != 0));

                        formatter.counter = EmbeddedPayload.ReadInt32(86960);
                        // The counter is reset and then stepped once per page, so it numbers the
                        // summary rows. After the loop it holds the start value plus one step for
                        // each page, and the filter decision below relies on that.
                        foreach (var page in pages)
                        {
                            formatter.counter = formatter.counter + EmbeddedPayload.ReadInt32(86964);

                            // Each row is formatted from the row number, the page name (wrapped
                            // for the first page) and the label text the building was loaded from.
                            summary.AppendFormat(ResourceStrings.GetString(177702), formatter.counter,
                                page.Key == firstKey ? string.Concat(ResourceStrings.GetString(150214), page.Value.Name, ResourceStrings.GetString(60037)) : page.Value.Name,
                                labels[page.Key]);
                        }

                        summary.AppendLine();

                        memoOutput.Text = summary.ToString();

                        var filterText = default(System.String);

                        // The filter box gets the name of a chosen page plus a suffix only when
                        // the final counter passes the threshold; otherwise it is cleared.
                        if (formatter.counter > EmbeddedPayload.ReadInt32(86968))
                        {
                            filterText = string.Concat(pages.ElementAt(EmbeddedPayload.ReadInt32(86972)).Value.Name, ResourceStrings.GetString(177747));
                        }
                        else
                        {
                            filterText = System.String.Empty;
                        }

                        filterEdit.Text = filterText;

                        // All six expression lists are recreated empty, since whatever they held
                        // belonged to the pages that were just replaced.
                        loadedPages = new System.Collections.Generic.List<ExpressionItem>();
                        activeRecords = new System.Collections.Generic.List<ExpressionItem>();
                        addedPages = new System.Collections.Generic.List<ExpressionItem>();
                        matchedItems = new System.Collections.Generic.List<ExpressionItem>();
                        aggregateItems = new System.Collections.Generic.List<ExpressionItem>();
                        archivedPages = new System.Collections.Generic.List<ExpressionItem>();

                        // Called only after pages, labels and the lists are all replaced, so the
                        // refreshed text reflects the new state.
                        RefreshExpressionText();
                    }
                    catch (System.Exception ex)
                    {
                        // If the failure happens after the swap above, the new pages and labels
                        // stay in place and only the message is shown.
                        XtraMessageBox.Show(ex.Message,
                            GetLocalizedText(ResourceStrings.GetString(177762), EmbeddedPayload.ReadInt32(86976) != 0),
                            (MessageBoxButtons)EmbeddedPayload.ReadInt32(86980),
                            (MessageBoxIcon)EmbeddedPayload.ReadInt32(86984));
                    }
                }
            }
        }


        /// <summary>
        /// Passes a fixed resource string to LoadPages.
        /// </summary>
        private void OnImportClick(System.Object sender, System.EventArgs e)
        {
            LoadPages(ResourceStrings.GetString(177801));
        }


        /// <summary>
        /// Same as the import handler but with a different resource string.
        /// </summary>
        private void OnExportClick(System.Object sender, System.EventArgs e)
        {
            LoadPages(ResourceStrings.GetString(177812));
        }


        private void OnShowHelp(System.Object sender, System.EventArgs e)
        {
            // The array size and each slot index come from EmbeddedPayload. string.Concat joins
            // the slots in array order and treats any unfilled slot as empty.
            var parts = new System.String[EmbeddedPayload.ReadInt32(86988)];
            parts[EmbeddedPayload.ReadInt32(86992)] = ResourceStrings.GetString(177821);
            parts[EmbeddedPayload.ReadInt32(86996)] = GetLocalizedText(ResourceStrings.GetString(177832), EmbeddedPayload.ReadInt32(87000) != 0);
            parts[EmbeddedPayload.ReadInt32(87004)] = ResourceStrings.GetString(177853);
            parts[EmbeddedPayload.ReadInt32(87008)] = GetLocalizedText(ResourceStrings.GetString(10499), EmbeddedPayload.ReadInt32(87012) != 0);
            parts[EmbeddedPayload.ReadInt32(87016)] = ResourceStrings.GetString(177864);
            LoadPages(string.Concat(parts));
        }


        private void ImportSections(System.Object sender, System.EventArgs e)
        {
            var context = new PreloadContext();
            context.Owner = this;

            var editor = new TreeListEditorForm();
            editor.Text = GetLocalizedText(ResourceStrings.GetString(177895), EmbeddedPayload.ReadInt32(87020) != 0);
            editor.HeaderText = GetLocalizedText(ResourceStrings.GetString(64449), EmbeddedPayload.ReadInt32(87024) != 0);
            editor.Note = GetLocalizedText(ResourceStrings.GetString(177922), EmbeddedPayload.ReadInt32(87028) != 0);
            editor.NoteToolTip = GetLocalizedText(ResourceStrings.GetString(177959), EmbeddedPayload.ReadInt32(87032) != 0);
            // The editor is bound to the live loadedPages list rather than a copy.
            editor.BindingList = loadedPages;
            context.Item = editor;

            using (context.Item)
            {
                // ExportPrimaryValues supplies the text the editor shows for each item.
                context.Item.ObjectToString = new System.Func<System.Object, System.String>(ExportPrimaryValues);
                // Adding, Editing and Reordering are each routed to a separate handler on the
                // context, which keeps this form as Owner.
                context.Item.Adding += context.OnSaveClick;
                context.Item.Editing += context.OnPrintClick;
                context.Item.Reordering += context.OnCloseClick;

                if ((int)context.Item.ShowDialog(this) == EmbeddedPayload.ReadInt32(87036))
                {
                    try
                    {
                        var sections = new System.Collections.Generic.List<ExpressionItem>();

                        foreach (System.Object item in context.Item.BindingList)
                        {
                            // The as cast drops nulls and anything that is not an ExpressionItem
                            // without reporting it.
                            var section = item as ExpressionItem;
                            if (section != null)
                            {
                                sections.Add(section);
                            }
                        }

                        // The filtered list replaces loadedPages before the expression text is
                        // refreshed from it.
                        loadedPages = sections;
                        RefreshExpressionText();
                    }
                    catch (System.Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message,
                            GetLocalizedText(ResourceStrings.GetString(177762), EmbeddedPayload.ReadInt32(87040) != 0),
                            (MessageBoxButtons)EmbeddedPayload.ReadInt32(87044),
                            (MessageBoxIcon)EmbeddedPayload.ReadInt32(87048));
                    }
                }
            }
        }
    }
}
