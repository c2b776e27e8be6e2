using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Registration notifications declare no members of their own.
    /// </summary>
    internal class IpClientRegistrationNotifyStatic : CommandEvent<ILogicIpClientRegistrationNotify>, ILogicIpClientRegistrationNotifyStatic
    {
    }
}
