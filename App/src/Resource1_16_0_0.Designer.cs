namespace App {

    /// <summary>
    ///   The splash images (Resource1_16_0_0.resx; the art is blank placeholders).
    /// </summary>
    internal sealed partial class Resource1_16_0_0 {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("App.Resource1_16_0_0", typeof(Resource1_16_0_0).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap jazz {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("jazz"); }
        }

        internal static global::System.Drawing.Bitmap defect {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("defect"); }
        }
    }
}
