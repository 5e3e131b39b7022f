// Stand-ins for the marker interfaces of the runtime's interface library (IBase) and of the
// management agent (IMgmtBase).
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
