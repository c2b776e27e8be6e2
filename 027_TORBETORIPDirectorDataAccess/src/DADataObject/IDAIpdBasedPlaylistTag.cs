/*
 * Describes a tag tied to a playlist element through IpdBasedPlaylistElemID. Its fields are
 * wrapped and settable, and it inherits data-object behaviour typed to itself.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    #region DAIpdBasedPlaylistTag Impl

    internal interface IDAIpdBasedPlaylistTag : IDADataObjectBase<IDAIpdBasedPlaylistTag>
    {
        DataPrimitif<int> ID { get; set; }
        DataPrimitif<int> IpdBasedPlaylistElemID { get; set; }
        DataPrimitif<int> LsmTagNum { get; set; }
        DataPrimitif<byte> Command { get; set; }
        DataPrimitif<uint> TcField { get; set; }
        DataPrimitif<string> Param { get; set; }
        /// <summary>
        /// SQLStatus here is a plain byte wrapper, whereas the playlist item exposes SQLStatus as a
        /// DataEnum over CIPRemoteConstants.SQLStatus.
        /// </summary>
        DataPrimitif<byte> SQLStatus { get; set; }
        DataPrimitif<byte> LinkTo { get; set; }
        DataPrimitif<byte> AdvanceDelay { get; set; }
        DataPrimitif<uint> AdvanceDelayDuration { get; set; }
        DataPrimitif<string> Comment { get; set; }

        /// <summary>
        /// TagGuid, Guid and OperationType have only getters, unlike the fields above, so they
        /// cannot be assigned through this interface.
        /// </summary>
        DataPrimitif<System.Guid> TagGuid { get; }

        DataPrimitif<System.Guid> Guid { get; }
        DataEnum<CIPRemoteConstants.PlsOperationType, byte> OperationType { get; }
    }

    #endregion
}
