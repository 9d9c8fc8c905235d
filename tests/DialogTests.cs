using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App;
using DevExpress.XtraEditors;
using Xunit;

namespace Tests {

// Drives the program's dialogs the way their buttons and openers do.
internal static class Ui {
    private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    // Runs the action; each modal window it opens is handed once to drive and then closed, and
    // each message box is answered with answer. Returns the message boxes' texts.
    public static List<string> Modal(Action action, Action<Form> drive = null, DialogResult answer = DialogResult.Cancel) {
        var texts = new List<string>();
        var seen = new HashSet<Form>();
        Exception failure = null;
        using (var timer = new Timer { Interval = 50 }) {
            timer.Tick += (s, e) => {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) {
                    if (form.GetType().Name == "MessageBoxForm") {
                        texts.Add((string)form.GetType().GetField("msgbox_text", Any).GetValue(form));
                        form.DialogResult = answer;
                    } else if (seen.Add(form)) {
                        // Driven outside the tick, so that the message boxes it shows are closed.
                        form.BeginInvoke(new Action(() => {
                            try {
                                drive?.Invoke(form);
                            } catch (Exception ex) {
                                failure = failure ?? ex;
                            }
                            if (form.Visible) {
                                form.Close();
                            }
                        }));
                    }
                }
            };
            timer.Start();
            action();
        }
        if (failure != null) {
            throw new TargetInvocationException(failure);
        }
        return texts;
    }

    public static T Get<T>(object target, string field) => (T)target.GetType().GetField(field, Any).GetValue(target);

    // Calls a handler the way its control's event does.
    public static void Click(object form, string handler) {
        MethodInfo method = form.GetType().GetMethod(handler, Any);
        object args = method.GetParameters()[1].ParameterType == typeof(EventArgs) ? EventArgs.Empty : null;
        method.Invoke(form, new[] { null, args });
    }

    // Clicks the handler and returns the texts of the message boxes it shows.
    public static List<string> Press(object form, string handler, DialogResult answer = DialogResult.Cancel) => Modal(() => Click(form, handler), null, answer);

    public static object Call(object target, string method, params object[] args) => target.GetType().GetMethod(method, Any).Invoke(target, args);

    public static void Load(Form form) => Call(form, "OnLoad", EventArgs.Empty);

    public static void Shown(Form form) => Call(form, "OnShown", EventArgs.Empty);

    // As the main window's constructor does, the plain progress window is put up first; the jobs
    // that show a splash use it.
    public static void WithSplash(Action action) {
        new SplashScreenController().TryInitializeFallback();
        try {
            action();
        } finally {
            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
        }
    }

    // Opens the project in the program's context until disposed.
    public static IDisposable Project(Building building) {
        Localizer.Instance.OpenBuilding(null, building, false);
        return new Closer(() => Localizer.Instance.Close());
    }

    public static string TempFile(string text) {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".qs");
        File.WriteAllText(path, text);
        return path;
    }

    private sealed class Closer : IDisposable {
        private readonly Action close;
        public Closer(Action close) { this.close = close; }
        public void Dispose() => close();
    }
}

public class DialogTests {
    [Fact]
    public void PasswordPrompt_Ok_HandsBackTrimmedTextAndFlag() {
        using (var dialog = new InputDialog2 { TextValue = "old", BoolValue = false }) {
            Ui.Shown(dialog);
            Ui.Get<Control>(dialog, "EditTextValue").Text = " secret ";
            Ui.Get<CheckEdit>(dialog, "bCheckEdit").Checked = true;
            Ui.Click(dialog, "bSureBut_Click");

            Assert.Equal("secret", dialog.TextValue);
            Assert.True(dialog.BoolValue);
        }
    }

    [Fact]
    public void PasswordPrompt_Ok_RefusesEmptyText() {
        using (var dialog = new InputDialog2 { TextValue = "old" }) {
            Ui.Shown(dialog);
            Ui.Get<Control>(dialog, "EditTextValue").Text = "  ";

            Assert.Equal(new[] { "#171438" }, Ui.Press(dialog, "bSureBut_Click"));
            Assert.Equal("old", dialog.TextValue);
        }
    }

    [Fact]
    public void TryLoadBuilding_PlainFile_LoadsProject() {
        string path = Ui.TempFile(new Building { Name = "Tower" }.ToText());
        try {
            Building loaded = null;
            Ui.WithSplash(() => BuildingDialog2.TryLoadBuilding(null, path, out loaded));
            Assert.Equal("Tower", loaded.Name);
        } finally {
            File.Delete(path);
        }
    }

