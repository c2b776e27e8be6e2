using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Play commands add no members; all dispatch comes from the base.
    /// </summary>
    internal class IpClientPlayCommandStatic : CommandEvent<ILogicIpClientPlayCommand>, ILogicIpClientPlayCommandStatic
    {
    }
}
