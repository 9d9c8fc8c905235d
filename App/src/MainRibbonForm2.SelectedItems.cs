/*
 * Lets the user act on a list of DataRow items, either through a SummaryReport dialog or directly,
 * and pushes the outcome into treeList2 through Model. Every entry point over a list first stops
 * when SingletonHolder0512 returns 0 for the items or IsValid rejects them. The two edit paths
 * configure a SummaryReport, show it with this form as owner, and branch on the dialog result. One
 * result applies the dialog's value to the tree and then refreshes the changed nodes. Another
 * result sets the caption and view of actionButton instead. The sync paths skip the dialog and go
 * straight to the tree and the refresh step.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace App 
{
	public sealed partial class MainRibbonForm2 : DevExpress.XtraBars.Ribbon.RibbonForm 
	{
		/// <summary>
		/// The optional value seeds the dialog; when it is not supplied, the dialog starts from the
		/// Value of an item taken from the list.
		/// </summary>
		private void EditSelectedItems(List<DataRow> items, double? value = default(double?))
		{
			// Both guards return before any dialog is created, so an empty or rejected selection
			// has no visible effect.
			if (SingletonHolder0512.Invoke(items) == 0)
			{
				return;
			}
			bool isInvalid = (!IsValid(items));
			if (isInvalid)
			{
				return;
			}			
			// CurrentNode is read once here and used only at the null test below, which sets one
			// dialog flag.
			Drawing2 currentNode = CurrentNode;
			// The message depends on how SingletonHolder0512's result compares with a stored
			// number: a match formats in an item's Name, any other result formats in the
			// SingletonHolder0512 value itself.
			string message = (SingletonHolder0512.Invoke(items) == EmbeddedPayload.ReadInt32(60452) ? InstanceHolder1312.Invoke(Translate(ResourceStrings.GetString(120985), EmbeddedPayload.ReadInt32(60460) != 0), ItemAccessor.Invoke(items, EmbeddedPayload.ReadInt32(60464)).Name) : InstanceHolder1312.Invoke(Translate(ResourceStrings.GetString(120942), EmbeddedPayload.ReadInt32(60456) != 0), SingletonHolder0512.Invoke(items)));
			SummaryReport form = new SummaryReport();
			StateHolder046.Invoke(form, message);
			SingletonHolder1274.Invoke(form, EmbeddedPayload.ReadInt32(60468) != 0);
			EmberAnchor.Invoke(form, Translate(ResourceStrings.GetString(47267), EmbeddedPayload.ReadInt32(60472) != 0));
			// If ValueCheck reports no usable value, an item's Value is shown; otherwise the
			// passed value is unwrapped through Marker041 and cast to double.
			SingletonHolder095.Invoke(form, (!ValueCheck.Invoke(ref value)) ? ItemAccessor.Invoke(items, EmbeddedPayload.ReadInt32(60476)).Value : (double)Marker041.Invoke(ref value));
			InstanceHolder049.Invoke(form, Translate(ResourceStrings.GetString(120627), EmbeddedPayload.ReadInt32(60480) != 0));
			EventRouter.Invoke(form, EmbeddedPayload.ReadInt32(60484) != 0);
			CheckSetter.Invoke(form, EmbeddedPayload.ReadInt32(60488) != 0);
			EnableOnCheckedSetter.Invoke(form, EmbeddedPayload.ReadInt32(60492) != 0);
			StateHolder071.Invoke(form, (currentNode != null ));
			SingletonHolder051.Invoke(form, Translate(ResourceStrings.GetString(118766), EmbeddedPayload.ReadInt32(60496) != 0));
			// The using block disposes the form once the modal call returns, including when a
			// branch below throws.
			using (SummaryReport dialog = form)
			{
				System.Windows.Forms.DialogResult result = SingletonHolder1114.Invoke(dialog, this);
				// Only two result codes lead to action; any other result closes the dialog and
				// does nothing.
				if ((int)result == EmbeddedPayload.ReadInt32(60500))
				{
					// The item-to-text pairs are collected from the items before Model applies the
					// dialog's value and option.
					var valuesByName = DictionaryBuilder.ToDictionary<DataRow, string, string>(items, DelegateCache.Instance.GetItemDescription, DelegateCache.Instance.GetItemDescriptionText);
					var changedNodes = Model.ApplyValue(treeList2, items, StateHolder022.Invoke(dialog), SingletonHolder0142.Invoke(dialog));
	
					// UpdateMatchingItems and ApplyFilter run only when Model reports more changed
					// nodes than the stored threshold; both receive the same node sequence.
					if (changedNodes.Count() > EmbeddedPayload.ReadInt32(60504))
					{
						UpdateMatchingItems(changedNodes, EmbeddedPayload.ReadInt32(60508) != 0);
						ApplyFilter(valuesByName, changedNodes);
					}
				
				}
				else if ((int)result == EmbeddedPayload.ReadInt32(60512))
				{  
				// The caption joins the formatted description of every selected item with a format
				// from the resource strings, then inserts that text into a second resource string.
				string caption = InstanceHolder1312.Invoke(ResourceStrings.GetString(121028), MessageFormatter.Invoke(ResourceStrings.GetString(55119), items.Select(DelegateCache.Instance.GetFormattedItemDescription)));
				// actionButton's state, title and grid visibility and view mode are all set before
				// its caption, so the caption ends up on a button already in its final mode.
				SingletonHolder0711.Invoke(actionButton, EmbeddedPayload.ReadInt32(60516) != 0);
				ApplyTitleVisibility(actionButton, new bool?(EmbeddedPayload.ReadInt32(60520) != 0));
				ApplyGridVisibility(actionButton, new bool?(EmbeddedPayload.ReadInt32(60524) != 0));
				SetViewMode(actionButton, (ActionKind)EmbeddedPayload.ReadInt32(60528));
				ButtonCaptionSetter.Invoke(actionButton, caption);
				}
			}
		}
		
		/// <summary>
		/// Follows EditSelectedItems step for step but reads DetailValue, collects footer text, and
		/// applies the result through Model.ApplyDetailedValue.
		/// </summary>
		private void EditSelectedItemsDetailed(List<DataRow> items, double? value = default(double?))
		{
			if (SingletonHolder0512.Invoke(items) == 0)
			{
				return;
			}
			bool isInvalid = (!IsValid(items));
			if (isInvalid)
			{
				return;
			}			
			Drawing2 currentNode = CurrentNode;
			string message = (SingletonHolder0512.Invoke(items) == EmbeddedPayload.ReadInt32(60532) ? InstanceHolder1312.Invoke(Translate(ResourceStrings.GetString(121136), EmbeddedPayload.ReadInt32(60540) != 0), ItemAccessor.Invoke(items, EmbeddedPayload.ReadInt32(60544)).Name) : InstanceHolder1312.Invoke(Translate(ResourceStrings.GetString(121083), EmbeddedPayload.ReadInt32(60536) != 0), SingletonHolder0512.Invoke(items)));
			SummaryReport form = new SummaryReport();
			StateHolder046.Invoke(form, message);
			SingletonHolder1274.Invoke(form, EmbeddedPayload.ReadInt32(60548) != 0);
			EmberAnchor.Invoke(form, Translate(ResourceStrings.GetString(47280), EmbeddedPayload.ReadInt32(60552) != 0));
			SingletonHolder095.Invoke(form, (!ValueCheck.Invoke(ref value)) ? ItemAccessor.Invoke(items, EmbeddedPayload.ReadInt32(60556)).DetailValue : (double)Marker041.Invoke(ref value));
			InstanceHolder049.Invoke(form, Translate(ResourceStrings.GetString(120627), EmbeddedPayload.ReadInt32(60560) != 0));
			EventRouter.Invoke(form, EmbeddedPayload.ReadInt32(60564) != 0);
			CheckSetter.Invoke(form, EmbeddedPayload.ReadInt32(60568) != 0);
			EnableOnCheckedSetter.Invoke(form, EmbeddedPayload.ReadInt32(60572) != 0);
			StateHolder071.Invoke(form, (currentNode != null ));
			SingletonHolder051.Invoke(form, Translate(ResourceStrings.GetString(118766), EmbeddedPayload.ReadInt32(60576) != 0));
			using (SummaryReport dialog = form)
			{
				System.Windows.Forms.DialogResult result = SingletonHolder1114.Invoke(dialog, this);
				if ((int)result == EmbeddedPayload.ReadInt32(60580))
				{
					var valuesByName = DictionaryBuilder.ToDictionary<DataRow, string, string>(items, DelegateCache.Instance.GetItemFooter, DelegateCache.Instance.GetItemFooterText);
					var changedNodes = Model.ApplyDetailedValue(treeList2, items, StateHolder022.Invoke(dialog), SingletonHolder0142.Invoke(dialog));
	
					if (changedNodes.Count() > EmbeddedPayload.ReadInt32(60584))
					{
						UpdateMatchingItems(changedNodes, EmbeddedPayload.ReadInt32(60588) != 0);
						ApplyFilter(valuesByName, changedNodes);
					}
				
				}
				else if ((int)result == EmbeddedPayload.ReadInt32(60592))
				{  
				string caption = InstanceHolder1312.Invoke(ResourceStrings.GetString(121189), MessageFormatter.Invoke(ResourceStrings.GetString(55119), items.Select(DelegateCache.Instance.GetFormattedItemFooter)));
				SingletonHolder0711.Invoke(actionButton, EmbeddedPayload.ReadInt32(60596) != 0);
				ApplyTitleVisibility(actionButton, new bool?(EmbeddedPayload.ReadInt32(60600) != 0));
				ApplyGridVisibility(actionButton, new bool?(EmbeddedPayload.ReadInt32(60604) != 0));
				SetViewMode(actionButton, (ActionKind)EmbeddedPayload.ReadInt32(60608));
				ButtonCaptionSetter.Invoke(actionButton, caption);
				}
			}
		}

		/// <summary>
		/// No dialog is shown: the matching nodes come straight from Model.GetMatchingNodes with a
		/// stored flag, and the pairs are built from header text.
		/// </summary>
		private void SyncSelectedItems(List<DataRow> items)
		{
			if (SingletonHolder0512.Invoke(items) == 0)
			{
				return;
			}
			bool isInvalid = (!IsValid(items));
			if (isInvalid)
			{
				return;
			}
			var valuesByName = DictionaryBuilder.ToDictionary<DataRow, string, string>(items, DelegateCache.Instance.GetItemHeader, DelegateCache.Instance.GetItemHeaderText);		
			// Nothing in the tree is refreshed unless the match count exceeds the stored threshold
			// checked below.
			var matchedNodes = Model.GetMatchingNodes(treeList2, items, EmbeddedPayload.ReadInt32(60612) != 0);
	
			if (matchedNodes.Count() > EmbeddedPayload.ReadInt32(60616))
			{
				UpdateMatchingItems(matchedNodes, EmbeddedPayload.ReadInt32(60620) != 0);
				ApplyFilter(valuesByName, matchedNodes);
			}
		}

		/// <summary>
		/// Differs from SyncSelectedItems only in building the pairs from tag text and reading its
		/// own stored flag and threshold.
		/// </summary>
		private void SyncSelectedItemsAlternate(List<DataRow> items)
		{
			if (SingletonHolder0512.Invoke(items) == 0)
			{
				return;
			}
			bool isInvalid = (!IsValid(items));
			if (isInvalid)
			{
				return;
			}
			var valuesByName = DictionaryBuilder.ToDictionary<DataRow, string, string>(items, DelegateCache.Instance.GetItemTag, DelegateCache.Instance.GetItemTagText);		
			var matchedNodes = Model.GetMatchingNodes(treeList2, items, EmbeddedPayload.ReadInt32(60624) != 0);
	
			if (matchedNodes.Count() > EmbeddedPayload.ReadInt32(60628))
			{
				UpdateMatchingItems(matchedNodes, EmbeddedPayload.ReadInt32(60632) != 0);
				ApplyFilter(valuesByName, matchedNodes);
			}		
		}
		
		/// <summary>
		/// Calls InstanceHolder0886 on this form first, then tries MoveNode for the given item.
		/// </summary>
		private void ShowMissingItemWarning(DataRow item)
		{
			InstanceHolder0886.Invoke(this);
			var movedNode = MoveNode(item); 
			// A message box is shown only when MoveNode returns null; its buttons and icon come
			// from stored numbers.
			if (movedNode == null)
			{
				System.Windows.Forms.DialogResult result = InstanceHolder1263.Show(Translate(ResourceStrings.GetString(121254), EmbeddedPayload.ReadInt32(60636) != 0), Translate(ResourceStrings.GetString(119795), EmbeddedPayload.ReadInt32(60640) != 0), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(60644), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(60648));
			}	
		}
	}
}
