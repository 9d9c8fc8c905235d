using System;
using Teigha.Core;
using Teigha.Visualize;

namespace TeighaExample {

/// <summary>
/// Gets the filer from the filer module, sets up DWG import parameters, loads the file named on
/// the command line (or sample.dwg) and prints what comes back.
/// </summary>
public static class Program {
  public static void Main(string[] args) {
    string path = args.Length > 0 ? args[0] : "sample.dwg";
    OdRxModule rxModule = Globals.odrxDynamicLinker().loadModule("TV_VisualizeFiler");
    using (OdTvVisualizeFilerModule module = new OdTvVisualizeFilerModule(OdRxModule.getCPtr(rxModule).Handle, false))
    using (OdTvVisualizeFiler filer = module.getVisualizeFiler())
    using (OdTvDwgImportParams importParams = new OdTvDwgImportParams()) {
      importParams.setFilePath(path);
      importParams.setCountOfThreads(4);
      Console.WriteLine("import parameters: file " + importParams.getFilePath() + ", threads " + importParams.getCountOfThreads());

      OdTvResult rc = OdTvResult.tvOk;
      using (OdTvDatabaseId databaseId = filer.loadFrom(path, null, ref rc)) {
        bool loaded = OdTvDatabaseId.getCPtr(databaseId).Handle != IntPtr.Zero;
        Console.WriteLine("loadFrom " + path + ": " + rc + ", database " + (loaded ? "loaded" : "missing"));
      }
    }
  }
}

}
