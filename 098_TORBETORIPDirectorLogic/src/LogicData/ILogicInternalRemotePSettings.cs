/*
 * Holds one set of remote-control settings as get-only wrappers: channel and machine identity, a
 * port string and five further string fields. From and To, for the data-access form, are declared
 * ahead of the properties.
 */
using System.Windows.Forms;
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What RemotePSettings offers through this interface.
    /// </summary>
    internal interface ILogicInternalRemotePSettings : ILogicRemotePSettings
    {
        void From(IDARemotePSettings _obj);
        IDARemotePSettings To();
        /// <summary>
        /// ChannelId and Num are bytes, 0 to 255.
        /// </summary>
        DataPrimitif<System.Byte> ChannelId { get; }
        DataPrimitif<int> ChannelNum { get; }
        DataPrimitif<int> ChannelSN { get; }
        DataPrimitif<string> ComPort { get; }
        DataPrimitif<string> Cue { get; }
        DataPrimitif<System.Guid> MachineGuid { get; }
        DataPrimitif<System.Byte> Num { get; }
        DataPrimitif<string> Nxt { get; }
        DataPrimitif<string> Pau { get; }
        DataPrimitif<string> Ply { get; }
        DataPrimitif<string> Prv { get; }
    }
}
