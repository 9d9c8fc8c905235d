namespace App
{
    /// <summary>
    /// The sheet commands a calculation workbook or spreadsheet file allows; the sheet window
    /// enables its ribbon buttons from them.
    /// </summary>
    public partial class FileDetails
    {
        public bool AllowInsertColumn { get; set; } = true;

        public bool AllowDeleteColumn { get; set; } = true;

        public bool AllowBold { get; set; } = true;

        public bool AllowBackstageClose { get; set; } = true;

        public bool AllowAlignRight { get; set; } = true;

        public bool AllowLayout { get; set; } = true;

        public bool MarkAutoSum { get; set; }

        public bool MarkFunction { get; set; }

        public bool MarkAbout { get; set; }

        /// <summary>
        /// A copy; the options are plain values, so deep and shallow copies are the same.
        /// </summary>
        public FileDetails Clone(bool deep) => (FileDetails)MemberwiseClone();
    }
}
