using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using App;
using DevExpress.Spreadsheet;
using DevExpress.XtraGrid;
using Xunit;

namespace Tests {

/// <summary>
/// The sheet window (MainForm2) can't be built under the hidden values (ItemPickerControl's
/// designer code fills zero-length arrays), so its jobs run through what its handlers call on the
/// model (Presenter) and through the windows and helpers they open.
/// </summary>
public class SheetWindowTests : IDisposable {
    private readonly ProgramFolders folders = new ProgramFolders();

    public SheetWindowTests() {
        Presenter.OpenBuilding(Path.Combine(folders.Data, "p.qsx"), new Building { Name = "P" }, true);
    }

    public void Dispose() {
        folders.Dispose();
    }

    private static Localizer Presenter => Localizer.Instance;

    private static Worksheet Sheet(string name, params object[][] rows) {
        Worksheet sheet = new Workbook().Worksheets[0];
        sheet.Name = name;
        for (int row = 0; row < rows.Length; row++) {
            for (int column = 0; column < rows[row].Length; column++) {
                sheet[row, column].Value = CellValue.FromObject(rows[row][column]);
            }
        }
        return sheet;
    }

    [Fact]
    public void Records_AddAndRemove_KeptInProjectFile() {
        RecordItem kept = new RecordItem { Name = "Walls" }, removed = new RecordItem { Name = "Doors" };
        Presenter.AddRecord(null, kept);
        Presenter.AddRecord(null, removed);
        Presenter.RemoveNode(null, removed);
        Presenter.Save(Presenter.FilePath);

        Building reopened = Building.Parse(Localizer.ReadFile(Presenter.FilePath), null);

        Assert.Equal(new[] { "Walls" }, reopened.Records.Values.Select(record => record.Name));
    }

    [Fact]
    public void Library_AddItemSaveFromEditor_ReopensWithItem() {
        EntryRoot library = new EntryRoot { Name = "Prices", FilePath = Path.Combine(folders.Data, "lib", "prices.json") };
        Presenter.AddNode(null, library);
        LibraryItem item = new LibraryItem(library, new PriceService { Name = "Steel", SheetName = "S" });
        Presenter.AddItem(null, item);
        Presenter.SaveFromEditor(null, item);

        EntryRoot reopened = new EntryRoot { FilePath = library.FilePath };
        reopened.Open(null, false);

        PriceService prices = Assert.IsType<PriceService>(Assert.Single(reopened.Items).Document);
        Assert.Equal("S", prices.SheetName);
        Assert.Same(library, Presenter.Entries.Single());
    }

