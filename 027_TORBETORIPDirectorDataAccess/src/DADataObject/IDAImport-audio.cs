/*
 * Declares the internal data-access contracts for target transfer history jobs, job progress,
 * targets, pending target work, thumbnails, timecode limits and timelines. Record interfaces
 * derive from IDADataObjectBase and pass themselves as its type argument. They expose each field
 * as a get-only DataPrimitif, DataEnum or DataObject wrapper. Companion "Static" interfaces hold
 * the queries and bulk commands and answer with ReturnCode or ReturnCodeGeneric<T>. Small
 * interfaces with plain get/set properties carry query results. A progress record can be filled
 * from a history job through FromTargetHistoryJob, and it keeps that job in its TargetHistoryJob
 * member.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    #region IDATargetHistoryJob
    /// <summary>
    /// Record of one transfer of an element to a target. Every member is get-only, so callers reach
    /// values through the wrapper objects rather than by assigning the property.
    /// </summary>
    internal interface IDATargetHistoryJob : IDADataObjectBase<IDATargetHistoryJob>
    {
        DataPrimitif<DateTime> CreationDate { get; }
        DataPrimitif<bool> Deleted { get; }
        DataPrimitif<string> Destination { get; }
        /// <summary>
        /// The Destination* members (camera, LSM id, user number, serial number, storage id) mirror
        /// the Source* members further down. Keep both sets in step when adding a field.
        /// </summary>
        DataPrimitif<char> DestinationCamera { get; }
        DataPrimitif<Int16> DestinationLsmID { get; }
        DataPrimitif<byte> DestinationNumUser { get; }
        DataPrimitif<UInt32> DestinationSerialNum { get; }
        DataPrimitif<Int32> DestinationStorageID { get; }
        DataPrimitif<Int32> Duration { get; }
        DataPrimitif<Int32> ElementID { get; }
        DataPrimitif<String> ElementName { get; }
        /// <summary>
        /// Each DataEnum pairs a CIPRemoteConstants enum with byte as its second type argument.
        /// Changing an enum's members therefore goes together with this byte pairing.
        /// </summary>
        DataEnum<CIPRemoteConstants.DragDropItemType, byte> ElementType { get; }
        DataPrimitif<DateTime> EndTime { get; }
        /// <summary>
        /// The error information comes in two int codes, ErrorCode and ErrorCodeDesc. Each has its
        /// own string argument, alongside the free-text ErrorMsg.
        /// </summary>
        DataPrimitif<Int32> ErrorCode { get; }
        DataPrimitif<string> ErrorCodeArg { get; }
        DataPrimitif<int> ErrorCodeDesc { get; }
        DataPrimitif<string> ErrorCodeDescArg { get; }
        DataPrimitif<string> ErrorMsg { get; }
        DataPrimitif<Int32> ID { get; }
        DataPrimitif<DateTime> LastUpdate { get; }
        DataEnum<CIPRemoteConstants.JobMetadataImportStatus, byte> MetadataImport { get; }
        DataPrimitif<Int32> NewElemID { get; }
        DataPrimitif<string> OperationID { get; }
        DataPrimitif<string> ProcessingDevice { get; }
        /// <summary>
        /// Progress is held in several forms here: a TimeCode object, ProgressPCT, and an Int32
        /// ProgressTC whose format is kept separately as a byte in ProgressTCFormat.
        /// </summary>
        DataObject<TimeCode> ProgressDTC { get; }
        DataPrimitif<Int32> ProgressPCT { get; }
        DataPrimitif<Int32> ProgressTC { get; }
        DataPrimitif<byte> ProgressTCFormat { get; }
        DataPrimitif<char> SourceCamera { get; }
        DataPrimitif<String> SourceDescription { get; }
        DataPrimitif<string> SourceLouthID { get; }
        DataPrimitif<Int16> SourceLsmID { get; }
        DataPrimitif<string> SourceMaterialID { get; }
        DataPrimitif<byte> SourceNumUser { get; }
        DataPrimitif<UInt32> SourceSerialNum { get; }
        DataPrimitif<Int32> SourceStorageID { get; }
        DataEnum<CIPRemoteConstants.TargetSourceType, byte> SourceType { get; }
        DataPrimitif<DateTime> StartTime { get; }
        DataEnum<CIPRemoteConstants.TargetJobHistoryStatus, byte> Status { get; }
        DataPrimitif<Int32> TargetID { get; }
        DataPrimitif<string> TargetName { get; }
        DataEnum<CIPRemoteConstants.XFileBackupType, byte> TargetType { get; }
        /// <summary>
        /// TransfertType uses TargetJobHistoryType, while TargetType uses XFileBackupType. These
        /// are two distinct enums and are not interchangeable.
        /// </summary>
        DataEnum<CIPRemoteConstants.TargetJobHistoryType, byte> TransfertType { get; }
        DataPrimitif<Int32> UserID { get; }
        DataEnum<CIPRemoteConstants.XFileJobType, byte> XFileJobType { get; }
        DataPrimitif<string> XMLFileReceived { get; }
        DataPrimitif<string> XMLFileSent { get; }
        DataPrimitif<Int32> XMLUnitID { get; }
        DataPrimitif<int> AssetID { get; }
        DataEnum<CIPRemoteConstants.JobDestBackupModeType, byte> JobDestBackupMode { get; }
        /// <summary>
        /// ElemGuid identifies the element alongside the integer ElementID, so a lookup may go
        /// through either key.
        /// </summary>
        DataPrimitif<Guid> ElemGuid { get; }

        DataPrimitif<int> BinID { get; }


    }
    /// <summary>
    /// Queries over history jobs return ReturnCodeGeneric&lt;T&gt;. The commands (SetToFinished and
    /// the delete methods) return a plain ReturnCode.
    /// </summary>
    internal interface IDATargetHistoryJobStatic
    {
        /// <summary>
        /// Récupérer la dernière operation d'un asset item
        /// si DragDropItemType est égal à ClipPlaylist_XF alors _elementId est égal à elementId de la playlist
        /// si DragDropItemType est égal à Clip_XF alors _elementId est égal à asset_item
        /// </summary>
        ReturnCodeGeneric<IDATargetHistoryJob> GetLastJobForAssetItem(int _elementID, CIPRemoteConstants.DragDropItemType _elemType);
        /// <summary>
        /// This overload finds the job by element name and destination name instead of by id and
        /// item type.
        /// </summary>
        ReturnCodeGeneric<IDATargetHistoryJob> GetLastJobForAssetItem(string _elementName, string _destinationName);
        ReturnCodeGeneric<IDATargetHistoryJob> Get(int _id);
        /// <summary>
        /// Returns only the progress timecode rather than the whole job record.
        /// </summary>
        ReturnCodeGeneric<TimeCode> GetLastJobProgressTCForAssetItemID(int _assetItemID);
        ReturnCodeGeneric<List<IDATargetHistoryJob>> GetRunningJobs();
        /// <summary>
        /// Jobs are matched on asset item, asset and LSM serial number together.
        /// </summary>
        ReturnCodeGeneric<List<IDATargetHistoryJob>> GetExistingJobsOnSameXT(int _assetItemID, int _assetID, UInt32 _lsmSerialNum);
        /// <summary>
        /// The result type is int?, so callers must allow for a null value.
        /// </summary>
        ReturnCodeGeneric<int?> GetUserID(int _targetHistoryJobID);
        ReturnCodeGeneric<int?> GetIDForRunningOrScheduled(int _elementId, CIPRemoteConstants.DragDropItemType _elementType);
        /// <summary>
        /// _lsmID and _camera default to null, so callers may pass only the serial number.
        /// </summary>
        ReturnCode SetToFinished(UInt32 _lsmSerialNum, Int16? _lsmID = null, char? _camera = null);
        ReturnCodeGeneric<List<IDATargetHistoryJobTransfertInfo>> GetTargetHistoryJobTransfertInfo(int _CurrentAssetItem, int _UserID, CIPRemoteConstants.DragDropItemType _ItemType);
        /// <summary>
        /// The nullable status lets the result carry no status at all. The lookup key combines
        /// element id, item type and source type.
        /// </summary>
        ReturnCodeGeneric<CIPRemoteConstants.TargetJobHistoryStatus?> GetStatus(int _elementID, CIPRemoteConstants.DragDropItemType _elementType, CIPRemoteConstants.TargetSourceType _sourceType);
        ReturnCodeGeneric<List<IDATargetHistoryJob>> GetTargetHistoryJobListForOperation(String _OperationGuid, CIPRemoteConstants.DragDropItemType _ElementType);
        /// <summary>
        /// The total is returned as UInt32. _OnlyForCurrentUser decides whether _UserID narrows the
        /// sum.
        /// </summary>
        ReturnCodeGeneric<UInt32> GetTotalTransferDurationRunning(bool _OnlyForCurrentUser, int _UserID);
        /// <summary>
        /// DeleteHistory, DeleteAll and DeleteSelected all take the same _OnlyForCurrentUser and
        /// user id pair. DeleteSelected also takes explicit job ids and a _forceDeleteNotFinished
        /// flag.
        /// </summary>
        ReturnCode DeleteHistory(bool _OnlyForCurrentUser, int _UserID);
        ReturnCode DeleteAll(bool _OnlyForCurrentUser, int _userID);
        ReturnCode DeleteSelected(bool _OnlyForCurrentUser, List<Int32> _jobIDs, int _userID, bool _forceDeleteNotFinished);
        /// <summary>
        /// Takes IList&lt;int&gt;, so both arrays and List&lt;int&gt; can be passed.
        /// </summary>
        ReturnCodeGeneric<int> GetCancellableJobCountInList(IList<int> _jobIds);
        /// <summary>
        /// Both GetByOperationId and GetCurrentJobs receive an IDAUserManager, which passes the
        /// calling user's context into these queries.
        /// </summary>
        ReturnCodeGeneric<List<IDATargetHistoryJob>> GetByOperationId(string _operationId, IDAUserManager _userManager);
        ReturnCodeGeneric<List<IDATargetHistoryJob>> GetCurrentJobs(IDAUserManager _userManager, bool _onlyCurrentTransfersOn);
        /// <summary>
        /// Takes primary keys directly, unlike DeleteSelected, which also takes user and force
        /// arguments.
        /// </summary>
        ReturnCode PhysicalyDelete(List<int> _primaryKeys);
    }
    /// <summary>
    /// Result row returned by GetTargetHistoryJobTransfertInfo. It uses plain settable properties
    /// instead of wrappers. TargetType and LastUpdate are nullable, while CreationDate is not.
    /// </summary>
    internal interface IDATargetHistoryJobTransfertInfo
    {
        int TargetHistoryJobID { get; set; }
        CIPRemoteConstants.TargetJobHistoryStatus Status { get; set; }
        string ErrorMsg { get; set; }
        CIPRemoteConstants.XFileBackupType? TargetType { get; set; }
        string TargetName { get; set; }
        DateTime CreationDate { get; set; }
        DateTime? LastUpdate { get; set; }
    }
    /// <summary>
    /// List of history jobs with byte-array serialization. ToByte produces the buffer, and the
    /// FromByte overloads read one back and return an int.
    /// </summary>
    internal interface IDATargetHistoryJobs
    {
        /// <summary>
        /// ClonableList is used for the job list, so it can be duplicated as a whole.
        /// </summary>
        ClonableList<IDATargetHistoryJob> TargetHistoryJobList { get; }

        byte[] ToByte();
        int FromByte(byte[] _ByteData);
        /// <summary>
        /// This overload also takes _StartCounterSource, a starting position inside _ByteData, so
        /// the reader can begin partway into a larger buffer.
        /// </summary>
        int FromByte(int _StartCounterSource, byte[] _ByteData);
    }
    /// <summary>
    /// Pair returned by GetTargetIDAssetIDFromAssetItemID in IDATargetToDoStatic.
    /// </summary>
    internal interface IDATargetIDAssetID
    {
        int TargetID { get; set; }
        int AssetID { get; set; }
    }
    #endregion
    #region IDATargetJobProgressInfo
    /// <summary>
    /// Progress snapshot for one element. Several fields use different types than their
    /// IDATargetHistoryJob counterparts: ProgressPct is byte, ProgressTC is uint, ProgressTCFormat
    /// is an LSM_Video enum and Status is XFileBackupStatus. FromTargetHistoryJob therefore has to
    /// convert between them.
    /// </summary>
    internal interface IDATargetJobProgressInfo : IDADataObjectBase<IDATargetJobProgressInfo>
    {
        DataPrimitif<int> ID { get; }
        DataPrimitif<int> ElemID { get; }
        DataEnum<CIPRemoteConstants.XFileBackupStatus, byte> Status { get; }
        DataPrimitif<bool> IsAClip { get; }
        DataPrimitif<byte> ProgressPct { get; }
        DataPrimitif<uint> ProgressTC { get; }
        DataObject<TimeCode> ProgressDTC { get; }
        DataEnum<CIPRemoteConstants.LSM_Video, byte> ProgressTCFormat { get; }
        /// <summary>
        /// RecorderSourceItemID is Int64, wider than the Int32 ids used elsewhere in this file.
        /// </summary>
        DataPrimitif<Int64> RecorderSourceItemID { get; }
        DataPrimitif<string> ErrorMsg { get; }
        DataEnum<CIPRemoteConstants.AssetItemType, byte> Type { get; }
        DataEnum<CIPRemoteConstants.DragDropItemType, byte> ElementType { get; }
        DataPrimitif<Int32> NewElemID { get; }
        /// <summary>
        /// Holds the history job the snapshot relates to, alongside the copied fields.
        /// </summary>
        DataObject<IDATargetHistoryJob> TargetHistoryJob { get; }
        void FromTargetHistoryJob(IDATargetHistoryJob _targetJobHistory);
    }

    /// <summary>
    /// The collection is itself a data object, so a whole set of progress entries shares the
    /// IDADataObjectBase contract.
    /// </summary>
    internal interface IDATargetJobProgressInfos : IDADataObjectBase<IDATargetJobProgressInfos>
    {
        ClonableList<IDATargetJobProgressInfo> TargetJobProgressInfoList { get; }
    }
    #endregion
    #region IDATarget
    internal interface IDATargetStatic
    {
        ReturnCodeGeneric<List<Int32>> GetTargetIDs(int _backupUnitID);
        /// <summary>
        /// Creates a target from name, wrapping format, XML unit name, directory, playlist export
        /// type, XML flag and metadata path, and returns an int.
        /// </summary>
        ReturnCodeGeneric<int> AddTarget(string _targetName, CIPRemoteConstants.XFileWrappingFormat _wrappingFormat, string _xmlUnitName, string _destinationDirectory, 
            CIPRemoteConstants.EdlExportType _playlistExportType, bool _generateXml, string _metadataFilePath);
        ReturnCodeGeneric<int> AddTargetAccess(int _targetID, int _userID);
        /// <summary>
        /// Takes a list of target ids, so several targets are handled in one call.
        /// </summary>
        ReturnCode RemoteTarget(List<Int32> _targetIDs);
        ReturnCodeGeneric<List<IDATarget>> GetOrderedTargets();
        /// <summary>
        /// Same ordered list as the parameterless overload, but it also receives an IDAUserManager.
        /// </summary>
        ReturnCodeGeneric<List<IDATarget>> GetOrderedTargets(IDAUserManager _userManager);
        ReturnCodeGeneric<List<IDATarget>> GetTargetsToDelete();
        /// <summary>
        /// Returns a plain ReturnCode, so whether the name exists is conveyed by the return code
        /// itself.
        /// </summary>
        ReturnCode TargetNameAlreadyExist(string _Name);
        /// <summary>
        /// Despite the name, the result is the whole IDATarget, not an id.
        /// </summary>
        ReturnCodeGeneric<IDATarget> GetTargetIdFromGuid(Guid _targetGuid, IDAUserManager _userManager);
        /// <summary>
        /// GetTargetIDFromFullPath and GetTargetIDFromLoResPath both return int?, so callers must
        /// allow for null.
        /// </summary>
        ReturnCodeGeneric<int?> GetTargetIDFromFullPath(String _fullPath);
        ReturnCodeGeneric<int?> GetTargetIDFromLoResPath(String _fullPath);
    }
    #endregion
    #region IDATargetToDo
    /// <summary>
    /// Links one asset to one target by id.
    /// </summary>
    internal interface IDATargetToDo : IDADataObjectBase<IDATargetToDo>
    {
        DataPrimitif<Int32> ID { get; }
        DataPrimitif<Int32> AssetID { get; }
        DataPrimitif<Int32> TargetID { get; }
    }
    internal interface IDATargetToDoStatic
    {
        ReturnCodeGeneric<List<IDATargetIDAssetID>> GetTargetIDAssetIDFromAssetItemID(int _assetItem);
        /// <summary>
        /// Deletes by asset item and returns an int rather than a plain ReturnCode.
        /// </summary>
        ReturnCodeGeneric<int> DeleteFromAssetItemID(int _assetItem);
    }
    #endregion
    #region IDAThumbnail
    /// <summary>
    /// Thumbnail unit: a path and grab type tied to an XML unit.
    /// </summary>
    internal interface IDAThumbnail : IDADataObjectBase<IDAThumbnail>
    {
        DataPrimitif<Int32> ID { get; }
        DataPrimitif<Int32> XMLUnitID { get; }
        DataEnum<CIPRemoteConstants.XFileThumbnailUnitType, byte> GrabType { get; }
        DataPrimitif<string> Path { get; }
    }
    /// <summary>
    /// Camera is a string here, whereas history jobs store cameras as char.
    /// </summary>
    internal interface IDAThumbnailClip
    {
        string Camera { get; set; }
        string ClipLouthID { get; set; }
        string ClipMaterialID { get; set; }
        Int32 IPClipID { get; set; }
        Int16 LSMID { get; set; }
        Int32 PlaylistElemID { get; set; }
        TimeCode TC { get; set; }
        byte VideoFormat { get; set; }
        byte XTNumUser { get; set; }
    }
    internal interface IDAThumbnailPath
    {
        /// <summary>
        /// Pairs a thumbnail path with its IDAXMLUnit object rather than only the unit's id.
        /// </summary>
        string ThumbnailPath { get; set; }
        IDAXMLUnit XmlUnit { get; set; }
    }
    internal interface IDAThumbnailPathInfo
    {
        string BackupPath { get; set; }
        CIPRemoteConstants.XFileThumbnailUnitType GrabType { get; set; }
    }
    internal interface IDAThumbnailStatic
    {
        ReturnCodeGeneric<int> GetCountThumbnailsByType(CIPRemoteConstants.XFileThumbnailUnitType _type);
        ReturnCodeGeneric<List<IDAThumbnailPathInfo>> GetThumbnailPathInfo();
        /// <summary>
        /// GetThumbnailClipToDo and GetThumbnailPlaylistToDo both take a _count parameter that
        /// bounds how many pending entries are requested.
        /// </summary>
        ReturnCodeGeneric<List<IDAThumbnailClip>> GetThumbnailClipToDo(int _count);
        ReturnCodeGeneric<List<IDAThumbnailClip>> GetThumbnailPlaylistToDo(int _count);
        ReturnCodeGeneric<IDAThumbnailPath> GetThumbnailPath(CIPRemoteConstants.XFileThumbnailUnitType _grabType);
    }
    #endregion
    #region IDATimeCodeLimits
    /// <summary>
    /// Three In/Out timecode pairs: primary, TOD and user.
    /// </summary>
    internal interface IDATimeCodeLimits
    {
        TimeCode TimeCodePrimaryIn { get; set; }
        TimeCode TimeCodePrimaryOut { get; set; }
        TimeCode TimeCodeTodIn { get; set; }
        TimeCode TimeCodeTodOut { get; set; }
        TimeCode TimeCodeUserIn { get; set; }
        TimeCode TimeCodeUserOut { get; set; }
    }
    #endregion
    #region IDATimeline
    /// <summary>
    /// Timeline record. Unlike the other records, it mixes wrappers with settable plain members:
    /// BinIds, Locators, PublishedGroupIds, Tracks and TimelineVideoFormat. TimelineVideoFormat is
    /// an LSM_Video enum, kept beside the byte VideoFormat wrapper.
    /// </summary>
    internal interface IDATimeline : IDADataObjectBase<IDATimeline>
    {
        DataPrimitif<byte> AudioConfiguration { get; }
        List<Int32> BinIds { get; set; }
        DataPrimitif<DateTime> CreationDate { get; }
        DataPrimitif<byte> DefaultEffect {  get; }
        DataPrimitif<UInt16> DefaultEffectDuration { get; }
        DataPrimitif<string> Description { get; }
        DataPrimitif<string> DisplayLsmTlNum { get; }
        DataPrimitif<UInt32> EffectiveDuration { get; }
        DataObject<TimeCode> EstimatedDuration { get; }
        DataPrimitif<Guid> Guid { get; }
        DataPrimitif<Int32> ID { get; }
        DataObject<TimeCode> InitialTC { get; }
        IDAKeyword[] Keywords { get; }
        /// <summary>
        /// Five fixed keyword id slots exist beside the Keywords array, so keyword changes may need
        /// to touch both.
        /// </summary>
        DataPrimitif<Int32> KWID1 { get; }
        DataPrimitif<Int32> KWID2 { get; }
        DataPrimitif<Int32> KWID3 { get; }
        DataPrimitif<Int32> KWID4 { get; }
        DataPrimitif<Int32> KWID5 { get; }
        DataPrimitif<DateTime> LastUpdateDate { get; }
        List<IDATimelineLocator> Locators { get; set; }
        DataPrimitif<UInt32> LsmSerialNum { get; }
        DataPrimitif<Int16> LsmTimeLineNum { get; }
        DataPrimitif<string> Name { get; }
        DataPrimitif<byte> NombreMono { get; }
        DataObject<TimeCode> NowLinePosition { get; }
        DataPrimitif<Int16> NumberOfTracks { get; }
        DataPrimitif<string> Owner { get; }
        DataPrimitif<Int32> ProfileID { get; }
        List<Int32> PublishedGroupIds { get; set; }
        DataPrimitif<byte> ReadOnly { get; }
        /// <summary>
        /// Cas particulier (valant si l'attribut num<8 chiffres est présent dans le xml). Correspond à un num en 8 chiffres en minimum, le XT peut supporter 12 chiffres.
        /// NumericSort permet de trier les timelines par ordre logique
        /// </summary>
        DataPrimitif<string> SortLsmTlNum { get; }
        DataEnum<CIPRemoteConstants.SQLStatus, byte> SQLStatus { get; }
        CIPRemoteConstants.LSM_Video TimelineVideoFormat { get; set; }
        DataPrimitif<byte> TLVersion { get; }
        List<IDATimelineTrack> Tracks { get; set; }
        DataPrimitif<string> VarID { get; }
        DataPrimitif<byte> VarId_Size { get; }
        DataPrimitif<byte> VideoFormat { get; }
    }
    /// <summary>
    /// Access row linking a user to a timeline, with IsProprio marking the owner flag.
    /// </summary>
    internal interface IDATimelineAccess : IDADataObjectBase<IDATimelineAccess>
    {
        DataPrimitif<int> UserID { get; }
        DataPrimitif<int> TimeLineID { get; }
        DataPrimitif<bool> IsProprio { get; }
    }
    /// <summary>
    /// Exposes get-only plain values instead of wrappers.
    /// </summary>
    internal interface IDATimelineArchiveInfo
    {
        byte XtNumUser { get; }
        short TimelineNum { get; }
    }
    /// <summary>
    /// Argument set for timeline operations. It extends IDATimelineArgBase and uses wrappers for
    /// most fields.
    /// </summary>
    internal interface IDATimelineArg : IDATimelineArgBase
    {
        DataPrimitif<string> Name { get; }
        DataPrimitif<byte> VarId_Size { get; }
        DataPrimitif<string> VarID { get; }
        DataPrimitif<byte> ReadOnly { get; }
        
        DataPrimitif<UInt16> TrackNumber { get; }
        DataObject<TimeCode> TimeLineRefTimeCode { get; }

        DataPrimitif<byte> ConfigAudio { get; }
        DataPrimitif<byte> TimeLineDefaultEffect { get; }
        DataPrimitif<UInt16> TimeLineDefaultEffectDuration { get; }

        DataPrimitif<byte> Force { get; }
        DataPrimitif<bool> DeleteAssociatedClips { get; }

        DataPrimitif<UInt32> SerialNum { get; }

        /// <summary>
        /// MachineID and ApplicationID are the only plain settable members here, so they can be
        /// assigned directly.
        /// </summary>
        UInt32 MachineID { get; set; }
        byte ApplicationID { get; set; }

        DataPrimitif<int> TimelineID { get; }


        DataPrimitif<int> UserID { get; }

        DataPrimitif<bool> AddInFifo { get; }
        
    }
    #endregion
}
