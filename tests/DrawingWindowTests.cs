using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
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

    [Fact]
    public void Drawing_EditedUnchangedThenRekeyed_KeepsItsItems() {
        // OpenPage keys a new drawing from its caption; its edit dialog hands back the id it fills
        // from the caption.
        Drawing2 plan = new Drawing2 { Caption = "Plan A-1", Key = TreeNodeBuilder.BuildKey("Plan A-1", false) };
        string key = plan.Key;
        NodeItem walls = new NodeItem { Name = "Walls" };
        Context.AddNode(null, plan, string.Empty, false);
        Context.InsertNodes(null, new List<NodeItem> { walls });
        Context.AddItems(null, true, new List<PageItem> { new PageItem { Name = "W1", DrawingKey = key } }, walls);

        Context.UpdateNode(null, plan, plan.Group, plan.ParentName, Localizer.MakeId(plan.Caption, false));
        Assert.Equal(key, plan.Key);
        Context.UpdateNode(null, plan, plan.Group, plan.ParentName, "Other");
        Assert.Equal(1, Context.GetReferences(plan).Single().Item2);
    }

    [Fact]
    public void ModelEvents_RaisedWhereTheirActionsHappen() {
        var raised = new List<string>();
        var handlers = typeof(Localizer).GetEvents().Select(e => Tuple.Create(e, Expression.Lambda(e.EventHandlerType,
            Expression.Call(Expression.Constant(raised), "Add", null, Expression.Constant(e.Name)),
            e.EventHandlerType.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType))).Compile())).ToList();
        handlers.ForEach(h => h.Item1.AddEventHandler(Context, h.Item2));
        Func<Action, string> on = action => { raised.Clear(); action(); return string.Join(" ", raised); };
        try {
            NodeItem walls = new NodeItem { Name = "Walls" };
            CalibrationZone zone = new CalibrationZone { Id = 1 };
            Assert.Equal("FileNodeExpanded", on(() => Context.InsertNodes(null, new List<NodeItem> { walls })));
            Assert.Equal("RefreshRequested SyncRequested", on(() => Context.AddItems(null, true, new List<PageItem> { new PageItem(), new PageItem() }, walls)));
            Assert.Equal("MoveRequested", on(() => Context.InsertItem(null, true, walls, 0, 1)));
            Assert.Equal("NodeShown FileNodeLoading", on(() => Context.UpdateNode(null, walls, false, 0, false, false, false, false)));
            Assert.Equal("FileTreeRefreshing NodesRefreshed", on(() => Context.Update(null, new List<NodeItem> { walls })));
            Assert.Equal("SaveRequested NodeChanged FileNodeCollapsed", on(() => Context.RemoveNode(null, walls)));
            Assert.Equal("ItemSelected PageInserted", on(() => Context.AddNode(null, new Drawing2(), string.Empty, true)));
            Assert.Equal("SelectionRemoved PageUpdated", on(() => Context.AddZone(null, drawing, zone)));
            Assert.Equal("SelectionAdded DeleteRequested PageUpdated", on(() => Context.RemoveZone(null, drawing, zone)));
            Assert.Equal("PageSelected PagesLoaded", on(() => Context.RemoveNode(null, drawing)));
            Assert.Equal("DesignerCloseRequested DesignerClosing CacheCleared DesignerHidden", on(() => Context.Close()));
            Assert.Equal("LayoutChanged DesignerOpened WatchPathChanged FileTouched", on(() => Context.OpenBuilding(null, new Building(), true)));
        } finally {
            handlers.ForEach(h => h.Item1.RemoveEventHandler(Context, h.Item2));
        }
    }

    [Fact]
    public void References_NoneInAnyRecord_ShowsNoResultMessage() {
        Context.AddRecord(null, new RecordItem { Name = "Walls" });

        List<string> texts = Ui.Modal(() => Call("ApplyGroups", new List<NodeItem> { new NodeItem { Key = "N1", Name = "Door" } }));

        Assert.Single(texts);
        // The wait screen that the search opened stays up (its controller never owns it).
        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
    }

    [Fact]
    public void ViewDelete_GoesOnlyWhereItsCheckAgrees() {
        ChangeHandler view = OpenView();
        PageItem item = new PageItem();
        var deleted = new List<PageItem>();
        bool refuse = true;
        view.PageValuesRequested += (sender, e) => e.Cancel = refuse && e.Items.Contains(item);
        view.ExportRequested += (sender, items) => deleted.AddRange(items);
        view.AddItems(new List<PageItem> { item });
        view.SelectItem(item);

        view.Delete(null);
        Assert.Empty(deleted);
        refuse = false;
        view.Delete(null);
        Assert.Equal(new[] { item }, deleted);
    }
}
}
