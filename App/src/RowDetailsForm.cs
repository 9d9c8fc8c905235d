/*
 * Lets the user edit one report categorizer: its name, a condition, an expression, and two lists
 * of indexed column expressions, one for details and one for columns. The constructor builds the
 * controls and sets localized captions. OnShown copies the assigned categorizer into the editors
 * and fills both trees, tagging each node with a ReportColumn. Double-clicking a node or using the
 * edit buttons opens the shared expression editor; the tool tip controller reads hover text from
 * node tags. OkButton_Click validates the fields, converts the editor text back, rebuilds both
 * item lists from the tree nodes in display order and closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DimensionX.Entity.Report;


namespace App
{

	public sealed partial class RowDetailsForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Object being edited; OnShown reads it and OkButton_Click writes it, so it must be
		/// assigned before the form is shown.
		/// </summary>
		private ReportCategorizer theCategorizer;
		/// <summary>
		/// Chooses the window caption in OnShown: the add-new text when true, the edit text
		/// otherwise.
		/// </summary>
		private bool isAddNew;
		/// <summary>
		/// Container for components created with it (image collection, tool tip controller),
		/// released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton btnEditCondition;
		private DevExpress.XtraEditors.TextEdit txtName;
		private DevExpress.XtraEditors.LabelControl lblCondition;
		private DevExpress.XtraEditors.LabelControl lblName;
		private DevExpress.XtraEditors.MemoEdit memoCondition;
		private DevExpress.XtraEditors.ButtonEdit editExpression;
		private DevExpress.XtraTreeList.TreeList treeColumns;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colColumnName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colColumnExpression;
		private DevExpress.XtraEditors.SimpleButton btnClose;
		private DevExpress.XtraEditors.SimpleButton btnOk;
		private DevExpress.XtraEditors.GroupControl grpColumns;
		private DevExpress.XtraEditors.SimpleButton btnColumnAdd;
		private DevExpress.XtraEditors.SimpleButton btnColumnRemove;
		private DevExpress.XtraEditors.SimpleButton btnColumnEdit;
		private DevExpress.XtraEditors.LabelControl lblExpression;
		private DevExpress.Utils.ImageCollection imageCollection;
		private DevExpress.XtraEditors.GroupControl grpDetails;
		private DevExpress.XtraTreeList.TreeList treeDetails;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colDetailName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colDetailExpression;
		private DevExpress.XtraEditors.SimpleButton btnDetailAdd;
		private DevExpress.XtraEditors.SimpleButton btnDetailRemove;
		private DevExpress.XtraEditors.SimpleButton btnDetailEdit;
		private DevExpress.Utils.ToolTipController toolTipController;

		public RowDetailsForm()
		{
			// Designer setup must come first, because BindControls writes to the controls it
			// creates.
			this.InitializeComponent();
			this.Icon = Properties.Resources.AppIcon;
			// Replaces the designer's captions with localized text.
			this.BindControls();
		}

		public ReportCategorizer TheCategorizer { get => this.theCategorizer; set => this.theCategorizer = value; }
		public bool IsAddNew { get => this.isAddNew; set => this.isAddNew = value; }

		protected void BindControls()
		{
			// Each caption is a resource string passed through Localize; the Edit, Remove and Add
			// captions below are shared by the column and detail groups.
			this.lblName.Text = Localize(ResourceStrings.GetString(10013));
			this.lblCondition.Text = Localize(ResourceStrings.GetString(64831));
			this.grpDetails.Text = Localize(ResourceStrings.GetString(64864));
			this.grpColumns.Text = Localize(ResourceStrings.GetString(64897));
			this.lblExpression.Text = Localize(ResourceStrings.GetString(64944));
			this.colDetailName.Caption = Localize(ResourceStrings.GetString(61529));
			this.colDetailExpression.Caption = Localize(ResourceStrings.GetString(64979));
			this.colColumnName.Caption = Localize(ResourceStrings.GetString(64994));
			this.colColumnExpression.Caption = Localize(ResourceStrings.GetString(64979));
			this.btnColumnEdit.Text = this.btnDetailEdit.Text = Localize(ResourceStrings.GetString(65025));
			this.btnColumnRemove.Text = this.btnDetailRemove.Text = Localize(ResourceStrings.GetString(65032));
			this.btnColumnAdd.Text = this.btnDetailAdd.Text = Localize(ResourceStrings.GetString(65045));
			this.btnOk.Text = Localize(ResourceStrings.GetString(47543));
			this.btnClose.Text = Localize(ResourceStrings.GetString(19071));
		}

		/// <summary>
		/// Translates a caption key through the captions table of Localizer.
		/// </summary>
		private static string Localize(string key) => Localizer.Translate(Localizer.Captions, key);

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Runs on first display rather than in the constructor, because the caller sets
			// TheCategorizer and IsAddNew after construction.
			this.Text = this.IsAddNew ? Localize(ResourceStrings.GetString(65085))
				: Localize(ResourceStrings.GetString(65054));
			this.txtName.Text = this.TheCategorizer.Name;
			// Stored text is converted with the false flag for display; OkButton_Click converts it
			// back with true before saving.
			this.memoCondition.Text = ConditionEvaluator.Convert(Localizer.Expressions, this.TheCategorizer.Condition, typeof(RptRowDetails), false);
			this.editExpression.Text = ConditionEvaluator.Convert(Localizer.Expressions, this.TheCategorizer.Expression, typeof(RptRowDetails), false);
			// Each pair becomes one node showing the column's display name and its expression,
			// with the ReportColumn kept in Tag for editing, tool tips and saving.
			foreach (KeyValuePair<int, string> pair in this.TheCategorizer.DetailItems)
			{
				int index = pair.Key;
				string expression = pair.Value;
				ReportColumn column = new ReportColumn(index, expression);
				TreeListNodes nodes = this.treeDetails.Nodes;
				nodes.Add(new object[] { column.GetDisplayName(), expression
}).Tag = column;
			}

			foreach (KeyValuePair<int, string> pair in this.TheCategorizer.ColumnItems)
			{
				int index = pair.Key;
				string expression = pair.Value;
				ReportColumn column = new ReportColumn(index, expression);
				TreeListNodes nodes = this.treeColumns.Nodes;
				nodes.Add(new object[] { column.GetDisplayName(), expression
}).Tag = column;
			}

		}

		private void EditConditionButton_Click(object sender, EventArgs e)
		{
			string text = this.memoCondition.Text;
			// EditExpression returns false when the user cancels, which leaves the memo unchanged.
			if (TreeListForm3.EditExpression(ref text))
			{
				// An empty result is rejected with a warning, and the previous condition stays in
				// place.
				if (string.IsNullOrEmpty(text))
				{
					XtraMessageBox.Show(Localize(ResourceStrings.GetString(65126)),
						Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Warning);

					return;
				}

				this.memoCondition.Text = text;
			}

		}

		private void ExpressionEdit_ButtonClick(object sender,
			DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			string text = this.editExpression.Text;
			// Same flow as the condition button: a cancelled edit changes nothing and an empty
			// result shows a warning.
			if (TreeListForm3.EditExpression(ref text))
			{
				if (string.IsNullOrEmpty(text))
				{
					XtraMessageBox.Show(Localize(ResourceStrings.GetString(65126)),
						Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Warning);

					return;
				}

				this.editExpression.Text = text;
			}

		}

		private void ToolTipController_GetActiveObjectInfo(object sender,
			DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			// Only the two tree lists use this controller; hovering anything else leaves e.Info
			// unset, so no tool tip appears.
			if (!(e.SelectedControl is DevExpress.XtraTreeList.TreeList))

				return;
			DevExpress.XtraTreeList.TreeListHitInfo hitInfo =
				((DevExpress.XtraTreeList.TreeList)e.SelectedControl).CalcHitInfo(e.ControlMousePosition);
			if (hitInfo.Node != null)
			{
				string title = "";
				string text = "";
				string header = "";
				// Tool tip text comes from a node tag that implements IDescribable; other tags
				// leave all three strings empty.
				if (hitInfo.Node.Tag is IDescribable)
				{
					title = (hitInfo.Node.Tag as IDescribable).GetLabel();
					text = (hitInfo.Node.Tag as IDescribable).GetDetailText();
					header = (hitInfo.Node.Tag as IDescribable).GetHeaderText();
				}

				// A tip is shown only when the label, detail text and header are all non-empty; a
				// single empty part suppresses it.
				if (string.IsNullOrEmpty(title) || string.IsNullOrEmpty(text) || string.IsNullOrEmpty(header))
				{
					return;
				}

				// Builds a super tip: the label as title, a separator, then the detail text, with
				// the header as the plain tip text.
				DevExpress.Utils.ToolTipControlInfo info = new DevExpress.Utils.ToolTipControlInfo();
				DevExpress.Utils.SuperToolTip superTip = new DevExpress.Utils.SuperToolTip();
				DevExpress.Utils.ToolTipItem textItem = new DevExpress.Utils.ToolTipItem();
				textItem.Text = text;
				DevExpress.Utils.ToolTipItem item = textItem;
				superTip.Items.AddTitle(title);
				superTip.Items.AddSeparator();
				superTip.Items.Add(item);
				info.SuperTip = superTip;
				info.Text = header;
				e.Info = info;
			}

		}

		private void Tree_DoubleClick(object sender, EventArgs e)
		{
			// Both trees share this handler; the sender identifies which tree was clicked.
			DevExpress.XtraTreeList.TreeList tree = sender as DevExpress.XtraTreeList.TreeList;
			// Control.MousePosition is in screen coordinates, so it is mapped to the tree's client
			// area before hit testing.
			DevExpress.XtraTreeList.TreeListHitInfo hitInfo = tree.CalcHitInfo(tree.PointToClient(Control.MousePosition));
			if (hitInfo.Node != null)
			{
				// Only nodes tagged with a ReportColumn can be edited; clicks on empty space or on
				// other tags are ignored.
				if (hitInfo.Node.Tag is ReportColumn)
				{
					this.EditNode(tree, hitInfo.Node);
				}

			}

		}

		private void EditNode(DevExpress.XtraTreeList.TreeList tree,
			DevExpress.XtraTreeList.Nodes.TreeListNode node)
		{
			var column = node.Tag as ReportColumn;
			int index = column.ColsIndex;
			string expression = column.Expression;
			// The stored expression is converted to display form for the editor, and the index is
			// saved so the replacement keeps the same key.
			expression = ConditionEvaluator.Convert(Localizer.Expressions, expression, typeof(RptRowDetails), false);
			if (TreeListForm3.EditExpression(ref expression))
			{
				if (string.IsNullOrEmpty(expression))
				{
					XtraMessageBox.Show(Localize(ResourceStrings.GetString(65126)),
						Localize(ResourceStrings.GetString(11312)), MessageBoxButtons.OK, MessageBoxIcon.Warning);

					return;
				}

				// A new ReportColumn replaces the tag, storing the edited text converted back with
				// the true flag; the column index is kept.
				node.Tag = new ReportColumn(index,
					ConditionEvaluator.Convert(Localizer.Expressions, expression, typeof(RptRowDetails), true));
			}

		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			// Only the name is trimmed, so a name made only of spaces counts as empty and is
			// rejected.
			string name = this.txtName.Text.Trim();
			string condition = this.memoCondition.Text;
			string expression = this.editExpression.Text;
			// Each failed check shows a warning and returns before DialogResult is set, so the
			// dialog stays open and the categorizer is unchanged.
			if (string.IsNullOrEmpty(name))
			{
				XtraMessageBox.Show(Localize(ResourceStrings.GetString(65249)), Localize(ResourceStrings.GetString(11312)),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);

				return;
			}

			if (string.IsNullOrEmpty(condition))
			{
				XtraMessageBox.Show(Localize(ResourceStrings.GetString(65302)), Localize(ResourceStrings.GetString(11312)),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);

				return;
			}

			if (string.IsNullOrEmpty(expression))
			{
				XtraMessageBox.Show(Localize(ResourceStrings.GetString(65367)), Localize(ResourceStrings.GetString(11312)),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);

				return;
			}

			// Writing starts only after all three checks pass, so the categorizer is never left
			// partly updated.
			this.TheCategorizer.Name = name;
			this.TheCategorizer.Condition = ConditionEvaluator.Convert(Localizer.Expressions, condition, typeof(RptRowDetails), true);
			this.TheCategorizer.Expression = ConditionEvaluator.Convert(Localizer.Expressions, expression, typeof(RptRowDetails), true);
			// Both lists are cleared and rebuilt from the tree nodes, so the saved order and
			// contents match the trees.
			this.TheCategorizer.DetailItems.Clear();
			foreach (TreeListNode node in this.treeDetails.Nodes)
			{
				var column = node.Tag as ReportColumn;
				this.TheCategorizer.DetailItems.Add(column.ColsIndex, column.Expression);
			}

			this.TheCategorizer.ColumnItems.Clear();
			foreach (TreeListNode node in this.treeColumns.Nodes)
			{
				var column = node.Tag as ReportColumn;
				this.TheCategorizer.ColumnItems.Add(column.ColsIndex, column.Expression);
			}

			// Setting DialogResult closes a modal dialog and returns OK to the caller; the close
			// button returns Cancel through its own DialogResult.
			this.DialogResult = DialogResult.OK;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// components is null only if InitializeComponent did not run to its first line.
				if (this.components != null)
				{
					this.components.Dispose();
				}

			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(RowDetailsForm));
			this.btnEditCondition = new DevExpress.XtraEditors.SimpleButton();
			this.txtName = new DevExpress.XtraEditors.TextEdit();
			this.lblCondition = new DevExpress.XtraEditors.LabelControl();
			this.lblName = new DevExpress.XtraEditors.LabelControl();
			this.memoCondition = new DevExpress.XtraEditors.MemoEdit();
			this.editExpression = new DevExpress.XtraEditors.ButtonEdit();
			this.treeColumns = new DevExpress.XtraTreeList.TreeList();
			this.colColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colColumnExpression = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
			this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
			this.btnClose = new DevExpress.XtraEditors.SimpleButton();
			this.btnOk = new DevExpress.XtraEditors.SimpleButton();
			this.grpColumns = new DevExpress.XtraEditors.GroupControl();
			this.btnColumnAdd = new DevExpress.XtraEditors.SimpleButton();
			this.btnColumnRemove = new DevExpress.XtraEditors.SimpleButton();
			this.btnColumnEdit = new DevExpress.XtraEditors.SimpleButton();
			this.lblExpression = new DevExpress.XtraEditors.LabelControl();
			this.grpDetails = new DevExpress.XtraEditors.GroupControl();
			this.treeDetails = new DevExpress.XtraTreeList.TreeList();
			this.colDetailName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colDetailExpression = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.btnDetailAdd = new DevExpress.XtraEditors.SimpleButton();
			this.btnDetailRemove = new DevExpress.XtraEditors.SimpleButton();
			this.btnDetailEdit = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoCondition.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editExpression.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.treeColumns)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpColumns)).BeginInit();
			this.grpColumns.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpDetails)).BeginInit();
			this.grpDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeDetails)).BeginInit();
			this.SuspendLayout();

			//
			// btnEditCondition
			//
			this.btnEditCondition.Location = new System.Drawing.Point(360, 8);
			this.btnEditCondition.Name = ResourceStrings.GetString(65450);
			this.btnEditCondition.Size = new System.Drawing.Size(56, 20);
			this.btnEditCondition.TabIndex = 4;
			this.btnEditCondition.Text = ResourceStrings.GetString(15165);
			this.btnEditCondition.Click += new EventHandler(this.EditConditionButton_Click);
			//
			// txtName
			//
			this.txtName.Location = new System.Drawing.Point(116, 9);
			this.txtName.Name = ResourceStrings.GetString(60861);
			this.txtName.Properties.Appearance.Options.UseTextOptions = true;
			this.txtName.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.txtName.Size = new System.Drawing.Size(352, 20);
			this.txtName.TabIndex = 1;
			//
			// lblCondition
			//
			this.lblCondition.Location = new System.Drawing.Point(384, 36);
			this.lblCondition.Name = ResourceStrings.GetString(65491);
			this.lblCondition.Size = new System.Drawing.Size(330, 14);
			this.lblCondition.TabIndex = 2;
			this.lblCondition.Text = ResourceStrings.GetString(65548);
			//
			// lblName
			//
			this.lblName.Location = new System.Drawing.Point(0, 12);
			this.lblName.Name = ResourceStrings.GetString(65585);
			this.lblName.Size = new System.Drawing.Size(110, 14);
			this.lblName.TabIndex = 0;
			this.lblName.Text = ResourceStrings.GetString(65618);
			//
			// memoCondition
			//
			this.memoCondition.Location = new System.Drawing.Point(116, 33);
			this.memoCondition.Name = ResourceStrings.GetString(65625);
			this.memoCondition.Properties.ReadOnly = true;
			this.memoCondition.Size = new System.Drawing.Size(236, 20);
			this.memoCondition.TabIndex = 3;
			//
			// editExpression
			//
			this.editExpression.Location = new System.Drawing.Point(116, 57);
			this.editExpression.Name = ResourceStrings.GetString(65660);
			this.editExpression.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
new DevExpress.XtraEditors.Controls.EditorButton()
});
			this.editExpression.Properties.ReadOnly = true;
			this.editExpression.Size = new System.Drawing.Size(500, 20);
			this.editExpression.TabIndex = 2;
			this.editExpression.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(
				this.ExpressionEdit_ButtonClick);
			//
			// treeColumns
			//
			this.treeColumns.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.colColumnName,
			this.colColumnExpression});
			this.treeColumns.Cursor = System.Windows.Forms.Cursors.Default;
			this.treeColumns.Location = new System.Drawing.Point(12, 20);
			this.treeColumns.Name = ResourceStrings.GetString(65691);
			this.treeColumns.OptionsBehavior.Editable = false;
			this.treeColumns.OptionsCustomization.AllowColumnMoving = false;
			this.treeColumns.OptionsCustomization.AllowQuickHideColumns = false;
			this.treeColumns.OptionsCustomization.AllowSort = false;
			this.treeColumns.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
			this.treeColumns.OptionsView.ShowHorzLines = false;
			this.treeColumns.OptionsView.ShowIndicator = false;
			this.treeColumns.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.False;
			this.treeColumns.OptionsView.ShowVertLines = false;
			this.treeColumns.StateImageList = this.imageCollection;
			this.treeColumns.Size = new System.Drawing.Size(572, 105);
			this.treeColumns.TabIndex = 0;
			this.treeColumns.ToolTipController = this.toolTipController;
			this.treeColumns.DoubleClick += new System.EventHandler(this.Tree_DoubleClick);
			//
			// colColumnName
			//
			this.colColumnName.AppearanceCell.Options.UseTextOptions = true;
			this.colColumnName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.colColumnName.AppearanceHeader.Options.UseTextOptions = true;
			this.colColumnName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colColumnName.Caption = ResourceStrings.GetString(65732);
			this.colColumnName.FieldName = ResourceStrings.GetString(65209);
			this.colColumnName.Name = ResourceStrings.GetString(65763);
			this.colColumnName.OptionsColumn.AllowEdit = false;
			this.colColumnName.OptionsColumn.ReadOnly = true;
			this.colColumnName.Visible = true;
			this.colColumnName.VisibleIndex = 0;
			this.colColumnName.Width = 540;
			//
			// colColumnExpression
			//
			this.colColumnExpression.AppearanceCell.Options.UseTextOptions = true;
			this.colColumnExpression.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.colColumnExpression.AppearanceHeader.Options.UseTextOptions = true;
			this.colColumnExpression.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colColumnExpression.Caption = ResourceStrings.GetString(65820);
			this.colColumnExpression.FieldName = ResourceStrings.GetString(65839);
			this.colColumnExpression.Name = ResourceStrings.GetString(65866);
			this.colColumnExpression.OptionsColumn.AllowEdit = false;
			this.colColumnExpression.OptionsColumn.ReadOnly = true;
			this.colColumnExpression.Width = 100;
			//
			// imageCollection
			//
			this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(ResourceStrings.GetString(65929))));
			this.imageCollection.Images.SetKeyName(0, ResourceStrings.GetString(66004));
			//
			// toolTipController
			//
			this.toolTipController.AutoPopDelay = 10000;
			this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(
				this.ToolTipController_GetActiveObjectInfo);
			//
			// btnClose
			//
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)
				(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.ImageOptions.SvgImage = Properties.Resources.Close;
			this.btnClose.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnClose.Location = new System.Drawing.Point(218, 284);
			this.btnClose.Name = ResourceStrings.GetString(19197);
			this.btnClose.Size = new System.Drawing.Size(76, 26);
			this.btnClose.TabIndex = 8;
			this.btnClose.Text = ResourceStrings.GetString(19222);
			//
			// btnOk
			//
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)
				(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnOk.ImageOptions.SvgImage = Properties.Resources.Save;
			this.btnOk.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnOk.Location = new System.Drawing.Point(480, 8);
			this.btnOk.Name = ResourceStrings.GetString(52048);
			this.btnOk.Size = new System.Drawing.Size(32, 32);
			this.btnOk.TabIndex = 7;
			this.btnOk.Text = ResourceStrings.GetString(47543);
			this.btnOk.Click += new EventHandler(this.OkButton_Click);
			//
			// grpColumns
			//
			this.grpColumns.Controls.Add(this.treeColumns);
			this.grpColumns.Controls.Add(this.btnColumnAdd);
			this.grpColumns.Controls.Add(this.btnColumnRemove);
			this.grpColumns.Controls.Add(this.btnColumnEdit);
			this.grpColumns.Location = new System.Drawing.Point(8, 80);
			this.grpColumns.Name = ResourceStrings.GetString(66017);
			this.grpColumns.Size = new System.Drawing.Size(588, 132);
			this.grpColumns.TabIndex = 5;
			this.grpColumns.Text = ResourceStrings.GetString(66070);
			//
			// btnColumnAdd
			//
			this.btnColumnAdd.ImageOptions.SvgImage = Properties.Resources.Add;
			this.btnColumnAdd.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnColumnAdd.Location = new System.Drawing.Point(12, 128);
			this.btnColumnAdd.Name = ResourceStrings.GetString(66137);
			this.btnColumnAdd.Size = new System.Drawing.Size(76, 26);
			this.btnColumnAdd.TabIndex = 1;
			this.btnColumnAdd.Text = ResourceStrings.GetString(14234);
			this.btnColumnAdd.Click += new EventHandler(this.AddButton_Click);
			//
			// btnColumnRemove
			//
			this.btnColumnRemove.ImageOptions.SvgImage = Properties.Resources.Close;
			this.btnColumnRemove.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnColumnRemove.Location = new System.Drawing.Point(116, 128);
			this.btnColumnRemove.Name = ResourceStrings.GetString(66166);
			this.btnColumnRemove.Size = new System.Drawing.Size(76, 26);
			this.btnColumnRemove.TabIndex = 2;
			this.btnColumnRemove.Text = ResourceStrings.GetString(66199);
			this.btnColumnRemove.Click += new EventHandler(this.RemoveButton_Click);
			//
			// btnColumnEdit
			//
			this.btnColumnEdit.ImageOptions.SvgImage = Properties.Resources.Edit;
			this.btnColumnEdit.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnColumnEdit.Location = new System.Drawing.Point(484, 128);
			this.btnColumnEdit.Name = ResourceStrings.GetString(66206);
			this.btnColumnEdit.Size = new System.Drawing.Size(76, 26);
			this.btnColumnEdit.TabIndex = 3;
			this.btnColumnEdit.Text = ResourceStrings.GetString(66233);
			this.btnColumnEdit.Click += new EventHandler(this.EditButton_Click);
			//
			// lblExpression
			//
			this.lblExpression.Location = new System.Drawing.Point(12, 80);
			this.lblExpression.Name = ResourceStrings.GetString(66242);
			this.lblExpression.Size = new System.Drawing.Size(344, 14);
			this.lblExpression.TabIndex = 1;
			this.lblExpression.Text = ResourceStrings.GetString(66301);
			//
			// grpDetails
			//
			this.grpDetails.Controls.Add(this.treeDetails);
			this.grpDetails.Controls.Add(this.btnDetailAdd);
			this.grpDetails.Controls.Add(this.btnDetailRemove);
			this.grpDetails.Controls.Add(this.btnDetailEdit);
			this.grpDetails.Controls.Add(this.editExpression);
			this.grpDetails.Controls.Add(this.lblExpression);
			this.grpDetails.Location = new System.Drawing.Point(8, 216);
			this.grpDetails.Name = ResourceStrings.GetString(66412);
			this.grpDetails.Size = new System.Drawing.Size(588, 116);
			this.grpDetails.TabIndex = 6;
			this.grpDetails.Text = ResourceStrings.GetString(66457);
			//
			// treeDetails
			//
			this.treeDetails.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.colDetailName,
			this.colDetailExpression});
			this.treeDetails.Cursor = System.Windows.Forms.Cursors.Default;
			this.treeDetails.Location = new System.Drawing.Point(12, 20);
			this.treeDetails.Name = ResourceStrings.GetString(66504);
			this.treeDetails.OptionsBehavior.Editable = false;
			this.treeDetails.OptionsCustomization.AllowColumnMoving = false;
			this.treeDetails.OptionsCustomization.AllowQuickHideColumns = false;
			this.treeDetails.OptionsCustomization.AllowSort = false;
			this.treeDetails.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
			this.treeDetails.OptionsView.ShowHorzLines = false;
			this.treeDetails.OptionsView.ShowIndicator = false;
			this.treeDetails.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.False;
			this.treeDetails.OptionsView.ShowVertLines = false;
			this.treeDetails.StateImageList = this.imageCollection;
			this.treeDetails.Size = new System.Drawing.Size(572, 88);
			this.treeDetails.TabIndex = 0;
			this.treeDetails.ToolTipController = this.toolTipController;
			this.treeDetails.DoubleClick += new System.EventHandler(this.Tree_DoubleClick);
			//
			// colDetailName
			//
			this.colDetailName.AppearanceCell.Options.UseTextOptions = true;
			this.colDetailName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.colDetailName.AppearanceHeader.Options.UseTextOptions = true;
			this.colDetailName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colDetailName.Caption = ResourceStrings.GetString(66543);
			this.colDetailName.FieldName = ResourceStrings.GetString(65209);
			this.colDetailName.Name = ResourceStrings.GetString(66576);
			this.colDetailName.OptionsColumn.AllowEdit = false;
			this.colDetailName.OptionsColumn.ReadOnly = true;
			this.colDetailName.Visible = true;
			this.colDetailName.VisibleIndex = 0;
			this.colDetailName.Width = 540;
			//
			// colDetailExpression
			//
			this.colDetailExpression.AppearanceCell.Options.UseTextOptions = true;
			this.colDetailExpression.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.colDetailExpression.AppearanceHeader.Options.UseTextOptions = true;
			this.colDetailExpression.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colDetailExpression.Caption = ResourceStrings.GetString(65820);
			this.colDetailExpression.FieldName = ResourceStrings.GetString(65839);
			this.colDetailExpression.Name = ResourceStrings.GetString(66635);
			this.colDetailExpression.OptionsColumn.AllowEdit = false;
			this.colDetailExpression.OptionsColumn.ReadOnly = true;
			this.colDetailExpression.Width = 100;
			//
			// btnDetailAdd
			//
			this.btnDetailAdd.ImageOptions.SvgImage = Properties.Resources.Add;
			this.btnDetailAdd.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnDetailAdd.Location = new System.Drawing.Point(520, 178);
			this.btnDetailAdd.Name = ResourceStrings.GetString(66700);
			this.btnDetailAdd.Size = new System.Drawing.Size(76, 26);
			this.btnDetailAdd.TabIndex = 3;
			this.btnDetailAdd.Tag = ResourceStrings.GetString(65169);
			this.btnDetailAdd.Text = ResourceStrings.GetString(14234);
			this.btnDetailAdd.Click += new EventHandler(this.AddButton_Click);
			//
			// btnDetailRemove
			//
			this.btnDetailRemove.ImageOptions.SvgImage = Properties.Resources.Close;
			this.btnDetailRemove.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnDetailRemove.Location = new System.Drawing.Point(84, 340);
			this.btnDetailRemove.Name = ResourceStrings.GetString(66743);
			this.btnDetailRemove.Size = new System.Drawing.Size(76, 26);
			this.btnDetailRemove.TabIndex = 4;
			this.btnDetailRemove.Tag = ResourceStrings.GetString(65169);
			this.btnDetailRemove.Text = ResourceStrings.GetString(66199);
			this.btnDetailRemove.Click += new EventHandler(this.RemoveButton_Click);
			//
			// btnDetailEdit
			//
			this.btnDetailEdit.ImageOptions.SvgImage = Properties.Resources.Edit;
			this.btnDetailEdit.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.btnDetailEdit.Location = new System.Drawing.Point(12, 172);
			this.btnDetailEdit.Name = ResourceStrings.GetString(66790);
			this.btnDetailEdit.Size = new System.Drawing.Size(76, 26);
			this.btnDetailEdit.TabIndex = 5;
			this.btnDetailEdit.Tag = ResourceStrings.GetString(65169);
			this.btnDetailEdit.Text = ResourceStrings.GetString(66233);
			this.btnDetailEdit.Click += new EventHandler(this.EditButton_Click);
			//
			// RowDetailsForm
			//
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(600, 347);
			this.Controls.Add(this.grpDetails);
			this.Controls.Add(this.grpColumns);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnEditCondition);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblCondition);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.memoCondition);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = ResourceStrings.GetString(15083);
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = ResourceStrings.GetString(66831);
			((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoCondition.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editExpression.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.treeColumns)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpColumns)).EndInit();
			this.grpColumns.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grpDetails)).EndInit();
			this.grpDetails.ResumeLayout(false);
			this.grpDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeDetails)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}

}
