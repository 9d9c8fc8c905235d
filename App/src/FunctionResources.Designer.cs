namespace App {

    /// <summary>
    ///   The names and call formats of the custom spreadsheet functions (FunctionResources.resx).
    /// </summary>
    internal sealed partial class FunctionResources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("App.FunctionResources", typeof(FunctionResources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string _functionname__getxyzvalue_function__name_ {
            get { return ResourceManager.GetString("_functionname__getxyzvalue_function__name_"); }
        }

        internal static string _functionname__interpolateyx_function__name_ {
            get { return ResourceManager.GetString("_functionname__interpolateyx_function__name_"); }
        }

        internal static string _functionname__interpolatexy_function__name_ {
            get { return ResourceManager.GetString("_functionname__interpolatexy_function__name_"); }
        }

        internal static string _customfunction_withparameter0_and_appendrequirement_telvivel_customfunction {
            get { return ResourceManager.GetString("_customfunction_withparameter0_and_appendrequirement_telvivel_customfunction"); }
        }

        internal static string _customfunction_withparameter0_and_1_and_appendrequirement_telvivel_customfunction {
            get { return ResourceManager.GetString("_customfunction_withparameter0_and_1_and_appendrequirement_telvivel_customfunction"); }
        }
    }
}
