// Stand-in for the DevExpress WinForms suite: DevExpress.XtraPdfViewer, DevExpress.Pdf and DevExpress.XtraPrinting.
using System.IO;
using System.Windows.Forms;

namespace DevExpress.XtraPdfViewer
{
    public enum PdfZoomMode { Custom, ActualSize, PageLevel, FitToWidth, FitToVisible }

    public enum PdfNavigationPanePageVisibility { Default, None, Bookmarks, Thumbnails, Attachments, All }

    public enum PdfCursorMode { SelectTool, HandTool, MarqueeZoom, Custom }

    public partial class PdfViewer : Control
    {
        public BorderStyle BorderStyle { get; set; }
        public PdfCursorMode CursorMode { get; set; }
        public PdfZoomMode ZoomMode { get; set; }
        public PdfNavigationPanePageVisibility NavigationPanePageVisibility { get; set; }
        private byte[] document;

        public void LoadDocument(string path)
        {
            document = File.ReadAllBytes(path);
            Invalidate();
        }

        public void LoadDocument(Stream stream)
        {
            using (MemoryStream copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                document = copy.ToArray();
            }
            Invalidate();
        }
    }
}

namespace DevExpress.Pdf
{
    public partial class PdfDocumentProcessor
    {
    }
}

namespace DevExpress.XtraPrinting.Localization
{
    public partial class PreviewLocalizer
    {
    }
}
