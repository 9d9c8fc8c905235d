/*
 * Stores a parameter's name, description, type and initial value in four plain settable
 * properties; nothing is validated, so null or any other value is stored and returned as given.
 */
namespace App
{
    public sealed class ParameterDescriptor
    {
        private string paramName;
        private string paramDescription;
        private System.Type paramType;
        private object paramInitialValue;

        public string ParamName
        {
            get { return this.paramName; }
            set { this.paramName = value; }
        }

        public string ParamDescription
        {
            get { return this.paramDescription; }
            set { this.paramDescription = value; }
        }

        public System.Type ParamType
        {
            get { return this.paramType; }
            set { this.paramType = value; }
        }

        /// <summary>
        /// This class never checks that the initial value is an instance of ParamType, so the two
        /// can disagree.
        /// </summary>
        public object ParamInitialValue
        {
            get { return this.paramInitialValue; }
            set { this.paramInitialValue = value; }
        }
    }
}
