namespace App
{
    /// <summary>
    /// Captions of the program's message boxes.
    /// </summary>
    public static class Msgs
    {
        public static string g1 => Startup.ProductTitle;
    }
}
