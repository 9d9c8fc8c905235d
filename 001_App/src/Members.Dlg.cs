using System;
using System.Collections.Generic;

namespace App
{
    // Members the dialog, tree and list forms use on the program's own types.

    public partial class NodeItem
    {
        // The group's computed text expressions and their switches (ButtonsForm).
        public string PageNumber { get; set; }

        public string Keywords { get; set; }

        public string Port { get; set; }

        public string Author { get; set; }

        public string Date { get; set; }

        public string Header { get; set; }

        public string Footer { get; set; }

        public string FileType { get; set; }

        public string DbPath { get; set; }

        public string ExportName { get; set; }

        public string ExportDir { get; set; }

        public string BackupPath { get; set; }

        public string LastPath { get; set; }

        public bool AutoStart { get; set; }

        public bool Compress { get; set; }

        public bool Backup { get; set; }

        public bool Log { get; set; }

        public bool Sort { get; set; }
    }
}
