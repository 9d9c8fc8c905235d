using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using App;
using Xunit;

namespace Tests {

public class SettingsTests {
  [Fact]
  public void Load_EmptyText_KeepsDefaults() {
    AlignmentLabels settings = AlignmentLabels.Load(string.Empty);

    Assert.Null(settings.DataFolder);
    Assert.Equal(AppTheme.Light, settings.Theme);
  }

  [Fact]
  public void SettingsDialog_Ok_KeepsShownSettings() {
    // The designer part does not run under the hidden values, so the dialog gets bare controls.
    var form = (SettingsForm)FormatterServices.GetUninitializedObject(typeof(SettingsForm));
    GC.SuppressFinalize(form);
    foreach (FieldInfo field in typeof(SettingsForm).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => typeof(Control).IsAssignableFrom(f.FieldType))) {
      field.SetValue(form, Activator.CreateInstance(field.FieldType));
    }
    var settings = new AlignmentLabels { Code = "#69176", RenderMode = (int)Rendering.DisplayMode.HiddenLine, DefaultKind = NodeKind.Network,
      PolyGeoZScale = 2.5, Precision = 3, ExcelDirectory = "/data", IgnoreCotLevels = true };
    form.TheConfig = settings;

    Ui.Shown(form);
    Ui.Click(form, "SaveSettings");

    Assert.Equal("#69176", settings.Code);
    Assert.Equal((int)Rendering.DisplayMode.HiddenLine, settings.RenderMode);
    Assert.Equal(NodeKind.Network, settings.DefaultKind);
    Assert.Equal(2.5, settings.PolyGeoZScale);
    Assert.Equal(3, settings.Precision);
    Assert.Equal("/data", settings.ExcelDirectory);
    Assert.True(settings.IgnoreCotLevels);
  }
}

}
