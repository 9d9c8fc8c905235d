// Stand-in for the DevExpress WinForms suite: DevExpress.LookAndFeel, DevExpress.Skins and DevExpress.XtraSplashScreen.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils.Design;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;

namespace DevExpress.LookAndFeel
{
    public partial class SkinSvgPalette
    {
        internal SkinSvgPalette(string skinName) { SkinName = skinName; }

        internal string SkinName { get; }

        public static partial class Office2019Colorful
        {
            public static SkinSvgPalette Pine { get; } = new SkinSvgPalette("Office 2019 Colorful");
        }

        public static partial class Office2019Black
        {
            public static SkinSvgPalette Pine { get; } = new SkinSvgPalette("Office 2019 Black");
        }
    }

    public partial class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        internal string SkinName { get; private set; } = "";

        public void SetSkinStyle(SkinSvgPalette palette) => SkinName = palette.SkinName;
    }

    public static partial class LookAndFeelHelper
    {
        public static void ForceDefaultLookAndFeelChanged()
        {
            foreach (Form form in Application.OpenForms)
            {
                form.Invalidate(true);
            }
        }
    }
}

namespace DevExpress.Skins
{
    public partial class Skin
    {
        public const string DefaultSkinPaletteName = "DefaultSkinPalette";

        private static readonly Dictionary<string, Skin> Skins = new Dictionary<string, Skin>();

        private Skin()
        {
            SvgPalettes[DefaultSkinPaletteName] = new SvgPalette();
        }

        public Dictionary<string, SvgPalette> SvgPalettes { get; } = new Dictionary<string, SvgPalette>();

        internal static Skin Get(string name)
        {
            if (!Skins.TryGetValue(name, out Skin skin))
            {
                skin = new Skin();
                Skins[name] = skin;
            }
            return skin;
        }
    }

    public static partial class CommonSkins
    {
        public static Skin GetSkin(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel) => Skin.Get(lookAndFeel.SkinName);
    }
}

namespace DevExpress.XtraSplashScreen
{
    public partial class SplashScreen : XtraForm
    {
        public virtual void ProcessCommand(Enum cmd, object arg)
        {
        }
    }

    public partial class SplashScreenManager
    {
        private static Form splash;

        public static SplashScreenManager Default { get; } = new SplashScreenManager();

        public static bool IsSplashFormVisible => splash != null && !splash.IsDisposed;

        public static void ShowForm(Type type, bool useFadeIn, bool useFadeOut)
        {
            CloseForm();
            splash = (Form)Activator.CreateInstance(type);
            splash.Show();
            splash.Update();
        }

        public static void CloseForm()
        {
            if (IsSplashFormVisible)
            {
                splash.Close();
                splash.Dispose();
            }
            splash = null;
        }

        public void SendCommand(Enum cmd, object arg)
        {
            (splash as SplashScreen)?.ProcessCommand(cmd, arg);
        }
    }
}
