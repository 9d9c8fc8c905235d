/*
 * Event handlers and helpers on the main ribbon form that link spreadsheet ranges to records in
 * pageTree. A column-letter picker edits a column index. A range export copies per-row layers from
 * the current sheet's record into a cloned record and shows it as a report. A range import turns
 * the range into segments, then cuts, then a new named record added through Presenter. Other
 * methods refresh or locate tree nodes, show a record's cells behind a splash screen, and return
 * the single usable selected range from clipboardState's spreadsheet. Every modal form opened here
 * is disposed in a finally block, so early returns still release it.
 */
namespace App
{
    public sealed partial class MainForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Offers a list of letters for the column index held in args and writes the chosen one
        /// back as an index. The index is shown as the character (index + offset A), and a chosen
        /// character c maps back to (c - offset B). When the two stored offsets are equal, picking
        /// the preset letter again returns the original index.
        /// </summary>
        private void ParseColumnKey(object sender, ColumnIndexCancelEventArgs args)
        {
            System.Collections.Generic.List<char> letters = InstanceHolder0634.Create();
            char letter;
            // Builds the candidate characters from a stored start to a stored end, inclusive,
            // moving by a stored step. The loop compares the char against an int bound.
            for (letter = (char)EmbeddedPayload.ReadInt32(43220); letter <= EmbeddedPayload.ReadInt32(43228); letter = (char)(letter + EmbeddedPayload.ReadInt32(43224))) {
                ListAdder.Invoke(letters, letter);
            }
            ComboLookupForm form = new ComboLookupForm();
            StateHolder046.Invoke(form, Localize(ResourceStrings.GetString(16411), EmbeddedPayload.ReadInt32(43232) != 0));
            Holder097.Invoke(form, EmbeddedPayload.ReadInt32(43236) != 0);
            SingletonHolder1319.Invoke(form, Localize(ResourceStrings.GetString(78544), EmbeddedPayload.ReadInt32(43240) != 0));
            // Boxes the preset as a char, so the form's initial value is a character, not the raw
            // index.
            NameBinder.Invoke(form, (object)(char)(InstanceHolder0174.Invoke(args) + EmbeddedPayload.ReadInt32(43244)));
            SingletonHolder1025.Invoke(form, letters);
            ComboLookupForm dialog = form;
            try {
                // Captures the index before the dialog runs, so a choice that maps back to the
                // same index can be detected.
                int originalIndex = InstanceHolder0174.Invoke(args);
                // The dialog result is compared with a stored constant, and the chosen value must
                // be non-null before it is cast to char.
                if ((int)SingletonHolder1114.Invoke(dialog, this) == EmbeddedPayload.ReadInt32(43248) && ObjectToText.Invoke(dialog) != null) {
                    int selectedIndex;
                    IndexSetter.Invoke(args, selectedIndex = (char)ObjectToText.Invoke(dialog) - EmbeddedPayload.ReadInt32(43252));
                    if (selectedIndex == originalIndex) {
                        // Choosing the same column sets the args flag with one stored boolean. A
                        // different column keeps the new index and returns without touching the
                        // flag.
                        SingletonHolder1162.Invoke(args, EmbeddedPayload.ReadInt32(43256) != 0);
                    }
                    return;
                }
                // Reached when the dialog result does not match or nothing was chosen. The flag is
                // set with a second stored boolean.
                SingletonHolder1162.Invoke(args, EmbeddedPayload.ReadInt32(43260) != 0);
            }
            finally {
                if (dialog != null) {
                    SingletonHolder0096.Invoke(dialog);
                }
            }
        }

        /// <summary>
        /// Forwards the selected range unchanged to RunBatchCheck.
        /// </summary>
        private void OnRangeSelected(object sender, DevExpress.Spreadsheet.CellRange range)
        {
            RunBatchCheck(range);
        }

