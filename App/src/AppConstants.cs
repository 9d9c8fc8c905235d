namespace App
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using GarvaDex.UserMgr.Client;
    using Server;

    /// <summary>
    /// The program's facade over the sign-in, licence, settings and package server. The server is
    /// the stand-in in stubs/Server; it keeps its files in the folder named by the environment
    /// variable APP_SERVER_FOLDER, by default the "server" folder under the data folder.
    /// </summary>
    public static partial class AppConstants
    {
        private static AccountServer server;

        private static List<tblSetting> settings;

        public static string DataFilePath { get; set; }

        public static string ApplicationName { get; set; }

        /// <summary>
        /// The build time of the program file.
        /// </summary>
        public static DateTime ReleaseDate
        {
            get { return File.GetLastWriteTime(typeof(AppConstants).Assembly.Location); }
        }

        public static string LogDirectory
        {
            get { return Path.Combine(DataFolder, "Logs"); }
        }

        private static string DataFolder
        {
            get
            {
                return AlignmentLabels.Default.DataFolder
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), typeof(AppConstants).Assembly.GetName().Name);
            }
        }

        private static AccountServer Server
        {
            get
            {
                if (server == null)
                {
                    string folder = Environment.GetEnvironmentVariable("APP_SERVER_FOLDER");
                    server = new AccountServer(string.IsNullOrEmpty(folder) ? Path.Combine(DataFolder, "server") : folder);
                }
                return server;
            }
        }

        public static string UserId
        {
            get { return Server.UserId; }
        }

        /// <summary>
        /// Signs in with user name and password. Returns null or empty on success, else the error
        /// text.
        /// </summary>
        public static string Login(string userName, int mode, string password)
        {
            return Server.SignIn(userName, password);
        }

        /// <summary>
        /// Signs this device in with its key pair. Returns null or empty on success, else the error
        /// text.
        /// </summary>
        public static string Authenticate(string key, int attempt, string secret)
        {
            return Server.SignInDevice(key, secret);
        }

        public static void Logout()
        {
            Server.SignOut();
        }

        public static List<string> Query(string query, List<string> arguments)
        {
            return Server.Query(query, arguments);
        }

        public static bool ValidateLicense(string key, string machineCode)
        {
            return Server.ValidateLicense(key, machineCode);
        }

        public static List<string> Request(string address, List<string> arguments)
        {
            return Server.Request(address, arguments);
        }

        /// <summary>
        /// The settings the server holds for this user, read on first use.
        /// </summary>
        public static List<tblSetting> Settings
        {
            get { return settings ?? (settings = Server.ReadSettings()); }
        }

        /// <summary>
        /// The value of the named setting; null when there is none.
        /// </summary>
        public static string GetSetting(string name)
        {
            tblSetting setting = Settings.Find(s => s.Key == name);
            return setting == null ? null : setting.Value;
        }

        public static void SaveSettings()
        {
            Server.WriteSettings(Settings);
        }

        /// <summary>
        /// The server's conversion of a text is not in the stand-in; the text comes back as it is.
        /// </summary>
        public static string Transform(string text)
        {
            return text;
        }

        /// <summary>
        /// Every match of the pattern in the texts, in order.
        /// </summary>
        public static List<string> FindMatches(string pattern, List<string> texts)
        {
            return texts.SelectMany(text => Regex.Matches(text, pattern).Cast<Match>().Select(m => m.Value)).ToList();
        }

        /// <summary>
        /// The files matching the pattern in the existing folders, oldest first.
        /// </summary>
        public static List<string> SearchFiles(string pattern, List<string> folders)
        {
            return folders.Where(Directory.Exists)
                .SelectMany(folder => Directory.GetFiles(folder, pattern))
                .OrderBy(File.GetLastWriteTime)
                .ToList();
        }
    }
}
