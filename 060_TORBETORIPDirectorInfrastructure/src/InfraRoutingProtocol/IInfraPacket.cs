using System;
using System.Collections.Generic;
using System.Net;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol
{
    /// <summary>
    /// this interface methods gathers all variables related with a complex object
    /// this onject corresponds to information transmited between services (source & destination).
    /// </summary>
    internal interface IInfraPacket
    {
        /// <summary>
        /// Eight untyped argument slots, read-only here.
        /// </summary>
        object Arg1 { get; }
        object Arg2 { get; }
        object Arg3 { get; }
        object Arg4 { get; }
        object Arg5 { get; }
        object Arg6 { get; }
        object Arg7 { get; }
        object Arg8 { get; }
        uint SourceMachineID { get; }
        InfraSocketStaticType SourceApplication { get; }
        EndPoint RemoteEndPoint { get; }
        InfraProtocolCmd Command { get; }
        /// <summary>
        /// Parses a packet from the list of received bytes. The two out flags report a bad command
        /// or that more bytes are needed, so callers should check them before using the return
        /// value.
        /// </summary>
        int FromBytes(EndPoint _RemoteEndPoint,
            List<byte> _data,
            out Boolean _BadCommand,
            out Boolean _NeedMoreBytes,
            EndPoint _PreviousEndPoint);
        /// <summary>
        /// Reverse of FromBytes.
        /// </summary>
        byte[] ToBytes();
    }
}
