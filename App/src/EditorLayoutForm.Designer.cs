using System;
using System.Linq;
using DevExpress.XtraEditors;

namespace App
{
	public sealed partial class EditorLayoutForm : XtraForm
	{
		private void ApplyCommand(EntryCode code, bool conditional)
		{
			ComboLookupForm lookupForm;
			ValueInputForm inputForm;
			string itemsText;
			char[] separators;
			string text;
			switch (code)
			{
			case EntryCode.Ebs_so:
				if (conditional && !SingletonHolder059.Call(currentPage.EbsSo))
				{
					break;
				}
				lookupForm = new ComboLookupForm();
				StateHolder046.Invoke(lookupForm, GetResourceText(ResourceStrings.GetString(55230)));
				SingletonHolder1319.Invoke(lookupForm, GetResourceText(ResourceStrings.GetString(9525)));
				NameBinder.Invoke(lookupForm, currentPage.EbsSo);
				itemsText = GetResourceText(ResourceStrings.GetString(55255));
				separators = new char[EmbeddedPayload.ReadInt32(24684)];
				separators[EmbeddedPayload.ReadInt32(24688)] = (char)EmbeddedPayload.ReadInt32(24692);
				SingletonHolder1025.Invoke(lookupForm, SingletonHolder1137.Invoke(itemsText, separators).ToList());
				Holder097.Invoke(lookupForm, EmbeddedPayload.ReadInt32(24696) != 0);
				try
				{
					if ((int)SingletonHolder0452.Invoke(lookupForm) == EmbeddedPayload.ReadInt32(24700))
					{
						text = ObjectToText.Invoke(lookupForm) == null ? string.Empty : SingletonHolder922.Invoke(InstanceHolder1045.Invoke(ObjectToText.Invoke(lookupForm)));
						if (!InstanceHolder0356.Invoke(currentPage.EbsSo, text, (StringComparison)EmbeddedPayload.ReadInt32(24704)))
						{
							currentPage.EbsSo = text;
						}
					}
				}
				finally
				{
					if (lookupForm != null)
					{
						SingletonHolder0096.Invoke(lookupForm);
					}
				}
				break;
			case EntryCode.Im_so:
				if (conditional && !SingletonHolder059.Call(currentPage.ImSo))
				{
					break;
				}
				lookupForm = new ComboLookupForm();
				StateHolder046.Invoke(lookupForm, GetResourceText(ResourceStrings.GetString(55294)));
				SingletonHolder1319.Invoke(lookupForm, GetResourceText(ResourceStrings.GetString(9525)));
				NameBinder.Invoke(lookupForm, currentPage.ImSo);
				itemsText = GetResourceText(ResourceStrings.GetString(55315));
				separators = new char[EmbeddedPayload.ReadInt32(24708)];
				separators[EmbeddedPayload.ReadInt32(24712)] = (char)EmbeddedPayload.ReadInt32(24716);
				SingletonHolder1025.Invoke(lookupForm, SingletonHolder1137.Invoke(itemsText, separators).ToList());
				Holder097.Invoke(lookupForm, EmbeddedPayload.ReadInt32(24720) != 0);
				try
				{
					if ((int)SingletonHolder0452.Invoke(lookupForm) == EmbeddedPayload.ReadInt32(24724))
					{
						text = ObjectToText.Invoke(lookupForm) == null ? string.Empty : SingletonHolder922.Invoke(InstanceHolder1045.Invoke(ObjectToText.Invoke(lookupForm)));
						if (!InstanceHolder0356.Invoke(currentPage.ImSo, text, (StringComparison)EmbeddedPayload.ReadInt32(24728)))
						{
							currentPage.ImSo = text;
						}
					}
				}
				finally
				{
					if (lookupForm != null)
					{
						SingletonHolder0096.Invoke(lookupForm);
					}
				}
				break;
			case EntryCode.Ebs_o:
				if (conditional && !SingletonHolder059.Call(currentPage.EbsCode) && !SingletonHolder059.Call(currentPage.EbsText))
				{
					break;
				}
				inputForm = new ValueInputForm();
				StateHolder046.Invoke(inputForm, GetResourceText(ResourceStrings.GetString(55350)));
				CaptionHolder.Invoke(inputForm, GetResourceText(ResourceStrings.GetString(55375)));
				InstanceHolder04.Invoke(inputForm, currentPage.EbsCode);
				SingletonHolder1155.Invoke(inputForm, GetResourceText(ResourceStrings.GetString(9525)));
				InstanceHolder077.Invoke(inputForm, currentPage.EbsText);
				itemsText = GetResourceText(ResourceStrings.GetString(55396));
				separators = new char[EmbeddedPayload.ReadInt32(24732)];
				separators[EmbeddedPayload.ReadInt32(24736)] = (char)EmbeddedPayload.ReadInt32(24740);
				ItemsHolder.Invoke(inputForm, SingletonHolder1137.Invoke(itemsText, separators).ToList());
				AmberSpool.Invoke(inputForm, EmbeddedPayload.ReadInt32(24744) != 0);
				try
				{
					if ((int)SingletonHolder0452.Invoke(inputForm) == EmbeddedPayload.ReadInt32(24748))
					{
						currentPage.EbsCode = InstanceHolder1045.Invoke(SingletonHolder463.Invoke(inputForm));
						currentPage.EbsText = SingletonHolder202.Invoke(inputForm) == null ? string.Empty : SingletonHolder922.Invoke(InstanceHolder1045.Invoke(SingletonHolder202.Invoke(inputForm)));
					}
				}
				finally
				{
					if (inputForm != null)
					{
						SingletonHolder0096.Invoke(inputForm);
					}
				}
				break;
			case EntryCode.Im_o:
				if (conditional && !SingletonHolder059.Call(currentPage.ImCode) && !SingletonHolder059.Call(currentPage.ImText))
				{
					break;
				}
				inputForm = new ValueInputForm();
				StateHolder046.Invoke(inputForm, GetResourceText(ResourceStrings.GetString(55431)));
				CaptionHolder.Invoke(inputForm, GetResourceText(ResourceStrings.GetString(55375)));
				InstanceHolder04.Invoke(inputForm, currentPage.ImCode);
				SingletonHolder1155.Invoke(inputForm, GetResourceText(ResourceStrings.GetString(9525)));
				InstanceHolder077.Invoke(inputForm, currentPage.ImText);
				itemsText = GetResourceText(ResourceStrings.GetString(55396));
				separators = new char[EmbeddedPayload.ReadInt32(24752)];
				separators[EmbeddedPayload.ReadInt32(24756)] = (char)EmbeddedPayload.ReadInt32(24760);
				ItemsHolder.Invoke(inputForm, SingletonHolder1137.Invoke(itemsText, separators).ToList());
				AmberSpool.Invoke(inputForm, EmbeddedPayload.ReadInt32(24764) != 0);
				try
				{
					if ((int)SingletonHolder0452.Invoke(inputForm) == EmbeddedPayload.ReadInt32(24768))
					{
						currentPage.ImCode = InstanceHolder1045.Invoke(SingletonHolder463.Invoke(inputForm));
						currentPage.ImText = SingletonHolder202.Invoke(inputForm) == null ? string.Empty : SingletonHolder922.Invoke(InstanceHolder1045.Invoke(SingletonHolder202.Invoke(inputForm)));
					}
				}
				finally
				{
					if (inputForm != null)
					{
						SingletonHolder0096.Invoke(inputForm);
					}
				}
				break;
			case EntryCode.L:
				if (conditional && !SingletonHolder059.Call(currentPage.LCode) && !SingletonHolder059.Call(currentPage.LText))
				{
					break;
				}
				inputForm = new ValueInputForm();
				StateHolder046.Invoke(inputForm, GetResourceText(ResourceStrings.GetString(55458)));
				CaptionHolder.Invoke(inputForm, GetResourceText(ResourceStrings.GetString(55375)));
				InstanceHolder04.Invoke(inputForm, currentPage.LCode);
				SingletonHolder1155.Invoke(inputForm, GetResourceText(ResourceStrings.GetString(9525)));
				InstanceHolder077.Invoke(inputForm, currentPage.LText);
				itemsText = GetResourceText(ResourceStrings.GetString(55396));
				separators = new char[EmbeddedPayload.ReadInt32(24772)];
				separators[EmbeddedPayload.ReadInt32(24776)] = (char)EmbeddedPayload.ReadInt32(24780);
				ItemsHolder.Invoke(inputForm, SingletonHolder1137.Invoke(itemsText, separators).ToList());
				AmberSpool.Invoke(inputForm, EmbeddedPayload.ReadInt32(24784) != 0);
				try
				{
					if ((int)SingletonHolder0452.Invoke(inputForm) == EmbeddedPayload.ReadInt32(24788))
					{
						currentPage.LCode = InstanceHolder1045.Invoke(SingletonHolder463.Invoke(inputForm));
						currentPage.LText = SingletonHolder202.Invoke(inputForm) == null ? string.Empty : SingletonHolder922.Invoke(InstanceHolder1045.Invoke(SingletonHolder202.Invoke(inputForm)));
					}
				}
				finally
				{
					if (inputForm != null)
					{
						SingletonHolder0096.Invoke(inputForm);
					}
				}
				break;
			default:
				break;
			}
		}

		private void OnOpenClicked(object sender, EventArgs e)
		{
			ButtonsForm buttonsForm = new ButtonsForm();
			try
			{
				SingletonHolder0976.Invoke(buttonsForm, Holder73.Call(this).CopyNode(EmbeddedPayload.ReadInt32(24792) != 0));
				InstanceHolder1154.Invoke(buttonsForm).SetCurrentPage(currentPage);
				InstanceHolder1154.Invoke(buttonsForm).CopyFrom(entryList);
				if ((int)SingletonHolder0452.Invoke(buttonsForm) == EmbeddedPayload.ReadInt32(24796))
				{
					entryList.CopyFrom(InstanceHolder1154.Invoke(buttonsForm));
				}
			}
			finally
			{
				if (buttonsForm != null)
				{
					SingletonHolder0096.Invoke(buttonsForm);
				}
			}
		}
	}
}
