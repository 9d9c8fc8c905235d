namespace App
{
    /// <summary>
    /// Switches of the sheet views that hold for the whole program.
    /// </summary>
    public static class ControlState
    {
        /// <summary>
        /// Whether an edited row gets its helper formulas once its key columns are filled.
        /// </summary>
        public static readonly ControlToggle ToggleGroup = new ControlToggle();
    }

    /// <summary>
    /// A program-wide on/off switch; on until turned off.
    /// </summary>
    public sealed class ControlToggle
    {
        public bool IsActive { get; set; } = true;
    }
}
