// Stand-in for the sign-in, licence, settings, package and update server behind the program's
// AppConstants facade. Sign-in accepts any non-empty user name and password (or key pair). The
// licence checks always refuse: ValidateLicense is false and the access queries (device, module,
// machine block) get no answer. Settings and request answers are read from files in a folder on
// this machine: settings.txt holds one "key=value" line per setting, and a request to an address
// is answered by the lines of the file named after that address (".txt" added).
namespace Server
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using GarvaDex.UserMgr.Client;

    public partial class AccountServer
    {
        private const string SettingsFileName = "settings.txt";

        public AccountServer(string folder)
        {
            Folder = folder;
        }

        public string Folder { get; private set; }

        /// <summary>
        /// The signed-in account; null when nobody is signed in.
        /// </summary>
        public string UserId { get; private set; }

        /// <summary>
        /// Returns null on success, else the reason; a refused sign-in leaves nobody signed in.
        /// </summary>
        public string SignIn(string userName, string password)
        {
            UserId = null;
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
                return "User name and password are required.";
            UserId = userName;
            return null;
        }

        /// <summary>
        /// Signs a device in by its key pair. Returns null on success, else the reason; a refused
        /// sign-in leaves nobody signed in.
        /// </summary>
        public string SignInDevice(string key, string secret)
        {
            UserId = null;
            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(secret))
                return "The device key pair is required.";
            UserId = key;
            return null;
        }

        public void SignOut()
        {
            UserId = null;
        }

        /// <summary>
        /// The access queries are the licence check: none is answered.
        /// </summary>
        public List<string> Query(string query, List<string> arguments)
        {
            return new List<string>();
        }

        /// <summary>
        /// No licence key is valid.
        /// </summary>
        public bool ValidateLicense(string key, string machineCode)
        {
            return false;
        }

        public List<tblSetting> ReadSettings()
        {
            var settings = new List<tblSetting>();
            string path = Path.Combine(Folder, SettingsFileName);
            if (!File.Exists(path))
                return settings;
            foreach (string line in File.ReadAllLines(path))
            {
                int split = line.IndexOf('=');
                if (split > 0)
                    settings.Add(new tblSetting { Key = line.Substring(0, split), Value = line.Substring(split + 1) });
            }
            return settings;
        }

        public void WriteSettings(IEnumerable<tblSetting> settings)
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllLines(Path.Combine(Folder, SettingsFileName), settings.Select(s => s.Key + "=" + s.Value));
        }

        /// <summary>
        /// The lines of the answer file for the address; none when there is no such file.
        /// </summary>
        public List<string> Request(string address, List<string> arguments)
        {
            string name = string.Concat(address.Select(c => Array.IndexOf(Path.GetInvalidFileNameChars(), c) < 0 ? c : '_'));
            string path = Path.Combine(Folder, name + ".txt");
            return File.Exists(path) ? File.ReadAllLines(path).ToList() : new List<string>();
        }
    }
}
