using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Clip commands add nothing to CommandEvent, so the base alone defines how they are
    /// dispatched.
    /// </summary>
    internal class IpClientClipCommandStatic : CommandEvent<ILogicIpClientClipCommand>, ILogicIpClientClipCommandStatic
    {
    }
}
