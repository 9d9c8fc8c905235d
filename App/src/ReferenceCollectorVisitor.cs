/*
 * Collects the constant values of a formula expression in visit order, then checks whether they
 * form the book, sheet and address arguments and keeps the last three.
 */
using DevExpress.Spreadsheet.Formulas;
using System;
using System.Collections.Generic;
using DevExpress.Spreadsheet;
using System.Linq;

namespace App
{
    public sealed class ReferenceCollectorVisitor : ExpressionVisitor
    {
        private List<CellValue> prmsList = new List<CellValue>();
        public List<CellValue> PrmsList { get => prmsList; private set => prmsList = value; }

        public override void Visit(ConstantExpression expression)
        {
            var value = expression.Value;
            PrmsList.Add(value);
        }
        /// <summary>
        /// Needs at least three constants whose even indexes are all non-empty text; with five
        /// constants, indexes 0, 2 and 4 are checked and 2, 3 and 4 are kept.
        /// </summary>
        public bool IsSingleCell()
        {
            if (PrmsList.Count < 3)
                return false;

            // not all even params
            for (int index = 0; index < PrmsList.Count; index += 2)
            {
                var item = PrmsList[index];
                if (item.IsEmpty || !item.IsText)
                    return false;
            }

            WorkBookName = PrmsList[PrmsList.Count - 3].TextValue;
            Sheetname = PrmsList[PrmsList.Count - 2].TextValue;
            Addr = PrmsList[PrmsList.Count - 1].TextValue;
            return true;
        }

        public string WorkBookName { get; set; }
        public string Sheetname { get; set; }
        public string Addr { get; set; }
    }
}
