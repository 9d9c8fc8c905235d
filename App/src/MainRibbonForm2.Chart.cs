/*
 * Ribbon command handlers for the form that act on the active view. Most of them read ActiveView,
 * do nothing when it is null, and otherwise pass the view's selected rows to another method of the
 * form. The flags, counts, indexes and bounds they pass are read from EmbeddedPayload at fixed
 * offsets. The other handlers show message boxes whose text comes from ResourceStrings, usually
 * through Translate. Two handlers do more: SaveChartImage captures the view, writes it to a
 * user-chosen file and offers to open it, and EditSelectedItem resets the range of the selected
 * cell or its zone after asking the user.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace App
{
    public sealed partial class MainRibbonForm2 : RibbonForm
    {
        #region Events

        /// <summary>
        /// Обработчик сохранения вида в изображение
        /// </summary>
        private void SaveChartImage(object sender, ItemClickEventArgs e)
        {
            // ActiveView is read once into a local, so the null check and every later call use the
            // same view object.
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                // The capture happens before any dialog is shown. The using block disposes the
                // bitmap on every exit path, including cancel and a failed save.
                using (Bitmap image = view.CaptureImage())
                {
                    // The filter is a translated resource string followed by an untranslated one,
                    // and FileName sets the suggested name. Each flag passed to Translate is a
                    // payload value compared with zero.
                    var sfd = new SaveFileDialog()
                    {
                        Filter = string.Concat(
                            Translate(ResourceStrings.GetString(121980), EmbeddedPayload.ReadInt32(61104) != 0),
                            ResourceStrings.GetString(82425)),
                        FileName = ResourceStrings.GetString(122003)
                    };

                    // The dialog is built first and then wrapped in using, so it is disposed after
                    // ShowDialog returns, whatever the user chose.
                    using (sfd)
                    {
                        // Passing this as owner makes the dialog modal to the form. Any result
                        // other than OK ends the handler without saving or showing anything.
                        if (sfd.ShowDialog(this) == DialogResult.OK)
                        {
                            // The try covers the save, the follow-up prompt and opening the path,
                            // so an exception from any of them ends in the error box below.
                            try
                            {
                                // The bitmap is written to the path the user confirmed in the
                                // dialog.
                                image.Save(sfd.FileName);

                                // Спросить, открыть ли папку с изображением
                                var r = MessageBox.Show(
                                    string.Format(Translate(ResourceStrings.GetString(87270), EmbeddedPayload.ReadInt32(61112) != 0), sfd.FileName),
                                    Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(61116) != 0),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                // ShellHelper.OpenPath gets the saved file's path only when the
                                // user answers Yes. A No answer leaves the file saved with nothing
                                // more done.
                                if (r == DialogResult.Yes)
                                    ShellHelper.OpenPath(sfd.FileName);
                            }
                            catch (Exception ex)
                            {
                                // The text is a translated prefix joined with ex.ToString(), so
                                // the box shows the exception type, message and stack trace under
                                // the shared caption resource.
                                var dr = MessageBox.Show(
                                    string.Concat(Translate(ResourceStrings.GetString(15565), EmbeddedPayload.ReadInt32(61132) != 0), ex.ToString()),
                                    Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(61136) != 0),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Обработчик недоступной команды
        /// </summary>
        private void ShowNotAvailableMessage(object sender, ItemClickEventArgs e)
        {
            // A fixed information box with the same caption resource as the other boxes here.
            // Nothing happens after the user closes it.
            var dialogResult = MessageBox.Show(
                Translate(ResourceStrings.GetString(15682), EmbeddedPayload.ReadInt32(61148) != 0),
                Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(61152) != 0),
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        /// <summary>
        /// Обработчик предупреждения при активном выделении
        /// </summary>
        private void ShowLicenseWarning(object sender, ItemClickEventArgs e)
        {
            // The warning box appears only when HasActiveSelection returns true. Otherwise the
            // click has no effect.
            if (HasActiveSelection())
            {
                MessageBox.Show(
                    Translate(ResourceStrings.GetString(122054), EmbeddedPayload.ReadInt32(61164) != 0),
                    Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(61168) != 0),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Обработчик редактирования единственного выбранного элемента
        /// </summary>
        private void ShowItemCountDialog(object sender, ItemClickEventArgs e)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                // Count is read straight from the returned list, so this path expects
                // GetSelectedRows to return a list rather than null.
                List<DataRow> data = view.GetSelectedRows();
                // EditNode runs only when the selection size equals the payload count exactly. Any
                // other size, empty included, is ignored.
                if (data.Count == EmbeddedPayload.ReadInt32(61180))
                {
                    // The row to edit is picked by an index that is also read from the payload.
                    EditNode(data[EmbeddedPayload.ReadInt32(61184)]);
                }
            }
        }

        /// <summary>
        /// Обработчик вывода сводки по выбранным элементам
        /// </summary>
        private void ResetItemValues(object sender, ItemClickEventArgs e)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                List<DataRow> data = view.GetSelectedRows();
                // The whole selection goes to ExportSummary unchanged, even when it is empty.
                ExportSummary(data);
            }
        }

        /// <summary>
        /// Обработчик установки значений по умолчанию
        /// </summary>
        private void SetItemValuesDefault(object sender, ItemClickEventArgs e)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                List<DataRow> data = view.GetSelectedRows();
                // ConfirmAlternateSelection receives the full selection with null as its second
                // argument.
                ConfirmAlternateSelection(data, null);
            }
        }

        /// <summary>
        /// Обработчик установки альтернативных значений
        /// </summary>
        private void SetItemValuesAlternate(object sender, ItemClickEventArgs e)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                List<DataRow> data = view.GetSelectedRows();
                // ConfirmSelection receives the same arguments as the previous handler: the full
                // selection and null.
                ConfirmSelection(data, null);
            }
        }

        /// <summary>
        /// Обработчик установки пользовательских значений
        /// </summary>
        private void SetItemValuesCustom(object sender, ItemClickEventArgs e)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                List<DataRow> data = view.GetSelectedRows();
                // EditSelectedItems receives the full selection with null, like the two handlers
                // above.
                EditSelectedItems(data, null);
            }
        }

        /// <summary>
        /// Обработчик предупреждения об отсутствующем элементе
        /// </summary>
        private void ShowItemAddDialog(object sender, ItemClickEventArgs e)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                List<DataRow> data = view.GetSelectedRows();
                // This is the same exact-count test as in ShowItemCountDialog, with its own
                // payload offsets. Selections of any other size do nothing.
                if (data.Count == EmbeddedPayload.ReadInt32(61188))
                {
                    // Only the row at the payload index is passed to ShowMissingItemWarning.
                    ShowMissingItemWarning(data[EmbeddedPayload.ReadInt32(61192)]);
                }
            }
        }

        /// <summary>
        /// Обработчик синхронизации выбранных элементов
        /// </summary>
        private void ClearItems(object sender, ItemClickEventArgs e)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                List<DataRow> data = view.GetSelectedRows();
                // SyncSelectedItems receives the full selection, with no size check here.
                SyncSelectedItems(data);
            }
        }

        /// <summary>
        /// Обработчик альтернативной синхронизации выбранных элементов
        /// </summary>
        private void RefreshItems(object sender, ItemClickEventArgs e)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                List<DataRow> data = view.GetSelectedRows();
                // SyncSelectedItemsAlternate receives the full selection, with no size check here.
                SyncSelectedItemsAlternate(data);
            }
        }

        /// <summary>
        /// Обработчик настроек левой оси
        /// </summary>
        private void ApplyLeftAxisSettings(object sender, ItemClickEventArgs e)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                List<DataRow> data = view.GetSelectedRows();
                // ApplyAverages gets a double, a flag and two integers, read from consecutive
                // payload offsets. The left, right and top axis handlers differ only in which
                // offsets they read.
                ApplyAverages(data, EmbeddedPayload.ReadDouble(61196), EmbeddedPayload.ReadInt32(61204) != 0,
                    EmbeddedPayload.ReadInt32(61208), EmbeddedPayload.ReadInt32(61212));
            }
        }

        /// <summary>
        /// Обработчик настроек правой оси
        /// </summary>
        private void ApplyRightAxisSettings(object sender, ItemClickEventArgs e)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                List<DataRow> data = view.GetSelectedRows();
                // The argument pattern matches the left axis handler, read from the next block of
                // payload offsets.
                ApplyAverages(data, EmbeddedPayload.ReadDouble(61216), EmbeddedPayload.ReadInt32(61224) != 0,
                    EmbeddedPayload.ReadInt32(61228), EmbeddedPayload.ReadInt32(61232));
            }
        }

        /// <summary>
        /// Обработчик настроек верхней оси
        /// </summary>
        private void ApplyTopAxisSettings(object sender, ItemClickEventArgs e)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                List<DataRow> data = view.GetSelectedRows();
                // The argument pattern matches the left axis handler, read from the next block of
                // payload offsets.
                ApplyAverages(data, EmbeddedPayload.ReadDouble(61236), EmbeddedPayload.ReadInt32(61244) != 0,
                    EmbeddedPayload.ReadInt32(61248), EmbeddedPayload.ReadInt32(61252));
            }
        }

        /// <summary>
        /// Обработчик настроек линий сетки
        /// </summary>
        private void ApplyGridLineSettings(object sender, ItemClickEventArgs e)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                List<DataRow> data = view.GetSelectedRows();
                // PopulateNodeStatistics gets two flags and two integers from payload offsets. The
                // grid and legend handlers differ only in those offsets.
                PopulateNodeStatistics(data, EmbeddedPayload.ReadInt32(61256) != 0, EmbeddedPayload.ReadInt32(61260) != 0,
                    EmbeddedPayload.ReadInt32(61264), EmbeddedPayload.ReadInt32(61268));
            }
        }

        /// <summary>
        /// Обработчик настроек легенды
        /// </summary>
        private void ApplyLegendSettings(object sender, ItemClickEventArgs e)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                List<DataRow> data = view.GetSelectedRows();
                // The argument pattern matches the grid handler, read from its own payload
                // offsets.
                PopulateNodeStatistics(data, EmbeddedPayload.ReadInt32(61272) != 0, EmbeddedPayload.ReadInt32(61276) != 0,
                    EmbeddedPayload.ReadInt32(61280), EmbeddedPayload.ReadInt32(61284));
            }
        }

        /// <summary>
        /// Обработчик информационного сообщения
        /// </summary>
        private void ShowPlaceholderDialog(object sender, ItemClickEventArgs e)
        {
            // Unlike the other boxes, this one shows the raw resource string with no Translate
            // call, caption or icon.
            var dialogResult = MessageBox.Show(ResourceStrings.GetString(122103));
        }

        /// <summary>
        /// Обработчик включения подписей
        /// </summary>
        private void EnableSeriesLabels(object sender, ItemClickEventArgs e)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                List<DataRow> data = view.GetSelectedRows();
                // RemoveNodes gets the selection and a payload flag. The enable and disable
                // handlers differ only in the offset the flag is read from.
                RemoveNodes(data, EmbeddedPayload.ReadInt32(61288) != 0);
            }
        }

        /// <summary>
        /// Обработчик отключения подписей
        /// </summary>
        private void DisableSeriesLabels(object sender, ItemClickEventArgs e)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                List<DataRow> data = view.GetSelectedRows();
                RemoveNodes(data, EmbeddedPayload.ReadInt32(61292) != 0);
            }
        }

        /// <summary>
        /// Обработчик сброса диапазона выбранного элемента
        /// </summary>
        private void EditSelectedItem(object sender, ItemClickEventArgs e)
        {
            ChangeHandler view = ActiveView;
            if (view != null)
            {
                // Without a selected cell the handler returns without touching the title or the
                // view mode.
                if (view.SelectedCell != null)
                {
                    Drawing2 cell = view.SelectedCell;
                    // A cell that fails IsValid also ends the handler before the final title and
                    // mode updates.
                    if (!IsValid(cell))
                        return;

                    CalibrationZone zone = cell.GetZone();
                    // Both bounds are compared with payload doubles using exact inequality. When
                    // both already match, the prompt and reset are skipped and control goes
                    // straight to the title and mode updates.
                    if (zone.Minimum != EmbeddedPayload.ReadDouble(61296) || zone.Maximum != EmbeddedPayload.ReadDouble(61304))
                    {
                        // A zone level at or below the payload threshold picks a message with only
                        // the minimum and maximum. A higher level picks one that also includes the
                        // zone name.
                        string message = zone.Level <= EmbeddedPayload.ReadInt32(61312)
                            ? string.Format(Translate(ResourceStrings.GetString(122241), EmbeddedPayload.ReadInt32(61320) != 0),
                                zone.Minimum, zone.Maximum)
                            : string.Format(Translate(ResourceStrings.GetString(122142), EmbeddedPayload.ReadInt32(61316) != 0),
                                zone.Name, zone.Minimum, zone.Maximum);

                        var r = MessageBox.Show(message,
                            Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(61324) != 0),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        // Declining restores the saved activeMode and returns, so the final title
                        // and None mode updates run only after a reset or when no reset was
                        // needed.
                        if (r != DialogResult.Yes)
                        {
                            SetViewMode(sender, activeMode);
                            return;
                        }

                        // The threshold used to pick the message also picks what gets reset: the
                        // cell's own bounds at low levels, or the zone's bounds above it.
                        if (zone.Level <= EmbeddedPayload.ReadInt32(61340))
                        {
                            // The cell bounds are set before SelectCurrentNode and RefreshTree
                            // run, so the refresh works with the new values. RefreshTree also
                            // receives five payload flags.
                            cell.Minimum = EmbeddedPayload.ReadDouble(61344);
                            cell.Maximum = EmbeddedPayload.ReadDouble(61352);
                            SelectCurrentNode();
                            Model.RefreshTree(sender, cell,
                                EmbeddedPayload.ReadInt32(61360) != 0,
                                EmbeddedPayload.ReadInt32(61364) != 0,
                                EmbeddedPayload.ReadInt32(61368) != 0,
                                EmbeddedPayload.ReadInt32(61372) != 0,
                                EmbeddedPayload.ReadInt32(61376) != 0);
                        }
                        else
                        {
                            // Only the zone object is changed here. UpdateZone then receives that
                            // zone together with the cell and two payload flags.
                            zone.Minimum = EmbeddedPayload.ReadDouble(61380);
                            zone.Maximum = EmbeddedPayload.ReadDouble(61388);
                            Model.UpdateZone(sender, cell, zone,
                                EmbeddedPayload.ReadInt32(61396) != 0,
                                EmbeddedPayload.ReadInt32(61400) != 0);
                        }
                    }

                    // This runs after a confirmed reset or when no reset was needed. Title
                    // visibility is applied first, then the view mode is set to ActionKind.None.
                    ApplyTitleVisibility(sender, EmbeddedPayload.ReadInt32(61404) != 0);
                    SetViewMode(sender, ActionKind.None);
                }
            }
        }

        #endregion
    }
}
