/*
 * Context-menu click handlers for the form's module tree and record lists. Most handlers read the
 * object stored on the clicked DXMenuItem through MenuTagReader.GetTag and cast it with as to a
 * TreeListNode, a CalibrationZone or a List<ColumnDef>. They then pass it to a form method defined
 * elsewhere in the partial class. Several handlers take an extra argument (an index, a bool or a
 * CommandKind) from EmbeddedPayload.ReadInt32 at a fixed offset instead of from a literal. Because
 * of the as casts, a tag of another type reaches the target method as null rather than raising an
 * InvalidCastException here.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList.Nodes;

namespace App
{
  public sealed partial class MainRibbonForm2 : RibbonForm
  {
    #region 模块树事件

    /// <summary>
    /// The tag is cast with as, so a tag that is not a TreeListNode reaches RenameFolder as null.
    /// The same holds for the other handlers below that cast to TreeListNode.
    /// </summary>
    private void OnNodeExpandClick(object sender, EventArgs e)
    {
      TreeListNode node =
          MenuTagReader.GetTag(sender as DXMenuItem) as TreeListNode;
      RenameFolder(node);
    }

    private void OnNodeCollapseClick(object sender, EventArgs e)
    {
      TreeListNode node =
          MenuTagReader.GetTag(sender as DXMenuItem) as TreeListNode;
      DeleteChildren(node);
    }

    /// <summary>
    /// Ignores the menu tag and passes null explicitly, whereas OnShowDialogClick calls ImportFiles
    /// with no arguments.
    /// </summary>
    private void OnClearSelectionClick
    (object sender, EventArgs e)
    {
      ImportFiles(null);
    }

    /// <summary>
    /// Maps Model.Contains(name) to 1 or 0 and compares that with the Int32 read at offset 68012,
    /// so the result is true only when membership matches the stored value. For example, a stored 1
    /// permits names in Model, a stored 0 permits names not in it, and any other stored value
    /// permits none.
    /// </summary>
    private bool IsPermitted(string name)
    {
      return (Model.Contains(name) ? 1 : 0) == EmbeddedPayload.ReadInt32(68012);
    }

    /// <summary>
    /// Each of the three handlers that read a CalibrationZone tag passes it on unchanged, null
    /// included, to a different method.
    /// </summary>
    private void OnEntryEditClick(object sender, EventArgs e)
    {
      CalibrationZone zone =
          MenuTagReader.GetTag(sender as DXMenuItem) as CalibrationZone;
      DeletePage(zone);
    }

    private void OnEntrySaveClick(object sender, EventArgs e)
    {
      CalibrationZone zone =
          MenuTagReader.GetTag(sender as DXMenuItem) as CalibrationZone;
      ConfirmAndRemove(zone);
    }

    private void OnEntryDeleteClick(object sender, EventArgs e)
    {
      CalibrationZone zone =
          MenuTagReader.GetTag(sender as DXMenuItem) as CalibrationZone;
      ApplySummary(zone);
    }

    private void OnRefreshClick(object sender, EventArgs e)
    {
      AddPage();
    }

    /// <summary>
    /// Move up and move down both hand the same list to EditSelectedPages with no direction
    /// argument, so the two entries do the same work.
    /// </summary>
    private void OnRecordsMoveUpClick(object sender, EventArgs e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      EditSelectedPages(items);
    }

    private void OnRecordsMoveDownClick(object sender, EventArgs e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      EditSelectedPages(items);
    }

    private void OnRecordsExportClick(object sender, EventArgs e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      ReportNodes(items);
    }

    private void OnRecordsPrintClick(object sender, EventArgs e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      ReportNodeDetails(items);
    }

    private void OnRecordsSortClick(object sender, EventArgs e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      RenameNodes(items);
    }

    private void OnRecordsGroupClick(object sender, EventArgs e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      ShowPrintPreview(items);
    }

    private void OnRecordsSummarizeClick(object sender, EventArgs e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      // This and the next three handlers pass null as a second argument; how that null is treated
      // is decided by the called methods.
      ShowExportDialog(items, null);
    }

    private void OnRecordsAverageClick(object sender, EventArgs e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      ShowPageSetup(items, null);
    }

    private void OnRecordsTotalClick(object sender, EventArgs e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      ShowItemDialog(items, null);
    }

    private void OnRecordsCountClick(object sender, EventArgs e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      ShowSecondaryItemDialog(items, null);
    }

    private void OnRecordsFilterClick(object sender, EventArgs e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      // The second argument to Holder29.GetAt comes from offset 68016 rather than a literal, so
      // the value handed to ValidateItem depends on what is stored there. OnRecordsSelectClick
      // follows the same pattern with offset 68020.
      ValidateItem(Holder29.GetAt(items, EmbeddedPayload.ReadInt32(68016)));
    }

    private void OnRecordsApplyClick(object sender, EventArgs e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      ApplyGroups(items);
    }

    private void OnRecordsSearchClick(object sender, EventArgs e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      // HasMatch is passed as a method group, so it is converted to a delegate and handed to
      // SingletonHolder084.Exists. The bool that call returns becomes the second argument to
      // SetPagesChecked.
      SetPagesChecked(items,
          SingletonHolder084.Exists(items, DelegateCache.Instance.HasMatch));
    }

    private void OnRecordsSelectClick(object sender, EventArgs e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      ShowContextMenu(Holder29.GetAt(items, EmbeddedPayload.ReadInt32(68020)));
    }

    /// <summary>
    /// Only the path string produced by TreeListHelper.GetNodePath reaches AddPage, not the node
    /// itself.
    /// </summary>
    private void OnNodeTextCopyClick(object sender, EventArgs e)
    {
      string path =
          TreeListHelper.GetNodePath(
              MenuTagReader.GetTag(sender as DXMenuItem) as TreeListNode);
      AddPage(path);
    }

    private void OnNodeDeleteClick(object sender, EventArgs e)
    {
      TreeListNode node =
          MenuTagReader.GetTag(sender as DXMenuItem) as TreeListNode;
      SyncNodeChecks(node);
    }

    private void OnNodeRenameClick(object sender, EventArgs e)
    {
      TreeListNode node =
          MenuTagReader.GetTag(sender as DXMenuItem) as TreeListNode;
      SaveNodeEdit(node);
    }

    private void OnNodeMoveClick(object sender, EventArgs e)
    {
      TreeListNode node =
          MenuTagReader.GetTag(sender as DXMenuItem) as TreeListNode;
      RefreshNodeGroup(node);
    }

    /// <summary>
    /// Passes null where OnNodeTextCopyClick passes a node path, and differs from OnRefreshClick,
    /// which calls AddPage with no argument.
    /// </summary>
    private void OnNodeResetClick(object sender, EventArgs e)
    {
      AddPage(null);
    }

    private void OnToggleFlagClick(object
        sender, EventArgs
        e)
    {
      // Any nonzero Int32 at offset 68024 becomes true and zero becomes false; for example, a
      // stored 5 calls ExportNodes(true).
      ExportNodes(EmbeddedPayload.ReadInt32(68024) != 0);
    }

    #region 右键菜单 - 通用
    /// <summary>
    /// The three handlers in this region ignore sender and e and call form-wide actions with no
    /// arguments.
    /// </summary>
    private void OnShowDialogClick(object
        sender, EventArgs e)
    {
      ImportFiles();
    }

    private void OnStartClick(object
        sender, EventArgs
        e)
    {
      ExportPages();
    }

    private void OnStopClick(object
        sender, EventArgs
        e)
    {
      LoadEntries();
    }
    #endregion

    #region 右键菜单 - 项目结构模块
    /// <summary>
    /// Each handler in this region casts the Int32 read from its own offset to CommandKind and
    /// calls CopyPages with the tagged list. The twelve offsets run from 68028 to 68072 in steps of
    /// four, the size of an Int32. A C# enum cast does not check that the value is a defined
    /// CommandKind member, so CopyPages receives whatever number is stored.
    /// </summary>
    private void OnRecordsGroupItemClick(object
        sender, EventArgs
        e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      CopyPages(items,
          (CommandKind)EmbeddedPayload.ReadInt32(68028));
    }

    private void OnRecordsHighlightClick(object
        sender, EventArgs
        e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      CopyPages(items,
          (CommandKind)EmbeddedPayload.ReadInt32(68032));
    }

    private void OnRecordsCopyClick(object
        sender, EventArgs
        e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      CopyPages(items,
          (CommandKind)EmbeddedPayload.ReadInt32(68036));
    }

    private void OnRecordsPasteClick(object
        sender, EventArgs
        e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      CopyPages(items,
          (CommandKind)EmbeddedPayload.ReadInt32(68040));
    }

    private void OnRecordsCutClick(object
        sender, EventArgs
        e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      CopyPages(items,
          (CommandKind)EmbeddedPayload.ReadInt32(68044));
    }

    private void OnRecordsRedoClick(object
        sender, EventArgs
        e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      CopyPages(items,
          (CommandKind)EmbeddedPayload.ReadInt32(68048));
    }

    private void OnRecordsUndoClick(object
        sender, EventArgs
        e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      CopyPages(items,
          (CommandKind)EmbeddedPayload.ReadInt32(68052));
    }

    private void OnRecordsSaveClick(object
        sender, EventArgs
        e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      CopyPages(items,
          (CommandKind)EmbeddedPayload.ReadInt32(68056));
    }

    private void OnRecordsLoadClick(object
        sender, EventArgs
        e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      CopyPages(items,
          (CommandKind)EmbeddedPayload.ReadInt32(68060));
    }

    private void OnRecordsCheckClick(object
        sender, EventArgs
        e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      CopyPages(items,
          (CommandKind)EmbeddedPayload.ReadInt32(68064));
    }

    private void OnRecordsUncheckClick(object
        sender, EventArgs
        e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      CopyPages(items,
          (CommandKind)EmbeddedPayload.ReadInt32(68068));
    }

    private void OnRecordsLockClick(object
        sender, EventArgs
        e)
    {
      List<ColumnDef> items =
          MenuTagReader.GetTag(sender as DXMenuItem) as List<ColumnDef>;
      // As in the other handlers of this region, a tag that is not a List<ColumnDef> reaches
      // CopyPages as null, together with the command value read at offset 68072.
      CopyPages(items,
          (CommandKind)EmbeddedPayload.ReadInt32(68072));
    }
    #endregion
    #endregion
  }
}
