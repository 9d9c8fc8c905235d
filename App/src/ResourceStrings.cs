namespace App
{
    /// <summary>
    /// Reader of the program's own strings. The code names each text by a number in a string table
    /// that was embedded in the original build; that table is not in the sources, so the reader
    /// cannot return the text. It returns "#" followed by the id (e.g. "#170315") and decodes nothing.
    /// </summary>
    public static partial class ResourceStrings
    {
        public static string GetString(int id)
        {
            return "#" + id;
        }
    }
}
