namespace App
{
    /// <summary>
    /// A tree node tag that gives a tooltip: a title, a text and a footer line. The trees read
    /// the three parts under the names their tags use for them; the extension methods below map
    /// those names onto the three parts, and each tag class maps its own methods onto them.
    /// </summary>
    public interface IDescribable
    {
        string GetDisplayText();

        string GetChildrenSummary();

        string GetPath();
    }

    public static class DescribableNames
    {
        public static string GetLabel(this IDescribable tag) => tag.GetDisplayText();

        public static string GetTitle(this IDescribable tag) => tag.GetDisplayText();

        public static string GetName(this IDescribable tag) => tag.GetDisplayText();

        public static string FormatKindName(this IDescribable tag) => tag.GetDisplayText();

        public static string GetSummary(this IDescribable tag) => tag.GetChildrenSummary();

        public static string GetDescription(this IDescribable tag) => tag.GetChildrenSummary();

        public static string GetDetailText(this IDescribable tag) => tag.GetChildrenSummary();

        public static string GetDescriptionOrDefault(this IDescribable tag) => tag.GetChildrenSummary();

        public static string GetKey(this IDescribable tag) => tag.GetPath();

        public static string GetHeaderText(this IDescribable tag) => tag.GetPath();

        public static string GetLink(this IDescribable tag) => tag.GetPath();

        public static string GetToolTipText(this IDescribable tag) => tag.GetPath();
    }

    internal sealed partial class PathEntry
    {
        string IDescribable.GetDisplayText() => GetLabel();

        string IDescribable.GetChildrenSummary() => GetSummary();

        string IDescribable.GetPath() => GetKey();
    }

    public sealed partial class ReportColumn
    {
        string IDescribable.GetDisplayText() => GetLabel();

        string IDescribable.GetChildrenSummary() => GetDetailText();

        string IDescribable.GetPath() => GetHeaderText();
    }

    public sealed partial class PackageEntry
    {
        string IDescribable.GetDisplayText() => FormatKindName();

        string IDescribable.GetChildrenSummary() => GetDescriptionOrDefault();

        string IDescribable.GetPath() => GetLink();
    }

    internal sealed partial class NodeTag
    {
        string IDescribable.GetDisplayText() => ReadDrawing();

        string IDescribable.GetChildrenSummary() => ReadMarkup();

        string IDescribable.GetPath() => ReadSource();
    }
}
