using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json;
using QsxEntity;

namespace App
{
    public sealed partial class DocumentPropertiesForm : XtraForm
    {
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            nameEdit.Text = FDevice.Name;
            aliasEdit.EditValue = FDevice.Alias;
            // Item descriptions are indexed by position, so the radio group must have at least two
            // items, in Local then Shared order, matching the int values of the mode.
            modeGroup.Properties.Items[0].Description = KeyWrapper.GetDescription(FileKind.Local);
            modeGroup.Properties.Items[1].Description = KeyWrapper.GetDescription(FileKind.Shared);
            modeGroup.EditValue = (int)FDevice.Kind;
            countSpin.Value = Convert.ToDecimal(FDevice.Count);

            // Keeps the tag array in a field so the tag dialog can start from it and its result
            // can replace it. The text box only shows the joined form.
            Tags = FDevice.Tags;

            colorButtonEdit.Text = JoinLines(FDevice.Tags);
            dateEdit.EditValue = FDevice.Date;
            codeEdit.Text = FDevice.Code;
            titleEdit.Text = FDevice.Title;
            descriptionMemo.Text = FDevice.Description;
            fontEdit.EditValue = FDevice.FontName;

            // AddRange appends rather than replaces, so each showing of the form adds this list of
            // sizes again on top of any items already in the combo.
            ComboBoxItemCollection items = categoryCombo.Properties.Items;
            List<double> ValListTypeID = new List<double>();
            ValListTypeID.Add(8);
            ValListTypeID.Add(9);
            ValListTypeID.Add(10);
            ValListTypeID.Add(11);
            ValListTypeID.Add(12);
            ValListTypeID.Add(14);
            ValListTypeID.Add(16);
            ValListTypeID.Add(18);
            ValListTypeID.Add(20);
            ValListTypeID.Add(22);
            ValListTypeID.Add(24);
            ValListTypeID.Add(26);
            ValListTypeID.Add(28);
            ValListTypeID.Add(36);
            ValListTypeID.Add(48);
            ValListTypeID.Add(72);
            items.AddRange(ValListTypeID);

            // The stored category is assigned after the items are filled, so it can match one of
            // the listed values.
            categoryCombo.EditValue = FDevice.Category;

            colorLabel.Text = FDevice.DateCreated.ToString("yyyy-MM-dd HH:mm:ss");
            modifiedLabel.Text = FDevice.DateUpdated.ToString("yyyy-MM-dd HH:mm:ss");

        }

        /// <summary>
        /// Joins the tags with "|" between them and no trailing separator, e.g. {"a","b"} gives
        /// "a|b". A null array gives an empty string, and so does an empty array, because the
        /// trailing-separator removal only runs when something was appended.
        /// </summary>
        private static string JoinLines(string[] value)
        {
            StringBuilder temp = new StringBuilder();
            if (value == null)
            {
                return string.Empty;
            }
            foreach (string item in value)
            {
                temp.Append(item + "|");
            }
            // Drops the final "|" appended after the last item.
            if (temp.Length > 0)
            {
                temp.Remove(temp.Length - 1, 1);
            }

            return temp.ToString();
        }

        private void OnNameChanged(object sender, EventArgs e)
        {
            // Name changes raised before the handle exists, such as while the designer initialises
            // the controls, must not overwrite the alias. After that, every edit of the name
            // regenerates the alias.
            if (!this.IsHandleCreated)
            {
                return;
            }
            aliasEdit.EditValue = Localizer.ToAlias(nameEdit.Text, true);
        }

        private void OnContentButtonClick(object sender, ButtonPressedEventArgs e)
        {
            TextInputDialog miu = new TextInputDialog();
            miu.Text = Translate("设备参数设置");
            miu.TitleStr = Translate("设备参数设置");
            miu.SetParam(Tags);
            try
            {
                // Tags and the shown text change only when the dialog is confirmed. Cancelling
                // leaves both as they were.
                if (miu.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Tags = miu.GetParam();
                    colorButtonEdit.Text = JoinLines(Tags);
                }
            }
            finally
            {
                if (miu != null)
                {
                    miu.Dispose();
                }
            }
        }

