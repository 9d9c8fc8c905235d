/*
 * Extension methods on DevExpress spreadsheet cells, ranges, worksheets and workbooks that find a
 * CellValueBinding for the owning workbook and read text, links, patch data and alignment-related
 * flags from a cell. Range and sheet lookups both reduce to TryGetWorkbookInfo, and the cell item,
 * style and alignment methods then read the binding's Item, Context or PrimaryValue. The text,
 * link and patch readers all go through TryReadCell, which runs a new FunctionExpressionVisitor
 * over a value derived from the cell and picks entries from the visitor's lists. Many fallback
 * results, thresholds and list indexes are integers read from EmbeddedPayload at fixed offsets, so
 * behaviour depends on that data as well as on the cell.
 */
using DevExpress.Spreadsheet;
using System.Drawing;

namespace App
{
    public static partial class CellExtensions
    {
        /// <summary>
        /// Reaches the workbook from the range through two helper calls and defers to
        /// TryGetWorkbookInfo; cells are passed here too, so every cell-level lookup starts with
        /// this workbook lookup.
        /// </summary>
        public static bool TryGetRangeSheetInfo(this CellRange inRange, out CellValueBinding outBinding)
        {
            return TryGetWorkbookInfo(InstanceHolder1266.Invoke(SingletonHolder1402.Invoke(inRange)), out outBinding);
        }
        public static bool TryGetSheetInfo(this Worksheet inSheet, out CellValueBinding outBinding)
        {
            return TryGetWorkbookInfo(InstanceHolder1266.Invoke(inSheet), out outBinding);
        }
        /// <summary>
        /// outBinding is null whenever the helper's result is not a CellValueBinding, because of
        /// the `as` cast. The boolean result is read from the payload, at a different offset for
        /// the null and non-null cases, so callers that need the binding must check it for null
        /// themselves.
        /// </summary>
        public static bool TryGetWorkbookInfo(this IWorkbook inBook, out CellValueBinding outBinding)
        {
            outBinding = InstanceHolder1374.Invoke(inBook) as CellValueBinding;
            if (outBinding == null)
            {
                return EmbeddedPayload.ReadInt32(105280) != 0;
            }
            return EmbeddedPayload.ReadInt32(105284) != 0;
        }
        /// <summary>
        /// If the workbook lookup fails, outDetails is null and the payload decides the result;
        /// otherwise the result is true only when the binding has a Context and that Context has
        /// non-null Details.
        /// </summary>
        public static bool TryGetRangeStyle(this CellRange inRange, out FileDetails outDetails)
        {
            CellValueBinding binding;
            if (!TryGetWorkbookInfo(InstanceHolder1266.Invoke(SingletonHolder1402.Invoke(inRange)), out binding))
            {
                outDetails = null;
                return EmbeddedPayload.ReadInt32(105288) != 0;
            }
            RecordItem context = binding.Context;
            outDetails = context == null ? null : context.Details;
            return outDetails != null;
        }
        /// <summary>
        /// Success needs a binding with a non-null Item; FindItem then gets two values taken from
        /// the cell and whether the cell's sheet passes IsSheetVisible, and the result is whether
        /// an item was found. Any earlier failure leaves outItem null and falls back to the
        /// payload.
        /// </summary>
        public static bool TryGetCellInfo(this Cell inCell, out CellItem outItem)
        {
            CellValueBinding binding;
            if (TryGetRangeSheetInfo(inCell, out binding))
            {
                if (binding.Item != null)
                {
                    outItem = binding.Item.FindItem(InstanceHolder118.Invoke(inCell), SingletonHolder048.Invoke(inCell), IsSheetVisible(SingletonHolder1402.Invoke(inCell)));
                    return outItem != null;
                }
            }
            outItem = null;
            return EmbeddedPayload.ReadInt32(105292) != 0;
        }
        public static bool TryGetCellText(this Cell inCell, out string outText)
        {
            return CellValueReader.TryGetCellText(inCell, out outText);
        }
        public static bool TryGetCellNumber(this Cell inCell, out double outNumber)
        {
            return CellValueReader.TryGetCellNumber(inCell, out outNumber);
        }
        /// <summary>
        /// This method and the other TryReadCell wrappers differ only in the three payload-derived
        /// flags choosing whether text, link and patch are read, and in which outputs they keep or
        /// repackage.
        /// </summary>
        public static bool TryGetCellTextParts(this Cell inCell, out string outText, out string outLink)
        {
            string linkPart2, linkPart3, patchText, patchPath;
            bool hasCheck;
            return TryReadCell(inCell, EmbeddedPayload.ReadInt32(105296) != 0, EmbeddedPayload.ReadInt32(105300) != 0, EmbeddedPayload.ReadInt32(105304) != 0, out outText, out outLink, out linkPart2, out linkPart3, out patchText, out patchPath, out hasCheck);
        }
        public static bool TryGetCellTextAndLink(this Cell inCell, out string outText, out DrawingMetadata outLink)
        {
            string link, linkPart2, linkPart3, patchText, patchPath;
            bool hasCheck;
            bool result = TryReadCell(inCell, EmbeddedPayload.ReadInt32(105308) != 0, EmbeddedPayload.ReadInt32(105312) != 0, EmbeddedPayload.ReadInt32(105316) != 0, out outText, out link, out linkPart2, out linkPart3, out patchText, out patchPath, out hasCheck);
            // A DrawingMetadata is built from the three link parts only when the
            // SingletonHolder059 test on the first part is false; otherwise outLink is null,
            // whatever the other two parts hold.
            outLink = !SingletonHolder059.Call(link) ? new DrawingMetadata(link, linkPart2, linkPart3) : null;
            return result;
        }
        public static bool TryGetCellTextDetails(this Cell inCell, out string outText, out string outLink, out string outPatchText, out string outPatchPath, out bool outHasCheck)
        {
            string linkPart2, linkPart3;
            return TryReadCell(inCell, EmbeddedPayload.ReadInt32(105320) != 0, EmbeddedPayload.ReadInt32(105324) != 0, EmbeddedPayload.ReadInt32(105328) != 0, out outText, out outLink, out linkPart2, out linkPart3, out outPatchText, out outPatchPath, out outHasCheck);
        }
        public static bool TryGetCellLinkAndComment(this Cell inCell, out string outText, out DrawingMetadata outLink, out LibraryItemKey outKey)
        {
            string link, linkPart2, linkPart3, patchText, patchPath;
            bool hasCheck;
            bool result = TryReadCell(inCell, EmbeddedPayload.ReadInt32(105332) != 0, EmbeddedPayload.ReadInt32(105336) != 0, EmbeddedPayload.ReadInt32(105340) != 0, out outText, out link, out linkPart2, out linkPart3, out patchText, out patchPath, out hasCheck);
            if (SingletonHolder059.Call(link))
            {
                outLink = null;
            }
            else
            {
                outLink = new DrawingMetadata(link, linkPart2, linkPart3);
            }
            // When patchText passes the SingletonHolder059 test the payload decides; otherwise the
            // test result on patchPath, as 0 or 1, is compared with a payload integer. A key is
            // created when either this or the check flag holds.
            bool hasPatch = SingletonHolder059.Call(patchText)
                ? EmbeddedPayload.ReadInt32(105348) != 0
                : (SingletonHolder059.Call(patchPath) ? 1 : 0) == EmbeddedPayload.ReadInt32(105344);
            outKey = hasPatch || hasCheck ? new LibraryItemKey(patchText, patchPath, hasCheck) : null;
            return result;
        }
        /// <summary>
        /// Gated by Marker134, then the visitor walks the cell-derived value. The result comes from
        /// SingletonHolder0224 only when both visitor lists are within payload limits and there is
        /// neither a PatchApplier nor a LibItemNameResult; any failed condition returns the payload
        /// fallback.
        /// </summary>
        public static bool IsCellWithinLimits(this Cell inCell)
        {
            if (!Marker134.Invoke(inCell))
            {
                return EmbeddedPayload.ReadInt32(105352) != 0;
            }
            FunctionExpressionVisitor visitor = new FunctionExpressionVisitor();
            InstanceHolder0386.Invoke(SingletonHolder1233.Invoke(Holder106.Invoke(inCell)), visitor);
            if (DuneRack.Invoke(FunctionListHolder.Invoke(visitor)) <= EmbeddedPayload.ReadInt32(105356))
            {
                if (DuneRack.Invoke(InstanceHolder0514.Invoke(visitor)) <= EmbeddedPayload.ReadInt32(105360))
                {
                    if (PatchApplier.Invoke(visitor) == null && LibItemNameResult.Invoke(visitor) == null)
                    {
                        return SingletonHolder0224.Invoke(visitor) != null;
                    }
                }
            }
            return EmbeddedPayload.ReadInt32(105364) != 0;
        }
        /// <summary>
        /// Each helper receives the color by ref, and the color is read from the cell again before
        /// each call, so every check starts from the cell's value. The first three checks must each
        /// return 0 to continue; the last compares its unsigned result with a payload threshold.
        /// Any nonzero earlier result returns the payload fallback.
        /// </summary>
        public static bool HasNonDefaultColor(this Cell inCell)
        {
            Color color = SingletonHolder10410.Invoke(inCell);
            if (SingletonHolder129.Call(ref color) == 0)
            {
                color = SingletonHolder10410.Invoke(inCell);
                if (SingletonHolder0932.Call(ref color) == 0)
                {
                    color = SingletonHolder10410.Invoke(inCell);
                    if (SingletonHolder0212.Call(ref color) == 0)
                    {
                        color = SingletonHolder10410.Invoke(inCell);
                        return Holder039.Call(ref color) > (uint)EmbeddedPayload.ReadInt32(105368);
                    }
                }
            }
            return EmbeddedPayload.ReadInt32(105372) != 0;
        }
        /// <summary>
        /// The result is a helper comparison between a value derived from the cell and a value from
        /// StaticSelfHolder026.
        /// </summary>
        public static bool HasTextContent(this Cell inCell)
        {
            return SingletonHolder243.Call(KestrelPort.Invoke(Holder48.Invoke(inCell)), StaticSelfHolder026.Call());
        }
        /// <summary>
        /// Every out parameter is assigned before the Marker134 gate, so an early return still
        /// leaves all outputs defined: five strings null and the check flag from the payload. Each
        /// part keeps its own found flag, and these flags are combined at the end.
        /// </summary>
        private static bool TryReadCell(this Cell inCell, bool inReadText, bool inReadLink, bool inReadPatch, out string outText, out string outLink, out string outLinkPart2, out string outLinkPart3, out string outPatchText, out string outPatchPath, out bool outHasCheck)
        {
            outText = null;
            outLink = null;
            outLinkPart2 = null;
            outLinkPart3 = null;
            outPatchText = null;
            outPatchPath = null;
            outHasCheck = EmbeddedPayload.ReadInt32(105376) != 0;
            if (!Marker134.Invoke(inCell))
            {
                return EmbeddedPayload.ReadInt32(105380) != 0;
            }
            FunctionExpressionVisitor visitor = new FunctionExpressionVisitor();
            InstanceHolder0386.Invoke(SingletonHolder1233.Invoke(Holder106.Invoke(inCell)), visitor);
            bool hasText = EmbeddedPayload.ReadInt32(105384) != 0;
            if (inReadText)
            {
                // Text is taken only when the function list has more entries than the payload
                // threshold and the entry checked with SingletonHolder059 fails that test. The
                // entry tested and the entry returned use indexes from separate payload offsets.
                if (DuneRack.Invoke(FunctionListHolder.Invoke(visitor)) > EmbeddedPayload.ReadInt32(105388))
                {
                    if (!SingletonHolder059.Call(InstanceHolder139.Invoke(FunctionListHolder.Invoke(visitor), EmbeddedPayload.ReadInt32(105392))))
                    {
                        outText = InstanceHolder139.Invoke(FunctionListHolder.Invoke(visitor), EmbeddedPayload.ReadInt32(105396));
                        hasText = EmbeddedPayload.ReadInt32(105400) != 0;
                    }
                }
            }
            bool hasLink = EmbeddedPayload.ReadInt32(105404) != 0;
            if (inReadLink)
            {
                // Each link part is read only after checking that the list is long enough for it,
                // so the indexing stays in range. A list long enough for the first part but not
                // the second leaves outLinkPart2 and outLinkPart3 null.
                if (DuneRack.Invoke(InstanceHolder0514.Invoke(visitor)) >= EmbeddedPayload.ReadInt32(105408))
                {
                    outLink = InstanceHolder139.Invoke(InstanceHolder0514.Invoke(visitor), EmbeddedPayload.ReadInt32(105412));
                    // hasLink depends only on the first part: its SingletonHolder059 result, as 0
                    // or 1, is compared with a payload integer.
                    hasLink = (SingletonHolder059.Call(outLink) ? 1 : 0) == EmbeddedPayload.ReadInt32(105416);
                    if (DuneRack.Invoke(InstanceHolder0514.Invoke(visitor)) >= EmbeddedPayload.ReadInt32(105420))
                    {
                        outLinkPart2 = InstanceHolder139.Invoke(InstanceHolder0514.Invoke(visitor), EmbeddedPayload.ReadInt32(105424));
                    }
                    if (DuneRack.Invoke(InstanceHolder0514.Invoke(visitor)) >= EmbeddedPayload.ReadInt32(105428))
                    {
                        outLinkPart3 = InstanceHolder139.Invoke(InstanceHolder0514.Invoke(visitor), EmbeddedPayload.ReadInt32(105432));
                    }
                }
            }
            bool hasPatch = EmbeddedPayload.ReadInt32(105436) != 0;
            if (inReadPatch)
            {
                // Patch outputs are filled only when a PatchApplier exists and IsSingleCell is
                // true; a multi-cell one leaves the text and path null and hasPatch false.
                if (PatchApplier.Invoke(visitor) != null)
                {
                    hasPatch = PatchApplier.Invoke(visitor).IsSingleCell();
                    if (hasPatch)
                    {
                        outPatchText = Holder060.Invoke(PatchApplier.Invoke(visitor));
                        outPatchPath = NavigationStack.Invoke(PatchApplier.Invoke(visitor));
                    }
                }
            }
            // When patches are not read, the check flag comes from the payload instead of
            // LibItemNameResult.
            outHasCheck = inReadPatch ? LibItemNameResult.Invoke(visitor) != null : EmbeddedPayload.ReadInt32(105440) != 0;
            // Non-short-circuit OR over flags that are already computed; true if any of the four
            // parts was found.
            return hasText | hasLink | hasPatch | outHasCheck;
        }
        /// <summary>
        /// Visibility is the helper's integer for the sheet compared with one payload value;
        /// IsRangeOnVisibleSheet applies the same test to a range's sheet.
        /// </summary>
        public static bool IsSheetVisible(this Worksheet inSheet)
        {
            return GroupCellMarker.Invoke(inSheet) == EmbeddedPayload.ReadInt32(105444);
        }
        public static bool IsRangeOnVisibleSheet(this CellRange inRange)
        {
            return IsSheetVisible(SingletonHolder1402.Invoke(inRange));
        }
        /// <summary>
        /// Defaults come from the payload before the lookup, so a failed lookup returns them
        /// unchanged. The flag comes from the payload when the sheet is not visible or the kind
        /// equals a payload value; otherwise it compares the cell's SingletonHolder048 value with a
        /// threshold.
        /// </summary>
        public static bool TryGetCellAlignment(this Cell inCell, out RecordItem outContext, out BindingKind outKind, out bool outFlag)
        {
            outContext = null;
            outKind = (BindingKind)EmbeddedPayload.ReadInt32(105448);
            outFlag = EmbeddedPayload.ReadInt32(105452) != 0;
            CellValueBinding binding;
            if (!TryGetRangeSheetInfo(inCell, out binding))
            {
                return EmbeddedPayload.ReadInt32(105456) != 0;
            }
            outContext = binding.Context;
            outKind = binding.PrimaryValue;
            if (!IsRangeOnVisibleSheet(inCell) || (int)outKind == EmbeddedPayload.ReadInt32(105460))
            {
                outFlag = EmbeddedPayload.ReadInt32(105472) != 0;
            }
            else
            {
                outFlag = (SingletonHolder048.Invoke(inCell) > EmbeddedPayload.ReadInt32(105464) ? 1 : 0) == EmbeddedPayload.ReadInt32(105468);
            }
            return EmbeddedPayload.ReadInt32(105476) != 0;
        }
        public static bool TryGetCellVerticalAlignment(this Cell inCell, out RecordItem outContext, out BindingKind outKind, out bool outFlag)
        {
            outContext = null;
            outKind = (BindingKind)EmbeddedPayload.ReadInt32(105480);
            outFlag = EmbeddedPayload.ReadInt32(105484) != 0;
            CellValueBinding binding;
            if (!TryGetRangeSheetInfo(inCell, out binding) || !IsRangeOnVisibleSheet(inCell))
            {
                return EmbeddedPayload.ReadInt32(105488) != 0;
            }
            outContext = binding.Context;
            int index = SingletonHolder048.Invoke(inCell);
            BindingKind kind = outKind = binding.PrimaryValue;
            // The kind is shifted by a payload base, and only offsets 0, 1 and 3 are handled. A
            // kind at base+2, or any other value, reaches the default branch with outFlag still at
            // its initial payload value.
            switch ((int)kind - EmbeddedPayload.ReadInt32(105492))
            {
                case 1:
                    outFlag = (index > EmbeddedPayload.ReadInt32(105496) ? 1 : 0) == EmbeddedPayload.ReadInt32(105500);
                    return (index > EmbeddedPayload.ReadInt32(105504) ? 1 : 0) == EmbeddedPayload.ReadInt32(105508);
                case 0:
                    outFlag = (index > EmbeddedPayload.ReadInt32(105512) ? 1 : 0) == EmbeddedPayload.ReadInt32(105516);
                    return (index > EmbeddedPayload.ReadInt32(105520) ? 1 : 0) == EmbeddedPayload.ReadInt32(105524);
                case 3:
                    outFlag = (index > EmbeddedPayload.ReadInt32(105528) ? 1 : 0) == EmbeddedPayload.ReadInt32(105532);
                    return (index > EmbeddedPayload.ReadInt32(105536) ? 1 : 0) == EmbeddedPayload.ReadInt32(105540);
                default:
                    return EmbeddedPayload.ReadInt32(105544) != 0;
            }
        }
        public static bool TryGetCellHorizontalAlignment(this Cell inCell, out RecordItem outContext, out BindingKind outKind, out bool outFlag)
        {
            outContext = null;
            outKind = (BindingKind)EmbeddedPayload.ReadInt32(105548);
            outFlag = EmbeddedPayload.ReadInt32(105552) != 0;
            CellValueBinding binding;
            if (!TryGetRangeSheetInfo(inCell, out binding))
            {
                return EmbeddedPayload.ReadInt32(105556) != 0;
            }
            outContext = binding.Context;
            bool visible = IsRangeOnVisibleSheet(inCell);
            int index = SingletonHolder048.Invoke(inCell);
            BindingKind kind = outKind = binding.PrimaryValue;
            // Left and Right set the flag from the index only on a visible sheet and return a
            // payload constant; Fill ignores visibility; Center leaves the flag at a payload value
            // and decides the result instead. Other kinds return the default with the initial
            // flag.
            switch (kind)
            {
                case BindingKind.Left:
                    outFlag = visible
                        ? (index > EmbeddedPayload.ReadInt32(105560) ? 1 : 0) == EmbeddedPayload.ReadInt32(105564)
                        : EmbeddedPayload.ReadInt32(105568) != 0;
                    return EmbeddedPayload.ReadInt32(105572) != 0;
                case BindingKind.Right:
                    outFlag = visible
                        ? (index > EmbeddedPayload.ReadInt32(105576) ? 1 : 0) == EmbeddedPayload.ReadInt32(105580)
                        : EmbeddedPayload.ReadInt32(105584) != 0;
                    return EmbeddedPayload.ReadInt32(105588) != 0;
                case BindingKind.Center:
                    outFlag = EmbeddedPayload.ReadInt32(105592) != 0;
                    if (visible)
                    {
                        // For Center on a visible sheet, an index below the first payload
                        // threshold returns a fallback; otherwise the result compares the index
                        // with a second threshold.
                        if (index >= EmbeddedPayload.ReadInt32(105596))
                        {
                            return (index > EmbeddedPayload.ReadInt32(105600) ? 1 : 0) == EmbeddedPayload.ReadInt32(105604);
                        }
                        return EmbeddedPayload.ReadInt32(105608) != 0;
                    }
                    return EmbeddedPayload.ReadInt32(105612) != 0;
                case BindingKind.Fill:
                    outFlag = (index > EmbeddedPayload.ReadInt32(105616) ? 1 : 0) == EmbeddedPayload.ReadInt32(105620);
                    return EmbeddedPayload.ReadInt32(105624) != 0;
                default:
                    return EmbeddedPayload.ReadInt32(105628) != 0;
            }
        }
        /// <summary>
        /// Without a cell item the payload decides; otherwise the helper's count of item.Entries
        /// must exceed a payload threshold.
        /// </summary>
        public static bool HasItemCount(this Cell inCell)
        {
            CellItem item;
            if (!TryGetCellInfo(inCell, out item))
            {
                return EmbeddedPayload.ReadInt32(105632) != 0;
            }
            return SingletonHolder37.Invoke(item.Entries) > EmbeddedPayload.ReadInt32(105636);
        }
        /// <summary>
        /// inMinimum is inclusive: with inMinimum 2, an index of 1 returns the payload fallback and
        /// an index of 2 goes on to the maximum test, whose 0/1 result for index &gt; inMaximum is
        /// compared with a payload integer.
        /// </summary>
        public static bool IsCellWithinBounds(this Cell inCell, int inMinimum, int inMaximum)
        {
            if (SingletonHolder048.Invoke(inCell) >= inMinimum)
            {
                return (SingletonHolder048.Invoke(inCell) > inMaximum ? 1 : 0) == EmbeddedPayload.ReadInt32(105640);
            }
            return EmbeddedPayload.ReadInt32(105644) != 0;
        }
    }
}
