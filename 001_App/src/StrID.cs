namespace App
{
    /// <summary>
    /// Ids of the dialogs whose texts are set as a group.
    /// </summary>
    public enum StrID
    {
        DlgDocSettings,
    }
}