        /// <summary>
        /// Builds a report record from the current sheet record, limited to the rows of the given
        /// range.
        /// </summary>
        private void ExportSheetRange(object sender, CellRangeEventArgs args)
        {
            RecordItem source = (sender as SpreadsheetPanel).CurrentSheetInfo;
            CellItem sourceCell = ArgsRecord.Invoke(args);
            int offset = AlignCellMarker.Invoke(args);
            DevExpress.Spreadsheet.CellRange range = SingletonHolder273.Invoke(args);
            // Works on a clone, so the report's edits to the cell value, layers, offset and rows
            // leave the sheet's own record as it was.
            RecordItem copy = source.Clone(EmbeddedPayload.ReadInt32(43264) != 0);
            copy.Cell.Value = CellEvaluatorFunction.FormatValue((char)EmbeddedPayload.ReadInt32(43268));
            int row = SingletonHolder099.Invoke(range);
            PathLayer layer = default;
            while (row <= InstanceHolder0286.Invoke(range)) {
                // A try-get on the source layers keyed by row. Rows without a layer are skipped,
                // and a clone is stored rather than the source layer itself.
                if (Holder061.Invoke(sourceCell.Layers, row, ref layer)) {
                    SingletonHolder1419.Invoke(copy.Cell.Layers, row, layer.Clone());
                }
                row += EmbeddedPayload.ReadInt32(43272);
            }
            // Shifts the copy's offset back by the amount from args. For example, a source offset
            // of 10 with an args offset of 3 gives 7.
            copy.Offset = source.Offset - offset;
            // Runs on copy.Rows before the header row is written into the same dictionary.
            Holder37.Invoke(copy.Rows);
            System.Collections.Generic.Dictionary<int, string[]> rows = copy.Rows;
            int headerRow = EmbeddedPayload.ReadInt32(43276);
            // Three slots of the header are left blank and three hold localized captions. Every
            // slot index comes from a stored value.
            string[] header = new string[EmbeddedPayload.ReadInt32(43280)];
            header[EmbeddedPayload.ReadInt32(43284)] = "";
            header[EmbeddedPayload.ReadInt32(43288)] = "";
            header[EmbeddedPayload.ReadInt32(43292)] = "";
            header[EmbeddedPayload.ReadInt32(43296)] = Localize(ResourceStrings.GetString(9525), EmbeddedPayload.ReadInt32(43300) != 0);
            header[EmbeddedPayload.ReadInt32(43304)] = Localize(ResourceStrings.GetString(9816), EmbeddedPayload.ReadInt32(43308) != 0);
            header[EmbeddedPayload.ReadInt32(43312)] = Localize(ResourceStrings.GetString(75224), EmbeddedPayload.ReadInt32(43316) != 0);
            FilterCellMarker.Invoke(rows, headerRow, header);
            copy.Name = source.Name;
            copy.Comment = ResourceStrings.GetString(80950);
            RecordItem report = copy;
            CellItem reportCell = copy.Cell;
            // Collects the report arguments: the record, its cell, a stored mode, a title, a query
            // and one cloned default categorizer column.
            int mode = EmbeddedPayload.ReadInt32(43320);
            string title = ResourceStrings.GetString(80973);
            string query = ResourceStrings.GetString(81016);
            System.Collections.Generic.List<ColumnInfo2> columns = Lists.Create();
            InstanceHolder0222.Invoke(columns, ReportCategorizer.Default.Clone());
            ShowReport(report, reportCell, mode, title, query, columns, ResourceStrings.GetString(81101));
        }

