/*
 * Shows a caller-supplied list as a flat tree of check boxes and text, and lets the user add,
 * edit, delete and reorder its items before accepting. The caller sets the Enable flags, texts,
 * BindingList and ObjectToString before showing the form: OnLoad reads the flags and the note, and
 * OnShown builds the tree from BindingList. Add, edit and details actions only raise events, while
 * delete works on BindingList itself unless Deleting has a subscriber. Reordering changes only the
 * tree, and the new order is written back into BindingList only when the OK handler runs.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using SystemCommunicator.Resource.Resources;

namespace App
{
    using System.Collections.Generic;
    using System.Collections;

    /// <summary>
    /// Форма для удаления/добавления элементов списка
    /// </summary>
    public sealed partial class TreeListEditorForm : DevExpress.XtraEditors.XtraForm
    {
        private string headerText = string.Empty;
        private string note = string.Empty;
        private string noteToolTip = string.Empty;
        private bool enableAdding = true;
        private bool enableDeleting = true;
        private bool enableEditing = true;
        private bool enableMerging = true;
        private bool enableReOrder = true;
        /// <summary>
        /// Starts as an empty list, so RefreshTree and OnOkClick work even if the caller never sets
        /// BindingList. The setter keeps the caller's own list object, so the in-form delete and
        /// the OK handler change that object directly.
        /// </summary>
        private IList bindingList = new List<object>();
        /// <summary>
        /// When null, item.ToString() supplies the row text and the delete message text.
        /// </summary>
        private Func<object, string> objectToString;

        public TreeListEditorForm()
        {
            InitializeComponent();
            // Closing the form any way other than through OnOkClick reports Cancel to the caller.
            DialogResult = DialogResult.Cancel;
            // Replaces the designer's placeholder captions with localized ones, so the designer
            // Text values never reach the user.
            ApplyButtonTexts();
        }

        #region Properties

        public string HeaderText
        {
            get { return headerText; }
            set { headerText = value; }
        }

        public string Note
        {
            get { return note; }
            set { note = value; }
        }

        public string NoteToolTip
        {
            get { return noteToolTip; }
            set { noteToolTip = value; }
        }

        public bool EnableAdding
        {
            get { return enableAdding; }
            set { enableAdding = value; }
        }

        public bool EnableDeleting
        {
            get { return enableDeleting; }
            set { enableDeleting = value; }
        }

        public bool EnableEditing
        {
            get { return enableEditing; }
            set { enableEditing = value; }
        }

        public bool EnableMerging
        {
            get { return enableMerging; }
            set { enableMerging = value; }
        }

        public bool EnableReOrder
        {
            get { return enableReOrder; }
            set { enableReOrder = value; }
        }

        public IList BindingList
        {
            get { return bindingList; }
            set { bindingList = value; }
        }

        public Func<object, string> ObjectToString
        {
            get { return objectToString; }
            set { objectToString = value; }
        }

        #endregion

        #region Events

        public event EventHandler<EventArgs> Adding;

        public event EventHandler<EventArgs> Deleting;

        public event EventHandler<EventArgs> Editing;

        public event EventHandler<EventArgs> Reordering;

        #endregion

        protected void ApplyButtonTexts()
        {
            btnOk.Text = Translate(DeleteListStrings.BtnOk);
            btnCancel.Text = Translate(DeleteListStrings.BtnCancel);
            btnAdd.Text = Translate(DeleteListStrings.BtnAdd);
            btnDelete.Text = Translate(DeleteListStrings.BtnDelete);
            btnEdit.Text = Translate(DeleteListStrings.BtnEdit);
            btnDetails.Text = Translate(DeleteListStrings.BtnObjectDetails);
            btnMoveUp.Text = Translate(DeleteListStrings.BtnUpClone);
            btnMoveDown.Text = Translate(DeleteListStrings.BtnDownClone);
        }

        private static string Translate(string key)
        {
            return Localizer.Instance.Translate(key);
        }

        #region OnLoad

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The three parallel lists are matched by index: slot i holds a button, its Enable
            // flag and its designer location.
            var buttons = new List<SimpleButton>();
            buttons.Add(btnAdd);
            buttons.Add(btnDelete);
            buttons.Add(btnEdit);
            buttons.Add(btnDetails);

            var buttonEnabled = new List<bool>();
            buttonEnabled.Add(EnableAdding);
            buttonEnabled.Add(EnableDeleting);
            buttonEnabled.Add(EnableEditing);
            buttonEnabled.Add(EnableMerging);

            var buttonLocations = new List<Point>();
            buttonLocations.Add(btnAdd.Location);
            buttonLocations.Add(btnDelete.Location);
            buttonLocations.Add(btnEdit.Location);
            buttonLocations.Add(btnDetails.Location);

            var visibleButtons = new List<SimpleButton>();

            for (int i = 0; i < buttons.Count; i++)
            {
                if (buttonEnabled[i])
                {
                    visibleButtons.Add(buttons[i]);
                }
                else
                {
                    buttons[i].Visible = false;
                }
            }

            // Packs the visible buttons into the first slots in order. For example, with
            // EnableDeleting false, btnDelete is hidden, btnEdit moves to btnDelete's spot (106,
            // 284) and btnDetails moves to btnEdit's spot (11, 317).
            for (int i = 0; i < visibleButtons.Count; i++)
            {
                if (visibleButtons[i].Location != buttonLocations[i])
                {
                    visibleButtons[i].Location = buttonLocations[i];
                }
            }

            // The move handlers do not check EnableReOrder themselves; disabling the buttons is
            // what blocks reordering.
            if (!EnableReOrder)
            {
                btnMoveUp.Enabled = false;
                btnMoveDown.Enabled = false;
            }

            noteLabel.Text = Note;

            if (!string.IsNullOrEmpty(NoteToolTip))
            {
                noteLabel.ToolTip = NoteToolTip;
            }
        }

        #endregion

        #region OnShown

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The tree is filled here rather than in OnLoad, so BindingList, HeaderText and
            // ObjectToString may be set any time before the form is shown.
            RefreshTree();
        }

        public void RefreshTree()
        {
            colName.Caption = HeaderText;

            var tree = treeList;
            // BeginUpdate and EndUpdate bracket the rebuild so the tree redraws once; the finally
            // ensures EndUpdate runs even if ObjectToString throws.
            tree.BeginUpdate();
            try
            {
                tree.ClearNodes();
                foreach (var item in BindingList)
                {
                    // Null entries get no node, so OnOkClick, which rebuilds the list from nodes,
                    // drops them from BindingList.
                    if (item == null)
                    {
                        continue;
                    }

                    // Each item becomes a root node with values matching the two columns
                    // (unchecked, display text), and Tag keeps the item itself for CheckedItems,
                    // FocusedItem and OnOkClick.
                    tree.Nodes.Add(new object[] { false, ((null != ObjectToString) ? ObjectToString(item) : item.ToString()) }).Tag = item;
                }
            }
            finally
            {
                tree.EndUpdate();
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Builds a new list on every read, from root nodes only, in current tree order, holding
        /// the Tag of each node whose check column is true.
        /// </summary>
        public List<object> CheckedItems
        {
            get
            {
                var objects = new List<object>();
                foreach (TreeListNode node in treeList.Nodes)
                {
                    var item = node.Tag;
                    var isChecked = (bool)node[colChecked];
                    if (isChecked)
                    {
                        objects.Add(item);
                    }
                }
                return objects;
            }
        }

        /// <summary>
        /// выбранный объект
        /// </summary>
        public object FocusedItem
        {
            get
            {
                if (null == treeList.FocusedNode
                    || null == treeList.FocusedNode.Tag)
                {
                    return null;
                }
                return treeList.FocusedNode.Tag;
            }
        }
        #endregion

        #region Event handlers

        private void OnAddClick(object sender, EventArgs e)
        {
            if (EnableAdding)
            {
                // The delegate is copied to a local before the null check and the call. The form
                // changes nothing itself; any change to the list or tree is left to subscribers.
                var handler = Adding;
                if (null == handler)
                {
                    return;
                }
                handler(sender, e);
            }
        }

        private void OnDeleteClick(object sender, EventArgs e)
        {
            if (EnableDeleting)
            {
                // A Deleting subscriber replaces the built-in deletion entirely, including the
                // confirmation prompt.
                if (null != Deleting)
                {
                    Deleting(sender, e);
                }
                else
                {
                    var selected = new List<object>();
                    // Checked rows take precedence; the focused row is used only when nothing is
                    // checked, and when neither exists nothing happens.
                    if (CheckedItems.Count > 0)
                    {
                        selected = CheckedItems;
                    }
                    else if (null != FocusedItem)
                    {
                        selected.Add(FocusedItem);
                    }

                    if (selected.Count > 0)
                    {
                        var details = string.Format(ResourceStrings.GetString(171692), HeaderText,
                            string.Join(ResourceStrings.GetString(6999), selected.Select(FormatItem)));
                        if (MessageBox.Show(string.Format(Translate(DeleteListStrings.DeleteObjectsMsg), details),
                                Translate(DetailsListStrings.FormName),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // Items are removed from BindingList at once, so the deletion stays in
                            // the caller's list even if the dialog is later closed with Cancel.
                            foreach (var item in selected)
                            {
                                BindingList.Remove(item);
                            }
                            // Rebuilding from BindingList also resets every check box to unchecked
                            // and discards any unsaved reordering in the tree.
                            RefreshTree();
                        }
                    }
                }
            }
        }

        private void OnEditClick(object sender, EventArgs e)
        {
            if (EnableEditing)
            {
                var handler = Editing;
                if (null == handler)
                {
                    return;
                }
                handler(sender, e);
            }
        }

        private void OnDetailsClick(object sender, EventArgs e)
        {
            if (EnableMerging)
            {
                var handler = Reordering;
                if (null == handler)
                {
                    return;
                }
                handler(sender, e);
            }
        }

        private void OnMoveUpClick(object sender, EventArgs e)
        {
            // Only root-level indexes are used, which matches the flat tree RefreshTree builds.
            var focusedNode = treeList.FocusedNode;
            if (null == focusedNode)
            {
                return;
            }

            var focusedIndex = treeList.Nodes.IndexOf(focusedNode);
            // Index 0 is already the top, so nothing moves there.
            if (focusedIndex > 0)
            {
                treeList.SetNodeIndex(focusedNode, focusedIndex - 1);
            }
        }

        private void OnMoveDownClick(object sender, EventArgs e)
        {
            var focusedNode = treeList.FocusedNode;
            if (null == focusedNode)
            {
                return;
            }

            var focusedIndex = treeList.Nodes.IndexOf(focusedNode);
            if (focusedIndex >= 0)
            {
                // For three nodes the last index is 2; with the focus on index 2 the test 2 < 2
                // fails and the node stays put.
                if (focusedIndex < (treeList.Nodes.Count - 1))
                {
                    treeList.SetNodeIndex(focusedNode, focusedIndex + 1);
                }
            }
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            // Rebuilds BindingList in the tree's current order, which is how reordering reaches
            // the caller; it is cleared first so that re-adding each node's Tag leaves no
            // duplicates.
            BindingList.Clear();
            foreach (TreeListNode node in treeList.Nodes)
            {
                var item = node.Tag;
                var index = BindingList.Add(item);
            }
            DialogResult = DialogResult.OK;
        }
        #endregion

        /// <summary>
        /// Produces one line of the delete confirmation text, putting a resource prefix before the
        /// item's display text.
        /// </summary>
        private string FormatItem(object item)
        {
            if (ObjectToString != null)
            {
                return string.Concat(ResourceStrings.GetString(172161), ObjectToString(item));
            }
            return string.Concat(ResourceStrings.GetString(172180), item.ToString());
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
