/*
 * Handles the confirm click of a form whose button edits are paired with check edits. A row whose
 * check is clear and whose edit text SingletonHolder059 flags stops the click with a message
 * naming that row's label. Otherwise each edit's text goes through a DisplayNameMapper built for
 * RptDxItemContext and is stored on the item returned by InstanceHolder1154, and an optional path
 * is blanked when its paired check is set. ValidateForm then reads the stored values back under
 * localized captions and checks them with ResolveReferenceChains. The dialog result is set only
 * after both steps pass.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace App
{
    public sealed partial class ButtonsForm : XtraForm
    {
        private void OnConfirmClicked(object sender, EventArgs e)
		{
			// The list from ItemRowSource is extended with five label, edit and check rows; the
			// same edit-to-check pairs decide below which paths are stored as empty.
			List<ValueTuple<LabelControl, ButtonEdit, CheckEdit>> rows = ItemRowSource.Invoke();
			InstanceHolder25.Call(rows, new ValueTuple<LabelControl, ButtonEdit, CheckEdit>(this.connectionLabel, this.folderEdit, this.autoStartCheck));
			InstanceHolder25.Call(rows, new ValueTuple<LabelControl, ButtonEdit, CheckEdit>(this.backupPathLabel, this.exportNameEdit, this.compressCheck));
			InstanceHolder25.Call(rows, new ValueTuple<LabelControl, ButtonEdit, CheckEdit>(this.backupLabel, this.exportDirEdit, this.backupCheck));
			InstanceHolder25.Call(rows, new ValueTuple<LabelControl, ButtonEdit, CheckEdit>(this.logLabel, this.backupPathEdit, this.logCheck));
			InstanceHolder25.Call(rows, new ValueTuple<LabelControl, ButtonEdit, CheckEdit>(this.sortLabel, this.lastPathEdit, this.sortCheck));
			DisplayNameMapper mapper;
			// The enumerator is walked by hand, and the finally block disposes it even when the
			// loop returns early from inside.
			List<ValueTuple<LabelControl, ButtonEdit, CheckEdit>>.Enumerator enumerator = SingletonHolder0236.Call(rows);
			try
			{
				while (RowEnumeratorMover.Invoke(ref enumerator))
				{
					ValueTuple<LabelControl, ButtonEdit, CheckEdit> row = InstanceHolder0874.Invoke(ref enumerator);
					// A set check exempts its row. For example, with sortCheck checked,
					// lastPathEdit is not inspected, whatever it holds.
					if (!CheckEditReader.Call(row.Item3) && SingletonHolder059.Invoke(ControlTextReader.Call(row.Item2)))
					{
						// The message is built from a localized resource format plus the offending
						// row's label text. Only the first flagged row is reported, because the
						// handler returns right after.
						DialogResult result = InstanceHolder1263.Show(InstanceHolder1312.Invoke(Localize(ResourceStrings.GetString(155920)), ControlTextReader.Call(row.Item1)), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(74308), (MessageBoxIcon)EmbeddedPayload.ReadInt32(74312));
						return;
					}
				}
			}
			finally
			{
				enumerator.Dispose();
			}
			// One mapper, tied to the RptDxItemContext type handle, is used for every text field
			// and is later handed to ValidateForm.
			mapper = new DisplayNameMapper(SingletonHolder145.Invoke(typeof(DimensionX.Entity.Report.RptDxItemContext).TypeHandle));
			// Every text property is stored in the form produced by ToDisplayCriteria, not as the
			// raw control text.
			InstanceHolder1154.Invoke(this).PageNumber = mapper.ToDisplayCriteria(ControlTextReader.Call(this.pageNumberEdit));
			InstanceHolder1154.Invoke(this).Title = mapper.ToDisplayCriteria(ControlTextReader.Call(this.titleEdit));
			InstanceHolder1154.Invoke(this).Keywords = mapper.ToDisplayCriteria(ControlTextReader.Call(this.keywordsEdit));
			InstanceHolder1154.Invoke(this).Port = mapper.ToDisplayCriteria(ControlTextReader.Call(this.portEdit));
			InstanceHolder1154.Invoke(this).Author = mapper.ToDisplayCriteria(ControlTextReader.Call(this.authorEdit));
			InstanceHolder1154.Invoke(this).Date = mapper.ToDisplayCriteria(ControlTextReader.Call(this.dateEdit));
			InstanceHolder1154.Invoke(this).Header = mapper.ToDisplayCriteria(ControlTextReader.Call(this.headerEdit));
			InstanceHolder1154.Invoke(this).Footer = mapper.ToDisplayCriteria(ControlTextReader.Call(this.footerEdit));
			InstanceHolder1154.Invoke(this).FileType = mapper.ToDisplayCriteria(ControlTextReader.Call(this.fileTypeEdit));
			InstanceHolder1154.Invoke(this).DbPath = mapper.ToDisplayCriteria(ControlTextReader.Call(this.dbPathEdit));
			InstanceHolder1154.Invoke(this).AutoStart = CheckEditReader.Call(this.autoStartCheck);
			InstanceHolder1154.Invoke(this).Compress = CheckEditReader.Call(this.compressCheck);
			InstanceHolder1154.Invoke(this).Backup = CheckEditReader.Call(this.backupCheck);
			InstanceHolder1154.Invoke(this).Log = CheckEditReader.Call(this.logCheck);
			InstanceHolder1154.Invoke(this).Sort = CheckEditReader.Call(this.sortCheck);
			NodeItem item = InstanceHolder1154.Invoke(this);
			string folder;
			// Folder follows the auto-start check. When it is set, Folder becomes empty and
			// folderEdit is ignored; when it is clear, the mapped folderEdit text is kept.
			if (InstanceHolder1154.Invoke(this).AutoStart)
			{
				folder = string.Empty;
			}
			else
			{
				folder = mapper.ToDisplayCriteria(ControlTextReader.Call(this.folderEdit));
			}
			item.Folder = folder;
			// The same rule holds for the other four paths. For example, with Compress true,
			// ExportName is stored as empty even if exportNameEdit has text.
			InstanceHolder1154.Invoke(this).ExportName = ((!InstanceHolder1154.Invoke(this).Compress) ? mapper.ToDisplayCriteria(ControlTextReader.Call(this.exportNameEdit)) : string.Empty);
			InstanceHolder1154.Invoke(this).ExportDir = ((!InstanceHolder1154.Invoke(this).Backup) ? mapper.ToDisplayCriteria(ControlTextReader.Call(this.exportDirEdit)) : string.Empty);
			InstanceHolder1154.Invoke(this).BackupPath = ((!InstanceHolder1154.Invoke(this).Log) ? mapper.ToDisplayCriteria(ControlTextReader.Call(this.backupPathEdit)) : string.Empty);
			InstanceHolder1154.Invoke(this).LastPath = ((!InstanceHolder1154.Invoke(this).Sort) ? mapper.ToDisplayCriteria(ControlTextReader.Call(this.lastPathEdit)) : string.Empty);
			// All values must be written before this call, because ValidateForm reads them back
			// from the item rather than from the controls.
			if (!this.ValidateForm(mapper))
			{
				return;
			}
			// The dialog result is set only on this path; both early returns leave it untouched.
			DialogResultBinder.Invoke(this, (DialogResult)EmbeddedPayload.ReadInt32(74316));
		}

		/// <summary>
		/// Gathers the stored item values under localized captions and passes them to
		/// ResolveReferenceChains. If any chains come back, it lists them in a message before
		/// returning the payload-derived outcome.
		/// </summary>
		private bool ValidateForm(DisplayNameMapper localizer)
		{
			// The holder captures the mapper so that its FormatReference method can use it when
			// Select formats each chain.
			ButtonsForm.ItemHolder holder = new ButtonsForm.ItemHolder();
			holder.localizer = localizer;
			// Keys are localized captions, so the chains and the message refer to fields by the
			// caption the user sees.
			Dictionary<string, string> values = SingletonHolder174.Invoke();
			SingletonHolder0755.Call(values, Localize(ResourceStrings.GetString(117459)), InstanceHolder1154.Invoke(this).PageNumber);
			SingletonHolder0755.Call(values, Localize(ResourceStrings.GetString(117250)), InstanceHolder1154.Invoke(this).Title);
			SingletonHolder0755.Call(values, Localize(ResourceStrings.GetString(117271)), InstanceHolder1154.Invoke(this).Keywords);
			SingletonHolder0755.Call(values, Localize(ResourceStrings.GetString(117294)), InstanceHolder1154.Invoke(this).Port);
			SingletonHolder0755.Call(values, Localize(ResourceStrings.GetString(117313)), InstanceHolder1154.Invoke(this).Author);
			SingletonHolder0755.Call(values, Localize(ResourceStrings.GetString(117340)), InstanceHolder1154.Invoke(this).Date);
			SingletonHolder0755.Call(values, Localize(ResourceStrings.GetString(117363)), InstanceHolder1154.Invoke(this).Header);
			SingletonHolder0755.Call(values, Localize(ResourceStrings.GetString(117386)), InstanceHolder1154.Invoke(this).Footer);
			SingletonHolder0755.Call(values, Localize(ResourceStrings.GetString(117409)), InstanceHolder1154.Invoke(this).FileType);
			SingletonHolder0755.Call(values, Localize(ResourceStrings.GetString(117434)), InstanceHolder1154.Invoke(this).DbPath);
			SingletonHolder0755.Call(values, Localize(ResourceStrings.GetString(13217)), InstanceHolder1154.Invoke(this).Folder);
			SingletonHolder0755.Call(values, Localize(ResourceStrings.GetString(9897)), InstanceHolder1154.Invoke(this).ExportName);
			SingletonHolder0755.Call(values, Localize(ResourceStrings.GetString(9886)), InstanceHolder1154.Invoke(this).ExportDir);
			SingletonHolder0755.Call(values, Localize(ResourceStrings.GetString(47267)), InstanceHolder1154.Invoke(this).BackupPath);
			SingletonHolder0755.Call(values, Localize(ResourceStrings.GetString(47280)), InstanceHolder1154.Invoke(this).LastPath);
			List<ValueTuple<string, string, List<string>>> chains = this.ResolveReferenceChains(values);
			// An empty chain list is the passing case, and no message is shown.
			if (InstanceHolder1076.Call(chains) == 0)
			{
				return EmbeddedPayload.ReadInt32(74320) != 0;
			}
			// Each chain is turned into text by holder.FormatReference, and the results are joined
			// by MessageFormatter into one message under a localized heading.
			DialogResult result = InstanceHolder1263.Show(TextFormatter.Invoke(Localize(ResourceStrings.GetString(155973)), ResourceStrings.GetString(156022), MessageFormatter.Invoke(ResourceStrings.GetString(6999), Enumerable.Select(chains, new Func<ValueTuple<string, string, List<string>>, string>(holder.FormatReference)))), Localize(ResourceStrings.GetString(11312)), (MessageBoxButtons)EmbeddedPayload.ReadInt32(74324), (MessageBoxIcon)EmbeddedPayload.ReadInt32(74328));
			return EmbeddedPayload.ReadInt32(74332) != 0;
		}
	}
}
