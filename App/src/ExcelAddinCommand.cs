/*
 * Rewrites and navigates tilde-delimited references passed in from a spreadsheet add-in. Each
 * string is matched against one of two patterns: a sheet form with a function name, an optional
 * node name and a link, or a cell form that also names a page. GenerateNewFormula parses each
 * string and evaluates the named node or page through the shared Localizer instance. It then
 * passes the number to ApplyRangeFormula or ApplyCellFormula, which parse the string again and
 * substitute a spaced-out formatted text. Navigate uses the same parsers to show the item in the
 * navigation controller, and both entry points do nothing while the project path is empty.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using DevExpress.XtraTreeList.Nodes;
using DimensionX.Entity.Report;

namespace App
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets callers in another application domain hold a proxy to
    /// this instance rather than a copy.
    /// </summary>
    public sealed class ExcelAddinCommand : MarshalByRefObject, IQsxMsExcelAddinCmd
    {
        /// <summary>
        /// Group 1 is the function name, group 2 an optional node name, group 4 a link that may be
        /// empty, and group 5 an optional tail that must both start and end with '~'.
        /// </summary>
        private static Regex ReOutputNavi1 = new Regex("^\\s*~([a-zA-Z][a-zA-Z0-9_]*)~([_a-zA-Z][_a-zA-Z0-9]*)?(~([_a-zA-Z0-9/|]*))(~.*~)?$", RegexOptions.IgnoreCase);
        /// <summary>
        /// Differs from ReOutputNavi1: the node name is required, group 3 takes one or more
        /// characters as the sheet name, and group 4 is an optional tail starting with '~'.
        /// </summary>
        private static Regex ReOutputNavi3 = new Regex("^\\s*~([a-zA-Z][a-zA-Z0-9_]*)~([_a-zA-Z][_a-zA-Z0-9]*)~([_a-zA-Z0-9/|]+)(~.*)?$", RegexOptions.IgnoreCase);

        public Localizer FunctionRegistry
        {
            get
            {
                return Localizer.Instance;
            }
        }

        /// <summary>
        /// Returns pairs of (input string, rewritten string) only for inputs that parse, have a
        /// non-eNull command kind and resolve to a node or page, so the list can be shorter than
        /// the input and is empty when no project path is set.
        /// </summary>
        public List<Tuple<string, string>> GenerateNewFormula(List<string> formula)
        {
            if (string.IsNullOrEmpty(FunctionRegistry.ProjectPath))
            {
                return new List<Tuple<string, string>>();
            }
            var r = new List<Tuple<string, string>>();
            // Declared once outside the loop and passed by ref, so the kind left by GetModifyCell
            // for one string is the starting value for the next.
            CommandKind e = default(CommandKind);
            foreach (var s in formula)
            {
                string sheetName;
                NodeItem node;
                PageItem page;
                // The sheet form is tried first, and the command kind is looked up from the
                // function name in group 1.
                if (TryParseSheetReference(s, out var name1, out var key, out var nodeName, out var link) && KeyWrapper.GetModifyCell(key, ref e) && e != CommandKind.eNull)
                {
                    if (FunctionRegistry.TryGetNode(nodeName, out node))
                    {
                        double ds1 = node.Evaluate(e, null, null);
                        var t = ApplyRangeFormula(s, ds1);
                        r.Add(Tuple.Create<string, string>(s, t));
                        // Skips the cell form only when the sheet form was evaluated; a sheet
                        // match whose node is not found falls through to the cell parse below.
                        continue;
                    }
                }
                if (TryParseCellReference(s, out var name2, out var key2, out var nodeName2, out sheetName, out var link2))
                {
                    if (KeyWrapper.GetModifyCell(key2, ref e) && e != CommandKind.eNull)
                    {
                        if (FunctionRegistry.TryGetNode(nodeName2, out node))
                        {
                            // The page is chosen by exact, case-sensitive name; the first page
                            // with that name wins.
                            if ((page = node.Pages.Find((p) => p.Name == sheetName)) != null)
                            {
                                double ds2 = page.Evaluate(e, false);
                                var t = ApplyCellFormula(s, ds2);
                                r.Add(Tuple.Create<string, string>(s, t));
                            }
                        }
                    }
                }
            }
            return r;
        }

        public void Navigate(string formula)
        {
            if (string.IsNullOrEmpty(FunctionRegistry.ProjectPath))
            {
                return;
            }

            string nodeName;
            if (TryParseSheetReference(formula, out _, out _, out nodeName, out _))
            {
                // The sheet path appends the node by name without checking that the node exists,
                // and returns before the cell form is tried.
                NavigationController.Instance.Invoke(new ThreadStart(() =>
                {
                    NavigationController.Instance.Show();
                    TreeListNode node1 = NavigationController.Instance.AppendNode(nodeName, null, null);
                }));
                return;
            }

            string sheetName;
            if (TryParseCellReference(formula, out _, out _, out nodeName, out sheetName, out _))
            {
                NodeItem node;
                if (FunctionRegistry.TryGetNode(nodeName, out node))
                {
                    PageItem matchedNode;
                    if ((matchedNode = node.Pages.Find((p) => p.Name == sheetName)) != null)
                    {
                        // The selection runs inside the navigation controller's Invoke, which
                        // receives the page found here.
                        object result = NavigationController.Instance.Invoke(new ThreadStart(() =>
                        {
                            NavigationController.Instance.Show();
                            TreeListNode node1 = NavigationController.Instance.SelItem(matchedNode);
                        }));
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// For number 5, f_name "SUM", nodeName "N1" and link "x", the result is "SUM ~ N1 ~x~ 5";
        /// the number is written with the current culture.
        /// </summary>
        public static string FormatRangeFormula(double number, string f_name, string nodeName, string f_navi_link)
        {
            string pattern = "{0} ~ {1} ~{2}~ {3}";
            object[] objArray = new object[4]
            {
                f_name,
                nodeName,
                f_navi_link,
                number.ToString()
            };
            return string.Format(pattern, objArray);
        }

        public static string FormatLocalizedFormula(double number, string f_name, string nodeName, string f_navi_link)
        {
            // The current culture's list separator is placed first inside the parentheses, before
            // the node name.
            string separator = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
            string pattern = "{1} ({0} ~ {2} ~{3}~ {4})";
            object[] objArray = new object[5]
            {
                separator,
                f_name,
                nodeName,
                f_navi_link,
                number
            };
            return string.Format(pattern, objArray);
        }

        /// <summary>
        /// The node name and link come back as empty strings when their groups did not match; on
        /// failure all four outputs are null.
        /// </summary>
        public static bool TryParseSheetReference(string s, out string name, out string f_name, out string nodeName, out string f_navi_link)
        {
            var match = ReOutputNavi1.Match(s);
            if (match.Success)
            {
                name = match.Value;
                f_name = match.Groups[1].Value;
                nodeName = match.Groups[2].Value;
                f_navi_link = match.Groups[4].Value;
                return true;
            }
            f_navi_link = null;
            name = f_name = nodeName = null;
            return false;
        }

        public static string ApplyRangeFormula(string s, double number)
        {
            if (TryParseSheetReference(s, out var name, out var f_name, out var nodeName, out var f_navi_link))
            {
                var m = FormatRangeFormula(number, f_name, nodeName, f_navi_link);
                // The formatted text no longer starts with '~', so the result does not match the
                // sheet pattern again.
                m = m.Trim(' ');
                // Because the pattern is anchored at both ends, the match spans the whole input
                // including leading spaces, so this swaps out the entire reference.
                s = s.Replace(name, m);
                return s;
            }
            return null;
        }

        public static string FormatCellFormula(double number, string f_name, string nodeName, string sheetName, string f_navi_link)
        {
            // The sheet name comes before the node name: "~AVG~N1~Sheet1" with 2.5 gives "AVG
            // (Sheet1 ~ N1 ~~ 2.5)".
            string pattern = "{0} ({1} ~ {2} ~{3}~ {4})";
            object[] objArray = new object[5]
            {
                f_name,
                sheetName,
                nodeName,
                f_navi_link,
                number.ToString()
            };
            return string.Format(pattern, objArray);
        }

        public static string FormatLocalizedCellFormula(double number, string f_name, string nodeName, string sheetName, string f_navi_link)
        {
            string separator = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
            string pattern = "{1} ({0} ~ {2} ~{3}~ {4}~ {5})";
            object[] objArray = new object[6]
            {
                separator,
                f_name,
                sheetName,
                nodeName,
                f_navi_link,
                number
            };
            return string.Format(pattern, objArray);
        }

        /// <summary>
        /// Unlike the sheet form, this requires a node name and a non-empty page name; on failure
        /// every output is null.
        /// </summary>
        public static bool TryParseCellReference(string s, out string name, out string f_name, out string nodeName, out string sheetName, out string f_navi_link)
        {
            var match = ReOutputNavi3.Match(s);
            if (match.Success)
            {
                name = match.Value;
                f_name = match.Groups[1].Value;
                nodeName = match.Groups[2].Value;
                sheetName = match.Groups[3].Value;
                // When present, the tail keeps its leading '~', so "~abc" is written back as
                // "~~abc~" by the cell formatter.
                f_navi_link = match.Groups[4].Value;
                return true;
            }
            f_navi_link = null;
            name = f_name = nodeName = sheetName = null;
            return false;
        }

        public static string ApplyCellFormula(string s, double number)
        {
            // The string is parsed again here because GenerateNewFormula passes only the original
            // text and the evaluated number.
            if (TryParseCellReference(s, out var name, out var f_name, out var nodeName, out var sheetName, out var f_navi_link))
            {
                var m = FormatCellFormula(number, f_name, nodeName, sheetName, f_navi_link);
                m = m.Trim(' ');
                s = s.Replace(name, m);
                return s;
            }
            return null;
        }
    }
}
