namespace App
{
   /// <summary>
   /// Mutable key holding a library id, an item id and a flag for whether the item has a name.
   /// </summary>
   public sealed class LibraryItemKey
   {
      private string dxlibId;

      private string dxLibItemId;

      private bool hasLibItemName;

      /// <summary>
      /// The constructor sets the fields through external helpers, not the property setters, so any
      /// logic in those helpers runs here.
      /// </summary>
      public LibraryItemKey(string dxlibId, string dxLibItemId, bool hasLibItemName)
      {
         SingletonHolder083.Invoke(this, dxlibId);
         CobaltLedger.Invoke(this, dxLibItemId);
         FlagHolder.Invoke(this, hasLibItemName);
      }

      public string DxlibId
      {
         get
         {
            return dxlibId;
         }
         set
         {
            dxlibId = value;
         }
      }

      public string DxLibItemId
      {
         get
         {
            return dxLibItemId;
         }
         set
         {
            dxLibItemId = value;
         }
      }

      public bool HasLibItemName
      {
         get
         {
            return hasLibItemName;
         }
         set
         {
            hasLibItemName = value;
         }
      }
   }
}
