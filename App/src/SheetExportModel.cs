/*
 * Holds a Source string and a list of NodeInfo2 entries that serialize to JSON through
 * QEHelper.ToJson, while the CellEditorView in Settings is kept out of the JSON. The base virtual
 * members either return defaults or throw NotSupportedException, so derived models supply cells
 * and binding items; GetItems caches what CreateItems returns. Static helpers write text, numbers
 * and font styles into spreadsheet cells but skip cells that already hold text. They also build
 * CellItem records whose value kind and label come from ExportPalette.CellAlignments, and collect
 * the operand names of parsed criteria into a dictionary.
 */
using DevExpress.Data.Filtering;
using DevExpress.Spreadsheet;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App
{
    public partial class SheetExportModel
    {
        /// <summary>
        /// Filled on the first GetItems call and returned after that; nothing in this class clears
        /// it, so later changes that CreateItems would make are not seen.
        /// </summary>
        protected IList<BindingInfo> CachedItems;
        private string _Source;
        private List<NodeInfo2> _ItemList;
        /// <summary>
        /// Backs Settings and is read by ResolveCell, so it must be set before ResolveCell runs, or
        /// that method throws NullReferenceException.
        /// </summary>
        protected CellEditorView ExportOptions;

        /// <summary>
        /// Конструктор
        /// </summary>
        public SheetExportModel()
        {
            // Both values start non-null, so Serialize and BuildExport's ItemList.Add work on a
            // freshly built model.
            Source = string.Empty;
            ItemList = new List<NodeInfo2>();
        }

        [JsonProperty("Source")]
        public string Source
        {
            get
            {
                return _Source;
            }
            set
            {
                _Source = value;
            }
        }

        [JsonProperty("ItemList")]
        public List<NodeInfo2> ItemList
        {
            get
            {
                return _ItemList;
            }
            set
            {
                _ItemList = value;
            }
        }

        /// <summary>
        /// The JsonIgnore attribute keeps the view out of the JSON, and only code in the same
        /// assembly can assign it.
        /// </summary>
        [JsonIgnore]
        public CellEditorView Settings
        {
            get { return ExportOptions; }
            internal set { ExportOptions = value; }
        }

        protected static Localizer Localizer
        {
            // Each read calls QEHelper.CreateResources again; EscapeText reaches the localized
            // strings through this property.
            get { return QEHelper.CreateResources(); }
        }

        /// <summary>
        /// Hands the whole model to QEHelper.ToJson; BuildExport returns this string.
        /// </summary>
        public string Serialize()
        {
            return QEHelper.ToJson(this);
        }

        /// <summary>
        /// получить эффект для перетаскивания
        /// </summary>
        public virtual DragDropEffects GetDefaultDragEffect()
        {
            return (DragDropEffects)EmbeddedPayload.GetConstant(3472);
        }

        /// <summary>
        /// The base model always reports failure and gives an empty message.
        /// </summary>
        public virtual bool TryGetFileName(out string errorMessage)
        {
            errorMessage = string.Empty;
            return false;
        }

        /// <summary>
        /// перечень ячеек для заполнения
        /// </summary>
        public virtual IList<Cell> GetCells()
        {
            // The base model has no cells, so a derived model must override this before it is
            // called.
            throw new NotSupportedException();
        }

        /// <summary>
        /// перечень атрибутов документа для заполнения
        /// </summary>
        public virtual IList<BindingInfo> GetItems()
        {
            // Builds the list once and reuses it; if CreateItems returns null, the next call runs
            // CreateItems again.
            if (CachedItems != null)
            {
                return CachedItems;
            }
            else
            {
                return CachedItems = CreateItems();
            }
        }
        protected virtual IList<BindingInfo> CreateItems()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Writes M.GetFileName() into a cell and returns that cell, or null when the target
        /// already has text. Because &amp;&amp; binds tighter than ||, the redirect applies when
        /// FullTitle and Droppable are both set, or when the display type matches and C's column is
        /// within the constant range. In that case the name goes to a fixed column of C's row
        /// instead of C.
        /// </summary>
        protected static Cell ResolveCell(SheetExportModel R, DirectoryEntry M, Cell C)
        {
            Worksheet W = C.Worksheet;
            Cell D;

            if (R.ExportOptions.FullTitle && R.ExportOptions.Droppable || (int)R.ExportOptions.MainDisplayType == EmbeddedPayload.GetConstant(3480) && C.ColumnIndex >= EmbeddedPayload.GetConstant(3484) && C.ColumnIndex <= EmbeddedPayload.GetConstant(3488))
            {
                if ((D = SetCellValue(W.Cells[C.RowIndex, EmbeddedPayload.GetConstant(3492)], M.GetFileName(), EmbeddedPayload.GetConstant(3496) != 0, EmbeddedPayload.GetConstant(3500))) != null)
                {
                    return D;
                }
            }
            else if ((D = SetCellValue(C, M.GetFileName(), EmbeddedPayload.GetConstant(3504) != 0, EmbeddedPayload.GetConstant(3508))) != null)
            {
                return D;
            }
            return null;
        }

        /// <summary>
        /// Returns null without writing when the cell's first text part is non-empty. With picks
        /// SetValue; otherwise the raw Value is assigned and a number format from resources is set.
        /// Each bit of Props independently turns on bold, strikethrough, underline or italic, so
        /// Props 0 leaves the font unchanged.
        /// </summary>
        protected static Cell SetCellValue(Cell C, string DefaultValue, bool With, int Props = 0)
        {
            if (CellExtensions.TryGetCellTextParts(C, out string F, out string G))
            {
                if (!string.IsNullOrEmpty(F))
                {
                    return null;
                }
            }
            if (With)
            {
                C.SetValue(DefaultValue);
            }
            else
            {
                C.Value = DefaultValue;
                C.NumberFormat = ResourceStrings.GetString(10486);
            }
            if ((Props & EmbeddedPayload.GetConstant(3512)) != 0)
            {
                C.Font.Bold = true;
            }
            if ((Props & EmbeddedPayload.GetConstant(3520)) != 0)
            {
                C.Font.Strikethrough = true;
            }
            if ((Props & EmbeddedPayload.GetConstant(3528)) != 0)
            {
                C.Font.UnderlineType = (UnderlineType)EmbeddedPayload.GetConstant(3532);
            }
            if ((Props & EmbeddedPayload.GetConstant(3536)) != 0)
            {
                C.Font.Italic = true;
            }
            return C;
        }

        /// <summary>
        /// Uses the same already-filled guard as SetCellValue but sets no format or font.
        /// </summary>
        protected static Cell SetCellNumber(Cell C, double DefaultValue)
        {
            if (CellExtensions.TryGetCellTextParts(C, out string F, out string G))
            {
                if (!string.IsNullOrEmpty(F))
                {
                    return null;
                }
            }
            C.Value = DefaultValue;
            return C;
        }

        /// <summary>
        /// Acts only when RI.Value is a string equal to one resource string and the cell lies in a
        /// bound range; otherwise it returns null and changes nothing.
        /// </summary>
        protected static Cell ApplyCellInfo(Cell C, CellItem RI)
        {
            string dH = RI.Value as string;
            CellValueBinding B;
            if (dH == null || dH != ResourceStrings.GetString(8252) || !CellExtensions.TryGetRangeSheetInfo(C, out B))
            {
                return null;
            }

            var R = B.Cell;
            // A binding without an item gets one at the binding cell's row and column, with the
            // binding's PrimaryValue as its Kind.
            if (B.Item == null)
            {
                B.Item = new CellItem()
                {
                    RowIndex = R.RowIndex,
                    ColumnIndex = R.ColumnIndex,
                    Kind = B.PrimaryValue,
                    Value = ResourceStrings.GetString(6978)
                };
            }
            var DR = B.Item.GetValueDisplayRange(RI, CellExtensions.IsRangeOnVisibleSheet(C));
            // RI is marked growable before the string is written back into C.
            RI.IsGrowable = true;
            C.SetValue(dH);

            return C;
        }

        #region Document Fabrica
        /// <summary>
        /// Adds one NodeInfo2 per BindingInfo, in list order, and returns the JSON; an empty list
        /// gives an empty ItemList.
        /// </summary>
        public static string BuildExport(string Source, List<BindingInfo> RIL)
        {
            SheetExportModel R = new SheetExportModel() { Source = Source };
            var enumerator = RIL.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    var e = enumerator.Current;
                    NodeInfo2 Roo = new NodeInfo2()
                    {
                        Id = e.CreateFields(),
                        Name = e.GetFileName(),
                        NodeType = e.GetDefaultName()
                    };
                    R.ItemList.Add(Roo);
                }
            }
            finally
            {
                // Runs even when CreateFields, GetFileName or GetDefaultName throws, so the
                // enumerator is always released.
                enumerator.Dispose();
            }
            return R.Serialize();
        }

        /// <summary>
        /// Only Kind is taken from S; position and value come from the arguments.
        /// </summary>
        protected static CellItem CreateCellInfo(CellItem S, int Row, int Column, object Value)
        {
            return new CellItem()
            {
                RowIndex = Row,
                ColumnIndex = Column,
                Value = Value,
                ValueKind = GetValueKind(S.Kind, Column),
                DisplayText = GetCellText(S.Kind, Column)
            };
        }

        /// <summary>
        /// Looks up alignment first by Kind, then by Column; if either key is missing, a default
        /// kind is returned. The alignment is offset by a base constant: offset 0 gives one kind,
        /// offsets 1 and 4 share a second, and any other offset gives a third.
        /// </summary>
        protected static ValueKind GetValueKind(BindingKind Kind, int Column)
        {
            Dictionary<int, CellAlignment> DCD;
            CellAlignment CA;
            if (!ExportPalette.CellAlignments.TryGetValue(Kind, out DCD) || !DCD.TryGetValue(Column, out CA))
            {
                return (ValueKind)EmbeddedPayload.GetConstant(3548);
            }
            switch ((int)CA - EmbeddedPayload.GetConstant(3552))
            {
                case 0:
                    return (ValueKind)EmbeddedPayload.GetConstant(3556);
                case 1:
                case 4:
                    return (ValueKind)EmbeddedPayload.GetConstant(3560);
                default:
                    return (ValueKind)EmbeddedPayload.GetConstant(3564);
            }
        }

        /// <summary>
        /// Uses the same two-level lookup as GetValueKind; a missing entry or an empty label both
        /// give null.
        /// </summary>
        protected static string GetCellText(BindingKind Kind, int Column)
        {
            Dictionary<int, CellAlignment> DI;
            CellAlignment CA;
            if (!ExportPalette.CellAlignments.TryGetValue(Kind, out DI) || !DI.TryGetValue(Column, out CA))
            {
                return null;
            }
            string DCR;
            if (string.IsNullOrEmpty(DCR = ExportPalette.AlignmentLabel(CA)))
            {
                return null;
            }
            return DCR;
        }

        /// <summary>
        /// Localizes S through Localizer.Default, then replaces every occurrence of one resource
        /// string with another.
        /// </summary>
        protected static string EscapeText(string S)
        {
            return Localizer.Default.GetString(S).Replace(ResourceStrings.GetString(6990), ResourceStrings.GetString(6999));
        }
        #endregion

        /// <summary>
        /// ParseCriteria returns an error text, and a non-empty text fails with that message in
        /// Value while P stays untouched. On success, each operand name of each operator is added
        /// with its parsed value. Dictionary.Add throws on a repeated name and keeps the names
        /// already added.
        /// </summary>
        protected static bool TryCollectCriteria(string S, ref Dictionary<string, object> P, out string Value)
        {
            Value = string.Empty;
            List<CriteriaOperator> CO;
            if (!string.IsNullOrEmpty(Value = CriteriaParser.ParseCriteria(S, out CO)))
            {
                return false;
            }

            foreach (CriteriaOperator CriteriaOperator in CO)
            {
                foreach (string itemSource in CriteriaHelper.GetOperandNames(CriteriaOperator))
                {
                    P.Add(itemSource, ParseValue(itemSource));
                }
            }
            return true;
        }

        /// <summary>
        /// Works like TryCollectCriteria but for a single parsed operand.
        /// </summary>
        protected static bool TryCollectOperands(string S, ref Dictionary<string, object> P, out string Value)
        {
            Value = string.Empty;
            CriteriaOperator F;
            if (!string.IsNullOrEmpty(Value = CriteriaParser.ParseOperand(S, out F)))
            {
                return false;
            }
            foreach (var e in CriteriaHelper.GetOperandNames(F))
            {
                P.Add(e, ParseValue(e));
            }
            return true;
        }

        /// <summary>
        /// Null or empty gives null. Two resource names, compared with the constant comparison
        /// mode, give an empty string or a long. Any other name gives the double from
        /// EmbeddedPayload.ReadDouble.
        /// </summary>
        protected static object ParseValue(string Src)
        {
            if (string.IsNullOrEmpty(Src))
            {
                return null;
            }
            else if (string.Equals(Src, ResourceStrings.GetString(10489), (StringComparison)EmbeddedPayload.GetConstant(3568)))
            {
                return string.Empty;
            }
            else if (string.Equals(Src, ResourceStrings.GetString(10494), (StringComparison)EmbeddedPayload.GetConstant(3572)))
            {
                return (long)EmbeddedPayload.GetConstant(3576);
            }
            return EmbeddedPayload.ReadDouble(3580);
        }
    }
}
