/*
 * Ribbon and editor event handlers of the main form that act on the active view (ActiveView, a
 * ChangeHandler) or on the current tree node (CurrentNode). Most handlers read their arguments
 * from EmbeddedPayload at fixed offsets, such as flags, sizes and enum values. They then call into
 * the view or node and ask Model.RefreshTree to redraw, passing five flags read the same way. Size
 * changes go through ApplyNodeSize, which copies the view's new bounds into its drawing.
 * Execute-style commands go through ExecuteAction, which pushes the handler's resulting mode,
 * session state and title and grid visibility back to the form.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace App
{
	public sealed partial class MainRibbonForm2 : RibbonForm
	{
		
		/// <summary>
		/// Syncs a checked state from an editor into the active view. The name comes from a cell of
		/// the current tree node, the view receives a one-entry dictionary mapping that name to the
		/// state, and the drawing's HiddenNames list is kept in step. Any exception is passed to
		/// Model.ReportError instead of leaving the event. This includes the bool unboxing failing
		/// on a null or non-bool edit value.
		/// </summary>
		private void OnEditValueChanged(object sender, EventArgs e)
		{
			try
			{
				bool isChecked = (bool)ValueConverter.GetEditValue(sender as DevExpress.XtraEditors.BaseEdit);
				string name = StaticSelfHolder102.GetCellValue(Holder143.GetCurrentNode(Tree), ResourceStrings.GetString(13289)) as string;
				ChangeHandler node = ActiveView;
				if (node != null)
				{
					Dictionary<string, bool> dc
						= StateDictionaryFactory.Create();
					StateHolder111.SetEntry(dc, name, isChecked);
					node.ApplyLayerStates(dc);
					List<string> li = node.Drawing.HiddenNames;
					// A name is added only when unchecked and absent, and removed only when
					// checked and present, so repeated events with the same value add no duplicate
					// entry.
					if (!isChecked && !InstanceHolder0933.Contains(li, name))
						StaticSelfHolder005.Add(li, name);
					else if (isChecked && InstanceHolder0933.Contains(li, name))
						SingletonHolder852.Remove(li, name);
					// Redraws only after both the view's layer states and the hidden list are
					// updated.
					Model.RefreshTree(sender,
							node.Drawing,
							EmbeddedPayload.ReadInt32(61828) != 0,
							EmbeddedPayload.ReadInt32(61832) != 0,
							EmbeddedPayload.ReadInt32(61836) != 0,
							EmbeddedPayload.ReadInt32(61840) != 0,
							EmbeddedPayload.ReadInt32(61844) != 0);
				}
			}
			catch (Exception ex)
			{
				Model.ReportError(ex, ResourceStrings.GetString(122823));
			}
		}

		/// <summary>
		/// Switches the view mode to the ActionKind stored at this handler's payload offset.
		/// OnCloseItemClick and OnCloseClick follow the same pattern with their own offsets.
		/// </summary>
		private void OnOpenPageItemClick(object sender, ItemClickEventArgs e)
		{
			SetViewMode(sender, (ActionKind)EmbeddedPayload.ReadInt32(61848));
		}

		private void OnAlignTextClick(object sender, ItemClickEventArgs e)
		{
			var node = ActiveView;
			if (node == null) return;
			// One flag and two integers for the alignment come from the payload. No tree refresh
			// follows here, unlike the size and settings handlers.
			node.AlignText(EmbeddedPayload.ReadInt32(61852) != 0, EmbeddedPayload.ReadInt32(61856), EmbeddedPayload.ReadInt32(61860));
		}

		private void OnSetFontClick(object sender, ItemClickEventArgs e)
		{
			var node = ActiveView;
			if (node == null) return;
			node.SetFont(EmbeddedPayload.ReadInt32(61864) != 0, EmbeddedPayload.ReadInt32(61868), EmbeddedPayload.ReadInt32(61872));
		}

		private void OnRefreshClick(object sender, ItemClickEventArgs e)
		{
			ActiveView?.RefreshView();
		}

		private void OnCloseItemClick(object sender, ItemClickEventArgs e)
		{
			SetViewMode(sender, (ActionKind)EmbeddedPayload.ReadInt32(61876));
		}

		/// <summary>
		/// The four toggle handlers all delegate to ApplyNodeSize, each with its own
		/// absolute/relative flag and size read from the payload.
		/// </summary>
		private void OnToggleVisibleClick(object sender, ItemClickEventArgs e)
		{
			ApplyNodeSize(sender, EmbeddedPayload.ReadInt32(61880) != 0, EmbeddedPayload.ReadDouble(61884));
		}

		private void OnToggleEnabledClick(object sender, ItemClickEventArgs e)
		{
			ApplyNodeSize(sender, EmbeddedPayload.ReadInt32(61892) != 0, EmbeddedPayload.ReadDouble(61896));
		}

		private void OnToggleBoldClick(object sender, ItemClickEventArgs e)
		{
			ApplyNodeSize(sender, EmbeddedPayload.ReadInt32(61904) != 0, EmbeddedPayload.ReadDouble(61908));
		}


		private void OnToggleItalicClick(object sender, ItemClickEventArgs e)
		{
			ApplyNodeSize(
				sender,
				EmbeddedPayload.ReadInt32(61916) != 0,
				EmbeddedPayload.ReadDouble(61920));
		}

		/// <summary>
		/// Requests either size itself (absolute) or the current size plus size (relative). For
		/// example, with a current size of 10 and size 2, relative requests 12 and absolute
		/// requests 2. The value SetSize returns is taken as the new size. Only when it differs
		/// from the old one are the bounds copied and the tree refreshed, so a click that changes
		/// nothing does not redraw.
		/// </summary>
		private void ApplyNodeSize(object sender, bool absolute, double size)
		{
			ChangeHandler node = this.ActiveView;
			Drawing2 physlay = (ActiveView == null) ? null : ActiveView.Drawing;
			// Both the view and its drawing are needed, because the new bounds are written into
			// the drawing.
			if (node != null && physlay != null)
			{
				try
				{
					double oldWidth = node.GetSize();
					double width = node.SetSize(
						absolute ? size :
						(oldWidth + size));
					// The comparison is exact, so any change at all in the returned double
					// triggers the update.
					if (oldWidth != width)
					{
						NodeState box = node.GetBounds();
						// Builds a fresh NodeInfo from the view's box on all three axes and
						// replaces the drawing's bounds object.
						physlay.Bounds = new NodeInfo()
						{
							Xmin = NoteCellMarker.GetMinX(box),
							Xmax = InstanceHolder1413.GetMaxX(box),
							Ymin = InstanceHolder0203.GetMinY(box),
							Ymax = SingletonHolder0154.GetMaxY(box),
							Zmin = BoundsMinZ.GetMinZ(box),
							Zmax = InstanceHolder0973.GetMaxZ(box)
						};
						Model.RefreshTree(sender, physlay,
							EmbeddedPayload.ReadInt32(61928) != 0,
							EmbeddedPayload.ReadInt32(61932) != 0,
							EmbeddedPayload.ReadInt32(61936) != 0,
							EmbeddedPayload.ReadInt32(61940) != 0,
							EmbeddedPayload.ReadInt32(61944) != 0);
					}
				}
				catch (Exception ex)
				{
					// On failure, the error is reported with the requested size formatted into the
					// message and also shown in a message box whose result is not used.
					Model.ReportError(ex, InstanceHolder1312.Format(ResourceStrings.GetString(122912), (object)size));
					DialogResult result = InstanceHolder1263.Show(
						ExceptionFormatter.GetMessage(ex)
					, Translate(ResourceStrings.GetString(122955), EmbeddedPayload.ReadInt32(61948) != 0),
					(MessageBoxButtons)(EmbeddedPayload.ReadInt32(61952)),
					(MessageBoxIcon)(EmbeddedPayload.ReadInt32(61956)));
				}
			}

		}

		/// <summary>
		/// Clears actionButton's caption first. If actionButton then reads true, title visibility,
		/// grid visibility and view mode are set from payload values and nothing is executed.
		/// Otherwise the active view's action runs through ExecuteAction.
		/// </summary>
		private void OnCheckAllClick(object sender, ItemClickEventArgs e)
		{
			var node = ActiveView;
			if (node == null) return;

			ButtonCaptionSetter.SetCaption(actionButton, null);
			if (Holder111.ToBool(actionButton))
			{
				ApplyTitleVisibility(sender, new bool?(EmbeddedPayload.ReadInt32(61960) != 0));
				ApplyGridVisibility(sender, new bool?(EmbeddedPayload.ReadInt32(61964) != 0));
				SetViewMode(sender, (ActionKind)EmbeddedPayload.ReadInt32(61968));
				return;
			}
			ExecuteAction(node, sender);
		}

		private void OnValidateClick(object sender, ItemClickEventArgs e)
		{
			ChangeHandler node = ActiveView;
			// Does nothing unless the view reports CanValidate. When ReadOnlyItem reads true, only
			// the view mode changes instead of executing.
			if (node == null || !node.CanValidate()) return;
			
			if (Holder111.ToBool(ReadOnlyItem))
			{
				SetViewMode(sender, (ActionKind)EmbeddedPayload.ReadInt32(61972));
				return;
			}
			ExecuteAction(node, sender);
		}

		/// <summary>
		/// Execute runs first so that the getters called afterwards reflect the state after
		/// execution. The action kind, session state, title visibility and grid visibility are then
		/// applied to the form in that order, each with a null sender.
		/// </summary>
		private void ExecuteAction(ChangeHandler handler, object sender)
		{
			handler.Execute(sender);

			SetViewMode(null, handler.GetActionKind());
			OnViewModeChanged(null, handler.GetSessionState());
			ApplyTitleVisibility(null, new bool?(handler.IsTitleVisible()));
			ApplyGridVisibility(null, new bool?(handler.IsGridVisible()));
		}

		/// <summary>
		/// The check-item handlers from here through OnDeleteClick2 share one shape. Each copies
		/// one check item's bool into a Settings field of CurrentNode, then refreshes the tree with
		/// five payload flags.
		/// </summary>
		private void OnSetTextClick(object sender, ItemClickEventArgs e)
		{
			var physlay = this.CurrentNode;
			if (physlay == null) return;
			physlay.Settings.ShowText = Holder111.ToBool(FirstCheckItem);
			Model.RefreshTree(sender, physlay, EmbeddedPayload.ReadInt32(61976) != 0, EmbeddedPayload.ReadInt32(61980) != 0, EmbeddedPayload.ReadInt32(61984) != 0, EmbeddedPayload.ReadInt32(61988) != 0, EmbeddedPayload.ReadInt32(61992) != 0);
		}

		private void OnSetImageClick(object sender, ItemClickEventArgs e)
		{
			var physlay = this.CurrentNode;
			if (physlay == null) return;
			// The settings change, the refresh and the view update are all inside the try, so a
			// failure in any of them is reported rather than thrown.
			try
			{
				physlay.Settings.ShowImage = Holder111.ToBool(SecondCheckItem);
				Model.RefreshTree(sender, physlay, EmbeddedPayload.ReadInt32(61996) != 0, EmbeddedPayload.ReadInt32(62000) != 0, EmbeddedPayload.ReadInt32(62004) != 0, EmbeddedPayload.ReadInt32(62008) != 0, EmbeddedPayload.ReadInt32(62012) != 0);
				ActiveView?.SetImageVisible(physlay.Settings.ShowImage);
			}
			catch(Exception ex)
			{
				Model.ReportError(ex, ResourceStrings.GetString(123000));
			}
		}

		private void OnToggleSelectClick(object sender, ItemClickEventArgs e)
		{
			var physlay = this.CurrentNode;
			if (physlay == null) return;
			physlay.Settings.Selectable = Holder111.ToBool(ThirdCheckItem);
			Model.RefreshTree(sender, physlay, EmbeddedPayload.ReadInt32(62016) != 0, EmbeddedPayload.ReadInt32(62020) != 0, EmbeddedPayload.ReadInt32(62024) != 0, EmbeddedPayload.ReadInt32(62028) != 0, EmbeddedPayload.ReadInt32(62032) != 0);
			// The view receives Selectable XORed with whether the node kind's text matches a
			// resource string. For a matching kind the view gets the inverse of the stored
			// setting: a stored true becomes false.
			ActiveView?.SetSelectable(physlay.Settings.Selectable ^ StringMatcher.Matches(SingletonHolder0787.ToText(physlay.Kind), ResourceStrings.GetString(114919)));
		}

		private void OnSetHeaderClick(object sender, ItemClickEventArgs e)
		{
			var physlay = this.CurrentNode;
			if (physlay == null) return;
			physlay.Settings.ShowHeader = Holder111.ToBool(FourthCheckItem);
			Model.RefreshTree(sender, physlay, EmbeddedPayload.ReadInt32(62036) != 0, EmbeddedPayload.ReadInt32(62040) != 0, EmbeddedPayload.ReadInt32(62044) != 0, EmbeddedPayload.ReadInt32(62048) != 0, EmbeddedPayload.ReadInt32(62052) != 0);
		}

		private void OnSetFooterClick(object sender, ItemClickEventArgs e)
		{

			var physlay = this.CurrentNode;
			if (physlay == null) return;
			physlay.Settings.ShowFooter = Holder111.ToBool(FifthCheckItem);
			Model.RefreshTree(sender, physlay, EmbeddedPayload.ReadInt32(62056) != 0, EmbeddedPayload.ReadInt32(62060) != 0, EmbeddedPayload.ReadInt32(62064) != 0, EmbeddedPayload.ReadInt32(62068) != 0, EmbeddedPayload.ReadInt32(62072) != 0);
		}

		private void OnSetGridClick(object sender, ItemClickEventArgs e)
		{
			var physlay = this.CurrentNode;
			if (physlay == null) return;
			physlay.Settings.ShowGrid = Holder111.ToBool(SixthCheckItem);
			Model.RefreshTree(sender, physlay, EmbeddedPayload.ReadInt32(62076) != 0, EmbeddedPayload.ReadInt32(62080) != 0, EmbeddedPayload.ReadInt32(62084) != 0, EmbeddedPayload.ReadInt32(62088) != 0, EmbeddedPayload.ReadInt32(62092) != 0);
		}

		/// <summary>
		/// Sets AllowDelete from EnabledItem and refreshes the tree. If the node's Content is a
		/// ConfirmableItem, a message box with translated text is also shown after the refresh, and
		/// its result is not used.
		/// </summary>
		private void OnDeleteClick2(object sender, ItemClickEventArgs e)
		{
			var physlay = this.CurrentNode;
			if (physlay == null) return;
			physlay.Settings.AllowDelete = Holder111.ToBool(EnabledItem);
			Model.RefreshTree(sender, physlay, EmbeddedPayload.ReadInt32(62096) != 0, EmbeddedPayload.ReadInt32(62100) != 0, EmbeddedPayload.ReadInt32(62104) != 0, EmbeddedPayload.ReadInt32(62108) != 0, EmbeddedPayload.ReadInt32(62112) != 0);
			if (physlay.Content is ConfirmableItem)
			{
				DialogResult result = InstanceHolder1263.Show(Translate(ResourceStrings.GetString(123035), EmbeddedPayload.ReadInt32(62116) != 0), Translate(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(62120) != 0),
					(MessageBoxButtons)(EmbeddedPayload.ReadInt32(62124)),
					(MessageBoxIcon)(EmbeddedPayload.ReadInt32(62128)));
			}
		}

		/// <summary>
		/// The three mode handlers each pass the SessionState read at their own payload offset to
		/// OnViewModeChanged.
		/// </summary>
		private void OnSetModeAClick(object sender, ItemClickEventArgs e)
		{
			OnViewModeChanged(sender, (SessionState)EmbeddedPayload.ReadInt32(62132));
		}

		private void OnSetModeBClick(object sender, ItemClickEventArgs e)
		{
			OnViewModeChanged(sender, (SessionState)EmbeddedPayload.ReadInt32(62136));
		}

		private void OnSetModeCClick(object sender, ItemClickEventArgs e)
		{
			OnViewModeChanged(sender, (SessionState)EmbeddedPayload.ReadInt32(62140));
		}

		private void OnCloseClick(object sender, ItemClickEventArgs e)
		{
			SetViewMode(sender, (ActionKind)EmbeddedPayload.ReadInt32(62144));
		}
	}
}
