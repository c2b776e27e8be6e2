using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Playlist commands declare nothing beyond CommandEvent.
    /// </summary>
    internal class IpClientPlaylistCommandStatic : CommandEvent<ILogicIpClientPlaylistCommand>, ILogicIpClientPlaylistCommandStatic
    {
    }
}
