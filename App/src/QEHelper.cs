namespace App
{
    /// <summary>
    /// What the export models share: the program's texts and their JSON form.
    /// </summary>
    public static class QEHelper
    {
        public static Localizer CreateResources() => Localizer.Instance;

        public static string ToJson(SheetExportModel model) => Newtonsoft.Json.JsonConvert.SerializeObject(model);
    }
}
