/*
 * Builds a DevExpress expression editor for the form and finds reference loops among named
 * expressions. The editor's columns come from the public properties of RptDxItemContext, and its
 * functions come from two function libraries. ResolveReferenceChains starts a depth-first walk
 * (DetectCycle) from every key of a name-to-expression map. Each walk reads references through
 * ParseReferences and keeps its own visit counts and path stack. Disposal releases the designer
 * components before the base form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.DataAccess.UI.ExpressionEditor;
using DevExpress.XtraEditors;
using DimensionX.Entity.Report;
using Newtonsoft.Json;

namespace App
{
    public sealed partial class ButtonsForm : XtraForm
    {
        /// <summary>
        /// Returns what RunExpressionEditor returns; the edited text comes back through the ref
        /// parameter.
        /// </summary>
        private static bool EditExpression(ref string expression)
        {
            ExpressionEditorContext context = new ExpressionEditorContext();
            // Each public property except Barcodes becomes one column, labelled from its
            // DisplayName, Category and Description attributes.
            foreach (PropertyInfo prop in typeof(RptDxItemContext).GetProperties())
            {
                if (prop.Name == "Barcodes") continue;
                ColumnInfo column = new ColumnInfo();
                column.PropertyName = prop.Name;
                column.CategoryKey = (prop.GetCustomAttributes(typeof(DisplayNameAttribute))?.ElementAt(0) as DisplayNameAttribute)?.DisplayName;
                column.Category = (prop.GetCustomAttributes(typeof(CategoryAttribute))?.ElementAt(0) as CategoryAttribute)?.Category;
                column.Description = (prop.GetCustomAttributes(typeof(DescriptionAttribute))?.ElementAt(0) as DescriptionAttribute)?.Description;

                context.Columns.Add(column);
            }
            var calcLib = new CalcLib();
            var strLib = new StrLib();
            IFunctionDescriptor[] libraries = { calcLib, strLib };
            foreach (IFunctionDescriptor functionInfo in libraries)
            {
                // The library object's own Name is overwritten with its category before it is
                // registered.
                functionInfo.Name = functionInfo.FunctionCategory;
                var functions = context.Functions;
                FunctionInfo functionInfo2 = new FunctionInfo();
                functionInfo2.Name = functionInfo.FunctionCategory;
                functionInfo2.Description = functionInfo.FunctionSyntax;
                functionInfo2.Category = functionInfo.ToString();
                functionInfo2.CategoryKey = functionInfo.FunctionDescription;
                functionInfo2.DescriptionKey = functionInfo.FunctionSyntax;
                functionInfo2.FunctionInfo = functionInfo;
                // Every library entry is registered as taking a single int parameter.
                functionInfo2.ParameterTypes = new[] { typeof(int) };
                functions.Add(functionInfo2);
            }
            // The using block disposes the editor view when the call returns, even if it throws.
            using (var frm = new ExpressionEditorView())
            {
                return RunExpressionEditor(ref expression, frm, context);
            }
        }
        private List<(string JsonName, string StatementFunction, List<string> FunctionFullPath)> ResolveReferenceChains(Dictionary<string, string> json)
        {
            var list = new List<(string, string, List<string>)>();

            foreach (var kv in json)
            {
                var key = kv.Key;
                var func = kv.Value;

                // Each key gets fresh counts and a fresh stack, so one key's search never affects
                // another's.
                var indexMap = new Dictionary<string, int>();
                var stack = new Stack<string>();

                // On success the stack still holds the whole walk, top first; reversing it puts
                // the starting key first.
                if (DetectCycle(key, func, json, ref indexMap, ref stack))
                {
                    // FunctionFullPath 只要 key 的 path（而不是 func）
                    list.Add((key, func, stack.Reverse().ToList()));
                }
            }
            return list;
        }

        /// <summary>
        /// Pushes the key, counts the visit and recurses into every referenced key found in json.
        /// It returns true as soon as any key is reached a third time on the current path.
        /// </summary>
        private bool DetectCycle(
            string currentKey,
            string currentFunc,
            Dictionary<string, string> json,
            ref Dictionary<string, int> indexMap,
            ref Stack<string> stack
        )
        {
            if (!indexMap.TryGetValue(currentKey, out int idx))
                idx = 0;

            stack.Push(currentKey);
            indexMap[currentKey] = idx + 1;

            // Example: A refers to B and B refers to A; the walk visits A, B, A, B, A, and the
            // fifth step sees A's count at 2, so it returns true with that stack.
            if (idx >= 2)
                return true;

            foreach (var fKey in ParseReferences(currentFunc))
            {
                // References that name no key in json are ignored.
                if (json.TryGetValue(fKey, out var fFunc))
                {
                    if (DetectCycle(fKey, fFunc, json, ref indexMap, ref stack))
                        return true;
                }
            }

            // Undoing the count and push keeps both structures describing only the current path.
            indexMap[currentKey]--; // 回溯
            stack.Pop();
            return false;
        }
        private List<string> ParseReferences(string text)
        {
            // Any parse exception is treated as text with no references.
            try
            {
                return ReferenceParser.Parse(text);
            }
            catch
            {
                return new List<string>();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
