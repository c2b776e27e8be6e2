using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Channel notifications get all their event plumbing from CommandEvent, with nothing declared
    /// here.
    /// </summary>
    internal class IpClientChannelNotifyStatic : CommandEvent<ILogicIpClientChannelNotify>, ILogicIpClientChannelNotifyStatic
    {
    }
}
