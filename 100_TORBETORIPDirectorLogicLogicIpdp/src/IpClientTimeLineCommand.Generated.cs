using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Timeline commands add nothing to the CommandEvent base.
    /// </summary>
    internal class IpClientTimeLineCommandStatic : CommandEvent<ILogicIpClientTimeLineCommand>, ILogicIpClientTimeLineCommandStatic
    {
    }
}
