/*
 * Describes one application by its long and short machine and gateway IDs, machine name and socket
 * type. Entries are comparable for sorting and convert to bytes with ToBytes and back with
 * FromByte, which reads from a given offset.
 */
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol
{
    internal interface IInfraApplicationInfo : System.IComparable<IInfraApplicationInfo>, System.IComparable
    {
        uint GatewayMachineIDLong { get; }
        uint GatewayMachineIDShort { get; }
        uint MachineIDLong { get; }
        uint MachineIDShort { get; }
        string MachineName { get; }
        InfraSocketStaticType SocketType { get; }
        byte[] ToBytes();
        int FromByte(List<byte> _data, int _offset);
    }
}
