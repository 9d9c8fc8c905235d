/*
 * Rewrites a DevExpress criteria tree. Each property operand whose name has a number in the map is
 * replaced by an operand built from that number, and other properties get the base visit.
 * RewriteCriteria is the entry point.
 */
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using System.Collections.Generic;

namespace App
{
    public sealed class PropertyValueSubstitutor : DevExpress.Data.Filtering.Helpers.ClientCriteriaVisitorBase
    {
        protected Dictionary<string, double> Values = new Dictionary<string, double>();

        public PropertyValueSubstitutor(Dictionary<string, double> values)
        {
            // Keeps a reference to the caller's dictionary, so later edits to it change what gets
            // substituted.
            Values = values;
        }

        protected override CriteriaOperator Visit(OperandProperty theOperand)
        {
            double result = default;
            // A true return means result holds the mapped value; otherwise the operand goes to the
            // base visitor.
            if (DictionaryLookup.Invoke(Values, SingletonHolder035.GetPropertyName(theOperand), ref result))
            {
                return SingletonHolder0886.Create(result);
            }

            return base.Visit(theOperand);
        }

        public CriteriaOperator RewriteCriteria(CriteriaOperator criteria)
        {
            return SingletonHolder1266.Process(this, criteria);
        }
    }
}
