using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// File notifications add nothing, so subscribing and raising come from CommandEvent alone.
    /// </summary>
    internal class IpClientFileNotifyStatic : CommandEvent<ILogicIpClientFileNotify>, ILogicIpClientFileNotifyStatic
    {
    }
}
