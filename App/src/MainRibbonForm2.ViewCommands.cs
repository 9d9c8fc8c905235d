/*
 * Handles the ribbon commands of the main window: view and action modes, title and grid
 * visibility, deleting, refreshing, zooming, per-node display settings and message boxes. Mode
 * clicks go through SetViewMode, which sets the pressed state of a group of bar items from the
 * chosen ActionKind, passes the kind to ActiveView and stores it in activeMode. Setting handlers
 * write the new value into CurrentNode.Settings, then give the node to
 * BarStateUpdater.RefreshTree, and last update the view or button captions. Calls to the view are
 * skipped when ActiveView is null, and the mode and visibility forwarders also need
 * IsSupportedControl(sender) to be true.
 */
using System.Windows.Forms;

namespace App {
	/// <summary>
	/// Представляет ленточное окно фрейма программы
	/// </summary>
	public sealed partial class MainRibbonForm2 : DevExpress.XtraBars.Ribbon.RibbonForm {
		#region РАЗРАБОТЧИК

		/// <summary>
		/// The four mode click handlers differ only in the integer read from EmbeddedPayload and
		/// cast to ActionKind before it goes to SetViewMode.
		/// </summary>
		private void OnModeFirstClick(
		  object sender,
		  DevExpress.XtraBars.ItemClickEventArgs args) {
			this.SetViewMode(
			  sender,
			  (ActionKind)EmbeddedPayload.ReadInt32(62148));
		}

		private void OnModeSecondClick(
		  object sender,
		  DevExpress.XtraBars.ItemClickEventArgs args) {
			this.SetViewMode(
			  sender,
			  (ActionKind)EmbeddedPayload.ReadInt32(62152));
		}

		private void OnModeThirdClick(
		  object sender,
		  DevExpress.XtraBars.ItemClickEventArgs args) {
			this.SetViewMode(
			  sender,
			  (ActionKind)EmbeddedPayload.ReadInt32(62156));
		}

		private void OnModeFourthClick(
		  object sender,
		  DevExpress.XtraBars.ItemClickEventArgs args) {
			this.SetViewMode(
			  sender,
			  (ActionKind)EmbeddedPayload.ReadInt32(62160));
		}

		/// <summary>
		/// Sets the pressed state of the duplicate, rename and move buttons by comparing state with
		/// a stored integer for each, then passes the state to the active view.
		/// </summary>
		private void OnViewModeChanged(
		  object sender,
		  SessionState state) {
			SingletonHolder0711.SetDown(
			  this.duplicateButton,
			  (int)state == EmbeddedPayload.ReadInt32(62164));
			SingletonHolder0711.SetDown(
			  this.renameButton,
			  (int)state == EmbeddedPayload.ReadInt32(62168));
			SingletonHolder0711.SetDown(
			  this.moveButton,
			  (int)state == EmbeddedPayload.ReadInt32(62172));
			ChangeHandler view = this.ActiveView;
			if (this.IsSupportedControl(sender) &&
				(object)view != null) {
				view.SetSessionState(
				  sender,
				  state);
			}

			// Stored even when no view received the state, so currentViewMode follows the buttons
			// and not the view.
			this.currentViewMode = state;
		}

		/// <summary>
		/// Marks each of twelve bar items pressed only when kind equals the integer read for that
		/// item, so the buttons reflect the kind even when no view accepts it.
		/// </summary>
		private void SetViewMode(
		  object sender,
		  ActionKind kind) {
			SingletonHolder0711.SetDown(
			  this.exportLogButton,
			  (int)kind == EmbeddedPayload.ReadInt32(62176));
			SingletonHolder0711.SetDown(
			  this.skinButton,
			  (int)kind == EmbeddedPayload.ReadInt32(62180));
			SingletonHolder0711.SetDown(
			  this.fontButton,
			  (int)kind == EmbeddedPayload.ReadInt32(62184));
			SingletonHolder0711.SetDown(
			  this.refreshButton,
			  (int)kind == EmbeddedPayload.ReadInt32(62188));
			SingletonHolder0711.SetDown(
			  this.archiveButton,
			  (int)kind == EmbeddedPayload.ReadInt32(62192));
			SingletonHolder0711.SetDown(
			  this.compressButton,
			  (int)kind == EmbeddedPayload.ReadInt32(62196));
			SingletonHolder0711.SetDown(
			  this.exportPdfButton,
			  (int)kind == EmbeddedPayload.ReadInt32(62200));
			SingletonHolder0711.SetDown(
			  this.closeButton,
			  (int)kind == EmbeddedPayload.ReadInt32(62204));
			SingletonHolder0711.SetDown(
			  this.exitButton,
			  (int)kind == EmbeddedPayload.ReadInt32(62208));
			SingletonHolder0711.SetDown(
			  this.actionButton,
			  (int)kind == EmbeddedPayload.ReadInt32(62212));
			SingletonHolder0711.SetDown(
			  this.ReadOnlyItem,
			  (int)kind == EmbeddedPayload.ReadInt32(62216));
			SingletonHolder0711.SetDown(
			  this.importButton,
			  (int)kind == EmbeddedPayload.ReadInt32(62220));
			// The action button caption is cleared on every mode change, before the view is told
			// the new kind.
			ButtonCaptionSetter.SetCaption(
			  this.actionButton, null);
			ChangeHandler view = this.ActiveView;
			if (this.IsSupportedControl(sender) &&
				(object)view != null) {
				view.SetActionKind(sender, kind);
			}

			// activeMode is updated last and without conditions, including calls from
			// OnDeleteClick that pass a null sender.
			this.activeMode = kind;
		}

