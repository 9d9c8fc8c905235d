using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using App;
using Xunit;

namespace Tests {

public class StartTests : IDisposable {
    private readonly ProgramFolders folders = new ProgramFolders();

    public void Dispose() {
        folders.Dispose();
    }

    private static Exception Start(params string[] args) {
        MethodInfo main = typeof(Startup).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
        try {
            main.Invoke(null, new object[] { args });
            return null;
        }
        catch (TargetInvocationException e) {
            return e.InnerException;
        }
    }

    [Fact]
    public void Start_WithSwitch_OpensSignInWindowOrSplashByUserConfig() {
        // The sign-in window stops in its own designer code on a font of hidden size 0.
        Exception signIn = Start("#170315", "#170332");
        Assert.IsType<ArgumentException>(signIn);
        Assert.Contains("App.LoginForm..ctor", signIn.StackTrace);

        // The user config folder, as the first saved sign-in (SaveUserConfig) makes it.
        Directory.CreateDirectory(Path.Combine(folders.AppData, ResourceStrings.GetString(13602)));
        UserConfigStore.SetFreeUseFlag(true);
        // The splash window (the automatic sign-in) opens instead; it is closed once shown.
        Type shown = null;
        using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 }) {
            timer.Tick += (sender, e) => {
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(form => form.Visible).ToList()) {
                    shown = form.GetType();
                    form.Close();
                }
            };
            timer.Start();
            Start("#170315", "#170332");
        }
        Assert.Equal(typeof(SplashForm), shown);

        UserConfigStore.SetFreeUseFlag(false);
        Assert.False(UserConfigStore.UserConfigExists());
    }

    [Fact]
    public void Start_WhileAnotherCopyRuns_Refuses() {
        using (new Mutex(false, ResourceStrings.GetString(170349))) {
            Exception refused = null;
            int shown = Dialogs.Answer(() => refused = Start("#170315")).Count;

            Assert.Null(refused);
            Assert.Equal(1, shown);
        }
    }

    [Fact]
    public void LoadAppConfig_ReadsSettingsFile_DefaultsDataFolder() {
        File.WriteAllText(Path.Combine(folders.Root, ResourceStrings.GetString(170618)),
            new AlignmentLabels { Language = "de-DE", FileHistoryIsPinAtFirst = true }.Serialize());

        Startup.LoadAppConfig();

        Assert.Equal("de-DE", Startup.AppConfig.Language);
        Assert.True(Startup.AppConfig.FileHistoryIsPinAtFirst);
        Assert.Equal(Path.Combine(folders.AppData, ResourceStrings.GetString(15506)), Startup.AppConfig.DataFolder);
    }
}
}
