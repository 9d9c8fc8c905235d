using System;
using System.Collections.Generic;
using System.Linq;

namespace App
{
    /// <summary>
    /// Something that can be dragged onto a sheet cell and bound to it. It travels as a NodeInfo2:
    /// a type name (GetDefaultName), an id array (CreateFields) and a display name (GetFileName).
    /// Each kind writes its ids at the positions its reader takes them from.
    /// </summary>
    public partial class BindingInfo
    {
        public virtual string[] CreateFields()
        {
            return new string[0];
        }

        public virtual string GetFileName()
        {
            return string.Empty;
        }

        public virtual string GetDefaultName()
        {
            return GetType().Name;
        }

        public string ToDisplayText()
        {
            return GetFileName();
        }

        /// <summary>
        /// The keys the item is found by.
        /// </summary>
        public virtual IEnumerable<string> GetKeys()
        {
            return CreateFields();
        }

        /// <summary>
        /// An id array with each value at its position.
        /// </summary>
        protected static string[] Fields(params KeyValuePair<int, string>[] values)
        {
            string[] fields = new string[values.Max(pair => pair.Key) + 1];
            foreach (KeyValuePair<int, string> pair in values)
            {
                fields[pair.Key] = pair.Value;
            }
            return fields;
        }

        protected static KeyValuePair<int, string> At(int position, string value)
        {
            return new KeyValuePair<int, string>(position, value);
        }
    }

    /// <summary>
    /// How a bound cell shows its item, and the report layouts a binding can produce.
    /// </summary>
    public enum BindingKind
    {
        Value,
        Text,
        Formula,
        FormulaValue,
        Reference,
        Link,
        Copy,
        Move,
        Left,
        Right,
        Center,
        Fill,
        Year,
        Company,
        Project,
        MultiCompany,
        MultiProject,
        SubtotalDetail,
        SubtotalDetailVn,
        QuantityDetail,
        RateDetail,
    }

    /// <summary>
    /// A field of a library table, bound to a cell with its text and formula; the rules of the
    /// field are kept by the binder.
    /// </summary>
    public partial class CellItem2 : BindingInfo
    {
        private string text;
        private string formula;

        public string Code { get; set; }

        public string Name { get; set; }

        public string Kind { get; set; }

        public string SheetKey { get; set; }

        public string PageKey { get; set; }

        public string Caption { get; set; }

        public string Format { get; set; }

        public string TableName { get; set; }

        public string FieldName { get; set; }

        public string GetKind()
        {
            return Kind;
        }

        public string GetName()
        {
            return Name;
        }

        public string GetTableName()
        {
            return TableName;
        }

        public string GetText()
        {
            return text;
        }

        public void SetText(string value)
        {
            text = value;
        }

        public string GetFormula()
        {
            return formula;
        }

        public void SetFormula(string value)
        {
            formula = value;
        }

        /// <summary>
        /// Code, name and table, where the cell binder reads them.
        /// </summary>
        public override string[] CreateFields()
        {
            return Fields(At(EmbeddedPayload.ReadInt32(4288), Code), At(EmbeddedPayload.ReadInt32(4292), Name), At(EmbeddedPayload.ReadInt32(4296), TableName ?? SheetKey));
        }

        public override string GetFileName()
        {
            return Name;
        }

        public override string GetDefaultName()
        {
            return ResourceStrings.GetString(10757);
        }
    }

    /// <summary>
    /// A row of the item picker: a library record with its codes and the parts a drop writes.
    /// </summary>
    public partial class GridRowItem : BindingInfo
    {
        public string Id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public string Category { get; set; }

        public string Type { get; set; }

        public string OrgName { get; set; }

        public string Header { get; set; }

        public string Content { get; set; }

        public string Component { get; set; }

        public string Description { get; set; }

        public string Prefix { get; set; }

        public string Number { get; set; }

        public string Tag { get; set; }

        public string Spec { get; set; }

        public string Offset { get; set; }

        public string Part1 { get; set; }

        public string Part2 { get; set; }

        public string Part3 { get; set; }

        /// <summary>
        /// Type, organisation and name, where the cell drop target reads them.
        /// </summary>
        public override string[] CreateFields()
        {
            return Fields(At(EmbeddedPayload.ReadInt32(4992), Type), At(EmbeddedPayload.ReadInt32(4996), OrgName), At(EmbeddedPayload.ReadInt32(5000), Name));
        }

        public override string GetFileName()
        {
            return Name;
        }

        public override string GetDefaultName()
        {
            return ResourceStrings.GetString(11077);
        }

        public override IEnumerable<string> GetKeys()
        {
            return new[] { Code, Name };
        }
    }

    /// <summary>
    /// A row of the search grid (warehouse, storage type, material, delivery) or a drawing-list
    /// source with its script.
    /// </summary>
    public partial class ListItemSource : BindingInfo
    {
        public string LGNUM { get; set; }

        public string LGTYP { get; set; }

        public string MATNR { get; set; }

        public string VBELN { get; set; }

        public string Content { get; set; }

        public string Script { get; set; }

        public string Parameters { get; set; }

        /// <summary>
        /// Field, default value and relation, where the sheet export reads them.
        /// </summary>
        public override string[] CreateFields()
        {
            return Fields(At(EmbeddedPayload.ReadInt32(5496), MATNR), At(EmbeddedPayload.ReadInt32(5500), LGNUM), At(EmbeddedPayload.ReadInt32(5504), VBELN));
        }

        public override string GetFileName()
        {
            return MATNR;
        }

        public override string GetDefaultName()
        {
            return ResourceStrings.GetString(11125);
        }
    }

    /// <summary>
    /// One rule of a field: its name, caption, formula, condition and limits. A limit is a number
    /// or, while it is still text with placeholders, that text.
    /// </summary>
    public partial class CellRule : IValueSource
    {
        private string name;
        private string formula;
        private string condition;
        private double minValue;
        private double maxValue;
        private string minText;
        private string maxText;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Caption { get; set; }

        public string Category { get; set; }

        public string Expression { get; set; }

        public string Format { get; set; }

        public string DataType { get; set; }

        public string Source { get; set; }

        public int Length { get; set; }

        public int Precision { get; set; }

        public int Order { get; set; }

        public RowKey GroupKey { get; set; }

        public string GetName()
        {
            return name;
        }

        public void SetName(string value)
        {
            name = value;
        }

        public string GetFormula()
        {
            return formula;
        }

        public void SetFormula(string value)
        {
            formula = value;
        }

        public string GetCondition()
        {
            return condition;
        }

        public void SetCondition(string value)
        {
            condition = value;
        }

        public void SetDataType(string value)
        {
            DataType = value;
        }

        public void SetWidth(int value)
        {
            Length = value;
        }

        public void SetFormat(string value)
        {
            Format = value;
        }

        public void SetSource(string value)
        {
            Source = value;
        }

        public void SetMinValue(double value)
        {
            minValue = value;
        }

        public void SetMaxValue(double value)
        {
            maxValue = value;
        }

        public void SetMinText(string value)
        {
            minText = value;
        }

        public void SetMaxText(string value)
        {
            maxText = value;
        }

        public object GetMinValue()
        {
            return string.IsNullOrEmpty(minText) ? (object)minValue : minText;
        }

        public object GetMaxValue()
        {
            return string.IsNullOrEmpty(maxText) ? (object)maxValue : maxText;
        }
    }

    /// <summary>
    /// Groups of field rules; rules are listed group by group in this order.
    /// </summary>
    public enum RowKey
    {
    }

    /// <summary>
    /// Types a drawing can be given.
    /// </summary>
    public enum RuleKind
    {
    }
}
