/*
 * Holds a report column's index and expression and builds its display text from resource strings,
 * localized captions and helper calls; the label and header both reuse the display name.
 */
using DimensionX.Entity.Report;

namespace App
{
	public sealed partial class ReportColumn : IDescribable
	{
		private int colsIndex;

		private string expression;

		public ReportColumn(int colsIndex, string expression)
		{
			IndexInitializer.Invoke(this, colsIndex);
			ExpressionInitializer.Invoke(this, expression);
		}

		public int ColsIndex
		{
			get
			{
				return colsIndex;
			}
			set
			{
				colsIndex = value;
			}
		}

		public string Expression
		{
			get
			{
				return expression;
			}
			set
			{
				expression = value;
			}
		}

		private static string Localize(string key)
		{
			return InstanceHolder0735.Call(Localizer.TextSource, key);
		}

		/// <summary>
		/// Joins a resource string, a localized caption and a value taken from this column and
		/// formatted by CellItem.FormatIndex.
		/// </summary>
		public string GetDisplayName()
		{
			return SingletonHolder1404.Invoke(ResourceStrings.GetString(66880), Localize(ResourceStrings.GetString(66004)), CellItem.FormatIndex(SingletonHolder842.Invoke(this)));
		}

		public string GetLabel()
		{
			return GetDisplayName();
		}

		public string GetDetailText()
		{
			string prefix = ResourceStrings.GetString(66899);
			string caption = Localize(ResourceStrings.GetString(66916));
			// The flag passed last is true only when the embedded 32-bit value read at that offset
			// is nonzero.
			return SingletonHolder1404.Invoke(prefix, caption, ConditionEvaluator.Call(Localizer.ConditionSource, SingletonHolder1117.Invoke(this), SingletonHolder145.Invoke(typeof(RptRowDetails).TypeHandle), EmbeddedPayload.ReadInt32(33096) != 0));
		}

		public string GetHeaderText()
		{
			return GetDisplayName();
		}
	}
}
