namespace App
{
    // The numeric values of these enums live in the hidden payload; the code casts
    // EmbeddedPayload values to them, so only the member names used in the code are given.

    public enum ActionKind
    {
        None,
        Sheet,
        Drawing,
        Report
    }

    public enum SessionState
    {
    }

    public enum ChoiceCode
    {
    }

    public enum ThemeCode
    {
    }

    public enum UnitCode
    {
    }

    public enum EntryCode
    {
        Ebs_so,
        Im_so,
        Ebs_o,
        Im_o,
        L
    }

    public enum FileKind
    {
        Default,
        Local,
        Shared,
        Template,
        Workbook
    }

    public enum PageKind
    {
        Bom,
        Bim,
        Drawing,
        Reference,
        Function
    }

    public enum PageMode
    {
        None,
        Root,
        Node,
        Child,
        Sibling,
        Add,
        Create,
        Remove,
        PageList,
        ItemPicker,
        SearchGrid,
        OutRef,
        Solution,
        Learning
    }

    public enum RecordState
    {
        None,
        Standard,
        New,
        Saved,
        Inherited
    }

    /// <summary>
    /// The monitor DPI type passed to GetDpiForMonitor; 0 is the effective DPI, the Windows
    /// default.
    /// </summary>
    public enum Choice
    {
        MDT_DEFAULT = 0
    }
}
