using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using App;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using SystemCommunicator.Resource.Resources;
using Xunit;

namespace Tests {

public class TreeFormTests : IDisposable {
    public TreeFormTests() {
        // The criteria editors convert between field captions and names through the converter the
        // main window installs when it starts; its designer part does not run under the hidden
        // values, so its converter is bound to the window without it.
        var window = (MainRibbonForm)FormatterServices.GetUninitializedObject(typeof(MainRibbonForm));
        GC.SuppressFinalize(window);
        MethodInfo resolve = typeof(MainRibbonForm).GetMethod("ResolveTypeName", BindingFlags.NonPublic | BindingFlags.Instance);
        Localizer.TypeNameResolver = (Func<string, Type, bool, string>)Delegate.CreateDelegate(typeof(Func<string, Type, bool, string>), window, resolve);
    }

    public void Dispose() {
        Localizer.TypeNameResolver = null;
    }

    [Fact]
    public void PackagePicker_Ok_HandsBackTickedEntries() {
        var entries = new List<PackageEntry> { new PackageEntry { Name = "a" }, new PackageEntry { Name = "b" }, new PackageEntry { Name = "c" } };
        IList<PackageEntry> picked = entries.ToList();
        using (var dialog = new TreeSelectDialog { BindingList = picked }) {
            Ui.Shown(dialog);
            var tree = Ui.Get<TreeList>(dialog, "treeListCCQuestionaryCopy");
            Ui.Click(dialog, "hyperLinkLabelControlSelectNon_Click");
            tree.Nodes[2].SetValue("HiddenTag_CCQuestionaryCopy", true);
            Ui.Click(dialog, "simpleButtonModify_Click");

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal(new[] { entries[2] }, picked);
        }
    }

    [Fact]
    public void ChecklistPicker_Ok_HandsBackCheckedItems() {
        using (var form = new TreeSelectionForm { BindingList = new List<string> { "a", "b", "c" }, CheckedItems = new List<string> { "b" } }) {
            Ui.Shown(form);
            Ui.Click(form, "btnOK_Click");
            Assert.Equal(new[] { "b" }, form.CheckedItems.Cast<string>());

            Ui.Click(form, "hyperlinkLabelControlm_chkbox_Click");
            Ui.Click(form, "btnOK_Click");
            Assert.Equal(new[] { "a", "b", "c" }, form.CheckedItems.Cast<string>());
        }
    }

    private static TreeListEditorForm ListEditor(IList items) {
        var form = new TreeListEditorForm { BindingList = items, EnableDeleting = true, EnableReOrder = true };
        Ui.Load(form);
        Ui.Shown(form);
        return form;
    }

    [Fact]
    public void ListEditor_Ok_KeepsNewOrder() {
        var items = new List<string> { "a", "b", "c" };
        using (TreeListEditorForm form = ListEditor(items)) {
            var tree = Ui.Get<TreeList>(form, "treeList");
            tree.FocusedNode = tree.Nodes[1];
            Ui.Click(form, "OnMoveUpClick");
            Ui.Click(form, "OnOkClick");

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(new[] { "b", "a", "c" }, items);
        }
    }

    [Theory]
    [InlineData(DialogResult.Yes, new[] { "b", "c" })]
    [InlineData(DialogResult.No, new[] { "a", "b", "c" })]
    public void ListEditor_Delete_RemovesCheckedOnlyWhenConfirmed(DialogResult answer, string[] left) {
        var items = new List<string> { "a", "b", "c" };
        using (TreeListEditorForm form = ListEditor(items)) {
            Assert.Equal(DeleteListStrings.BtnDelete, Ui.Get<Control>(form, "btnDelete").Text);
            Assert.Equal(DeleteListStrings.BtnEdit, Ui.Get<Control>(form, "btnEdit").Text);
            Ui.Get<TreeList>(form, "treeList").Nodes[0].SetValue(Ui.Get<object>(form, "colChecked"), true);

            Assert.Single(Ui.Press(form, "OnDeleteClick", answer));
            Assert.Equal(left, items);
        }
    }

    private static ExpansionConfigForm Expansions() {
        var form = new ExpansionConfigForm();
        foreach (string box in new[] { "comboBoxEdit11", "comboBoxEdit22", "comboBoxEdit33", "comboBoxEdit44", "comboBoxEdit55" }) {
            var combo = Ui.Get<ComboBoxEdit>(form, box);
            combo.Properties.Items.Add(new FactorItem(default(CommandKind)));
            combo.SelectedIndex = 0;
        }
        return form;
    }

    [Fact]
    public void Expansions_SaveAs_AddsNamedPresetToProject() {
        var building = new Building();
        using (Ui.Project(building))
        using (ExpansionConfigForm form = Expansions()) {
            Ui.Modal(() => Ui.Click(form, "OnSaveAsClick"), dialog => {
                Ui.Get<Control>(dialog, "valueComboBox").Text = "Preset";
                Ui.Click(dialog, "OkButton_Click");
            });

            Assert.Equal(new[] { "Preset" }, building.ExpansionSettings.Select(setting => setting.Name));
            Assert.NotEmpty(building.ExpansionSettings[0].Entries);
        }
    }

