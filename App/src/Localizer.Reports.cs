using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace App
{
    /// <summary>
    /// Building a project from template projects. Each of the six section lists picks items of
    /// one kind, in this order: drawings, groups, workbooks, spreadsheet files, libraries and
    /// reports. A section holds, for each template (by key), the code of the item taken from it.
    /// </summary>
    public partial class Localizer
    {
        /// <summary>
        /// Fills the six section lists with the items of the templates the predicate accepts;
        /// items with the same code in several templates make one section.
        /// </summary>
        public static void Collect(Dictionary<string, Building> pages, Predicate<EntryRecord> match,
            ref List<ExpressionItem> drawings, ref List<ExpressionItem> nodes, ref List<ExpressionItem> records,
            ref List<ExpressionItem> treeNodes, ref List<ExpressionItem> entries, ref List<ExpressionItem> calculations)
        {
            drawings = CollectSections(pages, match, page => page.Drawings.ToDictionary(pair => pair.Key, pair => pair.Value.Name));
            nodes = CollectSections(pages, match, page => page.Nodes.ToDictionary(pair => pair.Key, pair => pair.Value.Name));
            records = CollectSections(pages, match, page => page.Records.ToDictionary(pair => pair.Key, pair => pair.Value.Name));
            treeNodes = CollectSections(pages, match, page => page.TreeNodes.ToDictionary(pair => pair.Key, pair => pair.Value.Name));
            entries = CollectSections(pages, match, page => page.Entries.ToDictionary(pair => pair.Key, pair => pair.Value.Name));
            calculations = CollectSections(pages, match, page => page.Calculations.ToDictionary(pair => pair.Key, pair => pair.Value.Name));
        }

        /// <summary>
        /// Describes what a generated project will hold: the data path, the filter and the
        /// sections of each kind.
        /// </summary>
        public static string DefaultFormat(string dataPath, string filter, Dictionary<string, Building> pages,
            Dictionary<string, string> labels, Dictionary<string, RecordItem> records,
            params List<ExpressionItem>[] sections)
        {
            List<string> lines = new List<string> { dataPath, filter };
            lines.AddRange(sections.Select(list => string.Join(", ", list.Select(section => section.Name))));
            return string.Join(Environment.NewLine, lines);
        }

        /// <summary>
        /// Writes a new project named fileName into its own folder below folder: the template
        /// pathType gives its summary, and each section adds the item it takes from its
        /// template.
        /// </summary>
        public static void Export(string folder, string fileName, Dictionary<string, Building> pages,
            Dictionary<string, string> labels, string pathType,
            List<ExpressionItem> drawings, List<ExpressionItem> nodes, List<ExpressionItem> records,
            List<ExpressionItem> treeNodes, List<ExpressionItem> entries, List<ExpressionItem> calculations,
            string startupPath)
        {
            Building template = pages[pathType];
            Building building = new Building
            {
                Content = new BuildingContent { Name = fileName, Code = template.Code, Kind = template.Kind, Version = template.Version, Description = template.Description },
                Unit = template.Unit,
                CultureName = template.CultureName
            };
            Take(pages, drawings, page => page.Drawings, building.Drawings);
            Take(pages, nodes, page => page.Nodes, building.Nodes);
            Take(pages, records, page => page.Records, building.Records);
            Take(pages, treeNodes, page => page.TreeNodes, building.TreeNodes);
            Take(pages, entries, page => page.Entries, building.Entries);
            Take(pages, calculations, page => page.Calculations, building.Calculations);
            string path = Path.Combine(folder, fileName, fileName + ResourceStrings.GetString(178469) + Startup.BuildChannel);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, building.ToText());
        }

        private static List<ExpressionItem> CollectSections(Dictionary<string, Building> pages, Predicate<EntryRecord> match, Func<Building, Dictionary<string, string>> names)
        {
            Dictionary<string, ExpressionItem> sections = new Dictionary<string, ExpressionItem>();
            foreach (KeyValuePair<string, Building> page in pages)
            {
                foreach (KeyValuePair<string, string> item in names(page.Value))
                {
                    EntryRecord record = new EntryRecord(item.Key, item.Value) { Source = item.Key };
                    if (!match(record))
                    {
                        continue;
                    }
                    if (!sections.TryGetValue(item.Key, out ExpressionItem section))
                    {
                        section = new ExpressionItem(new Dictionary<string, EntryRecord>(), item.Key);
                        sections.Add(item.Key, section);
                    }
                    section.Entries[page.Key] = record;
                }
            }
            return sections.Values.ToList();
        }

        private static void Take<T>(Dictionary<string, Building> pages, List<ExpressionItem> sections, Func<Building, Dictionary<string, T>> table, Dictionary<string, T> target)
        {
            foreach (KeyValuePair<string, EntryRecord> entry in sections.SelectMany(section => section.Entries))
            {
                if (pages.TryGetValue(entry.Key, out Building page) && table(page).TryGetValue(entry.Value.Code, out T item))
                {
                    target[entry.Value.Code] = item;
                }
            }
        }
    }
}
