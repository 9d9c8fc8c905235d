namespace App {
	using System;
	using System.Collections.Generic;
	using System.IO;
	using Newtonsoft.Json;
	
	using DevExpress.XtraTreeList.Nodes;
	using DevExpress.XtraEditors;
	using DevExpress.XtraBars.Ribbon;
	using DevExpress.XtraSpreadsheet;
	
	public sealed partial class MainForm2 : RibbonForm {
		private FileSystemWatcher fileWatcher = new FileSystemWatcher();
		private String currentCellText = "";
		
		/// <summary>
		/// Designer initialization runs first, then the toolbar setup and then the ribbon item
		/// build, each on this form's instance.
		/// </summary>
		public MainForm2() {
			this.InitializeComponent();
			this.InitializeToolbars();
			this.BuildRibbonItems();
		}
		
		public Localizer Presenter {
			get {return InstanceHolder007.GetInstance();}
		}
		
		/* Список открытых страниц
		 */
		public List<SpreadsheetControl> OpenSpreadsheets {
			// The open-page list, the active sheet and the active editor are all read from
			// clipboardState on each access rather than stored on the form.
			get {return this.clipboardState.Spreadsheets;}
		}
		
		public RecordItem ActiveSheet {
			get {return this.clipboardState.CurrentSheetInfo;}
		}
		
		public TreeNodeData ActiveEditor {
			get {return this.clipboardState.CurrentRangeInfo;}
		}
		
		/// <summary>
		/// Reads the focused node of pageTree and returns its data only if it is a DocumentSession;
		/// with no focused node or data of another type the result is null.
		/// </summary>
		public DocumentSession CurrentDocument {
			get {
				
				TreeListNode node = Holder143.GetFocusedNode(this.pageTree);
				if (node != null) {
					return InstanceHolder032.GetNodeData(node) as DocumentSession;
				}
				return null;
			}
		}
		
		public RecordItem SelectedSheetNode {
			get {
				TreeListNode node = Holder143.GetFocusedNode(this.pageTree);
				if (node != null) {
					return InstanceHolder032.GetNodeData(node) as RecordItem;
				}
				return null;
			}
		}
		
		public TreeNodeData SelectedFolderNode {
			get {
				TreeListNode node = Holder143.GetFocusedNode(this.pageTree);
				if (node != null) {
					return InstanceHolder032.GetNodeData(node) as TreeNodeData;
				}
				return null;
			}
		}
		
		/// <summary>
		/// With temp true the tree selection is also sent a null target and the returned number is
		/// ignored; the clipboard-state path is cleared in both cases.
		/// </summary>
		public void ResetSelection(bool temp = true) {
			if (temp) {
				System.Int32 resultSelect = NodeSelector.Select(this.pageTree, null);
			}
			// The cast gives the null argument the type RecordItem for the SelectPath call.
			this.clipboardState.SelectPath((RecordItem)null);
		}
		/*****************************************************************
		 * Свойства основной формы
		 *****************************/
		private Boolean IsDefaultTabSelected {
			// The object casts make this a reference comparison, so it is true only when the
			// selected page is the very dataTab instance.
			get { return (object)SingletonHolder0023.GetSelectedPage(this.detailTabs) == (object)this.dataTab; }
		}
	}
}
