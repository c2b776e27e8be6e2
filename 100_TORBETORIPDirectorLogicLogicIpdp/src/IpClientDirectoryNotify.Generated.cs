using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Directory notifications add no accept-message events; everything comes from CommandEvent.
    /// </summary>
    internal class IpClientDirectoryNotifyStatic : CommandEvent<ILogicIpClientDirectoryNotify>, ILogicIpClientDirectoryNotifyStatic
    {
    }
}