    [Fact]
    public void TryLoadBuilding_ProtectedFile_RefusesWrongPassword() {
        var building = new Building { Name = "Tower" };
        building.Rules.SetPassword("right");
        string path = Ui.TempFile(building.ToText());
        try {
            Building loaded = null;
            var messages = Ui.Modal(() => Ui.WithSplash(() => BuildingDialog2.TryLoadBuilding(null, path, out loaded)), form => {
                foreach (string password in new[] { "wrong", "right" }) {
                    Ui.Get<Control>(form, "EditTextValue").Text = password;
                    Ui.Click(form, "bSureBut_Click");
                }
            });
            // Only the wrong password is refused; the right one passes the prompt's check.
            Assert.Equal(new[] { "#235212" }, messages);
        } finally {
            File.Delete(path);
        }
    }

    private static SaveOptionsForm SaveOptions(FileHeader header, string password, string confirm) {
        var form = new SaveOptionsForm { Header = header };
        Ui.Shown(form);
        Ui.Get<Control>(form, "PasswordTxt").Text = password;
        Ui.Get<Control>(form, "ConfirmPasswordTxt").Text = confirm;
        return form;
    }

    [Fact]
    public void SaveOptions_Ok_SetsPasswordAndCompressionOnHeader() {
        var header = new ScriptList();
        using (var form = SaveOptions(header, "abcde", "abcde")) {
            Ui.Get<CheckEdit>(form, "chkCompress").Checked = true;
            Ui.Press(form, "btnOk_Click");

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.True(header.IsCompressed);
            Assert.True(header.Verify("abcde", false));
            Assert.False(header.Verify("other", false));
        }
    }

    [Fact]
    public void SaveOptions_RemovePassword_ClearsIt() {
        var header = new ScriptList();
        header.SetPassword("abcde");
        using (var form = SaveOptions(header, "", "")) {
            Ui.Get<CheckEdit>(form, "CbxRemovePassword").Checked = true;
            Ui.Press(form, "btnOk_Click");

            Assert.False(header.HasPassword);
        }
    }

    [Theory]
    [InlineData("abcde", "abcdf", "#109141")]
    [InlineData("abcd", "abcd", "#109194")]
    public void SaveOptions_Ok_RefusesBadPassword(string password, string confirm, string message) {
        var header = new ScriptList();
        using (var form = SaveOptions(header, password, confirm)) {
            Assert.Equal(new[] { message }, Ui.Press(form, "btnOk_Click"));
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
            Assert.False(header.HasPassword);
        }
    }

    private static List<string> Register(EntryDialog dialog, string key, string code, string confirm) {
        Ui.Get<Control>(dialog, "keyTextEdit").Text = key;
        Ui.Get<Control>(dialog, "machineCodeTextEdit").Text = code;
        Ui.Get<Control>(dialog, "confirmCodeTextEdit").Text = confirm;
        return Ui.Press(dialog, "ok_Click");
    }

    [Fact]
    public void Licence_ValidEntry_IsRefused() {
        using (var dialog = new EntryDialog()) {
            Assert.Equal(new[] { "#109243" }, Register(dialog, "KEY", new string('7', 24), "other"));
            Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
        }
    }

    [Theory]
    [InlineData("", "code", "", "#109094")]
    [InlineData("KEY", "same", "same", "#109141")]
    [InlineData("KEY", "short", "other", "#109194")]
    public void Licence_IncompleteEntry_IsRefused(string key, string code, string confirm, string message) {
        using (var dialog = new EntryDialog()) {
            Assert.Equal(new[] { message }, Register(dialog, key, code, confirm));
            Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
        }
    }

    [Fact]
    public void Licence_EmptyEntry_ClosesWithoutCheck() {
        using (var dialog = new EntryDialog()) {
            Assert.Empty(Register(dialog, "", "", ""));
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
        }
    }

    [Fact]
    public void Rename_Ok_HandsBackTrimmedName() {
        using (var form = new TextInputForm { TextLabel = "Name", TextValue = "Old" }) {
            Ui.Shown(form);
            Assert.Equal("Old", Ui.Get<Control>(form, "valueTextEdit").Text);
            Ui.Get<Control>(form, "valueTextEdit").Text = " New ";
            Ui.Click(form, "okButton_Click");

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("New", form.TextValue);
        }
    }

    [Fact]
    public void Rename_Numeric_HandsBackNumber() {
        using (var form = new TextInputForm { IsNumeric = true, DoubleValue = 2 }) {
            Ui.Shown(form);
            Ui.Get<Control>(form, "valueTextEdit").Text = "3.5";
            Ui.Click(form, "okButton_Click");

            Assert.Equal(3.5, form.DoubleValue);

            // The numeric mask may hold a decimal, and a cleared box holds null.
            Ui.Get<BaseEdit>(form, "valueTextEdit").EditValue = 4.5m;
            Ui.Click(form, "okButton_Click");
            Assert.Equal(4.5, form.DoubleValue);
            form.TextAllowEmpty = true;
            Ui.Get<BaseEdit>(form, "valueTextEdit").EditValue = null;
            Ui.Click(form, "okButton_Click");
            Assert.Equal(0, form.DoubleValue);
        }
    }

