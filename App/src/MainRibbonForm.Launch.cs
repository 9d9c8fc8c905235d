/*
 * Two ribbon click handlers each find a setting in AppConstants.Settings with a cached predicate.
 * If none matches, they show a message box; otherwise they start a process from that setting's
 * value. Any exception is logged rather than raised. Dispose releases the designer components
 * before base disposal.
 */
using GarvaDex.UserMgr.Client;

namespace App {
	public sealed partial class MainRibbonForm : DevExpress.XtraBars.Ribbon.RibbonForm {
		private void OnOpenSettingClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			try {
				// The predicate delegate is created on the first click and stored in a static
				// field, so later clicks reuse it.
				tblSetting setting = SingletonHolder233.FindSetting(AppConstants.Settings, Callbacks.SettingVisiblePredicate ?? (Callbacks.SettingVisiblePredicate = new System.Predicate<tblSetting>(Callbacks.Instance.IsVisibleSetting)));
				// A null result means no setting matched, so the handler warns and returns before
				// ProcessStarter could receive a value.
				if (setting is null)
				{ InstanceHolder1263.Show(LocalizeText(ResourceStrings.GetString(163536), EmbeddedPayload.ReadInt32(78996) != 0), LocalizeText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(79000) != 0), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(79004), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(79008));
				return;
				}
				ProcessStarter.Start(SingletonHolder1246.GetSettingValue(setting));
		} catch (System.Exception ex) {
			// Catching here keeps lookup or start failures inside the click handler.
			Context.LogException(ex, ResourceStrings.GetString(163575));
			}
		}

		private void OnLaunchClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			try {
				// This uses a separate cached predicate field from the settings handler.
				tblSetting setting = SingletonHolder233.FindSetting(AppConstants.Settings, Callbacks.SettingEnabledPredicate ?? (Callbacks.SettingEnabledPredicate = new System.Predicate<tblSetting>(Callbacks.Instance.IsEnabledSetting)));
				if (setting is null)
				{ InstanceHolder1263.Show(LocalizeText(ResourceStrings.GetString(163608), EmbeddedPayload.ReadInt32(79012) != 0), LocalizeText(ResourceStrings.GetString(11312), EmbeddedPayload.ReadInt32(79016) != 0), (System.Windows.Forms.MessageBoxButtons)EmbeddedPayload.ReadInt32(79020), (System.Windows.Forms.MessageBoxIcon)EmbeddedPayload.ReadInt32(79024));
				return;
				}
				System.Diagnostics.Process process = ProcessStarter.Start(SingletonHolder1246.GetSettingValue(setting));
		} catch (System.Exception ex) {
			Context.LogException(ex, ResourceStrings.GetString(163649));
			}
		}
		protected override void Dispose(bool disposing) {
			// components stays null when the form holds no designer components.
			if (disposing && components != null) {
				SingletonHolder0096.DisposeContainer(components);
			}
			// Base disposal runs whether or not disposing is true.
			base.Dispose(disposing);
		}
	}
}
