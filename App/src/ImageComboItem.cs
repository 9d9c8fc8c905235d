namespace App
{
    /// <summary>
    /// One unit of the group editor's unit list.
    /// </summary>
    public partial class ImageComboItem
    {
        public ImageComboItem(UnitCode code)
        {
            Code = code;
        }

        public UnitCode Code { get; }

        public override string ToString() => KeyWrapper.ToText(Code);
    }
}
