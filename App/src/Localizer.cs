using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// The program's central service: it localizes texts, logs, reads and writes its data files
    /// and holds the open project (see the other Localizer parts). The forms reach the one
    /// instance under many names (Instance, Current, Default, Context, Presenter, Model, ...).
    /// </summary>
    public partial class Localizer
    {
        private static Localizer instance;

        public static Localizer Instance => instance ?? (instance = new Localizer());

        public static Localizer Current => Instance;

        public static Localizer Default => Instance;

        public static Localizer ResourceManager => Instance;

        public static Localizer Resources => Instance;

        public static Localizer Manager => Instance;

        // Text sources the forms pass to their own translate helpers; all are this localizer.
        public static Localizer Culture => Instance;

        public static Localizer Language => Instance;

        public static Localizer Captions => Instance;

        public static Localizer Section => Instance;

        public static Localizer Strings => Instance;

        public static Localizer LabelFormat => Instance;

        public static Localizer TextSource => Instance;

        public static Localizer ResourceName => Instance;

        public static Localizer Ru => Instance;

        public static Localizer SoftWare => Instance;

        public static Localizer BaseDirectory => Instance;

        /// <summary>
        /// The culture name of the interface language; ApplyLanguage changes it.
        /// </summary>
        public static string CurrentLanguage { get; private set; } = CultureInfo.CurrentUICulture.Name;

        public static void ApplyLanguage(string language)
        {
            CurrentLanguage = language;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);
            }
            catch (CultureNotFoundException)
            {
                // A language that is no culture name only changes CurrentLanguage.
            }
        }

        /// <summary>
        /// The string tables behind the texts are not shipped, so a text is its own translation.
        /// </summary>
        public string Translate(string text)
        {
            return text;
        }

        public string GetString(string text) => Translate(text);

        public string GetText(string text) => Translate(text);

        public string TranslateText(string text) => Translate(text);

        public static string Translate(Localizer source, string text) => source.Translate(text);

        /// <summary>
        /// Translates a text; with replace set, the line-break marker is replaced as the forms'
        /// own Localize helpers do.
        /// </summary>
        public static string Translate(string text, bool replace)
        {
            string result = Current.Translate(text);
            return replace ? result.Replace(ResourceStrings.GetString(6990), ResourceStrings.GetString(6999)) : result;
        }

        /// <summary>
        /// Translates the texts of a control and of all its children.
        /// </summary>
        public static void Translate(Control control, string language)
        {
            control.Text = Current.Translate(control.Text);
            foreach (Control child in control.Controls)
            {
                Translate(child, language);
            }
        }

        // Hooks the main window installs when it starts.
        public static Func<string, Type, bool, string> TypeNameResolver;
        public static Func<string> SettingValueProvider;
        public static Func<string> DefaultNameProvider;
        public static Func<int> CountProvider;
        public static Func<AlignmentLabels> SettingsProvider;
        public static Func<bool> EnabledProvider;
        public static Func<string, string> TextTransformer;
        public static Func<string, string> SegmentExtractor;
        public static Func<string, string> backupFile;

        /// <summary>
        /// Receives every message the localizer logs while a log window listens.
        /// </summary>
        public static Action<string> Info;

        // Criteria converters between display names and property names; they all call the
        // resolver the main window installs.
        public static Func<string, Type, bool, string> Expressions => TypeNameResolver;

        public static Func<string, Type, bool, string> FieldCaptions => TypeNameResolver;

        public static Func<string, Type, bool, string> ConditionSource => TypeNameResolver;

        public static class ExpressionConverter
        {
            public static string Convert(string text, Type type, bool toProperty)
            {
                return TypeNameResolver == null ? text : TypeNameResolver(text, type, toProperty);
            }
        }

        #region Files

        /// <summary>
        /// The folder the program's data files live in; a relative file name is taken from here.
        /// </summary>
        private static string AppDataFolder => Startup.AppConfig?.DataFolder ?? Startup.AssemblyDirectory;

        public static string ProductPath => Startup.AssemblyDirectory;

        public static string ReadText(string path)
        {
            return File.ReadAllText(ResolveFile(path), Encoding.UTF8);
        }

        public static string ReadFile(string path) => ReadText(path);

        public static void WriteText(string path, string text)
        {
            path = ResolveFile(path);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text, Encoding.UTF8);
        }

        /// <summary>
        /// Returns the stored value, or null when nothing was stored under the name.
        /// </summary>
        public static string GetValue(string name)
        {
            return File.Exists(ResolveFile(name)) ? ReadText(name) : null;
        }

        public static void SetValue(string name, string value) => WriteText(name, value);

        public static void Reset(string name) => DeleteFile(name);

        public static void DeleteFile(string path)
        {
            path = ResolveFile(path);
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Moves a file; an existing target is replaced only when overwrite is set.
        /// </summary>
        public static void MoveFile(string source, string target, bool overwrite)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            if (overwrite && File.Exists(target))
            {
                File.Delete(target);
            }
            File.Move(source, target);
        }

        /// <summary>
        /// Removes a downloaded package once it is imported, as its twin import does.
        /// </summary>
        public static void Release(string path) => DeleteFile(path);

        public static string Encode(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text));

        public static string Decode(string text) => Encoding.UTF8.GetString(Convert.FromBase64String(text));

        private static string ResolveFile(string path) => Path.Combine(AppDataFolder, path);

        #endregion

        #region Names, codes and ids

        /// <summary>
        /// Builds an identifier from a name: its letters, digits and underscores, with a unique
        /// tail when asked for.
        /// </summary>
        public static string MakeId(string text, bool withTail)
        {
            string id = new string((text ?? string.Empty).Where(c => char.IsLetterOrDigit(c) || c == '_').ToArray());
            return withTail ? id + "_" + DateTime.Now.Ticks.ToString("x") : id;
        }

        public static string GenerateId(string text, bool withTail) => MakeId(text, withTail);

        public static string ToSpellCode(string text, bool withTail) => MakeId(text, withTail);

        public static string BuildCode(string text, bool withTail) => MakeId(text, withTail);

        public static string ToAlias(string text, bool withTail) => MakeId(text, withTail);

        public static string CreateCode(string text, bool withTail) => MakeId(text, withTail);

        public static string BuildKey(string text, bool withTail) => MakeId(text, withTail);

        public static string GetReportName(string fileName, bool withTail) => MakeId(Path.GetFileNameWithoutExtension(fileName), withTail);

        /// <summary>
        /// Builds an output file name from a name by replacing the characters a file name cannot
        /// hold.
        /// </summary>
        public static string BuildOutputName(string name, bool trim)
        {
            string result = new string((name ?? string.Empty).Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray());
            return trim ? result.Trim() : result;
        }

        /// <summary>
        /// Returns an error text for an id that is empty or holds other than letters, digits and
        /// underscores, and null for a valid one.
        /// </summary>
        public static string CheckId(string id)
        {
            if (string.IsNullOrWhiteSpace(id))
            {
                return Current.Translate(ResourceStrings.GetString(52547));
            }
            return id.All(c => char.IsLetterOrDigit(c) || c == '_') ? null : Current.Translate(ResourceStrings.GetString(52574));
        }

        public static string ValidateId(string id) => CheckId(id);

        public static string CheckCode(string code) => CheckId(code);

        /// <summary>
        /// Returns an error text for a name that is empty or holds characters a file name cannot
        /// hold, and null for a valid one.
        /// </summary>
        public static string CheckName(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return Current.Translate(ResourceStrings.GetString(52547));
            }
            return name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 ? null : Current.Translate(ResourceStrings.GetString(52574));
        }

        public static string ValidateName(string name) => CheckName(name);

        /// <summary>
        /// Checks a path of names separated by '/' or '\'; every part must be a valid name.
        /// </summary>
        public static string ValidatePath(string path)
        {
            return (path ?? string.Empty).Split('/', '\\').Select(CheckName).FirstOrDefault(error => error != null);
        }

        public static string ValidateOutputPath(string path) => ValidatePath(path);

        /// <summary>
        /// Reads a type name from the text of a type combo box; no selection gives an empty name.
        /// </summary>
        public static string ParseType(string text)
        {
            return (text ?? string.Empty).Trim();
        }

        #endregion

        #region Logging

        public void LogError(Exception ex, string message)
        {
            WriteLog(message + " " + ex);
        }

        public void Error(Exception ex, string message) => LogError(ex, message);

        public void CatchError(Exception ex, string message) => LogError(ex, message);

        public void LogException(Exception ex, string message) => LogError(ex, message);

        public void WriteError(Exception ex, string message) => LogError(ex, message);

        public void ReportError(Exception ex, string message) => LogError(ex, message);

        /// <summary>
        /// Logs the error and shows it to the user.
        /// </summary>
        public void ShowError(Exception ex, string message)
        {
            LogError(ex, message);
            MessageBox.Show(ex.Message, Translate(message), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Records in the log a file the program has just written.
        /// </summary>
        public static void Register(string path)
        {
            WriteLog(path, false);
        }

        /// <summary>
        /// Writes a note about a file to the log; with show set the note also reaches the log
        /// window.
        /// </summary>
        public static void Annotate(string path, string note, bool show)
        {
            WriteLog(note + " " + path, show);
        }

        /// <summary>
        /// Appends a line to the day's log file in the log folder.
        /// </summary>
        private static void WriteLog(string text, bool show = true)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}", DateTime.Now, text);
            if (show)
            {
                Info?.Invoke(line);
            }
            try
            {
                Directory.CreateDirectory(AppConstants.LogDirectory);
                File.AppendAllText(Path.Combine(AppConstants.LogDirectory, DateTime.Now.ToString("yyyyMMdd") + ".log"), line + Environment.NewLine);
            }
            catch (IOException)
            {
                // A log that cannot be written must not break the action that failed.
            }
        }

        #endregion
    }
}
