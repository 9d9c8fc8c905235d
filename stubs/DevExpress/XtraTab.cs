// Stand-in for the DevExpress WinForms suite: DevExpress.XtraTab and DevExpress.XtraTabbedMdi.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }

    [Flags]
    public enum TabButtons { None = 0, Prev = 1, Next = 2, Close = 4, Default = 8 }

    public interface IXtraTabProperties
    {
        DefaultBoolean ShowTabHeader { get; }
    }

    public partial class XtraTabPage : TabPage
    {
    }

    public partial class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public partial class XtraTabControl : TabControl, ISupportInitialize
    {
        public BorderStyles BorderStyle { get; set; }
        public BorderStyles BorderStylePage { get; set; }

        public XtraTabPage SelectedTabPage
        {
            get => TabPages.Count == 0 ? null : SelectedTab as XtraTabPage;
            set => SelectedTab = value;
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(SelectedTabPage));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraTabbedMdi
{
    public partial class XtraTabbedMdiManager : Component
    {
        public XtraTabbedMdiManager(IContainer container) { container?.Add(this); }
    }
}
