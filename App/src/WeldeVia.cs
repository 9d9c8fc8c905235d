// WeldeVia is the program's original root namespace (its images are App.Properties.Resources).
// Two files still import it and its ResourcesJson namespace without using anything from them.
namespace WeldeVia
{
    internal static class NamespacePresence
    {
    }
}

namespace WeldeVia.ResourcesJson
{
    internal static class NamespacePresence
    {
    }
}
