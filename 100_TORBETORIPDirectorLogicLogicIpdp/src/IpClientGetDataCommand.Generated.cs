using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Get-data commands use only the inherited CommandEvent dispatch; only the matching notify
    /// class adds accept voting.
    /// </summary>
    internal class IpClientGetDataCommandStatic : CommandEvent<ILogicIpClientGetDataCommand>, ILogicIpClientGetDataCommandStatic
    {
    }
}
