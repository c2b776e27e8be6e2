using System;

using TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
    /// <summary>
    /// This interface represent the infotmation sent by server or client to another part of the application.
    /// This information can be used to pass network event for example.
    /// </summary>
    internal interface IInfraDataBufferOut
    {
        /// <summary>
        /// Array of byte linked to the event
        /// </summary>
        byte[] aByteData { get; }
        /// <summary>
        /// Destination of the buffer: a machine ID together with an application ID.
        /// </summary>
        InfraSocketStaticType ApplicationID { get; }
        byte DebugLevel { get; }
        bool IsBroadcast { get; }
        /// <summary>
        /// These flags mark the buffer as a broadcast or a ping.
        /// </summary>
        bool IsPing { get; }
        uint MachineID { get; }
        InfraProtocolCmdType ProtocolCommandType { get; }
    }
}
