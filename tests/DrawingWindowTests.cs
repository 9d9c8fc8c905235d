using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using App;
using DevExpress.XtraBars;
using Xunit;

namespace Tests {

/// <summary>
/// The drawing window (MainRibbonForm2) is built, but its trees cannot be filled under the hidden
/// values: TreeListHelper's type initializer adds the same hidden key 0 twice. So the commands
/// run through what the window's handlers call on the model (Context), with no tree, and through
/// the window's own members that need no tree.
/// </summary>
public class DrawingWindowTests : IDisposable {
    private readonly ProgramFolders folders = new ProgramFolders();
    private readonly MainRibbonForm2 form = new MainRibbonForm2();
    private readonly Drawing2 drawing;

    public DrawingWindowTests() {
        Context.OpenBuilding(Path.Combine(folders.Data, "p.qsx"), new Building { Name = "P" }, true);
        string file = Path.Combine(folders.Data, "plan.dwg");
        File.WriteAllText(file, string.Empty);
        // As OpenPage builds the drawing of an imported file and adds it after its properties
        // dialog (AccessCheckForm, which divides by a hidden 0 when it loads).
        drawing = new Drawing2 { Key = Guid.NewGuid().ToString(), Source = file, Caption = "plan" };
        Context.AddNode(null, drawing, string.Empty, false);
    }

    public void Dispose() {
        form.Dispose();
        ContentReader.Reset();
        folders.Dispose();
    }

    private static Localizer Context => Localizer.Instance;

    private object Call(string name, params object[] args) {
        return typeof(MainRibbonForm2).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
    }

    private ChangeHandler OpenView() {
        // ShowPage: the window opens the drawing's database and makes a view of it.
        return ContentReader.CreateView((Teigha.TD.OdDbDatabase)Call("OpenDatabase", drawing));
    }

    [Fact]
    public void Import_DrawingFile_OpensInView() {
        var database = (Teigha.TD.OdDbDatabase)Call("OpenDatabase", drawing);

        Assert.Same(drawing, Context.Drawings[0]);
        Assert.Equal(drawing.Source, database.FileName);
        Assert.NotNull(ContentReader.CreateView(database));
    }

    [Fact]
    public void CalibrationZones_AddSelectRemove_ViewFollowsScale() {
        ChangeHandler view = OpenView();
        view.Item = drawing;
        double scale = 0;
        view.ScaleChanged += (sender, value) => scale = value;
        CalibrationZone zone = new CalibrationZone { Id = 1, Name = "Z1", ScaleX = 2.5 };

        Context.AddZone(null, drawing, zone);
        view.SelectZone(this, zone.Id);
        Context.RemoveZone(null, drawing, zone);

        Assert.Equal(2.5, scale);
        Assert.Empty(drawing.Zones);
    }

    [Fact]
    public void MeasuredItems_RemoveUndoRedo_ThroughHistoryButtons() {
        NodeItem group = new NodeItem { Name = "Walls" };
        PageItem first = new PageItem { Name = "W1" }, second = new PageItem { Name = "W2" };
        Context.AddItems(null, true, new List<PageItem> { first, second }, group);
        Call("SyncButtonStates");
        var history = (CommandQueue<Localizer>)typeof(MainRibbonForm2).GetField("History", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        var back = (BarItem)typeof(MainRibbonForm2).GetField("backItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        var forward = (BarItem)typeof(MainRibbonForm2).GetField("forwardItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        // InsertNodes after the user confirms: positions first, then the removal, then history.
        List<PageItem> removed = new List<PageItem> { first };
        IList<int> indices = Localizer.GetIndices(removed);
        Context.RemoveNodes(null, false, removed);
        history.Push(new RemoveNodesCommand(null, removed, indices));

        back.PerformClick();
        Assert.Equal(new[] { first, second }, group.Items);
        forward.PerformClick();
        Assert.Equal(new[] { second }, group.Items);
    }
}
}
