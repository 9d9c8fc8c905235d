/*
 * Provides small handler objects for the main ribbon form. Each one keeps its context in fields,
 * such as the owning form, a pinned item, or a rule list and dialog, so its instance method can
 * act on that context when a menu event or validation callback fires.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace App
{
	public sealed partial class MainRibbonForm : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		private sealed partial class PromptClosure
		{
			/// <summary>
			/// Both owner flags are set before the prompt is built. Every boolean in this file is a
			/// stored integer compared with zero, so any nonzero value means true.
			/// </summary>
			internal void ShowPrompt()
			{
				Owner.isLoaded = EmbeddedPayload.ReadInt32(108500) != 0;
				Owner.isDebugMode = EmbeddedPayload.ReadInt32(108504) != 0;
				// The message combines localized resource text with FilePath. The next argument is
				// built from two resource strings and the result of SingletonHolder061.
				string e = InstanceHolder1312.Call(MainRibbonForm.LocalizeText(ResourceStrings.GetString(235842), EmbeddedPayload.ReadInt32(108508) != 0), FilePath);
				DialogResult result = SingletonHolder0754.Call(Owner, e, SingletonHolder1404.Call(ResourceStrings.GetString(66880), MainRibbonForm.LocalizeText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(108512) != 0), (object)SingletonHolder061.Call()), (MessageBoxButtons)EmbeddedPayload.ReadInt32(108516), (MessageBoxIcon)EmbeddedPayload.ReadInt32(108520));
				StaticSelfHolder109.Call(Owner);
			}
		}

		private sealed class PinMenuContext
		{
			/// <summary>
			/// Owner and PinItem must be assigned before any handler runs. Only OnUnpinClick uses
			/// PinItem; the other two handlers take their item from the clicked menu entry.
			/// </summary>
			public MainRibbonForm Owner;

			public RecentPinItem PinItem;

			internal void OnUnpinClick(object sender, EventArgs e)
			{
				Owner.RunPinInBackground(PinItem);
			}

			internal void OnPinClick(object sender, EventArgs e)
			{
				// Both `as` casts yield null on a type mismatch, so ConfirmAndRemovePin can
				// receive a null item.
				RecentPinItem item = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as RecentPinItem;
				Owner.ConfirmAndRemovePin(item);
			}

			internal void OnAddClick(object sender, EventArgs e)
			{
				RecentPinItem item = MenuTagReader.Invoke(sender as DevExpress.Utils.Menu.DXMenuItem) as RecentPinItem;
				Owner.ConfirmPinChange(Marker080.Invoke(item));
			}
		}

		private sealed class DocumentEntry
		{
			public ScriptList Rules;

			public InputDialog2 Owner;

			/// <summary>
			/// The dialog call runs only when IsNameValid rejects the name. Both branches return a
			/// stored flag rather than a literal.
			/// </summary>
			internal bool ValidateName(string name)
			{
				if (!Rules.IsNameValid(name, EmbeddedPayload.ReadInt32(108524) != 0))
				{
					SingletonHolder0754.Call(Owner, MainRibbonForm.LocalizeText(ResourceStrings.GetString(235212), EmbeddedPayload.ReadInt32(108528) != 0), MainRibbonForm.LocalizeText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(108532) != 0), (MessageBoxButtons)EmbeddedPayload.ReadInt32(108536), (MessageBoxIcon)EmbeddedPayload.ReadInt32(108540));
					return EmbeddedPayload.ReadInt32(108544) != 0;
				}
				return EmbeddedPayload.ReadInt32(108548) != 0;
			}
		}
	}
}
