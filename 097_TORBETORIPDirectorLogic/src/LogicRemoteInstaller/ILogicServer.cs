using System;
using System.Net.Sockets;
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicRemoteInstaller
{
    /// <summary>
    /// Server lifecycle states, numbered from zero in declaration order. Closed is 0, Opened 1,
    /// Opening 2 and OpeningSocket 3.
    /// </summary>
    internal enum ModeServer
    {
        Closed,
        Opened,
        Opening,
        OpeningSocket,
        Stop = Closed, WaitForAppelOfClient = Opened, WaitBeforeTryAgainWithAnotherPort = Opening, WaitForACreationOfTheSocket = OpeningSocket
    }

    /// <summary>
    /// Network server for remote clients. It is disposable, so its owner must dispose it.
    /// </summary>
    internal interface ILogicServer : System.IDisposable
    {
        event IPEvent<ILogicServer, string>.IPEventEventHandler eAddDebugInfo;

        event IPEvent<ILogicServer, ILogicRemoteClient>.IPEventEventHandler eRemoteClientConnected;

        event IPEvent<ILogicServer, bool>.IPEventEventHandler eClosing;

        /// <summary>
        /// Carries the new Mode value.
        /// </summary>
        event IPEvent<ILogicServer, ModeServer>.IPEventEventHandler eModeChanged;

        event IPEvent<ILogicServer, bool>.IPEventEventHandler eShouldWeStartToSendAVersion;

        /// <summary>
        /// Start the server and listen to remote clients
        /// </summary>
        void Open();

        /// <summary>
        /// Disconnect from the server and disconnect all remote clients
        /// </summary>
        void Close();

        /// <summary>
        /// Ask all clients to restart remote Installer (for maintenance)
        /// </summary>
        void RestartAllRemoteInstallerOnNetwork();

        /// <summary>
        /// Current Server Client Mode
        /// </summary>
        ModeServer Mode { get; }
    }
}
