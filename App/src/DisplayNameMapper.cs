/*
 * Translates filter-criteria strings between the property names of a given type and the names in
 * their DisplayNameAttribute, in both directions. The constructor reflects over the type once and
 * fills two dictionaries. Each conversion method then parses the input with CriteriaOperator.Parse
 * and hands the parsed tree, one of those dictionaries and two function predicates to
 * PropertyNameMappingVisitor. It turns the processed result back into text. Both methods return
 * the input unchanged when processing yields null or throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.Spreadsheet;
using DevExpress.Spreadsheet.Functions;

namespace App
{
	/// <summary>
	/// Класс перевода
	/// Excel-значений в Домен-значения
	/// и обратно
	/// </summary>
    public sealed class DisplayNameMapper
    {
		/// <summary>
		/// Словарь отображений атрибута [DisplayName]
		/// </summary>
        protected Dictionary<string, string> displayNameToProperty;
		/// <summary>
		/// Словарь отображений обратный атирибуту [DisplayName]
		/// </summary>
        protected Dictionary<string, string> propertyToDisplayName;
		/// <summary>
		/// Конструктор класса, формирующий словари отображений
		/// значений из Excel в Домен и обратно
		/// </summary>
        public DisplayNameMapper(Type t)
        {
			this.displayNameToProperty = new Dictionary<string, string>();
			this.propertyToDisplayName = new Dictionary<string, string>();

			// GetProperties() with no binding flags returns only public properties, instance and
			// static alike, so non-public properties get no mapping.
			var excelProperties = t.GetProperties();
            for (int i = 0; i < excelProperties.Length; i++)
			{
                var excelProperty = excelProperties[i];
                var attriutePropertyName = excelProperty.Name;
                // Takes the DisplayNameAttribute of each property; a property without one
                // leaves attr null so the next line throws.
                var attr = excelProperty.GetCustomAttribute<System.ComponentModel.DisplayNameAttribute>();
                var attrDisplayName = attr.DisplayName;
                // Despite the field names, this dictionary is keyed by property name with the
                // display name as value, and the other holds the reverse. For example, a property
                // Price with [DisplayName("Cost")] stores Price→Cost here and Cost→Price below.
                // Dictionary.Add throws on a repeated key, so two properties sharing one display
                // name make the constructor fail at the second Add.
                displayNameToProperty.Add(attriutePropertyName, attrDisplayName);
                propertyToDisplayName.Add(attrDisplayName, attriutePropertyName);
			}
        }
		/// <summary>
		/// Получить из Excel-значения Домен-значения
		/// </summary>
		/// <param name="cond">Условие фильтрации</param>
		/// <returns>Домен-условие фильтрации</returns>
        public string ToPropertyCriteria(string cond)
        {
            try
			{
                var exprString = cond;
                // Parse throws on malformed text; the catch below then logs the error and returns
                // cond as given.
                var exprFiltered = CriteriaOperator.Parse(exprString,
                    Array.Empty<object>());

                // Passes the dictionary keyed by property name, together with the two Domain
                // predicates from GetEFnExcelToDomain.
                var cloner = new PropertyNameMappingVisitor(
                    this.displayNameToProperty,
                    new List<Func<FunctionOperator, bool>>()
                    {
                    GetEFnExcelToDomain.Domain.IsFilterFunction,
                    GetEFnExcelToDomain.Domain.IsDoubleStringFilterFunction
                    });
                var processedCond = cloner.ProcessCriteria(exprFiltered);
                // ReferenceEquals tests for null without invoking any operator overload the
                // criteria type may declare. A null result sends back the original string.
                if (!ReferenceEquals(processedCond, null))
                {
                    var res1 = processedCond.ToString();
                    return res1;
                }
                else
                {
                    return cond;
                }
            }
            catch (Exception ex)
			{
				// Any failure, from parsing or from the visitor, is logged and swallowed, so the
				// caller gets its own condition back instead of an exception.
				Log.logger.Error(ex, $"Ошибка при переводе условия в Домен");
				return cond;
			}
		}
		/// <summary>
		/// Получить из Домен-значения Excel-значения
		/// </summary>
		/// <param name="cond">Домен-условие фильтрации</param>
		/// <returns>Excel-условие фильтрации</returns>
		public string ToDisplayCriteria(string cond)
        {
            try
            {
                var exprString = cond;
                var exprFiltered = CriteriaOperator.Parse(exprString,
                    Array.Empty<object>());

                // Mirrors ToPropertyCriteria, but uses the reverse dictionary keyed by display
                // name and the Excel-side predicates in place of the Domain ones.
                var cloner = new PropertyNameMappingVisitor(
                    this.propertyToDisplayName,
                    new List<Func<FunctionOperator, bool>>()
                    {
                    GetEFnExcelToDomain.Excel.IsFilterFunction,
                    GetEFnExcelToDomain.Excel.IsDoubleStringFilterFunction
                    });
                var processedCond = cloner.ProcessCriteria(exprFiltered);
                if (!ReferenceEquals(processedCond, null))
                {
                    var res1 = processedCond.ToString();
                    return res1;
                }
                else
                {
                    return cond;
                }
            }
            catch(Exception ex)
			{
                Log.logger.Error(ex, $"Ошибка при переводе условия в ДокНейм");
                return cond;
			}
        }
    }
}
