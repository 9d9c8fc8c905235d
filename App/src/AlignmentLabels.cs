namespace App
{
    using Newtonsoft.Json;
    using Communicator;

    /// <summary>
    /// The user's program settings (Startup.AppConfig), kept as JSON in a file. The code reaches
    /// the one instance through AlignmentLabelsSource and AlignmentLabels.Default.
    /// </summary>
    public partial class AlignmentLabels
    {
        /// <summary>
        /// The current settings; a default set until Startup.LoadAppConfig has run.
        /// </summary>
        public static AlignmentLabels Default
        {
            get { return Startup.AppConfig ?? (Startup.AppConfig = new AlignmentLabels()); }
        }

        public string Language { get; set; }

        public string DataFolder { get; set; }

        public string DefaultFolder { get; set; }

        public string ExcelDirectory { get; set; }

        public AppTheme Theme { get; set; }

        public SkinStyle Style { get; set; }

        public int RenderMode { get; set; }

        public string Format { get; set; }

        public string NumberFormat { get; set; }

        public string DisplayFormat { get; set; }

        public string ValueFormat { get; set; }

        public int Precision { get; set; }

        public bool IsLayoutView { get; set; }

        public bool MultiSelectBlock { get; set; }

        public bool MergeBlock { get; set; }

        public bool ForceRefresh { get; set; }

        public bool IsSuspended { get; set; }

        public bool FileHistoryIsPinAtFirst { get; set; }

        public bool PrimaryOption { get; set; }

        public bool SecondaryOption { get; set; }

        public NodeKind DefaultKind { get; set; }

        public string DefaultLabel { get; set; }

        public string AlternateLabel { get; set; }

        public string Code { get; set; }

        public ExportType ExportType { get; set; }

        public string AddClosing { get; set; }

        public bool NotCheckLevels { get; set; }

        public bool NotCheckTypes { get; set; }

        public bool IgnoreTopographyLevels { get; set; }

        public bool IgnorePointLevels { get; set; }

        public bool IgnoreCotLevels { get; set; }

        public bool AddBetween { get; set; }

        public bool SaveSettingsEnabled { get; set; }

        public double PolyGeoZScale { get; set; }

        public int PolyPointMultiplier { get; set; }

        public int TruDPointMultiplier { get; set; }

        public int YawPointMultiplier { get; set; }

        public int AcadMultiplier { get; set; }

        public int MultiYZ { get; set; }

        /// <summary>
        /// Reads the settings from the text of the settings file (Startup.LoadAppConfig reads the
        /// file); an empty text gives the defaults.
        /// </summary>
        public static AlignmentLabels Load(string text)
        {
            return JsonConvert.DeserializeObject<AlignmentLabels>(text ?? string.Empty) ?? new AlignmentLabels();
        }

        public string Serialize()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }

    public enum AppTheme
    {
        Light,
        Dark
    }

    public enum SkinStyle
    {
        Default,
        DefaultDark
    }

    /// <summary>
    /// Accessors of the current settings (AlignmentLabels.Default) under the names the code uses.
    /// </summary>
    public static partial class AlignmentLabelsSource
    {
        public static AlignmentLabels Current
        {
            get { return AlignmentLabels.Default; }
        }

        public static AlignmentLabels Invoke() { return AlignmentLabels.Default; }

        public static AlignmentLabels Create() { return AlignmentLabels.Default; }

        public static AlignmentLabels GetInstance() { return AlignmentLabels.Default; }

        public static AlignmentLabels GetCurrent() { return AlignmentLabels.Default; }

        public static AlignmentLabels Get() { return AlignmentLabels.Default; }

        public static AlignmentLabels Call() { return AlignmentLabels.Default; }
    }

    /// <summary>
    /// The settings a SettingsForm edits.
    /// </summary>
    public static partial class SettingsAccess
    {
        public static AlignmentLabels GetSettings(SettingsForm form)
        {
            return form.TheConfig;
        }
    }
}