    [Theory]
    [InlineData(" ", 1)]
    [InlineData("Taken", 0)]
    public void Rename_Ok_RefusesEmptyOrCheckedName(string text, int messages) {
        using (var form = new TextInputForm { TextValue = "Old", CheckTextFunc = name => name != "Taken" }) {
            Ui.Shown(form);
            Ui.Get<Control>(form, "valueTextEdit").Text = text;

            Assert.Equal(messages, Ui.Press(form, "okButton_Click").Count);
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
        }
    }

    private static InputDialog EntryEditor(Func<string, bool> validator) {
        var dialog = new InputDialog {
            TextLabel = "Caption", TextValue = "Beam 1", IdLabel = "Id", ListValue = "G1",
            BindingList = new List<string> { "G1", "G2" }, Validator = validator
        };
        Ui.Shown(dialog);
        return dialog;
    }

    [Fact]
    public void EntryEditor_Ok_HandsBackCaptionIdAndGroup() {
        using (InputDialog dialog = EntryEditor(id => true)) {
            Assert.Equal("Beam1", Ui.Get<BaseEdit>(dialog, "txtId").EditValue);
            Ui.Get<Control>(dialog, "txtValue").Text = "Beam 2 ";
            Ui.Get<ComboBoxEdit>(dialog, "cbList").EditValue = "G2";
            Ui.Click(dialog, "btnOk_Click");

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal("Beam 2", dialog.TextValue);
            Assert.Equal("Beam1", dialog.TextId);
            Assert.Equal("G2", dialog.ListValue);
        }
    }

    [Theory]
    [InlineData(" ", "B1", true, "#171438Caption")]
    [InlineData("Beam", "B 1", true, "#233170")]
    [InlineData("Beam", "B1", false, "#233203Id")]
    public void EntryEditor_Ok_RefusesBadEntry(string caption, string id, bool valid, string message) {
        using (InputDialog dialog = EntryEditor(_ => valid)) {
            Ui.Get<Control>(dialog, "txtValue").Text = caption;
            Ui.Get<BaseEdit>(dialog, "txtId").EditValue = id;

            Assert.Equal(new[] { message }, Ui.Press(dialog, "btnOk_Click"));
            Assert.Equal("Beam 1", dialog.TextValue);
        }
    }

    private static TextInputDialog3 RecordNamer(Func<string, bool> validator) {
        var dialog = new TextInputDialog3 { TextLabel = "Name", IdLabel = "Alias", TextValue = "Sheet 1", textValidator = validator };
        Ui.Shown(dialog);
        return dialog;
    }

    [Fact]
    public void RecordNamer_Ok_HandsBackNameAndAutoId() {
        using (TextInputDialog3 dialog = RecordNamer(id => true)) {
            // Its designer code leaves the dialog usable.
            Assert.True(dialog.Enabled);
            Ui.Get<CheckEdit>(dialog, "autoIdCheckEdit").Checked = true;
            Ui.Get<Control>(dialog, "textEdit").Text = "Sheet 2";
            Ui.Click(dialog, "okButton_Click");

            Assert.Equal("Sheet 2", dialog.TextValue);
            Assert.Equal("Sheet2", dialog.TextId);
        }
    }

    [Theory]
    [InlineData(" ", "S1", true, "#171438")]
    [InlineData("Sheet", "", true, "#171438")]
    [InlineData("Sheet", "S 1", true, "#233170")]
    [InlineData("Sheet", "S1", false, "#233203")]
    public void RecordNamer_Ok_RefusesBadEntry(string name, string id, bool valid, string message) {
        using (TextInputDialog3 dialog = RecordNamer(_ => valid)) {
            Ui.Get<Control>(dialog, "textEdit").Text = name;
            Ui.Get<BaseEdit>(dialog, "idEdit").EditValue = id;

            Assert.Equal(new[] { message }, Ui.Press(dialog, "okButton_Click"));
            Assert.Equal("Sheet 1", dialog.TextValue);
        }
    }

    [Fact]
    public void Offsets_Ok_HandsBackBothNumbers() {
        using (var dialog = new TextInputDialog2 { IsNumeric = true, DoubleValue = 10, IsNumeric2 = true, DoubleValue2 = 20 }) {
            Ui.Shown(dialog);
            Ui.Get<Control>(dialog, "valueEdit").Text = "12.5";
            Ui.Get<Control>(dialog, "value2Edit").Text = "7";
            Ui.Click(dialog, "OkButton_Click");

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal(12.5, dialog.DoubleValue);
            Assert.Equal(7, dialog.DoubleValue2);
        }
    }

    [Fact]
    public void Offsets_Ok_RefusesEmptySecondValue() {
        using (var dialog = new TextInputDialog2 { TextValue = "a", TextLabel2 = "Y" }) {
            Ui.Shown(dialog);

            Assert.Equal(new[] { "#171438" }, Ui.Press(dialog, "OkButton_Click"));
            Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
        }
    }

