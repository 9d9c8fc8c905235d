/*
 * Decides whether one entry of a keyed record collection passes the filter by comparing a value
 * drawn from the entry with the filter options' Name.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using ODA绘图_CS;
using QsxDwg;
using QsxDwgMgd;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Security.Policy;
using System.Windows.Forms;

namespace App
{
	public sealed partial class ReportForm : DevExpress.XtraEditors.XtraForm
	{
		private sealed partial class EntryFilter
		{

			internal bool Matches(System.Collections.Generic.KeyValuePair<string, EntryRecord> entry)
			{
                // The entry is a struct parameter, so passing it by ref hands the helper this
                // method's own copy and leaves the caller's collection untouched.
                return StringEquality.Invoke(Holder66.Invoke(ref entry), options.Name);
			}
		}
	}
}
