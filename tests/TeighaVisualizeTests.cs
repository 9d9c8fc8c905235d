using System;
using Teigha.Core;
using Teigha.Visualize;
using Xunit;

namespace Tests {

public class TeighaVisualizeTests {
  private static OdTvVisualizeFilerModule FilerModule() {
    OdRxModule rxModule = Globals.odrxDynamicLinker().loadModule("TV_VisualizeFiler");
    return new OdTvVisualizeFilerModule(OdRxModule.getCPtr(rxModule).Handle, false);
  }

  [Fact]
  public void Filer_LoadFrom_ReturnsDatabase() {
    OdTvResult rc = OdTvResult.tvOk;
    using (OdTvVisualizeFiler filer = FilerModule().getVisualizeFiler())
    using (OdTvDatabaseId databaseId = filer.loadFrom("plan.dwg", null, ref rc)) {
      Assert.NotEqual(IntPtr.Zero, OdTvDatabaseId.getCPtr(databaseId).Handle);
    }
  }

  [Fact]
  public void Database_CreateModel_FindsItByName() {
    using (OdTvDatabaseId databaseId = FilerModule().getVisualizeFiler().loadFrom("plan.dwg"))
    // In the stand-in a database id's handle is the database itself.
    using (OdTvDatabase database = new OdTvDatabase(OdTvDatabaseId.getCPtr(databaseId).Handle, false)) {
      OdTvModelId created = database.createModel("Model1");

      Assert.Equal(OdTvModelId.getCPtr(created).Handle, OdTvModelId.getCPtr(database.findModel("Model1")).Handle);
      Assert.Equal(IntPtr.Zero, OdTvModelId.getCPtr(database.findModel("Model2")).Handle);
    }
  }

  [Fact]
  public void Dispose_OwningWrapper_DeletesOnce() {
    OdTvDwgImportParams importParams = new OdTvDwgImportParams();
    IntPtr handle = OdTvDwgImportParams.getCPtr(importParams).Handle;

    importParams.Dispose();
    Assert.Equal(1, TV_GlobalsPINVOKE.Deletes(handle));
    importParams.Dispose();
    Assert.Equal(1, TV_GlobalsPINVOKE.Deletes(handle));
  }

  [Fact]
  public void FeedbackForChooseCallback_AfterCollection_StillCalled() {
    using (OdTvDwgImportParams importParams = new OdTvDwgImportParams()) {
      int calls = 0;
      importParams.setFeedbackForChooseCallback(chooseObject => calls++);
      GC.Collect();
      GC.WaitForPendingFinalizers();
      GC.Collect();

      importParams.getFeedbackForChooseCallback()(null);
      Assert.Equal(1, calls);
    }
  }

  [Fact]
  public void Dispose_NonOwningWrapper_KeepsObject() {
    OdTvVisualizeFiler filer = FilerModule().getVisualizeFiler();
    IntPtr handle = OdTvVisualizeFiler.getCPtr(filer).Handle;

    filer.Dispose();
    Assert.Equal(0, TV_GlobalsPINVOKE.Deletes(handle));
  }
}

}
