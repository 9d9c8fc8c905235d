namespace App
{
    using System.Diagnostics;

    /// <summary>
    /// Opens a program, document or address that a setting names, through the shell.
    /// </summary>
    public static partial class ProcessStarter
    {
        public static Process Start(string fileName)
        {
            return Process.Start(fileName);
        }
    }
}
