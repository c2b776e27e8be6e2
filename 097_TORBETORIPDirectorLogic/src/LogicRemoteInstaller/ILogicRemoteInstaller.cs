using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicRemoteInstaller
{
    /// <summary>
    /// Remote installer host that owns the server and the list of remote clients. It is disposable,
    /// so its owner must dispose it.
    /// </summary>
    internal interface ILogicRemoteInstaller : System.IDisposable
    {
        /// <summary>
        /// Raised with the client that was added, removed or updated in RemoteClients.
        /// </summary>
        event IPEvent<ILogicRemoteInstaller, ILogicRemoteClient>.IPEventEventHandler eClientAdded;
        event IPEvent<ILogicRemoteInstaller, ILogicRemoteClient>.IPEventEventHandler eClientRemoved;
        event IPEvent<ILogicRemoteInstaller, ILogicRemoteClient>.IPEventEventHandler eClientUpdated;
        /// <summary>
        /// Is the server auto asking to clients informations
        /// </summary>
        bool AutoAskInfo { get; set; }
        /// <summary>
        /// this server's server
        /// </summary>
        ILogicServer Server { get; }
        /// <summary>
        /// this server's Remote Clients
        /// </summary>
        List<ILogicRemoteClient> RemoteClients { get; }
        /// <summary>
        /// Is a SoftwarePlayed Config sent to the client
        /// </summary>
        bool ShowSPVersion { get; set; }
        /// <summary>
        /// The File version of the SoftwarePlayer
        /// </summary>
        string SoftwarePlayerVersionFromFile { get; set; }
        /// <summary>
        /// Start the remote Installer
        /// </summary>
        void Start();
        /// <summary>
        /// Stop the remote Installer
        /// </summary>
        void Stop();
    }
}
