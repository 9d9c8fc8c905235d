/*
 * Hosts a spreadsheet in a ribbon form and highlights three result columns whose indices come from
 * a CuttingOptions instance. The constructor sets defaults and keeps the spreadsheet controls
 * hidden while a splash screen shows. OnShown builds the column map, fills the status text and
 * editors, then loads a workbook and reveals the controls. The three custom-draw handlers share
 * that map to tint, outline and relabel the mapped columns, but only on the result sheet. The
 * ribbon buttons load a user-chosen file or open the print preview.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraSpreadsheet;

namespace App
{
	public sealed partial class CuttingForm : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		public CuttingForm()
		{
			document = new CuttingOptions();
			// Positions in cellColors and cellLabels describe the same column role, so map value 0
			// gives LightGreen and the first label.
			cellColors = new Color[] { Color.LightGreen, Color.LightYellow, Color.LightGreen };
			cellLabels = new string[] {

				LocalizeText("Mã"), LocalizeText("Chiều dài (mm)"), LocalizeText("Số lượng")
			};
			columnWidths = new Dictionary<int, int>();
			pendingChanges = new List<CuttingStorage>();
			// These defaults are copied into the two editors in OnShown.
			marginValue = 30;
			itemMarginValue = 4;
			InitializeComponent();
			SplashScreenManager.ShowSplashScreen(this);
			DialogResult = DialogResult.None;
			// The spreadsheet, formula bar and header panel stay hidden until the finally block in
			// OnShown.
			headerPanel.Visible = spreadsheet.Visible = formulaBar.Visible = false;
			InitializeLabels();
		}

		public List<CuttingStorage> CuttingStorages
		{
			get { return pendingChanges; }
			private set { pendingChanges = value; }
		}

		/// <summary>
		/// The new keyword hides the inherited Control.Margin property, so only a reference typed
		/// as CuttingForm sees this value.
		/// </summary>
		public new int Margin
		{
			get { return marginValue; }
			private set { marginValue = value; }
		}

		public int ItemMargin
		{
			get { return itemMarginValue; }
			private set { itemMarginValue = value; }
		}

		private Localizer Localizer
		{
			get { return Localizer.Instance; }
		}

		protected void InitializeLabels()
		{
			openButton.Caption = LocalizeText(ResourceStrings.GetString(19724));
			exportButton.Caption = LocalizeText(ResourceStrings.GetString(19745));
			helpLink.Text = LocalizeText(ResourceStrings.GetString(19777));
		}

		private static string LocalizeText(string text)
		{
			return Localizer.Default.Translate(text);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// The map is built before the workbook loads, so the draw handlers can find the result
			// columns.
			LoadCellColorMap();
			statusLabel.Text = string.Format(ResourceStrings.GetString(74620), document.ResultSheetName, document.ColsCode, document.ColsBasedLength, document.ColsCount);
			columnEdit.EditValue = Margin;
			nameBoxEdit.EditValue = ItemMargin;
			// A load failure is logged and shown. The finally block still reveals the controls and
			// removes the Ctrl+O, Ctrl+S and Ctrl+N shortcuts from the spreadsheet.
			try
			{
				var saveDialog = new WorkbookSaveDialog();
				var pathHolder = new DocumentPathHolder();
				pathHolder.FilePath = ResourceStrings.GetString(19819);
				((IWorkbookLoader)saveDialog).Load(spreadsheet, pathHolder);
			}
			catch (System.Exception ex)
			{
				Localizer.LogError(ex, ResourceStrings.GetString(19976));
				MessageBox.Show(ex.Message, LocalizeText("Thông báo"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				headerPanel.Visible = spreadsheet.Visible = formulaBar.Visible = true;
				spreadsheet.RemoveShortcutKey(Keys.O, Keys.Control);
				spreadsheet.RemoveShortcutKey(Keys.S, Keys.Control);
				spreadsheet.RemoveShortcutKey(Keys.N, Keys.Control);
			}
		}

		private void OnCustomDrawCellBackground(object sender, CustomDrawCellBackgroundEventArgs e)
		{
			if (e.Cell.Worksheet.Name != document.ResultSheetName)
				return;
			bool drawCustom = false;
			Color backColor = Color.White;
			int column = e.Cell.ColumnIndex;
			int colorIndex;
			// For example, if ColsCode is 2, column 2 maps to 0 and is filled LightGreen. If the
			// cell already has a non-default color, the default drawing is kept instead.
			if (columnWidths.TryGetValue(column, out colorIndex))
			{
				backColor = cellColors[colorIndex];
				drawCustom = true;
				if (CellExtensions.HasNonDefaultColor(e.Cell))
				{
					drawCustom = false;
				}
			}
			if (drawCustom)
			{
				var brush = new SolidBrush(backColor);
				e.Graphics.FillRectangle(brush, e.Bounds);
				e.Handled = true;
			}
		}

		private void OnCustomDrawCell(object sender, CustomDrawCellEventArgs e)
		{
			if (e.Cell.Worksheet.Name != document.ResultSheetName)
				return;
			int column = e.Cell.ColumnIndex;

			if (columnWidths.ContainsKey(column))
			{
				// The border color follows the current theme.
				Color color = AlignmentLabelsSource.Current.Theme == AppTheme.Light ? Color.FromArgb(255, 141, 145) : Color.FromArgb(255, 255, 255);
				e.Graphics.DrawRectangle(new Pen(color), e.Bounds);
			}
		}

		private void OnCustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
		{
			// The header event has no cell, so the active worksheet decides whether the headers
			// are redrawn.
			if (spreadsheet.Document.Worksheets.ActiveWorksheet.Name != document.ResultSheetName)
				return;
			bool handled = false;
			string value = "";
			var frontStringFormat = new StringFormat
			{
				Alignment = StringAlignment.Center,
				LineAlignment = StringAlignment.Center,
				Trimming = StringTrimming.Word
			};
			int key = e.ColumnIndex;
			int index;
			// Only mapped columns get the bold label text; every other column keeps its default
			// header.
			if (columnWidths.TryGetValue(key, out index))
			{
				value = string.Format(ResourceStrings.GetString(20064), key, cellLabels[index]);
				handled = true;
			}
			if (handled)
			{
				e.Graphics.DrawString(value, new Font(e.Font, FontStyle.Bold), e.Cache.GetSolidBrush(e.ForeColor), e.Bounds, frontStringFormat);
				e.Handled = true;
			}
		}

		private void LoadCellColorMap()
		{
			// The collection initializer calls Add, so it throws if any two of the three column
			// indices are equal.
			var dictIndexColumns = new Dictionary<int, int>
			{
				{ document.ColsCode, 0 }, // Mã
				{ document.ColsBasedLength, 1 }, // Chiều dài (mm)
				{ document.ColsCount, 2 }, // Số lượng
			};

			columnWidths = dictIndexColumns;
		}

		private void OnOpenFileClicked(object sender, ItemClickEventArgs e)
		{
			using (var dialog = new OpenFileDialog())
			{
				dialog.Multiselect = false;
				dialog.Filter = ResourceStrings.GetString(20083);
				dialog.InitialDirectory = StringCache.Get(ResourceStrings.GetString(74766));
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					try
					{
						spreadsheet.LoadDocument(dialog.FileName);
						// An exception from LoadDocument skips this line, so the path is
						// remembered only after a successful load.
						StringCache.LoadFile(ResourceStrings.GetString(74766), dialog.FileName);
					}
					catch (System.Exception ex)
					{
						MessageBox.Show(string.Concat(LocalizeText(ResourceStrings.GetString(20250)), ex.Message), LocalizeText(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		private void OnExportClicked(object sender, ItemClickEventArgs e)
		{
			// Export only opens the print preview; nothing is written here.
			spreadsheet.ShowPrintPreview();
		}
	}
}
