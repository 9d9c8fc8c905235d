/*
 * MainForm2 runs entry commands against a tree: creating, starting a setting, deleting, renaming,
 * editing and saving entries. Most commands show a dialog through SingletonHolder1114 and act only
 * when its int result equals a value read from EmbeddedPayload. Accepted results go to Presenter
 * calls that add, update or delete nodes in treeList. Exceptions raised inside an accepted action
 * are caught and shown with InstanceHolder1263.Show rather than passed on. LoadSetting instead
 * passes its exceptions to Presenter.ReportError.
 */
using System;
using System.Windows.Forms;
namespace App
{
public sealed partial class MainForm2
	{
		/// <summary>
		/// Builds a new EntryRoot for the mode and shows it in a PageEditorForm. Its title is
		/// Presenter.NextTitle for the entry's Kind with a payload number appended.
		/// </summary>
		private void ExecuteAction(PageMode mode)
		{
			var entry = new EntryRoot(mode);
			entry.Title = Presenter.NextTitle(entry.Kind) + EmbeddedPayload.ReadInt32(44304);
			var editor = new PageEditorForm();
			InstanceHolder0872.Invoke(editor, EmbeddedPayload.ReadInt32(44308) != 0);
			SingletonHolder672.Invoke(editor, entry);
			// The using declaration disposes the editor when the method exits, including when the
			// dialog result does not match.
			using var dialog = editor;
			if ((int)SingletonHolder1114.Invoke(dialog, this) == EmbeddedPayload.ReadInt32(44312)) {
				try
				{
					var created = InstanceHolder0114.Invoke(dialog);
					// The created entry's name and description are copied onto its Workbook before
					// the node is added to the tree.
					TitleSetter.Invoke(created.Workbook, created.Name);
					InstanceHolder0633.Invoke(created.Workbook, created.Description);
					// The node is added first and then placed by the mode-specific TryAdd method.
					// When that returns false, the node is deleted again. A PageMode outside the
					// three cases leaves the added node as it is.
					Presenter.AddNode(treeList, created);
					switch (mode)
					{
					case PageMode.Node:
						if (!TryAddNode(created, EmbeddedPayload.ReadInt32(44316) != 0)) {
							Presenter.DeleteNode(treeList, created);
						}
						break;
					case PageMode.Child:
						if (!TryAddChildNode(created, EmbeddedPayload.ReadInt32(44320) != 0)) {
							Presenter.DeleteNode(treeList, created);
						}
						break;
					case PageMode.Sibling:
						if (!TryAddSiblingNode(created, EmbeddedPayload.ReadInt32(44324) != 0)) {
							Presenter.DeleteNode(treeList, created);
						}
						break;
					}
					return;
				}
				catch (Exception ex)
				{
					// An exception from any step, including the TryAdd calls, ends the method
					// after the message box.
					InstanceHolder1263.Show(ExceptionFormatter.Invoke(ex), Localize(ResourceStrings.GetString(82956), EmbeddedPayload.ReadInt32(44328) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(44332), (MessageBoxIcon)EmbeddedPayload.ReadInt32(44336));
					return;
				}
			}
		}

		/// <summary>
		/// FilterCache.IsActiveSetting is taken from FilterCache.Default only while it is null, and
		/// the stored value is reused afterwards. A null setting shows a message and stops.
		/// Otherwise the value derived from the setting goes to ProcessStarter.
		/// </summary>
		private void LoadSetting()
		{
			try
			{
				var setting = SingletonHolder233.Invoke(AppConstants.Settings, FilterCache.IsActiveSetting ??= FilterCache.Default.IsActiveSettingFlag);
				if (setting == null) {
					InstanceHolder1263.Show(Localize(ResourceStrings.GetString(82997), EmbeddedPayload.ReadInt32(44340) != 0), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(44344) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(44348), (MessageBoxIcon)EmbeddedPayload.ReadInt32(44352));
					return;
				}
				ProcessStarter.Invoke(SingletonHolder1246.Invoke(setting));
			}
			catch (Exception ex)
			{
				Presenter.ReportError(ex, ResourceStrings.GetString(83064));
			}
		}

		private void ConfirmDelete(EntryRoot entry)
		{
			// The question text depends on IsGroup. The entry's name is then inserted into it by
			// InstanceHolder1312.
			var question = entry.IsGroup
				? Localize(ResourceStrings.GetString(83166), EmbeddedPayload.ReadInt32(44360) != 0)
				: Localize(ResourceStrings.GetString(83101), EmbeddedPayload.ReadInt32(44356) != 0);
			// The node is deleted only when the message box result equals the payload value.
			if ((int)InstanceHolder1263.Show(InstanceHolder1312.Invoke(question, entry.Name), Localize(ResourceStrings.GetString(81543), EmbeddedPayload.ReadInt32(44364) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(44368), (MessageBoxIcon)EmbeddedPayload.ReadInt32(44372)) == EmbeddedPayload.ReadInt32(44376)) {
				Presenter.DeleteNode(treeList, entry);
			}
		}

		/// <summary>
		/// The text dialog opens with the current name already filled in.
		/// </summary>
		private void EditEntry(EntryRoot entry)
		{
			var inputForm = new TextInputForm();
			StateHolder046.Invoke(inputForm, InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(83277), EmbeddedPayload.ReadInt32(44380) != 0), entry.Name));
			DialogFlagSetter.Invoke(inputForm, Localize(ResourceStrings.GetString(78398), EmbeddedPayload.ReadInt32(44384) != 0));
			StaticSelfHolder029.Invoke(inputForm, entry.Name);
			using var dialog = inputForm;
			if ((int)SingletonHolder1114.Invoke(dialog, this) == EmbeddedPayload.ReadInt32(44388)) {
				// The new name is stored on the entry before UpdateNode, so the tree receives the
				// changed name.
				entry.Name = InstanceHolder0242.Invoke(dialog);
				Presenter.UpdateNode(treeList, entry, EmbeddedPayload.ReadInt32(44392) != 0, EmbeddedPayload.ReadInt32(44396) != 0);
			}
		}

