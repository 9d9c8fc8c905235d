namespace App.Properties {

    /// <summary>
    ///   The program's own images and icon (Properties/Resources.resx; the art is blank placeholders).
    /// </summary>
    internal sealed partial class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("App.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Icon AppIcon {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("AppIcon"); }
        }

        internal static global::System.Drawing.Bitmap ActionButtonImage {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ActionButtonImage"); }
        }

        internal static global::System.Drawing.Bitmap Help {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Help"); }
        }

        internal static global::System.Drawing.Bitmap LoginBackground {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LoginBackground"); }
        }

        internal static global::System.Drawing.Bitmap add {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("add"); }
        }

        internal static global::System.Drawing.Bitmap copy {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("copy"); }
        }

        internal static global::System.Drawing.Bitmap help16x16 {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("help16x16"); }
        }

        internal static global::System.Drawing.Bitmap input {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("input"); }
        }

        internal static global::DevExpress.Utils.Svg.SvgImage Add {
            get { return (global::DevExpress.Utils.Svg.SvgImage)ResourceManager.GetObject("Add"); }
        }

        internal static global::DevExpress.Utils.Svg.SvgImage AddImage {
            get { return (global::DevExpress.Utils.Svg.SvgImage)ResourceManager.GetObject("AddImage"); }
        }

        internal static global::DevExpress.Utils.Svg.SvgImage Apply {
            get { return (global::DevExpress.Utils.Svg.SvgImage)ResourceManager.GetObject("Apply"); }
        }

        internal static global::DevExpress.Utils.Svg.SvgImage Cancel {
            get { return (global::DevExpress.Utils.Svg.SvgImage)ResourceManager.GetObject("Cancel"); }
        }

        internal static global::DevExpress.Utils.Svg.SvgImage CheckMark {
            get { return (global::DevExpress.Utils.Svg.SvgImage)ResourceManager.GetObject("CheckMark"); }
        }

        internal static global::DevExpress.Utils.Svg.SvgImage Close {
            get { return (global::DevExpress.Utils.Svg.SvgImage)ResourceManager.GetObject("Close"); }
        }

        internal static global::DevExpress.Utils.Svg.SvgImage DeleteImage {
            get { return (global::DevExpress.Utils.Svg.SvgImage)ResourceManager.GetObject("DeleteImage"); }
        }

        internal static global::DevExpress.Utils.Svg.SvgImage DetailsImage {
            get { return (global::DevExpress.Utils.Svg.SvgImage)ResourceManager.GetObject("DetailsImage"); }
        }

        internal static global::DevExpress.Utils.Svg.SvgImage Edit {
            get { return (global::DevExpress.Utils.Svg.SvgImage)ResourceManager.GetObject("Edit"); }
        }

        internal static global::DevExpress.Utils.Svg.SvgImage EditImage {
            get { return (global::DevExpress.Utils.Svg.SvgImage)ResourceManager.GetObject("EditImage"); }
        }

        internal static global::DevExpress.Utils.Svg.SvgImage LanguageIcon {
            get { return (global::DevExpress.Utils.Svg.SvgImage)ResourceManager.GetObject("LanguageIcon"); }
        }

        internal static global::DevExpress.Utils.Svg.SvgImage MoveDownImage {
            get { return (global::DevExpress.Utils.Svg.SvgImage)ResourceManager.GetObject("MoveDownImage"); }
        }

        internal static global::DevExpress.Utils.Svg.SvgImage MoveUpImage {
            get { return (global::DevExpress.Utils.Svg.SvgImage)ResourceManager.GetObject("MoveUpImage"); }
        }

        internal static global::DevExpress.Utils.Svg.SvgImage Ok {
            get { return (global::DevExpress.Utils.Svg.SvgImage)ResourceManager.GetObject("Ok"); }
        }

        internal static global::DevExpress.Utils.Svg.SvgImage Remove {
            get { return (global::DevExpress.Utils.Svg.SvgImage)ResourceManager.GetObject("Remove"); }
        }

        internal static global::DevExpress.Utils.Svg.SvgImage Save {
            get { return (global::DevExpress.Utils.Svg.SvgImage)ResourceManager.GetObject("Save"); }
        }

        internal static global::DevExpress.Utils.Svg.SvgImage Warning {
            get { return (global::DevExpress.Utils.Svg.SvgImage)ResourceManager.GetObject("Warning"); }
        }

        internal static global::DevExpress.Utils.Svg.SvgImage search {
            get { return (global::DevExpress.Utils.Svg.SvgImage)ResourceManager.GetObject("search"); }
        }
    }
}
