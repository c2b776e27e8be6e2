/*
 * Declares a read-only view of one playlist item. Each member is a getter that returns a
 * DataPrimitif or DataEnum wrapper, so callers read values through those wrappers rather than
 * through raw fields. Ganging and send-to behaviour come from the two inherited interfaces.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// IDAGangable is given this same interface as its type argument, so gang operations are typed
    /// against other IDAIpdBasedPlaylistItem instances.
    /// </summary>
    internal interface IDAIpdBasedPlaylistItem : IDAGangable<IDAIpdBasedPlaylistItem>, IDASendTo
    {
        DataPrimitif<int> ID { get; }
        DataPrimitif<string> Description { get; }
        DataPrimitif<uint> LsmSerialNum { get; }
        DataPrimitif<short> LsmPlaylistNum { get; }
        DataPrimitif<string> DisplayLsmPlaylistNum { get; }
        DataPrimitif<string> SortLsmPlaylistNum { get; }
        DataPrimitif<short> ClipCount { get; }
        DataPrimitif<byte> ElemPlsIDType { get; }
        DataPrimitif<string> AuxTrackID { get; }
        /// <summary>
        /// SQLStatus, Mode, Role and OperationType each wrap a CIPRemoteConstants enum with byte as
        /// the second type argument. ElemPlsIDType and RegenMode stay plain byte wrappers with no
        /// enum attached.
        /// </summary>
        DataEnum<CIPRemoteConstants.SQLStatus, byte> SQLStatus { get; }
        DataPrimitif<bool> IsTimeLine { get; }
        DataPrimitif<DateTime> CreationDate { get; }
        DataPrimitif<DateTime> LastUseDate { get; }
        DataPrimitif<int> Duration { get; }
        DataPrimitif<string> Owner { get; }
        DataEnum<CIPRemoteConstants.Mode, byte> Mode { get; }
        DataEnum<CIPRemoteConstants.Role, byte> Role { get; }

        DataPrimitif<int> IpdBasedPlaylistID { get; }

        DataPrimitif<string> UmID { get; }
        DataPrimitif<string> VarID { get; }
        DataPrimitif<byte> RegenMode { get; }
        DataPrimitif<uint> RegenTC { get; }

        DataPrimitif<bool> HasSplitAudio { get; }
        DataPrimitif<Guid> Guid { get; }
        DataPrimitif<short> NbOutputAudio { get; }
        DataEnum<CIPRemoteConstants.PlsOperationType, byte> OperationType { get;  }
        DataPrimitif<int> Revision { get; }

        DataPrimitif<int> LsmPage { get; }

        /// <summary>
        /// OriginalPlGuid is separate from Guid, so an item exposes two distinct Guid values that
        /// callers must not confuse.
        /// </summary>
        DataPrimitif<Guid> OriginalPlGuid { get; }
    }
}
