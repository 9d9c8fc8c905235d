using System;
using DevExpress.Data.Filtering;

namespace App
{
    /// <summary>
    /// Base of the program's functions for report and filter expressions; RegisterAll makes them
    /// known to the expression parser.
    /// </summary>
    public abstract class FunctionBase : ICustomFunctionOperatorBrowsable, ICustomFunctionDisplayAttributes
    {
        public abstract string Name { get; }

        public abstract string DisplayName { get; }

        public abstract string Description { get; }

        public virtual object Image
        {
            get { return null; }
        }

        public virtual int MinOperandCount
        {
            get { return 0; }
        }

        /// <summary>
        /// -1 takes any number of operands.
        /// </summary>
        public virtual int MaxOperandCount
        {
            get { return -1; }
        }

        public virtual FunctionCategory Category
        {
            get { return FunctionCategory.All; }
        }

        public bool IsValidOperandCount(int count)
        {
            return count >= MinOperandCount && (MaxOperandCount < 0 || count <= MaxOperandCount);
        }

        public virtual bool IsValidOperandType(int operandIndex, int operandCount, Type type)
        {
            return true;
        }

        public abstract Type ResultType(params Type[] operands);

        public abstract object Evaluate(params object[] operands);

        /// <summary>
        /// The description in the user's language.
        /// </summary>
        public static string FormatDescription(string text)
        {
            return Localizer.Current.Translate(text);
        }

        public static void RegisterAll()
        {
            CriteriaOperator.RegisterCustomFunction(new PropertyValueFunction());
        }
    }
}