        private void OnModeToolTipRequested(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (!(e.SelectedControl is RadioGroup))
            {
                return;
            }
            RadioGroup rabp = (RadioGroup)e.SelectedControl;
            int i = 0;
            // Hit-tests each radio item against the mouse. Only an item under the cursor sets
            // e.Info, so hovering between items shows no tooltip.
            while (i < rabp.Properties.Items.Count)
            {
                Rectangle rect = rabp.GetItemRectangle(i);
                if (rect.Contains(e.ControlMousePosition))
                {
                    ToolTipControlInfo seinfo = new ToolTipControlInfo();
                    seinfo.Object = i;
                    var toolSip = default(SuperToolTip);
                    // The item value is unboxed straight to int, so item values must be boxed
                    // ints. Values other than 0 and 1 get tooltip info with no SuperTip.
                    switch ((int)rabp.Properties.Items[i].Value)
                    {
                        case 0:
                            toolSip = new SuperToolTip();
                            toolSip.Items.Add(new ToolTipTitleItem() { Text = Translate("系统将尝试打开共享模式") });
                            toolSip.Items.Add(new ToolTipSeparatorItem() { });
                            toolSip.Items.Add(new ToolTipItem() { Text = Translate("该功能适用于两台及以上计算机连接串口设备的情况。") });
                            seinfo.SuperTip = toolSip;
                            break;
                        case 1:
                            toolSip = new SuperToolTip();
                            toolSip.Items.Add(new ToolTipTitleItem() { Text = Translate("如果打开失败系统将尝试共享模式") });
                            toolSip.Items.Add(new ToolTipSeparatorItem() { });
                            toolSip.Items.Add(new ToolTipItem() { Text = Translate("该功能适用于两台及以上计算机连接串口设备的情况。") });
                            seinfo.SuperTip = toolSip;
                            break;
                    }

                    e.Info = seinfo;
                }
                i += 1;
            }
        }

        private void OnFileBrowseClick(object sender, ButtonPressedEventArgs e)
        {
            if (!this.IsHandleCreated)
            {
                return;
            }
            var miu = new OpenFileDialog();
            miu.Multiselect = false;
            // Builds a filter of the form "Title (*.ext)|*.ext", using the build channel as the
            // file extension.
            miu.Filter = string.Concat(new string[] { Startup.ProductTitle, " (*.", Startup.BuildChannel, ")|*.", Startup.BuildChannel });
            miu.Title = StringCache.Get("选择对应的脚本文件");
            try
            {
                if (miu.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    LoadFile(miu.FileName);
                }
            }
            finally
            {
                if (miu != null)
                {
                    miu.Dispose();
                }
            }
        }

        private void OnOpenFileClick(object sender, EventArgs e)
        {
            if (!this.IsHandleCreated)
            {
                return;
            }
            FileSearchForm vc = new FileSearchForm();
            vc.IsSelectMode = true;
            try
            {
                if (vc.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    // An OK result with no selected name is treated as nothing chosen.
                    if (!string.IsNullOrEmpty(vc.SelectedPath))
                    {
                        LoadFile(vc.SelectedPath);
                    }
                }
            }
            finally
            {
                if (vc != null)
                {
                    vc.Dispose();
                }
            }
        }

        private void LoadFile(string fileName)
        {
            try
            {
                Building building;
                // On a failed load the method returns without touching the combo or the path box.
                // TryLoadBuilding receives this form as its owner.
                if (!BuildingDialog2.TryLoadBuilding(this, fileName, out building))
                {
                    return;
                }
                foreach (RecordItem item in building.Records.Values)
                {
                    // Records are appended, so loading several files accumulates items from all of
                    // them in the combo.
                    fileCombo.Properties.Items.Add(item);
                }
                // Clears the selection so no record is preselected after a load.
                fileCombo.EditValue = null;
                fileButtonEdit.Text = fileName;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(Translate("文件加载失败：") + ExceptionFormatter.Format(ex), Translate("错误"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