        /// <summary>
        /// Converts a range into cuts and a new record, asking first for cutting options and then
        /// for a name. Each failure shows a message and stops before anything is added.
        /// </summary>
        private void ImportRangeData(object sender, CellRangeEventArgs args)
        {
            RecordItem source = (sender as SpreadsheetPanel).CurrentSheetInfo;
            CellItem sourceCell = ArgsRecord.Invoke(args);
            int offset = AlignCellMarker.Invoke(args);
            DevExpress.Spreadsheet.CellRange range = SingletonHolder273.Invoke(args);
            System.Collections.Generic.List<RangeSegment> segments;
            string error;
            // Reads segments from the range's bounds with five stored parameters. A false result
            // carries the text shown to the user.
            if (!CuttingHelper.TryReadSegments(SingletonHolder1402.Invoke(range), SingletonHolder099.Invoke(range), InstanceHolder0286.Invoke(range), EmbeddedPayload.ReadInt32(43324), EmbeddedPayload.ReadInt32(43328), EmbeddedPayload.ReadInt32(43332), EmbeddedPayload.ReadInt32(43336), EmbeddedPayload.ReadInt32(43340), out segments, out error)) {
                InstanceHolder1263.Show(error, Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(43344) != 0), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(43348), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(43352));
                return;
            }
            // An empty segment list gets its own message, the same one shown below when the
            // cutting form yields zero.
            if (SingletonHolder1215.Invoke(segments) == 0) {
                InstanceHolder1263.Show(Localize(ResourceStrings.GetString(81128), EmbeddedPayload.ReadInt32(43356) != 0), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(43360) != 0), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(43364), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(43368));
                return;
            }
            CuttingForm form = new CuttingForm();
            StateHolder046.Invoke(form, ResourceStrings.GetString(75201));
            CuttingForm cutting = form;
            // Declared before the try because both are filled through ref parameters.
            System.Collections.Generic.List<CutResult> cuts = default;
            RecordItem record = default;
            try {
                if ((int)SingletonHolder1114.Invoke(cutting, this) == EmbeddedPayload.ReadInt32(43372)) {
                    if (Marker115.Invoke(InstanceHolder046.Invoke(cutting)) == 0) {
                        InstanceHolder1263.Show(Localize(ResourceStrings.GetString(81128), EmbeddedPayload.ReadInt32(43376) != 0), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(43380) != 0), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(43384), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(43388));
                        return;
                    }
                    // The || short-circuits, so TryBuildRecord runs only after TryBuildCuts
                    // succeeds. Both write any failure text into the same error variable.
                    if (!CuttingHelper.TryBuildCuts(segments, InstanceHolder046.Invoke(cutting), CuttingOption.Invoke(cutting), SingletonHolder274.Invoke(cutting), ref cuts, ref error) || !CuttingHelper.TryBuildRecord(cuts, ref record, ref error)) {
                        InstanceHolder1263.Show(error, Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(43392) != 0), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(43396), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(43400));
                        return;
                    }
                    TextInputDialog3 input = new TextInputDialog3();
                    StateHolder046.Invoke(input, Localize(ResourceStrings.GetString(78012), EmbeddedPayload.ReadInt32(43404) != 0));
                    SingletonHolder0814.Invoke(input, Localize(ResourceStrings.GetString(78075), EmbeddedPayload.ReadInt32(43408) != 0));
                    // The default name joins the source record's name with a resource suffix.
                    TextIdSetter.Invoke(input, SingletonHolder0885.Create(source.Name, ResourceStrings.GetString(81147)));
                    ModalSetter.Invoke(input, Localize(ResourceStrings.GetString(52334), EmbeddedPayload.ReadInt32(43412) != 0));
                    StaticSelfHolder062.Invoke(input, EmbeddedPayload.ReadInt32(43416) != 0);
                    // IsKindG decides which entered names the dialog accepts.
                    input.textValidator = new System.Func<string, bool>(IsKindG);
                    TextInputDialog3 nameDialog = input;
                    try {
                        // Only an accepted name dialog sets the name and comment and adds the
                        // record under pageTree. Cancelling just returns.
                        if ((int)SingletonHolder1114.Invoke(nameDialog, this) == EmbeddedPayload.ReadInt32(43420)) {
                            record.Name = SingletonHolder1264.Invoke(nameDialog);
                            record.Comment = InstanceHolder0515.Invoke(nameDialog);
                            RecordItem added = Presenter.AddRecord((object)pageTree, record);
                        }
                        return;
                    } finally {
                        if (nameDialog != null) {
                            SingletonHolder0096.Invoke(nameDialog);
                        }
                    }
                }
            } finally {
                // Runs on every exit path, including the early returns inside the nested try, so
                // the cutting form is always disposed.
                if (cutting != null) {
                    SingletonHolder0096.Invoke(cutting);
                }
            }
        }

        private void FindTreeNode(object sender, TreeNodeData node)
        {
            // Looks up the pageTree node that matches the given node data.
            DevExpress.XtraTreeList.Nodes.TreeListNode treeNode = TreeListHelper.FindNodeByRecord(pageTree, node);
        }

        private void RefreshNode(object sender, TreeNodeData node)
        {
            // A forced refresh setting, or a local node, takes the direct RefreshNode overload.
            // Any other node goes through Presenter.UpdateNode with three stored flags.
            if (AlignmentLabelsSource.Create().ForceRefresh || node.IsLocal) {
                RefreshNode(node);
                return;
            }
            Presenter.UpdateNode((object)pageTree, node, EmbeddedPayload.ReadInt32(43424) != 0, EmbeddedPayload.ReadInt32(43428) != 0, EmbeddedPayload.ReadInt32(43432) != 0);
        }

        /// <summary>
        /// Selects the item's record in pageTree and shows the path of its cells while a splash
        /// screen reports progress.
        /// </summary>
        public void ShowRecordDetails(ChildItem item)
        {
            try {
                SplashScreenController splash = new SplashScreenController();
                try {
                    splash.TryInitializeSplash();
                    // The log text combines a localized prefix with a value taken from the item.
                    splash.SendLogMessage(InstanceHolder1312.Create(Localize(ResourceStrings.GetString(81180), EmbeddedPayload.ReadInt32(43436) != 0), InstanceHolder1045.Invoke(item)));
                    DevExpress.XtraTreeList.Nodes.TreeListNode node = TreeListHelper.FindNodeByRecord<RecordItem>(pageTree, item.Record);
                    if (node != null) {
                        int selected = NodeSelector.Invoke(pageTree, node);
                    } else {
                        // A record with no tree node shows a message and returns. The finally
                        // still disposes the splash.
                        InstanceHolder1263.Show(InstanceHolder1312.Create(Localize(ResourceStrings.GetString(81223), EmbeddedPayload.ReadInt32(43440) != 0), item.Record.Name), ResourceStrings.GetString(81268), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(43444), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(43448));
                        return;
                    }
                    // Reached only when the node was found and selected.
                    clipboardState.ShowPath(item.Cells);
                } finally {
                    if (splash != null) {
                        SingletonHolder0096.Invoke(splash);
                    }
                }
            } catch (System.Exception ex) {
                // The catch surrounds the splash setup as well, so failures there are also logged
                // and shown through ExceptionFormatter.
                Presenter.LogError(ex, ResourceStrings.GetString(81305));
                InstanceHolder1263.Show(ExceptionFormatter.Invoke(ex), Localize(ResourceStrings.GetString(81346), EmbeddedPayload.ReadInt32(43452) != 0), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(43456), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(43460));
            }
        }

        public void RefreshGrid()
        {
            // Releases the range that clipboardState holds as copied.
            clipboardState.ReleaseCopiedRange();
        }

        /// <summary>
        /// Returns the one selected range usable for range actions, or null.
        /// </summary>
        private DevExpress.Spreadsheet.CellRange GetSelectedRange()
        {
            if (ActiveSheet != null) {
                System.Collections.Generic.IList<DevExpress.Spreadsheet.CellRange> ranges = InstanceHolder02.Invoke(clipboardState.Spreadsheet);
                // No selection, or more ranges than a stored maximum, gives null rather than an
                // arbitrary range.
                if (InstanceHolder0626.Invoke(ranges) == 0 || InstanceHolder0626.Invoke(ranges) > EmbeddedPayload.ReadInt32(43464)) {
                    return null;
                }
                // Takes the range at a stored index of the selection list.
                DevExpress.Spreadsheet.CellRange range = RangeAt.Invoke(ranges, EmbeddedPayload.ReadInt32(43468));
                // Rejects ranges that are too small. One coordinate minus another, plus a stored
                // constant, must reach a stored minimum. With coordinates 12 and 5, for example,
                // the span is 7 plus that constant.
                if (SingletonHolder0793.Invoke(range) - SingletonHolder1342.Invoke(range) + EmbeddedPayload.ReadInt32(43472) < EmbeddedPayload.ReadInt32(43476)) {
                    return null;
                }
                return range;
            }
            // With no active sheet there is nothing to select from, so the result is null.
            return null;
        }
    }
}
