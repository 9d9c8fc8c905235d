using System;
using System.Collections;
using DevExpress.Data.Filtering;

namespace App
{
    /// <summary>
    /// ItemAt(list, index): the element of a list at a zero-based index, or null when the index
    /// is outside the list.
    /// </summary>
    public sealed class ItemAtFunction : FunctionBase
    {
        public override string Name => "ItemAt";

        public override string DisplayName => Name;

        public override string Description => FormatDescription(Name);

        public override Type ResultType(params Type[] operands) => typeof(object);

        public override object Evaluate(params object[] operands)
        {
            if (operands.Length < 2 || !(operands[0] is IList list) || operands[1] == null)
            {
                return null;
            }
            int index = Convert.ToInt32(operands[1]);
            return index >= 0 && index < list.Count ? list[index] : null;
        }

        public static void Register() => CriteriaOperator.RegisterCustomFunction(new ItemAtFunction());
    }
}
