using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Logging responses declare nothing of their own.
    /// </summary>
    internal class IpClientLoggingRespondStatic : CommandEvent<ILogicIpClientLoggingRespond>, ILogicIpClientLoggingRespondStatic
    {
    }
}
