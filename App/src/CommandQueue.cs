using System;
using System.Collections.Generic;
using System.Linq;

namespace App
{
    /// <summary>
    /// The undo/redo history of the drawing window. Commands are recorded after they were done
    /// (Push, Record, Add) or done and recorded (Execute). Between BeginUpdate and EndUpdate, or
    /// BeginBatch and EndBatch, all recorded commands form one step. A new record clears the
    /// redo side.
    /// </summary>
    public partial class CommandQueue<T>
    {
        private readonly T model;
        private readonly Stack<CommandWrapper<T>> back = new Stack<CommandWrapper<T>>();
        private readonly Stack<CommandWrapper<T>> forward = new Stack<CommandWrapper<T>>();
        private List<CommandWrapper<T>> group;
        private int depth;

        public CommandQueue(T model)
        {
            this.model = model;
        }

        public event EventHandler<int> BackCountChanged;

        public event EventHandler<int> ForwardCountChanged;

        public void Push(CommandWrapper<T> command)
        {
            if (group != null)
            {
                group.Add(command);
                return;
            }
            back.Push(command);
            forward.Clear();
            OnCountsChanged();
        }

        public void Record(CommandWrapper<T> command)
        {
            Push(command);
        }

        public void Add(CommandWrapper<T> command)
        {
            Push(command);
        }

        public void Execute(CommandWrapper<T> command)
        {
            command.Redo(model);
            Push(command);
        }

        public void BeginUpdate()
        {
            if (depth++ == 0)
            {
                group = new List<CommandWrapper<T>>();
            }
        }

        /// <summary>
        /// Closes the step opened by BeginUpdate; an empty step is not recorded.
        /// </summary>
        public void EndUpdate()
        {
            if (depth == 0 || --depth > 0)
            {
                return;
            }
            List<CommandWrapper<T>> steps = group;
            group = null;
            if (steps.Count > 0)
            {
                Push(new GroupCommand(steps));
            }
        }

        public void BeginBatch()
        {
            BeginUpdate();
        }

        public void EndBatch()
        {
            EndUpdate();
        }

        public bool Undo()
        {
            if (back.Count == 0)
            {
                return false;
            }
            CommandWrapper<T> command = back.Pop();
            command.Undo(model);
            forward.Push(command);
            OnCountsChanged();
            return true;
        }

        public bool Redo()
        {
            if (forward.Count == 0)
            {
                return false;
            }
            CommandWrapper<T> command = forward.Pop();
            command.Redo(model);
            back.Push(command);
            OnCountsChanged();
            return true;
        }

        private void OnCountsChanged()
        {
            BackCountChanged?.Invoke(this, back.Count);
            ForwardCountChanged?.Invoke(this, forward.Count);
        }

        /// <summary>
        /// Several commands undone in reverse order and redone in order.
        /// </summary>
        private sealed class GroupCommand : CommandWrapper<T>
        {
            private readonly List<CommandWrapper<T>> steps;

            public GroupCommand(List<CommandWrapper<T>> steps)
            {
                this.steps = steps;
            }

            public override void Undo(T model)
            {
                for (int i = steps.Count - 1; i >= 0; i--)
                {
                    steps[i].Undo(model);
                }
            }

            public override void Redo(T model)
            {
                foreach (CommandWrapper<T> step in steps)
                {
                    step.Redo(model);
                }
            }
        }
    }

    /// <summary>
    /// One step of the history, undone and redone against the model.
    /// </summary>
    public abstract partial class CommandWrapper<T>
    {
        public abstract void Undo(T model);

        public abstract void Redo(T model);
    }

    /// <summary>
    /// Items were added to their groups.
    /// </summary>
    public partial class AddItemsCommand : CommandWrapper<Localizer>
    {
        private readonly object sender;
        private readonly List<PageItem> items;
        private readonly List<NodeItem> groups;

        public AddItemsCommand(object sender, IEnumerable<PageItem> items)
        {
            this.sender = sender;
            this.items = items.ToList();
            groups = this.items.Select(item => item.Parent).ToList();
        }

        public override void Undo(Localizer model)
        {
            model.RemoveItems(sender, true, items, true, true, true);
        }

        public override void Redo(Localizer model)
        {
            for (int i = 0; i < items.Count; i++)
            {
                model.AddItems(sender, true, new List<PageItem> { items[i] }, groups[i]);
            }
        }
    }

    public partial class AddNodesCommand : AddItemsCommand
    {
        public AddNodesCommand(object tree, IEnumerable<PageItem> items)
            : base(tree, items)
        {
        }
    }

