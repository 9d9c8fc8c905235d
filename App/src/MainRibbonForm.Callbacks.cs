using System;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using GarvaDex.UserMgr.Client;

namespace App
{
    public sealed partial class MainRibbonForm : RibbonForm
    {
        /// <summary>
        /// The shared instance whose methods serve as the form's selectors, predicates and
        /// handlers, and the slots that keep the delegates made from them.
        /// </summary>
        internal sealed partial class Callbacks
        {
            public static readonly Callbacks Instance = new Callbacks();

            public static EventHandler ClickHandler;
            public static Predicate<tblSetting> SettingVisiblePredicate;
            public static Predicate<tblSetting> SettingEnabledPredicate;

            internal AlignmentLabels GetSettings()
            {
                return AlignmentLabels.Default;
            }

            // Nothing in the program reads the designer's other providers, and what they gave is
            // not known; they give empty values.
            internal string GetSettingValue()
            {
                return string.Empty;
            }

            internal string GetDefaultName()
            {
                return string.Empty;
            }

            internal int GetCount()
            {
                return 0;
            }

            internal bool IsEnabled()
            {
                return false;
            }

            // The two settings the ribbon opens are looked up like MainForm2's
            // IsActiveSettingFlag and IsUnsetSettingFlag.
            internal bool IsVisibleSetting(tblSetting setting)
            {
                return setting.Key == ResourceStrings.GetString(235050);
            }

            internal bool IsEnabledSetting(tblSetting setting)
            {
                return setting.Key == ResourceStrings.GetString(235077);
            }

            /// <summary>
            /// Pins an unpinned recent item and unpins a pinned one.
            /// </summary>
            internal void OnPinMenuClick(object sender, EventArgs e)
            {
                RecentPinItem item = MenuTagReader.Invoke(sender as DXMenuItem) as RecentPinItem;
                PinStore.SetPinned(Holder001.GetTag(item) as string, !Marker080.Check(item));
            }

            // The main view's key, image and text selectors. A group key is a file or folder
            // path, or a drawing name; it is shown as it is, with the view's first image.
            internal object WrapValue(string key)
            {
                return key;
            }

            internal string GetItemText(object item)
            {
                return Convert.ToString(item);
            }

            internal string GetItemName(object item)
            {
                return Convert.ToString(item);
            }

            internal string GetItemLabel(object item)
            {
                return Convert.ToString(item);
            }

            internal int GetItemValue(object item)
            {
                return 0;
            }

            internal int GetItemCount(object item)
            {
                return 0;
            }

            internal int GetItemIndex(object item)
            {
                return 0;
            }
        }
    }
}
