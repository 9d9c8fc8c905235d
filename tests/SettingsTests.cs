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
}

}
