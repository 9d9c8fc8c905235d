/*
 * Resizes page items, sets a single value on them, or drops one item inside or beside another in
 * the active view. Each path returns early when the items fail their check or ActiveView is null.
 * The resize path computes a width and height, passes them to the view's Resize and refreshes only
 * the items it reports as changed. The other three paths show a modal input dialog and, when its
 * result matches the expected value, apply the entered number or offsets through the view. For
 * each change they push a MoveNodeCommand holding the item's state taken before the change, and
 * every dialog is handed to SingletonHolder0096 in a finally block.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace App
{
	public sealed partial class MainRibbonForm2 : RibbonForm
	{
		private void PopulateNodeStatistics(List<PageItem> items, bool applyAll, bool useAverages, int column, int row)
		{
			if (!IsValid(items))
			{
				return;
			}
			ChangeHandler view = ActiveView;
			// The resize runs only when the item measure from SingletonHolder0512 exceeds the
			// stored threshold and a view is active; otherwise nothing is computed or refreshed.
			if (SingletonHolder0512.Invoke(items) > EmbeddedPayload.ReadInt32(67640) && (object)view != null)
			{
				DataPoint defaults = view.GetDefaultSize(column, row);
				// With useAverages, the width is the mean of AverageWidth over the items, so
				// values of 40 and 60 give 50. Otherwise it is the view's default size for the
				// given column and row.
				double width = (useAverages ? items.Average(new Func<PageItem, double>(DelegateCache.Instance.AverageWidth)) : defaults.Width);
				double height = (useAverages ? items.Average(new Func<PageItem, double>(DelegateCache.Instance.AverageNodeWidth)) : defaults.Height);
				// Captions are collected before Resize runs. Two items with the same node name
				// make ToDictionary throw, so nothing is resized in that case.
				Dictionary<string, string> captions = items.ToDictionary(new Func<PageItem, string>(DelegateCache.Instance.GetNodeName), new Func<PageItem, string>(DelegateCache.Instance.GetItemCaption));
				// Resize returns the subset it actually changed, and only that subset is refreshed
				// and filtered below.
				List<PageItem> changed = view.Resize(items, DataPointFactory.Call(width, height, EmbeddedPayload.ReadDouble(67644)), applyAll);
				if (SingletonHolder0512.Invoke(changed) > EmbeddedPayload.ReadInt32(67652))
				{
					Model.RefreshNodes(treeList2, EmbeddedPayload.ReadInt32(67656) != 0, changed, EmbeddedPayload.ReadInt32(67660) != 0, EmbeddedPayload.ReadInt32(67664) != 0, EmbeddedPayload.ReadInt32(67668) != 0);
					ApplyFilter(captions, changed);
				}
			}
		}

		private void BeginDragNodes(List<PageItem> items, Point location)
		{
			if (!IsValid(items))
			{
				return;
			}
			// The count from SingletonHolder0512 picks between two formats: at or below the
			// threshold the caption shows the item taken by ItemAccessor, above it the caption
			// shows the count.
			string caption = ((SingletonHolder0512.Invoke(items) <= EmbeddedPayload.ReadInt32(67672)) ? InstanceHolder1312.Call(Translate(ResourceStrings.GetString(151339), EmbeddedPayload.ReadInt32(67676) != 0), ItemAccessor.Invoke(items, EmbeddedPayload.ReadInt32(67680)).Name) : InstanceHolder1312.Call(Translate(ResourceStrings.GetString(151380), EmbeddedPayload.ReadInt32(67684) != 0), SingletonHolder0512.Invoke(items)));
			TextInputForm form = new TextInputForm();
			StateHolder046.Invoke(form, caption);
			// The unit text comes from the current building of Model, so the label follows the
			// model's unit setting.
			DialogFlagSetter.Invoke(form, SingletonHolder1404.Call(ResourceStrings.GetString(151421), Translate(ResourceStrings.GetString(47267), EmbeddedPayload.ReadInt32(67688) != 0), KeyWrapper.GetText(CurrentBuildingReader.Invoke(Model).Units)));
			InstanceHolder010.Invoke(form, EmbeddedPayload.ReadInt32(67692) != 0);
			Holder34.Invoke(form, EmbeddedPayload.ReadDouble(67696));
			TextInputForm dialog = form;
			try
			{
				// Any other dialog result skips all changes, and the dialog is still handed to
				// SingletonHolder0096 below.
				if ((int)SingletonHolder0452.Invoke(dialog) == EmbeddedPayload.ReadInt32(67704))
				{
					double value = SingletonHolder0047.Invoke(dialog);
					ChangeHandler view = ActiveView;
					if ((object)view != null)
					{
						List<PageItem> changed = InstanceHolder0603.Call();
						// The per-item commands go into one batch, so History receives the whole
						// edit as a single group.
						History.BeginBatch();
						try
						{
							List<PageItem>.Enumerator enumerator = LabelEnumerator.Invoke(items);
							try
							{
								while (SingletonHolder0647.Call(ref enumerator))
								{
									PageItem item = LabelCurrent.Call(ref enumerator);
									// The state is read before ApplyValue so that MoveNodeCommand
									// holds the value from before the change. Items that
									// ApplyValue rejects get no command and are not refreshed.
									string state = item.GetState();
									if (view.ApplyValue(item, value))
									{
										SingletonHolder0556.Invoke(changed, item);
										History.Push(new MoveNodeCommand(state, item));
									}
								}
							}
							finally
							{
								enumerator.Dispose();
							}
						}
						finally
						{
							// EndBatch sits in finally so the batch is closed even if ApplyValue
							// throws part way through. Items changed before the throw are still
							// refreshed.
							History.EndBatch();
							if (SingletonHolder0512.Invoke(changed) > EmbeddedPayload.ReadInt32(67708))
							{
								Model.RefreshNodes(treeList2, EmbeddedPayload.ReadInt32(67712) != 0, changed, EmbeddedPayload.ReadInt32(67716) != 0, EmbeddedPayload.ReadInt32(67720) != 0, EmbeddedPayload.ReadInt32(67724) != 0);
							}
						}
					}
				}
			}
			finally
			{
				// This finally runs on every path out of the try, including a cancelled dialog or
				// an exception.
				if ((object)dialog != null)
				{
					SingletonHolder0096.Invoke(dialog);
				}
			}
		}

		/// <summary>
		/// Asks for two offsets in one dialog whose two labels share the same translated prefix and
		/// units and differ only in their suffix. On confirmation it moves the node inside via the
		/// view.
		/// </summary>
		private void HandleDropInside(PageItem node, Point location)
		{
			if (!AllChecked(node))
			{
				return;
			}
			TextInputDialog2 form = new TextInputDialog2();
			StateHolder046.Invoke(form, Translate(ResourceStrings.GetString(150778), EmbeddedPayload.ReadInt32(67728) != 0));
			Holder110.Invoke(form, SingletonHolder1404.Call(Translate(ResourceStrings.GetString(151310), EmbeddedPayload.ReadInt32(67732) != 0), ResourceStrings.GetString(151333), KeyWrapper.GetText(CurrentBuildingReader.Invoke(Model).Units)));
			SingletonHolder0362.Invoke(form, EmbeddedPayload.ReadInt32(67736) != 0);
			DoubleValueSetter.Invoke(form, EmbeddedPayload.ReadDouble(67740));
			InstanceHolder089.Invoke(form, SingletonHolder1404.Call(Translate(ResourceStrings.GetString(151310), EmbeddedPayload.ReadInt32(67748) != 0), ResourceStrings.GetString(151336), KeyWrapper.GetText(CurrentBuildingReader.Invoke(Model).Units)));
			InstanceHolder0562.Invoke(form, EmbeddedPayload.ReadInt32(67752) != 0);
			SingletonHolder0832.Invoke(form, EmbeddedPayload.ReadDouble(67756));
			TextInputDialog2 dialog = form;
			try
			{
				if ((int)SingletonHolder0452.Invoke(dialog) == EmbeddedPayload.ReadInt32(67764))
				{
					double offsetX = TextLabel2ValueGetter.Invoke(dialog);
					double offsetY = TextValue2Getter.Invoke(dialog);
					ChangeHandler view = ActiveView;
					if ((object)view != null)
					{
						// The state is taken before DropInside so the pushed command can restore
						// the node's earlier placement.
						string state = node.GetState();
						// The two values drawn from location are passed to DropInside together
						// with the entered offsets; a false result leaves the tree and History
						// untouched.
						if (view.DropInside(node, StaticSelfHolder111.Call(ref location), SingletonHolder0637.Call(ref location), offsetX, offsetY))
						{
							Localizer model = Model;
							TreeList tree = treeList2;
							int firstFlag = EmbeddedPayload.ReadInt32(67768);
							List<PageItem> nodes = InstanceHolder0603.Call();
							SingletonHolder0556.Invoke(nodes, node);
							// Only the moved node is refreshed, by wrapping it in a one-element
							// list. The command is pushed afterwards and outside any batch, so it
							// forms its own step.
							model.RefreshNodes(tree, firstFlag != 0, nodes, EmbeddedPayload.ReadInt32(67772) != 0, EmbeddedPayload.ReadInt32(67776) != 0, EmbeddedPayload.ReadInt32(67780) != 0);
							History.Push(new MoveNodeCommand(state, node));
						}
					}
				}
			}
			finally
			{
				if ((object)dialog != null)
				{
					SingletonHolder0096.Invoke(dialog);
				}
			}
		}

		/// <summary>
		/// Same steps as HandleDropInside, differing only in the dialog title resource and in
		/// calling DropBeside, so a change to one usually belongs in both.
		/// </summary>
		private void HandleDropBeside(PageItem node, Point location)
		{
			if (!AllChecked(node))
			{
				return;
			}
			TextInputDialog2 form = new TextInputDialog2();
			StateHolder046.Invoke(form, Translate(ResourceStrings.GetString(150677), EmbeddedPayload.ReadInt32(67784) != 0));
			Holder110.Invoke(form, SingletonHolder1404.Call(Translate(ResourceStrings.GetString(151310), EmbeddedPayload.ReadInt32(67788) != 0), ResourceStrings.GetString(151333), KeyWrapper.GetText(CurrentBuildingReader.Invoke(Model).Units)));
			SingletonHolder0362.Invoke(form, EmbeddedPayload.ReadInt32(67792) != 0);
			DoubleValueSetter.Invoke(form, EmbeddedPayload.ReadDouble(67796));
			InstanceHolder089.Invoke(form, SingletonHolder1404.Call(Translate(ResourceStrings.GetString(151310), EmbeddedPayload.ReadInt32(67804) != 0), ResourceStrings.GetString(151336), KeyWrapper.GetText(CurrentBuildingReader.Invoke(Model).Units)));
			InstanceHolder0562.Invoke(form, EmbeddedPayload.ReadInt32(67808) != 0);
			SingletonHolder0832.Invoke(form, EmbeddedPayload.ReadDouble(67812));
			TextInputDialog2 dialog = form;
			try
			{
				if ((int)SingletonHolder0452.Invoke(dialog) == EmbeddedPayload.ReadInt32(67820))
				{
					double offsetX = TextLabel2ValueGetter.Invoke(dialog);
					double offsetY = TextValue2Getter.Invoke(dialog);
					ChangeHandler view = ActiveView;
					if ((object)view != null)
					{
						string state = node.GetState();
						// A true result means the view moved the node; only then is it refreshed
						// and recorded.
						if (view.DropBeside(node, StaticSelfHolder111.Call(ref location), SingletonHolder0637.Call(ref location), offsetX, offsetY))
						{
							Localizer model = Model;
							TreeList tree = treeList2;
							int firstFlag = EmbeddedPayload.ReadInt32(67824);
							List<PageItem> nodes = InstanceHolder0603.Call();
							SingletonHolder0556.Invoke(nodes, node);
							model.RefreshNodes(tree, firstFlag != 0, nodes, EmbeddedPayload.ReadInt32(67828) != 0, EmbeddedPayload.ReadInt32(67832) != 0, EmbeddedPayload.ReadInt32(67836) != 0);
							History.Push(new MoveNodeCommand(state, node));
						}
					}
				}
			}
			finally
			{
				if ((object)dialog != null)
				{
					SingletonHolder0096.Invoke(dialog);
				}
			}
		}
	}
}
