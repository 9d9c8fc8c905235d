/*
 * Wraps one calculation as a CustomFunctionBase subclass. ComputeValue passes its inputs unchanged
 * to NodeItem.ComputeFunction06, while the static ResolveValue turns up to three arguments into
 * text through one of three resource templates, each filled with the SingletonHolder093.Invoke
 * name.
 */
using System;
using System.Collections.Generic;

namespace App
{
    public sealed class RegisteredCustomFunction06 : CustomFunctionBase
    {
        /// <summary>
        /// Starts as the SingletonHolder093.Invoke name; the _functionName setter may change it per
        /// instance, unlike the static FunctionName.
        /// </summary>
        private string _functionNameValue = SingletonHolder093.Invoke();

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public RegisteredCustomFunction06()
        {
        }

        private static readonly string s_functionName = ResourceStrings.GetString(
            8932);

        /// <summary>
        /// Определение термина в Excel.
        /// </summary>
        public static string FunctionName
        {
            get { return s_functionName; }
        }

        /// <summary>
        /// Термин в Excel.
        /// </summary>
        protected override string _functionName
        {
            get { return this._functionNameValue; }
            set { this._functionNameValue = value; }
        }

        protected override double ComputeValue(NodeItem item,
            Drawing2 drawing = null,
            List<string> arguments = null)
        {
            return item.ComputeFunction06(drawing, arguments);
        }

        public static string ResolveValue(string firstArgument,
            string secondArgument = null, string thirdArgument = null)
        {
            // The third argument is tested first, so a call failing both checks gets the 8154
            // message with the name and all three arguments.
            if (!SingletonHolder059.Invoke(thirdArgument))
            {
                String message = ResourceStrings.GetString(8154);
                object[] args =
                {
                    SingletonHolder093.Invoke(), firstArgument, secondArgument,
                    thirdArgument
                }
                ;
                return ErrorFormatter.Invoke(message,
                    args);
            }

            // Reached only if the third argument passed; the 8276 template takes the name and the
            // first two arguments.
            if (!SingletonHolder059.Invoke(secondArgument))
            {
                return Marker068.Invoke(ResourceStrings.GetString(8276),
                    SingletonHolder093.Invoke(), firstArgument, secondArgument);
            }

            // Both later arguments passed, so the 8487 template gets only the name and the first
            // argument.
            return SingletonHolder1404.Invoke(
                ResourceStrings.GetString(8487), SingletonHolder093.Invoke(),
                firstArgument);
        }
    }
}
