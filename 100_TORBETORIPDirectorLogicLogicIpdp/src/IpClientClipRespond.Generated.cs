using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Clip responses declare no members and use only the dispatch inherited from CommandEvent.
    /// </summary>
    internal class IpClientClipRespondStatic : CommandEvent<ILogicIpClientClipRespond>, ILogicIpClientClipRespondStatic
    {
    }
}
