using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// VTR commands add nothing beyond the CommandEvent base.
    /// </summary>
    internal class IpClientVtrCommandStatic : CommandEvent<ILogicIpClientVtrCommand>, ILogicIpClientVtrCommandStatic
    {
    }
}