    public partial class InsertItemsCommand : AddItemsCommand
    {
        public InsertItemsCommand(object tree, IEnumerable<PageItem> items)
            : base(tree, items)
        {
        }
    }

    /// <summary>
    /// Items were taken out of their groups; undo puts each back at its old position.
    /// </summary>
    public partial class RemoveNodesCommand : CommandWrapper<Localizer>
    {
        private readonly object tree;
        private readonly List<PageItem> items;
        private readonly List<NodeItem> groups;
        private readonly List<int> indices;

        public RemoveNodesCommand(object tree, IEnumerable<PageItem> items, IList<int> indices)
        {
            this.tree = tree;
            this.items = items.ToList();
            this.indices = indices.ToList();
            groups = this.items.Select(item => item.Parent).ToList();
        }

        public override void Undo(Localizer model)
        {
            foreach (int i in Enumerable.Range(0, items.Count).OrderBy(i => indices[i]))
            {
                NodeItem group = groups[i];
                if (group == null)
                {
                    continue;
                }
                group.Items.Insert(Math.Max(0, Math.Min(indices[i], group.Items.Count)), items[i]);
                model.AddItems(tree, true, new List<PageItem> { items[i] }, group);
            }
        }

        public override void Redo(Localizer model)
        {
            model.RemoveItems(tree, true, items, true, true, true);
        }
    }

    public partial class DeleteNodesCommand : RemoveNodesCommand
    {
        public DeleteNodesCommand(object tree, IEnumerable<PageItem> items, IList<int> indices)
            : base(tree, items, indices)
        {
        }
    }

    /// <summary>
    /// A child of a group was moved from one position to another.
    /// </summary>
    public partial class InsertNodeCommand : CommandWrapper<Localizer>
    {
        private readonly object tree;
        private readonly NodeItem parent;
        private readonly int index;
        private readonly int position;

        public InsertNodeCommand(object tree, NodeItem parent, int index, int position)
        {
            this.tree = tree;
            this.parent = parent;
            this.index = index;
            this.position = position;
        }

        public override void Undo(Localizer model)
        {
            model.InsertItem(tree, true, parent, Math.Min(position, parent.Items.Count - 1), index);
        }

        public override void Redo(Localizer model)
        {
            model.InsertItem(tree, true, parent, index, position);
        }
    }

    /// <summary>
    /// Items of a group were shown again after a change of the group.
    /// </summary>
    public partial class UpdateItemsCommand : CommandWrapper<Localizer>
    {
        private readonly object tree;
        private readonly List<PageItem> items;

        public UpdateItemsCommand(object tree, IEnumerable<PageItem> items, IList<int> indices)
        {
            this.tree = tree;
            this.items = items.ToList();
        }

        public override void Undo(Localizer model)
        {
            model.UpdateNodes(tree, true, items, true, true, true);
        }

        public override void Redo(Localizer model)
        {
            model.UpdateNodes(tree, true, items, true, true, true);
        }
    }

    /// <summary>
    /// An item changed; the command keeps its saved state from before the change and swaps it
    /// with the current one on undo and redo.
    /// </summary>
    public partial class MoveNodeCommand : CommandWrapper<Localizer>
    {
        private readonly PageItem item;
        private string state;

        public MoveNodeCommand(string state, PageItem item)
        {
            this.state = state;
            this.item = item;
        }

        public override void Undo(Localizer model)
        {
            Swap(model);
        }

        public override void Redo(Localizer model)
        {
            Swap(model);
        }

        private void Swap(Localizer model)
        {
            string current = item.GetState();
            item.SetState(state);
            state = current;
            model.UpdateNodes(null, true, new List<PageItem> { item }, true, true, true);
        }
    }

    /// <summary>
    /// Renames items; the names are paired with the items by position.
    /// </summary>
    public partial class RenameItemsCommand : CommandWrapper<Localizer>
    {
        private readonly List<string> names;
        private readonly List<PageItem> items;

        public RenameItemsCommand(List<string> names, List<PageItem> items)
        {
            this.names = names;
            this.items = items;
        }

        public override void Undo(Localizer model)
        {
            Swap(model);
        }

        public override void Redo(Localizer model)
        {
            Swap(model);
        }

        private void Swap(Localizer model)
        {
            for (int i = 0; i < items.Count; i++)
            {
                string old = items[i].Name;
                items[i].Name = names[i];
                names[i] = old;
            }
            model.UpdateNodes(null, true, items, true, false, true);
        }
    }
}
