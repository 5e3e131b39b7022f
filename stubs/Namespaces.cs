// Stand-ins for the marker interfaces of the runtime's interface library (IBase) and of the
// management agent (IMgmtBase), and for namespaces that src/ names in using directives but takes
// no members from (Obrotro.AccessObjects.Attributes, .Sql, .Util, Obrotro.Msam.Provider).
namespace Obrotro.AccessObjects.Interfaces
{
    public interface IBase
    {
    }
}

namespace Obrotro.ManagementInfrastructure.Agent
{
    public interface IMgmtBase
    {
    }
}

namespace Obrotro.AccessObjects.Attributes
{
    internal static class NamespaceMarker { }
}

namespace Obrotro.AccessObjects.Sql
{
    internal static class NamespaceMarker { }
}

namespace Obrotro.AccessObjects.Util
{
    internal static class NamespaceMarker { }
}

namespace Obrotro.Msam.Provider
{
    internal static class NamespaceMarker { }
}