    [Fact]
    public void ItemPicker_Filters_ShowLibraryRowsHoldingCodeAndName() {
        EntryRoot library = new EntryRoot { Name = "Prices" };
        Presenter.AddNode(null, library);
        Presenter.AddItem(null, new LibraryItem(library, new DocumentInfo { Code = "ST-1", Name = "Steel beam" }));
        Presenter.AddItem(null, new LibraryItem(library, new DocumentInfo { Code = "CO-2", Name = "Concrete" }));
        // The picker itself can't be built under the hidden values; its search needs only its grid.
        var picker = (ItemPickerControl)FormatterServices.GetUninitializedObject(typeof(ItemPickerControl));
        GC.SuppressFinalize(picker);
        var grid = new GridControl();
        typeof(ItemPickerControl).GetField("gridControl", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(picker, grid);

        picker.LoadFilteredItems("st", "BEAM");
        Assert.Equal(new object[] { "ST-1" }, ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(row => row[1]));
        picker.LoadFilteredItems("", "");
        Assert.Equal(2, ((DataTable)grid.DataSource).Rows.Count);
    }

    [Fact]
    public void Reports_SaveLayoutAndCopy_StorageServesLayout() {
        CalculatedFields report = new CalculatedFields { Name = "Quantities", ReportName = "Quantities" };
        Presenter.AddNode(null, report);
        Localizer.SaveLayout(report.Key, "<XtraReportsLayout/>");
        Presenter.CreateRecord(null, report, true, "Copy");
        // The copy's layout saved from the designer is the copy's alone.
        Localizer.SaveLayout(Presenter.Fields.Single(field => field.Name == "Copy").Key, "<XtraReportsLayout Name=\"Copy\"/>");

        // ApplyItemFilter registers the storage the report designer reads from; each report the
        // designer lists loads its own layout.
        ReportStorage storage = new ReportStorage { AvailableReports = Presenter.Fields.ToDictionary(field => field.Caption) };

        Assert.Equal(new[] { "<XtraReportsLayout/>", "<XtraReportsLayout Name=\"Copy\"/>" }, storage.GetStandardUrls(null).Select(url => Encoding.UTF8.GetString(storage.GetData(url))));
        Assert.Empty(storage.GetData("Missing"));
    }

    // The price-list editor with the price list saved in the sheet file opened in it. The main
    // window keeps its fallback progress window up while the editors run.
    private MainForm OpenPriceEditor(Worksheet sheet, string range, SplashScreenController splash) {
        string file = Path.Combine(folders.Data, "prices.xlsx");
        sheet.Workbook.SaveDocument(file);
        // The sheet and range as the editor saved them into the price list last time.
        PriceService prices = new PriceService { Name = "Steel", FilePath = file, SheetName = "Prices", RangeAddress = range };
        EntryRoot library = new EntryRoot { Name = "Prices", Kind = (RecordState)1500, FilePath = Path.Combine(folders.Data, "prices.json") };
        MainForm form = new MainForm { DxPriceLibItem = new LibraryItem(library, prices) };
        splash.TryInitializeFallback();
        Dialogs.Answer(() => { form.Show(); Application.DoEvents(); });
        Dialogs.Answer(() => typeof(MainForm).GetMethod("OnOpenItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty }));
        return form;
    }

    [Fact]
    public void PriceImport_SavedPriceList_ReadsEntriesOnOk() {
        Worksheet sheet = Sheet("Prices", new object[] { "Code", "Price" }, new object[] { "S1", 12.5 }, new object[] { "S2", 7.0 });
        using (SplashScreenController splash = new SplashScreenController())
        using (MainForm form = OpenPriceEditor(sheet, "A2:B3", splash)) {
            Assert.Equal(new[] { "S1", "S2" }, form.WorkingData.Entries.Select(entry => entry.Name));
            Assert.Equal("A2:B3", ((PriceService)form.DxPriceLibItem.Document).RangeAddress);
        }
    }

    // The batch check's range window: the range is copied in, OK hands on the entries read from
    // the window's sheet (its area is one cell while its size is hidden), and the range link
    // clears a picked range.
    [Fact]
    public void PriceCheck_RangeWindowOk_HandsOnEntries() {
        Worksheet sheet = Sheet("Prices", new object[] { "S1", 12.5 });
        using (SpreadsheetMainForm form = new SpreadsheetMainForm()) {
            RangeAssigner.Invoke(form, sheet.Range["A1:B1"]);
            Ui.WithSplash(() => Ui.Shown(form));
            Assert.Empty(Ui.Press(form, "CloseForm"));

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(new[] { "S1" }, SingletonHolder108.Invoke(form).Entries.Select(entry => entry.Name));

            DocumentPathHolder area = Ui.Get<DocumentPathHolder>(form, "documentPath");
            area.RangeAddress = "A1:D4";
            Ui.Click(form, "ResetDocument");
            Assert.Empty(area.RangeAddress);
        }
    }

    // Any change to the sheet, not only a typed one, marks the price list as unsaved.
    [Fact]
    public void PriceEditor_CellWrittenByCode_MarksUnsaved() {
        using (SplashScreenController splash = new SplashScreenController())
        using (MainForm form = OpenPriceEditor(Sheet("Prices", new object[] { "Code", "Price" }, new object[] { "S1", 12.5 }), "A2:B2", splash)) {
            Ui.Get<DevExpress.XtraSpreadsheet.SpreadsheetControl>(form, "spreadsheet").Document.Worksheets[0].Cells["A3"].SetValue("S3");

            Assert.EndsWith("#13372", form.Text);
        }
    }

    // A new range is taken only from the sheet the price list names; on any other sheet the
    // window says so first (the range checks after that stop on the hidden area count).
    [Theory]
    [InlineData("Prices", "#20434")]
    [InlineData("Other", "#20385")]
    public void PriceImport_ChosenRange_OnlyOnThePriceSheet(string active, string message) {
        Worksheet sheet = Sheet("Prices", new object[] { "Code", "Price" }, new object[] { "S1", 12.5 });
        sheet.Workbook.Worksheets.Add("Other");
        using (SplashScreenController splash = new SplashScreenController())
        using (MainForm form = OpenPriceEditor(sheet, "A2:B2", splash)) {
            var spreadsheet = Ui.Get<DevExpress.XtraSpreadsheet.SpreadsheetControl>(form, "spreadsheet");
            spreadsheet.SetSelectedRanges(new List<CellRange> { spreadsheet.Document.Worksheets[active]["A2:B2"] });

            Assert.StartsWith(message, Ui.Press(form, "SaveDocument").First());
        }
    }

    [Fact]
    public void Packages_ServerList_DownloadsChosenPackage() {
        string source = Path.Combine(folders.Root, "kit.qsx");
        File.WriteAllText(source, "kit");
        string answerFile = Path.Combine(ProgramFolders.Server, ResourceStrings.GetString(82434) + ".txt");
        File.WriteAllText(answerFile, PackageEntry.SerializeList(new List<PackageEntry> {
            new PackageEntry { Name = "Kit", Link = new Uri(source).AbsoluteUri, DownloadFilename = "kit.qsx" } }));

        // ReviewAndOpenFiles: the list from the server, then the chosen package downloaded.
        List<string> answer = AppConstants.Request(ResourceStrings.GetString(82434), new List<string> { "0", Localizer.CurrentLanguage });
        File.Delete(answerFile);
        PackageEntry package = PackageEntry.DeserializeList(answer[0]).Single();
        string target = Path.Combine(Presenter.WorkingDirectory, ResourceStrings.GetString(82561), package.DownloadFilename);
        // The main window keeps its fallback progress window up while a download runs.
        using (SplashScreenController splash = new SplashScreenController()) {
            splash.TryInitializeFallback();
            Assert.True(ShellHelper.DownloadFile(package.Link, target, null, false, null));
        }

        Assert.Equal("kit", File.ReadAllText(target));
        // The import's finally removes the downloaded package from the project folder.
        Localizer.Release(target);
        Assert.False(File.Exists(target));
    }

    [Fact]
    public void Packages_MissingPackage_DownloadFails() {
        string target = Path.Combine(folders.Root, "kit.qsx");
        bool downloaded = true;
        using (SplashScreenController splash = new SplashScreenController()) {
            splash.TryInitializeFallback();
            List<string> messages = Ui.Modal(() => downloaded = ShellHelper.DownloadFile(new Uri(Path.Combine(folders.Root, "gone.qsx")).AbsoluteUri, target, null, false, null));
            Assert.Single(messages);
        }

        Assert.False(downloaded);
    }

    [Fact]
    public void Packages_EnterInReferencePanel_RequestsDownload() {
        // The sheet window runs the package download on the reference panel's action.
        using (var panel = new SearchGridPanel()) {
            var raised = new List<string>();
            panel.ActionRequested += (s, e) => raised.Add("action");
            panel.CancelRequested += (s, e) => raised.Add("cancel");

            foreach (Keys key in new[] { Keys.Enter, Keys.Escape }) {
                Ui.Call(panel, "ProcessCmdKey", new Message(), key);
            }

            Assert.Equal(new[] { "action", "cancel" }, raised);
        }
    }

    [Fact]
    public void CuttingList_PiecesOnStock_RecordAdded() {
        Worksheet pieces = Sheet("Cut", new object[] { "Code", "Length", "Count" }, new object[] { "P1", 2500.0, 2 }, new object[] { "P2", 1000.0, 1 });
        Worksheet bars = Sheet("Stock", new object[] { "Code", "Length", "Count" }, new object[] { "Bar", 6000.0, 2 });
        List<RangeSegment> segments;
        List<CuttingStorage> stock;
        string error;
        Assert.True(CuttingHelper.TryReadSegments(pieces, 1, 2, 0, 1, 2, 0, 0, out segments, out error));
        // The stock bars as the cutting dialog reads them from its own sheet.
        Assert.True(CuttingReader.TryRead(bars, 0, 1, 2, out stock, out error));

        List<CutResult> cuts = null;
        RecordItem record = null;
        Assert.True(CuttingHelper.TryBuildCuts(segments, stock, 10, 5, ref cuts, ref error));
        Assert.True(CuttingHelper.TryBuildRecord(cuts, ref record, ref error));
        Presenter.AddRecord(null, record);

        Assert.Equal(new[] { 2, 1 }, cuts.Select(cut => cut.Pieces.Count));
        Assert.Contains(record, Presenter.Records);
    }
}
}
