using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Logging commands declare no extra events; dispatch is inherited.
    /// </summary>
    internal class IpClientLoggingCommandStatic : CommandEvent<ILogicIpClientLoggingCommand>, ILogicIpClientLoggingCommandStatic
    {
    }
}
