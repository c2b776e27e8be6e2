using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol
{
    /// <summary>
    /// this interface methods gathers all variables related with a complex object given by the static class IInfraPacketStatic.
    /// </summary>
    internal interface IInfraPacketStatic
    {
        /// <summary>
        /// Packet-wide sizes, read-only.
        /// </summary>
        Int32 SocketBuffer { get; }
        Int32 MaxDataSize { get; }
    }
}
