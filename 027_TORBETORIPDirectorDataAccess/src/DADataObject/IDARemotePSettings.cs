/*
 * Holds a remote setting row with a machine Guid. It stores a COM port, a number, and a channel
 * number, serial number and ID. It also holds five strings named Prv, Nxt, Pau, Ply and Cue.
 */
#region USING

using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARemotePSettings : IDADataObjectBase<IDARemotePSettings>
    {
        DataPrimitif<Guid> MachineGuid { get; }
        DataPrimitif<string> ComPort { get; }
        DataPrimitif<byte> Num { get; }
        DataPrimitif<int> ChannelNum { get; }
        DataPrimitif<int> ChannelSN { get; }
        DataPrimitif<byte> ChannelId { get; }
        DataPrimitif<string> Prv { get; }
        DataPrimitif<string> Nxt { get; }
        DataPrimitif<string> Pau { get; }
        DataPrimitif<string> Ply { get; }
        DataPrimitif<string> Cue { get; }
    }
}
