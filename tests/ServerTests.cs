using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using App;
using Xunit;

namespace Tests {

// AppConstants keeps its server and settings once read; each test starts it again on its own
// server folder (APP_SERVER_FOLDER).
public class ServerTests : IDisposable {
  private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
  private readonly string previousFolder = Environment.GetEnvironmentVariable("APP_SERVER_FOLDER");

  public ServerTests() {
    Directory.CreateDirectory(folder);
    Environment.SetEnvironmentVariable("APP_SERVER_FOLDER", folder);
    Restart();
  }

  public void Dispose() {
    Environment.SetEnvironmentVariable("APP_SERVER_FOLDER", previousFolder);
    Restart();
    Directory.Delete(folder, true);
  }

  private static void Restart() {
    foreach (string name in new[] { "server", "settings" }) {
      typeof(AppConstants).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }
  }

  [Theory]
  [InlineData("anna", "pw", true)]
  [InlineData("anna", "", false)]
  public void Login_NeedsUserAndPassword(string user, string password, bool accepted) {
    // A refused sign-in does not keep the account signed in before it.
    Assert.Null(AppConstants.Login("bob", 0, "pw"));
    string error = AppConstants.Login(user, 0, password);

    Assert.Equal(accepted, string.IsNullOrEmpty(error));
    Assert.Equal(accepted ? user : null, AppConstants.UserId);
  }

  [Fact]
  public void Licence_IsRefused_EvenWithAnswerFiles() {
    foreach (string query in new[] { "device", "module", "block" }) {
      File.WriteAllText(Path.Combine(folder, query + ".txt"), "true");
    }
    Assert.Null(AppConstants.Login("anna", 0, "pw"));

    Assert.False(AppConstants.ValidateLicense("KEY-1234", "machine"));
    Assert.Empty(AppConstants.Query("device", new List<string>()));
    Assert.Empty(AppConstants.Query("module", new List<string> { AppConstants.UserId }));
    Assert.Empty(AppConstants.Query("block", new List<string> { AppConstants.UserId, "machine" }));
  }

  [Fact]
  public void SettingsAndRequests_AreAnsweredFromTheServerFolder() {
    File.WriteAllLines(Path.Combine(folder, "settings.txt"), new[] { "Version=2.1", "Link=a=b" });
    File.WriteAllLines(Path.Combine(folder, "rates.txt"), new[] { "EUR;1", "USD;2" });

    Assert.Equal("2.1", AppConstants.GetSetting("Version"));
    Assert.Equal("a=b", AppConstants.GetSetting("Link"));
    Assert.Null(AppConstants.GetSetting("Missing"));
    Assert.Equal(new[] { "EUR;1", "USD;2" }, AppConstants.Request("rates", new List<string>()));
    Assert.Empty(AppConstants.Request("unknown", new List<string>()));
  }
}

}
