/*
 * A modal pick list: each non-null item of BindingList becomes a row with a tick cell and its
 * ToString text, and rows matching CheckedItems start ticked. The caller sets the properties, then
 * shows the form; OnShown builds the rows from them. Ticks change only through the mouse, key and
 * link handlers, because the tree list is not editable. OK copies the ticked rows' items back into
 * the list that CheckedItems returns. Every handler reads and writes the tick through the same
 * field-name key that InitializeComponent gives the tick column, so that key must stay in step
 * across all of them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace App
{
    public sealed class TreeSelectionForm : XtraForm
    {
        private string _headertext = string.Empty;
        /// <summary>
        /// Starts as an empty list, so showing the form without setting BindingList gives an empty
        /// tree.
        /// </summary>
        private IList _bindinglist = new List<object>();
        /// <summary>
        /// The same instance for the form's whole life: the CheckedItems getter hands it out, so a
        /// reference taken before showing also sees the result written by btnOK_Click.
        /// </summary>
        private IList _selectedobjlist = new List<object>();
        private Func<object, object, bool> _comparefunc;

        public TreeSelectionForm()
        {
            InitializeComponent();

            this.DoubleBuffered = true;
            this.DialogResult = DialogResult.Cancel;

            base_InitializeComponent();
        }

        /// <summary>
        /// Must run after InitializeComponent, which creates these controls; it overwrites the
        /// designer texts with localized ones.
        /// </summary>
        protected void base_InitializeComponent()
        {
            this.btnOK.Text = _GetString(ResourceStrings.GetString(19062));
            this.btnCancel.Text = _GetString(ResourceStrings.GetString(19071));
            this.hyperlinkLabelControlm_chkbox.Text = _GetString(ResourceStrings.GetString(172220));
            this.hyperlinkLabelControlr_chkbox.Text = _GetString(ResourceStrings.GetString(172235));
        }

        /// <summary>
        /// Looks up the display text through CommFunc.GetString under Localizer.ResourceName.
        /// </summary>
        private static string _GetString(string original)
        {
            return CommFunc.GetString(Localizer.ResourceName, original);
        }

        /// <summary>
        /// Read only in OnShown, so a new value takes effect the next time the form is shown.
        /// </summary>
        public string HeaderText
        {
            get { return _headertext; }
            set
            {
                _headertext = value;
            }
        }

        public IList BindingList
        {
            get { return _bindinglist; }
            set { _bindinglist = value; }
        }

        public IList CheckedItems
        {
            get { return _selectedobjlist; }
            set
            {
                // Null is rejected; pass an empty list for no prior selection.
                if (value == null)
                {
                    throw new Exception(ResourceStrings.GetString(172714));
                }
                // Copies the entries into the form's own list rather than keeping the caller's
                // list, so btnOK_Click's Clear never empties the caller's collection.
                _selectedobjlist.Clear();
                foreach (object obj in value)
                {
                    _selectedobjlist.Add(obj);
                }
            }
        }

        /// <summary>
        /// Called for each (bound item, checked item) pair until one matches, so 100 bound items
        /// and 10 checked items can cost up to 1000 calls.
        /// </summary>
        public Func<object, object, bool> CompareFunc
        {
            get { return _comparefunc; }
            set
            {
                _comparefunc = value;
            }
        }

        /// <summary>
        /// Built in OnShown, not the constructor, so BindingList, CheckedItems, CompareFunc and
        /// HeaderText set after construction are used.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            this.treeListColumnNo.Caption = this.HeaderText;

            // Rows are rebuilt on every OnShown inside BeginUnboundLoad/EndUnboundLoad, so the
            // grid redraws once; the finally ends the load even if a comparison or ToString
            // throws.
            this.treeList1.BeginUnboundLoad();
            try
            {
                this.treeList1.ClearNodes();

                foreach (var obj in this.BindingList)
                {
                    // Null entries get no row, so they can never come back from CheckedItems after
                    // OK.
                    if (obj != null)
                    {
                        bool existval = false;
                        
                        foreach (var obj0 in this.CheckedItems)
                        {
                            // Without CompareFunc, matching falls back to object.Equals, so
                            // distinct instances that stand for the same item only appear ticked
                            // when a comparison is supplied. Arguments go in as (bound item,
                            // previously checked item).
                            if (this.CompareFunc != null ? this.CompareFunc(obj, obj0) : object.Equals(obj, obj0))
                            {
                                existval = true;
                                break;
                            }
                        }

                        // The first cell is the tick value and the second is the display text; Tag
                        // keeps the original object so OK returns the bound items, not the ones
                        // passed in.
                        TreeListNode node = this.treeList1.Nodes.Add(new object[] { existval, obj.ToString() });
                        node.Tag = obj;
                    }
                }
            }
            finally
            {
                this.treeList1.EndUnboundLoad();
            }
        }
        /// <summary>
        /// Ticks every row. BeginUpdate/EndUpdate redraw once, and the finally ends the update even
        /// if a SetValue throws. Enumerating Nodes reaches every row because OnShown adds all of
        /// them at the top level.
        /// </summary>
        private void hyperlinkLabelControlm_chkbox_Click(object sender, EventArgs e)
        {
            this.treeList1.BeginUpdate();
            try
            {
                IEnumerator enumerator = this.treeList1.Nodes.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ((TreeListNode)enumerator.Current).SetValue(ResourceStrings.GetString(171660), true);
                }
            }
            finally
            {
                this.treeList1.EndUpdate();
            }
        }

        /// <summary>
        /// Clears every row's tick, batched the same way as the tick-all handler.
        /// </summary>
        private void hyperlinkLabelControlr_chkbox_Click(object sender, EventArgs e)
        {
            this.treeList1.BeginUpdate();
            try
            {
                IEnumerator enumerator = this.treeList1.Nodes.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ((TreeListNode)enumerator.Current).SetValue(ResourceStrings.GetString(171660), false);
                }
            }
            finally
            {
                this.treeList1.EndUpdate();
            }
        }

        private void treeList1_KeyDown(object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;
            if (keyCode == Keys.Space)
            {
                // Acts on all selected rows, not only the focused one, so a multi-row selection
                // toggles together.
                TreeListSelection selection = this.treeList1.Selection;
                // Ticks all selected rows unless every one is already ticked, in which case it
                // clears them all. Example: two ticked and one clear gives three ticked; three
                // ticked gives three clear.
                bool flag = !selection.ToList().TrueForAll(delegate (TreeListNode tnd)
                {
                    // The cast assumes every row holds a bool here, which OnShown and the other
                    // handlers keep by only ever storing bools in this cell.
                    return (bool)tnd.GetValue(ResourceStrings.GetString(171660)) == true;
                });
                foreach (TreeListNode treeListNode in selection)
                {
                    // Rows already at the target value are skipped, so only rows that change get a
                    // SetValue.
                    if ((bool)treeListNode.GetValue(ResourceStrings.GetString(171660)) != flag)
                    {
                        treeListNode.SetValue(ResourceStrings.GetString(171660), flag);
                    }
                }
                // Stops the space key from reaching the tree list after the ticks have been
                // changed.
                e.SuppressKeyPress = true;
            }
        }

        private void treeList1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a plain left click flips a tick, so Ctrl or Shift clicks are left to change the
            // row selection.
            if (e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.None)
            {
                TreeListHitInfo hitInfo = this.treeList1.CalcHitInfo(new Point(e.X, e.Y));
                // The tick is drawn as the node icon, so only a hit on that icon flips the row.
                if (hitInfo != null && TreeListHelper.IsHitOnNodeIcon(hitInfo) && hitInfo.Node != null)
                {
                    // The tick is inverted for the hit row only; the selection is not consulted,
                    // unlike the space-key path.
                    bool flag = !(bool)hitInfo.Node.GetValue(ResourceStrings.GetString(171660));
                    hitInfo.Node.SetValue(ResourceStrings.GetString(171660), flag == true);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The list is rebuilt from the rows, so items that were checked but are absent from
            // BindingList are dropped.
            this._selectedobjlist.Clear();
            foreach (TreeListNode tnd in this.treeList1.Nodes)
            {
                // Tag holds the object from BindingList set in OnShown, so the result contains the
                // bound instances.
                object @object = tnd.Tag;
                // Unticked rows are skipped, so with no ticks CheckedItems ends up empty rather
                // than keeping its earlier contents.
                bool checkedvalue = (bool)tnd.GetValue(ResourceStrings.GetString(171660));
                if (checkedvalue)
                {
                    this._selectedobjlist.Add(@object);
                }
            }
            // Setting DialogResult closes a modal dialog; the constructor defaults it to Cancel so
            // closing any other way reports Cancel.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Releases the designer container's components before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private TreeList treeList1;
        /// <summary>
        /// Holds the tick cell; its FieldName is the key that every GetValue and SetValue call
        /// uses.
        /// </summary>
        private TreeListColumn treeListColumnIdx;
        /// <summary>
        /// Holds the display text; OnShown replaces its caption with HeaderText.
        /// </summary>
        private TreeListColumn treeListColumnNo;
        private HyperlinkLabelControl hyperlinkLabelControlr_chkbox;
        private HyperlinkLabelControl hyperlinkLabelControlm_chkbox;
        private IContainer components;
        /// <summary>
        /// Designer-style layout. The texts assigned here are replaced by base_InitializeComponent,
        /// except the column captions and the form title. btnCancel carries DialogResult.Cancel and
        /// is the CancelButton, so it and Escape close the dialog without touching CheckedItems.
        /// AcceptButton routes Enter to btnOK_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.treeList1 = new TreeList();
            this.treeListColumnIdx = new TreeListColumn();
            this.treeListColumnNo = new TreeListColumn();
            this.hyperlinkLabelControlr_chkbox = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.hyperlinkLabelControlm_chkbox = new DevExpress.XtraEditors.HyperlinkLabelControl();
            ((ISupportInitialize)(this.treeList1)).BeginInit();
            this.SuspendLayout();
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(153, 371);
            this.btnOK.Name = ResourceStrings.GetString(14969);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = ResourceStrings.GetString(19190);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new Point(248, 371);
            this.btnCancel.Name = ResourceStrings.GetString(19197);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = ResourceStrings.GetString(19222);
            this.treeList1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TreeListColumnCollection columns = this.treeList1.Columns;
            TreeListColumn[] columns2 = new TreeListColumn[]
            {
                this.treeListColumnIdx,
                this.treeListColumnNo
            };
            columns.AddRange(columns2);
            this.treeList1.Cursor = Cursors.Default;
            this.treeList1.Location = new Point(12, 12);
            this.treeList1.Name = ResourceStrings.GetString(171715);
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsCustomization.AllowColumnMoving = false;
            this.treeList1.OptionsCustomization.AllowFilter = false;
            this.treeList1.OptionsCustomization.AllowQuickHideColumns = false;
            this.treeList1.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.OptionsView.ShowRoot = false;
            this.treeList1.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.False;
            this.treeList1.OptionsView.ShowVertLines = false;
            this.treeList1.Size = new System.Drawing.Size(310, 353);
            this.treeList1.TabIndex = 2;
            this.treeList1.KeyDown += new KeyEventHandler(this.treeList1_KeyDown);
            this.treeList1.MouseDown += new MouseEventHandler(this.treeList1_MouseDown);
            this.treeListColumnIdx.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumnIdx.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnIdx.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumnIdx.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnIdx.Caption = ResourceStrings.GetString(14594);
            this.treeListColumnIdx.FieldName = ResourceStrings.GetString(171660);
            this.treeListColumnIdx.Name = ResourceStrings.GetString(171740);
            this.treeListColumnIdx.OptionsColumn.AllowEdit = false;
            this.treeListColumnIdx.OptionsColumn.AllowMove = false;
            this.treeListColumnIdx.OptionsColumn.AllowSize = false;
            this.treeListColumnIdx.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean;
            this.treeListColumnIdx.Visible = true;
            this.treeListColumnIdx.VisibleIndex = 0;
            this.treeListColumnIdx.Width = 80;
            this.treeListColumnNo.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumnNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnNo.Caption = ResourceStrings.GetString(59211);
            this.treeListColumnNo.FieldName = ResourceStrings.GetString(171798);
            this.treeListColumnNo.Name = ResourceStrings.GetString(171815);
            this.treeListColumnNo.OptionsColumn.AllowEdit = false;
            this.treeListColumnNo.OptionsColumn.AllowMove = false;
            this.treeListColumnNo.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.treeListColumnNo.Visible = true;
            this.treeListColumnNo.VisibleIndex = 1;
            this.treeListColumnNo.Width = 222;
            this.hyperlinkLabelControlr_chkbox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.hyperlinkLabelControlr_chkbox.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(55927), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 136);
            this.hyperlinkLabelControlr_chkbox.Appearance.Options.UseFont = true;
            this.hyperlinkLabelControlr_chkbox.Location = new Point(12, 371);
            this.hyperlinkLabelControlr_chkbox.Name = ResourceStrings.GetString(172252);
            this.hyperlinkLabelControlr_chkbox.Size = new Size(48, 23);
            this.hyperlinkLabelControlr_chkbox.TabIndex = 7;
            this.hyperlinkLabelControlr_chkbox.Text = ResourceStrings.GetString(172311);
            this.hyperlinkLabelControlr_chkbox.Click += new EventHandler(this.hyperlinkLabelControlr_chkbox_Click);
            this.hyperlinkLabelControlm_chkbox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.hyperlinkLabelControlm_chkbox.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(55927), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 136);
            this.hyperlinkLabelControlm_chkbox.Appearance.Options.UseFont = true;
            this.hyperlinkLabelControlm_chkbox.Location = new Point(64, 371);
            this.hyperlinkLabelControlm_chkbox.Name = ResourceStrings.GetString(172326);
            this.hyperlinkLabelControlm_chkbox.Size = new Size(37, 23);
            this.hyperlinkLabelControlm_chkbox.TabIndex = 6;
            this.hyperlinkLabelControlm_chkbox.Text = ResourceStrings.GetString(172383);
            this.hyperlinkLabelControlm_chkbox.Click += new EventHandler(this.hyperlinkLabelControlm_chkbox_Click);
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(334, 406);
            this.Controls.Add(this.hyperlinkLabelControlr_chkbox);
            this.Controls.Add(this.hyperlinkLabelControlm_chkbox);
            this.Controls.Add(this.treeList1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(350, 445);
            this.Name = ResourceStrings.GetString(15083);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ResourceStrings.GetString(74196);
            ((ISupportInitialize)(this.treeList1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
