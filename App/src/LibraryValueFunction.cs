using System;
using System.Collections.Generic;
using System.Globalization;
using DevExpress.Spreadsheet.Functions;

namespace App
{
   /// <summary>
   /// Spreadsheet function that looks up a library item by library id and item id, then either
   /// writes a value through ValueWriter or updates the cell item, depending on the entry's page
   /// mode.
   /// </summary>
   public sealed class LibraryValueFunction : ICustomFunction, IFunction
   {
      protected readonly ParameterInfo[] parameterInfos;

      protected readonly string instanceName = InstanceHolder044.Invoke();

      public LibraryValueFunction()
      {
         // Parameter count, types and attributes all come from EmbeddedPayload, so the expected
         // argument layout can't be seen here; Evaluate must read arguments at the same positions.
         ParameterInfo[] array = new ParameterInfo[EmbeddedPayload.ReadInt32(1100)];
         array[EmbeddedPayload.ReadInt32(1104)] = new ParameterInfo((ParameterType)EmbeddedPayload.ReadInt32(1108), (ParameterAttributes)EmbeddedPayload.ReadInt32(1112));
         array[EmbeddedPayload.ReadInt32(1116)] = new ParameterInfo((ParameterType)EmbeddedPayload.ReadInt32(1120), (ParameterAttributes)EmbeddedPayload.ReadInt32(1124));
         array[EmbeddedPayload.ReadInt32(1128)] = new ParameterInfo((ParameterType)EmbeddedPayload.ReadInt32(1132), (ParameterAttributes)EmbeddedPayload.ReadInt32(1136));
         array[EmbeddedPayload.ReadInt32(1140)] = new ParameterInfo((ParameterType)EmbeddedPayload.ReadInt32(1144), (ParameterAttributes)EmbeddedPayload.ReadInt32(1148));
         parameterInfos = array;
      }

      private static readonly string functionName = ResourceStrings.GetString(8798);

      public static string FunctionName => functionName;

      public string Name => instanceName;

      public string GetName(CultureInfo culture)
      {
         return instanceName;
      }

      public ParameterType ReturnType => (ParameterType)EmbeddedPayload.ReadInt32(1008);

      public ParameterInfo[] Parameters => parameterInfos;

      public bool Volatile => EmbeddedPayload.ReadInt32(1012) != 0;

      public ParameterValue Evaluate(IList<ParameterValue> parameters, EvaluationContext context)
      {
         DocumentInfo document = default;
         CellItem2 cellItem = default;
         string libId, libItemId, code;
         // Each identifier argument must pass Marker117 and must not be rejected by
         // SingletonHolder059. The assignments happen inside the condition, so libId, libItemId
         // and code are only set when the earlier checks pass; the short-circuit order matters.
         if (SingletonHolder1432.Call(parameters) < EmbeddedPayload.ReadInt32(1016) || (!Marker117.Call(InstanceHolder1193.Call(parameters, EmbeddedPayload.ReadInt32(1020))) || (SingletonHolder059.Invoke(libId = InstanceHolder047.Call(InstanceHolder1193.Call(parameters, EmbeddedPayload.ReadInt32(1024)))) || (!Marker117.Call(InstanceHolder1193.Call(parameters, EmbeddedPayload.ReadInt32(1028))) || (SingletonHolder059.Invoke(libItemId = InstanceHolder047.Call(InstanceHolder1193.Call(parameters, EmbeddedPayload.ReadInt32(1032)))) || !Marker117.Call(InstanceHolder1193.Call(parameters, EmbeddedPayload.ReadInt32(1036))) || SingletonHolder059.Invoke(code = InstanceHolder047.Call(InstanceHolder1193.Call(parameters, EmbeddedPayload.ReadInt32(1040)))))))))
         {
            return ParameterValue.ErrorInvalidValueInFunction;
         }
         EntryRoot entry;
         // Fails when the library is unknown, when it has no Source, or when the item id does not
         // resolve to a document.
         if (!InstanceHolder007.Invoke().TryGetEntry(libId, out entry) || (object)entry.Source == null || !LookupHolder.Call(InstanceHolder0876.Call(entry.Source), libItemId, ref document))
         {
            return SingletonHolder0125.Invoke(EmbeddedPayload.ReadInt32(1056) != 0);
         }
         // Title and subtitle are read before the try block, so a failure here is not logged by
         // the catch below.
         string title = entry.GetTitle();
         string subtitle = entry.GetSubtitle();
         try
         {
            PageMode mode = entry.Mode;
            // Mode zero goes to the TryUpdate branch; one other mode value writes through
            // ValueWriter; any other mode yields not-available.
            if (mode != 0)
            {
               if ((int)mode == EmbeddedPayload.ReadInt32(1060))
               {
                  // The document is cast with 'as', so a document that is not a PriceService
                  // passes null to ContentHolder.
                  string content = ContentHolder.Call((object)document as PriceService);
                  // A null result from ValueWriter is the failure signal and picks a different
                  // return value.
                  if ((object)ValueWriter.Write(code, content, title, subtitle) == null)
                  {
                     return SingletonHolder0125.Invoke(EmbeddedPayload.ReadInt32(1064) != 0);
                  }
                  return SingletonHolder0125.Invoke(EmbeddedPayload.ReadInt32(1068) != 0);
               }
               return ParameterValue.ErrorValueNotAvailable;
            }
            else if (!InstanceHolder007.Invoke().TryUpdate(code, libId, libItemId, ref cellItem))
            {
               return SingletonHolder0125.Invoke(EmbeddedPayload.ReadInt32(1072) != 0);
            }
            return SingletonHolder0125.Invoke(EmbeddedPayload.ReadInt32(1076) != 0);
         }
         catch (Exception ex)
         {
            // Exceptions are logged with the code and both ids, and the function then returns
            // not-available instead of propagating the error.
            InstanceHolder007.Invoke().LogError(ex, Marker068.Invoke(ResourceStrings.GetString(8675), code, libId, libItemId));
         }
         return ParameterValue.ErrorValueNotAvailable;
      }

      /// <summary>
      /// Builds the formula text for a call to this function from the three identifiers, in the
      /// same argument order that Evaluate reads.
      /// </summary>
      public static string BuildInvocation(string libId, string libItemId, string code)
      {
         string element = ResourceStrings.GetString(8154);
         object[] array = new object[EmbeddedPayload.ReadInt32(1080)];
         array[EmbeddedPayload.ReadInt32(1084)] = InstanceHolder044.Invoke();
         array[EmbeddedPayload.ReadInt32(1088)] = libId;
         array[EmbeddedPayload.ReadInt32(1092)] = libItemId;
         array[EmbeddedPayload.ReadInt32(1096)] = code;
         return ErrorFormatter.Invoke(element, array);
      }
   }
}
