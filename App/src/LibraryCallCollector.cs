using System.Collections.Generic;
using DevExpress.Spreadsheet;
using DevExpress.Spreadsheet.Formulas;

namespace App
{
   /// <summary>
   /// Formula visitor that collects each constant in a parsed expression and, if the arguments fit,
   /// exposes them as LibId, LibItemId and Code.
   /// </summary>
   public sealed class LibraryCallCollector : ExpressionVisitor
   {
      private string libId;

      private string libItemId;

      private string code;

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

      public LibraryCallCollector()
      {
      }

      /// <summary>
      /// Every constant expression is appended in visit order, so list positions follow the
      /// argument order in the formula.
      /// </summary>
      public override void Visit(ConstantExpression expression)
      {
         Holder80.Call(InstanceHolder0845.Invoke(this), Holder03.Call(expression));
      }

      /// <summary>
      /// Returns false when there are too few collected values, or when any value in the checked
      /// range fails both tests. Only after that check does it copy the chosen values into the
      /// identifier properties.
      /// </summary>
      public bool IsConstantArguments()
      {
         if (SingletonHolder0426.Call(InstanceHolder0845.Invoke(this)) < EmbeddedPayload.ReadInt32(1208))
         {
            return EmbeddedPayload.ReadInt32(1212) != 0;
         }
         for (int i = EmbeddedPayload.ReadInt32(1216); i < EmbeddedPayload.ReadInt32(1228); i += EmbeddedPayload.ReadInt32(1224))
         {
            // A value passes if either Holder102 or SingletonHolder11010 accepts it; otherwise the
            // method stops and returns at once.
            if (!Holder102.Call(ArgumentAccessor.Call(InstanceHolder0845.Invoke(this), i)))
            {
               if (SingletonHolder11010.Call(ArgumentAccessor.Call(InstanceHolder0845.Invoke(this), i)))
               {
                  continue;
               }
            }
            return EmbeddedPayload.ReadInt32(1220) != 0;
         }
         // The properties are assigned only here, so they stay null until a successful call to
         // this method.
         LibId = GranitePort.Call(ArgumentAccessor.Call(InstanceHolder0845.Invoke(this), EmbeddedPayload.ReadInt32(1232)));
         LibItemId = GranitePort.Call(ArgumentAccessor.Call(InstanceHolder0845.Invoke(this), EmbeddedPayload.ReadInt32(1236)));
         Code = GranitePort.Call(ArgumentAccessor.Call(InstanceHolder0845.Invoke(this), EmbeddedPayload.ReadInt32(1240)));
         return EmbeddedPayload.ReadInt32(1244) != 0;
      }

      public string LibId
      {
         get
         {
            return libId;
         }
         private set
         {
            libId = value;
         }
      }

      public string LibItemId
      {
         get
         {
            return libItemId;
         }
         private set
         {
            libItemId = value;
         }
      }

      public string Code
      {
         get
         {
            return code;
         }
         private set
         {
            code = value;
         }
      }
   }
}
