/*
 * Mutable state for one clip operation, layered over ILogicOperationClipLsm. It holds the inputs,
 * such as the clip to create, the user, the published groups and the ID arrays of places to create
 * it in. It also holds flags recorded while the operation runs, and the source and virtual source
 * of a move or copy. ICloneable lets the whole state be copied as one object.
 */
using System;

using  TORBETOR.IPDirector.Logic.LogicBin;
using  TORBETOR.IPDirector.Logic.LogicData;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.DataAccess.DADataObject;



namespace TORBETOR.IPDirector.Logic.LogicClip
{
    internal interface ILogicOperationClipLsmInternal : ILogicOperationClipLsm, System.ICloneable
    {
        bool MetadataWasChange { get; set; }
        ILogicClipMAJOperation ClipMajOperation { get; set; }
        ILogicClip clipToCreate { get; set; }
        int OffsetTcIn { get; set; }
        bool FromImportXml { get; set; }
        bool TapeIDWasChange { get; set; }
        int AssetItemIDFromImportXML { get; set; }
        int AssetIdForDeleteAfterUpdate { get; set; }
        bool IsCopyMoveOperation { get; set; }
        bool MakeClipFromLightAsset { get; set; }
        String AssetTapeID { get; set; }
        bool DeleteAfterUpdate { get; set; }
        CIPRemoteConstants.TC_PRIMARY TcPrimary { get; set; }
        int CategoryID { get; set; }
        int UserID { get; set; }
        Int32[] GroupsPublished { get; set; }
        ILogicMetaDataProfile MetaDataProfile { get; set; }
        /// <summary>
        /// These four arrays hold the target, nearline, playlist and bin IDs that the clip is to be
        /// created in.
        /// </summary>
        int[] arTargetIdToCreateIn { get; set; }
        int[] arNearlineIdToCreateIn { get; set; }
        int[] arPlaylistIdToCreateIn { get; set; }
        int[] arBinIdToCreateIn { get; set; }
        int ElemPlaylistIDForShortRestore { get; set; }
        ILogicClipXtDestination[] arGigabitCopy { get; set; } // represent all xt on MS that were configured for autocopy
        ILogicClipXtDestination[] arXtRestore { get; set; }
        bool SendToDefArchiveProcessed { get; set; }
        uint NumRequestOperation { get; set; }
        DateTime DateTimeToExcecutePostProcess { get; set; }
        uint SynchroDBMachineID { get; set; }
        int IPClipIDForPostProcess { get; set; }
        /// <summary>
        /// Declared directly rather than through IDisposable, so a using statement cannot release
        /// an instance typed only as this interface; callers must call Dispose themselves.
        /// </summary>
        void Dispose();
        #region Source and destination of MoveCopy operation
        // Source
        IDAIDLSMEx SourceIDLsm { get; set; }  // LSM of source clip
        string SourceDisplayLsmKey { get; set; } // Key of LSM of source clip in infra's dictionnary
        IDAIPCMAssetItem SourceAssetItem { get; set; }  // Asset of source clip
        // Network used
        string SourceVirtualDisplayLsmKey { get; set; } // Key of VirtualLSM of source clip in infra's dictionnary
        IDAIDLSMEx VirtualSourceIDLsm { get; set; }   // VirtualLSM of source clip
        /// <summary>
        /// Same byte type as the _forceIDLsm arguments of the clip manager's copy and move
        /// factories.
        /// </summary>
        byte ForceIDLsm { get; set; }
        #endregion
        #region restore parameters
        /// <summary>
        /// The unsigned serial number and the byte page are grouped together as the restore
        /// parameters.
        /// </summary>
        uint RestoreStorageSerialNum { get; set; }
        byte RestoreStoragePage { get; set; }
        #endregion
    }
}