		private void SaveEntry(EntryRoot entry)
		{
			var editor = new PageEditorForm();
			InstanceHolder0872.Invoke(editor, EmbeddedPayload.ReadInt32(44400) != 0);
			SingletonHolder672.Invoke(editor, entry);
			using var dialog = editor;
			var changed = false;
			// The copy is taken before the dialog is shown, so ApplyChanges has the earlier state
			// to compare against.
			var copy = entry.CreateCopy();
			if ((int)SingletonHolder1114.Invoke(dialog, this) == EmbeddedPayload.ReadInt32(44404)) {
				// UpdateNode runs when ApplyChanges returns true or DirtyTracker reports true.
				// ApplyChanges may also set changed through ref, and the dirty flag is ORed into
				// it below.
				if (entry.ApplyChanges(copy, ref changed) || DirtyTracker.Invoke(dialog)) {
					try {
						changed |= DirtyTracker.Invoke(dialog);
						Presenter.UpdateNode(treeList, entry, changed, DirtyTracker.Invoke(dialog));
					}
					catch (Exception ex)
					{
						InstanceHolder1263.Show(ExceptionFormatter.Invoke(ex), Localize(ResourceStrings.GetString(11541), EmbeddedPayload.ReadInt32(44408) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(44412), (MessageBoxIcon)EmbeddedPayload.ReadInt32(44416));
					}
				}
			}
		}

		private void SearchEntries(EntryRoot entry)
		{
			var prompt = new NameRenamePrompt
			{
				Workbook = entry.Workbook
			};
			// When this check passes, a rename dialog with prompt.ConfirmRename as its callback
			// must be accepted and SaveDocument must return true. Otherwise the method returns
			// without showing the options dialog. When the check fails, the options dialog is
			// shown directly.
			if (InstanceHolder1185.Invoke(prompt.Workbook)) {
				var input = new InputDialog2();
				StateHolder046.Invoke(input, InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(82776), EmbeddedPayload.ReadInt32(44420) != 0), entry.Name));
				InstanceHolder0795.Invoke(input, Localize(ResourceStrings.GetString(82825), EmbeddedPayload.ReadInt32(44424) != 0));
				prompt.Dialog = input;
				using (prompt.Dialog)
				{
					InstanceHolder0462.Invoke(prompt.Dialog, new Func<string, bool>(prompt.ConfirmRename));
					if ((int)SingletonHolder1114.Invoke(prompt.Dialog, this) != EmbeddedPayload.ReadInt32(44428) || !prompt.Workbook.SaveDocument(SingletonHolder312.Invoke(prompt.Dialog), EmbeddedPayload.ReadInt32(44432) != 0)) {
						return;
					}
				}
			}
			var optionsForm = new SaveOptionsForm();
			StateHolder046.Invoke(optionsForm, InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(83314), EmbeddedPayload.ReadInt32(44436) != 0), entry.Name));
			HeaderSetter.Invoke(optionsForm, prompt.Workbook);
			RemovePasswordEnabler.Invoke(optionsForm, EmbeddedPayload.ReadInt32(44440) != 0);
			InstanceHolder0533.Invoke(optionsForm, EmbeddedPayload.ReadInt32(44444) != 0);
			StateHolder060.Invoke(optionsForm, EmbeddedPayload.ReadInt32(44448) != 0);
			SingletonHolder0706.Invoke(optionsForm, EmbeddedPayload.ReadInt32(44452) != 0);
			using var dialog = optionsForm;
			// The old access key is kept so it can be compared with the password chosen in the dialog.
			var previousPath = entry.AccessKey;
			if ((int)SingletonHolder1114.Invoke(dialog, this) == EmbeddedPayload.ReadInt32(44456)) {
				try {
					// This call runs before entry.Refresh and before the access key is reassigned.
					SingletonHolder404.Invoke(prompt.Workbook, SingletonHolder061.Invoke());
					entry.Refresh();
					// The access key becomes an empty string when the dialog's flag is not set.
					entry.AccessKey = StateHolder042.Invoke(dialog) ? SingletonHolder012.Invoke(dialog) : string.Empty;
					// The node is updated only when the new key differs from the previous one. An
					// unchanged key leaves the tree untouched.
					if (TextInequality.Invoke(entry.AccessKey, previousPath)) {
						Presenter.UpdateNode(treeList, entry, EmbeddedPayload.ReadInt32(44460) != 0, EmbeddedPayload.ReadInt32(44464) != 0);
					}
					return;
				}
				catch (Exception ex)
				{
					InstanceHolder1263.Show(ExceptionFormatter.Invoke(ex), Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(44468) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(44472), (MessageBoxIcon)EmbeddedPayload.ReadInt32(44476));
					return;
				}
			}
		}
	}
}
