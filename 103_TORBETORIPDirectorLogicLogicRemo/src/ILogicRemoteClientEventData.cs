/*
 * Declares empty marker interfaces for most remote-client event payloads. Only the zip-logs
 * payload carries data: a machine name, a zip-log message state and a log path.
 */
namespace TORBETOR.IPDirector.Logic.LogicRemoteInstaller
{
    using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;

    // Payloads of the RemoteClient events (eBye, eZipLogs...), built through LogicFactory.
    internal interface ILogicByeData { }
    internal interface ILogicCloseConnectionToServerData { }
    internal interface ILogicNeededPacketsSentData { }
    internal interface ILogicOkForSendVersionData { }
    internal interface ILogicReceivingVersionData { }
    internal interface ILogicResendRIVersionData { }
    internal interface ILogicResendVersionData { }
    internal interface ILogicVersionReceivedData { }

    internal interface ILogicZipLogsData
    {
        string MachineName { get; }
        /// <summary>
        /// ZipLogMessageType comes from the remote protocol namespace imported above, which is the
        /// only reason for that using directive.
        /// </summary>
        ZipLogMessageType State { get; }
        string LogPath { get; }
    }
}
