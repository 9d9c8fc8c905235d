/*
 * Turns ColumnDef nodes, DataRow items and string/bool pairs into the captions, categories,
 * styles, scores and flags used elsewhere in the form. Most members return one property. Several
 * compare against, or fall back to, numbers read from EmbeddedPayload rather than literals. The
 * aggregate methods create their selector delegates over Instance on first use and store them in
 * fields, so Instance must be set before they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace App
{
public sealed partial class MainRibbonForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
{
internal sealed partial class DelegateCache
{
internal string GetNodeLabel(ColumnDef column)
{
 return column.Caption; 
}
internal string GetNodeCaption(ColumnDef column)
{
 return column.Caption; 
}
internal int GetTreeNodeValue(DevExpress.XtraTreeList.Nodes.TreeListNode node)
{
 // InstanceHolder032 is called twice on the node. Anything that is not a ColumnDef yields a stored
 // int, and a ColumnDef's Items are reduced to a number by SingletonHolder0512.
 if (!(InstanceHolder032.Invoke(node) is ColumnDef)) { return EmbeddedPayload.ReadInt32(107876); }  return SingletonHolder0512.Invoke((InstanceHolder032.Invoke(node) as ColumnDef).Items); 
}
internal string GetItemTitle(DataRow row)
{
 return row.Name; 
}
internal bool IsItemVisible(DataRow row)
{
 // Enabled is turned into 0 or 1 and compared with a stored int. If that int is neither 0 nor 1,
 // the result is false for both states.
 return (row.Enabled ? 1 : 0) == EmbeddedPayload.ReadInt32(107880); 
}
internal bool IsItemEnabled(DataRow row)
{
 return row.Enabled; 
}
internal bool HasParentNode(DataRow row)
{
 return (object)row.Parent != null; 
}
internal string GetItemKey(DataRow row)
{
 return row.Key; 
}
internal ColumnDef GetParentNode(DataRow item)
{
 return item.Parent; 
}
internal string GetItemName(DataRow row)
{
 return row.Name; 
}
internal ColumnDef GetItemNode(DataRow row)
{
 return row.Parent; 
}
/// <summary>
/// Label returns Key, whereas GetItemTitle and GetItemName return Name.
/// </summary>
internal string GetItemLabel(DataRow row)
{
 return row.Key; 
}
internal DataRow CloneItem(DataRow row)
{
 return row.Clone(); 
}
internal string GetItemCategory(DataRow row)
{
 return row.Category; 
}
/// <summary>
/// The methods in the Category family come in two forms: one returns the raw Category, the other
/// calls GetCategoryText on the row.
/// </summary>
internal string GetItemCategoryName(DataRow item)
{
 return item.GetCategoryText(); 
}
internal string GetItemCategoryText(DataRow row)
{
 return row.Category; 
}
internal string GetItemCategoryDisplay(DataRow item)
{
 return item.GetCategoryText(); 
}
internal string GetFormattedItemCaption(DataRow row)
{
 // Key and Category are joined by TextFormatter around a resource separator. The Subtitle,
 // Description and Footer variants below build the same string.
 return TextFormatter.Invoke(row.Key, ResourceStrings.GetString(13346), row.Category); 
}
internal string GetItemSubtitle(DataRow row)
{
 return row.Category; 
}
internal string GetItemSubtitleText(DataRow item)
{
 return item.GetCategoryText(); 
}
internal string GetFormattedItemSubtitle(DataRow row)
{
 return TextFormatter.Invoke(row.Key, ResourceStrings.GetString(13346), row.Category); 
}
internal string GetItemDescription(DataRow row)
{
 return row.Category; 
}
internal string GetItemDescriptionText(DataRow item)
{
 return item.GetCategoryText(); 
}
internal string GetFormattedItemDescription(DataRow row)
{
 return TextFormatter.Invoke(row.Key, ResourceStrings.GetString(13346), row.Category); 
}
internal string GetItemFooter(DataRow row)
{
 return row.Category; 
}
internal string GetItemFooterText(DataRow item)
{
 return item.GetCategoryText(); 
}
internal string GetFormattedItemFooter(DataRow row)
{
 return TextFormatter.Invoke(row.Key, ResourceStrings.GetString(13346), row.Category); 
}
internal string GetItemHeader(DataRow row)
{
 return row.Category; 
}
internal string GetItemHeaderText(DataRow item)
{
 return item.GetCategoryText(); 
}
internal string GetItemTag(DataRow row)
{
 return row.Category; 
}
internal string GetItemTagText(DataRow item)
{
 return item.GetCategoryText(); 
}
internal string GetItemAlias(DataRow row)
{
 return row.Category; 
}
internal string GetItemAliasText(DataRow item)
{
 return item.GetCategoryText(); 
}
/// <summary>
/// If DataRow.Validate fails, its message is shown in a box whose title, buttons and icon come from
/// a translated resource and stored ints. Both branches return a stored flag, not a literal, so the
/// outcome depends on the payload values.
/// </summary>
internal bool TryOpenReport(string path){List<string>errors;string message;if(!DataRow.Validate(path,out errors,out message)){DialogResult result=InstanceHolder1263.Show(message,MainRibbonForm2.Translate(ResourceStrings.GetString(47827),EmbeddedPayload.ReadInt32(107884)!=0),(MessageBoxButtons)EmbeddedPayload.ReadInt32(107888),(MessageBoxIcon)EmbeddedPayload.ReadInt32(107892));return EmbeddedPayload.ReadInt32(107896)!=0;}return EmbeddedPayload.ReadInt32(107900)!=0; }
internal string GetItemDetail(DataRow row)
{
 return row.Category; 
}
internal string GetItemDetailText(DataRow item)
{
 return item.GetCategoryText(); 
}
internal EntryCode GetNodeStyle(ColumnDef column)
{
 return column.Style; 
}
internal double GetNodeScore(ColumnDef column)
{
 // Both arguments to ComputeScore are passed as null.
 return column.ComputeScore((Drawing2)null, (List<string>)null); 
}
internal EntryCode GetItemStyle(DataRow row)
{
 // A row with no parent gets a style read from the payload; otherwise it uses its parent column's
 // Style.
 return ((object)row.Parent == null) ? (EntryCode)EmbeddedPayload.ReadInt32(107904) : row.Parent.Style; 
}
internal double GetItemScore(DataRow row)
{
 return row.ComputeScore(EmbeddedPayload.ReadInt32(107908)!=0); 
}
internal bool IsPairEnabled(System.Collections.Generic.KeyValuePair<string,bool>pair)
{
 // The pair is handed by reference to SingletonHolder65, and the bool it returns is compared as 0
 // or 1 with a stored int. IsPairChecked and IsPairSelected follow the same pattern with their own
 // stored ints.
 return (SingletonHolder65.Invoke(ref pair)?1 : 0) == EmbeddedPayload.ReadInt32(107912); 
}
internal string GetPairName(System.Collections.Generic.KeyValuePair<string,bool>pair)
{
 return SingletonHolder0353.Invoke(ref pair); 
}
internal bool IsPairChecked(System.Collections.Generic.KeyValuePair<string,bool>pair)
{
 return (SingletonHolder65.Invoke(ref pair)?1 : 0) == EmbeddedPayload.ReadInt32(107916); 
}
internal string GetPairLabel(System.Collections.Generic.KeyValuePair<string,bool>pair)
{
 return SingletonHolder0353.Invoke(ref pair); 
}
internal string ReturnText(string text)
{
 return text; 
}
/// <summary>
/// The path is not read; the answer depends only on the stored value.
/// </summary>
internal bool IsSupported(string path)
{
 return EmbeddedPayload.ReadInt32(107920) != 0; 
}
internal string GetNodeTitle(ColumnDef column)
{
 return column.Title; 
}
internal bool IsPairSelected(System.Collections.Generic.KeyValuePair<string,bool>pair)
{
 return (SingletonHolder65.Invoke(ref pair)?1 : 0) == EmbeddedPayload.ReadInt32(107924); 
}
internal string GetPairTitle(System.Collections.Generic.KeyValuePair<string,bool>pair)
{
 return SingletonHolder0353.Invoke(ref pair); 
}
internal string GetItemCategoryKey(DataRow row)
{
 return row.Category; 
}
internal bool HasItemFlag(DataRow item)
{
 return EmbeddedPayload.ReadInt32(107928) != 0; 
}
internal string GetItemTitleValue(DataRow row)
{
 return row.Title; 
}
internal bool HasNode(ColumnDef column)
{
 return (object)column!=null; 
}
internal bool HasItem(DataRow row)
{
 return (object)row!=null; 
}
internal bool HasParentOfKind(DataRow row)
{
 // With no parent, the result is a stored flag, not false.
 return ((object)row.Parent!=null)?((int)row.Parent.Kind == EmbeddedPayload.ReadInt32(107932)):EmbeddedPayload.ReadInt32(107936)!=0; 
}
internal bool ParentKindExceedsThreshold(DataRow row)
{
 // The comparison is unsigned, so a negative Kind becomes very large and passes any non-negative
 // threshold. For example, -1 becomes 4294967295.
 return ((object)row.Parent!=null)?((uint)(int)row.Parent.Kind > (uint)EmbeddedPayload.ReadInt32(107940)):EmbeddedPayload.ReadInt32(107944)!=0; 
}
internal bool ParentKindEquals(DataRow row)
{
 // State is compared only when a parent exists and its Kind is nonzero; otherwise a stored flag is
 // returned.
 return ((object)row.Parent!=null && (int)row.Parent.Kind != 0)?((int)row.State == EmbeddedPayload.ReadInt32(107948)):EmbeddedPayload.ReadInt32(107952)!=0; 
}
internal bool ParentKindIsFlagged(DataRow row)
{
 return ((object)row.Parent!=null && (int)row.Parent.Kind != 0)?((int)row.State == EmbeddedPayload.ReadInt32(107956)):EmbeddedPayload.ReadInt32(107960)!=0; 
}
internal string GetItemLegend(DataRow row)
{
 return row.Category; 
}
internal string GetItemLegendText(DataRow item)
{
 return item.GetCategoryText(); 
}
internal double MinOfValues(DataRow target)
{
 // Enumerable.Min over doubles throws InvalidOperationException when Cells is empty, so callers
 // need at least one cell.
 return target.Cells.Min((MinOfValuesSelector??(MinOfValuesSelector=new global::System.Func<Cell2,double>(Instance.GetCellValue)))); 
}
internal double MinOfSecondValues(DataRow target)
{
 return target.Cells.Min((MinOfSecondValuesSelector??(MinOfSecondValuesSelector=new global::System.Func<Cell2,double>(Instance.GetCellSecondValue)))); 
}
/// <summary>
/// Title is wrapped between two resource strings instead of being combined with Key and Category.
/// </summary>
internal string GetFormattedItemTitle(DataRow row)
{
 return TextFormatter.Invoke(ResourceStrings.GetString(235356),row.Title,ResourceStrings.GetString(60037)); 
}
internal string GetItemCaption(DataRow row)
{
 return row.Category; 
}
internal string GetItemCaptionText(DataRow item)
{
 return item.GetCategoryText(); 
}
internal double AverageOfValues(DataRow source)
{
 // Average throws on an empty Cells sequence, like Min does.
 return source.Cells.Average((AverageOfValuesSelector??(AverageOfValuesSelector=new global::System.Func<Cell2,double>(Instance.GetDataPointValue)))); 
}
internal double GetDataPointValue(Cell2 dataPoint)
{
 // A cell that is not a SizeValue adds a stored double, so it still counts in averages and does
 // not drop out.
 SizeValue size = (object)dataPoint as SizeValue; if (size == null) { return EmbeddedPayload.ReadDouble(107964); }  return size.Value; 
}
internal double AverageOfSecondValues(DataRow source)
{
 // The second average selects through SelectWidth, not GetDataPointValue.
 return source.Cells.Average((AverageOfSecondValuesSelector??(AverageOfSecondValuesSelector=new global::System.Func<Cell2,double>(Instance.SelectWidth)))); 
}
}
}
}