    private static void FillCategorizer(Form form, string name, string condition, string expression) {
        Ui.Get<Control>(form, "txtName").Text = name;
        Ui.Get<Control>(form, "memoCondition").Text = condition;
        Ui.Get<Control>(form, "editExpression").Text = expression;
    }

    [Fact]
    public void Criteria_AddCategorizer_AddsNode() {
        using (var form = new TreeListForm3()) {
            Ui.Modal(() => Ui.Click(form, "OnResetClick"), dialog => {
                FillCategorizer(dialog, "Walls", "[Length] > 1", "[Length]");
                Ui.Click(dialog, "OkButton_Click");
            });

            var added = (ReportCategorizer)Ui.Get<TreeList>(form, "treeList").Nodes.Single().Tag;
            Assert.Equal("Walls", added.Name);
            Assert.Equal("[Length] > 1", added.Condition);
            Assert.Equal("[Length]", added.Expression);
        }
    }

    [Fact]
    public void Criteria_RightArrow_KeepsNode() {
        using (var form = new TreeListForm3()) {
            Ui.Modal(() => Ui.Click(form, "OnResetClick"), dialog => {
                FillCategorizer(dialog, "Walls", "[Length] > 1", "[Length]");
                Ui.Click(dialog, "OkButton_Click");
            });
            var tree = Ui.Get<TreeList>(form, "treeList");
            tree.FocusedNode = tree.Nodes[0];

            Assert.Empty(Ui.Modal(() => Ui.Call(form, "OnTreeKeyDown", tree, new KeyEventArgs(Keys.Right)), null, DialogResult.Yes));
            Assert.Single(tree.Nodes);
        }
    }

    [Theory]
    [InlineData(" ", "[A] > 1", "[A]", "#65249")]
    [InlineData("Walls", "", "[A]", "#65302")]
    [InlineData("Walls", "[A] > 1", "", "#65367")]
    public void Categorizer_Ok_RefusesMissingPart(string name, string condition, string expression, string message) {
        var categorizer = new ReportCategorizer("old");
        using (var form = new RowDetailsForm { TheCategorizer = categorizer }) {
            Ui.Shown(form);
            FillCategorizer(form, name, condition, expression);

            Assert.Equal(new[] { message }, Ui.Press(form, "OkButton_Click"));
            Assert.Equal("old", categorizer.Name);
        }
    }

    private static void FillReplacer(Form form, string id, string value, string mapping) {
        Ui.Get<Control>(form, "textEdit_Replace").Text = id;
        Ui.Get<Control>(form, "memoEdit_Value").Text = value;
        Ui.Get<Control>(form, "memoEdit_ValueMapping").Text = mapping;
    }

    [Fact]
    public void Criteria_AddReplacer_AddsNode() {
        using (var form = new TreeListForm3()) {
            Ui.Modal(() => Ui.Click(form, "OnLoadClick"), dialog => {
                FillReplacer(dialog, " T1 ", "[Value] * 2", "");
                Ui.Click(dialog, "simpleButton_Ok_Click");
            });

            var added = (ArchiveNode)Ui.Get<TreeList>(form, "treeList").Nodes.Single().Tag;
            Assert.Equal("T1", added.RptBaseTableId);
            Assert.Equal("[Value] * 2", added.Replace);
        }
    }

    [Theory]
    [InlineData(" ", "[Value]", "")]
    [InlineData("T1", " ", "")]
    [InlineData("T1", "[Value] *", "")]
    [InlineData("T1", "[Value]", "(")]
    public void Replacer_Ok_RefusesBadEntry(string id, string value, string mapping) {
        var replacer = new ArchiveNode { RptBaseTableId = "old" };
        using (var form = new ExpressionEditorForm { TheReplacer = replacer }) {
            Ui.Shown(form);
            FillReplacer(form, id, value, mapping);

            Assert.Single(Ui.Press(form, "simpleButton_Ok_Click"));
            Assert.Equal("old", replacer.RptBaseTableId);
        }
    }

    private static FilterEditForm FilterEditor(FilterDefinition filter, string name, string criteria) {
        var form = new FilterEditForm { IsAddNew = true, TheFilter = filter };
        Ui.Shown(form);
        Ui.Get<Control>(form, "nameTextEdit").Text = name;
        Ui.Get<Control>(form, "criteriaMemoEdit").Text = criteria;
        return form;
    }

    [Fact]
    public void Filter_Ok_HandsBackNameAndCriteria() {
        var filter = new FilterDefinition(string.Empty, string.Empty);
        using (FilterEditForm form = FilterEditor(filter, " Long ", "[Length] > 10")) {
            Assert.Empty(Ui.Press(form, "OkButton_Click"));

            Assert.Equal("Long", filter.Name);
            Assert.Equal("[Length] > 10", filter.Criteria);
        }
    }

    [Theory]
    [InlineData(" ", "[Length] > 10", "#67896")]
    [InlineData("Long", " ", "#65126")]
    [InlineData("Long", "[Length] >", "#67939")]
    public void Filter_Ok_RefusesBadEntry(string name, string criteria, string message) {
        var filter = new FilterDefinition("old", string.Empty);
        using (FilterEditForm form = FilterEditor(filter, name, criteria)) {
            Assert.StartsWith(message, Ui.Press(form, "OkButton_Click").Single());
            Assert.Equal("old", filter.Name);
        }
    }
}
}
