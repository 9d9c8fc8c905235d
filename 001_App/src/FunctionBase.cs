using System;
using System.Linq;
using DevExpress.Data.Filtering;

namespace App
{
    /// <summary>
    /// Base of the program's report expression functions; RegisterAll makes every one of them
    /// known to the criteria language.
    /// </summary>
    public abstract class FunctionBase : ICustomFunctionOperator, ICustomFunctionDisplayAttributes
    {
        public abstract string Name { get; }

        public abstract string DisplayName { get; }

        public abstract string Description { get; }

        public virtual object Image => null;

        public abstract Type ResultType(params Type[] operands);

        public abstract object Evaluate(params object[] operands);

        /// <summary>
        /// A description in the user's language.
        /// </summary>
        public static string FormatDescription(string text) => Localizer.Current.Translate(text);

        public static void RegisterAll()
        {
            foreach (Type type in typeof(FunctionBase).Assembly.GetTypes().Where(type => typeof(FunctionBase).IsAssignableFrom(type) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null))
            {
                CriteriaOperator.RegisterCustomFunction((FunctionBase)Activator.CreateInstance(type));
            }
        }
    }
}