		/// <summary>
		/// The new value comes from the clicked item, and ApplyTitleVisibility then copies it onto
		/// toggleButton so the two stay in step.
		/// </summary>
		private void OnShowTitlesClick(
		  object sender,
		  DevExpress.XtraBars.ItemClickEventArgs args) {
			this.ApplyTitleVisibility(
			  sender,
			  new bool?(Holder111.ToBool(
				sender as DevExpress.XtraBars.BarButtonItem)));
		}

		private void OnShowGridClick(
		  object sender,
		  DevExpress.XtraBars.ItemClickEventArgs args) {
			this.ApplyGridVisibility(
			  sender,
			  new bool?(Holder111.ToBool(
				sender as DevExpress.XtraBars.BarButtonItem)));
		}

		/// <summary>
		/// With no value given, the current pressed state of toggleButton is used as it is; with a
		/// value, toggleButton is pressed or released to match it first. Either way the result is
		/// then sent to the active view.
		/// </summary>
		private void ApplyTitleVisibility(
		  object sender,
		  bool? visible = null) {
			bool isVisible;
			ChangeHandler view;
			bool value;
			if (!SingletonHolder0863.HasValue(ref visible))
				value = Holder111.ToBool(this.toggleButton);
			else {
				bool given;
				SingletonHolder0711.SetDown(
				  this.toggleButton,
				  given = NullableReader.GetValue(ref visible));
				value = given;
			}

			isVisible = value;
			view = this.ActiveView;
			if (this.IsSupportedControl(sender) && (object)view != null) {
				view.SetTitlesVisible(sender, isVisible);
			}
		}

		/// <summary>
		/// Works like ApplyTitleVisibility, with exportCsvButton holding the grid state and
		/// SetGridVisible receiving it.
		/// </summary>
		private void ApplyGridVisibility(
		  object sender,
		  bool? visible = null) {
			bool isVisible;
			ChangeHandler view;
			bool value;
			if (!SingletonHolder0863.HasValue(ref visible))
				value = Holder111.ToBool(this.exportCsvButton);
			else {
				bool given;
				SingletonHolder0711.SetDown(
				  this.exportCsvButton,
				  given = NullableReader.GetValue(ref visible));
				value = given;
			}

			isVisible = value;
			view = this.ActiveView;
			if (this.IsSupportedControl(sender) && (object)view != null) {
				view.SetGridVisible(sender, isVisible);
			}
		}

		private void OnDeleteClick(
		  object sender,
		  DevExpress.XtraBars.ItemClickEventArgs args) {
			ChangeHandler view = this.ActiveView;
			if ((object)view == null)
				return;
			// When importButton is pressed, the click only switches to a fixed mode read from
			// EmbeddedPayload and nothing is deleted.
			if (Holder111.ToBool(this.importButton))
				this.SetViewMode(
				  sender,
				  (ActionKind)EmbeddedPayload.ReadInt32(62224));
			else {
				view.Delete(sender);
				// After the view deletes, the buttons are synced to whatever action kind the view
				// now reports.
				this.SetViewMode(null, view.GetActionKind());
			}
		}

		private void OnRefreshClick2(
		  object sender,
		  DevExpress.XtraBars.ItemClickEventArgs args) {
			// A current node is needed even though only the view is refreshed; the pressed state
			// of pageSetupButton is passed to the view.
			if ((object)this.CurrentNode == null)
				return;
			bool pageSetup = Holder111.ToBool(this.pageSetupButton);
			this.ActiveView?.RefreshView(pageSetup);
		}

