// Presence of the maker's libraries that the program imports with a `using` but never uses:
// the entity library (QsxEntity and its log namespaces), the CAD option set (Communicator), the
// Telvonix entity model, the report resource manager, the drawing kernel wrappers
// (OdKernelMgdLib, QsxDwg, QsxDwgMgd, ODA绘图_CS). They hold nothing.
namespace QsxEntity.Log.Sources { internal static class NamespacePresence { } }
namespace TelvonixEntity.Entity.Excel { internal static class NamespacePresence { } }
namespace ResManager.Report { internal static class NamespacePresence { } }
namespace OdKernelMgdLib { internal static class NamespacePresence { } }
namespace QsxDwg { internal static class NamespacePresence { } }
namespace QsxDwgMgd { internal static class NamespacePresence { } }
namespace ODA绘图_CS { internal static class NamespacePresence { } }
