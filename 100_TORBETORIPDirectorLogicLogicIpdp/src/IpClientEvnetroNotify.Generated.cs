using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Evnetro notifications declare nothing beyond the inherited CommandEvent dispatch.
    /// </summary>
    internal class IpClientEvnetroNotifyStatic : CommandEvent<ILogicIpClientEvnetroNotify>, ILogicIpClientEvnetroNotifyStatic
    {
    }
}
