/*
 * Builds a tool window with three tabs of pickers whose drag, export and row-drag events all go to
 * one handler. That handler pastes the serialized drag data into the active cell of whatever
 * spreadsheet panel was assigned through CurrentMLSpreadsheet; with none assigned, drops do
 * nothing. Closing the window only hides it, so the same instance and its assigned panel can be
 * shown again.
 */
#region

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraTab;

#endregion
namespace App {
    public sealed partial class SpreadsheetForm3 : XtraForm {

        private SpreadsheetPanel _mLSpreadsheet;

        public SpreadsheetForm3(){
            InitializeComponent();
            Icon = Properties.Resources.AppIcon;
            InitializeTabTitles();
        }

        public SpreadsheetPanel CurrentMLSpreadsheet{
            get{ return _mLSpreadsheet; }
            set{ _mLSpreadsheet = value; }
        }

        /// <summary>
        /// Replaces the designer-set titles with localized text, so it must run after
        /// InitializeComponent.
        /// </summary>
        protected void InitializeTabTitles() {
            Text = getGeneratedText(ResourceStrings.GetString(173315));
            tabPage1.Text = getGeneratedText(ResourceStrings.GetString(76253));
            tabPage2.Text = getGeneratedText(ResourceStrings.GetString(9816));
            tabPage3.Text = getGeneratedText(ResourceStrings.GetString(76273));
        }

        private static string getGeneratedText(string str){
            return Localizer.Manager.GetString(str);
        }

        /// <summary>
        /// Any open cell editor is closed first so the paste goes into the worksheet rather than
        /// the editor. When PasteText reports more than 1, the selection moves two rows down; from
        /// row index 5 it goes to row 7 in the same column.
        /// </summary>
        private void spreadsheetControl1_CellValueChanged(object sender, DragInfoEventArgs e) {

            if (CurrentMLSpreadsheet != null){
                if (!(CurrentMLSpreadsheet.Spreadsheet == null)){

                    var spreadsheetControl1 = CurrentMLSpreadsheet.Spreadsheet;
                    var cell = spreadsheetControl1.ActiveCell;
                    var worksheet1 = cell.Worksheet;

                    if (spreadsheetControl1.IsCellEditorActive){
                        spreadsheetControl1.CloseCellEditor(CellEditorEnterValueMode.Default);
                    }

                    if (cell != null){
                        if (CurrentMLSpreadsheet.PasteText(spreadsheetControl1, cell, e.SerializedDragInfo) > 1){
                            spreadsheetControl1.SelectedCell = worksheet1.Cells[cell.RowIndex + 2, cell.ColumnIndex];
                        }
                    }
                }
            }
        }


        protected override void OnClosing(CancelEventArgs e){
            // Cancelling and hiding keeps the form alive for reuse instead of disposing it.
            e.Cancel = true;
            Hide();
            base.OnClosing(e);
        }


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData){
            // Return closes the form, which OnClosing turns into a hide; the key still reaches the
            // base handler.
            if (keyData == Keys.Return){

                Close();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing){
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
