/*
 * Drives the form's data tab from a bookmark tree. Opening the tab loads the tree's group nodes
 * into a combo box, and picking a group fills a preview tree and writes a summed level total into
 * a radio group item's description. Another handler builds the status bar caption from the group
 * count and summed group scores. Custom drawing paints a check mark on marked items in one column
 * and an icon or a colored outline in another.
 */
using DevExpress.Utils.Design;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace App
{
	public sealed partial class MainForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		/// <summary>
		/// Acts only when the data tab is shown, and rebuilds the combo items on every visit so
		/// they follow the tree's current group nodes.
		/// </summary>
		private void OnMainTabChanged(Object sender, TabPageChangedEventArgs e)
		{
			if(e.Page == dataTab)
			{
				List<NodeItem> groups = TreeListHelper.CollectGroupNodes(bookmarkTree);
				// Both side panels and the preselection depend on whether the group count exceeds
				// a stored threshold.
				bool hasMany = groups.Count() > EmbeddedPayload.ReadInt32(43480);
				firstPanel.Visible = hasMany;
				rightPanel.Visible = hasMany;
				targetComboBox.Properties.Items.Clear();
				// EditValue is cleared before refilling so a NodeItem from the previous list
				// cannot stay selected.
				targetComboBox.EditValue = null;
				groups.ForEach(group => targetComboBox.Properties.Items.Add(group));
				if(hasMany)
				{
					// The stored index must be below groups.Count or the indexer throws.
					var selected = groups[EmbeddedPayload.ReadInt32(43484)];
					targetComboBox.EditValue = selected;
				}
			}
		}
		
		private void OnComboValueChanged(Object sender, EventArgs e)
		{
			// The preview is cleared first, so a null or non-NodeItem value leaves it empty.
			previewTree.ClearNodes();
			if(targetComboBox.EditValue != null)
			{
				if(targetComboBox.EditValue is NodeItem)
				{
					var group = targetComboBox.EditValue as NodeItem;
					var rootNode = TreeListHelper.FillTree(previewTree, group, EmbeddedPayload.ReadInt32(43488) != 0, null);
					UpdateTotal();
				}
			}
		}
		
		private void UpdateTotal()
		{
			TreeListNodes nodes = previewTree.Nodes;
			// previewTree.Nodes holds only root nodes, so only their levels are summed, e.g. two
			// roots with levels 3 and 4 give 7.
			var total = nodes.Sum(node => FilterCache.Default.GetNodeLevel(node));
			modeRadioGroup.Properties.Items[EmbeddedPayload.ReadInt32(43492)].Description = string.Format(Localize(ResourceStrings.GetString(81395), EmbeddedPayload.ReadInt32(43496) != 0), total);
		}
		
		private void UpdateStatusText(Object sender, EventArgs e)
		{
			List<NodeItem> groups;
			NodeItem firstGroup;
			TreeListHelper.GetFirstGroupNode(bookmarkTree, out groups, out firstGroup);
			AlignmentLabels settings = AlignmentLabels.Default;
			// singleCode holds when the number of distinct node tags equals a stored count.
			bool singleCode = groups.Select(group => FilterCache.Default.GetNodeTag(group)).Distinct().Count() == EmbeddedPayload.ReadInt32(43500);
			bool hasMany = groups.Count() > EmbeddedPayload.ReadInt32(43504);
			statusItem.Visibility = (BarItemVisibility)EmbeddedPayload.ReadInt32(43508);
			string caption;
			// With neither condition met the caption is empty; otherwise the format receives count
			// text, separator and area text in that order.
			if(singleCode || hasMany)
			{
				string format = ResourceStrings.GetString(81444);
				string countText = groups.Count() <= EmbeddedPayload.ReadInt32(43512)
					? string.Empty
					: string.Format(ResourceStrings.GetString(9998), groups.Count(), Localize(ResourceStrings.GetString(81467), EmbeddedPayload.ReadInt32(43516) != 0));
				// The separator appears only when both the count part and the area part can be
				// present.
				string separator = singleCode && hasMany ? ResourceStrings.GetString(81480) : string.Empty;
				string areaText;
				if(!singleCode)
				{
					areaText = string.Empty;
				}
				else
				{
					string areaFormat = ResourceStrings.GetString(81487);
					string areaLabel = Localize(ResourceStrings.GetString(9387), EmbeddedPayload.ReadInt32(43520) != 0);
					// Scores of every group are summed and shown with AlignmentLabels' number
					// format; one group's title is appended only when the count exceeds a stored
					// value.
					double area = groups.Sum(group => FilterCache.Default.GetNodeScore(group));
					areaText = string.Format(areaFormat, areaLabel, area.ToString(settings.NumberFormat), groups.Count() > EmbeddedPayload.ReadInt32(43524) ? groups[EmbeddedPayload.ReadInt32(43528)].GetTitle() : string.Empty);
				}
				caption = string.Format(format, countText, separator, areaText);
			}
			else
			{
				caption = string.Empty;
			}
			statusItem.Caption = caption;
		}
		
		private void OnCustomDrawNodeCell(Object sender, CustomDrawNodeCellEventArgs e)
		{
			if(e.Column.FieldName == ResourceStrings.GetString(10013))
			{
				NodeItem markedItem = e.Node.Tag as NodeItem;
				if(markedItem != null)
				{
					if(markedItem.IsMarked)
					{
						ISvgPaletteProvider palette = SvgPaletteHelper.GetSvgPalette(LookAndFeel, (ObjectState)EmbeddedPayload.ReadInt32(43532));
						Rectangle markBounds = e.Bounds;
						// The mark box is shrunk vertically by a fraction of its height, made
						// square, then moved toward the cell's right edge, leaving a gap of a
						// fraction of its width.
						markBounds.Inflate(EmbeddedPayload.ReadInt32(43536), -(markBounds.Height / EmbeddedPayload.ReadInt32(43540)));
						markBounds.Width = markBounds.Height;
						int left = markBounds.X;
						Rectangle cellBounds = e.Bounds;
						markBounds.X = left + (cellBounds.Width - markBounds.Width - markBounds.Width / EmbeddedPayload.ReadInt32(43544));
						e.Cache.DrawSvgImage(Properties.Resources.CheckMark, markBounds, palette);
					}
				}
			}
			NodeItem item = null;
			if(e.Column.FieldName == ResourceStrings.GetString(13349))
			{
				item = e.Node.Tag as NodeItem;
			}
			// Cells outside the icon column, or whose node tag is not a NodeItem, stop here with
			// Handled set from a stored flag.
			if(item == null)
			{
				e.Handled = EmbeddedPayload.ReadInt32(43548) != 0;
				return;
			}
			e.Cache.FillRectangle(e.Cache.GetSolidBrush(Color.FromArgb(EmbeddedPayload.ReadInt32(43552), EmbeddedPayload.ReadInt32(43556), EmbeddedPayload.ReadInt32(43560))), e.Bounds);
			// Kind 0 draws a recolored icon; any other kind draws a rectangle outline in the
			// item's color.
			if(item.Kind == 0)
			{
				Rectangle iconBounds = e.Bounds;
				iconBounds.Inflate(-(iconBounds.Width - iconBounds.Height) / EmbeddedPayload.ReadInt32(43564) - EmbeddedPayload.ReadInt32(43568), EmbeddedPayload.ReadInt32(43572));
				// Recoloring happens on a new Bitmap copied from the image list entry, which is
				// disposed after drawing.
				Bitmap icon = new Bitmap(iconImages.Images[(int)item.Icon]);
				Color keyColor = Color.FromArgb(EmbeddedPayload.ReadInt32(43576));
				// Pixels in the key color take the item's color, white turns transparent and black
				// becomes a stored color; start and step come from stored values.
				for(int x = EmbeddedPayload.ReadInt32(43580); x < icon.Width; x += EmbeddedPayload.ReadInt32(43604))
					for(int y = EmbeddedPayload.ReadInt32(43584); y < icon.Height; y += EmbeddedPayload.ReadInt32(43600))
					{
						Color pixel = icon.GetPixel(x, y);
						if(pixel == keyColor)
						{
							icon.SetPixel(x, y, item.Color);
							continue;
						}
						if(pixel.ToArgb() == Color.White.ToArgb())
						{
							icon.SetPixel(x, y, Color.Transparent);
							continue;
						}
						if(pixel.ToArgb() == Color.Black.ToArgb())
						{
							icon.SetPixel(x, y, Color.FromArgb(EmbeddedPayload.ReadInt32(43588), EmbeddedPayload.ReadInt32(43592), EmbeddedPayload.ReadInt32(43596)));
						}
					}
				e.Cache.DrawImage(icon, iconBounds);
				icon.Dispose();
			}
			else
			{
				Rectangle swatchBounds = e.Bounds;
				swatchBounds.Inflate(EmbeddedPayload.ReadInt32(43608), EmbeddedPayload.ReadInt32(43612));
				e.Cache.DrawRectangle(e.Cache.GetPen(item.Color), swatchBounds);
			}
			e.Handled = EmbeddedPayload.ReadInt32(43616) != 0;
		}
	}
}
