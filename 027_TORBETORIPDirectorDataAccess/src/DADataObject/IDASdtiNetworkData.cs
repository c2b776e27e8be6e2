/*
 * Describes one SDTI network entry. It holds machine and network IDs, a user number, two IP
 * address and port pairs, user and pass strings, and a name. It also holds the machine and SDTI
 * types as byte-backed enums and an SDTI number.
 */
#region USING

using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDASdtiNetworkData : IDADataObjectBase<IDASdtiNetworkData>
    {
        DataPrimitif<UInt32> MachineID { get; }
        DataPrimitif<Byte> NetworkId { get; }
        DataPrimitif<Byte> NumUser { get; } 
        DataPrimitif<string> IpAddress { get; }
        DataPrimitif<string> IpAddress2 { get; }
        DataPrimitif<int> Port { get; } 
        DataPrimitif<int> Port2 { get; }
        DataPrimitif<string> User { get; } 
        DataPrimitif<string> Pass { get; }
        DataPrimitif<string> Name { get; }
        DataEnum<CIPRemoteConstants.TypeMachine, byte> TypeMachine { get; }
        DataEnum<CIPRemoteConstants.TypeSDTI, byte> TypeSDTI { get; } 
        DataPrimitif<int> NumSDTI { get; } 
    }
}
