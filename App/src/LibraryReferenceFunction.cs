using System.Collections.Generic;
using System.Globalization;
using DevExpress.Spreadsheet.Functions;

namespace App
{
   /// <summary>
   /// Spreadsheet function that returns a reference to a library item's document, found by library
   /// id and item id.
   /// </summary>
   public sealed class LibraryReferenceFunction : ICustomFunction, IFunction
   {
      protected readonly ParameterInfo[] parameterInfos;

      protected readonly string instanceName = BirchCache.Invoke();

      public LibraryReferenceFunction()
      {
         ParameterInfo[] array = new ParameterInfo[EmbeddedPayload.ReadInt32(1180)];
         array[EmbeddedPayload.ReadInt32(1184)] = new ParameterInfo((ParameterType)EmbeddedPayload.ReadInt32(1188), (ParameterAttributes)EmbeddedPayload.ReadInt32(1192));
         array[EmbeddedPayload.ReadInt32(1196)] = new ParameterInfo((ParameterType)EmbeddedPayload.ReadInt32(1200), (ParameterAttributes)EmbeddedPayload.ReadInt32(1204));
         parameterInfos = array;
      }

      private static readonly string functionName = ResourceStrings.GetString(8819);

      public static string FunctionName => functionName;

      public string Name => instanceName;

      public string GetName(CultureInfo culture)
      {
         return instanceName;
      }

      public ParameterType ReturnType => (ParameterType)EmbeddedPayload.ReadInt32(1152);

      public ParameterInfo[] Parameters => parameterInfos;

      public bool Volatile => EmbeddedPayload.ReadInt32(1156) != 0;

      public ParameterValue Evaluate(IList<ParameterValue> parameters, EvaluationContext context)
      {
         string libId, libItemId;
         // Both identifier arguments are checked and assigned inside one short-circuit condition,
         // so they are only set when every earlier check passes.
         if (SingletonHolder1432.Call(parameters) < EmbeddedPayload.ReadInt32(1160) || (!Marker117.Call(InstanceHolder1193.Call(parameters, EmbeddedPayload.ReadInt32(1164))) || (SingletonHolder059.Invoke(libId = InstanceHolder047.Call(InstanceHolder1193.Call(parameters, EmbeddedPayload.ReadInt32(1168)))) || (!Marker117.Call(InstanceHolder1193.Call(parameters, EmbeddedPayload.ReadInt32(1172))) || SingletonHolder059.Invoke(libItemId = InstanceHolder047.Call(InstanceHolder1193.Call(parameters, EmbeddedPayload.ReadInt32(1176))))))))
         {
            return ParameterValue.ErrorInvalidValueInFunction;
         }
         DocumentInfo document = default;
         // An unknown library, a missing Source, or an item id that can't be resolved gives a #REF
         // error, not an invalid-value error.
         if (!InstanceHolder007.Invoke().TryGetEntry(libId, out EntryRoot entry) || ((object)entry.Source == null || !LookupHolder.Call(InstanceHolder0876.Call(entry.Source), libItemId, ref document)))
         {
            return ParameterValue.ErrorReference;
         }
         return InstanceHolder0406.Invoke(SingletonHolder813.Call(document));
      }

      /// <summary>
      /// Builds the formula text for a reference call from the library and item identifiers.
      /// </summary>
      public static string BuildReference(string libId, string libItemId)
      {
         return Marker068.Invoke(ResourceStrings.GetString(8276), BirchCache.Invoke(), libId, libItemId);
      }
   }
}
