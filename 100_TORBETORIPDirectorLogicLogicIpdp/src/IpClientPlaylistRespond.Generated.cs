using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Playlist responses use only the inherited CommandEvent dispatch.
    /// </summary>
    internal class IpClientPlaylistRespondStatic : CommandEvent<ILogicIpClientPlaylistRespond>, ILogicIpClientPlaylistRespondStatic
    {
    }
}
