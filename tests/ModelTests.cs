using System;
using System.Collections.Generic;
using System.IO;
using App;
using DevExpress.Spreadsheet.Functions;
using Xunit;

namespace Tests {

public class ModelTests : IDisposable {
  private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

  public ModelTests() {
    Directory.CreateDirectory(folder);
  }

  public void Dispose() {
    Localizer.Instance.Close();
    Directory.Delete(folder, true);
  }

  private static PageItem Item(params double[] xy) {
    PageItem item = new PageItem { DrawingKey = "plan" };
    for (int i = 0; i < xy.Length; i += 2) {
      item.Points.Add(new DataPoint(xy[i], xy[i + 1], 0));
    }
    return item;
  }

  // A project "Tower" with the drawing "plan" at the scale and the group "Walls" holding the items.
  private static Building Project(double scaleX, double scaleY, params PageItem[] items) {
    Building building = new Building { Name = "Tower" };
    building.Drawings["plan"] = new Drawing2 { Key = "plan", Name = "Plan", ScaleX = scaleX, ScaleY = scaleY };
    building.Nodes["walls"] = new NodeItem { Key = "walls", Name = "Walls", Items = new List<PageItem>(items) };
    return building;
  }

  // Inside the curve the sheet formulas are tested (SpreadsheetTests); outside it there is no value.
  [Fact]
  public void InterpolateFunction_OutsideTheGroupCurve_IsNaN() {
    Building building = Project(1, 1, Item(0, 0, 10, 20));
    building.Nodes["walls"].NumberValue = 25.0;
    Localizer.Instance.OpenBuilding(null, building, true);

    ParameterValue result = new RegisteredCustomFunction02().Evaluate(new ParameterValue[] { "Tower", "Walls" }, null);

    Assert.Equal(double.NaN, result.NumericValue);
  }

  [Theory]
  [InlineData(CommandKind.Length, 10.0)]
  [InlineData(CommandKind.Perimeter, 17.211103)]
  [InlineData(CommandKind.Area, 12.0)]
  public void AddedItem_MeasuresWithTheDrawingScale(CommandKind kind, double expected) {
    Building building = Project(2, 1);
    Localizer.Instance.OpenBuilding(null, building, true);
    NodeItem group = building.Nodes["walls"];

    Localizer.Instance.AddItems(null, true, new List<PageItem> { Item(0, 0, 3, 0, 3, 4) }, group);

    Assert.Equal(expected, group.Evaluate(kind, null, null), 6);
  }

  // A plain project's round trip is tested with the main window (MainWindowTests).
  [Fact]
  public void ProtectedProject_SaveAsThenOpen_KeepsContentAndScale() {
    Building building = Project(2, 2, Item(0, 0, 1, 0, 1, 1, 0, 1, 0, 0));
    building.Rules.IsCompressed = building.Rules.IsEncrypted = true;
    building.Rules.SetPassword("secret");
    string path = Path.Combine(folder, "Tower", "Tower.json");
    Localizer.Instance.OpenBuilding(null, building, true);
    Localizer.Instance.SaveAs(path);

    Building read = Building.Parse(Localizer.ReadFile(path), "secret");
    Localizer.Instance.OpenBuilding(path, read, false);

    Assert.Equal("Tower", read.Name);
    Assert.DoesNotContain("Walls", File.ReadAllText(path));
    ParameterValue total = new RegisteredCustomFunction05().Evaluate(new ParameterValue[] { "Tower", "Walls" }, null);
    Assert.Equal(4.0, total.NumericValue);
  }

  [Fact]
  public void ProtectedProject_OpenedWithoutPassword_IsRefusedWithItsSummary() {
    Building building = Project(1, 1);
    building.Rules.IsEncrypted = true;
    building.Rules.SetPassword("secret");
    string path = Path.Combine(folder, "Tower.json");
    Localizer.Instance.OpenBuilding(path, building, true);
    Localizer.Instance.Save(path);

    ItemCollection refused = Assert.Throws<ItemCollection>(() => Building.Parse(Localizer.ReadFile(path), null));

    Assert.Equal("Tower", ((BuildingContent)refused.Content).Name);
    Assert.False(refused.Header.TryUnlock("wrong", true));
    Assert.True(refused.Header.TryUnlock("secret", true));
  }

  // The tag dialog and the drawing picker write tags back joined with nothing between them.
  [Fact]
  public void Tags_JoinedAgain_ParseToTheSameTags() {
    Assert.True(PageItem.TryParseTags("#wall #slab", out List<string> tags, out _));
    Assert.True(PageItem.Validate(string.Join("", tags), out List<string> again, out _));
    Assert.Equal(tags, again);
    Assert.False(PageItem.Validate("wall", out _, out _));
  }

  // A new report takes the standard layout copied into it, as the report designer opens it.
  [Fact]
  public void Report_WithoutFile_OpensWithItsLayout() {
    CalculatedFields report = new CalculatedFields { Layout = "<XtraReportsLayout/>" };

    Assert.Equal("<XtraReportsLayout/>", ReportBinder.Serialize(report.CreateReport()));
  }

  [Fact]
  public void History_UndoAndRedo_OfEditedItem() {
    PageItem item = Item(0, 0, 1, 0);
    Localizer.Instance.OpenBuilding(null, Project(1, 1, item), true);
    CommandQueue<Localizer> history = new CommandQueue<Localizer>(Localizer.Instance);
    string state = item.GetState();
    item.Points.Add(new DataPoint(1, 1, 0));
    history.Push(new MoveNodeCommand(state, item));

    history.Undo();
    Assert.Equal(1.0, item.GetLength());
    history.Redo();
    Assert.Equal(2.0, item.GetLength());
  }
}

}
