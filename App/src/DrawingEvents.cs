using System;
using System.Collections.Generic;
using System.Drawing;
using Newtonsoft.Json;

namespace App
{
    /// <summary>
    /// Items a model change concerns; the flag tells the views to replace rather than redraw them,
    /// or that the change came from the view that shows them.
    /// </summary>
    public partial class ItemInfo : EventArgs
    {
        public ItemInfo(List<PageItem> items, bool flag)
        {
            Items = items;
            Flag = flag;
        }

        public List<PageItem> Items { get; }

        public bool Flag { get; }
    }

    /// <summary>
    /// A drawing chosen in the model, and whether its tree node should take the focus.
    /// </summary>
    public partial class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(Drawing2 drawing, bool focus)
        {
            Drawing = drawing;
            Focus = focus;
        }

        public Drawing2 Drawing { get; }

        public bool Focus { get; }
    }

    /// <summary>
    /// A zone of a drawing that was selected or deselected.
    /// </summary>
    public partial class SelectionInfo : EventArgs
    {
        public SelectionInfo(Drawing2 drawing, CalibrationZone zone)
        {
            Drawing = drawing;
            Zone = zone;
        }

        public Drawing2 Drawing { get; }

        public CalibrationZone Zone { get; }
    }

    /// <summary>
    /// Nominal and shown size of a laid-out drawing.
    /// </summary>
    public partial class LayoutInfo : EventArgs
    {
        public double Width { get; set; }

        public double Height { get; set; }

        public double ActualWidth { get; set; }

        public double ActualHeight { get; set; }
    }

    public partial class ClipboardItem : EventArgs
    {
    }

    /// <summary>
    /// Extents of what a view shows.
    /// </summary>
    public partial class NodeState
    {
        public double MinX { get; set; }

        public double MaxX { get; set; }

        public double MinY { get; set; }

        public double MaxY { get; set; }

        public double MinZ { get; set; }

        public double MaxZ { get; set; }
    }

    /// <summary>
    /// Properties kept with a drawing: its extents and its document properties.
    /// </summary>
    public partial class NodeInfo
    {
        public double Xmin { get; set; }

        public double Xmax { get; set; }

        public double Ymin { get; set; }

        public double Ymax { get; set; }

        public double Zmin { get; set; }

        public double Zmax { get; set; }

        public string Title { get; set; }

        public string Author { get; set; }

        public string Subject { get; set; }

        public string Keywords { get; set; }

        public string Comments { get; set; }

        public string Category { get; set; }

        public string Note { get; set; }
    }

    /// <summary>
    /// Document properties of a file and the options that go with dropping its content on a
    /// sheet.
    /// </summary>
    public partial class FileDetails
    {
        public string Title { get; set; }

        public string Author { get; set; }

        public string Subject { get; set; }

        public string Keywords { get; set; }

        public string Comments { get; set; }

        public string Category { get; set; }

        public bool AllowPrimaryPaste { get; set; }

        public bool AllowSecondaryPaste { get; set; }

        public bool CopyComponent { get; set; }

        public bool CopyDescription { get; set; }

        public bool IncludeOffset { get; set; }

        public bool IncludeSpec { get; set; }

        public bool IncludeSecondValue { get; set; }

        public bool IncludeThirdValue { get; set; }

        public bool ShowAll { get; set; }

        public bool UseItemPopup { get; set; }

        public bool UsePagePopup { get; set; }

        public bool linkRange;

        public bool writeRange;
    }

    /// <summary>
    /// Details of a drawing source that is read through the engine.
    /// </summary>
    public partial interface IRowValue
    {
    }

    /// <summary>
    /// One page of a PDF taken as a drawing: which page, its size and scale, and how it is to be
    /// shown (as an image or converted to a drawing); the kind is asked for on first open.
    /// </summary>
    public partial class ConfirmableItem : IRowValue
    {
        public string SourceFile { get; set; }

        public int PageIndex { get; set; }

        public string PageName { get; set; }

        public SizeF PageSize { get; set; }

        public double Scale { get; set; } = 1.0;

        public NodeKind Kind { get; set; }

        [JsonIgnore]
        public int PageNumber
        {
            get { return PageIndex; }
        }

        [JsonIgnore]
        public NodeKind State
        {
            get { return Kind; }
        }
    }

    /// <summary>
    /// How a PDF page is shown.
    /// </summary>
    public enum NodeKind
    {
        Model,
        WebServer,
        Network,
        SharePoint,
    }
}
