using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Empty on purpose: bin commands use only the dispatch inherited from CommandEvent.
    /// </summary>
    internal class IpClientBinCommandStatic : CommandEvent<ILogicIpClientBinCommand>, ILogicIpClientBinCommandStatic
    {
    }
}
