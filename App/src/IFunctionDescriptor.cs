/*
 * Merges DevExpress custom-function display, browsing and evaluation interfaces into one, adding a
 * settable name and descriptive text.
 */
using DevExpress.Data.Filtering;

namespace App
{
    public interface IFunctionDescriptor : ICustomFunctionDisplayAttributes, ICustomFunctionOperatorBrowsable, ICustomFunctionOperator
    {
        /// <summary>
        /// Redeclares the inherited Name with a setter; the new modifier hides the base member
        /// instead of overriding it.
        /// </summary>
        new string Name { get; set; }

        string FunctionCategory { get; }

        string FunctionDescription { get; }

        string FunctionSyntax { get; }
    }
}
