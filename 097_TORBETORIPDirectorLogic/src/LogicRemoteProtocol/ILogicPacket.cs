using System.Net;
using System;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    /// <summary>
    /// Generic packet interface
    /// </summary>
    internal interface ILogicPacket
    {
        /// <summary>
        /// Argument 1 of this command
        /// </summary>
        object Arg1 { get; }
        /// <summary>
        /// ARgument 2 of this command
        /// </summary>
        object Arg2 { get; }
        /// <summary>
        /// Argument 3 of this command
        /// </summary>
        object Arg3 { get; }
        /// <summary>
        /// Argument 4 of this command
        /// </summary>
        object Arg4 { get; }
        /// <summary>
        /// Packet Number
        /// </summary>
        UInt16 Command { get; }
        /// <summary>
        /// Converts bytedata to packet
        /// </summary>
        /// <param name="_RemoteEndPoint">Packet's author</param>
        /// <param name="_data">Data to consider as a packet</param>
        /// <param name="_Offset">Start of the command into the netbuffer</param>
        /// <param name="_length">length to consider in the netbuffer</param>
        /// <returns>Number of octets read in the NetBuffer</returns>
        UInt16 FromBytes(EndPoint _RemoteEndPoint, Byte[] _data, UInt16 _Offset, Int32 _length);
        /// <summary>
        /// Who send this packet to local machine
        /// </summary>
        EndPoint RemoteEndPoint { get; }
        /// <summary>
        /// Gets command in bytes to send
        /// </summary>
        /// <returns>byte array to send by the network</returns>
        Byte[] ToBytes();
    }
}
