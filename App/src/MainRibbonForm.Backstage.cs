/*
 * Holds the backstage menu and dialog handlers of the main ribbon form. The dialog methods each
 * create a modal form owned by this window, act only when its result matches a DialogResult read
 * from EmbeddedPayload, and dispose the form in a finally block. The backstage click handlers do
 * not run their commands at once. They queue a callback in the shared pendingActions queue and
 * refresh the ribbon, and ProcessPendingActions later drains that queue under the same lock.
 * Several methods read from Context and act through it.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace App
{
    public sealed partial class MainRibbonForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region context manage

        /// <summary>
        /// Saves in two stages. When Holder95 accepts the current record's rules, a name dialog
        /// must first succeed, and then a save-options dialog decides whether Context.Save runs. If
        /// the name stage is cancelled or rejected, the method returns and the save-options dialog
        /// never appears.
        /// </summary>
        private void SaveDocument()
        {
            var d = new DocumentEntry();
            // The record is read once here, and its Name and Rules are reused for both dialogs'
            // inputs.
            var record = CurrentBuildingReader.Invoke(Context);
            d.Rules = record.Rules;
            if (Holder95.Invoke(d.Rules))
            {
                var inputDialog = new InputDialog2();
                StateHolder046.Invoke(inputDialog, SingletonHolder1404.Call(ResourceStrings.GetString(66880), LocalizeText(ResourceStrings.GetString(152383), EmbeddedPayload.ReadInt32(78840) != 0), record.Name));
                InstanceHolder0795.Invoke(inputDialog, LocalizeText(ResourceStrings.GetString(82825), EmbeddedPayload.ReadInt32(78844) != 0));
                d.Owner = inputDialog;
                try
                {
                    // The entry's own ValidateName is handed to the dialog as a Func<string,
                    // bool>, so it uses the entry's rules while the dialog is open.
                    InstanceHolder0462.Invoke(d.Owner, new Func<string, bool>(d.ValidateName));
                    // Short-circuit order matters: Rules.Apply runs only when the dialog result
                    // matches. A false from Apply ends the save just as a non-matching result
                    // does.
                    if (d.Owner.ShowDialog(this) != (DialogResult)EmbeddedPayload.ReadInt32(78848) || !d.Rules.Apply(SingletonHolder312.Invoke(d.Owner), EmbeddedPayload.ReadInt32(78852) != 0))
                    {
                        return;
                    }
                }
                finally
                {
                    if (d.Owner != null)
                    {
                        // The dialog is disposed here, but d.Owner still refers to it afterward.
                        d.Owner.Dispose();
                    }
                }
            }
            var saveOptionsForm = new SaveOptionsForm();
            StateHolder046.Invoke(saveOptionsForm, InstanceHolder1312.Call(LocalizeText(ResourceStrings.GetString(163276), EmbeddedPayload.ReadInt32(78856) != 0), record.Name));
            // The save-options form gets the same rules object that was passed to Apply above, so
            // any change Apply made is visible here.
            HeaderSetter.Invoke(saveOptionsForm, record.Rules);
            try
            {
                if (saveOptionsForm.ShowDialog(this) == (DialogResult)EmbeddedPayload.ReadInt32(78860))
                {
                    Context.Save(saveOptionsForm);
                }
            }
            finally
            {
                if (saveOptionsForm != null)
                {
                    saveOptionsForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Shows the building dialog, seeded with the current building. If the dialog is accepted,
        /// it passes the dialog and the current building to Context.ChangeBuilding.
        /// </summary>
        private void SyncSelection()
        {
            var storageModeCloseFunc = new BuildingDialog();
            InstanceHolder1175.Invoke(storageModeCloseFunc, CurrentBuildingReader.Invoke(Context));
            try
            {
                // The kind is captured before the dialog opens so it can be compared with the kind
                // the dialog ends up with.
                var currentKind = CurrentBuildingReader.Invoke(Context).Kind;
                if (storageModeCloseFunc.ShowDialog(this) == (DialogResult)EmbeddedPayload.ReadInt32(78864))
                {
                    var selectedKind = StaticSelfHolder028.Invoke(storageModeCloseFunc).Kind;
                    // The last argument is a 0/1 flag for "same kind selected", matched against a
                    // stored value. Only the result of that match reaches ChangeBuilding.
                    Context.ChangeBuilding(storageModeCloseFunc, CurrentBuildingReader.Invoke(Context),
                        EmbeddedPayload.ReadInt32(78868) != 0, (selectedKind == currentKind ? 1 : 0) == EmbeddedPayload.ReadInt32(78872));
                }
            }
            finally
            {
                if (storageModeCloseFunc != null)
                {
                    storageModeCloseFunc.Dispose();
                }
            }
        }


        /// <summary>
        /// Despite the method name, this shows an EntryDialog, and its result is ignored.
        /// </summary>
        private void ShowAboutDialog()
        {
            var draUpdataFun = new EntryDialog();
            try
            {
                draUpdataFun.ShowDialog(this);
            }
            finally
            {
                if (draUpdataFun != null)
                {
                    draUpdataFun.Dispose();
                }
            }
        }
        /// <summary>
        /// Despite the method name, this shows an AboutDialog, and its result is ignored.
        /// </summary>
        private void ShowOptionsDialog()
        {
            var draCheckFun = new AboutDialog();
            try
            {
                draCheckFun.ShowDialog(this);
            }
            finally
            {
                if (draCheckFun != null)
                {
                    draCheckFun.Dispose();
                }
            }
        }
        /// <summary>
        /// Edits the shared options object in SettingsForm. If the dialog is accepted, it applies
        /// each changed setting: folder notice, display mode, global format, tree and column state,
        /// skin and layout view. It ends with Startup.WriteErrorReport.
        /// </summary>
        private void ApplySettings()
        {
            var bitFieldStatisticsOptions = AlignmentLabelsSource.Call();
            SettingsForm statisticsDlg = new SettingsForm();
            SingletonHolder733.Invoke(statisticsDlg, bitFieldStatisticsOptions);
            try
            {
                // These values are snapshotted before ShowDialog so that they can be compared with
                // the options object's values after the dialog closes.
                var initExcelDirectory = bitFieldStatisticsOptions.ExcelDirectory;
                var initSkin = bitFieldStatisticsOptions.Theme;
                var initCurView = bitFieldStatisticsOptions.IsLayoutView;
                var initMutiSelBlock = bitFieldStatisticsOptions.MultiSelectBlock;
                var initMergBlock = bitFieldStatisticsOptions.MergeBlock;
                var dialogResult = statisticsDlg.ShowDialog(this);
                if (dialogResult == (DialogResult)EmbeddedPayload.ReadInt32(78876))
                {
                    // Only a changed Excel directory triggers this message. No other action is
                    // taken on that change here.
                    if (TextInequality.Call(initExcelDirectory, bitFieldStatisticsOptions.ExcelDirectory))
                    {
                        InstanceHolder1263.Show(
                            LocalizeText(ResourceStrings.GetString(163329), EmbeddedPayload.ReadInt32(78880) != 0),
                            LocalizeText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(78884) != 0),
                            (MessageBoxButtons)EmbeddedPayload.ReadInt32(78888),
                            (MessageBoxIcon)EmbeddedPayload.ReadInt32(78892));
                    }
                    // RenderMode is cast to DisplayMode only when it lies between two stored
                    // bounds, inclusive. A value outside them leaves the current display mode
                    // unchanged.
                    if (bitFieldStatisticsOptions.RenderMode >= EmbeddedPayload.ReadInt32(78896))
                    {
                        if (bitFieldStatisticsOptions.RenderMode <= EmbeddedPayload.ReadInt32(78900))
                        {
                           ContentReader.SetDisplayMode((Rendering.DisplayMode)bitFieldStatisticsOptions.RenderMode);
                        }
                    }
                    // These three global values are copied on every accepted dialog, whether they
                    // changed or not.
                    GlobalOptions.Format = bitFieldStatisticsOptions.Format;
                    GlobalOptions.Style = bitFieldStatisticsOptions.Style;
                    GlobalOptions.Precision = bitFieldStatisticsOptions.Precision;

                    // Each flag encodes "unchanged" as 0 or 1 and compares it with a stored value.
                    // The resulting bools, not the raw comparison, drive SetTreeState.
                    bool blUpdateBlockTableDisplayItem = (initMutiSelBlock == bitFieldStatisticsOptions.MultiSelectBlock ? 1 : 0) == EmbeddedPayload.ReadInt32(78904);
                    bool blUpdateMergeBlockDisplayItem = (initMergBlock == bitFieldStatisticsOptions.MergeBlock ? 1 : 0) == EmbeddedPayload.ReadInt32(78908);
                    Marker034.Call().SetTreeState(blUpdateBlockTableDisplayItem, blUpdateMergeBlockDisplayItem, EmbeddedPayload.ReadInt32(78912) != 0);
                    Marker034.Call().SetColumnCaptions(bitFieldStatisticsOptions);
                    AppSession.Call().ApplyRowValues(bitFieldStatisticsOptions);

                    if (initSkin != bitFieldStatisticsOptions.Theme)
                    {
                        // The skin is reapplied only when the theme value differs from its
                        // snapshot.
                        Startup.ApplySkin();
                    }
                    // Nested conditions: the layout view must have been off before and on now, the
                    // SingletonHolder059 check on Context's value must be false, and the context
                    // must be modified. Only then do TryInitialize and ConfirmDelete run. The
                    // TryInitialize result is ignored, and so is ConfirmDelete's out value.
                    if (!initCurView)
                    {
                        if (bitFieldStatisticsOptions.IsLayoutView)
                        {
                            if (!SingletonHolder059.Call(StaticSelfHolder128.Invoke(Context)))
                            {
                                if (Context.IsModified)
                                {
                                    TryInitialize();
                                    bool bRepeatedManager; AppSession.Call().ConfirmDelete(EmbeddedPayload.ReadInt32(78916) != 0, out bRepeatedManager);
                                }
                            }
                        }
                    }
                    Startup.WriteErrorReport();
                }
            }
            finally
            {
                if (statisticsDlg != null)
                {
                    statisticsDlg.Dispose();
                }
            }
        }
        /// <summary>
        /// Exports the context. If the SingletonHolder059 check on Context's value is true, it does
        /// nothing. If the context is modified, the user must first confirm and TryInitialize must
        /// succeed.
        /// </summary>
        private void ExportFile()
        {
            if (SingletonHolder059.Call(StaticSelfHolder128.Invoke(Context)))
            {
                return;
            }
            if (Context.IsModified)
            {
                // Any result other than the stored one cancels the export before TryInitialize is
                // attempted.
                if (InstanceHolder1263.Show(
                    LocalizeText(ResourceStrings.GetString(163428), EmbeddedPayload.ReadInt32(78920) != 0),
                    LocalizeText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(78924) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(78928),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(78932)) != (DialogResult)EmbeddedPayload.ReadInt32(78936))
                {
                    return;
                }
                if (!TryInitialize())
                {
                    return;
                }
            }
            // strPath is filled by TryExport. It is shown as the message text on success and on
            // failure, with only the caption differing.
            string strPath = default;
            try
            {
                if (Context.TryExport(ref strPath))
                {
                    InstanceHolder1263.Show(
                    strPath, LocalizeText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(78940) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(78944),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(78948));
                }
                else
                {
                    InstanceHolder1263.Show(strPath, LocalizeText(ResourceStrings.GetString(159374), EmbeddedPayload.ReadInt32(78952) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(78956),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(78960));
                }
            }
            catch (Exception ex)
            {
                InstanceHolder1263.Show(
                    ExceptionFormatter.Invoke(ex), LocalizeText(ResourceStrings.GetString(163491), EmbeddedPayload.ReadInt32(78964) != 0),
                    (MessageBoxButtons)EmbeddedPayload.ReadInt32(78968),
                    (MessageBoxIcon)EmbeddedPayload.ReadInt32(78972));
            }
        }
        /// <summary>
        /// Shows FileSearchForm and imports the file it yields. The import runs only when the
        /// dialog result matches and the SingletonHolder059 check on that value is false.
        /// </summary>
        private void ApplyCurrentItem()
        {
            var optionDialogFunc = new FileSearchForm();
            try
            {
                if (optionDialogFunc.ShowDialog(this) == (DialogResult)EmbeddedPayload.ReadInt32(78976))
                {
                    // SingletonHolder0632 is invoked twice, once for the check and once for
                    // ImportFile. Both calls must return the same value for the check to cover the
                    // import.
                    if (!SingletonHolder059.Call(SingletonHolder0632.Invoke(optionDialogFunc)))
                    {
                        ImportFile(SingletonHolder0632.Invoke(optionDialogFunc));
                    }
                }
            }
            finally
            {
                if (optionDialogFunc != null)
                {
                    optionDialogFunc.Dispose();
                }
            }
        }
        /// <summary>
        /// Same flow as ApplyCurrentItem, but it uses ReportForm and reads its value through
        /// SingletonHolder0334.
        /// </summary>
        private void RemoveCurrentItem()
        {
            var draUpdataFun = new ReportForm();
            try
            {
                if (draUpdataFun.ShowDialog(this) == (DialogResult)EmbeddedPayload.ReadInt32(78980))
                {
                    if (!SingletonHolder059.Call(SingletonHolder0334.Invoke(draUpdataFun)))
                    {
                        ImportFile(SingletonHolder0334.Invoke(draUpdataFun));
                    }
                }
            }
            finally
            {
                if (draUpdataFun != null)
                {
                    draUpdataFun.Dispose();
                }
            }
        }
        #endregion
        #region ribbon tool bar

        /// <summary>
        /// Each backstage handler queues its command with a null state and refreshes the ribbon at
        /// once. The command runs later, when ProcessPendingActions drains the queue.
        /// </summary>
        private void OnBackstageItem1Click(object sender, BackstageViewItemEventArgs e)
        {
            EnqueueAction(OnClearHistoryClick, null);
            RefreshRibbonState();
        }

        private void OnBackstageItem2Click(object sender, BackstageViewItemEventArgs e)
        {
            EnqueueAction(OnCleanupClick, null);
            RefreshRibbonState();
        }
        private void OnBackstageItem3Click(object sender, BackstageViewItemEventArgs e)
        {
            EnqueueAction(OnRefreshClick, null);
            RefreshRibbonState();
        }
        private void OnBackstageItem4Click(object sender, BackstageViewItemEventArgs e)
        {
            EnqueueAction(OnExportClick, null);
            RefreshRibbonState();
        }
        private void OnBackstageItem5Click(object sender, BackstageViewItemEventArgs e)
        {
            EnqueueAction(OnImportClick, null);
            RefreshRibbonState();
        }
        private void OnBackstageItem6Click(object sender, BackstageViewItemEventArgs e)
        {
            EnqueueAction(OnOpenFolderClick, null);
            RefreshRibbonState();
        }

        private void OnBackstageItem7Click(object sender, BackstageViewItemEventArgs e)
        {
            EnqueueAction(OnPinAllClick, null);
            RefreshRibbonState();
        }
        private void OnBackstageItem8Click(object sender, BackstageViewItemEventArgs e)
        {
            EnqueueAction(OnUnpinAllClick, null);
            RefreshRibbonState();
        }
        private void OnBackstageItem9Click(object sender, BackstageViewItemEventArgs e)
        {
            EnqueueAction(OnSortClick, null);
            RefreshRibbonState();
        }
        private void OnBackstageItem10Click(object sender, BackstageViewItemEventArgs e)
        {
            EnqueueAction(OnCloseClick, null);
            RefreshRibbonState();
        }

        /// <summary>
        /// Passes ribbonControl to SingletonHolder1368 after each backstage action is queued.
        /// </summary>
        private void RefreshRibbonState()
        {
            SingletonHolder1368.Invoke(ribbonControl);
        }

        #endregion

        #region lazy command

        /// <summary>
        /// Runs queued callbacks in FIFO order while the count exceeds a stored threshold.
        /// Callbacks run while the lock is held. A callback that calls EnqueueAction on the same
        /// thread re-enters the lock, and anything it adds is handled within this same loop.
        /// </summary>
        private void ProcessPendingActions(object sender, EventArgs e)
        {
            lock (pendingActions)
            {
                while (pendingActions.Count > EmbeddedPayload.ReadInt32(78988))
                {
                    var task = pendingActions.Dequeue();
                    var callback = task.Item1;
                    var param = task.Item2;
                    callback(param);
                }
            }
        }
        /// <summary>
        /// The action is added only when the queue is empty. A second request made before the queue
        /// is drained is dropped, so at most one action waits at a time.
        /// </summary>
        private void EnqueueAction(ParameterizedThreadStart action, object state)
        {
            lock (pendingActions)
            {
                if (pendingActions.Count == 0)
                {
                    pendingActions.Enqueue(Tuple.Create(action, state));
                }
            }
        }

        #endregion
    }
}
