using System.Collections.Generic;
using DevExpress.Spreadsheet;
using DevExpress.Spreadsheet.Functions;
using DevExpress.Spreadsheet.Formulas;

namespace App
{
	/// <summary>
	/// Класс формирующий список параметров
	/// </summary>
    public sealed class ParameterCollectingVisitor : DevExpress.Spreadsheet.Formulas.ExpressionVisitor
    {
        /// <summary>
        /// The list grows across every expression this visitor walks; use a new visitor per formula
        /// to avoid mixing constants.
        /// </summary>
        private List<DevExpress.Spreadsheet.CellValue> _prmsList = new List<DevExpress.Spreadsheet.CellValue>();
        public ParameterCollectingVisitor() { }
		/// <summary>
		/// Список параметров
		/// </summary>
        public List<DevExpress.Spreadsheet.CellValue> PrmsList { get { return _prmsList; } private set { this._prmsList = value; } }

		/// <summary>
		/// Обработка константных выражений
		/// </summary>
		/// <param name="expression">Константное выражение</param>
        public override void Visit(DevExpress.Spreadsheet.Formulas.ConstantExpression expression)
        {
            // Constants are stored in visit order, and duplicates are kept.
            this.PrmsList.Add(expression.Value);
        }
    }
}
