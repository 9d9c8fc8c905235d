using System.Collections.Generic;
using System.Linq;

namespace App
{
    public sealed partial class MainRibbonForm2
    {
        // Predicates the drawing window's methods hand to list queries, with the values they
        // compare against.

        private sealed class ChildrenFilter
        {
            public Drawing2 ExpectedItem;

            internal bool ContainsExpectedItem(NodeItem node) => node.Items.Any(item => item.Drawing == ExpectedItem);
        }

        private sealed class NameFilterContext
        {
            public Drawing2 Node;

            internal bool ChildListContainsName(NodeItem node) => node.Items.Any(item => item.DrawingName == Node.Name);
        }

        private sealed class NameSetFilter
        {
            public List<string> AllowedNames;

            internal bool IsAllowedName(NodeItem node) => AllowedNames.Contains(node.Name);
        }

        private sealed class NameStringFilter
        {
            public string TargetName;

            internal bool HasTargetName(Drawing2 drawing) => drawing.Name == TargetName;
        }

        private sealed class FilterContext
        {
            public NodeItem TargetItem;

            internal bool HasTargetGroup(PageItem item) => item.Group == TargetItem;
        }

        private sealed class ParentTypeNodeFilter
        {
            public Dictionary<string, NodeItem> NodesByName;
            public NodeItem ExpectedParent;
            public int ExpectedKind;

            internal bool MatchesParentAndKind(NodeItem node) => node == ExpectedParent && node.Kind == ExpectedKind;

            internal bool MatchesNamedNodeInParent(NodeItem node) => node.Kind == ExpectedKind && !NodesByName.ContainsKey(node.Name);
        }
    }
}
