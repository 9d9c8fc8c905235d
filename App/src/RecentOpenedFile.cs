/*
 * Keeps an in-memory list of recently opened files, most recent first, each with a pinned flag,
 * and mirrors it to a JSON file in the configured data folder. Load replaces the list from disk.
 * Register, Remove, RemoveByPinState and SetPinned change the list and then rewrite the whole file
 * through SaveToFile. GetSorted returns the entries with pinned ones ahead of unpinned ones. All
 * state is one static list shared by every caller, and it stays empty until Load runs or a file is
 * registered.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace App
{
    /// <summary>
    /// One history record as stored in the JSON file: the file name plus whether it is pinned.
    /// </summary>
    public sealed class PinEntry
    {
        [JsonProperty("Filename")]
        public string Filename { get; set; }

        /// <summary>
        /// Stored under the key "IsPin" rather than the property name, so the JSON file must use
        /// that key for the flag to load.
        /// </summary>
        [JsonProperty("IsPin")]
        public bool IsPinned { get; set; }

    }

    /// <summary>
    /// 最近打开文档记录类(使用文件保存最近打开文档记录,实现仿Auto CAD的最近打开文档功能)
    /// </summary>
    public sealed class PinStore
    {
        /// <summary>
        /// 最近打开文档记录文件名称
        /// </summary>
        private static readonly string RecentOpenedFilenName = "VDrawRecentOpenedFile.json";

        /// <summary>
        /// 最近打开文档记录列表
        /// </summary>
        private static List<PinEntry> listRecentFile = new List<PinEntry>();
        /// <summary>
        /// 从文件中加载最近打开文档记录列表
        /// </summary>
        public static int Load()
        {
            // A missing file counts as an empty history, and any other read or parse failure is
            // logged and also leaves an empty list, so callers only ever get a count back.
            try
            {
                listRecentFile = JsonConvert.DeserializeObject<List<PinEntry>>(File.ReadAllText(GetRecentOpenedFileFullFilename()));
                // If the file holds JSON null, the deserialized list is null and Count throws, so
                // the general catch below resets the list to empty.
                return listRecentFile.Count;
            }
            catch (FileNotFoundException) { listRecentFile = new List<PinEntry>(); return 0; }
            catch (Exception ex)
            {
                Localizer.Instance.LogError(ex, "RecentOpenedFile.cs->LoadFromFile()");
                listRecentFile = new List<PinEntry>();
                return 0;
            }
        }
        /// <summary>
        /// 保存最近打开文档记录列表到文件
        /// </summary>
        private static void SaveToFile()
        {
            try
            {
                string strInfo = JsonConvert.SerializeObject(listRecentFile);
                // The whole file is rewritten on every change, and a failed write is only logged,
                // so the list in memory and the file can differ until the next successful save.
                System.IO.File.WriteAllText(GetRecentOpenedFileFullFilename(), strInfo);
            }
            catch (Exception ex)
            {
                Localizer.Instance.LogError(ex, "RecentOpenedFile.cs->SaveToFile()");
            }
        }
        /// <summary>
        /// 获取最近打开文档记录文件名称(全文路径)
        /// </summary>
        /// <returns>最近打开文档记录文件名称(全文路径)</returns>
        private static string GetRecentOpenedFileFullFilename()
        {
            return Path.Combine(AlignmentLabels.Default.DataFolder, RecentOpenedFilenName);
        }
        /// <summary>
        /// 添加指定文件到文件打开记录中
        /// </summary>
        /// <param name="strFilename">要记录的文件名</param>
        public static void Register(string strFilename)
        {
            // Matching ignores case, so "File1" and "FILE1" count as one entry.
            int index = listRecentFile.FindIndex(x => x.Filename.Equals(strFilename, StringComparison.OrdinalIgnoreCase));
            if (index < 0)
            {
                // A new file goes to the front, with its pin flag taken from the
                // FileHistoryIsPinAtFirst setting. The empty-list branch gives the same result as
                // inserting at index 0.
                if (listRecentFile.Count == 0)
                    listRecentFile.Add(new PinEntry { Filename = strFilename, IsPinned = AlignmentLabels.Default.FileHistoryIsPinAtFirst });
                else
                    listRecentFile.Insert(0, new PinEntry { Filename = strFilename, IsPinned = AlignmentLabels.Default.FileHistoryIsPinAtFirst ? true : false });
            }
            else
            {
                // A known file is moved to the front and keeps its own pin flag, so [A, B, C] with
                // B registered becomes [B, A, C].
                PinEntry item = listRecentFile[index];
                listRecentFile.RemoveAt(index);
                listRecentFile.Insert(0, item);
            }
            // Saves in both branches, including when the only change is the order.
            SaveToFile();
        }
        /// <summary>
        /// 从最近文档记录中删除指定的文件
        /// </summary>
        /// <param name="strFilename">要删除的文件名</param>
        public static void Remove(string strFilename)
        {
            int rtn = listRecentFile.FindIndex(x => x.Filename.Equals(strFilename, StringComparison.OrdinalIgnoreCase));
            // An unknown name leaves both the list and the file untouched, with no save.
            if (rtn >= 0)
            {
                listRecentFile.RemoveAt(rtn);
                SaveToFile();
            }
        }
        /// <summary>
        /// 删除所有固定显示设置与指定值相同的项目
        /// </summary>
        /// <param name="isPinned">true为删除固定显示的项目,false为删除未固定显示的项目</param>
        public static void RemoveByPinState(bool isPinned)
        {
            // Saves even when no entry matched.
            listRecentFile.RemoveAll(x => x.IsPinned == isPinned);
            SaveToFile();
        }
        /// <summary>
        /// 更改指定项目的固定显示设置
        /// </summary>
        /// <param name="strFilename">要设置的项目文件名</param>
        /// <param name="isPinned">true为固定显示,false为根据最后打开时间显示</param>
        public static void SetPinned(string strFilename, bool isPinned)
        {
            // Uses the same case-insensitive lookup as Register. The stored order does not change,
            // only where GetSorted places the entry.
            int index = listRecentFile.FindIndex(x => x.Filename.Equals(strFilename, StringComparison.OrdinalIgnoreCase));
            if (index >= 0)
            {
                listRecentFile[index].IsPinned = isPinned;
                SaveToFile();
            }
        }
        /// <summary>
        /// 返回最近使用的文件列表(固定显示的项目在前)
        /// </summary>
        /// <returns>列表集合</returns>
        public static List<PinEntry> GetSorted()
        {
            // The two passes keep the stored recency order within each group, so [A, B(pinned), C]
            // gives [B, A, C]. The returned list is new, but its entries are the stored objects.
            List<PinEntry> listPinned = listRecentFile.FindAll(x => x.IsPinned);
            List<PinEntry> listUnpinned = listRecentFile.FindAll(x => !x.IsPinned);
            listPinned.AddRange(listUnpinned);
            return listPinned;
        }
    }
}
