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
  public void Serialize_ThenLoad_KeepsSettings() {
    AlignmentLabels settings = new AlignmentLabels { DataFolder = "data", Theme = AppTheme.Dark, Precision = 3, MergeBlock = true };

    AlignmentLabels read = AlignmentLabels.Load(settings.Serialize());

    Assert.Equal("data", read.DataFolder);
    Assert.Equal(AppTheme.Dark, read.Theme);
    Assert.Equal(3, read.Precision);
    Assert.True(read.MergeBlock);
  }
}

}
