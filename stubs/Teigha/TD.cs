// Stand-in for the drawing database layer of the Teigha (ODA) CAD engine, namespace Teigha.TD,
// which the program's ContentReader drives. The engine cannot be had: a drawing read from a file
// gives an empty database (no layers, no entities), and saving writes an empty file. Only what
// ContentReader uses is here.
using System;
using System.Collections.Generic;
using System.IO;

namespace Teigha.TD
{
    public class OdDbDatabase : IDisposable
    {
        public string FileName { get; private set; }

        public bool IsReadOnly { get; private set; }

        /// <summary>
        /// Names of the layers of the drawing.
        /// </summary>
        public List<string> LayerNames { get; } = new List<string>();

        /// <summary>
        /// Opens a drawing file; a missing file fails as in the engine.
        /// </summary>
        public void ReadFile(string path, bool readOnly)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException(path, path);
            }
            FileName = path;
            IsReadOnly = readOnly;
        }

        public void SaveAs(string path)
        {
            File.WriteAllBytes(path, new byte[0]);
            FileName = path;
        }

        public void Dispose()
        {
            LayerNames.Clear();
        }
    }
}
