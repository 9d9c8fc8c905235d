// Stand-in for the DevExpress WinForms suite: DevExpress.XtraEditors and its sub-namespaces.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum FormBorderEffect { Default, None, Shadow, Glow }

    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    public enum SplitFixedPanel { Panel1, Panel2, None }

    public enum SplitCollapsePanel { None, Panel1, Panel2 }

    public enum ScrollUIMode { Default, Classic, Desktop, Touch, Fluent }

    public static partial class WindowsFormsSettings
    {
        public static ScrollUIMode ScrollUIMode { get; set; }
    }

    public partial class XtraForm : Form
    {
        public FormBorderEffect FormBorderEffect { get; set; }
        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }

    public partial class XtraUserControl : UserControl
    {
    }

    public partial class SimpleButtonImageOptions
    {
        public Image Image { get; set; }
        public SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public partial class SimpleButton : Button
    {
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public partial class LabelControl : Label
    {
        public new BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string ToolTip { get; set; }
    }

    public partial class HyperlinkAppearance : AppearanceObject
    {
        public Color LinkColor { get; set; }
    }

    public partial class HyperlinkLabelControl : LabelControl
    {
        public new HyperlinkAppearance Appearance { get; } = new HyperlinkAppearance();
    }

    public partial class PanelControl : Panel, ISupportInitialize
    {
        public new BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class SeparatorControl : Control, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class SplitterControl : Splitter
    {
    }

    public partial class SplitGroupPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class SplitContainerControl : SplitContainer
    {
        private SplitPanelVisibility panelVisibility;
        private int splitterPosition;
        private bool applying;

        public SplitContainerControl()
        {
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
            SplitterMoved += (sender, e) =>
            {
                if (!applying)
                {
                    splitterPosition = SplitterDistance;
                }
            };
        }

        public new SplitGroupPanel Panel1 { get; } = new SplitGroupPanel { Dock = DockStyle.Fill };
        public new SplitGroupPanel Panel2 { get; } = new SplitGroupPanel { Dock = DockStyle.Fill };

        public bool Horizontal
        {
            get => Orientation == Orientation.Vertical;
            set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
        }

        public int SplitterPosition
        {
            get => splitterPosition;
            set
            {
                splitterPosition = value;
                ApplySplitterPosition();
            }
        }

        private void ApplySplitterPosition()
        {
            int max = (Orientation == Orientation.Vertical ? Width : Height) - Panel2MinSize - SplitterWidth;
            if (max >= Panel1MinSize)
            {
                applying = true;
                SplitterDistance = Math.Max(Panel1MinSize, Math.Min(splitterPosition, max));
                applying = false;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitterPosition();
        }



        public new SplitFixedPanel FixedPanel
        {
            get => base.FixedPanel == System.Windows.Forms.FixedPanel.None ? SplitFixedPanel.None : (SplitFixedPanel)((int)base.FixedPanel - 1);
            set => base.FixedPanel = value == SplitFixedPanel.None ? System.Windows.Forms.FixedPanel.None : (System.Windows.Forms.FixedPanel)((int)value + 1);
        }

        public SplitPanelVisibility PanelVisibility
        {
            get => panelVisibility;
            set
            {
                panelVisibility = value;
                Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }
    }

    public partial class SvgImageBox : Control, ISupportInitialize
    {
        public SvgImage SvgImage { get; set; }
        public SvgImageSizeMode SizeMode { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum SvgImageSizeMode { Clip, Stretch, Zoom, Squeeze }

    public partial class XtraFolderBrowserDialog : Component
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string SelectedPath { get; set; } = "";

        public DialogResult ShowDialog() => ShowDialog(null);

        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { Description = Description ?? Title ?? "", SelectedPath = SelectedPath })
            {
                DialogResult result = dialog.ShowDialog(owner);
                if (result == DialogResult.OK)
                {
                    SelectedPath = dialog.SelectedPath;
                }
                return result;
            }
        }
    }

    public partial class BaseEdit : Control
    {
        private object editValue;
        private bool showing;

        protected BaseEdit()
        {
            Properties = CreateRepositoryItem();
            Properties.Changed = ApplyProperties;
        }

        public RepositoryItem Properties { get; }

        public string ToolTip { get; set; }

        protected Control Editor { get; private set; }

        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();

        protected virtual void ApplyProperties()
        {
        }

        protected void Host(Control editor)
        {
            Editor = editor;
            editor.TextChanged += (sender, e) => OnEditorTextChanged();
            editor.KeyDown += (sender, e) => OnKeyDown(e);
            editor.KeyPress += (sender, e) => OnKeyPress(e);
            editor.KeyUp += (sender, e) => OnKeyUp(e);
            editor.Click += (sender, e) => OnClick(e);
            editor.DoubleClick += (sender, e) => OnDoubleClick(e);
            editor.MouseDown += (sender, e) => OnMouseDown(e);
            editor.MouseUp += (sender, e) => OnMouseUp(e);
            editor.MouseMove += (sender, e) => OnMouseMove(e);
            Controls.Add(editor);
            ApplyProperties();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (Editor != null)
            {
                Editor.Bounds = ClientRectangle;
            }
        }

        public override string Text
        {
            get => Editor != null ? Editor.Text : base.Text;
            set
            {
                if (Editor != null)
                {
                    Editor.Text = value;
                }
                else
                {
                    base.Text = value;
                }
            }
        }

        public virtual object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value) || !AcceptEditValue(value))
                {
                    return;
                }
                editValue = value;
                showing = true;
                try
                {
                    ShowValue(value);
                }
                finally
                {
                    showing = false;
                }
                OnEditValueChanged();
            }
        }

        public event EventHandler EditValueChanged;

        public virtual void Reset() => EditValue = null;

        protected virtual void ShowValue(object value)
        {
            Text = value is IFormattable formattable ? formattable.ToString(null, CultureInfo.CurrentCulture) : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        protected virtual object ParseText(string text) => text;

        protected void SetValueFromEditor(object value)
        {
            if (showing || Equals(editValue, value))
            {
                return;
            }
            if (!AcceptEditValue(value))
            {
                // A refused value puts the editor back to the value it keeps.
                showing = true;
                ShowValue(editValue);
                showing = false;
                return;
            }
            editValue = value;
            OnEditValueChanged();
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnEditorTextChanged()
        {
            SetValueFromEditor(ParseText(Editor.Text));
            OnTextChanged(EventArgs.Empty);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Editor?.Focus();
        }
    }

    public partial class TextEdit : BaseEdit
    {
        public TextEdit()
        {
            Host(CreateEditor());
            Height = 20;
        }

        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();

        protected virtual Control CreateEditor() => new TextBox();

        public int SelectionStart
        {
            get => (Editor as TextBox)?.SelectionStart ?? 0;
            set
            {
                if (Editor is TextBox box)
                {
                    box.SelectionStart = value;
                }
            }
        }

        protected override void ApplyProperties()
        {
            if (Editor is TextBox box)
            {
                box.ReadOnly = Properties.ReadOnly || (Properties is RepositoryItemButtonEdit buttons && buttons.TextEditStyle == TextEditStyles.DisableTextEditor);
                box.UseSystemPasswordChar = Properties.UseSystemPasswordChar;
                box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : short.MaxValue;
            }
        }

        protected override object ParseText(string text)
        {
            if (Properties.Mask.MaskType == MaskType.Numeric)
            {
                // A number keeps the type the value had; text that is no number yet (a lone
                // minus sign) leaves the value as it was.
                object old = EditValue;
                if (!decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal number))
                {
                    return old;
                }
                return old is IConvertible && !(old is string) ? Convert.ChangeType(number, old.GetType(), CultureInfo.CurrentCulture) : number;
            }
            return text;
        }
    }

    public partial class MemoEdit : TextEdit
    {
        protected override Control CreateEditor() => new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical };

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        public void ScrollToCaret() => ((TextBox)Editor).ScrollToCaret();
    }

    public partial class ButtonEdit : TextEdit
    {
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();

        public event ButtonPressedEventHandler ButtonClick;

        public event ButtonPressedEventHandler ButtonPressed;

        private readonly List<Button> buttonControls = new List<Button>();

        // Each visible editor button is a button at the right edge; pressing it raises
        // ButtonPressed, then ButtonClick. A combo box shows its own drop-down button.
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (this is ComboBoxEdit)
            {
                return;
            }
            List<EditorButton> visible = Properties.Buttons.Where(button => button.Visible).ToList();
            while (buttonControls.Count > visible.Count)
            {
                Controls.Remove(buttonControls[buttonControls.Count - 1]);
                buttonControls.RemoveAt(buttonControls.Count - 1);
            }
            while (buttonControls.Count < visible.Count)
            {
                Button control = new Button { Width = 24 };
                control.Click += (sender, e) =>
                {
                    ButtonPressed?.Invoke(this, new ButtonPressedEventArgs());
                    ButtonClick?.Invoke(this, new ButtonPressedEventArgs());
                };
                buttonControls.Add(control);
                Controls.Add(control);
            }
            int right = ClientSize.Width;
            for (int i = 0; i < visible.Count; i++)
            {
                Button control = buttonControls[i];
                control.Text = string.IsNullOrEmpty(visible[i].Caption) ? "..." : visible[i].Caption;
                control.Enabled = visible[i].Enabled && Enabled;
                right -= control.Width;
                control.Bounds = new Rectangle(right, 0, control.Width, ClientSize.Height);
            }
            if (Editor != null && visible.Count > 0)
            {
                Editor.Width = Math.Max(0, right);
            }
        }
    }

    public partial class ComboBoxEdit : ButtonEdit
    {
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();

        protected override Control CreateEditor()
        {
            ComboBox box = new ComboBox();
            box.SelectedIndexChanged += (sender, e) => OnSelectedIndexChanged(e);
            return box;
        }

        private ComboBox Box => (ComboBox)Editor;

        protected override void ApplyProperties()
        {
            if (Box == null)
            {
                return;
            }
            Box.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            Box.Enabled = !Properties.ReadOnly;
            Box.MaxDropDownItems = Math.Max(1, Math.Min(100, Properties.DropDownRows));
            object selected = Box.SelectedItem;
            Box.Items.Clear();
            foreach (object item in Properties.Items)
            {
                Box.Items.Add(item);
            }
            Box.SelectedItem = selected;
        }

        protected override void ShowValue(object value)
        {
            int index = Properties.Items.IndexOf(value);
            Box.SelectedIndex = index;
            if (index < 0 && Box.DropDownStyle == ComboBoxStyle.DropDown)
            {
                base.ShowValue(value);
            }
        }

        protected override object ParseText(string text) => Box.SelectedIndex >= 0 ? Box.SelectedItem : text;

        public int SelectedIndex
        {
            get => Box.SelectedIndex;
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
        }

        public object SelectedItem
        {
            get => Box.SelectedItem;
            set => EditValue = value;
        }

        public event EventHandler SelectedIndexChanged;

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            if (Box.SelectedIndex >= 0)
            {
                SetValueFromEditor(Box.SelectedItem);
            }
            SelectedIndexChanged?.Invoke(this, e);
        }
    }

    public partial class ImageComboBoxEdit : ComboBoxEdit
    {
    }

    public partial class FontEdit : ComboBoxEdit
    {
        public FontEdit()
        {
            foreach (FontFamily family in FontFamily.Families)
            {
                Properties.Items.Add(family.Name);
            }
        }

        public new RepositoryItemFontEdit Properties => (RepositoryItemFontEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemFontEdit();
    }

    public partial class ColorPickEdit : ButtonEdit
    {
        public new RepositoryItemColorPickEdit Properties => (RepositoryItemColorPickEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemColorPickEdit();

        public Color Color
        {
            get => EditValue is Color color ? color : Color.Empty;
            set => EditValue = value;
        }
    }

    public partial class DateEdit : ButtonEdit
    {
        public DateTime DateTime
        {
            get => EditValue is DateTime date ? date : DateTime.MinValue;
            set => EditValue = value;
        }

        protected override object ParseText(string text) => DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime date) ? date : (object)text;
    }

    public partial class SpinEdit : ButtonEdit
    {
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();

        public decimal Value
        {
            get => EditValue == null ? 0m : Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture);
            set => EditValue = value;
        }

        protected override object ParseText(string text) => decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal number) ? number : EditValue;

        public event EventHandler ValueChanged;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public partial class BreadCrumbNode
    {

        public BreadCrumbNode(string caption, object value)
        {
            Caption = caption;
            Value = value;
            ChildNodes = new BreadCrumbNodeCollection(this);
        }

        public string Caption { get; set; }
        public object Value { get; set; }
        public BreadCrumbNode ParentNode { get; internal set; }
        public BreadCrumbNodeCollection ChildNodes { get; }
    }

    public partial class BreadCrumbNodeCollection : Collection<BreadCrumbNode>
    {
        private readonly BreadCrumbNode owner;

        internal BreadCrumbNodeCollection(BreadCrumbNode owner) { this.owner = owner; }

        protected override void InsertItem(int index, BreadCrumbNode item) { item.ParentNode = owner; base.InsertItem(index, item); }
        protected override void SetItem(int index, BreadCrumbNode item) { item.ParentNode = owner; base.SetItem(index, item); }
    }

    public partial class BreadCrumbSelectedNodeChangedEventArgs : EventArgs
    {
        public BreadCrumbSelectedNodeChangedEventArgs(BreadCrumbNode node) { Node = node; }
        public BreadCrumbNode Node { get; }
    }

    public delegate void BreadCrumbSelectedNodeChangedEventHandler(object sender, BreadCrumbSelectedNodeChangedEventArgs e);

    public partial class BreadCrumbEdit : ButtonEdit
    {
        private BreadCrumbNode selectedNode;

        public new RepositoryItemBreadCrumbEdit Properties => (RepositoryItemBreadCrumbEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemBreadCrumbEdit();

        public BreadCrumbNode SelectedNode
        {
            get => selectedNode;
            set
            {
                if (selectedNode == value)
                {
                    return;
                }
                selectedNode = value;
                List<string> path = new List<string>();
                for (BreadCrumbNode node = value; node != null; node = node.ParentNode)
                {
                    path.Insert(0, node.Caption);
                }
                Text = string.Join(" > ", path);
                SelectedNodeChanged?.Invoke(this, new BreadCrumbSelectedNodeChangedEventArgs(value));
            }
        }

        public event BreadCrumbSelectedNodeChangedEventHandler SelectedNodeChanged;
    }

    public partial class CheckEdit : BaseEdit
    {
        public CheckEdit()
        {
            CheckBox box = new CheckBox();
            box.CheckedChanged += (sender, e) =>
            {
                SetValueFromEditor(box.Checked);
                CheckedChanged?.Invoke(this, e);
            };
            Host(box);
            Height = 20;
        }

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();

        protected override void ApplyProperties()
        {
            if (Editor != null)
            {
                Editor.Text = Properties.Caption;
                Editor.Enabled = !Properties.ReadOnly;
            }
        }

        public override string Text
        {
            get => Properties.Caption;
            set => Properties.Caption = value;
        }

        public bool Checked
        {
            get => ((CheckBox)Editor).Checked;
            set => EditValue = value;
        }

        public event EventHandler CheckedChanged;

        protected override void ShowValue(object value)
        {
            ((CheckBox)Editor).Checked = value is bool flag && flag;
        }

        protected override object ParseText(string text) => ((CheckBox)Editor).Checked;
    }

    public partial class RadioGroup : BaseEdit
    {
        public RadioGroup()
        {
            Host(new TableLayoutPanel());
        }

        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();

        private ToolTipController toolTipController;

        public ToolTipController ToolTipController
        {
            get => toolTipController;
            set
            {
                toolTipController = value;
                value?.Attach(this);
            }
        }

        private TableLayoutPanel Panel => (TableLayoutPanel)Editor;

        protected override void ApplyProperties()
        {
            if (Panel == null)
            {
                return;
            }
            Panel.Controls.Clear();
            Panel.ColumnCount = Properties.Columns > 0 ? Properties.Columns : Math.Max(1, Properties.Items.Count);
            foreach (RadioGroupItem item in Properties.Items)
            {
                RadioButton button = new RadioButton { Text = item.Description, Enabled = item.Enabled && !Properties.ReadOnly, Checked = Equals(item.Value, EditValue), AutoSize = true };
                RadioGroupItem source = item;
                button.MouseMove += (sender, e) => OnMouseMove(new MouseEventArgs(e.Button, e.Clicks, e.X + button.Left, e.Y + button.Top, e.Delta));
                button.CheckedChanged += (sender, e) =>
                {
                    if (button.Checked)
                    {
                        SetValueFromEditor(source.Value);
                    }
                };
                Panel.Controls.Add(button);
            }
        }

        protected override void ShowValue(object value)
        {
            for (int i = 0; i < Properties.Items.Count && i < Panel.Controls.Count; i++)
            {
                ((RadioButton)Panel.Controls[i]).Checked = Equals(Properties.Items[i].Value, value);
            }
        }

        public Rectangle GetItemRectangle(int index) => index >= 0 && index < Panel.Controls.Count ? Panel.Controls[index].Bounds : Rectangle.Empty;
    }

    public partial class PictureEdit : BaseEdit
    {
        public PictureEdit()
        {
            Host(new PictureBox { SizeMode = PictureBoxSizeMode.Zoom });
        }

        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();

        public Image Image
        {
            get => ((PictureBox)Editor).Image;
            set => EditValue = value;
        }

        protected override void ShowValue(object value)
        {
            ((PictureBox)Editor).Image = value as Image;
        }
    }

    public partial class ProgressBarControl : BaseEdit
    {
        public ProgressBarControl()
        {
            Host(new ProgressBar());
        }

        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemProgressBar();

        protected override void ShowValue(object value)
        {
            ProgressBar bar = (ProgressBar)Editor;
            bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Convert.ToInt32(value ?? 0, CultureInfo.InvariantCulture)));
        }
    }

    public partial class MarqueeProgressBarControl : BaseEdit
    {
        public MarqueeProgressBarControl()
        {
            Host(new ProgressBar { Style = ProgressBarStyle.Marquee });
        }

        public new RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)base.Properties;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMarqueeProgressBar();

        protected override void ShowValue(object value)
        {
        }
    }

    public static partial class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);

        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            XtraMessageBoxLoadArgs load = new XtraMessageBoxLoadArgs();
            args.RaiseLoad(load);
            DialogResult result = load.Result ?? MessageBox.Show(args.Owner, args.Text, args.Caption, ToButtons(args.Buttons), args.ImageOptions.MessageBoxIcon);
            args.RaiseClosed(new XtraMessageBoxClosedArgs(result, load.DoNotShowEnabled && load.DoNotShowChecked));
            return result;
        }

        private static MessageBoxButtons ToButtons(DialogResult[] buttons)
        {
            List<DialogResult> list = new List<DialogResult>(buttons ?? new DialogResult[0]);
            if (list.Contains(DialogResult.Abort))
            {
                return MessageBoxButtons.AbortRetryIgnore;
            }
            if (list.Contains(DialogResult.Yes))
            {
                return list.Contains(DialogResult.Cancel) ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo;
            }
            if (list.Contains(DialogResult.Retry))
            {
                return MessageBoxButtons.RetryCancel;
            }
            return list.Contains(DialogResult.Cancel) ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK;
        }
    }

    public partial class MessageBoxImageOptions
    {
        public MessageBoxIcon MessageBoxIcon { get; set; }
    }

    public partial class XtraMessageBoxArgs
    {
        public XtraMessageBoxArgs(IWin32Window owner, string text, string caption, DialogResult[] buttons, Icon icon, int defaultButtonIndex)
        {
            Owner = owner;
            Text = text;
            Caption = caption;
            Buttons = buttons;
        }

        public IWin32Window Owner { get; }
        public string Text { get; }
        public string Caption { get; }
        public DialogResult[] Buttons { get; }
        public MessageBoxImageOptions ImageOptions { get; } = new MessageBoxImageOptions();
        public event EventHandler<XtraMessageBoxLoadArgs> Load;
        public event EventHandler<XtraMessageBoxClosedArgs> Closed;

        internal void RaiseLoad(XtraMessageBoxLoadArgs e) => Load?.Invoke(this, e);

        internal void RaiseClosed(XtraMessageBoxClosedArgs e) => Closed?.Invoke(this, e);
    }

    public partial class XtraMessageBoxLoadArgs : EventArgs
    {
        public bool DoNotShowEnabled { get; set; }
        public bool DoNotShowChecked { get; set; }
        public string DoNotShowText { get; set; }
        internal DialogResult? Result { get; private set; }

        public void SetMessageBoxResult(DialogResult result) => Result = result;
    }

    public partial class XtraMessageBoxClosedArgs : EventArgs
    {
        public XtraMessageBoxClosedArgs(DialogResult result, bool doNotShowEnabled)
        {
            Result = result;
            DoNotShowEnabled = doNotShowEnabled;
        }

        public DialogResult Result { get; }
        public bool DoNotShowEnabled { get; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Delete, Search, Clear, Separator, Ellipsis, Combo, DropDown, SpinUp, SpinDown, SpinLeft, SpinRight }

    public enum TextEditStyles { Standard, HideTextEditor, DisableTextEditor }

    public enum CameraMenuItemVisibility { Auto, True, False }

    public partial class EditorButtonImageOptions
    {
    }

    public partial class EditorButton
    {
        public EditorButton() { }

        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions, KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered, AppearanceObject appearancePressed, AppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor)
        {
            Kind = kind;
            Caption = caption;
            Enabled = enabled;
            Visible = visible;
            ImageOptions = imageOptions ?? new EditorButtonImageOptions();
            Tag = tag;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public EditorButtonImageOptions ImageOptions { get; } = new EditorButtonImageOptions();
    }

    public partial class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons)
            {
                Add(button);
            }
        }
    }

    public partial class ButtonPressedEventArgs : EventArgs
    {
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public partial class ComboBoxItemCollection : Collection<object>
    {
        internal Action Changed;

        public void AddRange(object[] items)
        {
            foreach (object item in items)
            {
                base.InsertItem(Count, item);
            }
            Changed?.Invoke();
        }

        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void SetItem(int index, object item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public partial class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) : this(value, description, true) { }

        public RadioGroupItem(object value, string description, bool enabled)
        {
            Value = value;
            Description = description;
            Enabled = enabled;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public partial class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        internal Action Changed;

        public void AddRange(RadioGroupItem[] items)
        {
            foreach (RadioGroupItem item in items)
            {
                base.InsertItem(Count, item);
            }
            Changed?.Invoke();
        }

        protected override void InsertItem(int index, RadioGroupItem item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void SetItem(int index, RadioGroupItem item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan }

    public partial class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }

    public partial class MaskSettings
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void Set(string name, object value) => values[name] = value;
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;

        internal Action Changed;

        protected void OnChanged() => Changed?.Invoke();

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public bool ReadOnly
        {
            get => readOnly;
            set { readOnly = value; OnChanged(); }
        }

        public bool AutoHeight { get; set; } = true;

        public BorderStyles BorderStyle { get; set; }

        public void BeginInit() { }

        public void EndInit() { OnChanged(); }
    }

    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        private bool useSystemPasswordChar;
        private int maxLength;

        public MaskProperties Mask { get; } = new MaskProperties();

        public MaskSettings MaskSettings { get; } = new MaskSettings();

        public bool UseSystemPasswordChar
        {
            get => useSystemPasswordChar;
            set { useSystemPasswordChar = value; OnChanged(); }
        }

        public int MaxLength
        {
            get => maxLength;
            set { maxLength = value; OnChanged(); }
        }

        public FormatInfo EditFormat { get; } = new FormatInfo();

        public FormatInfo DisplayFormat { get; } = new FormatInfo();
    }

    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }

    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public TextEditStyles TextEditStyle
        {
            get => textEditStyle;
            set { textEditStyle = value; OnChanged(); }
        }
    }

    public partial class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            Items.Changed = OnChanged;
        }

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

        public int DropDownRows { get; set; } = 7;
    }

    public partial class RepositoryItemFontEdit : RepositoryItemComboBox
    {
    }

    public partial class RepositoryItemBreadCrumbEdit : RepositoryItemButtonEdit
    {
        public BreadCrumbNodeCollection Nodes { get; } = new BreadCrumbNodeCollection(null);
        public object Images { get; set; }
        public int RootImageIndex { get; set; } = -1;
    }

    public partial class RepositoryItemColorPickEdit : RepositoryItemButtonEdit
    {
        public Color AutomaticColor { get; set; }
    }

    public partial class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1m;
    }

    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";

        public string Caption
        {
            get => caption;
            set { caption = value ?? ""; OnChanged(); }
        }
    }

    public partial class RepositoryItemRadioGroup : RepositoryItem
    {
        private int columns;

        public RepositoryItemRadioGroup()
        {
            Items.Changed = OnChanged;
        }

        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();

        public int Columns
        {
            get => columns;
            set { columns = value; OnChanged(); }
        }
    }

    public partial class RepositoryItemPictureEdit : RepositoryItem
    {
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
    }

    public partial class RepositoryItemProgressBar : RepositoryItem
    {
    }

    public partial class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
    }

    public partial class RepositoryItemPopupGalleryEdit : RepositoryItemButtonEdit
    {
    }

    public partial class RepositoryItemZoomTrackBar : RepositoryItem
    {
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical }
}

namespace DevExpress.XtraEditors.Filtering
{
    public partial class FilterControl : Control
    {
    }
}
