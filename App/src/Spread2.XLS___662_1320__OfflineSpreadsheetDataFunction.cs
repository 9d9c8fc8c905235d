/*
 * Implements a spreadsheet function that follows a path of steps through a data source's cell tree
 * and returns the number stored in the cell where the path ends. The first argument names the
 * source, and the second holds one step per line. Each line must match a shared regex whose two
 * named groups are parsed as integers and passed to GetChild, starting from the record's Root.
 * JoinItems builds text from a list of cells' Row and Column values, the function name and the
 * source key.
 */
using DevExpress.Spreadsheet.Functions;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;


namespace App
{
	public sealed class PatternSumFunction : ICustomFunction, IFunction
	{
		protected readonly ParameterInfo[] ParameterInfos;

		protected readonly string LocalizedName = FunctionName;

		public PatternSumFunction()
		{
			ParameterInfo[] parameters = new ParameterInfo[2];
			parameters[0] = new ParameterInfo(ParameterType.Value, ParameterAttributes.Required);
			parameters[1] = new ParameterInfo(ParameterType.Value, ParameterAttributes.Required);
			ParameterInfos = parameters;
		}

		private static readonly string functionName = ResourceStrings.GetString(8313);

		/// <summary>
		/// Built once for all instances; Evaluate reads two named groups from each match.
		/// </summary>
		private static Regex cellPattern = new Regex(ResourceStrings.GetString(8342));

		public static string FunctionName
		{
			get
			{
				return functionName;
			}
		}

		public string Name
		{
			get
			{
				return LocalizedName;
			}
		}

		public string GetName(global::System.Globalization.CultureInfo culture)
		{
			return LocalizedName;
		}

		public ParameterType ReturnType
		{
			get
			{
				return ParameterType.Value;
			}
		}

		public ParameterInfo[] Parameters
		{
			get
			{
				return ParameterInfos;
			}
		}

		public bool Volatile
		{
			get
			{
				return false;
			}
		}

		public ParameterValue Evaluate(IList<ParameterValue> parameters, EvaluationContext context)
		{
			RecordItem record = default(RecordItem);
			string sourceKey;
			string text;
			// Unlike the key, the path text may be empty; with no steps, the root cell itself is
			// checked.
			if (parameters.Count < 2 || !parameters[0].IsText || string.IsNullOrEmpty(sourceKey = parameters[0].TextValue) || !parameters[1].IsText || (text = parameters[1].TextValue) == null)
			{
				return ParameterValue.ErrorInvalidValueInFunction;
			}
			if (!Localizer.Instance.TryGetDataSource(sourceKey, ref record))
			{
				return ParameterValue.ErrorReference;
			}
			// Splitting on both characters turns "a\r\nb" into "a", "" and "b"; the empty piece is
			// skipped below.
			string[] array = text.Split(new char[2]
			{
				'\n',
				'\r'
			});
			List<int[]> list = new List<int[]>();
			string[] array2 = array;
			foreach (string text2 in array2)
			{
				if (string.IsNullOrEmpty(text2))
				{
					continue;
				}
				Match match = cellPattern.Match(text2);
				if (!match.Success)
				{
					// One unmatched line rejects the whole path before the tree is read.
					return ParameterValue.ErrorInvalidValueInFunction;
				}
				list.Add(new int[2]
				{
					int.Parse(match.Groups[ResourceStrings.GetString(8234)].Value),
					int.Parse(match.Groups[ResourceStrings.GetString(8243)].Value)
				});
			}
			CellItem cell = record.Root;
			foreach (int[] item in list)
			{
				// Each step starts from the cell the previous step reached; a missing child at any
				// step gives a reference error.
				cell = cell.GetChild(item[0], item[1], false);
				if (cell == null)
				{
					return ParameterValue.ErrorReference;
				}
			}
			string text3 = cell.Value as string;
			// A value that is not a string, lacks the resource prefix or has no Number gives a
			// null result rather than an error value.
			if (text3 == null || !text3.StartsWith(ResourceStrings.GetString(8252)) || !cell.Number.HasValue)
			{
				return null;
			}
			double? num = cell.Number;
			if (!num.HasValue)
			{
				return null;
			}
			return num.Value;
		}

		public static string JoinItems(string sourceKey, List<CellItem> cells)
		{
			StringBuilder stringBuilder = new StringBuilder("");
			foreach (CellItem item in cells)
			{
				// Cells are written in list order, each as Row then Column through a resource
				// format.
				stringBuilder.AppendFormat(ResourceStrings.GetString(8255), item.Row, item.Column);
			}
			return string.Format(ResourceStrings.GetString(8276), FunctionName, sourceKey, stringBuilder.ToString());
		}
	}
}
