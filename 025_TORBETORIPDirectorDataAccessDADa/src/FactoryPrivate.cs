/*
 * Builds the data objects of this data-access layer and hands each one back through an interface,
 * so callers never name the concrete classes. One shared factory is exposed through Instance.
 * Apart from CreateDASOMessageParameter, every Create method passes a concrete type, plus any
 * values it was given, to CreateInstance inherited from FactoryPrivateBase, and returns the result
 * typed as the interface in the type argument. The generic methods add compile-time constraints
 * that tie the concrete class to the interfaces it must implement. This class keeps no state of
 * its own beyond the shared instance, so its methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.Entity;
using System.Data.SqlClient;

using TORBETOR.IPDirector.DataAccess.DACodecManager;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Being sealed, no subclass can override or add to these factory methods; being internal, it
    /// and the concrete types it names are reachable only from inside this assembly.
    /// </summary>
    internal sealed class FactoryPrivate : TORBETOR.IPDirector.Infrastructure.FactoryPrivateBase
    {
        /// <summary>
        /// Returns the object built by the static field initializer below, the same object on every
        /// call. It already exists when Instance is first read, because static field initializers
        /// run during type initialization, before any static member is used.
        /// </summary>
        public static FactoryPrivate Instance
        { get { return s_Instance; } }
        /// <summary>
        /// Assigned once during type initialization, which the runtime performs a single time even
        /// if several threads touch the class at once, so callers of Instance cannot observe null
        /// or two different factories.
        /// </summary>
        static FactoryPrivate s_Instance = new FactoryPrivate();

        /// <summary>
        /// Public even though Instance exists, so code in the assembly can still build separate
        /// factories; each one passes the same fixed text to the base constructor.
        /// </summary>
        public FactoryPrivate()
            : base("DADataObject")
        {

        }

        /// <summary>
        /// Returns a nested-set object for element interface T, built from NestedSet&lt;T, U&gt;. U
        /// is the concrete element class: it must implement T and have a public parameterless
        /// constructor. For example, a call such as CreateNestedSet&lt;IX, X&gt;() does not compile
        /// unless X implements IX and can be created with new X().
        /// </summary>
        public IDAPrivateNestedSet<T> CreateNestedSet<T, U>()
            where T : IDANestedSet<T>
            where U : T, new()
        {
            // The closed generic type is formed from the caller's type arguments, so each distinct
            // pair of T and U yields a different concrete type handed to CreateInstance.
            return CreateInstance<IDAPrivateNestedSet<T>>(typeof(NestedSet<T, U>));
        }
        /// <summary>
        /// Builds a tree over nested-set elements. S is the public element interface, T a private
        /// interface that must itself be an IDAPrivateNestedSet&lt;S&gt;, and U the concrete class
        /// that must implement both S and T and be creatable with new; a U missing any of these is
        /// rejected at compile time.
        /// </summary>
        public IDAPrivateNestedSetTree<S> CreateNestedSetTree<S, T, U>()
            where S : IDANestedSet<S>
            where T : IDAPrivateNestedSet<S>
            where U : S, T, new()
        {
            // The result is exposed only as IDAPrivateNestedSetTree<S>, so T and U never appear in
            // the returned type even though they decide which NestedSetTree class is built.
            return CreateInstance<IDAPrivateNestedSetTree<S>>(typeof(NestedSetTree<S, T, U>));
        }

        /// <summary>
        /// This and the parameterless methods below differ only in the interface they return and
        /// the concrete type they name. Because the concrete class travels as a Type value, the
        /// compiler does not check that it implements the requested interface; a mismatched pair
        /// can only surface at run time. Adding a new data type means adding one such method with a
        /// matching pair.
        /// </summary>
        public IDADCSourceByTakeBlocData CreateIDADCSourceByTakeBlocData()
        {
            return CreateInstance<IDADCSourceByTakeBlocData>(typeof(DCSourceByTakeBlocData));
        }
        /// <summary>
        /// Same pattern as above; the interface and the class share a name apart from the IDA
        /// prefix, which is how most pairs in this class line up.
        /// </summary>
        public IDAAssetItemBlocDCData CreateIDAAssetItemBlocDCData()
        {
            return CreateInstance<IDAAssetItemBlocDCData>(typeof(AssetItemBlocDCData));
        }
        /// <summary>
        /// The requested result here is PrivateDBTransaction rather than an IDA interface, showing
        /// that CreateInstance is asked for whatever type the caller names, not necessarily an
        /// interface; the concrete class is DBTransaction.
        /// </summary>
        public PrivateDBTransaction CreateDBTransaction()
        {
            return CreateInstance<PrivateDBTransaction>(typeof(DBTransaction));
        }
        /// <summary>
        /// The only method here that skips CreateInstance: it builds the object directly with new,
        /// so DASOMessageParameter must have an accessible parameterless constructor, and the
        /// caller receives the concrete type itself rather than an interface.
        /// </summary>
        public DASOMessageParameter CreateDASOMessageParameter()
        {
            return new DASOMessageParameter();
        }
        /// <summary>
        /// Parameterless; only the concrete IPBrowseSelectedColumn type is handed on.
        /// </summary>
        public IDAPrivateIPBrowseSelectedColumn CreateIPBrowseSelectedColumn()
        {
            return CreateInstance<IDAPrivateIPBrowseSelectedColumn>(typeof(IPBrowseSelectedColumn));
        }

        public IDAPrivateCategory CreateCategory(){
            return CreateInstance<IDAPrivateCategory>(typeof(Category));
        }

        public IDAPrivateTarget CreateTarget(){
            return CreateInstance<IDAPrivateTarget>(typeof(Target));
        }
        public IDAPrivateAsset CreateAsset()
        {
            return CreateInstance<IDAPrivateAsset>(typeof(Asset));
        }

        public IDAPrivateAssetItem CreateAssetItem()
        {
            return CreateInstance<IDAPrivateAssetItem>(typeof(AssetItem));
        }

        /// <summary>
        /// The five values reach CreateInstance as a positional list after the concrete type, in
        /// parameter order: camera, LSM ID, serial number, name, source ID. Their order in this
        /// call is what decides which value lands where, so the call must be kept in step if the
        /// signature changes.
        /// </summary>
        public IDAAssetItemInfo CreateAssetItemInfo(Char _camera, Int16 _lsmID,  UInt32 _lsmSerialNum, String _name, String _sourceLouthID)
        {
            // Name and source ID are both strings, so swapping them in this call would still
            // compile.
            return CreateInstance<IDAAssetItemInfo>(typeof(AssetItemInfo), _camera, _lsmID, _lsmSerialNum, _name, _sourceLouthID);
        }

        public IDAPrivateBin CreateBin(){
            return CreateInstance<IDAPrivateBin>(typeof(Bin));
        }

        public IDAPrivateKeyword CreateKeyword(){
            return CreateInstance<IDAPrivateKeyword>(typeof(Keyword));
        }

        public IDAPrivateKeywordGrid CreateKeywordGrid(){
            return CreateInstance<IDAPrivateKeywordGrid>(typeof(KeywordGrid));
        }

        public IDAPrivateKeywordTree CreateKeywordTree()
        {
            return CreateInstance<IDAPrivateKeywordTree>(typeof(KeywordTree));
        }

        public IDAPrivateKeywordTreeElem CreateKeywordTreeElem()
        {
            return CreateInstance<IDAPrivateKeywordTreeElem>(typeof(KeywordTreeElem));
        }

        public IDAPrivateKeywordGridElem CreateKeywordGridElem()
        {
            return CreateInstance<IDAPrivateKeywordGridElem>(typeof(KeywordGridElem));
        }

        public IDAPrivateKeywordGridTab CreateKeywordGridTab()
        {
            return CreateInstance<IDAPrivateKeywordGridTab>(typeof(KeywordGridTab));
        }

        public IDAPrivateLog CreateLog()
        {
            return CreateInstance<IDAPrivateLog>(typeof(Log));
        }

        public IDAPrivateLogsheet CreateLogSheet()
        {
            return CreateInstance<IDAPrivateLogsheet>(typeof(Logsheet));
        }

        public IDAPrivateUserError CreateUserError()
        {
            return CreateInstance<IDAPrivateUserError>(typeof(UserError));
        }

        public IDAPrivateTargetHistoryJob CreateTargetHistoryJob()
        {
            return CreateInstance<IDAPrivateTargetHistoryJob>(typeof(TargetHistoryJob));
        }

        public IDAPrivateSource CreateSource()
        {
            return CreateInstance<IDAPrivateSource>(typeof(Source));
        }

        public IDAPrivateSourceItem CreateSourceItem()
        {
            return CreateInstance<IDAPrivateSourceItem>(typeof(SourceItem));
        }

        public IDAPrivateSourceCtrlSourceItem CreateSourceCtrlSourceItem()
        {
            return CreateInstance<IDAPrivateSourceCtrlSourceItem>(typeof(SourceCtrlSourceItem));
        }

        public IDAPrivateXMLUnit CreateXMLUnit()
        {
            return CreateInstance<IDAPrivateXMLUnit>(typeof(XMLUnit));
        }

        public IDAPrivateIdentifiantPlaylistElem CreateIdentifiantPlaylistElem()
        {
            return CreateInstance<IDAPrivateIdentifiantPlaylistElem>(typeof(IdentifiantPlaylistElem));
        }

        /// <summary>
        /// The target-type enum value and the integer ID are forwarded in that order together with
        /// the StreamDestination type.
        /// </summary>
        public IDAStreamDestination CreateStreamDestination(CIPRemoteConstants.DefaultTargetType _type, int _id)
        {
            return CreateInstance<IDAStreamDestination>(typeof(StreamDestination), _type, _id);
        }

        /// <summary>
        /// Two integer IDs, asset item first and asset second; both are Int32, so a swapped pair
        /// compiles without complaint.
        /// </summary>
        public IDAAssetItemAsset CreateAssetItemAsset(Int32 _assetItemID, Int32 _assetID)
        {
            return CreateInstance<IDAAssetItemAsset>(typeof(AssetItemAsset), _assetItemID, _assetID);
        }

        /// <summary>
        /// Pairs an integer ID with a Guid; both are value types, so the callee receives copies and
        /// later changes to the caller's variables do not reach them.
        /// </summary>
        public IDAIDGuid CreateIDGuid(Int32 _id, Guid _guid)
        {
            return CreateInstance<IDAIDGuid>(typeof(IDGuid), _id, _guid);
        }

        /// <summary>
        /// Extends CreateIDGuid with a name and a second string identifier; the four values are
        /// forwarded as id, guid, name, varId.
        /// </summary>
        public IDAIDGuidName CreateIDGuidName(Int32 _id,Guid _guid, String _name, String _varId)
        {
            return CreateInstance<IDAIDGuidName>(typeof(IDGuidName), _id,  _guid, _name, _varId);
        }
        
        /// <summary>
        /// Both CreateIDName overloads build IDName. This one forwards two values, so the concrete
        /// type receives only an ID and a name.
        /// </summary>
        public IDAIDName CreateIDName(Int32 _id, String _name)
        {
            return CreateInstance<IDAIDName>(typeof(IDName), _id, _name);
        }
        /// <summary>
        /// The three-value overload adds a camera character after the name. The overload chosen
        /// depends on whether a Char is supplied: CreateIDName(3, "A") forwards two values, while
        /// CreateIDName(3, "A", 'B') forwards three.
        /// </summary>
        public IDAIDName CreateIDName(Int32 _id, String _name, Char _cam)
        {
            return CreateInstance<IDAIDName>(typeof(IDName), _id, _name, _cam);
        }

        /// <summary>
        /// The pending-operation flag travels as a byte, after the asset item ID and the asset ID,
        /// so it can only hold values from 0 to 255.
        /// </summary>
        public IDAAssetItemAssetOperationPending CreateAssetItemAssetOperationPending(Int32 _assetItemID, Int32 _assetID, byte _operationPending)
        {
            return CreateInstance<IDAAssetItemAssetOperationPending>(typeof(AssetItemAssetOperationPending), _assetItemID, _assetID, _operationPending);
        }

        /// <summary>
        /// Five values forwarded in parameter order; unlike CreateAssetItemInfo, the two IDs come
        /// first and the camera follows them.
        /// </summary>
        public IDAAssetItemAssetLsmIDLsmSerialNumCamera CreateAssetItemAssetLsmIDLsmSerialNumCamera(Int32 _assetItemID, Int32 _assetID, Char _camera, Int16 _lsmID, UInt32 _lsmSerialNum)
        {
            return CreateInstance<IDAAssetItemAssetLsmIDLsmSerialNumCamera>(typeof(AssetItemAssetLsmIDLsmSerialNumCamera), _assetItemID, _assetID, _camera, _lsmID, _lsmSerialNum);
        }

        /// <summary>
        /// Four archive values, forwarded in parameter order; being Byte, the user number is
        /// limited to 0 through 255.
        /// </summary>
        public IDAPlaylistArchiveInfo CreatePlaylistArchiveInfo(Byte _xtNumUser, Int16 _lsmPlaylistNum, Int16 _nbAudioOutput, Int32 _xtSerialNumber)
        {
            return CreateInstance<IDAPlaylistArchiveInfo>(typeof(PlaylistArchiveInfo),_xtNumUser, _lsmPlaylistNum, _nbAudioOutput, _xtSerialNumber);
        }

        /// <summary>
        /// Only the user number and timeline number are forwarded, in that order.
        /// </summary>
        public IDATimelineArchiveInfo CreateTimelineArchiveInfo(Byte _xtNumUser, Int16 _timelineNum)
        {
            return CreateInstance<IDATimelineArchiveInfo>(typeof(TimelineArchiveInfo),_xtNumUser, _timelineNum);
        }

        public IDAArchiveDefaultInfo CreateArchiveDefaultInfo()
        {
            return CreateInstance<IDAArchiveDefaultInfo>(typeof(ArchiveDefaultInfo));
        }

        public IDAUserIdLogin CreateUserIdLogin()
        {
            return CreateInstance<IDAUserIdLogin>(typeof(UserIdLogin));
        }

        public IDACreateThumbnailInfo CreateCreateThumbnailInfo()
        {
            return CreateInstance<IDACreateThumbnailInfo>(typeof(CreateThumbnailInfo));
        }

        public IDAMoveMediaItemInfo CreateMoveMediaItemInfo()
        {
            return CreateInstance<IDAMoveMediaItemInfo>(typeof(MoveMediaItemInfo));
        }

        public IDAMediaItemStorageInfo CreateMediaItemStorageInfo()
        {
            return CreateInstance<IDAMediaItemStorageInfo>(typeof(MediaItemStorageInfo));
        }

        /// <summary>
        /// Takes the serial number as Int32 but forwards it as UInt32, with the mode placed last.
        /// </summary>
        public IDAMediaItemIdSourceItemModeSourceItemLsmSerialNum CreateMediaItemIdSourceItemModeSourceItemLsmSerialNum(Int32 _mediaItemId, Int32 _sourceItemLsmSerialNum, CIPRemoteConstants.Mode _sourceItemMode)
        {
            // The (UInt32) cast keeps the bit pattern in an unchecked context: 5 stays 5, while -1
            // becomes 4294967295 and Int32.MinValue becomes 2147483648. In a checked context a
            // negative value would throw OverflowException instead.
            return CreateInstance<IDAMediaItemIdSourceItemModeSourceItemLsmSerialNum>(typeof(MediaItemIdSourceItemModeSourceItemLsmSerialNum), _mediaItemId, (UInt32)_sourceItemLsmSerialNum, _sourceItemMode);
        }

        public IDAThumbnailPathInfo CreateThumbnailPathInfo()
        {
            return CreateInstance<IDAThumbnailPathInfo>(typeof(ThumbnailPathInfo));
        }

        public IDAThumbnailClip CreateThumbnailClip()
        {
            return CreateInstance<IDAThumbnailClip>(typeof(ThumbnailClip));
        }

        public IDAPrivateMedia CreateMedia()
        {
            return CreateInstance<IDAPrivateMedia>(typeof(Media));
        }

        public IDAPrivateMediaItem CreateMediaItem()
        {
            return CreateInstance<IDAPrivateMediaItem>(typeof(MediaItem));
        }

        public IDAPrivateMediaItemHistory CreateMediaItemHistory()
        {
            return CreateInstance<IDAPrivateMediaItemHistory>(typeof(MediaItemHistory));
        }

        public IDAIDLsmExAssetID CreateIDLsmExAssetID()
        {
            return CreateInstance<IDAIDLsmExAssetID>(typeof(IDLsmExAssetID));
        }

        /// <summary>
        /// CreateIDAIDLSMEx and CreateIDAPrivateIDLSMEx both build IDLSMEx; they differ only in
        /// which interface the caller receives.
        /// </summary>
        public IDAIDLSMEx CreateIDAIDLSMEx()
        {
            return CreateInstance<IDAIDLSMEx>(typeof(IDLSMEx));
        }

        public IDAAssignAssetItemToAssetInfo CreateAssignAssetItemToAssetInfo()
        {
            return CreateInstance<IDAAssignAssetItemToAssetInfo>(typeof(AssignAssetItemToAssetInfo));
        }

        public IDAAssetItemIDVarID CreateAssetItemIDVarID()
        {
            return CreateInstance<IDAAssetItemIDVarID>(typeof(AssetItemIDVarID));
        }

        /// <summary>
        /// Takes camera, LSM ID and serial number and forwards them in that same order.
        /// </summary>
        public IDALsmSerialNumLsmIDCamera CreateLsmSerialNumLsmIDCamera(Char _camera, Int16 _lsmID, UInt32 _lsmSerialNum)
        {
            return CreateInstance<IDALsmSerialNumLsmIDCamera>(typeof(LsmSerialNumLsmIDCamera), _camera, _lsmID, _lsmSerialNum);
        }
        
        /// <summary>
        /// Parameterless; only the XMLUnitSerialNumber type is handed on.
        /// </summary>
        public IDAPrivateXMLUnitSerialNumber CreateXMLUnitSerialNumber()
        {
            return CreateInstance<IDAPrivateXMLUnitSerialNumber>(typeof(XMLUnitSerialNumber));
        }

  
        public IDAAssetGuidAssetItemVarIdClipLouthID CreateAssetGuidAssetItemVarIdClipLouthID()
        {
            return CreateInstance<IDAAssetGuidAssetItemVarIdClipLouthID>(typeof(AssetGuidAssetItemVarIdClipLouthID));
        }

        public IDAPlaylistElemIdentifiant CreatePlaylistElemIdentifiant()
        {
            return CreateInstance<IDAPlaylistElemIdentifiant>(typeof(PlaylistElemIdentifiant));
        }

        public IDAPrivateUFProfileDefinition CreateUFProfileDefinition()
        {
            return CreateInstance<IDAPrivateUFProfileDefinition>(typeof(UFProfileDefinition));
        }

        public IDAPrivateUFComboFieldValue CreateUFCombFieldValue()
        {
            return CreateInstance<IDAPrivateUFComboFieldValue>(typeof(UFComboFieldValue));
        }
        public IDAPrivateProfile CreateProfile()
        {
            return CreateInstance<IDAPrivateProfile>(typeof(Profile));
        }

        public IDAAssetIDModeLsmID CreateAssetIDModeLsmID()
        {
            return CreateInstance<IDAAssetIDModeLsmID>(typeof(AssetIDModeLsmID));
        }

        public IDAAssetItemModeType CreateAssetItemModeType()
        {
            return CreateInstance<IDAAssetItemModeType>(typeof(AssetItemModeType));
        }

        public IDAAssetItemTypeMediaItemAssetID CreateAssetItemTypeMediaItemAssetID()
        {
            return CreateInstance<IDAAssetItemTypeMediaItemAssetID>(typeof(AssetItemTypeMediaItemAssetID));
        }

        public IDAAssetItemGroupGuidAndType CreateAssetItemGroupGuidAndType()
        {
            return CreateInstance<IDAAssetItemGroupGuidAndType>(typeof(AssetItemGroupGuidAndType));
        }


        public IDAAssetItemTodLimits CreateAssetItemTodLimits()
        {
            return CreateInstance<IDAAssetItemTodLimits>(typeof(AssetItemTodLimits));
        }

        public IDADirectoryMember CreateDirectoryMember()
        {
            return CreateInstance<IDADirectoryMember>(typeof(DirectoryMember));
        }

        public IDAPlaylistItemIDLsmNumPlaylistElemID CreateIDAPlaylistItemIDLsmNumPlaylistElemID()
        {
            return CreateInstance<IDAPlaylistItemIDLsmNumPlaylistElemID>(typeof(PlaylistItemIDLsmNumPlaylistElemID));
        }

        public IDAAssetItemIDGuidAssetIDGuid CreateIDAAssetItemIDGuidAssetIDGuid()
        {
            return CreateInstance<IDAAssetItemIDGuidAssetIDGuid>(typeof(AssetItemIDGuidAssetIDGuid));
        }

        public IDAAssetItemIDGuidAssetID CreateIDAAssetItemIDGuidAssetID()
        {
            return CreateInstance<IDAAssetItemIDGuidAssetID>(typeof(AssetItemIDGuidAssetID));
        }

        public IDAUpdateXmlFileInfo CreateIDAUpdateXmlFileInfo()
        {
            return CreateInstance<IDAUpdateXmlFileInfo>(typeof(UpdateXmlFileInfo));
        }

        public IDAAssetIDThumbnailTCRefPath CreateIDAAssetIDThumbnailTCRefPath()
        {
            return CreateInstance<IDAAssetIDThumbnailTCRefPath>(typeof(AssetIDThumbnailTCRefPath));
        }

        /// <summary>
        /// This method forwards the caller's byte array reference itself, not a copy, so the caller
        /// and whatever CreateInstance builds start out holding the same array.
        /// </summary>
        public IDAIrqInOffsetParam CreateIrqInOffsetParam(int _irqIn, int _offset, byte[] _param)
        {
            return CreateInstance<IDAIrqInOffsetParam>(typeof(IrqInOffsetParam), _irqIn, _offset, _param);
        }

        /// <summary>
        /// Seven storage values, including the user name and password strings, are forwarded in
        /// parameter order after the DirectoryStorage type; the authentication method arrives as a
        /// raw byte rather than an enum.
        /// </summary>
        public IDADirectoryStorage CreateIDADirectoryStorage(Int32 _ID, String _UncPath, byte _AuthenticationMethod, String _User, String _Password, Boolean _Accessible, Boolean _MaxManagedNLReached)
        {
            return CreateInstance<IDADirectoryStorage>(typeof(DirectoryStorage), _ID, _UncPath, _AuthenticationMethod, _User, _Password, _Accessible, _MaxManagedNLReached);
        }

        public IDAPrivateVtrBatchItem CreateIDAPrivateVtrBatchItem()
        {
            return CreateInstance<IDAPrivateVtrBatchItem>(typeof(VtrBatchItem));
        }

        /// <summary>
        /// Camera then LSM ID, the same leading order used by CreateLsmSerialNumLsmIDCamera.
        /// </summary>
        public IDALsmIDCamera CreateLsmIDCamera(Char _camera, Int16 _lsmID)
        {
            return CreateInstance<IDALsmIDCamera>(typeof(LsmIDCamera), _camera, _lsmID);
        }

        public IDAPrivateLogsheetRelevantMedia CreateIDAPrivateLogsheetRelevantMedia()
        {
            return CreateInstance<IDAPrivateLogsheetRelevantMedia>(typeof(LogsheetRelevantMedia));
        }

        public IDAPrivateStorage CreateStorage()
        {
            return CreateInstance<IDAPrivateStorage>(typeof(Storage));
        }

        public IDAPrivatePlayerItem CreatePlayerItem()
        {
            return CreateInstance<IDAPrivatePlayerItem>(typeof(PlayerItem));
        }

        /// <summary>
        /// Serial number, name and network name are forwarded in that order; name and network name
        /// are both strings, so their order in the call is not checked by the compiler.
        /// </summary>
        public IDADefaultXTInfo CreateDefaultXTInfo(UInt32 _lsmSerialNum, String _name, String _netName)
        {
            return CreateInstance<IDADefaultXTInfo>(typeof(DefaultXTInfo), _lsmSerialNum, _name, _netName);
        }

        public IDAGetMediaItemOperationInXMLInfo CreateGetMediaItemOperationInXMLInfo()
        {
            return CreateInstance<IDAGetMediaItemOperationInXMLInfo>(typeof(GetMediaItemOperationInXMLInfo));
        }

        public IDAFileNameStorageName CreateFileNameStorageName()
        {
            return CreateInstance<IDAFileNameStorageName>(typeof(FileNameStorageName));
        }

        /// <summary>
        /// Ten values reach CreateInstance in parameter order. The last three are nullable, and
        /// this method forwards a null accessibility flag, serial number or discarded-nearline
        /// count as null rather than substituting a default.
        /// </summary>
        public IDARessourceManagementMonitoring CreateRessourceManagementMonitoring(int _id, CIPRemoteConstants.RessourceType _ressourceType, string _name, int _synchroRequestManaging, int _synchroManaging, DateTime _watchDogManaging, int _mode, int? _accessible, uint? _serialNumber, int? _nlDiscardedCauseTooMuchNearline)
        {
            return CreateInstance<IDARessourceManagementMonitoring>(typeof(RessourceManagementMonitoring),
                _id, _ressourceType, _name, _synchroRequestManaging,
                _synchroManaging, _watchDogManaging, _mode, _accessible, _serialNumber, _nlDiscardedCauseTooMuchNearline);
        }

        /// <summary>
        /// All three values may be absent: the master ID and status are nullable and the name is a
        /// reference. The factory forwards them without any check.
        /// </summary>
        public IDAWatchDogSynchroDBWithName CreateWatchDogSynchroDBWithName(Int32? _masterID, String _masterName, Int16? _status)
        {
            return CreateInstance<IDAWatchDogSynchroDBWithName>(typeof(WatchDogSynchroDBWithName),
                _masterID,
                _masterName,
                _status);
        }

        public IDABinRulesValidityInfo CreateIDABinRulesValidityInfo()
        {
            return CreateInstance<IDABinRulesValidityInfo>(typeof(BinRulesValidityInfo));
        }

        /// <summary>
        /// Bin ID then asset ID, both Int32; a swapped pair compiles.
        /// </summary>
        public IDABinIDAssetID CreateIDABinIDAssetID(Int32 _binID, Int32 _assetID)
        {
            return CreateInstance<IDABinIDAssetID>(typeof(BinIDAssetID), _binID, _assetID);
        }

        public IDAPrivateBinRules CreateIDAPrivateBinRules()
        {
            return CreateInstance<IDAPrivateBinRules>(typeof(BinRules));
        }

        /// <summary>
        /// Bin ID then bin element ID, forwarded unchanged.
        /// </summary>
        public IDABinIdBinElemId CreateIDABinIdBinElemId(Int32 _binId, Int32 _binElemId)
        {
            return CreateInstance<IDABinIdBinElemId>(typeof(BinIdBinElemId), _binId, _binElemId);
        }

        /// <summary>
        /// The level is a Byte, so callers cannot pass a value below 0 or above 255 without an
        /// explicit conversion; ID, left and right are forwarded as Int32 ahead of it.
        /// </summary>
        public IDANestedSetInfo CreateIDANetstedSetInfo(Int32 _id, Int32 _left, Int32 _right, Byte _level)
        {
            return CreateInstance<IDANestedSetInfo>(typeof(NestedSetInfo), _id, _left, _right, _level);
        }

        /// <summary>
        /// Thirteen values are forwarded in parameter order. Most are nullable or TimeCode, and a
        /// null asset ID, fill-and-key field or protect/borne value reaches the concrete type as
        /// null, since this method tests none of them.
        /// </summary>
        public IDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut CreateIDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut(int? _assetID, string _varID, int? _fillAndKeyID, CIPRemoteConstants.FillAndKeyType? _fillAndKeyType, byte? _fillAndKeyPos, TimeCode _assetItemTodTCIn, TimeCode _assetItemUserTCIn, int? _assetItemProtectOut, int? _assetItemBorneIn, int? _assetItemBorneOut, TimeCode _assetLimitIn, string _clipName, string _clipLouthID)
        {
            return CreateInstance<IDAAssetIDVarIDFKIDFKTypeFKPosTCInTcOut>(typeof(AssetIDVarIDFKIDFKTypeFKPosTCInTcOut), _assetID, _varID, _fillAndKeyID, _fillAndKeyType, _fillAndKeyPos, _assetItemTodTCIn, _assetItemUserTCIn, _assetItemProtectOut, _assetItemBorneIn, _assetItemBorneOut, _assetLimitIn, _clipName, _clipLouthID);
        }

        /// <summary>
        /// A date and a count, forwarded in that order with the BinRulesStat type.
        /// </summary>
        public IDABinRulesStat CreateIDABinRulesStat(DateTime _date, Int32 _nb)
        {
            return CreateInstance<IDABinRulesStat>(typeof(BinRulesStat), _date, _nb);
        }

        /// <summary>
        /// ID then keyword type enum, mirroring CreateIDASourceItemIDType further down.
        /// </summary>
        public IDAKeywordIDType CreateIDAKeywordIDType(int _id, CIPRemoteConstants.KeywordType _type)
        {
            return CreateInstance<IDAKeywordIDType>(typeof(KeywordIDType), _id, _type);
        }

        public IDAPlayerItemNumStorageSerialNumber CreateIDAPlayerItemNumStorageSerialNumber()
        {
            return CreateInstance<IDAPlayerItemNumStorageSerialNumber>(typeof(PlayerItemNumStorageSerialNumber));
        }

        public IDALsmSerialNumNum CreateIDALsmSerialNumNum()
        {
            return CreateInstance<IDALsmSerialNumNum>(typeof(LsmSerialNumNum));
        }

        public IDAPlayListElementInfo CreateIDAPlayListElementInfo()
        {
            return CreateInstance<IDAPlayListElementInfo>(typeof(PlayListElementInfo));
        }

        public IDAChannelInfos CreateIDAChannelInfos()
        {
            return CreateInstance<IDAChannelInfos>(typeof(ChannelInfos));
        }

        public IDAUsersLoginNameSurname CreateIDAUsersLoginNameSurname()
        {
            return CreateInstance<IDAUsersLoginNameSurname>(typeof(UsersLoginNameSurname));
        }

        public IDAClipInfo CreateIDAClipInfo()
        {
            return CreateInstance<IDAClipInfo>(typeof(ClipInfo));
        }

        public IDALsmSerialNumClipCount CreateIDALsmSerialNumClipCount()
        {
            return CreateInstance<IDALsmSerialNumClipCount>(typeof(LsmSerialNumClipCount));
        }

        public IDALsmSerialNumLsmTimeLineNum CreateIDALsmSerialNumLsmTimeLineNum()
        {
            return CreateInstance<IDALsmSerialNumLsmTimeLineNum>(typeof(LsmSerialNumLsmTimeLineNum));
        }

        public IDALsmSerialNumCameraTodLimitIn CreateIDALsmSerialNumCameraTodLimitIn()
        {
            return CreateInstance<IDALsmSerialNumCameraTodLimitIn>(typeof(LsmSerialNumCameraTodLimitIn));
        }

        public IDALsmSerialNumCameraName CreateIDALsmSerialNumCameraName()
        {
            return CreateInstance<IDALsmSerialNumCameraName>(typeof(LsmSerialNumCameraName));
        }

        /// <summary>
        /// New status comes before old status in both the parameter list and the forwarded values.
        /// Both share the PMCoverage type, so a caller that swaps them still compiles but passes
        /// them the wrong way round.
        /// </summary>
        public IDALogIDLogsheetIDPMCoverageStatus CreateIDALogIDLogsheetIDPMCoverageStatus(Int32 _logID, Int32 _logsheetID, CIPRemoteConstants.PMCoverage _newPMCoverageStatus, CIPRemoteConstants.PMCoverage _oldPMCoverageStatus)
        {
            return CreateInstance<IDALogIDLogsheetIDPMCoverageStatus>(typeof(LogIDLogsheetIDPMCoverageStatus), _logID, _logsheetID, _newPMCoverageStatus, _oldPMCoverageStatus);
        }

        /// <summary>
        /// Parameters run asset Guid first, then log Guid, the reverse of the order in the method
        /// name, and the values are forwarded asset first. Both are Guid, so a swap in a call would
        /// not be caught.
        /// </summary>
        public IDALogGuidAssetGuid CreateIDALogGuidAssetGuid(Guid _assetGuid, Guid _logGuid)
        {
            return CreateInstance<IDALogGuidAssetGuid>(typeof(LogGuidAssetGuid), _assetGuid, _logGuid);
        }

        /// <summary>
        /// Six values; the interest level is a Byte, limiting it to 0 through 255, and the keyword
        /// number sits between the type and the interest level.
        /// </summary>
        public IDAAssetIDKWIDKWValueKWTypeKWNumKWIL CreateIDAAssetIDKWIDKWValueKWTypeKWNumKWIL(Int32 _assetID, Int32 _keywordID, string _keywordValue, CIPRemoteConstants.KeywordType _keywordType, Int32 _keywordNum, Byte _keywordInterestLevel)
        {
            return CreateInstance<IDAAssetIDKWIDKWValueKWTypeKWNumKWIL>(typeof(AssetIDKWIDKWValueKWTypeKWNumKWIL), _assetID, _keywordID, _keywordValue, _keywordType, _keywordNum, _keywordInterestLevel);
        }

        public IDAClipSummary CreateIDAClipSummary()
        {
            return CreateInstance<IDAClipSummary>(typeof(ClipSummary));
        }

        public IDALinkedPlayerInfo CreateIDALinkedPlayerInfo()
        {
            return CreateInstance<IDALinkedPlayerInfo>(typeof(LinkedPlayerInfo));
        }

        public IDAGangedChannelInfos CreateIDAGangedChannelInfos()
        {
            return CreateInstance<IDAGangedChannelInfos>(typeof(GangedChannelInfos));
        }


        public IDALsmSerialNumberMSListPosChannelNum CreateIDALsmSerialNumberMSListPosChannelNum()
        {
            return CreateInstance<IDALsmSerialNumberMSListPosChannelNum>(typeof(LsmSerialNumberMSListPosChannelNum));
        }


        public IDALastestCreatedClipInfo CreateIDALastestCreatedClipInfo()
        {
            return CreateInstance<IDALastestCreatedClipInfo>(typeof(LastestCreatedClipInfo));
        }

        public IDALinkedClipInfo CreateIDALinkedClipInfo()
        {
            return CreateInstance<IDALinkedClipInfo>(typeof(LinkedClipInfo));
        }

        public IDALinkedClipInfo2 CreateIDALinkedClipInfo2()
        {
            return CreateInstance<IDALinkedClipInfo2>(typeof(LinkedClipInfo2));
        }

        public IDARelatedClipWithMeInfo CreateIDARelatedClipWithMeInfo()
        {
            return CreateInstance<IDARelatedClipWithMeInfo>(typeof(RelatedClipWithMeInfo));
        }

        public IDALsmSerialNumNumPasserelle CreateIDALsmSerialNumNumPasserelle()
        {
            return CreateInstance<IDALsmSerialNumNumPasserelle>(typeof(LsmSerialNumNumPasserelle));
        }

        /// <summary>
        /// The protect-in value is a UInt64 while the limit is a TimeCode; they are forwarded in
        /// that order.
        /// </summary>
        public IDAProtectInLimitIn CreateIDAProtectInLimitIn(UInt64 _protectIn, TimeCode _limitIn)
        {
            return CreateInstance<IDAProtectInLimitIn>(typeof(ProtectInLimitIn),_protectIn, _limitIn);
        }

        public IDAAssetItemNameStorageNameNumUser CreateIDAAssetItemNameStorageNameNumUser()
        {
            return CreateInstance<IDAAssetItemNameStorageNameNumUser>(typeof(AssetItemNameStorageNameNumUser));
        }

        public IDAAssetItemNameLsmIdCamStorageNameNumUser CreateIDAAssetItemNameLsmIdCamStorageNameNumUser()
        {
            return CreateInstance<IDAAssetItemNameLsmIdCamStorageNameNumUser>(typeof(AssetItemNameLsmIdCamStorageNameNumUser));
        }

        public IDAClipSearByCurrentTCSummary CreateIDAClipSearByCurrentTCSummary()
        {
            return CreateInstance<IDAClipSearByCurrentTCSummary>(typeof(ClipSearByCurrentTCSummary));
        }

        /// <summary>
        /// Six values in parameter order; the storage ID and master asset item ID are nullable and
        /// may be forwarded as null, while the other IDs are plain Int32.
        /// </summary>
        public IDAAssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID CreateIDAAssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID(Int32 _assetID, Int32 _mediaItemID, Int32? _storageID, Int32 _assetItemID, String _clipLouthID, Int32? _masterAssetItemID)
        {
            return CreateInstance<IDAAssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID>(typeof(AssetIDMediaItemIDStorageIDAssetItemIDLouthIDMasterAssetItemID),_assetID, _mediaItemID, _storageID, _assetItemID, _clipLouthID, _masterAssetItemID);
        }

        public IDATargetHistoryJobTransfertInfo CreateIDATargetHistoryJobTransfertInfo()
        {
            return CreateInstance<IDATargetHistoryJobTransfertInfo>(typeof(TargetHistoryJobTransfertInfo));
        }

        public IDALsmSerialNumAssetItemIDTypeMode CreateIDALsmSerialNumAssetItemIDTypeMode()
        {
            return CreateInstance<IDALsmSerialNumAssetItemIDTypeMode>(typeof(LsmSerialNumAssetItemIDTypeMode));
        }

        public IDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsrName CreateIDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsrName()
        {
            return CreateInstance<IDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsrName>(typeof(AssetItemLsmSerNumLsmIDCamNameStorageNumUsrName));
        }

        public IDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsr CreateIDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsr()
        {
            return CreateInstance<IDAAssetItemLsmSerNumLsmIDCamNameStorageNumUsr>(typeof(AssetItemLsmSerNumLsmIDCamNameStorageNumUsr));
        }

        public IDAPlayerItemLsmSerialNumNameNumStorageLsmName CreateIDAPlayerItemLsmSerialNumNameNumStorageLsmName()
        {
            return CreateInstance<IDAPlayerItemLsmSerialNumNameNumStorageLsmName>(typeof(PlayerItemLsmSerialNumNameNumStorageLsmName));
        }

        public IDAAssetItemLsmSerialNumCamNameMediaItemName CreateIDAAssetItemLsmSerialNumCamNameMediaItemName()
        {
            return CreateInstance<IDAAssetItemLsmSerialNumCamNameMediaItemName>(typeof(AssetItemLsmSerialNumCamNameMediaItemName));
        }

        public IDAPlayerItemLsmSerialNumNameNumRollGroupID CreateIDAPlayerItemLsmSerialNumNameNumRollGroupID()
        {
            return CreateInstance<IDAPlayerItemLsmSerialNumNameNumRollGroupID>(typeof(PlayerItemLsmSerialNumNameNumRollGroupID));
        }

        /// <summary>
        /// Eight recorder values, forwarded in parameter order. Every numeric one is nullable, so a
        /// caller can leave any of them empty; only the three strings carry no nullable marker.
        /// </summary>
        public IDARecorderChannel CreateIDARecorderChannel(String _mediaItemLouthID, UInt32? _sourceItemLsmSerialNum, String _sourceItemName, Byte? _sourceItemNum, Int32? _sourceMSListID, String _storageName, Byte? _storageNumUser, UInt32? _storageSerialNumber)
        {
            return CreateInstance<IDARecorderChannel>(typeof(RecorderChannel), _mediaItemLouthID, _sourceItemLsmSerialNum, _sourceItemName, _sourceItemNum, _sourceMSListID, _storageName, _storageNumUser, _storageSerialNumber);
        }


        /// <summary>
        /// Nine values, forwarded in parameter order; each numeric one is nullable, and the list
        /// type, sync flag and fill/key type travel as Byte? rather than as enums.
        /// </summary>
        public IDALsmSerialNumSourceItemNameMSList CreateIDALsmSerialNumSourceItemNameMSList(UInt32? _lsmSerialNum, Int32? _msListID, Byte? _msListPos, Byte? _msListType, Byte? _msUnsync, String _sourceItemName, Int32? _fillKeyID, Byte? _fillKeyPos, Byte? _fillKeyType)
        {
            return CreateInstance<IDALsmSerialNumSourceItemNameMSList>(typeof(LsmSerialNumSourceItemNameMSList), _lsmSerialNum, _msListID, _msListPos, _msListType, _msUnsync, _sourceItemName, _fillKeyID, _fillKeyPos, _fillKeyType);
        }

        /// <summary>
        /// The row ID is required, while target ID and directory ID are nullable and may be passed
        /// as null.
        /// </summary>
        public IDAIDTargetIDDirectoryID CreateIDAIDTargetIDDirectoryID(Int32 _id, Int32? _targetID, Int32? _directoryID)
        {
            return CreateInstance<IDAIDTargetIDDirectoryID>(typeof(IDTargetIDDirectoryID), _id, _targetID, _directoryID);
        }

        /// <summary>
        /// ID then source item type enum, forwarded unchanged.
        /// </summary>
        public IDASourceItemIDType CreateIDASourceItemIDType(int _id, CIPRemoteConstants.SourceItemType _type)
        {
            return CreateInstance<IDASourceItemIDType>(typeof(SourceItemIDType), _id, _type);
        }

        /// <summary>
        /// Hands the caller's SqlDataReader to the concrete type instead of separate values. This
        /// method neither advances nor closes the reader; that remains the caller's job, and what
        /// the object gets depends on the row the reader is on when this is called.
        /// </summary>
        public IDACheckClipInTimelineInfo CreateIDACheckClipInTimelineInfo(SqlDataReader _dataReader)
        {
            return CreateInstance<IDACheckClipInTimelineInfo>(typeof(CheckClipInTimelineInfo), _dataReader);
        }
        /// <summary>
        /// Same reader hand-off as CreateIDACheckClipInTimelineInfo, for the
        /// AssetItemIDAssetIDTapeID type.
        /// </summary>
        public IDAAssetItemIDAssetIDTapeID CreateIDAAssetItemIDAssetIDTapeID(SqlDataReader _dataReader)
        {
            return CreateInstance<IDAAssetItemIDAssetIDTapeID>(typeof(AssetItemIDAssetIDTapeID), _dataReader);
        }

        /// <summary>
        /// Same reader hand-off again, for the AssetIDTypeIsTrainLouthID type.
        /// </summary>
        public IDAAssetIDTypeIsTrainLouthID CreateIDAAssetIDTypeIsTrainLouthID(SqlDataReader _dataReader)
        {
            return CreateInstance<IDAAssetIDTypeIsTrainLouthID>(typeof(AssetIDTypeIsTrainLouthID), _dataReader);
        }

        /// <summary>
        /// Builds the same IDLSMEx class as CreateIDAIDLSMEx, but exposes it through the private
        /// interface.
        /// </summary>
        public IDAPrivateIDLSMEx CreateIDAPrivateIDLSMEx()
        {
            return CreateInstance<IDAPrivateIDLSMEx>(typeof(IDLSMEx));
        }

        public IDAIDLsmExProtectedStatusNameCategory CreateIDAIDLsmExProtectedStatusNameCategory()
        {
            return CreateInstance<IDAIDLsmExProtectedStatusNameCategory>(typeof(IDLsmExProtectedStatusNameCategory));
        }

        public IDAPlayerInfoSerialNumStorage CreateIDAPlayerInfoSerialNumStorage()
        {
            return CreateInstance<IDAPlayerInfoSerialNumStorage>(typeof(PlayerInfoSerialNumStorage));
        }

        /// <summary>
        /// Six values in parameter order: id, serial number, retry counter, source item ID, status,
        /// type. The serial number, counter, source item and status may each be null; the ID and
        /// type may not.
        /// </summary>
        public IDAAssetItemIDTypeStatusRetryCounterLsmSerialNumSourceItemID CreateIDAAssetItemIDTypeStatusRetryCounterLsmSerialNumSourceItemID(int _id, uint? _lsmSerialNum, byte? _retryCounter, int? _sourceItemID, CIPRemoteConstants.SQLStatus? _status, CIPRemoteConstants.AssetItemType _type)
        {
            return CreateInstance<IDAAssetItemIDTypeStatusRetryCounterLsmSerialNumSourceItemID>(typeof(AssetItemIDTypeStatusRetryCounterLsmSerialNumSourceItemID), _id, _lsmSerialNum, _retryCounter, _sourceItemID, _status, _type);
        }

        /// <summary>
        /// The widest call in this class, with seventeen values forwarded in parameter order. Four
        /// TimeCode values follow the ID (limit in, TC in, TC out, limit out); then come the status
        /// fields, a nullable date, the name, five nullable uint fields and finally the error and
        /// type enums.
        /// </summary>
        public IDAPendingOperation CreateIDAPendingOperation(int _id, TimeCode _limitIn, TimeCode _tcIn, TimeCode _tcOut, TimeCode _limitOut, CIPRemoteConstants.SQLStatus? _status, CIPRemoteConstants.LsmClipStatus? _diffStatus, byte? _retryCounter, DateTime? _lastCreationRequest, string _name, uint? _lsmSerialNum, uint? _protectIn, uint? _borneIn, uint? _borneOut, uint? _protectOut, CIPRemoteConstants.AssetItemError _hasError, CIPRemoteConstants.AssetItemType _type)
        {
            return CreateInstance<IDAPendingOperation>(typeof(PendingOperation), _id, _limitIn, _tcIn, _tcOut, _limitOut, _status, _diffStatus, _retryCounter, _lastCreationRequest, _name, _lsmSerialNum, _protectIn, _borneIn, _borneOut, _protectOut, _hasError, _type);
        }

        public IDAIDLsmSerialNumNum CreateIDAIDLsmSerialNumNum()
        {
            return CreateInstance<IDAIDLsmSerialNumNum>(typeof(IDLsmSerialNumNum));
        }

        public IDAAssetItemLimitDuration CreateIDAAssetItemLimitDuration()
        {
            return CreateInstance<IDAAssetItemLimitDuration>(typeof(AssetItemLimitDuration));
        }

        public IDAHasScheduledRecordings CreateIDAHasScheduledRecordings()
        {
            return CreateInstance<IDAHasScheduledRecordings>(typeof(HasScheduledRecordings));
        }

        public IDAStreamAliveState CreateIDAStreamAliveState()
        {
            return CreateInstance<IDAStreamAliveState>(typeof(StreamAliveState));
        }

        public IDASynchroManagingName CreateIDASynchroManagingName()
        {
            return CreateInstance<IDASynchroManagingName>(typeof(SynchroManagingName));
        }


        public IDADirectoryManaging CreateIDADirectoryManaging()
        {
            return CreateInstance<IDADirectoryManaging>(typeof(DirectoryManaging));
        }

        public IDAXMLUnitNbChannels CreateIDAXMLUnitNbChannels()
        {
            return CreateInstance<IDAXMLUnitNbChannels>(typeof(XMLUnitNbChannels));
        }

        /// <summary>
        /// The path string, storage ID and file wrapper are forwarded in that order; the wrapper is
        /// passed as the caller's own reference.
        /// </summary>
        public IDAFullPathStorageIDFileWrapper CreateIDAFullPathStorageIDFileWrapper(String _fullPath, int _storageID, DAIpDirectorVideoWrapper _fileWrapper)
        {
            return CreateInstance<IDAFullPathStorageIDFileWrapper>(typeof(FullPathStorageIDFileWrapper), _fullPath, _storageID, _fileWrapper);
        }

        public IDAPrivateIpdBasedPlaylistElem CreateIDAIpdBasedPlaylistElem()
        {
            return CreateInstance<IDAPrivateIpdBasedPlaylistElem>(typeof(IpdBasedPlaylistElem));
        }

        public IDAPrivateIpdBasedPlaylistItem CreateIDAIpdBasedPlaylistItem()
        {
            return CreateInstance<IDAPrivateIpdBasedPlaylistItem>(typeof(IpdBasedPlaylistItem));
        }

        public IDAPrivateIpdBasedPlaylistTag CreateIDAIpdBasedPlaylistTag()
        {
            return CreateInstance<IDAPrivateIpdBasedPlaylistTag>(typeof(IpdBasedPlaylistTag));
        }

        public IDAPrivateTimeline CreateIDAPrivateTimeline()
        {
            return CreateInstance<IDAPrivateTimeline>(typeof(Timeline));
        }

        /// <summary>
        /// Extends CreateIDASourceItemIDType with a storage serial number as a third value.
        /// </summary>
        public IDASourceItemIDTypeSerial CreateIDASourceItemIDTypeSerial(int _id, CIPRemoteConstants.SourceItemType _type, UInt32 _storageSerialNumber)
        {
            return CreateInstance<IDASourceItemIDTypeSerial>(typeof(SourceItemIDTypeSerial), _id, _type, _storageSerialNumber);
        }

        public IDAPlaylistChannelInfos CreateIDAPlaylistChannelInfos()
        {
            return CreateInstance<IDAPlaylistChannelInfos>(typeof(PlaylistChannelInfos));
        }

        public IDANbAssetItemInAsset CreateIDANbAssetItemInAsset()
        {
            return CreateInstance<IDANbAssetItemInAsset>(typeof(NbAssetItemInAsset));
        }

        public IDAPlaylistElemAssetProperties CreateIDAPlaylistElemAssetProperties()
        {
            return CreateInstance<IDAPlaylistElemAssetProperties>(typeof(PlaylistElemAssetProperties));
        }

        public IDAOwnerGroups CreateIDAOwnerGroups()
        {
            return CreateInstance<IDAOwnerGroups>(typeof(OwnerGroups));
        }

        public IDAXFileClip CreateIDAXFileClip()
        {
            return CreateInstance<IDAXFileClip>(typeof(XFileClip));
        }


        /// <summary>
        /// This and the AutoComplete methods that follow each name a separate interface and
        /// concrete type and take no arguments.
        /// </summary>
        public IDAAutoCompleteAsset CreateIDAAutoCompleteAsset()
        {
            return CreateInstance<IDAAutoCompleteAsset>(typeof(AutoCompleteAsset));
        }

        public IDAAutoCompleteEdit CreateIDAAutoCompleteEdit()
        {
            return CreateInstance<IDAAutoCompleteEdit>(typeof(AutoCompleteEdit));
        }

        public IDAAutoCompleteSearch CreateIDAAutoCompleteSearch()
        {
            return CreateInstance<IDAAutoCompleteSearch>(typeof(AutoCompleteSearch));
        }

        public IDAAutoCompleteLog CreateIDAAutoCompleteLog()
        {
            return CreateInstance<IDAAutoCompleteLog>(typeof(AutoCompleteLog));
        }

        public IDAAutoCompleteLogsheet CreateIDAAutoCompleteLogsheet()
        {
            return CreateInstance<IDAAutoCompleteLogsheet>(typeof(AutoCompleteLogsheet));
        }

        public IDAAutoCompletePlaylist CreateIDAAutoCompletePlaylist()
        {
            return CreateInstance<IDAAutoCompletePlaylist>(typeof(AutoCompletePlaylist));
        }

        public IDAAutoCompleteTimeline CreateIDAAutoCompleteTimeline()
        {
            return CreateInstance<IDAAutoCompleteTimeline>(typeof(AutoCompleteTimeline));
        }

        public IDAAutoCompleteKeyword CreateIDAAutoCompleteKeyword()
        {
            return CreateInstance<IDAAutoCompleteKeyword>(typeof(AutoCompleteKeyword));
        }


        /// <summary>
        /// Despite the plural method name, it returns a single IDAAutoCompleteUF built from
        /// AutoCompleteUF.
        /// </summary>
        public IDAAutoCompleteUF CreateIDAAutoCompleteUFs()
        {
            return CreateInstance<IDAAutoCompleteUF>(typeof(AutoCompleteUF));
        }

        public IDAIpdBasedPlaylistElemStartMode CreateIpdBasedStartMode()
        {
            return CreateInstance<IDAIpdBasedPlaylistElemStartMode>(typeof(IpdBasedPlaylistElemStartMode));
        }

        public IDARemoteBFavouriteChannel CreateIDARemoteBFavouriteChannel()
        {
            return CreateInstance<IDARemoteBFavouriteChannel>(typeof(RemoteBFavouriteChannel));
        }


        /// <summary>
        /// The name Directory is resolved through this file's namespace and using directives;
        /// System.IO is not among them, so it does not refer to System.IO.Directory.
        /// </summary>
        public IDAPrivateDirectory CreateDirectory()
        {
            return CreateInstance<IDAPrivateDirectory>(typeof(Directory));
        }

        /// <summary>
        /// The roll group ID is a Byte. The player list is forwarded as the caller's own reference;
        /// this method does not copy it.
        /// </summary>
        public IDARollGroup CreateIDARollGroup(Byte _id, List<IDAPlayerItem> _player)
        {
            return CreateInstance<IDARollGroup>(typeof(RollGroup), _id, _player);
        }

        /// <summary>
        /// Six values forwarded as ID, two TimeCode bounds, audio type, content type and name.
        /// </summary>
        public IDAIDTcInTcOutAudioType CreateIDAIDTcInTcOutAudioType(Int32 _id, TimeCode _tcIn, TimeCode _tcOut, CIPRemoteConstants.LsmClipAudioType _audioType, DAIpDirectorContentType _contentType, string _name)
        {
            return CreateInstance<IDAIDTcInTcOutAudioType>(typeof(IDTcInTcOutAudioType), _id, _tcIn, _tcOut, _audioType, _contentType, _name);
        }


        /// <summary>
        /// As in CreateIDARollGroup, the list of asset Guids is forwarded by reference and not
        /// copied here; the gang Guid goes first.
        /// </summary>
        public IDAGangGuidAssetGuids CreateIDAGangGuidAssetGuids(Guid _gangGuid, List<Guid> _assetGuids)
        {
            return CreateInstance<IDAGangGuidAssetGuids>(typeof(GangGuidAssetGuids), _gangGuid, _assetGuids);
        }

        public IDADC_Settings CreateIDADC_Settings()
        {
            return CreateInstance<IDADC_Settings>(typeof(DC_Settings));
        }

        /// <summary>
        /// The concrete type passed is returned through its interface.
        /// </summary>
        public IDADC_Gateway CreateIDADC_Gateway()
        {
            return CreateInstance<IDADC_Gateway>(typeof(DC_Gateway));
        }


        /// <summary>
        /// Parameterless; only the FloatingLicence type is handed on.
        /// </summary>
        public IDAFloatingLicence CreateIDAFloatingLicence()
        {
            return CreateInstance<IDAFloatingLicence>(typeof(FloatingLicence));

        }

        public IDAIpSchedulerPath CreateIDAIpSchedulerPath()
        {
            return CreateInstance<IDAIpSchedulerPath>(typeof(IpSchedulerPath));

        }

        public IDAPrivateEdit CreateIDAPrivateEdit()
        {
            return CreateInstance<IDAPrivateEdit>(typeof(Edit));
        }

        /// <summary>
        /// Six values in parameter order; the LSM ID and type arrive here as strings rather than
        /// numbers, and the last-use date as a DateTime.
        /// </summary>
        public IDAPlaylistInfoForDeleteUnused CreateIDAPlaylistInfoForDeleteUnused(int _id, string _name, string _type, string _lsmID, DateTime _lastUseDate, int _clipCount)
        {
            return CreateInstance<IDAPlaylistInfoForDeleteUnused>(typeof(PlaylistInfoForDeleteUnused), _id, _name, _type, _lsmID, _lastUseDate, _clipCount);
        }

        public IDAPrivateIngestGroup CreateIngestGroup()
        {
            return CreateInstance<IDAPrivateIngestGroup>(typeof(IngestGroup));
        }



        /// <summary>
        /// Generic list factory. T must be a data object interface and U a private data object for
        /// T. Unlike CreateNestedSet, U has no new() constraint, so nothing here requires it to
        /// have a parameterless constructor.
        /// </summary>
        public IDAPrivateListDataObjectBase<T, U> CreateListDataObjectBase<T, U>()
            where T : IDADataObjectBase<T>
            where U : IDAPrivateDataObject<T>
        {
            // The closed ListDataObjectBase<T, U> type is formed from the caller's type arguments
            // and handed to CreateInstance like any fixed type.
            return CreateInstance<IDAPrivateListDataObjectBase<T,U>>(typeof(ListDataObjectBase<T,U>));
        }

        public IDAAssetItemIDAssetGuidAssetItemVarIdClipLouthID CreateIDAAssetItemIDAssetGuidAssetItemVarIdClipLouthID()
        {
            // Here the interface and the concrete type AssetItemIDVarIDUmIDAssetGuid do not share
            // a name, unlike most pairs in this class, so this line is the only place that links
            // them.
            return CreateInstance<IDAAssetItemIDAssetGuidAssetItemVarIdClipLouthID>(typeof(AssetItemIDVarIDUmIDAssetGuid));    
        }

        public IDAPrivateAssetItemErrors CreateIDAAssetItemErrors()
        {
            return CreateInstance<IDAPrivateAssetItemErrors>(typeof(AssetItemErrors));
        }

        /// <summary>
        /// Parameterless; only the RecorderInfos type is handed on.
        /// </summary>
        public IDARecorderInfos CreateIDARecorderInfos()
        {
            return CreateInstance<IDARecorderInfos>(typeof(RecorderInfos));
        }
    }
}
