/*
 * Given enough operands, the function takes one as an ItemSource and another as a string that
 * CellItem.TryParse turns into an integer key, then returns Holder082.GetValue for that source and
 * key. Any other input yields null. Name and DisplayName read the same resource string.
 */
using System;

namespace App
{
    public sealed class PropertyValueFunction : FunctionBase
    {
        public PropertyValueFunction()
            : base()
        {
        }

        public override string Name
        {
            get
            {
                return ResourceStrings.GetString(7070);
            }
        }
        public override string DisplayName
        {
            get
            {
                return ResourceStrings.GetString(7070);
            }
        }
        public override string Description
        {
            get
            {
                return FunctionBase.FormatDescription(ResourceStrings.GetString(7103));
            }
        }
        /// <summary>
        /// The result type is the string type, whatever operands are passed.
        /// </summary>
        public override System.Type ResultType(params System.Type[] operands)
        {
            return SingletonHolder145.GetTypeFromHandle(typeof(string).TypeHandle);
        }

        /// <summary>
        /// Returns null when there are too few operands, the source operand is not an ItemSource,
        /// or the key string is missing or fails to parse. The minimum count and the operand
        /// positions are read from EmbeddedPayload.
        /// </summary>
        public override object Evaluate(params object[] operands)
        {
            int key;
            if (operands.Length >= EmbeddedPayload.ReadInt32(52))
            {
                var source = operands[EmbeddedPayload.ReadInt32(56)] as ItemSource;
                if (source != null)
                {
                    var st = operands[EmbeddedPayload.ReadInt32(60)] as string;
                    if (st != null && CellItem.TryParse(st, out key))
                    {
                        return Holder082.GetValue(source, key);
                    }
                }
            }
            return null;
        }
    }
}
