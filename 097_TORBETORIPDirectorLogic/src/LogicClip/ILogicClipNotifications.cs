/*
 * Declares get-only data shapes for clip notifications: created, deleted, all deleted, copied,
 * made and linked, plus an asset item update. Five of them have a matching error shape, and none
 * of the seven success shapes exposes setters. Most shapes share NumRequestOperation, and each
 * error shape carries a ushort SynchroDBRC.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicClip
{
    #region Clip created
    interface ILogicClipCreatedData
    {
        int IPClipID { get; }
        uint NumRequestOperation { get; }
        bool DeleteIfCancel { get; }

        bool IsFileReady { get; }
    }
    #endregion
    #region Clip created error
    interface ILogicClipCreatedErrorData
    {
        /// <summary>
        /// Created and deleted errors keep IPClipID beside the request number, while the
        /// all-deleted, copied and made errors carry only SynchroDBRC and NumRequestOperation.
        /// </summary>
        ushort SynchroDBRC { get; }
        uint NumRequestOperation { get; }
        int IPClipID { get; }
    }
    #endregion
    #region Clip deleted
    interface ILogicClipDeletedData
    {
        int ClipID { get; }
        uint NumRequestOperation { get; }
        /// <summary>
        /// Deleted data names the clip by ClipID, idLsm, Name and VarID rather than by IPClipID as
        /// the created data does.
        /// </summary>
        ILogicIDLSMEx idLsm { get; }
        string Name { get; }
        string VarID { get; }
    }
    #endregion
    #region clip deleted error
    interface ILogicClipDeletedErrorData
    {
        ushort SynchroDBRC { get; }
        uint NumRequestOperation { get; }
        int IPClipID { get; }
    }
    #endregion
    #region clip all deleted
    interface ILogicClipAllDeletedData
    {
        /// <summary>
        /// Identified by LsmSN rather than by any clip ID.
        /// </summary>
        ILogicLsmSerialNum LsmSN { get; }
        uint NumRequestOperation { get; }
    }
    #endregion
    #region clip all deleted error
    interface ILogicClipAllDeletedErrorData
    {
        ushort SynchroDBRC { get; }
        uint NumRequestOperation { get; }
    }
    #endregion
    #region clip copied
    interface ILogicClipCopiedData
    {
        int IPClipID { get; }
        ILogicIDLSMEx SourceIDLsm { get; }
        uint NumRequestOperation { get; }
    }
    #endregion
    #region clip copied error
    interface ILogicClipCopiedErrorData
    {
        ushort SynchroDBRC { get; }
        uint NumRequestOperation { get; }
    }
    #endregion
    #region asset item updated
    /// <summary>
    /// Neither this shape nor the linked one carries NumRequestOperation, and neither has an error
    /// counterpart.
    /// </summary>
    interface ILogicAssetItemUpdatedData
    {
        int AssetItemID { get; }
        int AssetID { get; }
    }
    #endregion
    #region clip maked
    interface ILogicClipMakedData
    {
        int IPClipID { get; }
        uint NumRequestOperation { get; }
    }
    #endregion
    #region clip maked error
    interface ILogicClipMakedErrorData
    {
        ushort SynchroDBRC { get; }
        uint NumRequestOperation { get; }
    }
    #endregion
    #region clip linked
    interface ILogicClipLinkedData
    {
        int AssetItemID { get; }
        bool Linked { get; }
    }
    #endregion
}
