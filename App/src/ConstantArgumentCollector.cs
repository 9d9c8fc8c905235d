using System.Collections.Generic;
using DevExpress.Spreadsheet;
using DevExpress.Spreadsheet.Formulas;

namespace App
{
   /// <summary>
   /// Formula visitor that only collects every constant value of an expression, in visit order.
   /// </summary>
   public sealed class ConstantArgumentCollector : ExpressionVisitor
   {
      private List<CellValue> prmsList = new List<CellValue>();

      public List<CellValue> PrmsList
      {
         get
         {
            return prmsList;
         }
         private set
         {
            prmsList = value;
         }
      }

      /// <summary>
      /// Appends the value of each constant node, so nested calls contribute their constants to the
      /// same list.
      /// </summary>
      public override void Visit(ConstantExpression expression)
      {
         Holder80.Call(InstanceHolder0264.Invoke(this), Holder03.Call(expression));
      }
   }
}
