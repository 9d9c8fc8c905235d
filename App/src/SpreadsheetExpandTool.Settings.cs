using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Spreadsheet;

namespace App
{
    public partial class SpreadsheetExpandTool
    {
        /// <summary>
        /// Asks how the dropped drawing items are written: the function, the drawing, the hash
        /// tags and, where the drop allows it, whether to expand down the line (then also the
        /// expansion settings). Folder entries need no answers. False when the user cancels.
        /// </summary>
        private bool TryGetExpansionSettings(List<BindingInfo> items, Cell cell, out CommandKind paramFactor, out Drawing2 selectedDrawing, out List<string> hashTags, out bool isExpandDownline, out ExpansionSetting expansionConfig)
        {
            paramFactor = ParamFactor;
            selectedDrawing = SelectedDrawing;
            hashTags = HashTags;
            isExpandDownline = false;
            expansionConfig = ExpansionConfig;
            NodeItem node = items.Find(item => item is NodeItem) as NodeItem;
            PageItem page = items.Find(item => item is PageItem) as PageItem;
            if (node == null && page == null)
            {
                return true;
            }
            using (DrawingPickerForm form = new DrawingPickerForm())
            {
                form.IsForDxGroup = node != null;
                form.TheDxGroup = node ?? page.Parent;
                form.TheDxItem = page;
                form.SelectedDrawing = selectedDrawing;
                form.HashTags = hashTags;
                form.ExtendToDownlineVisible = ShouldAskForDownline;
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                paramFactor = form.ParamFactor;
                selectedDrawing = form.SelectedDrawing;
                hashTags = form.HashTags;
                isExpandDownline = form.ExtendToDownlineVisible && form.IsExtendToDownline;
            }
            return !isExpandDownline || TrySelectExpansionConfig(out expansionConfig);
        }
    }
}