    [Fact]
    public void SummaryValue_Ok_HandsBackTextAndFlag() {
        using (var dialog = new ValueInputForm2 { TextValue = "old", BoolValue = false }) {
            Ui.Shown(dialog);
            Ui.Get<Control>(dialog, "textBoxAvancado").Text = " new ";
            Ui.Get<CheckEdit>(dialog, "chkChecked").Checked = true;
            Ui.Click(dialog, "btnOK_Click");

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal("new", dialog.TextValue);
            Assert.True(dialog.BoolValue);
        }
    }

    [Fact]
    public void SummaryValue_Ok_RefusesEmptyText() {
        using (var dialog = new ValueInputForm2 { TextValue = "old" }) {
            Ui.Shown(dialog);
            Ui.Get<Control>(dialog, "textBoxAvancado").Text = "";

            Assert.Single(Ui.Press(dialog, "btnOK_Click"));
            Assert.Equal("old", dialog.TextValue);
        }
    }

    [Fact]
    public void Lookup_Ok_HandsBackPickedValue() {
        using (var form = new ComboLookupForm { DataSource = new List<char> { 'A', 'B', 'C' }, SelectedValue = 'B', AllowCustomValue = false }) {
            Ui.Shown(form);
            var combo = Ui.Get<ComboBoxEdit>(form, "valueComboBox");
            Assert.Equal('B', combo.SelectedItem);
            combo.SelectedIndex = 2;
            Ui.Click(form, "OkButton_Click");

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal('C', form.SelectedValue);
        }
    }

    [Fact]
    public void Lookup_Ok_RefusesNoValue() {
        using (var form = new ComboLookupForm { DataSource = new List<string> { "a" }, SelectedValue = null }) {
            Ui.Shown(form);

            Assert.Equal(new[] { "#171438" }, Ui.Press(form, "OkButton_Click"));
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
        }
    }

    [Fact]
    public void Placeholders_Ok_HandsBackEditedTexts() {
        using (var dialog = new KeyValueDialog()) {
            dialog.Data["Width"] = 2.5;
            dialog.Data["Code"] = "A";
            Ui.Load(dialog);
            var edits = Ui.Get<Dictionary<string, TextEdit>>(dialog, "edits");
            Assert.Equal("A", edits["Code"].Text);
            edits["Width"].Text = "4";
            Ui.Click(dialog, "OkButtonClick");

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal("4", dialog.Data["Width"]);
            Assert.Equal("A", dialog.Data["Code"]);
        }
    }

    [Fact]
    public void GroupExpressions_ReferenceLoop_IsFound() {
        // The check needs none of the form's controls, whose designer part does not run under the
        // hidden values.
        var form = (ButtonsForm)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(ButtonsForm));
        GC.SuppressFinalize(form);
        var expressions = new Dictionary<string, string> { ["A"] = "[B] + 1", ["B"] = "[A]", ["C"] = "[B]", ["D"] = "[C] * 2 + [E]" };
        var chains = ((System.Collections.IEnumerable)Ui.Call(form, "ResolveReferenceChains", expressions)).Cast<ValueTuple<string, string, List<string>>>();

