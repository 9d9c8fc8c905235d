/*
 * Exposes the spreadsheet panel's notifications as public events, keeps its caption label
 * localized, and registers the application's custom worksheet functions on a workbook. Each public
 * event here stores its subscribers in a private delegate field, and the class notifies them by
 * invoking that field. RefreshCaption builds its text through FormatCaption, which translates a
 * resource string and then combines it with two more resource strings. RegisterCustomFunctions
 * works on the workbook that LastSheet holds when it is called, so formulas there can use these
 * functions only after it runs.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Spreadsheet;

namespace App
{
    public sealed partial class SpreadsheetPanel : XtraUserControl
    {
        /// <summary>
        /// Subscriptions go to the cellActivated field, so these handlers run whenever that field
        /// is invoked. The event name and the field name differ, so search for cellActivated to
        /// find where this event fires.
        /// </summary>
        public event EventHandler<DrawingMetadata> ValueChanged
        {
            add { cellActivated += value; }
            remove { cellActivated -= value; }
        }

        public event EventHandler<string> FileNameChanged
        {
            add { fileNameChanged += value; }
            remove { fileNameChanged -= value; }
        }

        /// <summary>
        /// Handlers are kept in captionHandlers rather than in a field named after the event.
        /// </summary>
        public event EventHandler<string> TitleChanged
        {
            add { captionHandlers += value; }
            remove { captionHandlers -= value; }
        }

        /// <summary>
        /// Handlers are stored in formulaBarHandlers, so invoking that field is what notifies
        /// SelectionChanged subscribers.
        /// </summary>
        public event EventHandler<ParentLevelEventArgs> SelectionChanged
        {
            add { formulaBarHandlers += value; }
            remove { formulaBarHandlers -= value; }
        }

        public event EventHandler<ParentLevelEventArgs> ActiveSheetChanged
        {
            add { activeSheetChanged += value; }
            remove { activeSheetChanged -= value; }
        }

        /// <summary>
        /// Handlers land in cellChangedHandler2 and receive ColumnIndexCancelEventArgs.
        /// </summary>
        public event EventHandler<ColumnIndexCancelEventArgs> CommandExecuted
        {
            add { cellChangedHandler2 += value; }
            remove { cellChangedHandler2 -= value; }
        }

        public event EventHandler<CellRange> CellEdited
        {
            add { cellEdited += value; }
            remove { cellEdited -= value; }
        }

        /// <summary>
        /// Handlers are kept in documentLoaded; this event carries the same CellRangeEventArgs type
        /// as DocumentSaved.
        /// </summary>
        public event EventHandler<CellRangeEventArgs> DocumentLoaded2
        {
            add { documentLoaded += value; }
            remove { documentLoaded -= value; }
        }

        public event EventHandler<CellRangeEventArgs> DocumentSaved
        {
            add { documentSaved += value; }
            remove { documentSaved -= value; }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The key goes straight to the base implementation and its result is returned
            // unchanged, so no key is intercepted here.
            bool handled = base.ProcessCmdKey(ref msg, keyData);
            return handled;
        }

        /// <summary>
        /// Reads resource string 9910, passes it through FormatCaption and writes the result to
        /// captionLabel. Call it again after anything that should change the caption on screen.
        /// </summary>
        protected void RefreshCaption()
        {
            captionLabel.Text = FormatCaption(ResourceStrings.GetString(9910));
        }

        private static string FormatCaption(string text)
        {
            // Translation through Localizer.Instance happens first. The translated text and
            // resource strings 6990 and 6999 then go to InstanceHolder1044.Invoke, whose result
            // becomes the caption.
            return InstanceHolder1044.Invoke(InstanceHolder0735.Translate(Localizer.Instance, text), ResourceStrings.GetString(6990), ResourceStrings.GetString(6999));
        }

        public void RegisterCustomFunctions()
        {
            // Twenty-one function objects are created, one for each custom function, and each call
            // makes fresh instances. They are added below in the same order they are created here.
            DevExpress.Spreadsheet.Functions.ICustomFunction cellEvaluatorFunction = new CellEvaluatorFunction();
            DevExpress.Spreadsheet.Functions.ICustomFunction customFunction02 = new RegisteredCustomFunction02();
            DevExpress.Spreadsheet.Functions.ICustomFunction customFunction03 = new RegisteredCustomFunction03();
            DevExpress.Spreadsheet.Functions.ICustomFunction customFunction04 = new RegisteredCustomFunction04();
            DevExpress.Spreadsheet.Functions.ICustomFunction customFunction05 = new RegisteredCustomFunction05();
            DevExpress.Spreadsheet.Functions.ICustomFunction customFunction06 = new RegisteredCustomFunction06();
            DevExpress.Spreadsheet.Functions.ICustomFunction customFunction07 = new RegisteredCustomFunction07();
            DevExpress.Spreadsheet.Functions.ICustomFunction customFunction08 = new RegisteredCustomFunction08();
            DevExpress.Spreadsheet.Functions.ICustomFunction resultFunction = new ResultFunction();
            DevExpress.Spreadsheet.Functions.ICustomFunction optionalArgumentsFunction = new OptionalArgumentsFunction();
            DevExpress.Spreadsheet.Functions.ICustomFunction optionalArgumentsListFunction = new OptionalArgumentsListFunction();
            DevExpress.Spreadsheet.Functions.ICustomFunction singleValueFunction = new SingleValueFunction();
            DevExpress.Spreadsheet.Functions.ICustomFunction singleTextFunction = new SingleTextFunction();
            DevExpress.Spreadsheet.Functions.ICustomFunction singleNumberFunction = new SingleNumberFunction();
            DevExpress.Spreadsheet.Functions.ICustomFunction singleDateFunction = new SingleDateFunction();
            DevExpress.Spreadsheet.Functions.ICustomFunction singleBooleanFunction = new SingleBooleanFunction();
            DevExpress.Spreadsheet.Functions.ICustomFunction cellValueFunction = new CellValueFunction();
            DevExpress.Spreadsheet.Functions.ICustomFunction libraryValueFunction = new LibraryValueFunction();
            DevExpress.Spreadsheet.Functions.ICustomFunction libraryReferenceFunction = new LibraryReferenceFunction();
            DevExpress.Spreadsheet.Functions.ICustomFunction patternSumFunction = new PatternSumFunction();
            DevExpress.Spreadsheet.Functions.ICustomFunction externalCellFunction = new ExternalCellFunction();
            // The target is whatever workbook LastSheet.Document returns at call time, and only
            // that workbook gets these functions.
            DevExpress.Spreadsheet.IWorkbook workbook = LastSheet.Document;
            workbook.CustomFunctions.Add(cellEvaluatorFunction);
            workbook.CustomFunctions.Add(customFunction02);
            workbook.CustomFunctions.Add(customFunction03);
            workbook.CustomFunctions.Add(customFunction04);
            workbook.CustomFunctions.Add(customFunction05);
            workbook.CustomFunctions.Add(customFunction06);
            workbook.CustomFunctions.Add(customFunction07);
            workbook.CustomFunctions.Add(customFunction08);
            workbook.CustomFunctions.Add(resultFunction);
            workbook.CustomFunctions.Add(optionalArgumentsFunction);
            workbook.CustomFunctions.Add(optionalArgumentsListFunction);
            workbook.CustomFunctions.Add(singleValueFunction);
            workbook.CustomFunctions.Add(singleTextFunction);
            workbook.CustomFunctions.Add(singleNumberFunction);
            workbook.CustomFunctions.Add(singleDateFunction);
            workbook.CustomFunctions.Add(singleBooleanFunction);
            workbook.CustomFunctions.Add(cellValueFunction);
            workbook.CustomFunctions.Add(libraryValueFunction);
            workbook.CustomFunctions.Add(libraryReferenceFunction);
            workbook.CustomFunctions.Add(patternSumFunction);
            workbook.CustomFunctions.Add(externalCellFunction);
        }
    }
}
