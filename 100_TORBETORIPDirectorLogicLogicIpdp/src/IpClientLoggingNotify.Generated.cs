using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Logging notifications use only the CommandEvent dispatch, with no accept voting.
    /// </summary>
    internal class IpClientLoggingNotifyStatic : CommandEvent<ILogicIpClientLoggingNotify>, ILogicIpClientLoggingNotifyStatic
    {
    }
}