        Assert.Equal(new[] { "A", "B", "C", "D" }, chains.Select(chain => chain.Item1));
        Assert.Equal(new[] { "A", "B", "A", "B", "A" }, chains.First().Item3);
    }

    [Fact]
    public void GroupExpressions_ItemFieldNames_Convert() {
        // As the group dialog turns the stored expressions into the texts it shows and back.
        var mapper = new DisplayNameMapper(typeof(DimensionX.Entity.Report.RptDxItemContext));

        Assert.Equal("[Barcodes] > 1", mapper.ToPropertyCriteria(mapper.ToDisplayCriteria("[Barcodes] > 1")));
    }

    private static EditorLayoutForm GroupEditor(NodeItem group) {
        var form = new EditorLayoutForm { IsAddNew = false, TheDxGroup = group };
        Ui.Load(form);
        return form;
    }

    [Fact]
    public void GroupEditor_Save_WritesGroup() {
        var group = new NodeItem { Name = "Walls", HeightText = "3", LinkValue = 1.5 };
        using (EditorLayoutForm form = GroupEditor(group)) {
            Assert.Equal("Walls", Ui.Get<Control>(form, "nameBox").Text);
            Ui.Get<Control>(form, "nameBox").Text = " Slabs ";
            Ui.Get<Control>(form, "heightEdit").Text = "4";
            Ui.Click(form, "SaveClicked");

            Assert.Equal("Slabs", group.Name);
            Assert.Equal("4", group.HeightText);
            Assert.Equal(1.5, group.LinkValue);
        }
    }

    [Fact]
    public void GroupEditor_Save_RefusesEmptyName() {
        var group = new NodeItem { Name = "Walls" };
        using (EditorLayoutForm form = GroupEditor(group)) {
            Ui.Get<Control>(form, "nameBox").Text = " ";

            Assert.Equal(new[] { "#55485" }, Ui.Press(form, "SaveClicked"));
            Assert.Equal("Walls", group.Name);
        }
    }

    [Theory]
    [InlineData(" ", "#52547")]
    [InlineData("a//b", "#52574")]
    [InlineData("walls", "#52599")]
    public void GroupEditor_Add_RefusesBadPath(string path, string message) {
        var building = new Building();
        building.Nodes["w"] = new NodeItem { Name = "Walls", FilePath = "walls" };
        var group = new NodeItem();
        using (Ui.Project(building))
        using (var form = new EditorLayoutForm { IsAddNew = true, TheDxGroup = group }) {
            Ui.Load(form);
            Ui.Get<Control>(form, "nameBox").Text = "Slabs";
            Ui.Get<Control>(form, "pathBox").Text = path;

            Assert.StartsWith(message, Ui.Press(form, "SaveClicked").Single());
            Assert.Null(group.Name);
        }
    }

    [Theory]
    [InlineData("Walls", 1)]
    [InlineData("Slabs", 0)]
    public void GroupEditor_Add_AsksBeforeReusingName(string name, int prompts) {
        var building = new Building();
        building.Nodes["w"] = new NodeItem { Name = "Walls", FilePath = "walls" };
        using (Ui.Project(building))
        using (var form = new EditorLayoutForm { IsAddNew = true, TheDxGroup = new NodeItem() }) {
            Ui.Load(form);
            Ui.Get<Control>(form, "nameBox").Text = name;
            Ui.Get<Control>(form, "pathBox").Text = "slabs";

            Assert.Equal(prompts, Ui.Press(form, "SaveClicked").Count(message => message.StartsWith("#55530")));
        }
    }

    [Fact]
    public void GroupEditor_Add_DeclinedReuseLeavesGroupUnchanged() {
        var building = new Building();
        building.Nodes["w"] = new NodeItem { Name = "Walls", FilePath = "walls" };
        var group = new NodeItem();
        using (Ui.Project(building))
        using (var form = new EditorLayoutForm { IsAddNew = true, TheDxGroup = group }) {
            Ui.Load(form);
            Ui.Get<Control>(form, "nameBox").Text = "Walls";
            Ui.Get<Control>(form, "pathBox").Text = "slabs";

            Assert.Single(Ui.Press(form, "SaveClicked"));
            Assert.Null(group.Name);
            Assert.Null(group.FilePath);
        }
    }

    [Fact]
    public void ItemSettings_EditedValues_WriteToItem() {
        var item = new PageItem { Parent = new NodeItem { Name = "Walls" }, Drawing = new Drawing2(), PrimaryValue = 1, DefaultPrimaryValue = 9 };
        using (var form = new ImportForm { TheDxItem = item }) {
            form.Show();
            Application.DoEvents();
            Ui.Get<BaseEdit>(form, "optionsTextEdit").EditValue = 2.5;
            Assert.Equal(2.5, item.PrimaryValue);
            // Using the default shows it and keeps the item's own value.
            Ui.Get<CheckEdit>(form, "checkFour").Checked = true;

            Assert.True(item.UseDefaultPrimary);
            Assert.Equal(9.0, Ui.Get<BaseEdit>(form, "optionsTextEdit").EditValue);
            Assert.Equal(2.5, item.PrimaryValue);
        }
    }

    [Fact]
    public void ItemSettings_ItemWithoutDrawing_IsRefused() {
        using (var form = new ImportForm { TheDxItem = new PageItem { Parent = new NodeItem() } }) {
            Assert.Equal(new[] { "#47548" }, Ui.Modal(() => Ui.Load(form)));
        }
    }

    private static DocumentPropertiesForm RecordEditor(RecordItem record, bool isAddNew) {
        var form = new DocumentPropertiesForm { IsAddNew = isAddNew, TheWorkBook = record };
        Ui.Shown(form);
        return form;
    }

    [Fact]
    public void RecordProperties_Ok_WritesRecord() {
        var record = new RecordItem { Name = "Scale", Category = 12 };
        using (DocumentPropertiesForm form = RecordEditor(record, false)) {
            Assert.Equal("Scale", Ui.Get<Control>(form, "nameEdit").Text);
            Ui.Get<Control>(form, "nameEdit").Text = "Scale 2";
            Ui.Get<Control>(form, "codeEdit").Text = " C1 ";
            Ui.Get<BaseEdit>(form, "categoryCombo").EditValue = 14.0;
            Ui.Click(form, "SaveChanges");

            Assert.Equal("Scale 2", record.Name);
            Assert.Equal("C1", record.Code);
            Assert.Equal(14, record.Category);
        }
    }

    [Theory]
    [InlineData(" ", "a", "12", "#60754")]
    [InlineData("Scale", "", "12", "#52547")]
    [InlineData("Scale", "a//b", "12", "#52574")]
    [InlineData("Scale", "used", "12", "#52599")]
    [InlineData("Scale", "a", "x", "#61786")]
    public void RecordProperties_Add_RefusesBadEntry(string name, string alias, string category, string message) {
        var building = new Building();
        building.Records["r"] = new RecordItem { Alias = "used" };
        var record = new RecordItem();
        using (Ui.Project(building))
        using (DocumentPropertiesForm form = RecordEditor(record, true)) {
            Ui.Get<Control>(form, "nameEdit").Text = name;
            Ui.Get<Control>(form, "aliasEdit").Text = alias;
            Ui.Get<BaseEdit>(form, "categoryCombo").EditValue = category;

            Assert.Equal(new[] { message }, Ui.Press(form, "SaveChanges"));
            Assert.Equal(string.Empty, record.Name);
        }
    }

    [Fact]
    public void RecordProperties_Tags_EditedInListDialog() {
        var record = new RecordItem { Name = "Scale", Category = 12, Tags = new[] { "COM1" } };
        using (DocumentPropertiesForm form = RecordEditor(record, false)) {
            Ui.Modal(() => Ui.Click(form, "OnContentButtonClick"), dialog => {
                Assert.Equal("COM1", Ui.Get<Control>(dialog, "linesMemo").Text);
                Ui.Get<Control>(dialog, "linesMemo").Text = "COM2\n\n COM3 ";
                Ui.Click(dialog, "OkButton_Click");
            });
            Ui.Click(form, "SaveChanges");

            Assert.Equal(new[] { "COM2", "COM3" }, record.Tags);
        }
    }

    private static ItemEditForm LibraryItemEditor(DocumentInfo info) {
        var library = new EntryRoot();
        library.Items.Add(new LibraryItem(library, new DocumentInfo { Code = "used" }));
        var form = new ItemEditForm { IsAddNew = true, TheDxLibItem = new LibraryItem(library, info) };
        Ui.Load(form);
        Ui.Shown(form);
        return form;
    }

    [Fact]
    public void LibraryItem_Add_HandsBackNameCodeAndOrder() {
        var info = new DocumentInfo { Order = 3 };
        using (ItemEditForm form = LibraryItemEditor(info)) {
            Ui.Get<Control>(form, "txtName").Text = " Beams ";
            Ui.Get<Control>(form, "txtCode").Text = "B1";
            Ui.Get<Control>(form, "memRemark").Text = "steel";
            Ui.Click(form, "btnOk_Click");

            Assert.Equal("Beams", info.Name);
            Assert.Equal("B1", info.Code);
            Assert.Equal("steel", info.Remark);
            Assert.Equal(3, info.Order);
        }
    }

    [Fact]
    public void LibraryItem_Add_TakesTypedOrder() {
        var info = new DocumentInfo();
        using (ItemEditForm form = LibraryItemEditor(info)) {
            Ui.Get<Control>(form, "txtName").Text = "Beams";
            Ui.Get<Control>(form, "txtCode").Text = "B1";
            Ui.Get<Control>(form, "txtOrder").Text = "5";
            Ui.Click(form, "btnOk_Click");

            Assert.Equal(5, info.Order);
        }
    }

    [Theory]
    [InlineData(" ", "B1", 0, "#52502")]
    [InlineData("Beams", "", 0, "#52547")]
    [InlineData("Beams", "B 1", 0, "#52574")]
    [InlineData("Beams", "used", 0, "#52599")]
    [InlineData("Beams", "B1", -1, "#52662")]
    public void LibraryItem_Add_RefusesBadEntry(string name, string code, int order, string message) {
        var info = new DocumentInfo();
        using (ItemEditForm form = LibraryItemEditor(info)) {
            Ui.Get<Control>(form, "txtName").Text = name;
            Ui.Get<Control>(form, "txtCode").Text = code;
            Ui.Get<BaseEdit>(form, "txtOrder").EditValue = order;

            Assert.Equal(new[] { message }, Ui.Press(form, "btnOk_Click"));
            Assert.Equal(string.Empty, info.Name);
        }
    }

    private static InheritanceReportDialog ReportEditor(CalculatedFields report, bool isAddNew, List<CalculatedFields> reports) {
        // OnLoad only lays the form out (by a hidden fraction of a label's height).
        var dialog = new InheritanceReportDialog { IsAddNew = isAddNew, TheReport = report, InheritanceDxReportList = reports };
        Ui.Shown(dialog);
        return dialog;
    }

    [Fact]
    public void Report_Edit_HandsBackFileNameAndComment() {
        var report = new CalculatedFields { FileName = "a.rpt", ReportName = "A", Comment = "old" };
        using (InheritanceReportDialog dialog = ReportEditor(report, false, new List<CalculatedFields>())) {
            Ui.Get<Control>(dialog, "textFileName").Text = " b.rpt ";
            Ui.Get<Control>(dialog, "memoComment").Text = "new";
            Ui.Click(dialog, "OnOkClick");

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal("b.rpt", report.FileName);
            Assert.Equal("A", report.ReportName);
            Assert.Equal("new", report.Comment);
        }
    }

    [Fact]
    public void Report_Add_InheritsChosenReport() {
        var parent = new CalculatedFields { ReportName = "Base" };
        var report = new CalculatedFields();
        using (InheritanceReportDialog dialog = ReportEditor(report, true, new List<CalculatedFields> { parent })) {
            Ui.Get<Control>(dialog, "textFileName").Text = "c.rpt";
            Ui.Get<Control>(dialog, "textReportName").Text = "C";
            Ui.Get<CheckEdit>(dialog, "checkInherits").Checked = true;
            Ui.Click(dialog, "OnOkClick");

            Assert.Equal("C", report.ReportName);
            Assert.True(dialog.IsInherits);
            Assert.Same(parent, dialog.InheritanceDxReport);
        }
    }

    [Theory]
    [InlineData(" ", "C", "#53607")]
    [InlineData("c.rpt", " ", "#52547")]
    [InlineData("c.rpt", "a/b", "#52574")]
    [InlineData("c.rpt", "Used", "#52599")]
    public void Report_Add_RefusesBadName(string fileName, string reportName, string message) {
        var building = new Building();
        building.Calculations["u"] = new CalculatedFields { ReportName = "Used" };
        var report = new CalculatedFields();
        using (Ui.Project(building))
        using (InheritanceReportDialog dialog = ReportEditor(report, true, new List<CalculatedFields>())) {
            Ui.Get<Control>(dialog, "textFileName").Text = fileName;
            Ui.Get<Control>(dialog, "textReportName").Text = reportName;

            Assert.Equal(new[] { message }, Ui.Press(dialog, "OnOkClick"));
            Assert.Equal(DialogResult.None, dialog.DialogResult);
        }
    }

    [Fact]
    public void ReportImport_Again_ListsImportedFiles() {
        using (var form = new ReportForm()) {
            // As the first import leaves them: each file under the fresh key of its building.
            typeof(ReportForm).GetField("labels", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new Dictionary<string, string> { { Guid.NewGuid().ToString(), "a.qsx" } });
            IList listed = null;

            Ui.Modal(() => Ui.Click(form, "ImportReport"), editor => listed = ((TreeListEditorForm)editor).BindingList);

            Assert.Equal(new[] { "a.qsx" }, listed.Cast<string>());
        }
    }

    private static ColumnSelectForm PriceColumns() {
        var form = new ColumnSelectForm { SheetNameList = new List<string> { "S1", "S2" }, ResultSheetName = "S1", ColsCode = 0, ColsDesc = 2, ColsUnit = 3, ColsResult = 4 };
        Ui.Shown(form);
        return form;
    }

    [Fact]
    public void PriceColumns_Ok_HandsBackSheetAndColumns() {
        using (ColumnSelectForm form = PriceColumns()) {
            Ui.Get<ComboBoxEdit>(form, "sheetComboBox").EditValue = "S2";
            Ui.Get<ComboBoxEdit>(form, "codeComboBox").EditValue = 'B';
            Ui.Click(form, "WizardControl1_CancelClick");

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("S2", form.ResultSheetName);
            Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { form.ColsCode, form.ColsDesc, form.ColsUnit, form.ColsResult });
        }
    }

    [Theory]
    [InlineData("S1", 'C')]
    [InlineData(null, 'A')]
    public void PriceColumns_Ok_RefusesNoSheetOrSharedColumn(string sheet, char code) {
        using (ColumnSelectForm form = PriceColumns()) {
            form.DialogResult = DialogResult.None;
            Ui.Get<ComboBoxEdit>(form, "sheetComboBox").EditValue = sheet;
            Ui.Get<ComboBoxEdit>(form, "codeComboBox").EditValue = code;

            Assert.Single(Ui.Press(form, "WizardControl1_CancelClick"));
            Assert.Equal(DialogResult.None, form.DialogResult);
        }
    }

    private static SheetSelectionForm SheetColumns() {
        var form = new SheetSelectionForm { SheetNameList = new List<string> { "S1", "S2" }, ResultSheetName = "S1", ColsCode = 0, ColsDesc = 2, ColsImage = 23 };
        Ui.Shown(form);
        return form;
    }

    [Fact]
    public void SheetColumns_Ok_HandsBackSheetAndColumns() {
        using (SheetSelectionForm form = SheetColumns()) {
            Ui.Get<ComboBoxEdit>(form, "cmb_SheetName").SelectedItem = "S2";
            Ui.Get<ComboBoxEdit>(form, "cmb_code").SelectedItem = 'B';
            Ui.Click(form, "Button2_Click");

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("S2", form.ResultSheetName);
            Assert.Equal(1, form.ColsCode);
            Assert.Equal(2, form.ColsDesc);
        }
    }

    [Fact]
    public void SheetColumns_Ok_HandsBackImageColumnAsShown() {
        using (var form = new SheetSelectionForm { SheetNameList = new List<string> { "S1" }, ResultSheetName = "S1" }) {
            Ui.Shown(form);
            Ui.Click(form, "Button2_Click");

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(3, form.ColsImage);
        }
    }

    [Theory]
    [InlineData("S1", 'C')]
    [InlineData(null, 'A')]
    public void SheetColumns_Ok_RefusesNoSheetOrSharedColumn(string sheet, char code) {
        using (SheetSelectionForm form = SheetColumns()) {
            Ui.Get<ComboBoxEdit>(form, "cmb_SheetName").SelectedItem = sheet;
            Ui.Get<ComboBoxEdit>(form, "cmb_code").SelectedItem = code;

            Assert.Single(Ui.Press(form, "Button2_Click"));
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
        }
    }

    // The dialog's OnShown lists the column letters between hidden bounds with a hidden step, so
    // the boxes are set as OnShown would set them.
    private static ColumnMappingForm2 ReportColumns(string sheet, char quantity) {
        var form = new ColumnMappingForm2();
        Ui.Get<BaseEdit>(form, "sheetComboBox").EditValue = sheet;
        string[] boxes = { "indexComboBox", "dmcCodeComboBox", "vtCodeComboBox", "descComboBox", "unitComboBox", "factorComboBox" };
        for (int i = 0; i < boxes.Length; i++) {
            Ui.Get<BaseEdit>(form, boxes[i]).EditValue = (char)i;
        }
        Ui.Get<BaseEdit>(form, "quantityComboBox").EditValue = quantity;
        return form;
    }

    [Fact]
    public void ReportColumns_Ok_HandsBackSheetAndColumns() {
        using (ColumnMappingForm2 form = ReportColumns("Report", (char)7)) {
            Assert.Empty(Ui.Press(form, "okButton_Click"));

            Assert.Equal("Report", form.ResultSheetName);
            Assert.Equal(7, form.ColsQuantity);
            Assert.Equal(4, form.ColsUnit);
            Assert.Equal(5, form.ColsFactor);
        }
    }

    [Theory]
    [InlineData(null, (char)7, "#19084")]
    [InlineData("Report", (char)3, "#158370")]
    public void ReportColumns_Ok_RefusesNoSheetOrSharedColumn(string sheet, char quantity, string message) {
        using (ColumnMappingForm2 form = ReportColumns(sheet, quantity)) {
            Assert.Equal(new[] { message }, Ui.Press(form, "okButton_Click"));
        }
    }

    [Fact]
    public void ProjectSearch_Take_HandsBackFocusedFile() {
        using (var form = new FileSearchForm { IsSelectMode = true }) {
            var tree = Ui.Get<DevExpress.XtraTreeList.TreeList>(form, "entryTree");
            var node = tree.Nodes.Add(new object[] { "code", "name" });
            node.Tag = new PathEntry { Path = "/data/tower.qs" };
            tree.FocusedNode = node;
            Ui.Click(form, "OnEditNodeClick");

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("/data/tower.qs", form.SelectedPath);
        }
    }

    [Fact]
    public void ProjectSearch_Details_ShowsProjectSummary() {
        var entry = new PathEntry { TheBuilding = new Building { Name = "Tower" } };
        using (var form = new FileSearchForm()) {
            string title = null, content = null;
            Ui.Modal(() => Ui.Call(form, "ShowNodeDialog", entry), dialog => {
                title = Ui.Get<Control>(dialog, "titleLabel").Text;
                content = Ui.Get<Control>(dialog, "contentMemo").Text;
            });

            Assert.Equal("#175854", title);
            Assert.Equal(entry.TheBuilding.GetSummary(), content);
        }
    }

    [Fact]
    public void ProjectSearch_SaveAgain_ListsEachFolderOnce() {
        using (var form = new FileSearchForm()) {
            form.GetType().GetField("pendingPaths", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new List<string> { "/data" });
            Ui.Call(form, "PersistSelection");
            Ui.Press(form, "OnSaveClick", DialogResult.OK);

            Assert.Equal(1, Ui.Get<DevExpress.XtraTreeList.TreeList>(form, "pathTree").Nodes.Count);
        }
    }

    [Fact]
    public void ProjectSearch_Take_RefusesNoFocusedFile() {
        using (var form = new FileSearchForm { IsSelectMode = true }) {
            Assert.Equal(new[] { "#175759" }, Ui.Press(form, "OnEditNodeClick"));
            Assert.Null(form.SelectedPath);
        }
    }
}
}
