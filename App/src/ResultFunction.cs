/*
 * A custom function whose value is delegated to the node item, plus a static helper that builds
 * display text from resource format templates. The type-wide FunctionName comes from a resource,
 * while each instance keeps its own settable name.
 */
using System.Collections.Generic;
using System.Text;

namespace App
{
    public sealed class ResultFunction : CustomFunctionBase
    {
        /// <summary>
        /// Set per instance at construction and returned by the _functionName override, so it can
        /// differ from the static FunctionName.
        /// </summary>
        private string _name = InstanceHolder0324.GetValue();

        public ResultFunction()
        {
        }


        private readonly static string s_functionName = ResourceStrings.GetString(9005);

        public static string FunctionName
        {
            get
            {
                return s_functionName;
            }
        }

        protected override string _functionName
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }





        /// <summary>
        /// Drawing and arguments are passed through unchanged, nulls included, so the item alone
        /// decides the result.
        /// </summary>
        protected override double ComputeValue(NodeItem item, Drawing2 drawing = null, List<string> arguments = null)
        {
            return item.GetResult(drawing, arguments);
        }

        /// <summary>
        /// The most specific non-empty argument picks the template: a detail uses the four-value
        /// format even when qualifier is null; with qualifier "x" and detail "", the three-value
        /// format is used.
        /// </summary>
        public static string FormatValue(string value, string qualifier = null, string detail = null)
        {
            if (!string.IsNullOrEmpty(detail))
            {
                return string.Format(
                    ResourceStrings.GetString(8154),
                    args: new object[]
                    {
                        InstanceHolder0324.GetValue(),
                        value,
                        qualifier,
                        detail
                    }
                );
            }

            if (!string.IsNullOrEmpty(qualifier))
            {
                return string.Format(
                    ResourceStrings.GetString(8276),
                    InstanceHolder0324.GetValue(),
                    value,
                    qualifier
                );
            }

            return string.Format(
                ResourceStrings.GetString(8487),
                InstanceHolder0324.GetValue(),
                value
            );
        }
    }
}
