using System.Net.Sockets;

namespace TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol
{
    /// <summary>
    /// this interface methods gathers all tools related to the socket.
    /// </summary>
    internal interface IInfraSocketUtilStatic
    {
        /// <summary>
        /// The socket is passed by ref, so the implementation may replace the caller's reference.
        /// </summary>
        void CloseSocket(ref Socket _SocketClient);
    }
}
