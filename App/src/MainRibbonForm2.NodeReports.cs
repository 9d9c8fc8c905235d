/*
 * Handles three node actions: editing one node in an EditorLayoutForm, removing nodes or their
 * details after listing where they are used, and renaming a batch of nodes through a
 * ComboLookupForm. Each action first checks its input with IsValid or AllChecked and returns with
 * no effect if that check fails. Model is changed only when the form or message box result equals
 * a value read from EmbeddedPayload, and each Model call gets treeList3 or the form.
 */
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace App
{
	public sealed partial class MainRibbonForm2 : RibbonForm
	{
		/// <summary>
		/// Nothing is applied unless TryGetChanges returns true, and its out values are then passed
		/// to Model.ApplyChanges unchanged.
		/// </summary>
		private void ShowContextMenu(NodeItem node)
		{
			if (!IsValid(node))
			{
				return;
			}

			EditorLayoutForm layoutForm = new EditorLayoutForm();
			SingletonHolder1143.Invoke(layoutForm, EmbeddedPayload.ReadInt32(58708) != 0);
			SingletonHolder643.Invoke(layoutForm, node);
			using (EditorLayoutForm form = layoutForm)
			{
				// The copy is taken before SingletonHolder1114 runs with the form, so it holds the
				// node's earlier state, and TryGetChanges receives it alongside the node.
				NodeItem copy = node.CopyNode(EmbeddedPayload.ReadInt32(58712) != 0);
				if ((int)SingletonHolder1114.Invoke(form, this) == EmbeddedPayload.ReadInt32(58716))
				{
					if (node.TryGetChanges(copy, out bool isChanged, out int index, out bool option1, out bool option2, out bool option3, out bool option4))
					{
						Model.ApplyChanges(treeList3, node, isChanged, index, option1, option2, option3, option4);
					}
				}
			}
		}

		/// <summary>
		/// Removes whole nodes after a confirmation that lists each node's usages.
		/// </summary>
		private void ReportNodes(List<NodeItem> nodes)
		{
			if (!AllChecked(NodeListFactory.Invoke(), nodes))
			{
				return;
			}

			StringBuilder message = StringBuilderFactory.Invoke();
			// The first line joins every node's report name with resource separator 6999, even for
			// nodes whose usages are later skipped.
			SingletonHolder872.Invoke(message, SingletonHolder0885.Create(Translate(ResourceStrings.GetString(118061), EmbeddedPayload.ReadInt32(58720) != 0), TextJoiner.Invoke(ResourceStrings.GetString(6999), nodes.Select(DelegateCache.Instance.GetReportName).ToArray())));
			foreach (NodeItem node in nodes)
			{
				List<Tuple<Drawing2, int>> usages = Model.GetUsages(node);
				// A failed check on any node's drawings returns from the whole method, so the
				// message is dropped and no node is removed, including nodes already listed.
				if (!IsValid(usages.Select(DelegateCache.Instance.GetReportDrawing)))
				{
					return;
				}

				// Nodes whose usage count does not exceed the payload threshold add nothing beyond
				// their name in the header.
				if (InstanceHolder0932.Invoke(usages) > EmbeddedPayload.ReadInt32(58724))
				{
					SingletonHolder1059.Invoke(message, Translate(ResourceStrings.GetString(118134), EmbeddedPayload.ReadInt32(58728) != 0), node.DisplayName, usages.Sum(DelegateCache.Instance.GetReportCount), InstanceHolder0932.Invoke(usages));
					foreach (Tuple<Drawing2, int> usage in usages)
					{
						SingletonHolder0166.Invoke(message, Translate(ResourceStrings.GetString(118233), EmbeddedPayload.ReadInt32(58732) != 0), GroupIndexPicker.Invoke(usage), InstanceHolder0576.Invoke(usage));
					}
				}
			}

			if ((int)InstanceHolder1263.Show(InstanceHolder1045.Invoke(message), Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(58736) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(58740), (MessageBoxIcon)EmbeddedPayload.ReadInt32(58744)) == EmbeddedPayload.ReadInt32(58748))
			{
				// SelectedNode becomes the comparer's reference group.
				NodeComparer comparer = new NodeComparer();
				comparer.ReferenceGroup = SelectedNode;
				// With no selected node, InstanceHolder0765 is skipped and removal follows the
				// caller's list order.
				if (comparer.ReferenceGroup != null)
				{
					InstanceHolder0765.Invoke(nodes, new Comparison<NodeItem>(comparer.CompareToReferenceGroup));
				}

				// The list may have been reordered by InstanceHolder0765 before this loop, so
				// removal order can differ from the order shown in the message.
				foreach (NodeItem node in nodes)
				{
					Model.RemoveNode(treeList3, node);
				}
			}
		}

		/// <summary>
		/// Follows the same steps as ReportNodes, but removes only node details and passes no
		/// comparer.
		/// </summary>
		private void ReportNodeDetails(List<NodeItem> nodes)
		{
			if (!AllChecked(NodeListFactory.Invoke(), nodes))
			{
				return;
			}

			StringBuilder message = StringBuilderFactory.Invoke();
			string header = Translate(ResourceStrings.GetString(118276), EmbeddedPayload.ReadInt32(58752) != 0);
			string separator = ResourceStrings.GetString(6999);
			SingletonHolder872.Invoke(message, SingletonHolder0885.Create(header, TextJoiner.Invoke(separator, nodes.Select(DelegateCache.Instance.GetDetailName).ToArray())));
			foreach (NodeItem node in nodes)
			{
				List<Tuple<Drawing2, int>> usages = Model.GetUsages(node);
				// As in ReportNodes, one failed check aborts the whole report before any removal.
				if (!IsValid(usages.Select(DelegateCache.Instance.GetDetailDrawing)))
				{
					return;
				}

				if (InstanceHolder0932.Invoke(usages) > EmbeddedPayload.ReadInt32(58756))
				{
					SingletonHolder1059.Invoke(message, Translate(ResourceStrings.GetString(118363), EmbeddedPayload.ReadInt32(58760) != 0), node.DisplayName, usages.Sum(DelegateCache.Instance.GetDetailCount), InstanceHolder0932.Invoke(usages));
					foreach (Tuple<Drawing2, int> usage in usages)
					{
						SingletonHolder0166.Invoke(message, Translate(ResourceStrings.GetString(118233), EmbeddedPayload.ReadInt32(58764) != 0), GroupIndexPicker.Invoke(usage), InstanceHolder0576.Invoke(usage));
					}
				}
			}

			if ((int)InstanceHolder1263.Show(InstanceHolder1045.Invoke(message), Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(58768) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(58772), (MessageBoxIcon)EmbeddedPayload.ReadInt32(58776)) == EmbeddedPayload.ReadInt32(58780))
			{
				foreach (NodeItem node in nodes)
				{
					Model.RemoveNodeDetails(treeList3, node);
				}
			}
		}

		/// <summary>
		/// An empty list returns before IsValid is called.
		/// </summary>
		private void RenameNodes(List<NodeItem> nodes)
		{
			if (Holder97.Invoke(nodes) == 0 || !IsValid(nodes))
			{
				return;
			}

			// The title uses the DisplayName of one node when the count matches a payload value,
			// and the count itself otherwise.
			string title = Holder97.Invoke(nodes) == EmbeddedPayload.ReadInt32(58784)
				? InstanceHolder1312.Invoke(Translate(ResourceStrings.GetString(118523), EmbeddedPayload.ReadInt32(58792) != 0), Holder29.Invoke(nodes, EmbeddedPayload.ReadInt32(58796)).DisplayName)
				: InstanceHolder1312.Invoke(Translate(ResourceStrings.GetString(118470), EmbeddedPayload.ReadInt32(58788) != 0), Holder97.Invoke(nodes));
			ComboLookupForm lookupForm = new ComboLookupForm();
			StateHolder046.Invoke(lookupForm, title);
			SingletonHolder1319.Invoke(lookupForm, Translate(ResourceStrings.GetString(10052), EmbeddedPayload.ReadInt32(58800) != 0));
			// The form opens with the name of the node at a payload-chosen index, even when
			// several nodes are being renamed.
			NameBinder.Invoke(lookupForm, Holder29.Invoke(nodes, EmbeddedPayload.ReadInt32(58804)).Name);
			SingletonHolder1025.Invoke(lookupForm, Model.GetNameSource());
			Holder097.Invoke(lookupForm, EmbeddedPayload.ReadInt32(58808) != 0);
			using (ComboLookupForm form = lookupForm)
			{
				if ((int)SingletonHolder1114.Invoke(form, this) == EmbeddedPayload.ReadInt32(58812))
				{
					List<NodeItem> renamed = SingletonHolder0546.Invoke();
					foreach (NodeItem node in nodes)
					{
						// The form's text is read again and normalized on each pass, so every node
						// receives the same new name.
						string newName = Localizer.NormalizeName(InstanceHolder1045.Invoke(ObjectToText.Invoke(form)));
						// A node whose current name already equals the new name under the
						// payload-chosen StringComparison is neither changed nor collected.
						if (!InstanceHolder0356.Invoke(node.Name, newName, (StringComparison)EmbeddedPayload.ReadInt32(58816)))
						{
							node.Name = newName;
							Holder05.Invoke(renamed, node);
						}
					}

					// Names are set on the nodes before this check, so they remain changed even
					// when ApplyRename is skipped.
					if (Holder97.Invoke(renamed) > EmbeddedPayload.ReadInt32(58820))
					{
						Model.ApplyRename(form, renamed);
					}
				}
			}
		}
	}
}
