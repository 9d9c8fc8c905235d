// Stand-in for the DevExpress suite: DevExpress.XtraReports, a report that keeps its layout file as it is
// (the report engine itself is not rebuilt), the report storage extension and the report localizer.
using System;
using System.ComponentModel;
using System.IO;
using System.Text;

namespace DevExpress.XtraReports.UI
{
    public partial class XtraReport : Component
    {
        byte[] layout;

        public XtraReport() { }

        public string Name { get; set; } = "XtraReport";
        public object DataSource { get; set; }
        public event CancelEventHandler BeforePrint;

        public static XtraReport FromFile(string path, bool loadState)
        {
            var report = new XtraReport { Name = Path.GetFileNameWithoutExtension(path) };
            report.LoadLayout(path);
            return report;
        }

        public void LoadLayout(string fileName) { layout = File.ReadAllBytes(fileName); }

        public void LoadLayout(Stream stream)
        {
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            layout = copy.ToArray();
        }

        public void SaveLayout(Stream stream)
        {
            var bytes = Layout();
            stream.Write(bytes, 0, bytes.Length);
        }

        // A report that was never loaded is written as an empty layout naming the report.
        byte[] Layout()
        {
            return layout ?? Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<XtraReportsLayoutSerializer Name=\"" + System.Security.SecurityElement.Escape(Name) + "\" />\r\n");
        }
    }
}

namespace DevExpress.XtraReports.Extensions
{
    using DevExpress.XtraReports.UI;

    public partial class ReportStorageExtension
    {
        public virtual byte[] GetData(string url) { return new byte[0]; }
        public virtual string GetNewUrl() { return string.Empty; }
        public virtual void SetData(XtraReport report, string url) { }
        public virtual string SetNewData(XtraReport report, string defaultUrl) { return defaultUrl; }
        public virtual bool CanSetData(string url) { return false; }
        public virtual bool IsValidUrl(string url) { return false; }
        public virtual string[] GetStandardUrls(ITypeDescriptorContext context) { return new string[0]; }
        public virtual bool GetStandardUrlsSupported(ITypeDescriptorContext context) { return false; }
    }
}

namespace DevExpress.XtraReports.Localization
{
    public enum ReportStringId { MenuViewGroupHeader, MenuViewGroupFooter, MenuViewToolBar }

    public partial class ReportLocalizer
    {
        public static ReportLocalizer Active { get; set; } = new ReportResLocalizer();
        public virtual string GetLocalizedString(ReportStringId id) { return id.ToString(); }
    }

    public partial class ReportResLocalizer : ReportLocalizer
    {
    }
}

namespace DevExpress.DataAccess.ObjectBinding
{
    public partial class ObjectDataSource : Component
    {
        public string Name { get; set; }
        public object DataSource { get; set; }
    }
}

namespace DevExpress.XtraReports.Parameters
{
    public partial class Parameter
    {
    }
}
