using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Evnetro notifications declare nothing beyond the inherited CommandEvent dispatch.
    /// </summary>
    internal class IpClientEvnetroNotifyStatic : CommandEvent<ILogicIpClientEvnetroNotify>, ILogicIpClientEvnetroNotifyStatic
    {
    }
}
