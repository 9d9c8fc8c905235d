/*
 * Handles the records listed in pageTree: adding, inserting copies, importing from a file,
 * renaming, deleting and editing properties. Each action shows a modal dialog or message box and
 * compares its result with an integer read from EmbeddedPayload; only on a match does it pass the
 * result to Presenter to add, update or remove a node in pageTree. AddRecord, EditRecord,
 * InsertRecord and BrowseFile first call ValidateLicense and return quietly when it fails, while
 * EditItem, ConfirmDelete and ShowSummary do not. EditRecord also writes an export of bookmarkTree
 * into the spreadsheet held by clipboardState and then hands ExportAllSheets to a new thread.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Linq;
namespace App;

public sealed partial class MainForm2 : RibbonForm
{
	/// <summary>
	/// Passes the record to ShowPreview on the MainRibbonForm that RibbonHostHelper returns for
	/// this form.
	/// </summary>
	private void ForwardItem(RecordItem record)
	{
		((object)RibbonHostHelper.Invoke(this) as MainRibbonForm).ShowPreview(record);
	}

	/// <summary>
	/// Opens a DocumentPropertiesForm on a new, empty RecordItem and, if it is accepted, adds the
	/// record the form returns to pageTree.
	/// </summary>
	private void AddRecord()
	{
		if (!ValidateLicense())
		{
			return;
		}
		DocumentPropertiesForm propertiesForm = new DocumentPropertiesForm();
		SingletonHolder364.Invoke(propertiesForm, EmbeddedPayload.ReadInt32(41996) != 0);
		InstanceHolder0916.Invoke(propertiesForm, new RecordItem());
		// The form's record is read inside the using block, before the form is disposed.
		using (DocumentPropertiesForm shownForm = propertiesForm)
		{
			if ((int)SingletonHolder1114.Invoke(shownForm, this) == EmbeddedPayload.ReadInt32(42000))
			{
				Presenter.AddNode(pageTree, SingletonHolder154.Invoke(shownForm));
			}
		}
	}

	/// <summary>
	/// Asks for a name for a new RecordItem built from stored values and adds it to pageTree, then
	/// pastes an export into the spreadsheet and starts the sheet export on another thread.
	/// </summary>
	private void EditRecord()
	{
		// The context holds the state shared by this method, the name validator and the thread
		// started at the end, so it is filled in step by step.
		MainForm2.LookupContext context = new MainForm2.LookupContext();
		context.Owner = this;
		if (!ValidateLicense())
		{
			return;
		}
		// Node wrappers from bookmarkTree are collected before the dialog opens, and the export
		// later uses the Item1 of each one.
		context.SheetRanges = TreeListHelper.CollectNodeWrappers(bookmarkTree);
		context.TargetFile = new RecordItem
		{
			Kind = (FileKind)EmbeddedPayload.ReadInt32(42004),
			Cell = new CellItem
			{
				Binding = (BindingKind)EmbeddedPayload.ReadInt32(42008)
			},
			Level = EmbeddedPayload.ReadInt32(42012),
			Name = Localize(ResourceStrings.GetString(75997), EmbeddedPayload.ReadInt32(42016) != 0),
			Position = EmbeddedPayload.ReadInt32(42020)
		};
		TextInputDialog3 dialog = new TextInputDialog3();
		StateHolder046.Invoke(dialog, Localize(ResourceStrings.GetString(78012), EmbeddedPayload.ReadInt32(42024) != 0));
		SingletonHolder0814.Invoke(dialog, Localize(ResourceStrings.GetString(78075), EmbeddedPayload.ReadInt32(42028) != 0));
		TextIdSetter.Invoke(dialog, context.TargetFile.Name);
		ModalSetter.Invoke(dialog, Localize(ResourceStrings.GetString(52334), EmbeddedPayload.ReadInt32(42032) != 0));
		StaticSelfHolder062.Invoke(dialog, EmbeddedPayload.ReadInt32(42036) != 0);
		// The validator is a method of the context, so it can check names against the ranges
		// collected above.
		dialog.textValidator = context.IsValidSheetName;
		using (TextInputDialog3 shownDialog = dialog)
		{
			// If the dialog is cancelled the method returns here, so no node is added, nothing is
			// pasted and no thread is started.
			if ((int)SingletonHolder1114.Invoke(shownDialog, this) != EmbeddedPayload.ReadInt32(42040))
			{
				return;
			}
			context.TargetFile.Name = SingletonHolder1264.Invoke(shownDialog);
			context.TargetFile.Comment = InstanceHolder0515.Invoke(shownDialog);
			RecordItem added = Presenter.AddNode(pageTree, context.TargetFile);
		}
		context.Document = clipboardState;
		context.SpreadsheetControl = context.Document.Spreadsheet;
		context.CurrentSheet = SingletonHolder1417.Invoke(SingletonHolder0065.Invoke(WorkbookAccessor.Invoke(context.SpreadsheetControl)), EmbeddedPayload.ReadInt32(42044));
		// BuildExport gets the value that InstanceHolder0334 reads from bookmarkTree, plus the
		// Item1 of each range, kept in the order of SheetRanges.
		string item = SheetExportModel.BuildExport(InstanceHolder0334.Invoke(bookmarkTree), (from range in context.SheetRanges
			select range.Item1).ToList());
		context.Document.PasteText(context.SpreadsheetControl, SingletonHolder1273.Invoke(context.CurrentSheet, EmbeddedPayload.ReadInt32(42048), EmbeddedPayload.ReadInt32(42052)), item);
		// The progress callback is assigned before the thread is created.
		context.ProgressCallback = context.ExportSheet;
		// The method returns without waiting for the thread, and the delegate keeps the context
		// alive while ExportAllSheets runs.
		InstanceHolder1176.Invoke(ThreadFactory.Invoke(new ThreadStart(context.ExportAllSheets)));
	}

	/// <summary>
	/// Adds a renamed copy of an existing record; the suggested name is built by
	/// SingletonHolder0885.Create from the record's name and a resource string.
	/// </summary>
	private void InsertRecord(RecordItem record)
	{
		if (!ValidateLicense())
		{
			return;
		}
		TextInputDialog3 dialog = new TextInputDialog3();
		StateHolder046.Invoke(dialog, Localize(ResourceStrings.GetString(75333), EmbeddedPayload.ReadInt32(42056) != 0));
		SingletonHolder0814.Invoke(dialog, Localize(ResourceStrings.GetString(78104), EmbeddedPayload.ReadInt32(42060) != 0));
		TextIdSetter.Invoke(dialog, SingletonHolder0885.Create(record.Name, ResourceStrings.GetString(78135)));
		ModalSetter.Invoke(dialog, Localize(ResourceStrings.GetString(52334), EmbeddedPayload.ReadInt32(42064) != 0));
		StaticSelfHolder062.Invoke(dialog, EmbeddedPayload.ReadInt32(42068) != 0);
		dialog.textValidator = IsKindA;
		using (TextInputDialog3 shownDialog = dialog)
		{
			if ((int)SingletonHolder1114.Invoke(shownDialog, this) == EmbeddedPayload.ReadInt32(42072))
			{
				// A clone is used so the source record stays unchanged; the copy differs only in
				// Name and Comment.
				RecordItem copy = record.Clone();
				copy.Name = SingletonHolder1264.Invoke(shownDialog);
				copy.Comment = InstanceHolder0515.Invoke(shownDialog);
				RecordItem added = Presenter.AddNode(pageTree, copy);
			}
		}
	}

	/// <summary>
	/// Lets the user pick a record file, imports it through LoadFile2, and saves the chosen path
	/// under the same resource key whose cached value was given to the dialog.
	/// </summary>
	private void BrowseFile()
	{
		if (!ValidateLicense())
		{
			return;
		}
		OpenFileDialog openFileDialog = Holder09.Invoke();
		StaticSelfHolder010.Invoke(openFileDialog, Localize(ResourceStrings.GetString(78146), EmbeddedPayload.ReadInt32(42076) != 0));
		SingletonHolder0895.Invoke(openFileDialog, EmbeddedPayload.ReadInt32(42080) != 0);
		SingletonHolder0165.Invoke(openFileDialog, ResourceStrings.GetString(78191));
		StateHolder134.Invoke(openFileDialog, StringCache.Get(ResourceStrings.GetString(78270)));
		OpenFileDialog openFileDialog2 = openFileDialog;
		try
		{
			if ((int)Marker049.Invoke(openFileDialog2, this) == EmbeddedPayload.ReadInt32(42084))
			{
				LoadFile2(InstanceHolder0794.Invoke(openFileDialog2));
				// This runs after LoadFile2 returns, and LoadFile2 catches its own exceptions, so
				// the path is saved even when the import failed.
				StringCache.LoadFile(ResourceStrings.GetString(78270), InstanceHolder0794.Invoke(openFileDialog2));
			}
		}
		finally
		{
			// The finally block releases the dialog whether or not the import throws.
			if (openFileDialog2 != null)
			{
				SingletonHolder0096.Invoke(openFileDialog2);
			}
		}
	}

	/// <summary>
	/// Reads the whole file, deserializes one RecordItem and asks the user to confirm or change its
	/// name before adding it.
	/// </summary>
	private void LoadFile2(string path)
	{
		try
		{
			using (StreamReader streamReader = SingletonHolder543.Invoke(path))
			{
				RecordItem loaded = RecordItem.Deserialize(InstanceHolder0863.Invoke(streamReader));
				TextInputDialog3 dialog = new TextInputDialog3();
				StateHolder046.Invoke(dialog, Localize(ResourceStrings.GetString(60538), EmbeddedPayload.ReadInt32(42088) != 0));
				SingletonHolder0814.Invoke(dialog, Localize(ResourceStrings.GetString(78104), EmbeddedPayload.ReadInt32(42092) != 0));
				TextIdSetter.Invoke(dialog, loaded.Name);
				ModalSetter.Invoke(dialog, Localize(ResourceStrings.GetString(52334), EmbeddedPayload.ReadInt32(42096) != 0));
				StaticSelfHolder062.Invoke(dialog, EmbeddedPayload.ReadInt32(42100) != 0);
				dialog.textValidator = IsKindB;
				using (TextInputDialog3 shownDialog = dialog)
				{
					if ((int)SingletonHolder1114.Invoke(shownDialog, this) == EmbeddedPayload.ReadInt32(42104))
					{
						loaded.Name = SingletonHolder1264.Invoke(shownDialog);
						loaded.Comment = InstanceHolder0515.Invoke(shownDialog);
						RecordItem added = Presenter.AddNode(pageTree, loaded);
					}
				}
			}
		}
		catch (Exception ex)
		{
			// Any exception from opening, reading, deserializing, the dialog or AddNode ends up
			// here. It is logged, shown in a message box with the formatted exception and not
			// rethrown.
			Presenter.LogError(ex, ResourceStrings.GetString(78291));
			DialogResult dialogResult = InstanceHolder1263.Show(TextFormatter.Invoke(Localize(ResourceStrings.GetString(78322), EmbeddedPayload.ReadInt32(42108) != 0), ResourceStrings.GetString(16117), ExceptionFormatter.Invoke(ex)), Localize(ResourceStrings.GetString(11541), EmbeddedPayload.ReadInt32(42112) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(42116), (MessageBoxIcon)EmbeddedPayload.ReadInt32(42120));
		}
	}

	/// <summary>
	/// Renames a record in place through a TextInputForm; there is no license check here.
	/// </summary>
	private void EditItem(RecordItem record)
	{
		TextInputForm inputForm = new TextInputForm();
		StateHolder046.Invoke(inputForm, InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(78359), EmbeddedPayload.ReadInt32(42124) != 0), record.Name));
		DialogFlagSetter.Invoke(inputForm, Localize(ResourceStrings.GetString(78398), EmbeddedPayload.ReadInt32(42128) != 0));
		StaticSelfHolder029.Invoke(inputForm, record.Name);
		TextInputForm shownForm = inputForm;
		try
		{
			if ((int)SingletonHolder1114.Invoke(shownForm, this) == EmbeddedPayload.ReadInt32(42132))
			{
				// The record object itself is changed, not a copy, but only after the form is
				// accepted, and UpdateNode gets four flags read from stored values.
				record.Name = InstanceHolder0242.Invoke(shownForm);
				Presenter.UpdateNode(pageTree, record, EmbeddedPayload.ReadInt32(42136) != 0, EmbeddedPayload.ReadInt32(42140) != 0, EmbeddedPayload.ReadInt32(42144) != 0, EmbeddedPayload.ReadInt32(42148) != 0);
			}
		}
		finally
		{
			if (shownForm != null)
			{
				SingletonHolder0096.Invoke(shownForm);
			}
		}
	}

	/// <summary>
	/// Asks for confirmation with the record's name in the message and removes the node only if the
	/// result matches the stored value.
	/// </summary>
	private void ConfirmDelete(RecordItem record)
	{
		if ((int)InstanceHolder1263.Show(InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(78413), EmbeddedPayload.ReadInt32(42152) != 0), record.Name), Localize(ResourceStrings.GetString(78450), EmbeddedPayload.ReadInt32(42156) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(42160), (MessageBoxIcon)EmbeddedPayload.ReadInt32(42164)) == EmbeddedPayload.ReadInt32(42168))
		{
			Presenter.RemoveNode(pageTree, record);
		}
	}

	private void ShowSummary(RecordItem record)
	{
		DocumentPropertiesForm propertiesForm = new DocumentPropertiesForm();
		SingletonHolder364.Invoke(propertiesForm, EmbeddedPayload.ReadInt32(42172) != 0);
		InstanceHolder0916.Invoke(propertiesForm, record);
		RecordItem original;
		using (DocumentPropertiesForm shownForm = propertiesForm)
		{
			// The snapshot is taken before the form is shown, so GetChanges compares the edited
			// record with its state before the edit.
			original = record.Clone(EmbeddedPayload.ReadInt32(42176) != 0);
			if ((int)SingletonHolder1114.Invoke(shownForm, this) == EmbeddedPayload.ReadInt32(42180))
			{
				bool flag = default(bool);
				bool flag2 = default(bool);
				bool flag3 = default(bool);
				// GetChanges sets three flags by reference and returns whether anything changed;
				// if nothing changed, UpdateNode is not called.
				if (record.GetChanges(original, ref flag, ref flag2, ref flag3))
				{
					// The node is updated with the record the form returns, and the three change
					// flags are passed on in the same order.
					Presenter.UpdateNode(pageTree, SingletonHolder154.Invoke(shownForm), flag, flag2, flag3, EmbeddedPayload.ReadInt32(42184) != 0);
				}
			}
		}
	}
}
