using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Target history job notifications get all subscribe and raise behaviour from CommandEvent.
    /// </summary>
    internal class IpClientTargetHistoryJobNotifyStatic : CommandEvent<ILogicIpClientTargetHistoryJobNotify>, ILogicIpClientTargetHistoryJobNotifyStatic
    {
    }
}
