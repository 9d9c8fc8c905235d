/*
 * A package record read from and written to JSON, where each property maps to a fixed key through
 * its JsonProperty attribute. FormatKindName builds a relative path from the kind,
 * Localizer.ProductPath and the name. GetDescriptionOrDefault falls back to that path when no
 * description is set. Static helpers convert whole lists to and from JSON text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace App
{
    /// <summary>
    /// Solution包数据结构
    /// </summary>
    public sealed partial class PackageEntry : IDescribable
    {


        private PageMode kind;//解决包类型
        private string name;//解决包名称
        private string description;//解决包描述
        private string category;//解决包分类
        private string author;//作者
        private string link;// 下载地址
        private string downloadFilename;//下载包名称

        public PackageEntry()
        {
        }

        // 解决包类型
        [JsonProperty("Type")]
        public PageMode Kind
        {
            get { return kind; }
            set { kind = value; }
        }

        //解决包名称
        [JsonProperty("Name")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        //解决包描述
        [JsonProperty("Description")]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        //解决包分类
        [JsonProperty("Category")]
        public string Category
        {
            get { return category; }
            set { category = value; }
        }

        //作者
        [JsonProperty("Author")]
        public string Author
        {
            get { return author; }
            set { author = value; }
        }

        //下载地址
        [JsonProperty("Link")]
        public string Link
        {
            get { return link; }
            set { link = value; }
        }

        //下载包名称
        [JsonProperty("DownloadFilename")]
        public string DownloadFilename
        {
            get { return downloadFilename; }
            set { downloadFilename = value; }
        }

        /// <summary>
        /// 本地数据源路径
        /// </summary>
        /// <returns></returns>
        public string FormatKindName()
        {
            // e stays empty for any kind other than Solution or Learning, and Path.Combine skips
            // empty parts, so the result is then just "000" joined with Name.
            string e = string.Empty;
            switch (Kind)
            {
                case PageMode.Solution:
                    e = CombineProductPath("0000");
                    break;
                case PageMode.Learning:
                    e = CombineProductPath("0001");
                    break;
                default:
                    break;
            }
            // If Localizer.ProductPath is a rooted path, Path.Combine discards the leading "000"
            // and the result starts at ProductPath.
            return System.IO.Path.Combine("000", e, Name);
        }

        /// <summary>
        /// 返回Json里的描述，没有描述则返回一个默认的描述
        /// </summary>
        /// <returns></returns>
        public string GetDescriptionOrDefault()
        {
            // A null or empty description falls back to the path, so a Learning entry named X
            // yields "000", then ProductPath/0001, then X, joined.
            if (string.IsNullOrEmpty(Description))
                return FormatKindName();
            else
                return Description;
        }

        /// <summary>
        /// JSON里的下载地址
        /// </summary>
        /// <returns></returns>
        public string GetLink()
        {
            return Link;
        }

        /// <summary>
        /// Shared by both kinds; only the folder name differs between them.
        /// </summary>
        private static string CombineProductPath(string folder)
        {
            return Path.Combine(Localizer.ProductPath, folder);
        }

        public override string ToString()
        {
            return Name;
        }

        public static string SerializeList(List<PackageEntry> list)
        {
            // Keys follow the JsonProperty names, so Kind is written as "Type".
            return JsonConvert.SerializeObject(list);
        }

        public static List<PackageEntry> DeserializeList(string json)
        {
            // Parse errors from JsonConvert reach the caller, and JSON text of "null" yields a
            // null list rather than an empty one.
            try
            {
                return JsonConvert.DeserializeObject<List<PackageEntry>>(json);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
