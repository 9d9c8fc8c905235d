using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// Keeps the place of a window in a small ini file of its own in the data folder.
    /// </summary>
    public static class ControlLocation
    {
        public static void WriteLocationToIni(Form form)
        {
            Localizer.WriteText(form.Name + ".ini", string.Format("[{0}]\r\nLeft={1}\r\nTop={2}\r\n", form.Name, form.Left, form.Top));
        }
    }
}
