// Stand-in for the DevExpress WinForms suite: members the program's dialog, tree and list forms
// call on the stand-in types.
using System.Collections;
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors
{
    public partial class XtraForm
    {
        private FormIconOptions iconOptions;

        public FormIconOptions IconOptions => iconOptions ?? (iconOptions = new FormIconOptions(this));
    }

    public partial class FormIconOptions
    {
        private readonly XtraForm form;

        internal FormIconOptions(XtraForm form)
        {
            this.form = form;
        }

        public Icon Icon
        {
            get => form.Icon;
            set => form.Icon = value;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public partial class ComboBoxItemCollection
    {
        public new int Add(object item)
        {
            InsertItem(Count, item);
            return Count - 1;
        }

        public void AddRange(ICollection items)
        {
            foreach (object item in items)
            {
                base.InsertItem(Count, item);
            }
            Changed?.Invoke();
        }
    }
}

namespace DevExpress.XtraSpreadsheet
{
    public partial class CustomDrawColumnHeaderEventArgs
    {
        private GraphicsCache cache;

        public GraphicsCache Cache => cache ?? (cache = new GraphicsCache(Graphics));
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNodes
    {
        public TreeListNode Add(params object[] nodeData)
        {
            return Add((object)nodeData);
        }
    }
}

namespace DevExpress.Utils
{
    /// <summary>
    /// The images of an ImageCollection, each with an optional key name.
    /// </summary>
    public partial class Images : System.Collections.Generic.List<Image>
    {
        private readonly System.Collections.Generic.Dictionary<int, string> keys = new System.Collections.Generic.Dictionary<int, string>();

        public void SetKeyName(int index, string name)
        {
            keys[index] = name;
        }
    }

    public partial class ToolTipItemCollection
    {
        /// <summary>
        /// Adds the item and returns its index.
        /// </summary>
        public new int Add(BaseToolTipItem item)
        {
            base.Add(item);
            return Count - 1;
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNode
    {
        public object this[object columnId]
        {
            get { return GetValue(columnId); }
            set { SetValue(columnId, value); }
        }
    }
}
