/*
 * A tabbed MDI manager that explicitly implements IXtraTabProperties, so that its ShowTabHeader
 * value is read through EmbeddedPayload.
 */
using DevExpress.XtraTab;
using DevExpress.XtraTabbedMdi;
using System.ComponentModel;

namespace App
{
    /// <summary>
    /// Summary description for MdiTabManager.
    /// </summary>
    public sealed class MdiTabManager : XtraTabbedMdiManager, IXtraTabProperties
    {
        public MdiTabManager(IContainer container)
            : base(container)
        {
        }

        #region IXtraTabProperties Members

        DevExpress.Utils.DefaultBoolean DevExpress.XtraTab.IXtraTabProperties.ShowTabHeader
        {
            get
            {
                // C# casts any int to DefaultBoolean without a range check.
                return (DevExpress.Utils.DefaultBoolean)EmbeddedPayload.ReadInt32(7504);
            }
        }

        #endregion
    }
}
