/*
 * Custom spreadsheet function that returns a NodeItem's Value as its double result, with a helper
 * building its call text from the single-argument template.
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
    public sealed class SingleValueFunction : CustomFunctionBase
    {
        /// <summary>
        /// Begins as the static name read from resources once per type; _functionName can override
        /// it per instance.
        /// </summary>
        private string functionName = FunctionName;
		public SingleValueFunction() { }

		private static readonly string staticFunctionName = ResourceStrings.GetString(9078);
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
            // argumentValue and parameters are unused; the result comes from the node alone.
            return number.Value;
        }

		public static string BuildExpression(string value_str)
		{
			// Formats shared template 8487 with FunctionName and value_str, like every other
			// single-argument function here.
			return string.Format(ResourceStrings.GetString(8487), FunctionName, value_str);
		}
    }
    // 'Класс Искомое значение (X)'

}
