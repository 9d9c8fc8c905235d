/*
 * Holds the option objects for the settings form and the checks that pick which option matches the
 * current configuration. Each item pairs a stored value with display text that its ToString
 * returns. The Matches methods compare one item's value with the matching field of TheConfig, so a
 * caller can test each item in turn to find the selected one.
 */
using DevExpress.XtraEditors;

namespace App {
	public sealed partial class SettingsForm: DevExpress.XtraEditors.XtraForm {
		private bool MatchesCode(CodeItem item)
		{
			// String equality compares contents, and two null codes count as a match.
			return TheConfig.Code == item.Code;
		}

		private bool MatchesDevice(DeviceItem item)
		{
			// The enum is cast to its underlying integer because RenderMode is stored as a number.
			return (int)item.RenderingDevice == TheConfig.RenderMode;
		}

		private bool MatchesLoadType(LoadTypeItem item)
		{
			return item.LoadType == TheConfig.DefaultKind;
		}

		private sealed class CodeItem {

			private string code;
			private string desc;
			public CodeItem(string code, string desc)
			{
				this.Code = code;
				this.Desc = desc;
			}
			public string Code
			{
				get
				{
					return code;
				}
				set
				{
					code = value;
				}
			}
			public string Desc
			{
				get
				{
					return desc;
				}
				set
				{
					desc = value;
				}
			}

			public override string ToString()
			{
				// The description, not the code, is the visible text; a null Desc yields null.
				return Desc;
			}
		}

		private sealed class DeviceItem {
			private Rendering.DisplayMode renderingDevice;
			private string desc;
			/// <summary>
			/// Leaves RenderingDevice at the enum's zero value and Desc null until both are set.
			/// </summary>
			public DeviceItem()
			{
			}
			public DeviceItem(Rendering.DisplayMode renderingDevice, string desc)
			{
				this.RenderingDevice = renderingDevice;
				this.Desc = desc;
			}
			public Rendering.DisplayMode RenderingDevice
			{
				get
				{
					return renderingDevice;
				}
				set
				{
					renderingDevice = value;
				}
			}
			public string Desc
			{
				get
				{
					return desc;
				}
				set
				{
					desc = value;
				}
			}

			public override string ToString()
			{
				return Desc;
			}
		}

		private sealed class LoadTypeItem {
			private NodeKind loadType;
			public LoadTypeItem(NodeKind loadType)
			{
				this.LoadType = loadType;
			}
			public NodeKind LoadType
			{
				get
				{
					return loadType;
				}
				set
				{
					loadType = value;
				}
			}

			private static string GetLocalizedText(string key)
			{
				return Localizer.Instance.GetText(key);
			}

			public override string ToString()
			{
				// Only the Model text goes through the localizer; the other three resource strings
				// are returned as they are, and any unlisted kind falls back to its enum member
				// name.
				switch (LoadType) {
					case NodeKind.Model:
						{
							return GetLocalizedText(ResourceStrings.GetString(235018));
						}
					case NodeKind.WebServer:
						{
							return ResourceStrings.GetString(114181);
						}
					case NodeKind.Network:
						{
							return ResourceStrings.GetString(114168);
						}
					case NodeKind.SharePoint:
						{
							return ResourceStrings.GetString(235031);
						}
					default:
						{
							return LoadType.ToString();
						}
				}
			}
		}
	}
}
