/*
 * Provides shell and system helpers for a WinForms app. Message boxes built on XtraMessageBox can
 * remember an answer in a static dictionary keyed by a caller string, so later calls with that key
 * reuse it. Paths are opened through the shell, and if that fails the item is selected in Explorer
 * using PIDL calls. DownloadFile starts a WebClient download on a background thread, waits on an
 * event while a splash controller shows the percentage, and can then unpack the zip with
 * ExtractArchive. ExtractArchive writes each file entry through ExtractZipStream, but only after
 * GetEntryPath confirms the entry stays inside the target folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ICSharpCode.SharpZipLib.Zip;
namespace App
{
    public sealed class ShellHelper
    {
        public const int ReservedFlagValue = 776;
        /// <summary>
        /// Returns a PIDL for the path, or IntPtr.Zero if none can be made; SelectInExplorer
        /// releases it with ILFree.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Winapi)]
        static extern IntPtr ILCreateFromPathW(string filePath);
        /// <summary>
        /// With cidl 0 and no item array, the folder that holds the PIDL's item opens with that
        /// item selected.
        /// </summary>
        [DllImport("shell32.dll")]
        static extern Int32 SHOpenFolderAndSelectItems(IntPtr pidlFolder, Int32 cidl, IntPtr apidl, Int32 dwFlags);
        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        static extern void ILFree(IntPtr pidlList);
        /// <summary>
        /// 切换窗体，此方法之前Z-Order总是落在屏幕后面
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern bool SetProcessDPIAware();
        /// <summary>
        /// The handle returned here is the next viewer in the clipboard chain, and
        /// ChangeClipboardChain needs it when a window leaves the chain.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SetClipboardViewer(IntPtr hWndNewViewer);
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);
        /// <summary>
        /// Maps each dontShow key to its remembered result, shared by all ShowMessage calls in the
        /// process; this class only adds or overwrites entries and does no locking.
        /// </summary>
        private static Dictionary<string, DialogResult> isShownMsg = new Dictionary<string, DialogResult>();
        /// <summary>
        /// 带通过本地变量来控制本窗口再次显示的窗口函数
        /// </summary>
        /// <param name="owner">拥有者</param>
        /// <param name="message">消息内容</param>
        /// <param name="caption">标题</param>
        /// <param name="buttons">按钮组</param>
        /// <param name="icon">图标类型</param>
        /// <param name="dontShow">记住用户选择时所用的键</param>
        /// <param name="dontShowText">本地变量弹框中显示的文字</param>
        /// <param name="autoRetVal">一组指定的按钮，如果玩家选择这组按钮中的任意一个，则下一次将自动返回更新设置后的变量</param>
        /// <returns></returns>
        public static DialogResult ShowMessage(IWin32Window owner, string message, string caption, DialogResult[] buttons, MessageBoxIcon icon, string dontShow, string dontShowText, DialogResult[] autoRetVal)
        {
            // The Icon argument is null because the icon is set through ImageOptions on the next
            // line.
            XtraMessageBoxArgs args = new XtraMessageBoxArgs(owner, message, caption, buttons, null, 0);
            args.ImageOptions.MessageBoxIcon = icon;
            // For example, with autoRetVal {Yes, No}, checking the option and clicking Yes stores
            // Yes under dontShow, while clicking Cancel stores nothing.
            args.Closed += delegate (object sender, XtraMessageBoxClosedArgs e)
            {
                // The answer is remembered only when the chosen result is one of autoRetVal and
                // the do-not-show option was enabled at close time.
                switch ((autoRetVal.Contains(e.Result)) && (e.DoNotShowEnabled))
                {
                    case true:
                        // Overwrites any answer stored earlier for the same key.
                        isShownMsg[dontShow] = e.Result;
                        break;
                    case false:
                        break;
                }
            };
            // Runs before the box is shown, so a remembered key is handled before the user can
            // click.
            args.Load += delegate (object sender, XtraMessageBoxLoadArgs e)
            {
                // Once a key has an answer, the checkbox is disabled, so the box itself cannot
                // clear or change the stored result.
                e.DoNotShowEnabled = !isShownMsg.ContainsKey(dontShow);
                e.DoNotShowText = dontShowText;
                DialogResult lastButtonClicked;
                if (isShownMsg.TryGetValue(dontShow, out lastButtonClicked))
                {
                    e.DoNotShowChecked = true;
                    // Hands the stored result to the box as its result, and that value is what
                    // Show returns.
                    e.SetMessageBoxResult(lastButtonClicked);
                }
            };
            return XtraMessageBox.Show(args);
        }
        /// <summary>
        /// 为了方便外面只显示会被关掉的窗口
        /// </summary>
        public static DialogResult ShowMessage(string message, string caption, DialogResult[] buttons, MessageBoxIcon icon, string dontShow, string dontShowText, DialogResult[] autoRetVal)
        {
            // Passes no owner window and forwards every other argument unchanged.
            return ShowMessage((IWin32Window)null, message, caption, buttons, icon, dontShow, dontShowText, autoRetVal);
        }
        /// <summary>
        /// 用系统默认方式打开文件或目录，失败时在资源管理器中选中它
        /// </summary>
        /// <param name="filePath">需要打开的文件或者目录</param>
        public static void OpenPath(string filePath)
        {
            try
            {
                // A path given to Process.Start goes to the shell, which opens a file with its
                // associated program or a folder in Explorer; any exception falls through to
                // SelectInExplorer.
                System.Diagnostics.Process.Start(filePath);
            }
            catch
            {
                try
                {
                    SelectInExplorer(filePath);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
        /// <summary>
        /// 打开文件夹并选中文件或目录
        /// </summary>
        /// <param name="filePath">需要选中的文件或者目录</param>
        public static void SelectInExplorer(string filePath)
        {
            // Only null is rejected here; an empty or unknown path reaches ILCreateFromPathW and
            // may produce a zero PIDL.
            if (null == filePath) throw new ArgumentNullException(ResourceStrings.GetString(11335));
            IntPtr dir = ILCreateFromPathW(filePath);
            try
            {
                int ret = SHOpenFolderAndSelectItems(dir, 0, IntPtr.Zero, 0);
            }
            finally
            {
                // The finally block frees the PIDL even if opening the folder throws, and a zero
                // PIDL is never passed to ILFree.
                if (IntPtr.Zero != dir)
                {
                    ILFree(dir);
                }
            }
        }
        public static void BringToFront(Form win)
        {
            // Reading Handle creates the form's window if it has not been created yet.
            SetForegroundWindow(win.Handle);
        }
        public static void EnableDpiAwareness()
        {
            // SetProcessDPIAware exists only from Windows major version 6 onward, so the guard
            // avoids a missing entry point on older systems.
            if (Environment.OSVersion.Version.Major >= 6)
                SetProcessDPIAware();
        }
        /// <summary>
        /// 获取所有本机硬盘及可移动磁盘
        /// </summary>
        /// <returns></returns>
        public static List<string> GetRemovableDrives()
        {
            // Returns root paths such as C:\ for drives that are ready and either fixed or
            // removable; network, optical and not-ready drives are skipped, and the list is empty
            // if none qualify.
            DriveInfo[] drives = DriveInfo.GetDrives();
            List<string> localDrives = new List<string>();
            foreach (DriveInfo d in drives)
            {
                if (d.IsReady)
                {
                    if (d.DriveType == DriveType.Fixed || d.DriveType == DriveType.Removable)
                    {
                        localDrives.Add(d.RootDirectory.FullName);
                    }
                }
            }
            return localDrives;
        }
        /// <summary>
        /// 获取硬盘ID
        /// </summary>
        /// <param name="HardDriveName">硬盘驱动器名称</param>
        /// <returns></returns>
        public static string QueryWmiValue(string HardDriveName)
        {
            // The WMI object path is a resource prefix joined directly to HardDriveName; Get loads
            // its properties, and a null property value makes ToString throw.
            var disk = new ManagementObject(string.Concat(ResourceStrings.GetString(11352), HardDriveName));
            using (disk)
            {
                disk.Get();
                return disk[ResourceStrings.GetString(11419)].ToString();
            }
        }
        /// <summary>
        /// 返回第一个WMI实例的属性值
        /// </summary>
        /// <returns></returns>
        public static string GetFirstWmiValue()
        {
            // Returns the property of the first instance enumerated, or an empty string when the
            // class has no instances.
            ManagementClass mc = new ManagementClass(ResourceStrings.GetString(11456));
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                return mo.Properties[ResourceStrings.GetString(11487)].Value.ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// 下载文件并显示进度，可选择下载后解压
        /// </summary>
        /// <param name="url">下载链接</param>
        /// <param name="localPath">本地保存文件</param>
        /// <param name="message">进度窗口中显示的文字，为空时使用默认文字</param>
        /// <param name="extract">下载后是否解压到文件所在目录并删除压缩包</param>
        /// <param name="password">压缩包密码</param>
        /// <returns></returns>
        public static bool DownloadFile(string url, string localPath, string message, bool extract = false, string password = null)
        {
            try
            {
                // Lets the calling thread block until the completion handler signals it.
                ManualResetEvent downloadCompleted = new ManualResetEvent(false);
                // Starting at -1 means the first progress report, even 0, updates the bar.
                int Old_Percent = -1;
                Exception downloadError = null;
                using (SplashScreenController dialog = new SplashScreenController())
                {
                    dialog.TryInitializeSplash();
                    // The default text from resources is used when message is null or empty.
                    dialog.SendLogMessage(!string.IsNullOrEmpty(message) ? message : ResourceStrings.GetString(11510));
                    dialog.TrySetProperty(ProgressSplashScreen.ShadowState.Visible);
                    // A count of 100 makes the level values plain percentages from 0 to 100.
                    dialog.SetCountValue(100);
                    // The thread only starts the asynchronous download and then ends; with no
                    // WinForms synchronization context on it, WebClient raises its events on pool
                    // threads.
                    Thread downloadThread = new Thread(delegate ()
                    {
                        WebClient wc = new WebClient();
                        //当有新数据被下载后触发该事件，把进度更新到进度条上
                        wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(
                            delegate (object sender, DownloadProgressChangedEventArgs e)
                            {
                                int new_percent = e.ProgressPercentage;
                                // Only changes reach the dialog, so several reports at 42 percent
                                // cause one SetLevelValue(42).
                                if (Old_Percent != new_percent)
                                {
                                    Old_Percent = new_percent;
                                    dialog.SetLevelValue(Old_Percent);
                                }
                            });
                        wc.DownloadFileCompleted += new AsyncCompletedEventHandler
                        (
                            delegate (object sender, AsyncCompletedEventArgs e)
                            {
                                // The error is stored before the event is set, so the waiting
                                // thread sees it once WaitOne returns.
                                downloadError = e.Error;
                                downloadCompleted.Set();
                            }
                        );
                        wc.DownloadFileAsync(new Uri(url), localPath);
                    });
                    downloadThread.IsBackground = true;
                    downloadThread.Start();
                    // Blocks the caller until the download completes or fails.
                    downloadCompleted.WaitOne();
                    if (downloadError != null)
                    {
                        // Rethrowing sends a download error to the catch below, which shows it and
                        // returns false.
                        throw downloadError;
                    }
                    if (extract)
                    {
                        string targetDir = Path.GetDirectoryName(localPath);
                        // Zero extracted files counts as failure and keeps the archive; for
                        // example, a zip holding only folders returns false.
                        if (ExtractArchive(localPath, targetDir, password) == 0)
                        {
                            return false;
                        }
                        // The archive is deleted only after at least one file was written.
                        File.Delete(localPath);
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any failure in downloading, extracting or deleting ends here with a message box
                // and a false result.
                XtraMessageBox.Show(ex.Message, ResourceStrings.GetString(11541),
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// 解压文件,直接拷贝entry到本地
        /// </summary>
        /// <param name="targetDir">要写入的文件路径</param>
        /// <param name="zipinputStream">解压流对象</param>
        private static void ExtractZipStream(string targetDir, ZipInputStream zipinputStream)
        {
            // Despite its name, targetDir is the full output file path; File.Create overwrites an
            // existing file, and reading stops at the end of the current entry.
            using (FileStream targetFile = File.Create(targetDir))
            {
                byte[] buffer = new byte[1024];
                while (true)
                {
                    //每次读一个缓冲区，直到读的个数length等于0
                    int len = zipinputStream.Read(buffer, 0, buffer.Length);
                    if (len <= 0) break;
                    targetFile.Write(buffer, 0, len);
                }
            }
        }
        /// <summary>
        /// 返回压缩包条目在目标文件夹中的完整路径，不在目标文件夹内时返回null
        /// </summary>
        private static string GetEntryPath(string baseDir, string entryName)
        {
            // Resolving full paths collapses .. segments, and the trailing separator makes the
            // prefix test match only on a folder boundary. With root C:\out\, the entry
            // ..\outside\a.txt resolves to C:\outside\a.txt and returns null; without the
            // separator, C:\out would also match C:\outside.
            string root = Path.GetFullPath(baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(Path.Combine(root, entryName));
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase) ? fullPath : null;
        }
        /// <summary>
        ///  将压缩好的zip文件解压到指定文件夹
        /// </summary>
        /// <param name="sourceDir">解压的源文件</param>
        /// <param name="targetDir">目标文件夹</param>
        /// <param name="password">压缩包密码</param>
        /// <returns>解压出的文件个数</returns>
        public static int ExtractArchive(string sourceDir, string targetDir, string password)
        {
            // sourceDir is the path of the zip file, not a folder.
            using (FileStream sourceFile = File.OpenRead(sourceDir))
            {
                ZipInputStream zipinputStream = new ZipInputStream(sourceFile);
                try
                {
                    int TrueUnZipItems = 0;
                    if (!string.IsNullOrEmpty(password))
                    {
                        // A password is applied only when one is given.
                        zipinputStream.Password = password;
                    }
                    if (!Directory.Exists(targetDir))
                    {
                        Directory.CreateDirectory(targetDir);
                    }
                    ZipEntry entry;
                    while ((entry = zipinputStream.GetNextEntry()) != null)
                    {
                        // Entries that resolve outside targetDir are skipped silently and are not
                        // counted.
                        string entryPath = GetEntryPath(targetDir, entry.Name);
                        if (entryPath == null)
                        {
                            continue;
                        }
                        // dirName is taken from the raw entry name and only tells whether the
                        // entry has a folder part, while targetDirName is the resolved folder
                        // actually created. A folder entry "docs/" creates docs and writes no
                        // file, and "a.txt" needs no folder.
                        string dirName = Path.GetDirectoryName(entry.Name);
                        string fileName2 = Path.GetFileName(entry.Name);
                        string targetDirName = Path.GetDirectoryName(entryPath);

                        //判断是否为文件夹（压缩包中的文件夹也被视为ZipEntry，只是为文件夹而已），如果是且目标文件夹不存在，则在指定位置创建对应的文件夹
                        if (dirName.Length > 0 && !Directory.Exists(targetDirName))
                        {
                            DirectoryInfo dir = Directory.CreateDirectory(targetDirName);
                        }
                        // Folder entries have an empty file name, so they are neither written nor
                        // counted.
                        if (fileName2 != String.Empty)//判断为文件，则解压后写入
                        {
                            ExtractZipStream(entryPath, zipinputStream);
                            ++TrueUnZipItems;
                        }
                    }
                    // The count covers written files only, which DownloadFile uses to decide
                    // success.
                    return TrueUnZipItems;
                }
                finally
                {
                    // Closing in finally runs even when an entry fails to extract, and the outer
                    // using then disposes the source file stream.
                    if (null != zipinputStream)
                    {
                        zipinputStream.Close();
                    }
                }
            }
        }
    }
}
