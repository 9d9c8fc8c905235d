/*
 * Custom spreadsheet function whose value comes from NodeItem.GetNum. It also has a static helper
 * that builds the call text for this function from resource-string templates, choosing the
 * template by which optional arguments are supplied.
 */
using System.Collections.Generic;
using System.Text;
using DevExpress.Spreadsheet;
using DevExpress.Spreadsheet.Functions;

namespace App
{
    /// <summary>
    /// Искомое значение (X)
    /// </summary>
    public sealed class OptionalArgumentsFunction : CustomFunctionBase
    {
        /// <summary>
        /// The instance name starts from the per-type static name, which is read from resources
        /// once. The _functionName setter can replace it for this instance only.
        /// </summary>
        private string functionName = FunctionName;
		public OptionalArgumentsFunction()
		{ }

		private static readonly string staticFunctionName = ResourceStrings.GetString(9028);
		public static string FunctionName
		{
			get { return staticFunctionName; }
		}

        protected override string _functionName
        {
            get { return this.functionName; }
            set { this.functionName = value; }
        }

        protected override double ComputeValue(NodeItem number, Drawing2 argumentValue = null, List<string> parameters = null)
        {
            return number.GetNum(argumentValue, parameters);
        }

		/// <summary>
		/// Template choice: if parameters_json is non-empty, template 8154 gets four values;
		/// otherwise, if parameters_operator is non-empty, 8276 gets three; otherwise 8487 gets
		/// name and value. With json set and operator null, string.Format fills the operator slot
		/// with an empty string.
		/// </summary>
		public static string BuildExpression(string value_str, string parameters_operator = null, string parameters_json = null)
		{
			if (!string.IsNullOrEmpty(parameters_json))
			{
				string _message = ResourceStrings.GetString(8154);

				return string.Format(_message,
					FunctionName,
					value_str,
					parameters_operator,
					parameters_json);
			}

			if (!string.IsNullOrEmpty(parameters_operator))
			{
				return string.Format(
					ResourceStrings.GetString(8276),
					FunctionName,
					value_str,
					parameters_operator);
			}

			return string.Format(
					ResourceStrings.GetString(8487),
					FunctionName,
					value_str);

		}
    }
    // 'Класс Искомое значение (X)'

}