		private void OnCompactModeClick(
		  object sender,
		  DevExpress.XtraBars.ItemClickEventArgs args) {
			Drawing2 node = this.CurrentNode;
			if ((object)node == null)
				return;
			// The setting is taken from the pressed state of marginsButton, not flipped, and is
			// written before RefreshTree receives the node.
			node.Settings.CompactMode =
			Holder111.ToBool(this.marginsButton);
			BarStateUpdater.RefreshTree(
			  sender,
			  node,
			  EmbeddedPayload.ReadInt32(62228) != 0,
			  EmbeddedPayload.ReadInt32(62232) != 0,
			  EmbeddedPayload.ReadInt32(62236) != 0,
			  EmbeddedPayload.ReadInt32(62240) != 0,
			  EmbeddedPayload.ReadInt32(62244) != 0);
			this.ActiveView?.SetCompactMode(
			  node.Settings.CompactMode);
		}

		private void OnWrapTextClick(
		  object sender,
		  DevExpress.XtraBars.ItemClickEventArgs args) {
			Drawing2 node = this.CurrentNode;
			if ((object)node == null)
				return;
			// The new flag is true only when the current flag, as 1 or 0, equals the integer read
			// from EmbeddedPayload.
			node.Settings.WrapText =
			  (node.Settings.WrapText ? 1 : 0) ==
			  EmbeddedPayload.ReadInt32(62248);
			BarStateUpdater.RefreshTree(
			  sender,
			  node,
			  EmbeddedPayload.ReadInt32(62252) != 0,
			  EmbeddedPayload.ReadInt32(62256) != 0,
			  EmbeddedPayload.ReadInt32(62260) != 0,
			  EmbeddedPayload.ReadInt32(62264) != 0,
			  EmbeddedPayload.ReadInt32(62268) != 0);
			// Both flags are passed so the two captions are rebuilt together, though only WrapText
			// reaches the view.
			this.UpdateSelectionCaption(
			  node.Settings.WrapText,
			  node.Settings.FitWidth);
		}

		private void OnFitWidthClick(
		  object sender,
		  DevExpress.XtraBars.ItemClickEventArgs args) {
			Drawing2 node = this.CurrentNode;
			if ((object)node == null)
				return;
			// Uses the same comparison with a stored integer as WrapText, here for FitWidth.
			node.Settings.FitWidth =
			  (node.Settings.FitWidth ? 1 : 0) ==
			  EmbeddedPayload.ReadInt32(62272);
			BarStateUpdater.RefreshTree(
			  sender,
			  node,
			  EmbeddedPayload.ReadInt32(62276) != 0,
			  EmbeddedPayload.ReadInt32(62280) != 0,
			  EmbeddedPayload.ReadInt32(62284) != 0,
			  EmbeddedPayload.ReadInt32(62288) != 0,
			  EmbeddedPayload.ReadInt32(62292) != 0);
			this.UpdateSelectionCaption(
			  node.Settings.WrapText,
			  node.Settings.FitWidth);
		}

		private void OnZoomInClick(
		  object sender,
		  DevExpress.XtraBars.ItemClickEventArgs args) {
			Drawing2 node = this.CurrentNode;
			if ((object)node == null)
				return;
			ChangeHandler view = this.ActiveView;
			if ((object)view != null) {
				// The view computes the new zoom and the node keeps it; without a view the node's
				// zoom is left unchanged.
				double zoom = view.ZoomIn();
				node.Settings.Zoom = zoom;
				BarStateUpdater.RefreshTree(
				  sender,
				  node,
				  EmbeddedPayload.ReadInt32(62296) != 0,
				  EmbeddedPayload.ReadInt32(62300) != 0,
				  EmbeddedPayload.ReadInt32(62304) != 0,
				  EmbeddedPayload.ReadInt32(62308) != 0,
				  EmbeddedPayload.ReadInt32(62312) != 0);
			}
		}

		private void OnZoomOutClick(
		  object sender,
		  DevExpress.XtraBars.ItemClickEventArgs args) {
			Drawing2 node = this.CurrentNode;
			if ((object)node == null)
				return;
			ChangeHandler view = this.ActiveView;
			if ((object)view != null) {
				double zoom = view.ZoomOut();
				node.Settings.Zoom = zoom;
				BarStateUpdater.RefreshTree(
				  sender,
				  node,
				  EmbeddedPayload.ReadInt32(62316) != 0,
				  EmbeddedPayload.ReadInt32(62320) != 0,
				  EmbeddedPayload.ReadInt32(62324) != 0,
				  EmbeddedPayload.ReadInt32(62328) != 0,
				  EmbeddedPayload.ReadInt32(62332) != 0);
			}
		}

