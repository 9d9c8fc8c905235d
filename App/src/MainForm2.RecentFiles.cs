using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Newtonsoft.Json;
using System.Linq;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.Spreadsheet;
using DevExpress.Office.Services;
using DevExpress.Office.Utils;

namespace App
{
	public sealed partial class MainForm2 : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		private List<DevExpress.Utils.Menu.DXMenuItem> BuildRecentMenuItems()
		{
			List<DXMenuItem> items = InstanceHolder1222.Create();

			SingletonHolder1373.Add(items, SingletonHolder1408.Create(Localize(ResourceStrings.GetString(81982),
											EmbeddedPayload.ReadInt32(43884) != 0),
											new EventHandler(ResetPageGroups),
											SingletonHolder1015.Create(),
											(DXMenuItemPriority)EmbeddedPayload.ReadInt32(43888)));

			SingletonHolder1373.Add(items, SingletonHolder1408.Create(Localize(ResourceStrings.GetString(82017),
															EmbeddedPayload.ReadInt32(43892) != 0),
															new EventHandler(ResetPageView),
															CopyMenuImageProvider.Create(),
															(DXMenuItemPriority)EmbeddedPayload.ReadInt32(43896)));
			List<DXMenuItem> viewModeList = items;
			DXMenuItem viewModeItem = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(82078),
															EmbeddedPayload.ReadInt32(43900) != 0),
															new EventHandler(SetViewModeA),
															SingletonHolder0676.Create(),
															(DXMenuItemPriority)EmbeddedPayload.ReadInt32(43904));

			InstanceHolder0096.SetBeginGroup(viewModeItem, EmbeddedPayload.ReadInt32(43908) != 0);

			SingletonHolder1373.Add(viewModeList, viewModeItem);

			SingletonHolder1373.Add(items, SingletonHolder1408.Create(Localize(ResourceStrings.GetString(82113),
															EmbeddedPayload.ReadInt32(43912) != 0),
															new EventHandler(SetViewModeB),
															ViewModeImageProvider.Create(),
															(DXMenuItemPriority)EmbeddedPayload.ReadInt32(43916)));

			SingletonHolder1373.Add(items, SingletonHolder1408.Create(Localize(ResourceStrings.GetString(82148),
															EmbeddedPayload.ReadInt32(43920) != 0),
															new EventHandler(OnSettingsChanged),
															Holder64.Create(),
															(DXMenuItemPriority)EmbeddedPayload.ReadInt32(43924)));

			List<DXMenuItem> refreshList = items;
			DXMenuItem refreshItem = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(82199),
															EmbeddedPayload.ReadInt32(43928) != 0),
															new EventHandler(OnRefreshClick),
															SingletonHolder0946.Create(),
															(DXMenuItemPriority)EmbeddedPayload.ReadInt32(43932));

			InstanceHolder0096.SetBeginGroup(refreshItem, EmbeddedPayload.ReadInt32(43936) != 0);
			SingletonHolder1373.Add(refreshList, refreshItem);
			List<DXMenuItem> exportList = items;
			DXMenuItem exportItem = SingletonHolder1408.Create(Localize(ResourceStrings.GetString(82224),
															EmbeddedPayload.ReadInt32(43940) != 0),
															new EventHandler(OnExportClick),
															ItemDescriptionFactory.Create(),
															(DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(43944));

			if (Presenter.Entries.Count((EntryRoot entry) => entry.Code == "LZX")
				> EmbeddedPayload.ReadInt32(43948))
			{
				SingletonHolder494.Insert(exportList, InstanceHolder1292.Count2(exportList) - EmbeddedPayload.ReadInt32(43952), exportItem);
			}

			DXMenuItem resetItem = SingletonHolder1408.Create(ResourceStrings.GetString(81676),
															new EventHandler(OnResetClick),
															ItemDefaultsFactory.Create(),
															(DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(43956));

			StaticSelfHolder120.SetState(resetItem, EmbeddedPayload.ReadInt32(43960) != 0);

			DXMenuItem resetEntry = resetItem;
			DXMenuItem saveItem = SingletonHolder1408.Create(ResourceStrings.GetString(81753),
															new EventHandler(OnSaveClick),
															ItemDefaultsFactory.Create(),
															(DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(43964));

			StaticSelfHolder120.SetState(saveItem, EmbeddedPayload.ReadInt32(43968) != 0);

			DXMenuItem saveEntry = saveItem;
			DXMenuItem closeItem = SingletonHolder1408.Create(ResourceStrings.GetString(81844),
																	new EventHandler(OnCloseClick),
																	ItemDefaultsFactory.Create(),
																	(DevExpress.Utils.Menu.DXMenuItemPriority)EmbeddedPayload.ReadInt32(43972));

			StaticSelfHolder120.SetState(closeItem, EmbeddedPayload.ReadInt32(43976) != 0);

			DXMenuItem closeEntry = closeItem;

			DXSubMenuItem fileSubMenu = SingletonHolder1364.Create(ResourceStrings.GetString(81945));

			InstanceHolder0096.SetBeginGroup(fileSubMenu, EmbeddedPayload.ReadInt32(43980) != 0);

			int resetIndex = Holder33.Add(SubMenuItems.GetItems(fileSubMenu), resetItem);
			int saveIndex = Holder33.Add(SubMenuItems.GetItems(fileSubMenu), saveItem);
			Holder33.Add(SubMenuItems.GetItems(fileSubMenu), closeItem);

			SingletonHolder1373.Add(exportList, fileSubMenu);

			return exportList;
		}



		private void BrowseForFile()
		{
			var openFileDialog = Holder09.Create();
			StaticSelfHolder010.SetTitle(openFileDialog, Localize(ResourceStrings.GetString(82261),
																			EmbeddedPayload.ReadInt32(43984) != 0));

			SingletonHolder0895.SetFlag(openFileDialog, EmbeddedPayload.ReadInt32(43988) != 0);
			SingletonHolder113.SetFlag(openFileDialog, EmbeddedPayload.ReadInt32(43992) != 0);
			SingletonHolder0165.SetFilter(openFileDialog, SingletonHolder0885.Create(Localize(ResourceStrings.GetString(54808),
															EmbeddedPayload.ReadInt32(43996) != 0), ResourceStrings.GetString(82290)));

			StateHolder134.SetInitialDirectory(openFileDialog, StringCache.Get(ResourceStrings.GetString(82377)));

			using (var dialog = openFileDialog)
			{
				if ((int)Marker049.ShowDialog(dialog, this) == EmbeddedPayload.ReadInt32(44000))
				{
					string filePath = InstanceHolder0794.GetFileName(dialog);
					ExportRecord(filePath);
				}
			}
		}



		private void ReviewAndOpenFiles()
		{
			var messageEntities = SingletonHolder101.Create();
			try
			{
				using (var lockObj = new SplashScreenController())
				{
					bool bLock = lockObj.TryInitializeSplash();
					lockObj.SendLogMessage(SingletonHolder0885.Create(Localize(ResourceStrings.GetString(82388), EmbeddedPayload.ReadInt32(44004) != 0),
						ResourceStrings.GetString(82425)));
					string pdfSavePath = ResourceStrings.GetString(82434);

					List<string> fileNamesList = SingletonHolder050.Create();
					int byteLength = EmbeddedPayload.ReadInt32(44008);
					StaticSelfHolder005.Add(fileNamesList, IntegerText.Create(ref byteLength));
					StaticSelfHolder005.Add(fileNamesList, InstanceHolder0846.Create());
					var csvList = AppConstants.Request(pdfSavePath, fileNamesList);
					if (DuneRack.Count(csvList) > EmbeddedPayload.ReadInt32(44012))
					{
						if (!SingletonHolder059.IsEmpty(InstanceHolder139.GetAt(csvList, EmbeddedPayload.ReadInt32(44016))))
						{
							messageEntities = PackageEntry.DeserializeList(InstanceHolder139.GetAt(csvList, EmbeddedPayload.ReadInt32(44020)));
						}
					}
				}
			}
			catch (Exception ex)
			{
				InstanceHolder1263.Show(ExceptionFormatter.Format(ex), Localize(ResourceStrings.GetString(11541), EmbeddedPayload.ReadInt32(44024) != 0),
							(MessageBoxButtons)EmbeddedPayload.ReadInt32(44028), (MessageBoxIcon)EmbeddedPayload.ReadInt32(44032));
				return;
			}

			if (SingletonHolder0595.Count(messageEntities) == 0)
			{
				InstanceHolder1263.Show(Localize(ResourceStrings.GetString(82463), EmbeddedPayload.ReadInt32(44036) != 0),
							Localize(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(44040) != 0),
							(MessageBoxButtons)EmbeddedPayload.ReadInt32(44044), (MessageBoxIcon)EmbeddedPayload.ReadInt32(44048));

				return;
			}
			var selectWin = new TreeSelectDialog();
			StateHolder046.SetText(selectWin, Localize(ResourceStrings.GetString(82506), EmbeddedPayload.ReadInt32(44052) != 0));
			SingletonHolder0462.SetCaption(selectWin, Localize(ResourceStrings.GetString(54375), EmbeddedPayload.ReadInt32(44056) != 0));

			SingletonHolder0622.SetDataSource(selectWin, messageEntities);
			using (var result = selectWin)
			{
				if ((int)SingletonHolder1114.ShowDialog(result, this) == EmbeddedPayload.ReadInt32(44060))
				{
					using (IEnumerator<PackageEntry> entries = EnumeratorOf.GetEnumerator(SingletonHolder743.GetSelectedItems(result).Cast<PackageEntry>()))
					{
						while (SingletonHolder11810.MoveNext(entries))
						{
							PackageEntry lMessageEntity = InstanceHolder0104.GetCurrent(entries);
							string csvFile = lMessageEntity.Link;
							string xlsFile = SingletonHolder282.Combine(Presenter.WorkingDirectory, ResourceStrings.GetString(82561),
								lMessageEntity.DownloadFilename);
							if (ShellHelper.DownloadFile(csvFile, xlsFile,
								InstanceHolder1312.Format(Localize(ResourceStrings.GetString(82570), EmbeddedPayload.ReadInt32(44064) != 0), lMessageEntity.DownloadFilename),
								EmbeddedPayload.ReadInt32(44068) != 0, null))
							{
								try
								{
									ExportRecord(xlsFile);
								}
								finally
								{
									Localizer.DeleteFile(xlsFile);
								}
							}
						}
					}
				}
			}
		}
	}
}
