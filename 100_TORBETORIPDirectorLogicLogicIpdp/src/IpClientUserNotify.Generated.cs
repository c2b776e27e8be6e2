using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// User notifications declare no extra members.
    /// </summary>
    internal class IpClientUserNotifyStatic : CommandEvent<ILogicIpClientUserNotify>, ILogicIpClientUserNotifyStatic
    {
    }
}