		private void OnSortToggleClick(
		  object sender,
		  DevExpress.XtraBars.ItemClickEventArgs args) {
			Drawing2 node = this.CurrentNode;
			if ((object)node == null)
				return;
			// Uses the same comparison with a stored integer as WrapText; after the tree refresh
			// the result goes to ApplyToggleState.
			node.Settings.SortEnabled =
			  (node.Settings.SortEnabled ? 1 : 0) ==
			  EmbeddedPayload.ReadInt32(62336);
			BarStateUpdater.RefreshTree(
			  sender,
			  node,
			  EmbeddedPayload.ReadInt32(62340) != 0,
			  EmbeddedPayload.ReadInt32(62344) != 0,
			  EmbeddedPayload.ReadInt32(62348) != 0,
			  EmbeddedPayload.ReadInt32(62352) != 0,
			  EmbeddedPayload.ReadInt32(62356) != 0);
			this.ApplyToggleState(
			  node.Settings.SortEnabled);
		}

		/// <summary>
		/// The form returned by RibbonHostHelper must be a MainRibbonForm, as the result of the as
		/// cast is used without a check; CurrentNode is passed even when it is null.
		/// </summary>
		private void OnOpenFolderClick(
		  object sender,
		  DevExpress.XtraBars.ItemClickEventArgs args) {
			(RibbonHostHelper.GetMainForm(this) as
			  MainRibbonForm)
			.ShowSidePanel(this.CurrentNode);
		}

		private void OnShowInfoClick(
		  object sender,
		  DevExpress.XtraBars.ItemClickEventArgs args) {
			// Uses the same two resource strings as OnShowWarningClick; only the Translate flags,
			// buttons and icon read from EmbeddedPayload differ.
			InstanceHolder1263.Show(
			  Translate(
				ResourceStrings.GetString(15682),
				EmbeddedPayload.ReadInt32(62360) != 0),
			  Translate(
				ResourceStrings.GetString(11312),
				EmbeddedPayload.ReadInt32(62364) != 0),
			  (MessageBoxButtons)EmbeddedPayload.ReadInt32(62368),
			  (MessageBoxIcon)EmbeddedPayload.ReadInt32(62372));
		}

		private void OnShowWarningClick(
		  object sender,
		  DevExpress.XtraBars.ItemClickEventArgs args) {
			DialogResult result = InstanceHolder1263.Show(
			  Translate(
				ResourceStrings.GetString(15682),
				EmbeddedPayload.ReadInt32(62376) != 0),
			  Translate(
				ResourceStrings.GetString(11312),
				EmbeddedPayload.ReadInt32(62380) != 0),
			  (MessageBoxButtons)EmbeddedPayload.ReadInt32(62384),
			  (MessageBoxIcon)EmbeddedPayload.ReadInt32(62388));
		}

		private void OnHighlightToggleClick(
		  object sender,
		  DevExpress.XtraBars.ItemClickEventArgs args) {
			Drawing2 node = this.CurrentNode;
			if ((object)node == null)
				return;
			// The setting copies the pressed state of printPreviewButton.
			node.Settings.Highlight =
			Holder111.ToBool(this.printPreviewButton);
			BarStateUpdater.RefreshTree(
			  sender,
			  node,
			  EmbeddedPayload.ReadInt32(62392) != 0,
			  EmbeddedPayload.ReadInt32(62396) != 0,
			  EmbeddedPayload.ReadInt32(62400) != 0,
			  EmbeddedPayload.ReadInt32(62404) != 0,
			  EmbeddedPayload.ReadInt32(62408) != 0);
		}

		/// <summary>
		/// selectionButton gets one of two translated captions depending on wrapText, and
		/// helpSearchButton one of two depending on fitWidth.
		/// </summary>
		private void UpdateSelectionCaption(bool wrapText,
		  bool fitWidth) {
			DevExpress.XtraBars.BarButtonItem button = this.selectionButton;
			string caption;
			if (wrapText) {
				caption = Translate(
				  ResourceStrings.GetString(121727),
				  EmbeddedPayload.ReadInt32(62412) != 0);
			}
			else
				caption = Translate(
				  ResourceStrings.GetString(121758),
				  EmbeddedPayload.ReadInt32(62416) != 0);

			InstanceHolder1114.SetCaption(button, caption);
			InstanceHolder1114.SetCaption(
			  this.helpSearchButton,
			  !fitWidth
				? Translate(
				  ResourceStrings.GetString(121822),
				  EmbeddedPayload.ReadInt32(62424) != 0)
				: Translate(
				  ResourceStrings.GetString(121789), EmbeddedPayload.ReadInt32(62420) != 0));
			// Only wrapText goes to the view; fitWidth changes nothing here but the caption.
			this.ActiveView?.ApplyWrapText(
			  wrapText);
		}

		#endregion РАЗРАБОТЧИК
	}
}
