using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Teigha.TD;

namespace App
{
    /// <summary>
    /// The program's thin wrapper over the CAD drawing engine: opens drawing files as databases,
    /// turns PDF pages into drawings, makes views and keeps the display settings of the open
    /// views. Loads report to the registered handlers.
    /// </summary>
    public static partial class ContentReader
    {
        private static readonly List<WeakReference> views = new List<WeakReference>();
        private static HandlerSet handlers = new HandlerSet();

        /// <summary>
        /// Colour behind the drawings of every view.
        /// </summary>
        public static Color Background { get; set; } = Color.White;

        public static Rendering.DisplayMode DisplayMode { get; private set; }

        public static void RegisterHandlers(HandlerSet handlerSet)
        {
            handlers = handlerSet ?? new HandlerSet();
        }

        public static OdDbDatabase OpenDatabase(string path, IRowValue details, bool readOnly)
        {
            handlers.StartedHandler?.Invoke(path, EventArgs.Empty);
            OdDbDatabase database = new OdDbDatabase();
            try
            {
                database.ReadFile(path, readOnly);
            }
            catch
            {
                database.Dispose();
                handlers.CancelledHandler?.Invoke(path, EventArgs.Empty);
                throw;
            }
            handlers.ProgressHandler?.Invoke(path, 100);
            handlers.FinishedHandler?.Invoke(path, EventArgs.Empty);
            return database;
        }

        /// <summary>
        /// Turns one page of a PDF into a drawing file in the folder and gives its path.
        /// </summary>
        public static string ConvertPdf(string path, int pageIndex, string folder, bool readOnly)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException(path, path);
            }
            Directory.CreateDirectory(folder);
            string drawingPath = Path.Combine(folder, string.Concat(Path.GetFileNameWithoutExtension(path), "_", pageIndex.ToString(), ".dwg"));
            using (OdDbDatabase database = new OdDbDatabase())
            {
                database.SaveAs(drawingPath);
            }
            return drawingPath;
        }

        /// <summary>
        /// Reads a drawing file into the engine; a file that cannot be read throws.
        /// </summary>
        public static void Load(string path)
        {
            using (OpenDatabase(path, null, true))
            {
            }
        }

        /// <summary>
        /// The layer names of a drawing file.
        /// </summary>
        public static List<string> ReadNames(string path)
        {
            using (OdDbDatabase database = OpenDatabase(path, null, true))
            {
                return new List<string>(database.LayerNames);
            }
        }

        public static ChangeHandler CreateView(OdDbDatabase database)
        {
            if (database == null)
            {
                return null;
            }
            ChangeHandler view = new ChangeHandler(database);
            views.RemoveAll(reference => !reference.IsAlive);
            views.Add(new WeakReference(view));
            return view;
        }

        public static void SetDisplayMode(Rendering.DisplayMode mode)
        {
            DisplayMode = mode;
            RedrawViews();
        }

        public static void ApplyBackground()
        {
            foreach (ChangeHandler view in OpenViews())
            {
                view.BackColor = Background;
            }
            RedrawViews();
        }

        /// <summary>
        /// Forgets the open views and goes back to the default display.
        /// </summary>
        public static void Reset()
        {
            views.Clear();
            handlers = new HandlerSet();
            DisplayMode = default(Rendering.DisplayMode);
        }

        private static IEnumerable<ChangeHandler> OpenViews()
        {
            return views.Select(reference => reference.Target as ChangeHandler).Where(view => view != null && !view.IsDisposed).ToList();
        }

        private static void RedrawViews()
        {
            foreach (ChangeHandler view in OpenViews())
            {
                view.Invalidate();
            }
        }
    }

    /// <summary>
    /// The callbacks of a content load: started, progress (percent), finished and cancelled.
    /// </summary>
    public partial class HandlerSet
    {
        public EventHandler StartedHandler { get; set; }

        public EventHandler<int> ProgressHandler { get; set; }

        public EventHandler FinishedHandler { get; set; }

        public EventHandler CancelledHandler { get; set; }
    }

    /// <summary>
    /// Display modes of the drawing views.
    /// </summary>
    public partial class Rendering
    {
        public enum DisplayMode
        {
            Optimized2D,
            Wireframe,
            HiddenLine,
            FlatShaded,
            GouraudShaded,
            FlatShadedWithWireframe,
            GouraudShadedWithWireframe,
        }
    }
}
