using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using App;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet.Services;
using DimensionX.Entity.Report;
using Xunit;

namespace Tests
{
    public class SpreadsheetTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "sheet-" + Guid.NewGuid().ToString("N"));
        private readonly string dataFolder = AlignmentLabels.Default.DataFolder;

        public SpreadsheetTests()
        {
            Directory.CreateDirectory(folder);
            AlignmentLabels.Default.DataFolder = folder;
        }

        public void Dispose()
        {
            Localizer.Instance.Close();
            AlignmentLabels.Default.DataFolder = dataFolder;
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Opens a project with one group "Pipes" whose item "P" runs through (1,2) and (3,6);
        /// the interpolation functions look the curve up at the group's number 2.
        /// </summary>
        private NodeItem OpenProject()
        {
            NodeItem node = new NodeItem { Name = "Pipes", NumberValue = 2 };
            PageItem item = new PageItem { Name = "P" };
            item.Points.Add(new DataPoint(1, 2, 0));
            item.Points.Add(new DataPoint(3, 6, 0));
            node.Items = new List<PageItem> { item };
            Building building = new Building();
            building.Nodes[node.Id] = node;
            Localizer.Instance.OpenBuilding(Path.Combine(folder, "project.json"), building, false);
            return node;
        }

        [Theory]
        [InlineData("=PDxInterpolateYX(\"F\", \"Pipes\")", "4")]
        [InlineData("=PDxInterpolateXY(\"F\", \"Pipes\")", "1")]
        [InlineData("=PDxInterpolateYX(\"F\", \"Missing\")", "#REF!")]
        [InlineData("=PDxInterpolateYX(\"F\", \" \")", "#VALUE!")]
        [InlineData("=PDxInterpolateYX(\"F\", \"Pipes\", \"No drawing\")", "#REF!")]
        [InlineData("=PDxInterpolateYX(\"F\", \"Pipes\", \"\", \"no tag\")", "#VALUE!")]
        public void CustomFunction_ComputesFromProjectItem(string formula, string expected)
        {
            OpenProject();
            IWorkbook workbook = new SpreadsheetControl().Document;
            // As SpreadsheetPanel.RegisterCustomFunctions adds them to its sheet's workbook.
            workbook.CustomFunctions.Add(new RegisteredCustomFunction02());
            workbook.CustomFunctions.Add(new RegisteredCustomFunction03());

            Cell cell = workbook.Worksheets[0].Cells["A1"];
            cell.Formula = formula;

            Assert.Equal(expected, cell.Value.ToString());
        }

        [Fact]
        public void FormulaText_XYWithRequirements_NamesXYFunction()
        {
            // As the expand tool writes a dropped group with tags.
            string text = RegisteredCustomFunction03.FormatText("P", "Plan", "tag");

            Assert.DoesNotContain("YX", text);
        }

        [Fact]
        public void Drop_DrawingGroup_GivesExpandToolWithProjectGroup()
        {
            NodeItem node = OpenProject();
            SpreadsheetControl control = new SpreadsheetControl();
            // The text the item tree's drag carries.
            string text = SheetExportModel.BuildExport("tree", new List<BindingInfo> { node });

            SheetExportModel range = SheetExportModel.CreateItemLink(text, new CellEditorView(control.ActiveCell, control, null));

            Assert.IsType<SpreadsheetExpandTool>(range);
            Assert.Same(node, Assert.Single(range.GetItems()));
            control.Dispose();
        }

        [Theory]
        [InlineData("not dragged items")]
        [InlineData("{\"Source\":\"tree\",\"ItemList\":[]}")]
        public void Drop_OtherText_GivesNoHandler(string text)
        {
            SpreadsheetControl control = new SpreadsheetControl();

            Assert.Null(SheetExportModel.CreateItemLink(text, new CellEditorView(control.ActiveCell, control, null)));
            control.Dispose();
        }

        [Fact]
        public void Command_HideColumns_HidesSelectedColumnsRefusesLongRange()
        {
            SpreadsheetControl control = new SpreadsheetControl();
            // The panel itself cannot be built under the hidden values; the command only reports
            // to it, and that report stops at the sheet info check (a hidden 0).
            SpreadsheetPanel panel = (SpreadsheetPanel)FormatterServices.GetUninitializedObject(typeof(SpreadsheetPanel));
            GC.SuppressFinalize(panel);
            control.ReplaceService<ISpreadsheetCommandFactoryService>(new MultiSpreadsheetCommandFactory((ISpreadsheetCommandFactoryService)control.GetService(typeof(ISpreadsheetCommandFactoryService))) { Control = control, MControl = panel });
            ISpreadsheetCommandFactoryService commands = control.GetService<ISpreadsheetCommandFactoryService>();
            control.SetSelectedRanges(new List<CellRange> { control.ActiveWorksheet.Range["B2:C3"] });

            commands.CreateCommand(SpreadsheetCommandId.HideColumns).Execute();

            Assert.True(control.ActiveWorksheet.Columns[0].Visible);
            Assert.False(control.ActiveWorksheet.Columns[1].Visible);
            Assert.False(control.ActiveWorksheet.Columns[2].Visible);
            Assert.True(control.ActiveWorksheet.Columns[3].Visible);

            // The program's command refuses a range over 1000 columns wide with a warning.
            control.SetSelectedRanges(new List<CellRange> { control.ActiveWorksheet.Range["A1:ALM1"] });
            Assert.Single(Dialogs.Answer(() => commands.CreateCommand(SpreadsheetCommandId.HideColumns).Execute()));
            Assert.True(control.ActiveWorksheet.Columns[0].Visible);
            control.Dispose();
        }

        [Fact]
        public void MovedRange_LinkedItemsKeepTheirRowAndColumn()
        {
            CellItem root = new CellItem();
            root.Append(new CellItem { Row = 1, Column = 1, Value = "link" }, true);
            Worksheet sheet = new Workbook().Worksheets[0];
            SpreadsheetPanel panel = (SpreadsheetPanel)FormatterServices.GetUninitializedObject(typeof(SpreadsheetPanel));
            GC.SuppressFinalize(panel);

            // B2:D3 (two rows, three columns) moved to B6:D7.
            var copies = (List<CellItem>)typeof(SpreadsheetPanel).GetMethod("CreateShiftedRanges", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(panel, new object[] { root, sheet.Range["B2:D3"], sheet.Range["B6:D7"], true });

            Assert.Contains(copies, copy => copy.Row == 5 && copy.Column == 1);
            Assert.All(copies, copy => Assert.True(copy.Row >= 5 && copy.Row <= 6 && copy.Column >= 1 && copy.Column <= 3));
        }

        [Fact]
        public void FormatPainter_OneShot_PastesOnTheNextClickOnly()
        {
            SpreadsheetControl control = new SpreadsheetControl();
            Worksheet sheet = control.ActiveWorksheet;
            sheet.Cells["A1"].Font.Bold = true;
            control.SelectedCell = sheet.Cells["A1"];
            // The panel cannot be built under the hidden values; the controller only reads its
            // sheets, and with no tab page the shown sheet is the workbook file's one.
            SpreadsheetPanel panel = (SpreadsheetPanel)FormatterServices.GetUninitializedObject(typeof(SpreadsheetPanel));
            GC.SuppressFinalize(panel);
            BindingFlags field = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(SpreadsheetPanel).GetField("<Spreadsheets>k__BackingField", field).SetValue(panel, new List<SpreadsheetControl>());
            typeof(SpreadsheetPanel).GetField("spreadsheet", field).SetValue(panel, control);
            typeof(SpreadsheetPanel).GetField("tabControl", field).SetValue(panel, new DevExpress.XtraTab.XtraTabControl());
            DevExpress.XtraBars.BarCheckItem button = new DevExpress.XtraBars.BarCheckItem();
            new CellPasteController().Attach(panel, button);

            button.PerformClick();
            // A click selects the cell on mouse down, then the mouse up pastes.
            foreach (string target in new[] { "B2", "C3" })
            {
                control.SelectedCell = sheet.Cells[target];
                typeof(System.Windows.Forms.Control).GetMethod("OnMouseUp", field).Invoke(control, new object[] { new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 0, 0, 0) });
            }

            Assert.True(sheet.Cells["B2"].Font.Bold);
            Assert.False(sheet.Cells["C3"].Font.Bold);
            control.Dispose();
        }

        [Fact]
        public void Report_Load_WritesRecordTableForRowReaders()
        {
            CellItem table = new CellItem();
            PathLayer layer = new PathLayer();
            layer.Items[0] = new CellItem { Row = 0, Column = 0, Value = "1.1", Bold = true };
            layer.Items[2] = new CellItem { Row = 0, Column = 2, Value = 12.5 };
            table.Layers[0] = layer;
            table.HiddenRows.Add(3);
            table.ColumnWidths[1] = 120;
            table.Comments.Add(new CommentSnapshot { Reference = "B1", Author = "me", Text = "note" });
            RecordItem record = new RecordItem { Root = table };
            SpreadsheetControl control = new SpreadsheetControl();

            // As GetRows writes the record's table into a pooled control before reading its rows.
            PathFinder.Load(new CellValueBinding(record, record.Root), control);

            Worksheet sheet = control.Document.Worksheets[0];
            Assert.Equal("1.1", sheet.Cells["A1"].Value.TextValue);
            Assert.True(sheet.Cells["A1"].Font.Bold);
            Assert.Equal(12.5, sheet.Cells["C1"].Value.NumericValue);
            Assert.False(sheet.Rows[3].Visible);
            Assert.Equal(120, sheet.Columns[1].Width);
            Assert.Equal("note", Assert.Single(sheet.Comments).Text);
            control.Dispose();
        }

        [Fact]
        public void Workbook_SavedByTableEditor_OpensAgain()
        {
            SpreadsheetSource source = new SpreadsheetSource { FilePath = Path.Combine(folder, "prices.xlsx"), SheetName = "Prices", DataRange = "A1:B2", ValueColumnIndex = 1, OptionalColumnIndex = -1 };
            LibraryItem item = new LibraryItem(null, source);
            SpreadsheetStateManager model = new SpreadsheetStateManager(source);
            SpreadsheetControl control = new SpreadsheetControl();
            item.LoadDocument(control, model);
            Worksheet sheet = control.Document.Worksheets[0];
            sheet.Name = "Prices";
            sheet.Cells["A1"].SetValue("K1");
            sheet.Cells["B1"].SetValue(2.5);
            sheet.Cells["A2"].SetValue("K2");
            sheet.Cells["B2"].Formula = "=B1*2";

            // SpreadsheetForm saves the edited table through the same call.
            item.LoadDocument(control, model);
            SpreadsheetControl opened = new SpreadsheetControl();
            SpreadsheetDocumentLoader loaded = (SpreadsheetDocumentLoader)item.LoadDocument(opened, model);

            Assert.Equal(2.5, loaded.Entries["K1"].Value);
            Assert.Equal(5.0, loaded.Entries["K2"].Value);
            control.Dispose();
            opened.Dispose();
        }

        [Theory]
        [InlineData("~Count~Pipes~P~x", "Count (P ~ Pipes ~~x~ 1)")]
        [InlineData("~Count~Missing~a", null)]
        [InlineData("~Unknown~Pipes~a", null)]
        [InlineData("Count Pipes", null)]
        public void ExcelAddin_GenerateNewFormula_Forms(string formula, string expected)
        {
            OpenProject();

            List<Tuple<string, string>> result = new ExcelAddinCommand().GenerateNewFormula(new List<string> { formula });

            Assert.Equal(expected, result.Count == 0 ? null : Assert.Single(result).Item2);
        }

        [Fact]
        public void ExcelAddin_GenerateNewFormula_LongSheetName()
        {
            OpenProject().Pages[0].Name = "Plan";

            List<Tuple<string, string>> result = new ExcelAddinCommand().GenerateNewFormula(new List<string> { "~Count~Pipes~Plan~x" });

            Assert.Equal("Count (Plan ~ Pipes ~~x~ 1)", Assert.Single(result).Item2);
        }
    }
}
