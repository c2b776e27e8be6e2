using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Get-data responses declare no members and rely on CommandEvent alone.
    /// </summary>
    internal class IpClientGetDataRespondStatic : CommandEvent<ILogicIpClientGetDataRespond>, ILogicIpClientGetDataRespondStatic
    {
    }
}
