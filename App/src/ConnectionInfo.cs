namespace App
{
    /// <summary>
    /// The server address and account of the signed-in session, as the access check read them.
    /// </summary>
    public static partial class ConnectionInfo
    {
        public static string Address { get; set; }

        public static string Account { get; set; }
    }

    /// <summary>
    /// What the access check granted the session, and the refresh interval it was given.
    /// </summary>
    public static partial class SessionFlags
    {
        public static bool ModuleEnabled { get; set; }

        public static bool DeviceCheckEnabled { get; set; }

        public static int Interval { get; set; }

        public static bool HasInterval
        {
            get { return Interval > 0; }
        }
    }
}
