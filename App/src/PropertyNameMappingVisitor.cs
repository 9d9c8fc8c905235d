/*
 * Walks a DevExpress criteria tree, renaming property references through a caller-supplied map and
 * running caller-supplied callbacks on each function operator it visits; ProcessCriteria starts
 * the walk.
 */
namespace App {
    using DevExpress.Data.Filtering;
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;

    public sealed class PropertyNameMappingVisitor : DevExpress.Data.Filtering.Helpers.ClientCriteriaVisitorBase
    {
        protected List<System.Func<DevExpress.Data.Filtering.FunctionOperator, bool>> FunctionFilters;
        protected Dictionary<string, string> PropertyNameMap = new Dictionary<string, string>();
        /// <summary>
        /// The given dictionary replaces the empty one the field starts with, so its own key
        /// comparer decides matches; a null filter list skips the callbacks.
        /// </summary>
        public PropertyNameMappingVisitor(Dictionary<string, string> propertyNameMap, List<System.Func<DevExpress.Data.Filtering.FunctionOperator, bool>> functionFilters = null)
        {
            PropertyNameMap = propertyNameMap;
            FunctionFilters = functionFilters;
        }

        protected override DevExpress.Data.Filtering.CriteriaOperator Visit(DevExpress.Data.Filtering.OperandProperty theOperand)
        {
            string mappedName;
            // With "Name" mapped to "FullName", [Name] = 'x' becomes [FullName] = 'x'; unmapped
            // names stay as they are. The operand object is changed in place.
            if (PropertyNameMap.TryGetValue(theOperand.PropertyName, out mappedName))
            {
                theOperand.PropertyName = mappedName;
            }
            return base.Visit(theOperand);
        }

        protected override DevExpress.Data.Filtering.CriteriaOperator Visit(DevExpress.Data.Filtering.FunctionOperator theOperator)
        {
            if (FunctionFilters != null)
            {
                foreach (var filter in FunctionFilters)
                {
                    // Only the callback's side effects count; its bool result is not used.
                    filter(theOperator);
                }
            }
            return base.Visit(theOperator);
        }
        public CriteriaOperator ProcessCriteria(CriteriaOperator criteria)
        {
            return Process(criteria);
        }
    }
}
