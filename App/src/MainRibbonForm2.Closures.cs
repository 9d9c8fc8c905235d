/*
 * Nested helper classes for the ribbon form, each holding the form plus a sender, rows or values
 * in public fields and exposing one method that acts on them later. Most methods read the form's
 * active view and its current item, then push the change into the form's Model through UpdateItem,
 * AddItems, RemoveItems or ReloadItems, passing boolean flags read from EmbeddedPayload. The
 * fields are read as they stand, so a caller fills them before invoking the method. The menu
 * handlers instead take their rows and point from the clicked menu item's tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace App
{
  public sealed partial class MainRibbonForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
  {
    private sealed partial class ExpandNodesWorker
    {
      /// <summary>
      /// If the active view fails the form's IsValid check, the Document goes to
      /// SingletonHolder1162 with a payload flag and the method stops. Otherwise, when
      /// SingletonHolder059 returns false for the combo box text and DataRow.TryParse succeeds, the
      /// parsed string list is passed with the Path of every row in Document.Items to
      /// SingletonHolder119. The import dialog runs only when the item count is non-zero and not
      /// above a payload limit, and the current item's settings ask for a prompt.
      /// </summary>
      internal void TryLoadDocument()
      {
        ChangeHandler curvesGroup = this.Form.ActiveView;
        Drawing2 pumpCondition = curvesGroup.CurrentItem;
        if (!this.Form.IsValid(curvesGroup))
        {
          SingletonHolder1162.Invoke(this.Document, EmbeddedPayload.ReadInt32(108040) != 0);
          return;
        }
        // The combo box value is cast with as, so a value that is not a string arrives at
        // SingletonHolder059 as null.
        string withMmGdj = ValueConverter.Invoke(this.Form.comboBox) as string;
        List<string> curvePoints;
        DataRow pointsInputValue;
        string reqFlow;
        if (!SingletonHolder059.Call(withMmGdj) && DataRow.TryParse(withMmGdj, out curvePoints, out reqFlow))
        {
          // The enumerator is a struct held in a local and advanced by ref, so each call acts on
          // this one copy; the finally block disposes it even if a path update throws.
          List<DataRow>.Enumerator enumerator = LabelEnumerator.Invoke(this.Document.Items);
          try
          {
            while (SingletonHolder0647.Call(ref enumerator))
              SingletonHolder119.Invoke(LabelCurrent.Call(ref enumerator).Path, curvePoints);
          }
          finally
          {
            enumerator.Dispose();
          }
        }
        // The count is read twice. An empty list, or one longer than the payload limit, skips the
        // import, so ItemAccessor below is reached only with a non-empty list.
        if (SingletonHolder0512.Invoke(this.Document.Items) == 0 || SingletonHolder0512.Invoke(this.Document.Items) > EmbeddedPayload.ReadInt32(108044))
          return;
        DocumentSettings userPara = pumpCondition.Settings;
        // The row at a payload index becomes the import form's input through SingletonHolder11310.
        pointsInputValue = ItemAccessor.Invoke(this.Document.Items, EmbeddedPayload.ReadInt32(108048));
        if (userPara.PromptOnImport)
        {
          ImportForm importForm = new ImportForm();
          SingletonHolder11310.Invoke(importForm, pointsInputValue);
          Marker087.Invoke(importForm, EmbeddedPayload.ReadInt32(108052) != 0);
          ImportForm waitLoading = importForm;
          try
          {
            // The result of SingletonHolder1114, called with the form, is compared to a payload
            // value; any other result hands the Document to SingletonHolder1162.
            if ((int) SingletonHolder1114.Invoke(waitLoading, this.Form) != EmbeddedPayload.ReadInt32(108056))
              SingletonHolder1162.Invoke(this.Document, EmbeddedPayload.ReadInt32(108060) != 0);
          }
          finally
          {
            // SingletonHolder0096 is called in finally, so it runs on the import form whether the
            // dialog call returns or throws.
            if (waitLoading != null)
              SingletonHolder0096.Invoke(waitLoading);
          }
        }
      }
    }

    /// <summary>
    /// Adds the captured Files to the model under the active view's target node and records an
    /// AddNodesCommand on the form's History.
    /// </summary>
    private sealed class FillTreeWorker
    {
      public MainRibbonForm2 Form;
      public object Sender;
      public List<DataRow> Files;

      internal void RefreshList()
      {
        ChangeHandler curvesGroup = this.Form.ActiveView;
        if (curvesGroup == null)
          return;
        IList<DataRow> addedRows = this.Form.Model.AddItems(this.Sender, EmbeddedPayload.ReadInt32(108064) != 0, (IList<DataRow>) this.Files, curvesGroup.TargetNode);
        // The command gets Sender and the same Files list that AddItems received.
        this.Form.History.Push((CommandWrapper<Localizer>) new AddNodesCommand(this.Sender, (IEnumerable<DataRow>) this.Files));
      }
    }

    /// <summary>
    /// Removes the captured Files from the model with four payload flags, then calls the form's
    /// ApplyFilter with pageNames and the same list.
    /// </summary>
    private sealed class ApplyFilterContext
    {
      public MainRibbonForm2 Form;
      public object Sender;
      public List<DataRow> Files;

      internal void ApplyFilter()
      {
        this.Form.Model.RemoveItems(this.Sender, EmbeddedPayload.ReadInt32(108068) != 0, (IList<DataRow>) this.Files, EmbeddedPayload.ReadInt32(108072) != 0, EmbeddedPayload.ReadInt32(108076) != 0, EmbeddedPayload.ReadInt32(108080) != 0);
        this.Form.ApplyFilter(this.Form.pageNames, this.Files);
      }
    }

    private sealed class CountContext
    {
      public MainRibbonForm2 Form;
      public object Sender;
      public List<DataRow> Files;

      /// <summary>
      /// Reloads the captured Files through the model's ReloadItems with one payload flag.
      /// </summary>
      internal void CountItems()
      {
        int num = this.Form.Model.ReloadItems(this.Sender, EmbeddedPayload.ReadInt32(108084) != 0, (IList<DataRow>) this.Files);
      }
    }

    /// <summary>
    /// Looks for an entry in the current item's Documents whose Name equals the captured Document's
    /// Name. When the found index is at least a payload bound, it updates the current item in the
    /// model.
    /// </summary>
    private sealed class SelectMatchingContext
    {
      public MainRibbonForm2 Form;
      public ItemRecord Document;
      public object Sender;
      public Predicate<ItemRecord> Matcher;

      internal void SelectMatching()
      {
        Drawing2 pumpCondition = this.Form.ActiveView.CurrentItem;
        List<ItemRecord> pumpList = pumpCondition.Documents;
        Predicate<ItemRecord> match = this.Matcher;
        // The predicate is built once from MatchesDocument and cached in Matcher for later calls;
        // a Matcher already set by the caller is used as is.
        if (match == null)
        {
          match = new Predicate<ItemRecord>(this.MatchesDocument);
          this.Matcher = match;
        }
        if (ListSearch.Invoke(pumpList, match) < EmbeddedPayload.ReadInt32(108088))
          return;
        this.Form.Model.UpdateItem(this.Sender, pumpCondition, EmbeddedPayload.ReadInt32(108092) != 0, EmbeddedPayload.ReadInt32(108096) != 0, EmbeddedPayload.ReadInt32(108100) != 0, EmbeddedPayload.ReadInt32(108104) != 0, EmbeddedPayload.ReadInt32(108108) != 0);
      }

      /// <summary>
      /// Document must be set before this predicate runs, since its Name is read on every call.
      /// </summary>
      internal bool MatchesDocument(ItemRecord document) => StringEquality.Call(document.Name, this.Document.Name);
    }

    private sealed class PageIndexWorker
    {
      public MainRibbonForm2 Form;
      public int Index;

      /// <summary>
      /// Shows a resource string formatted with Index when Index is above a payload threshold, and
      /// clears the status text otherwise.
      /// </summary>
      internal void UpdateTitle() => this.Form.ShowStatusMessage(this.Index > EmbeddedPayload.ReadInt32(108112) ? InstanceHolder1312.Call(ResourceStrings.GetString(235367), (object) this.Index) : string.Empty);
    }

    private sealed partial class ReloadContext
    {
      public MainRibbonForm2 Form;
      public List<DataRow> Files;
      public object Sender;
    }

    private sealed class ItemChangedWorker
    {
      public MainRibbonForm2 Form;
      public object Sender;
      public ActionKind Options;

      /// <summary>
      /// Applies the captured ActionKind through SetViewMode, then clears the status message.
      /// </summary>
      internal void SaveOptions()
      {
        this.Form.SetViewMode(this.Sender, this.Options);
        this.Form.ShowStatusMessage(string.Empty);
      }
    }

    private sealed class ApplyPageContext
    {
      public MainRibbonForm2 Form;
      public object Sender;
      public SessionState Page;

      /// <summary>
      /// Forwards the captured page state and sender to OnViewModeChanged.
      /// </summary>
      internal void ApplyPage() => this.Form.OnViewModeChanged(this.Sender, this.Page);
    }

    private sealed class EnabledContext
    {
      public MainRibbonForm2 Form;
      public object Sender;
      public bool Enabled;

      /// <summary>
      /// Enabled is wrapped in a bool? that always has a value, so ApplyGridVisibility never
      /// receives null from here.
      /// </summary>
      internal void ApplyEnabled() => this.Form.ApplyGridVisibility(this.Sender, new bool?(this.Enabled));
    }

    private sealed class FooterWorker
    {
      public MainRibbonForm2 Form;
      public object Sender;
      public bool Visible;

      /// <summary>
      /// As with the grid handler, Visible is always passed as a non-null bool? to
      /// ApplyTitleVisibility.
      /// </summary>
      internal void ApplyVisible() => this.Form.ApplyTitleVisibility(this.Sender, new bool?(this.Visible));
    }

    private sealed partial class DocumentHolder
    {
      public MainRibbonForm2 Form;
      public DocumentType Document;
    }

    private sealed class DataBoundWorker
    {
      public MainRibbonForm2 Form;
      public LayoutInfo Layout;
      public object Sender;

      /// <summary>
      /// Scale is ActualWidth/Width and ActualHeight/Height. When a stored size equals a payload
      /// value, a payload constant is used and the division is skipped; for example, Width 200 and
      /// ActualWidth 300 give ScaleX 1.5. With a point index above a payload bound and a point
      /// found by StaticSelfHolder067, the scales go on that point and UpdatePoint is called.
      /// Otherwise they go on the current item, which is selected and then updated through
      /// UpdateItem.
      /// </summary>
      internal void UpdateLayout()
      {
        Drawing2 pumpCondition = this.Form.ActiveView.CurrentItem;
        CalibrationZone point = default(CalibrationZone);
        // Because of short-circuiting, StaticSelfHolder067 is not called when the index check
        // already holds, and point then stays at its default.
        if (pumpCondition.PointIndex <= EmbeddedPayload.ReadInt32(108180) || !StaticSelfHolder067.Invoke(pumpCondition.Points, pumpCondition.PointIndex, ref point))
        {
          pumpCondition.ScaleX = this.Layout.Width == EmbeddedPayload.ReadDouble(108184) ? EmbeddedPayload.ReadDouble(108192) : this.Layout.ActualWidth / this.Layout.Width;
          pumpCondition.ScaleY = this.Layout.Height == EmbeddedPayload.ReadDouble(108200) ? EmbeddedPayload.ReadDouble(108208) : this.Layout.ActualHeight / this.Layout.Height;
          // SelectCurrentNode runs after both scales are set and before the model update.
          this.Form.SelectCurrentNode();
          this.Form.Model.UpdateItem(this.Sender, pumpCondition, EmbeddedPayload.ReadInt32(108216) != 0, EmbeddedPayload.ReadInt32(108220) != 0, EmbeddedPayload.ReadInt32(108224) != 0, EmbeddedPayload.ReadInt32(108228) != 0, EmbeddedPayload.ReadInt32(108232) != 0);
        }
        else
        {
          point.ScaleX = this.Layout.Width == EmbeddedPayload.ReadDouble(108236) ? EmbeddedPayload.ReadDouble(108244) : this.Layout.ActualWidth / this.Layout.Width;
          point.ScaleY = this.Layout.Height == EmbeddedPayload.ReadDouble(108252) ? EmbeddedPayload.ReadDouble(108260) : this.Layout.ActualHeight / this.Layout.Height;
          this.Form.Model.UpdatePoint(this.Sender, pumpCondition, point, EmbeddedPayload.ReadInt32(108268) != 0, EmbeddedPayload.ReadInt32(108272) != 0);
        }
      }
    }

    private sealed class CaptionContext
    {
      public MainRibbonForm2 Form;
      public object Sender;

      /// <summary>
      /// Returns early when there is no active view or no current item. Otherwise it copies six
      /// detail values from GetDetails into the current item's Properties, creating a NodeInfo when
      /// Properties is null, and then updates the item in the model.
      /// </summary>
      internal void ApplyCaption()
      {
        ChangeHandler curvesGroup = this.Form.ActiveView;
        if (curvesGroup == null)
          return;
        Drawing2 pumpCondition;
        if ((pumpCondition = curvesGroup.CurrentItem) == null)
          return;
        NodeState details = curvesGroup.GetDetails();
        if (pumpCondition.Properties == null)
          pumpCondition.Properties = new NodeInfo();
        pumpCondition.Properties.Note = NoteCellMarker.Invoke(details);
        pumpCondition.Properties.Author = InstanceHolder1413.Invoke(details);
        pumpCondition.Properties.Title = InstanceHolder0203.Invoke(details);
        pumpCondition.Properties.Subject = SingletonHolder0154.Invoke(details);
        pumpCondition.Properties.Keywords = DetailReader.Invoke(details);
        pumpCondition.Properties.Comments = InstanceHolder0973.Invoke(details);
        this.Form.Model.UpdateItem(this.Sender, pumpCondition, EmbeddedPayload.ReadInt32(108276) != 0, EmbeddedPayload.ReadInt32(108280) != 0, EmbeddedPayload.ReadInt32(108284) != 0, EmbeddedPayload.ReadInt32(108288) != 0, EmbeddedPayload.ReadInt32(108292) != 0);
      }
    }

    private sealed class ExtensionFilter
    {
      public string[] Extensions;

      /// <summary>
      /// Compares the row's Name with the Extensions entry at a payload index, so Extensions must
      /// hold an element at that index.
      /// </summary>
      internal bool MatchesExtension(DataRow item) => StringEquality.Call(item.Name, this.Extensions[EmbeddedPayload.ReadInt32(108296)]);
    }

    private sealed partial class MenuHandlers
    {
      /// <summary>
      /// The handlers below read their rows and point from the clicked item's tag, not from these
      /// fields.
      /// </summary>
      public MainRibbonForm2 Owner;
      public List<DataRow> Files;
      public Point Location;

      /// <summary>
      /// The sender is cast with as to DXMenuItem, and its tag, read through MenuTagReader, is
      /// unboxed as a (List&lt;DataRow&gt;, Point) tuple; a tag of any other type makes the cast
      /// throw.
      /// </summary>
      internal void ShowFilesMenu(object sender, EventArgs e)
      {
        (List<DataRow>, Point) valueTuple = ((List<DataRow>, Point)) MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem);
        this.Owner.CreateDragPreviewAt(valueTuple.Item1, valueTuple.Item2);
      }

      /// <summary>
      /// Here the tag is a List&lt;DataRow&gt; alone, which is handed to BuildReport.
      /// </summary>
      internal void RemoveFiles(object sender, EventArgs e)
      {
        List<DataRow> rows = (List<DataRow>) MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem);
        this.Owner.BuildReport(rows);
      }

      /// <summary>
      /// The tag has the same tuple shape as in ShowFilesMenu, but it is passed to BeginDragNodes.
      /// </summary>
      internal void ShowPathMenu(object sender, EventArgs e)
      {
        (List<DataRow>, Point) valueTuple = ((List<DataRow>, Point)) MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem);
        this.Owner.BeginDragNodes(valueTuple.Item1, valueTuple.Item2);
      }
    }
  }
}
