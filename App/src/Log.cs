using System;

namespace App
{
    /// <summary>
    /// The log the condition translators write their failures to; it goes to the program's log.
    /// </summary>
    public static class Log
    {
        public static readonly Writer logger = new Writer();

        public sealed class Writer
        {
            public void Error(Exception ex, string message) => Localizer.Instance.LogError(ex, message);
        }
    }
}
