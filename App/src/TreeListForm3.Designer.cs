using System.Linq;

namespace App
{
    public sealed partial class TreeListForm3 : DevExpress.XtraEditors.XtraForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Collections.Generic.List<string> GetFilteredNodeNames()
        {
            return this.fieldTree.FindNodes(IsDataNode)
                       .Select(GetDataNodeName)
                       .ToList();
        }

        public static bool EditExpression(ref string condition)
        {
            var eC = QS.RadReport.Utils.CommonMethodUni.CreateExpressionEditorContext();

            System.Reflection.PropertyInfo[] columnNames = typeof(DimensionX.Entity.Report.RptRowDetails).GetProperties();

            for (int rr = 0; rr < columnNames.Length; rr++)
            {
                var columnName = columnNames[rr];

                DevExpress.Data.Controls.ExpressionEditor.ColumnInfo colInfo = new DevExpress.Data.Controls.ExpressionEditor.ColumnInfo();
                colInfo.Name = columnName.Name;
                colInfo.Caption = (columnName.GetCustomAttributes(typeof(System.ComponentModel.DisplayNameAttribute), true).ElementAt(0) as System.ComponentModel.DisplayNameAttribute).DisplayName;
                colInfo.Category = (columnName.GetCustomAttributes(typeof(System.ComponentModel.CategoryAttribute), true).ElementAt(0) as System.ComponentModel.CategoryAttribute).Category;
                colInfo.Description = (columnName.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), true).ElementAt(0) as System.ComponentModel.DescriptionAttribute).Description;

                DevExpress.Data.Controls.ExpressionEditor.ColumnInfo[] infos = new DevExpress.Data.Controls.ExpressionEditor.ColumnInfo[1] { colInfo };

                eC.Columns.Add(infos[0]);
            }

            using (DevExpress.DataAccess.UI.ExpressionEditor.ExpressionEditorView eV = new DevExpress.DataAccess.UI.ExpressionEditor.ExpressionEditorView())
            {
                return eV.InvokeEditor(ref condition, eC);
            }
        }
    }
}
