// Namespaces that using lines of WeldeVia.Controlling.cs name without needing anything from them.
namespace BCTypes
{
}

namespace GlobTypes
{
}
