/*
 * A DevExpress criteria function whose evaluation ignores its operands and returns a double read
 * from an embedded payload. Operand-count checks, min and max bounds and the category are payload
 * integers, while the name and texts are resource strings. Register passes one new instance to
 * InstanceHolder0843.Invoke.
 */
namespace App
{
    using DevExpress.Data.Filtering;
    using System;
    using System.Runtime.CompilerServices;

    public sealed class DoubleResultFunctionOperator : ICustomFunctionOperator, ICustomFunctionDisplayAttributes, ICustomFunctionOperatorBrowsable
    {
        /// <summary>
        /// The static initializer sets FunctionName before any instance exists, so each new
        /// instance starts with that value. Setting Name later changes only this instance.
        /// </summary>
        private string name = FunctionName;
        public static string FunctionName = ResourceStrings.GetString(0x1f08);

        public bool IsValidOperandCount(int count)
        {
            return (count == EmbeddedPayload.ReadInt32(0x1e4));
        }

        public bool IsValidOperandType(int operandIndex, int operandCount, Type type)
        {
            // Only the count is compared, and operandIndex and type are ignored, so any operand
            // type passes when the count matches.
            return (operandCount == EmbeddedPayload.ReadInt32(0x1e8));
        }

        public object Evaluate(params object[] operands)
        {
            // Operands are never read, so every call gives the same result.
            return EmbeddedPayload.ReadDouble(0x1ec);
        }

        public Type ResultType(params Type[] operands)
        {
            return SingletonHolder145.Invoke(typeof(double).TypeHandle);
        }

        public static void Register()
        {
            InstanceHolder0843.Invoke(new DoubleResultFunctionOperator());
        }

        private static string Localize(string key)
        {
            return InstanceHolder0735.GetString(Localizer.Manager, key);
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public string DisplayName
        {
            get
            {
                return Localize(ResourceStrings.GetString(0x1eef));
            }
        }

        public object Image
        {
            get
            {
                // Returns the same resource string that FunctionName is built from.
                return ResourceStrings.GetString(0x1f08);
            }
        }

        public int MinOperandCount
        {
            get
            {
                return EmbeddedPayload.ReadInt32(0x1d8);
            }
        }

        public int MaxOperandCount
        {
            get
            {
                return EmbeddedPayload.ReadInt32(0x1dc);
            }
        }

        public string Description
        {
            get
            {
                // Uses the same key as DisplayName, so both texts are identical.
                return Localize(ResourceStrings.GetString(0x1eef));
            }
        }

        public FunctionCategory Category
        {
            get
            {
                return (FunctionCategory) EmbeddedPayload.ReadInt32(480);
            }
        }
    }
}
