/*
 * Handles peak-selection callbacks for the ribbon form. Two handlers write the picked values into
 * the caption bar and keep either a point or the whole value list in selectedValues. One handler
 * parses the action button's Tag and runs a dialog or edit action on the items it parses. The last
 * moves the active node's mouse coordinate. The selection and marker handlers act only when
 * activeNode is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using Dict = System.Collections.Generic.Dictionary<string, object>;
using List = System.Collections.Generic.List<object>;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.XtraTreeList;
namespace App
{
    public sealed partial class MainRibbonForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Shows the picked values in the caption. When exactly two x,y pairs follow the leading
        /// value, it keeps the pair nearer the mouse as selectedValues.
        /// </summary>
        private void RefreshSelection(object sender, List<double> values)
        {
            var text = new StringBuilder("筛峰结果：\n");
            // Visits odd indices only, so with five values it reads indices 1 and 3 and the
            // caption lists x1 and x2 to two decimals.
            for (var i = 1; i < values.Count; i += 2)
            {
                text.Append($"{values[i]:F2}"+ (i != values.Count-1?(i % 2 == 0 ? ", " : "；"):""));
            }

            text.Append(" 。 ");
            this.captionItem.Caption = text.ToString();

            // Five values means index 0 followed by two x,y pairs at indices 1–2 and 3–4.
            if (values.Count == 5 && activeNode != null)
            {
                var x1 = values[1];
                var y1 = values[2];
                var x2 = values[3];
                var y2 = values[4];
                var view = this.ActiveView;
                if (view != null)
                {
                    var handler = view;
                    SizeValue point;
                    double secondDistance;
                    // Converts the current screen mouse position into the view's value space so it
                    // can be compared with the pairs.
                    point =
                        handler.GetValueAt(Control.MousePosition.X, Control.MousePosition.Y);
                    // Squared distances are enough because only their order matters; with the
                    // point at (0,0) and pairs (1,1) and (3,0), the distances are 2 and 9, so the
                    // first pair is kept.
                    double firstDistance =
                        (x1 - point.X) * (x1 - point.X) +
                        (y1 - point.Y) * (y1 - point.Y);
                    secondDistance =
                        (x2 - point.X) * (x2 - point.X) +
                        (y2 - point.Y) * (y2 - point.Y);

                    // On a tie the second pair is kept, because the test is strict.
                    if (firstDistance < secondDistance)
                    {
                        this.selectedValues = new List<double>() { x1, y1 }; // 暂存筛峰数据
                    }
                    else
                    {
                        this.selectedValues = new List<double>() { x2, y2 }; // 暂存筛峰数据
                    }
                }
            
            }
        
        
        }


        /// <summary>
        /// Uses the same caption layout with a stride of three; a list of exactly six values is
        /// stored whole as selectedValues.
        /// </summary>
        private void ShowValues(object sender, List<double> values)
        {

            var text = new StringBuilder("筛峰结果：\n");
            // With six values this visits indices 1 and 4.
            for (var i = 1; i < values.Count; i += 3)
            {
                text.Append($"{values[i]:F2}" + (i != values.Count - 1 ? (i % 3 == 0 ? ", " : "；") : ""));
            }

            text.Append(" 。 ");
            this.captionItem.Caption = text.ToString();


            if (values.Count == 6 && activeNode != null)
            {


                this.selectedValues = values;

            }


        }

        /// <summary>
        /// The value is passed on as the nullable second argument of the chosen action.
        /// </summary>
        private void ApplyButtonCommand(object sender, double value)
        {
            if (!(this.actionButton.Tag is string tagText))
                return;
            // The first capture is the kind, the second is the command and the third is the
            // argument list, up to the closing parenthesis.
            var match = new Regex(@"piclustpeak\(\s*([^,]+)\s*,\s*([^,]+?)\s*,\s*(.+?)\s*\)").Match(tagText);
            // A Tag that does not match the pattern is ignored; for example,
            // "piclustpeak(E060,Do,a,b)" yields kind E060, command Do and arguments "a,b".
            if (!match.Success)
                return;
            var kind = match.Groups[1].Value;
            var command = match.Groups[2].Value;
            var argumentText = match.Groups[3].Value;


            if (kind == "E060")
            {
                // Each comma-separated argument goes through SegmentFactory and null results are
                // dropped, so entries it cannot parse are skipped without notice.
                var segments = argumentText
                    .Split(new[] { ',' })
                    .Select(SegmentFactory)
                    .Where(segment => segment != null)
                    .ToList();

                // Returning here also skips ExecuteAction.
                if (segments.Count == 0)
                    return; // 没有解析到任何峰，直接返回

                Action<List<ColumnDef>, double?> action = null;
                foreach (var item in segments)
                {
                    // Only the command decides the action, and an unrecognised command leaves it
                    // null.
                    switch (command)
                    {
                        case "P":
                            action = ShowExportDialog;
                            break;
                        case "Do":
                            action = ShowPageSetup;
                            break;
                        case "Don":
                            action = ShowItemDialog;
                            break;
                        case "Dop":
                            action = ShowSecondaryItemDialog;
                            break;
                    }


                }

                // ExecuteAction runs before the chosen action, and it runs even when no command
                // matched.
                this.ExecuteAction(this.ActiveView, this.actionButton);
                if (action != null)
                {
                    action(segments, value);
                }
            }
            else if (kind == "E061")
            {
                // 用逗号分割名字
                var objNames = argumentText
                    .Split(new[] { ',' })
                    .Select(LabelFactory)
                    .Where(name => name != null)
                    .ToList();

                // As above, an empty result returns before ExecuteAction.
                if (objNames.Count == 0)
                    return; // 没有解析到任何峰，直接返回

                Action<List<DataRow>, double?> action = null;

                // The same four command codes as in the E060 branch are mapped here to
                // confirmation and edit actions on rows.
                switch (command)
                {
                    case "P":
                        action = ConfirmAlternateSelection;
                        break;
                    case "Do":
                        action = ConfirmSelection;
                        break;
                    case "Don":
                        action = EditSelectedItems;
                        break;
                    case "Dop":
                        action = EditSelectedItemsDetailed;
                        break;
                }

                this.ExecuteAction(this.ActiveView, this.actionButton);
                if (action != null)
                {
                    action(objNames, value);
                }

            }

        }

        /// <summary>
        /// Sets the active node's mouse coordinate to the given point and marks it as not coming
        /// from a snap point; does nothing unless both a view and an active node exist.
        /// </summary>
        private void MoveMarker(object sender, SizeValue point)
        {
            if (this.ActiveView != null)
            {
                if (this.activeNode != null)
                {
                    this.activeNode.MouseWCoordinate = point;
                    // 0!=0 evaluates to false.
                    this.activeNode.IsFromSnapPoint = 0!=0;
                }
            }
        }
    }
}
