using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DataAccessFactory;
using TORBETOR.IPDirector.Infrastructure.Common;
using TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Playlist notifications add no accept-message events.
    /// </summary>
    internal class IpClientPlaylistNotifyStatic : CommandEvent<ILogicIpClientPlaylistNotify>, ILogicIpClientPlaylistNotifyStatic
    {
    }
}
