/*
 * Exposes spreadsheet custom functions that look up a named node item in the current workbook and
 * return a number interpolated from it. CustomFunctionBase declares four string parameters and
 * checks the arguments in Evaluate. It resolves the item and an optional drawing through the
 * workbook's Localizer, parses an optional requirement list, and passes the results to the virtual
 * ComputeValue. The two sealed subclasses override ComputeValue to call InterpolateYX or
 * InterpolateXY, and override the name property so that each reports its own resource name. Each
 * subclass also has a static FormatText that builds formula text for a call.
 */
using System;

using System.Collections.Generic;

using DevExpress.Spreadsheet.Functions;



namespace 
App 
{

    #region PDxInterpolateYX
    public class CustomFunctionBase : ICustomFunction
    {
        /// <summary>
        /// Two required string parameters followed by two optional ones, filled once in the
        /// constructor and returned as-is by Parameters.
        /// </summary>
        protected readonly ParameterInfo[] parameterInfos;
        private string functionName = FunctionResources._functionname__getxyzvalue_function__name_;
        public CustomFunctionBase() {
            ParameterInfo[] parameterArray = new ParameterInfo[4];
            parameterArray[0] = new ParameterInfo(ParameterType.String, ParameterAttributes.None);
            parameterArray[1] = new ParameterInfo(ParameterType.String, ParameterAttributes.None);
            parameterArray[2] = new ParameterInfo(ParameterType.String, ParameterAttributes.Optional);
            parameterArray[3] = new ParameterInfo(ParameterType.String, ParameterAttributes.Optional);
            parameterInfos = parameterArray;
        }
        /// <summary>
        /// Subclasses override this with their own backing field, so Name and GetName report the
        /// subclass's resource name; GetName ignores its culture argument.
        /// </summary>
        protected virtual string _functionName {
            get { return functionName; }
            set { functionName = value; }
        }
        public string Name {
            get { return this.GetName(null); }
        }
        public string GetName(System.Globalization.CultureInfo culture) {
            return this._functionName;
        }
        public ParameterType ReturnType {
            get { return ParameterType.Number; }
        }
        public ParameterInfo[] Parameters {
            get { return parameterInfos; }
        }
        /// <summary>
        /// A volatile function is recalculated on every spreadsheet recalculation, not only when
        /// its arguments change.
        /// </summary>
        public bool Volatile {
            get { return true; }
        }
        /// <summary>
        /// Used when a subclass does not override it. Drawing and requirements arrive as null when
        /// the optional arguments were omitted or blank.
        /// </summary>
        protected virtual double ComputeValue(NodeItem item, Drawing2 drawing = null, List<string> requirements = null) {
            return 0.0;
        }
        public virtual ParameterValue Evaluate(IList<ParameterValue> parameters, EvaluationContext context) {

            // validate arguments
            string itemName;
            // At least two arguments are needed: the first must be non-empty and the second, the
            // item name, must contain non-whitespace text, or the call returns an invalid-value
            // error. The first argument's value is not otherwise read here. The assignment inside
            // the condition runs only after the earlier checks pass.
            if (parameters.Count<2 || string.IsNullOrEmpty(parameters[0].AsString) || string.IsNullOrWhiteSpace(itemName = parameters[1].AsString)) {
                return ParameterValue.ErrorInvalidValueInFunction;
            }
            Localizer localizer = Localizer.GetCurrentWorkbook();
            // An unknown item name gives a reference error rather than a value error.
            NodeItem item; if (!localizer.TryGetNodeItem(itemName, out item)) {
                return ParameterValue.ErrorReference;
            }
            string drawingName;
            Drawing2 drawing = null;
            // A missing, empty or whitespace third argument leaves drawing null. A non-blank name
            // that cannot be resolved returns a reference error.
            if (parameters.Count>2 && !string.IsNullOrEmpty(parameters[2].AsString)) {
                if (!string.IsNullOrWhiteSpace(drawingName = parameters[2].AsString)) {
                    if (!localizer.TryGetDrawing(drawingName, out drawing)) {
                        return ParameterValue.ErrorReference;
                    }
                }
            }
            string requirementText;
            List<string> requirementList = null;
            // Follows the same pattern: a blank fourth argument leaves the list null, while text
            // that TryParseRequirements rejects returns an invalid-value error, and the parse
            // message is discarded.
            if (parameters.Count>=4 && !string.IsNullOrEmpty(parameters[3].AsString)) {
                if (!string.IsNullOrWhiteSpace(requirementText = parameters[3].AsString)) {
                    System.String parseError;
                    if (!PageItem.TryParseRequirements(requirementText, out requirementList, out parseError)) {
                        return ParameterValue.ErrorInvalidValueInFunction;
                    }
                }
            }
            // Reached only when the item resolved and any supplied drawing and requirements were
            // valid.
            return ComputeValue(item, drawing, requirementList);
        }
    }

    /// <summary>
    /// Implementing PDxInterpolateYX function.
    /// </summary>
    public sealed class RegisteredCustomFunction02 : CustomFunctionBase {
        /// <summary>
        /// Read through the overridden _functionName, so this value, not the base field, becomes
        /// Name.
        /// </summary>
        private string functionName = FunctionResources._functionname__interpolateyx_function__name_;
        public RegisteredCustomFunction02() {
        }
        /// <summary>
        /// A fixed literal returned by FunctionName, separate from the resource-based Name the
        /// spreadsheet uses.
        /// </summary>
        private static readonly string staticFunctionName = "PDxInterpolateYX";
        public static string FunctionName {
            get { return staticFunctionName; }
        }
        protected override string _functionName {
            get { return functionName; }
            set { functionName = value; }
        }
        protected override double ComputeValue(NodeItem item, Drawing2 drawing = null, 
        List<string> requirements = null) { return item.InterpolateYX(drawing, requirements); }

        /// <summary>
        /// Picks one of three shapes by which optional arguments are non-blank. With requirements
        /// it uses the literal format, and a null drawing becomes empty text: item A, no drawing
        /// and requirements r give InterpolateYX("name", A, , r), where name is the resource name.
        /// With only a drawing it uses the three-argument resource format, and otherwise the
        /// two-argument one.
        /// </summary>
        public static string FormatText(string itemName, string drawingName = null, string requirements = null) {
            if ( // validate inputs
              !string.IsNullOrWhiteSpace(requirements)) {
                string format = "InterpolateYX(\"{0}\", {1}, {2}, {3})";
                // The format references only slots 0 to 3, so slot 4 stays null.
                object[] args = new object[5];
                args[0] = FunctionResources._functionname__interpolateyx_function__name_;
                args[1] = itemName;
                args[2] = drawingName;
                args[3] = requirements;
                return string.Format(format, args);
            }
            // determine comma placement
            if (!string.IsNullOrWhiteSpace(drawingName)) {
                // insert comma
                return string.Format(FunctionResources._customfunction_withparameter0_and_1_and_appendrequirement_telvivel_customfunction, FunctionResources._functionname__interpolateyx_function__name_, itemName, drawingName);
            }
            // don't insert comma
            return string.Format(FunctionResources._customfunction_withparameter0_and_appendrequirement_telvivel_customfunction, FunctionResources._functionname__interpolateyx_function__name_, itemName);
        }
    }
    #endregion PDxInterpolateYX
    #region PDxInterpolateXY
    /// <summary>
    /// Implementing PDxInterpolateXY function.
    /// </summary>
    public sealed class RegisteredCustomFunction03 : CustomFunctionBase {
        /// <summary>
        /// Read through the overridden _functionName, so this value becomes Name.
        /// </summary>
        private string functionName = FunctionResources._functionname__interpolatexy_function__name_;
        public RegisteredCustomFunction03() {
        }
        private static readonly string staticFunctionName = "PDxInterpolateXY";
        public static string FunctionName {
            get { return staticFunctionName; }
        }
        protected override string _functionName {
            get { return functionName; }
            set { functionName = value; }
        }
        /// <summary>
        /// Drawing and requirements may be null here.
        /// </summary>
        protected override double ComputeValue(NodeItem item, Drawing2 drawing = null, 
        List<string> requirements = null) { return item.InterpolateXY(drawing, requirements); }

        /// <summary>
        /// Same three cases as the YX version, using the InterpolateXY resource name and literal
        /// format.
        /// </summary>
        public static string FormatText(string itemName, string drawingName = null, string requirements = null) {
            if ( // validate inputs
              !string.IsNullOrWhiteSpace(requirements)) {
                string format = "InterpolateXY(\"{0}\", {1}, {2}, {3})";
                object[] args = new object[5];
                args[0] = FunctionResources._functionname__interpolatexy_function__name_;
                args[1] = itemName;
                args[2] = drawingName;
                args[3] = requirements;
                return string.Format(format, args);
            }
            // determine comma placement
            if (!string.IsNullOrWhiteSpace(drawingName)) {
                // insert comma
                return string.Format(FunctionResources._customfunction_withparameter0_and_1_and_appendrequirement_telvivel_customfunction, FunctionResources._functionname__interpolatexy_function__name_, itemName, drawingName);
            }
            // don't insert comma
            return string.Format(FunctionResources._customfunction_withparameter0_and_appendrequirement_telvivel_customfunction, FunctionResources._functionname__interpolatexy_function__name_, itemName);
        }
    }
    #endregion PDxInterpolateXY
}
