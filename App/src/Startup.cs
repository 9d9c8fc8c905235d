/*
 * Prepares and launches the desktop application: network settings, an optional file argument, a
 * single-instance guard, assembly details, and then either a startup message step or the login or
 * splash form. Most constants come from EmbeddedPayload.ReadInt32 and ResourceStrings.GetString
 * keys rather than literals. AppConfig is shared state: LoadAppConfig fills it, and ApplySkin and
 * WriteErrorReport read it, so it must be loaded before either runs. DataFilePath, ProductTitle
 * and IsPortableMode are computed on every access, and AppConstants.DataFilePath takes a copy of
 * DataFilePath during Main.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraSpreadsheet.Localization;
using DevExpress.XtraTreeList.Localization;
using System;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace App
{
    static partial class Startup
    {
        public static AlignmentLabels AppConfig { get; set; }

        public static string FilenameArg { get; private set; } = string.Empty;
        public static string AssemblyDirectory { get; private set; } = string.Empty;
        public static string AssemblyVersion { get; private set; } = string.Empty;
        /// <summary>
        /// These three flags are read once, when the static class is first initialized, so later
        /// changes to the payload have no effect until restart.
        /// </summary>
        public static bool IsTrial { get; set; } = EmbeddedPayload.ReadInt32(80784) != 0;
        public static bool IsFree { get; set; } = EmbeddedPayload.ReadInt32(80788) != 0;
        public static int MyUserId { get; set; } = EmbeddedPayload.ReadInt32(80792);

        /// <summary>
        /// Kept in a static field so the named mutex stays referenced for as long as the process
        /// runs.
        /// </summary>
        private static Mutex mutex = null;

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(EmbeddedPayload.ReadInt32(80420) != 0);
            // Runs before any other startup step, so the protocol and certificate settings are in
            // place before the later calls.
            SetProtocolVersion();
            // An argument at a stored index is read as an action only when the argument count
            // reaches a stored threshold; any other value at that position is taken as a file
            // name.
            if (args.Length >= EmbeddedPayload.ReadInt32(80424))
            {
                var action = args[EmbeddedPayload.ReadInt32(80428)];
                if (action != ResourceStrings.GetString(170315) && action != ResourceStrings.GetString(170332))
                {
                    InitializeFileArgument(args[EmbeddedPayload.ReadInt32(80432)]);
                }
            }

            // The single-instance check is skipped entirely when the second reserved switch is
            // present. Otherwise, when the named mutex already exists, a message naming
            // ProductTitle is shown and Main returns before any form is created.
            if (args.Contains(ResourceStrings.GetString(170332)) == false)
            {
                bool createdNew;
                mutex = new Mutex(EmbeddedPayload.ReadInt32(80436) != 0, ResourceStrings.GetString(170349), out createdNew);
                if (createdNew == false)
                {
                    MessageBox.Show(string.Concat(ResourceStrings.GetString(170376), ProductTitle, ResourceStrings.GetString(170393)),
                            ResourceStrings.GetString(11312),
                            (MessageBoxButtons)EmbeddedPayload.ReadInt32(80440),
                            (MessageBoxIcon)EmbeddedPayload.ReadInt32(80444));
                    return;
                }

            }

            Assembly assy = Assembly.GetExecutingAssembly();
            var assyName = assy.GetName();
            var product = assyName.Name;
            var productVersion = assyName.Version;
            AssemblyVersion = productVersion.ToString();
            AssemblyDirectory = Path.GetDirectoryName(assy.Location);
            AppConstants.DataFilePath = DataFilePath;
            AppConstants.ApplicationName = ResourceStrings.GetString(170488);

            // Without the first reserved switch, Main only builds and passes on a formatted title
            // and message, and no form is run.
            if (args.Contains(ResourceStrings.GetString(170315)) == false)
            {
                try
                {
                    InstanceHolder0525.Invoke(JasperRelay.Invoke());
                    string title = ResourceStrings.GetString(170493);
                    string format = ResourceStrings.GetString(170516);
                    // The array length and all four indices are stored values, so the length must
                    // cover every index. Otherwise the resulting IndexOutOfRangeException lands in
                    // the catch below and is shown as a message.
                    object[] values = new object[EmbeddedPayload.ReadInt32(80448)];
                    values[EmbeddedPayload.ReadInt32(80452)] = AppConstants.ApplicationName;
                    values[EmbeddedPayload.ReadInt32(80456)] = product;
                    values[EmbeddedPayload.ReadInt32(80460)] = AssemblyVersion;
                    // The suffix is added only when GranitePivot returns a non-empty value;
                    // otherwise an empty string fills that slot.
                    values[EmbeddedPayload.ReadInt32(80464)] = string.IsNullOrEmpty(GranitePivot.Invoke())
                        ? string.Empty
                        : string.Concat(ResourceStrings.GetString(170545), GranitePivot.Invoke());
                    Holder029.Invoke(title, string.Format(format, values));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(SingletonHolder0885.Create(ResourceStrings.GetString(170558), ex.Message),
                        ResourceStrings.GetString(170599),
                        (MessageBoxButtons)EmbeddedPayload.ReadInt32(80468),
                        (MessageBoxIcon)EmbeddedPayload.ReadInt32(80472));
                }
            }
            else
            {
                // Application.Run blocks until the form closes, so the return keeps the splash
                // form from opening after the login form.
                if (!UserConfigStore.UserConfigExists())
                {
                    Application.Run(new LoginForm());
                    return;
                }
                Application.Run(new SplashForm());
            }
        }

        internal static void LoadAppConfig()
        {
            // A default object is assigned first, so a failed Load, whose exception is swallowed,
            // still leaves AppConfig non-null.
            AppConfig = new AlignmentLabels();
            try
            {
                AppConfig = AlignmentLabels.Load(InstanceHolder1086.Invoke(ResourceStrings.GetString(170618)));
            }
            catch
            {
            }
            // An empty DataFolder, or one equal to the key-15506 resource string, is replaced with
            // a folder built from JasperRelay and that same string.
            if (string.IsNullOrEmpty(AppConfig.DataFolder) || ResourceStrings.GetString(15506) == AppConfig.DataFolder)
            {
                AppConfig.DataFolder = InstanceHolder0363.Invoke(JasperRelay.Invoke(), ResourceStrings.GetString(15506));
            }
        }

        internal static void InitializeFileArgument(string fileName)
        {
            // ActiveLite is initialized before its BackupFile method is handed to Localizer, so
            // the delegate never points at an uninitialized object.
            ActiveLite.Initialize(StaticSelfHolder115.Invoke());
            FilenameArg = fileName;
            Localizer.backupFile = new Func<string, string>(ActiveLite.BackupFile);
        }

        internal static void InitializeLocalization()
        {
            ReportLocalizer.Active = new ReportStringLocalizer();
            TreeListLocalizer.Active = new TreeListStringLocalizer();
            XtraSpreadsheetLocalizer.Active = new SpreadsheetStringLocalizer();
            // The same value also decides SplashImage. The culture is set both on this thread and
            // as the default for threads created later.
            CultureInfo culture = new CultureInfo(InstanceHolder0846.Invoke());
            Thread.CurrentThread.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
        }

        internal static void ApplySkin()
        {
            SingletonHolder342.Invoke((DefaultBoolean)EmbeddedPayload.ReadInt32(80476));
            WindowsFormsSettings.ScrollUIMode = (ScrollUIMode)EmbeddedPayload.ReadInt32(80480);
            // The light theme uses a stock palette. Every other theme starts from the dark skin
            // and overrides its default palette with the colors below.
            if (AppConfig.Theme == AppTheme.Light)
            {
                UserLookAndFeel.Default.SetSkinStyle(SkinSvgPalette.Office2019Colorful.Pine);
                LookAndFeelHelper.ForceDefaultLookAndFeelChanged();
                return;
            }

            var saved = UserLookAndFeel.Default;
            saved.SetSkinStyle(SkinSvgPalette.Office2019Black.Pine);
            Skin skin = CommonSkins.GetSkin(saved);
            var palette = new SvgPalette();
            // Each color key steps by 12 because a color occupies three consecutive 4-byte
            // integers. For example, 80484 reads red, green and blue from 80484, 80488 and 80492,
            // and the next key is 80496.
            AddPaletteColor(palette, 170659, 80484);
            AddPaletteColor(palette, 170670, 80496);
            AddPaletteColor(palette, 170691, 80508);
            AddPaletteColor(palette, 170716, 80520);
            AddPaletteColor(palette, 170751, 80532);
            AddPaletteColor(palette, 170772, 80544);
            AddPaletteColor(palette, 170783, 80556);
            AddPaletteColor(palette, 170804, 80568);
            AddPaletteColor(palette, 170827, 80580);
            AddPaletteColor(palette, 170850, 80592);
            AddPaletteColor(palette, 170873, 80604);
            AddPaletteColor(palette, 170898, 80616);
            AddPaletteColor(palette, 170933, 80628);
            AddPaletteColor(palette, 170970, 80640);
            AddPaletteColor(palette, 171011, 80652);
            AddPaletteColor(palette, 171036, 80664);
            AddPaletteColor(palette, 171073, 80676);
            AddPaletteColor(palette, 171080, 80688);
            AddPaletteColor(palette, 171091, 80700);
            AddPaletteColor(palette, 171100, 80712);
            AddPaletteColor(palette, 171113, 80724);
            AddPaletteColor(palette, 171124, 80736);
            AddPaletteColor(palette, 171133, 80748);
            // Forcing the look-and-feel change afterwards makes open controls repaint with the new
            // palette.
            skin.SvgPalettes[Skin.DefaultSkinPaletteName].CustomPalette = palette;
            LookAndFeelHelper.ForceDefaultLookAndFeelChanged();
        }

        private static void AddPaletteColor(SvgPalette palette, int nameKey, int colorKey)
        {
            // Color.FromArgb throws ArgumentException if any stored component is outside 0 to 255.
            palette.Colors.Add(new SvgColor(ResourceStrings.GetString(nameKey),
                Color.FromArgb(EmbeddedPayload.ReadInt32(colorKey),
                    EmbeddedPayload.ReadInt32(colorKey + 4),
                    EmbeddedPayload.ReadInt32(colorKey + 8))));
        }

        private static void SetProtocolVersion()
        {
            Expect100ContinueSetter.Invoke(EmbeddedPayload.ReadInt32(80760) != 0);
            ServicePointManager.SecurityProtocol = (SecurityProtocolType)EmbeddedPayload.ReadInt32(80764);
            // The callback accepts a server certificate only when the SSL policy reports no
            // errors, so name mismatches and chain errors fail the connection.
            ServicePointManager.ServerCertificateValidationCallback =
                   (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
        }

        internal static void WriteErrorReport()
        {
            try
            {
                // This StreamWriter constructor overwrites any existing file at that path. What
                // gets written is the serialized AppConfig, so this must run after LoadAppConfig.
                using (StreamWriter writer = new StreamWriter(string.Concat(ResourceStrings.GetString(171144), JasperRelay.Invoke())))
                {
                    writer.Write(AppConfig.Serialize());
                }
            }
            catch (Exception ex)
            {
                // Write failures are reported in a message box instead of being thrown to the
                // caller.
                InstanceHolder1263.Show(ex.Message,
                    ResourceStrings.GetString(171193),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(80768),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(80772));
            }
        }

        /// <summary>
        /// The matched setting becomes 1 and a mismatch becomes 0, and that number is compared with
        /// a stored value. A missing setting counts as a mismatch, because string.Equals returns
        /// false for null.
        /// </summary>
        public static bool IsPortableMode
            => (string.Equals(ResourceStrings.GetString(171252),
                    ConfigurationManager.AppSettings[ResourceStrings.GetString(171263)],
                    (StringComparison)EmbeddedPayload.ReadInt32(80776)) ? 1 : 0) == EmbeddedPayload.ReadInt32(80780);

        public static string ProductTitle
            => ResourceStrings.GetString(171286);

        public static string DataFilePath
        {
            get
            {
                string filename = ResourceStrings.GetString(171307);
                string path = IsPortableMode ? ResourceStrings.GetString(171405) : ResourceStrings.GetString(171396);
                // The shared resource string comes first, followed by one of two suffixes chosen
                // by portable mode.
                return string.Concat(filename, path);
            }
        }

        public static Bitmap SplashImage
        {
            get
            {
                // This two-argument string.Equals is an ordinal, case-sensitive comparison.
                if (string.Equals(InstanceHolder0846.Invoke(), ResourceStrings.GetString(13774)))
                {
                    return Resource1_16_0_0.defect;
                }
                return Resource1_16_0_0.jazz;
            }
        }

        public static string BuildChannel
        {
            get
            {
                // Chooses between two resource strings based on SingletonHolder0232, which is
                // evaluated on every read.
                if (SingletonHolder0232.Invoke())
                {
                    return ResourceStrings.GetString(171423);
                }
                return ResourceStrings.GetString(171416);
            }
        }
    }
}
