using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Cdm2 notifications rely entirely on the CommandEvent base and declare no extra events.
    /// </summary>
    internal class IpClientCdm2NotifyStatic : CommandEvent<ILogicIpClientCdm2Notify>, ILogicIpClientCdm2NotifyStatic
    {
    }
}
