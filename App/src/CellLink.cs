namespace App
{
    /// <summary>
    /// How a linked cell refers to its item, under the names the cell editor checks.
    /// </summary>
    public static class CellLink
    {
        public static class RankType
        {
            // A cell that links to a whole entity.
            public const BindingKind EntityLink = BindingKind.Link;

            // A cell that refers to one item of an entity.
            public const BindingKind ItemLink = BindingKind.Reference;

            // A cell that shows one property value of an entity.
            public const BindingKind EntityProp = BindingKind.Value;
        }
    }
}
