using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App;
using Xunit;

namespace Tests {

public class MainWindowTests : IDisposable {
    private readonly ProgramFolders folders = new ProgramFolders();

    public void Dispose() {
        folders.Dispose();
    }

    private static Localizer Context => Localizer.Instance;

    [Fact]
    public void Project_NewSaveCloseOpen_RoundTripsThroughFile() {
        // New (SaveRecordSet): the dialog's building is opened as new, then saved in place.
        string path = Path.Combine(folders.Data, "Tower", "Tower.qsx");
        Building building = new Building { Name = "Tower", Dimension1 = 12.5, CreatedWithFullEdition = Startup.IsFullEdition() };
        Context.OpenBuilding(path, building, true);
        Context.Save(Context.FilePath);
        Context.Toggle();
        Assert.Null(Context.CurrentBuilding);

        // Open (ImportFile): what BuildingDialog2.TryLoadBuilding reads, opened as not new.
        Context.OpenBuilding(path, Building.Parse(Localizer.ReadFile(path), null), false);

        Assert.Equal("Tower", Context.CurrentBuilding.Name);
        Assert.Equal(12.5, Context.CurrentBuilding.Dimension1);
        Assert.False(Context.IsModified);
    }

    [Fact]
    public void Project_SaveAsPropertiesExport_WritesNewFileAndWorkbook() {
        Context.OpenBuilding(Path.Combine(folders.Data, "a.qsx"), new Building { Name = "A" }, true);
        string newPath = Path.Combine(folders.Data, "B", "B.qsx");

        Context.SaveAs(newPath);
        Context.ChangeBuilding(null, Context.CurrentBuilding, false, true);
        Assert.True(Context.IsModified);
        string exported = null;
        Assert.True(Context.TryExport(ref exported));

        Assert.Equal(newPath, Context.FilePath);
        Assert.True(File.Exists(newPath));
        Assert.True(File.Exists(exported));
    }

    [Fact]
    public void RecentFiles_RegisterPinRemove_PinnedFirstAndKeptInJson() {
        PinStore.Load();
        PinStore.Register("a.qsx");
        PinStore.Register("b.qsx");
        PinStore.SetPinned("a.qsx", true);
        PinStore.Register("c.qsx");
        PinStore.Remove("b.qsx");

        Assert.Equal(2, PinStore.Load());
        Assert.Equal(new[] { "a.qsx", "c.qsx" }, PinStore.GetSorted().Select(entry => entry.Filename));
    }

    [Fact]
    public void UpdateCheck_ServerSettingUrl_DownloadsAndExtractsPackage() {
        string zip = Path.Combine(folders.Root, "update.zip");
        using (var output = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(zip)) { Password = ResourceStrings.GetString(159791) }) {
            output.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("setup.txt"));
            byte[] text = System.Text.Encoding.UTF8.GetBytes("v2");
            output.Write(text, 0, text.Length);
        }
        var setting = new GarvaDex.UserMgr.Client.tblSetting { Key = ResourceStrings.GetString(159690), Value = new Uri(zip).AbsoluteUri };
        AppConstants.Settings.Add(setting);
        string target = Path.Combine(folders.Data, "update.zip");
        try {
            // CheckForUpdate runs in the main window's constructor, inside its fallback progress
            // window.
            using (SplashScreenController splash = new SplashScreenController()) {
                splash.TryInitializeFallback();
                Assert.True(ShellHelper.DownloadFile(AppConstants.GetSetting(ResourceStrings.GetString(159690)), target, null, true, ResourceStrings.GetString(159791)));
            }
        }
        finally {
            AppConstants.Settings.Remove(setting);
        }

        Assert.Equal("v2", File.ReadAllText(Path.Combine(folders.Data, "setup.txt")));
        Assert.False(File.Exists(target));
    }

    [Fact]
    public void ExcelAddin_IpcServer_ServesCommand() {
        // The main window can't be built under the hidden values; its IPC start needs no control.
        var form = (MainRibbonForm)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MainRibbonForm));
        var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
        typeof(MainRibbonForm).GetMethod("StartIpcServer", flags).Invoke(form, null);
        try {
            var command = (DimensionX.Entity.Report.IQsxMsExcelAddinCmd)Activator.GetObject(typeof(DimensionX.Entity.Report.IQsxMsExcelAddinCmd),
                "ipc://" + Startup.ProductTitle + "/" + nameof(ExcelAddinCommand));

            Assert.Empty(command.GenerateNewFormula(new List<string> { "~SUM~Wall~" }));
        }
        finally {
            typeof(MainRibbonForm).GetMethod("StopIpcServer", flags).Invoke(form, null);
        }
    }
}

/// <summary>
/// Points the program's folders at a fresh temp folder, as the program itself places them: the
/// user's application data (JasperRelay), the settings' data folder and the working folder.
/// </summary>
internal sealed class ProgramFolders : IDisposable {
    private readonly string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
    private readonly string oldDirectory = Environment.CurrentDirectory;
    private readonly AlignmentLabels oldConfig = Startup.AppConfig;

    public ProgramFolders() {
        Root = Path.Combine(Path.GetTempPath(), "app-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(AppData = Path.Combine(Root, "appdata"));
        Directory.CreateDirectory(Data = Path.Combine(Root, "data"));
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", AppData);
        Environment.CurrentDirectory = Root;
        Startup.AppConfig = new AlignmentLabels { DataFolder = Data };
    }

    /// <summary>
    /// The folder of the server stand-in behind AppConstants (one per process).
    /// </summary>
    public static string Server {
        get {
            var server = (global::Server.AccountServer)typeof(AppConstants).GetProperty("Server", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            Directory.CreateDirectory(server.Folder);
            return server.Folder;
        }
    }

    public string Root { get; }

    public string AppData { get; }

    public string Data { get; }

    public void Dispose() {
        if (Localizer.Instance.CurrentBuilding != null) {
            Localizer.Instance.Close();
        }
        Startup.AppConfig = oldConfig;
        Environment.CurrentDirectory = oldDirectory;
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
        Directory.Delete(Root, true);
    }
}

/// <summary>
/// Answers the modal windows (message boxes, dialogs) a handler opens, as the user would.
/// </summary>
internal static class Dialogs {
    /// <summary>
    /// Runs the action; every modal window it opens is closed with the result. Returns the
    /// windows' types in the order they opened.
    /// </summary>
    public static List<Type> Answer(Action action, DialogResult result = DialogResult.Cancel) {
        List<Type> answered = new List<Type>();
        HashSet<Form> seen = new HashSet<Form>();
        using (Timer timer = new Timer { Interval = 50 }) {
            timer.Tick += (sender, e) => {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && seen.Add(f)).ToList()) {
                    answered.Add(form.GetType());
                    form.DialogResult = result;
                }
            };
            timer.Start();
            action();
        }
        return answered;
    }
}
}
