/*
 * Builds the menus and dialogs tied to a ReportRecord on the main ribbon form. Both menu builders
 * return DXMenuItem lists: context-menu items carry the record in Tag for their click handlers,
 * and the two toolbar items depend only on whether a sheet is active. PrintReport takes the active
 * sheet and the record, lets the user edit report parameters when enough of them exist, writes
 * edits back into the sheet, and shows the result in a reused preview form. ShowFilterDialog asks
 * for a text value and passes it to Presenter.CreateRecord. Labels, shortcuts, priorities, dialog
 * results and flags are integers read from EmbeddedPayload at fixed offsets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace App {
  public sealed partial class MainForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
  {
    /// <summary>
    /// Returns six items, each with its Tag set to the record so the shared handlers can recover it
    /// from the clicked item. Enabled comes from CanOpen, from CanCopy, or from comparing the
    /// record's hidden state with a stored value.
    /// </summary>
    private System.Collections.Generic.List<DevExpress.Utils.Menu.DXMenuItem> BuildContextMenu(ReportRecord record)
    {
      var items = new System.Collections.Generic.List<DevExpress.Utils.Menu.DXMenuItem>();
      var openItem = new DevExpress.Utils.Menu.DXMenuItem(Localize($"预览X射线衍射图谱", EmbeddedPayload.ReadInt32(45576) != 0), new System.EventHandler(OnItemMenuOpen), InstanceHolder0213.GetImage(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(45580));
      openItem.Enabled = record.CanOpen;
      openItem.Shortcut = (Shortcut)EmbeddedPayload.ReadInt32(45584);
      openItem.Tag = record;
      items.Add(openItem);
      var copyItem = new DevExpress.Utils.Menu.DXMenuItem(Localize($"预览拉曼谱", EmbeddedPayload.ReadInt32(45588) != 0), new System.EventHandler(OnItemMenuCopy), StateHolder031.GetImage(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(45592));
      copyItem.Enabled = record.CanCopy;
      copyItem.Tag = record;
      items.Add(copyItem);
      var moveItem = new DevExpress.Utils.Menu.DXMenuItem(Localize($"导出X射线衍射相关数据", EmbeddedPayload.ReadInt32(45596) != 0), new System.EventHandler(OnItemMenuMove), InstanceHolder0092.GetImage(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(45600));
      // Visibility depends only on the stored flag, not on the record.
      moveItem.Visible = EmbeddedPayload.ReadInt32(45604) != 0;
      moveItem.Tag = record;
      moveItem.Shortcut = (Shortcut)EmbeddedPayload.ReadInt32(45608);
      items.Add(moveItem);
      var deleteItem = new DevExpress.Utils.Menu.DXMenuItem(Localize($"导出X射线衍射TXT数据", EmbeddedPayload.ReadInt32(45612) != 0), new System.EventHandler(OnItemMenuDelete), SingletonHolder0810.GetImage(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(45616));
      // IsHidden becomes 1 or 0 and must equal the stored integer. For example, a hidden record
      // gives 1, so the item is enabled only if the stored value is also 1.
      deleteItem.Enabled = (record.IsHidden ? 1 : 0) == EmbeddedPayload.ReadInt32(45620);
      deleteItem.Shortcut = (Shortcut)EmbeddedPayload.ReadInt32(45624);
      deleteItem.Tag = record;
      items.Add(deleteItem);
      var hideItem = new DevExpress.Utils.Menu.DXMenuItem(Localize($"打印X射线衍射图谱", EmbeddedPayload.ReadInt32(45628) != 0), new System.EventHandler(OnItemMenuHide), Holder132.GetImage(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(45632));
      hideItem.Enabled = (record.IsHidden ? 1 : 0) == EmbeddedPayload.ReadInt32(45636);
      hideItem.Shortcut = (Shortcut)EmbeddedPayload.ReadInt32(45640);
      hideItem.Tag = record;
      items.Add(hideItem);
      var showItem = new DevExpress.Utils.Menu.DXMenuItem(Localize($"导出拉曼谱数据", EmbeddedPayload.ReadInt32(45644) != 0), new System.EventHandler(OnItemMenuShow), Holder073.GetImage(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(45648));
      showItem.Enabled = (record.IsHidden ? 1 : 0) == EmbeddedPayload.ReadInt32(45652);
      showItem.Shortcut = (Shortcut)EmbeddedPayload.ReadInt32(45656);
      showItem.Visible = EmbeddedPayload.ReadInt32(45660) != 0;
      showItem.Tag = record;
      items.Add(showItem);
      return items;
    }

    /// <summary>
    /// These two items have no Tag, and both are disabled while no sheet is active.
    /// </summary>
    private System.Collections.Generic.List<DevExpress.Utils.Menu.DXMenuItem> BuildToolbarMenu()
    {
      var items = new System.Collections.Generic.List<DevExpress.Utils.Menu.DXMenuItem>();
      var structureItem = new DevExpress.Utils.Menu.DXMenuItem(Localize($"预览3D晶体结构", EmbeddedPayload.ReadInt32(45664) != 0), new System.EventHandler(OnHelpClick), StructureImageHolder.GetImage(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(45668));
      structureItem.Enabled = ActiveSheet != null;
      var xyzItem = new DevExpress.Utils.Menu.DXMenuItem(Localize($"预览XYZ数据", EmbeddedPayload.ReadInt32(45672) != 0), new System.EventHandler(OnAboutClick), InstanceHolder1143.GetImage(), (DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(45676));
      xyzItem.Enabled = ActiveSheet != null;
      items.Add(structureItem);
      items.Add(xyzItem);
      return items;
    }

    /// <summary>
    /// Quietly does nothing without an active sheet or when the record cannot be opened.
    /// </summary>
    private void PrintReport(ReportRecord record)
    {
      RecordItem sheet;
      // The assignment reads ActiveSheet once, so every later step uses that same sheet.
      if ((sheet = ActiveSheet) == null || !record.CanOpen) {
        return;
      }

      try
      {
        var job = new PrintJob();
        job.Report = null;
        IList parameters = null;
        SplashScreenController splash;
        // The splash is disposed in the finally block even if GetRows or CreateReport throws. That
        // exception then goes to the outer catch.
        splash = new SplashScreenController();
        try
        {
          splash.TryInitializeSplash();
          splash.SendLogMessage(InstanceHolder1312.Create(Localize("DataSetName", EmbeddedPayload.ReadInt32(45680) != 0), sheet.Name));
          // These rows are gathered before the report exists and are attached to it later by
          // SetParameters.
          parameters = PathFinder.GetRows(sheet, clipboardState.LastSheet);
          job.Report = record.CreateReport();
        }
        finally {
          if (splash != null) (splash as IDisposable).Dispose();
        }

        var values = sheet.Data.Parameters;
        // Collects the report's parameters matched against the sheet's stored values, then filters
        // them into a list.
        var items = System.Linq.Enumerable.ToList<ParamItem>((IEnumerable<ParamItem>)SingletonHolder0953.Filter(ReportBinder.GetParameters(job.Report, values)));
        // The editor appears only when the count is above the stored threshold. Otherwise
        // execution goes straight to RequestParametersSetter.Apply.
        if (items.Count > EmbeddedPayload.ReadInt32(45684)) {
          ParamEditorForm editor;
          editor = new ParamEditorForm();
          editor.AddRange(items);
          job.ParameterSource = editor;
          try {
            // Any result other than the stored one ends the method with no preview. The finally
            // block still disposes the editor.
            if (job.ParameterSource.ShowDialog(this) != (DialogResult)EmbeddedPayload.ReadInt32(45688)) return;
            // BeforePrint is hooked only on this edited path.
            job.Report.BeforePrint += job.OnReportPrinting;
            var changed = false;
            // A value is written when its name is not yet in the sheet's parameters, or when both
            // the old and new values are strings that pass TextInequality.Check. An existing
            // non-string value is never overwritten here.
            foreach (ParamItem item in job.ParameterSource.Parameters) {
              object existing = null;
              // A name the sheet does not yet have skips both checks and is always written.
              if (values.TryGetValue(item.Name, out existing)) {
                string oldText = existing as string;
                if (oldText == null) {
                  continue;
                }

                string newText = item.Value as string;
                if (newText == null || !TextInequality.Check(oldText, newText)) {
                  continue;
                }
              }

              values[item.Name] = item.Value;
              changed = true;
            }

            // The presenter is told about edits only when at least one value was written.
            if (changed)
            {
              Presenter.ApplyParameters(job.ParameterSource, sheet, EmbeddedPayload.ReadInt32(45700) != 0, EmbeddedPayload.ReadInt32(45704) != 0, EmbeddedPayload.ReadInt32(45708) != 0, EmbeddedPayload.ReadInt32(45712) != 0);
            }
          }
          finally {
            // Runs both on the early return and after the write-back.
            if (job.ParameterSource != null) job.ParameterSource.Dispose();
          }
        }

        // Runs whether or not the editor was shown.
        RequestParametersSetter.Apply(job.Report, EmbeddedPayload.ReadInt32(45716) != 0);
        ApplyItemFilter(record);
        SingletonHolder133.SetParameters(job.Report, parameters);
        // The preview form is created once and kept in the field, so later calls reuse it.
        if (previewDialog == null)
        {
          previewDialog = new PrintPreviewForm();
        }

        previewDialog.Document = job.Report;
        // The caption combines a localized resource string with the record's name.
        previewDialog.Text = SingletonHolder1404.Create("显示区域比例", Localize(ResourceStrings.GetString(86058), EmbeddedPayload.ReadInt32(45720) != 0), record.Name);
        previewDialog.ShowDialog(this);
      }
      catch (Exception ex) {
        // Any exception from the whole sequence, including report creation and the preview, is
        // shown in a message box with its formatted text and is not rethrown.
        InstanceHolder1263.Show(SingletonHolder0885.Create(Localize(ResourceStrings.GetString(86087), EmbeddedPayload.ReadInt32(45724) != 0), ExceptionFormatter.Format(ex)), Localize($"提示", EmbeddedPayload.ReadInt32(45728) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(45732), (MessageBoxIcon)EmbeddedPayload.ReadInt32(45736));
      }
    }

    /// <summary>
    /// Opens a text-input dialog prefilled from the record's name. Only an accepted result creates
    /// a record.
    /// </summary>
    private void ShowFilterDialog(ReportRecord record)
    {
      var dialog = new TextInputDialog3();
      dialog.Text = Localize($"NewRamanGraph", EmbeddedPayload.ReadInt32(45740) != 0);
      dialog.TextLabel = Localize(ResourceStrings.GetString(53377), EmbeddedPayload.ReadInt32(45744) != 0);
      dialog.TextId = SingletonHolder0885.Create(record.Name, $"WeldeViaCommon");
      dialog.IdLabel = Localize($"QsxRamanModule", EmbeddedPayload.ReadInt32(45748) != 0);
      // IsPermitted is handed to the dialog as its validator for the entered text.
      dialog.textValidator = new System.Func<string, bool>(IsPermitted);
      try {
        // Any other result falls through to the finally block without creating anything.
        if (dialog.ShowDialog(this) == (DialogResult)EmbeddedPayload.ReadInt32(45752)) {
          try {
            // Failures here are shown to the user and then the method returns. The outer finally
            // still disposes the dialog.
            Presenter.CreateRecord(pageTree, record, dialog.GenIdWithTails, dialog.TextValue);
            return;
          }
          catch (Exception ex) {
            InstanceHolder1263.Show(SingletonHolder0885.Create(Localize($"预览拉曼失败:", EmbeddedPayload.ReadInt32(45756) != 0), ExceptionFormatter.Format(ex)), Localize($"提示", EmbeddedPayload.ReadInt32(45760) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(45764), (MessageBoxIcon)EmbeddedPayload.ReadInt32(45768));
            return;
          }
        }
      }
      finally {
        if (dialog != null) dialog.Dispose();
      }
    }
  }
}
