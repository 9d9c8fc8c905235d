// Stand-in for the DevExpress suite: DevExpress.Data.Controls.ExpressionEditor and DevExpress.DataAccess.UI.ExpressionEditor,
// a plain window that edits a criteria expression over the listed columns and functions.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.Data.Filtering;

namespace DevExpress.Data.Controls.ExpressionEditor
{
    public partial class ColumnInfo
    {
        public string Name { get; set; }
        public string PropertyName { get { return Name; } set { Name = value; } }
        public string DisplayName { get; set; }
        public string Caption { get { return DisplayName; } set { DisplayName = value; } }
        public string Category { get; set; }
        public string CategoryKey { get; set; }
        public string Description { get; set; }
        public Type Type { get; set; }
    }

    // The function's own operator sits on a base class: C# allows no member named like its declaring class.
    public partial class FunctionInfoBase
    {
        public ICustomFunctionOperator FunctionInfo { get; set; }
    }

    public partial class FunctionInfo : FunctionInfoBase
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string DescriptionKey { get; set; }
        public string Category { get; set; }
        public string CategoryKey { get; set; }
        public Type[] ParameterTypes { get; set; }
    }

    public partial class ExpressionEditorContext
    {
        public static ExpressionEditorContext Create() { return new ExpressionEditorContext(); }
        public List<ColumnInfo> Columns { get; } = new List<ColumnInfo>();
        public List<FunctionInfo> Functions { get; } = new List<FunctionInfo>();
    }
}

namespace DevExpress.DataAccess.UI.ExpressionEditor
{
    public partial class ExpressionEditorView : Form
    {
        readonly TextBox expressionBox = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
        readonly ListBox columnList = new ListBox { Dock = DockStyle.Left, Width = 200 };
        readonly ListBox functionList = new ListBox { Dock = DockStyle.Right, Width = 160 };

        public ExpressionEditorView()
        {
            Text = "Expression Editor";
            Size = new Size(720, 420);
            StartPosition = FormStartPosition.CenterParent;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK" };
            ok.Click += (sender, e) => Accept();
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(expressionBox);
            Controls.Add(columnList);
            Controls.Add(functionList);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            columnList.DoubleClick += (sender, e) => Insert(columnList.SelectedItem is ColumnItem column ? "[" + column.Info.Name + "]" : null);
            functionList.DoubleClick += (sender, e) => Insert(functionList.SelectedItem is string function ? function + "()" : null);
        }

        public static ExpressionEditorView LightGray() { return new ExpressionEditorView(); }

        // Shows the editor over the context's columns and functions; on OK the expression is handed back through the ref argument.
        public bool ShowEditor(ref string expression, ExpressionEditorContext context)
        {
            expressionBox.Text = expression ?? string.Empty;
            columnList.Items.Clear();
            foreach (var column in context.Columns)
                columnList.Items.Add(new ColumnItem(column));
            functionList.Items.Clear();
            foreach (var function in context.Functions.Select(f => f.Name).Concat(Enum.GetNames(typeof(FunctionOperatorType)).Skip(2)))
                functionList.Items.Add(function);
            if (ShowDialog() != DialogResult.OK)
                return false;
            expression = expressionBox.Text;
            return true;
        }

        public bool InvokeEditor(ref string expression, ExpressionEditorContext context) { return ShowEditor(ref expression, context); }

        void Insert(string text)
        {
            if (text == null)
                return;
            expressionBox.SelectedText = text;
            expressionBox.Focus();
        }

        void Accept()
        {
            try
            {
                CriteriaOperator.Parse(expressionBox.Text);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        sealed class ColumnItem
        {
            internal ColumnItem(ColumnInfo info) { Info = info; }
            internal readonly ColumnInfo Info;
            public override string ToString() { return string.IsNullOrEmpty(Info.DisplayName) ? Info.Name : Info.DisplayName; }
        }
    }
}
