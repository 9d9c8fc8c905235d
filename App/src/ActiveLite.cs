namespace App
{
    using System.IO;

    /// <summary>
    /// Keeps a backup copy of a document before it is overwritten.
    /// </summary>
    public static partial class ActiveLite
    {
        private static string backupFolder;

        /// <summary>
        /// Sets the folder backups go to; until then a backup lies beside its file.
        /// </summary>
        public static void Initialize(string folder)
        {
            backupFolder = folder;
        }

        /// <summary>
        /// Copies the file to its backup (the name with ".bak" added) and returns the backup's
        /// path; null when the file does not exist.
        /// </summary>
        public static string BackupFile(string path)
        {
            if (!File.Exists(path))
                return null;
            string backup = GetBackupPath(path);
            Directory.CreateDirectory(Path.GetDirectoryName(backup));
            File.Copy(path, backup, true);
            return backup;
        }

        /// <summary>
        /// Where the backup of the file lies.
        /// </summary>
        public static string GetBackupPath(string path)
        {
            string folder = string.IsNullOrEmpty(backupFolder) ? Path.GetDirectoryName(path) : backupFolder;
            return Path.Combine(folder, Path.GetFileName(path) + ".bak");
        }
    }
}
