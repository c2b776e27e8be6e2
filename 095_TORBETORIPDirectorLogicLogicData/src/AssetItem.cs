/*
 * Holds one asset item record in the logic layer as a set of wrapped values, and converts it to
 * and from the data-access record IDAAssetItem. The parameterless constructor creates a wrapper
 * for every member, so From, To and Clone can call CopyFrom on each one without null checks. From
 * fills the wrappers from a data-access record and builds IDLsmEx through LogicFactoryInternal. To
 * writes the wrappers into a new record obtained from DAFactory. Clone produces a second logic
 * item through the internal factory, and ToLogsheetAssetInfo reduces the item to its name and
 * asset ID. Each conversion catches its own exceptions and logs them under m_LogType rather than
 * throwing, so a failure leaves a partly filled object or a null result instead of an error.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Implements ILogicInternalAssetItem. Every data member is a wrapper object with a private
    /// setter, so code outside this class cannot swap a wrapper for another. It changes values
    /// through the wrapper itself, as Clone does with CopyFrom on the new item's members.
    /// </summary>
    internal class AssetItem : ILogicInternalAssetItem
    {
        /// <summary>
        /// Category string passed to Log.AddException by the catch blocks of From, To, Clone and
        /// ToLogsheetAssetInfo, so every failure logged by this class carries the same label.
        /// </summary>
        protected string m_LogType = "LogicData";

        #region Properties (IP_SLSM_INTERNAL)
        /// <summary> Asset Item ID </summary>
        public DataPrimitif<int> ID { get; private set; }

        /// <summary> Used to identify every asset definitively </summary>
        public DataPrimitif<int> AssetID { get; private set; }

        public DataPrimitif<int> MediaItemID { get; private set; }

        /// <summary>
        /// Compared with IP_SLSM_INTERNAL in CanBeUpdated. Any other value makes the record
        /// updatable without looking at IDLsmEx or IsLight.
        /// </summary>
        public DataEnum<Infrastructure.InfraLibrary.CIPRemoteConstants.AssetItemType, byte> Type { get; private set; }

        public DataPrimitif<bool> IsTrain { get; private set; }

        /// <summary> Name is AssetItem is not the SLSM AssetItem (SLSM slots) </summary>
        public DataPrimitif<string> Name { get; private set; }

        public DataPrimitif<uint> LsmSerialNum { get; private set; }

        public DataPrimitif<byte> LsmNum { get; private set; }

        /// <summary>
        /// Copied like the other members. CanBeUpdated does not read this field; it reads the LsmID
        /// held inside the IDLsmEx object.
        /// </summary>
        public DataPrimitif<short> LsmID { get; private set; }

        public DataPrimitif<char> Camera { get; private set; }

        public DataPrimitif<string> ClipLouthID { get; private set; }

        public DataPrimitif<string> ClipMaterialID { get; private set; }

        public DataPrimitif<byte> CameraPref { get; private set; }

        public DataPrimitif<string> SourceLouthID { get; private set; }

        public DataEnum<CIPRemoteConstants.SQLStatus, byte> Status { get; private set; }

        public DataEnum<CIPRemoteConstants.Role, byte> Role { get; private set; }

        public DataEnum<CIPRemoteConstants.Mode, byte> Mode { get; private set; }

        /// <summary>
        /// ToLogsheetAssetInfo does not read this value; the logsheet summary gets an empty
        /// IsAssetOnline string whatever it holds.
        /// </summary>
        public DataEnum<CIPRemoteConstants.OnlineStatus, byte> Online { get; private set; }

        public DataPrimitif<DateTime> MaterialCreationDate { get; private set; }

        public DataPrimitif<uint> ProtectIn { get; private set; }

        public DataPrimitif<uint> ProtectOut { get; private set; }

        public DataPrimitif<uint> BorneIn { get; private set; }

        public DataPrimitif<uint> BorneOut { get; private set; }

        public DataPrimitif<string> FillAndKeyLouthID { get; private set; }

        public DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte> NbChannelAV { get; private set; }

        public DataPrimitif<int> AspectRatio { get; private set; }

        public DataPrimitif<byte> VideoFormat { get; private set; }

        public DataPrimitif<byte> VideoFrequency { get; private set; }

        public DataPrimitif<byte> VideoCompressionType { get; private set; }

        public DataPrimitif<ushort> VideoCompressionRate { get; private set; }

        public DataPrimitif<int> VideoWrapper { get; private set; }

        public DataPrimitif<int> IpdVideoFormat { get; private set; }

        public DataPrimitif<int> VideoMode { get; private set; }

        public DataPrimitif<byte> AudioType { get; private set; }

        public DataPrimitif<byte> VBI { get; private set; }

        public DataPrimitif<string> DisplayLsmKey { get; private set; }

        public DataPrimitif<string> SortLsmKey1 { get; private set; }

        public DataPrimitif<string> SortLsmKey2 { get; private set; }

        public DataPrimitif<string> SortLsmKey3 { get; private set; }

        public DataPrimitif<string> SortLsmKey4 { get; private set; }

        public DataPrimitif<byte> DiffStatus { get; private set; }

        public DataPrimitif<short> ProtectedStatus { get; private set; }

        public DataPrimitif<short> CClipVersion { get; private set; }

        public DataPrimitif<byte> OperationPending { get; private set; }

        public DataPrimitif<byte> XFileStatus { get; private set; }

        public DataPrimitif<string> Owner { get; private set; }

        public DataPrimitif<string> PublishedGroupList { get; private set; }

        public DataPrimitif<byte> RetryCounter { get; private set; }

        public DataPrimitif<DateTime> LastCreationRequest { get; private set; }

        public DataPrimitif<string> GroupGuid { get; private set; }

        public DataPrimitif<DateTime> PurgeDate { get; private set; }

        /// <summary>
        /// First of eight TimeCode members, split into TOD and User, TC and Limit, In and Out. They
        /// are held in DataObject wrappers rather than DataPrimitif. From, To and Clone copy each
        /// of them through CopyFrom in declaration order.
        /// </summary>
        public DataObject<Infrastructure.InfraLibrary.TimeCode> AssetItemTodTCIn { get; private set; }

        public DataObject<Infrastructure.InfraLibrary.TimeCode> AssetItemTodTCOut { get; private set; }

        public DataObject<Infrastructure.InfraLibrary.TimeCode> AssetItemTodLimitIn { get; private set; }

        public DataObject<Infrastructure.InfraLibrary.TimeCode> AssetItemTodLimitOut { get; private set; }

        public DataObject<Infrastructure.InfraLibrary.TimeCode> AssetItemUserTCIn { get; private set; }

        public DataObject<Infrastructure.InfraLibrary.TimeCode> AssetItemUserTCOut { get; private set; }

        public DataObject<Infrastructure.InfraLibrary.TimeCode> AssetItemUserLimitIn { get; private set; }

        public DataObject<Infrastructure.InfraLibrary.TimeCode> AssetItemUserLimitOut { get; private set; }

        public DataPrimitif<byte> GroupType { get; private set; }

        public DataPrimitif<string> Filename { get; private set; }

        public DataPrimitif<int> TargetID { get; private set; }

        public DataPrimitif<int> DirectoryID { get; private set; }

        public DataObject<Infrastructure.InfraLibrary.TimeCode> ProgressTimeCode { get; private set; }

        /// <summary>
        /// The property has the same name as the System.Guid type it wraps. In a type position such
        /// as DataPrimitif&lt;Guid&gt;, lookup considers only types, so the name still means
        /// System.Guid. In an expression inside this class, Guid refers to this property.
        /// </summary>
        public DataPrimitif<Guid> Guid { get; private set; }

        public DataPrimitif<byte> AudioMode { get; private set; }

        public DataObject<Infrastructure.InfraLibrary.TimeCode> AssetItemTodLimitOutOld { get; private set; }

        public DataEnum<CIPRemoteConstants.AssetItemError, byte> HasError { get; private set; }

        public DataPrimitif<int> OldAssetID { get; private set; }

        public DataPrimitif<string> ThirdParty_ID { get; private set; }

        public DataPrimitif<string> VarID { get; private set; }

        public DataEnum<CIPRemoteConstants.AssetItemMaster, byte> IsMaster { get; private set; }

        public DataPrimitif<bool> CreatedForTimeLine { get; private set; }

        public DataPrimitif<int> StorageID { get; private set; }

        public DataPrimitif<string> SourceName { get; private set; }

        public DataEnum<CIPRemoteConstants.OperationAskedFrom, byte> OperationAskedFrom { get; private set; }

        public DataPrimitif<bool> Is3D { get; private set; }

        public DataPrimitif<byte> AudioCodec { get; private set; }

        /// <summary> TOD TC Clip in the Timeline source </summary>
        public DataObject<Infrastructure.InfraLibrary.TimeCode> TCSourceTOD { get; private set; }
        
        /// <summary> TC USR Clip in the Timeline source </summary>
        public DataObject<Infrastructure.InfraLibrary.TimeCode> TCSourceUSR { get; private set; }
        
        /// <summary> the primary timecode of the timeline is TOD or USR </summary>
        public DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> PrimaryTypeTCSource { get; private set; }

        public DataPrimitif<bool> AskForThumbnail { get; private set; }

        /// <summary> since the last time code of the file, the number of secondes </summary>
        public DataPrimitif<long> OffsetTC { get; private set; }

        /// <summary>
        /// Third alternative in CanBeUpdated, read there through an explicit conversion of the
        /// wrapper to bool.
        /// </summary>
        public DataPrimitif<bool> IsLight { get; private set; }

        /// <summary>
        /// Filled differently from every other member. From does not copy a matching wrapper; it
        /// assigns Value an object that the internal factory builds from _da.GetIDLSMEx().
        /// CanBeUpdated dereferences IDLsmEx.Value when Type is IP_SLSM_INTERNAL, so it depends on
        /// that object having been set, which within this class From does.
        /// </summary>
        public DataObject<ILogicIDLSMEx> IDLsmEx { get; private set; }

        #endregion Properties

        #region Properties (Other)
        /// <summary> Can the record be updated </summary>
        public bool CanBeUpdated
        {
            // True when any one of three conditions holds: Type is not IP_SLSM_INTERNAL, the LsmID
            // inside IDLsmEx is greater than zero, or IsLight is true. The || operators
            // short-circuit, so IDLsmEx.Value is touched only when Type equals IP_SLSM_INTERNAL.
            get
            {
                // Example: Type IP_SLSM_INTERNAL, IDLsmEx LsmID 0 and IsLight false gives false.
                // Changing LsmID to 3 gives true, and so does keeping LsmID 0 with IsLight true.
                // Any other Type value returns true at the first test, whatever the other two
                // hold. A negative LsmID counts the same as 0.
                return ((Type.Value != Infrastructure.InfraLibrary.CIPRemoteConstants.AssetItemType.IP_SLSM_INTERNAL) || (IDLsmEx.Value.LsmID.Value > 0) || (bool)IsLight);
            }
        }

        #endregion Properties

        #region Constructor / Destructor
        /// <summary>
        /// Creates a fresh wrapper for each member so that no property is null after construction.
        /// The values inside start as each wrapper's default, and the order matches the
        /// declarations above. IDLsmEx starts as an empty DataObject; its Value is assigned later
        /// by From, or filled by CopyFrom when this item is the target of a Clone.
        /// </summary>
        public AssetItem()
        {
            ID = new DataPrimitif<int>();
            AssetID = new DataPrimitif<int>();
            MediaItemID = new DataPrimitif<int>();
            Type = new DataEnum<CIPRemoteConstants.AssetItemType, byte>();
            IsTrain = new DataPrimitif<bool>();
            Name = new DataPrimitif<string>();
            LsmSerialNum = new DataPrimitif<uint>();
            LsmNum = new DataPrimitif<byte>();
            LsmID = new DataPrimitif<short>();
            Camera = new DataPrimitif<char>();
            ClipLouthID = new DataPrimitif<string>();
            ClipMaterialID = new DataPrimitif<string>();
            CameraPref = new DataPrimitif<byte>();
            SourceLouthID = new DataPrimitif<string>();
            Status = new DataEnum<CIPRemoteConstants.SQLStatus, byte>();
            Role = new DataEnum<CIPRemoteConstants.Role, byte>();
            Mode = new DataEnum<CIPRemoteConstants.Mode, byte>();
            Online = new DataEnum<CIPRemoteConstants.OnlineStatus, byte>();
            MaterialCreationDate = new DataPrimitif<DateTime>();
            ProtectIn = new DataPrimitif<uint>();
            ProtectOut = new DataPrimitif<uint>();
            BorneIn = new DataPrimitif<uint>();
            BorneOut = new DataPrimitif<uint>();
            FillAndKeyLouthID = new DataPrimitif<string>();
            NbChannelAV = new DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte>();
            AspectRatio = new DataPrimitif<int>();
            VideoFormat = new DataPrimitif<byte>();
            VideoFrequency = new DataPrimitif<byte>();
            VideoCompressionType = new DataPrimitif<byte>();
            VideoCompressionRate = new DataPrimitif<ushort>();
            VideoWrapper = new DataPrimitif<int>();
            IpdVideoFormat = new DataPrimitif<int>();
            VideoMode = new DataPrimitif<int>();
            AudioType = new DataPrimitif<byte>();
            VBI = new DataPrimitif<byte>();
            DisplayLsmKey = new DataPrimitif<string>();
            SortLsmKey1 = new DataPrimitif<string>();
            SortLsmKey2 = new DataPrimitif<string>();
            SortLsmKey3 = new DataPrimitif<string>();
            SortLsmKey4 = new DataPrimitif<string>();
            DiffStatus = new DataPrimitif<byte>();
            ProtectedStatus = new DataPrimitif<short>();
            CClipVersion = new DataPrimitif<short>();
            OperationPending = new DataPrimitif<byte>();
            XFileStatus = new DataPrimitif<byte>();
            Owner = new DataPrimitif<string>();
            PublishedGroupList = new DataPrimitif<string>();
            RetryCounter = new DataPrimitif<byte>();
            LastCreationRequest = new DataPrimitif<DateTime>();
            GroupGuid = new DataPrimitif<string>();
            PurgeDate = new DataPrimitif<DateTime>();
            AssetItemTodTCIn = new DataObject<Infrastructure.InfraLibrary.TimeCode>();
            AssetItemTodTCOut = new DataObject<Infrastructure.InfraLibrary.TimeCode>();
            AssetItemTodLimitIn = new DataObject<Infrastructure.InfraLibrary.TimeCode>();
            AssetItemTodLimitOut = new DataObject<Infrastructure.InfraLibrary.TimeCode>();
            AssetItemUserTCIn = new DataObject<Infrastructure.InfraLibrary.TimeCode>();
            AssetItemUserTCOut = new DataObject<Infrastructure.InfraLibrary.TimeCode>();
            AssetItemUserLimitIn = new DataObject<Infrastructure.InfraLibrary.TimeCode>();
            AssetItemUserLimitOut = new DataObject<Infrastructure.InfraLibrary.TimeCode>();
            GroupType = new DataPrimitif<byte>();
            Filename = new DataPrimitif<string>();
            TargetID = new DataPrimitif<int>();
            DirectoryID = new DataPrimitif<int>();
            ProgressTimeCode = new DataObject<Infrastructure.InfraLibrary.TimeCode>();
            Guid = new DataPrimitif<Guid>();
            AudioMode = new DataPrimitif<byte>();
            AssetItemTodLimitOutOld = new DataObject<Infrastructure.InfraLibrary.TimeCode>();
            HasError = new DataEnum<CIPRemoteConstants.AssetItemError, byte>();
            OldAssetID = new DataPrimitif<int>();
            ThirdParty_ID = new DataPrimitif<string>();
            VarID = new DataPrimitif<string>();
            IsMaster = new DataEnum<CIPRemoteConstants.AssetItemMaster, byte>();
            CreatedForTimeLine = new DataPrimitif<bool>();
            StorageID = new DataPrimitif<int>();
            SourceName = new DataPrimitif<string>();
            OperationAskedFrom = new DataEnum<CIPRemoteConstants.OperationAskedFrom, byte>();
            Is3D = new DataPrimitif<bool>();
            AudioCodec = new DataPrimitif<byte>();
            TCSourceTOD = new DataObject<Infrastructure.InfraLibrary.TimeCode>();
            TCSourceUSR = new DataObject<Infrastructure.InfraLibrary.TimeCode>();
            PrimaryTypeTCSource = new DataEnum<CIPRemoteConstants.TC_PRIMARY, byte>();
            AskForThumbnail = new DataPrimitif<bool>();
            OffsetTC = new DataPrimitif<long>();
            IsLight = new DataPrimitif<bool>();
            IDLsmEx = new DataObject<ILogicIDLSMEx>();
        }

        /// <summary>
        /// Chains to this() first because From calls CopyFrom on each wrapper and needs them to
        /// exist. A null _da leaves the item exactly as the default constructor built it.
        /// </summary>
        public AssetItem(DataAccess.DADataObject.IDAAssetItem _da)
            : this()
        {
            From(_da);
        }

        /// <summary>
        /// Overwrites each member with the matching member of _da, in declaration order, and can be
        /// called again on an existing item to refresh it. A null _da is ignored without logging.
        /// All copies share one try block, so an exception part way through leaves the earlier
        /// members updated and the later ones unchanged; the error is logged and not rethrown.
        /// </summary>
        public void From(DataAccess.DADataObject.IDAAssetItem _da)
        {
            try
            {
                // Silent no-op on null: nothing is copied and nothing is logged, so the caller
                // cannot tell this case from a successful copy.
                if (_da != null)
                {
                    ID.CopyFrom(_da.ID);
                    AssetID.CopyFrom(_da.AssetID);
                    MediaItemID.CopyFrom(_da.MediaItemID);
                    Type.CopyFrom(_da.Type);
                    IsTrain.CopyFrom(_da.IsTrain);
                    Name.CopyFrom(_da.Name);
                    LsmSerialNum.CopyFrom(_da.LsmSerialNum);
                    LsmNum.CopyFrom(_da.LsmNum);
                    LsmID.CopyFrom(_da.LsmID);
                    Camera.CopyFrom(_da.Camera);
                    ClipLouthID.CopyFrom(_da.ClipLouthID);
                    ClipMaterialID.CopyFrom(_da.ClipMaterialID);
                    CameraPref.CopyFrom(_da.CameraPref);
                    SourceLouthID.CopyFrom(_da.SourceLouthID);
                    Status.CopyFrom(_da.Status);
                    Role.CopyFrom(_da.Role);
                    Mode.CopyFrom(_da.Mode);
                    Online.CopyFrom(_da.Online);
                    MaterialCreationDate.CopyFrom(_da.MaterialCreationDate);
                    ProtectIn.CopyFrom(_da.ProtectIn);
                    ProtectOut.CopyFrom(_da.ProtectOut);
                    BorneIn.CopyFrom(_da.BorneIn);
                    BorneOut.CopyFrom(_da.BorneOut);
                    FillAndKeyLouthID.CopyFrom(_da.FillAndKeyLouthID);
                    NbChannelAV.CopyFrom(_da.NbChannelAV);
                    AspectRatio.CopyFrom(_da.AspectRatio);
                    VideoFormat.CopyFrom(_da.VideoFormat);
                    VideoFrequency.CopyFrom(_da.VideoFrequency);
                    VideoCompressionType.CopyFrom(_da.VideoCompressionType);
                    VideoCompressionRate.CopyFrom(_da.VideoCompressionRate);
                    VideoWrapper.CopyFrom(_da.VideoWrapper);
                    IpdVideoFormat.CopyFrom(_da.IpdVideoFormat);
                    VideoMode.CopyFrom(_da.VideoMode);
                    AudioType.CopyFrom(_da.AudioType);
                    VBI.CopyFrom(_da.VBI);
                    DisplayLsmKey.CopyFrom(_da.DisplayLsmKey);
                    SortLsmKey1.CopyFrom(_da.SortLsmKey1);
                    SortLsmKey2.CopyFrom(_da.SortLsmKey2);
                    SortLsmKey3.CopyFrom(_da.SortLsmKey3);
                    SortLsmKey4.CopyFrom(_da.SortLsmKey4);
                    DiffStatus.CopyFrom(_da.DiffStatus);
                    ProtectedStatus.CopyFrom(_da.ProtectedStatus);
                    CClipVersion.CopyFrom(_da.CClipVersion);
                    OperationPending.CopyFrom(_da.OperationPending);
                    XFileStatus.CopyFrom(_da.XFileStatus);
                    Owner.CopyFrom(_da.Owner);
                    PublishedGroupList.CopyFrom(_da.PublishedGroupList);
                    RetryCounter.CopyFrom(_da.RetryCounter);
                    LastCreationRequest.CopyFrom(_da.LastCreationRequest);
                    GroupGuid.CopyFrom(_da.GroupGuid);
                    PurgeDate.CopyFrom(_da.PurgeDate);
                    AssetItemTodTCIn.CopyFrom(_da.AssetItemTodTCIn);
                    AssetItemTodTCOut.CopyFrom(_da.AssetItemTodTCOut);
                    AssetItemTodLimitIn.CopyFrom(_da.AssetItemTodLimitIn);
                    AssetItemTodLimitOut.CopyFrom(_da.AssetItemTodLimitOut);
                    AssetItemUserTCIn.CopyFrom(_da.AssetItemUserTCIn);
                    AssetItemUserTCOut.CopyFrom(_da.AssetItemUserTCOut);
                    AssetItemUserLimitIn.CopyFrom(_da.AssetItemUserLimitIn);
                    AssetItemUserLimitOut.CopyFrom(_da.AssetItemUserLimitOut);
                    GroupType.CopyFrom(_da.GroupType);
                    Filename.CopyFrom(_da.Filename);
                    TargetID.CopyFrom(_da.TargetID);
                    DirectoryID.CopyFrom(_da.DirectoryID);
                    ProgressTimeCode.CopyFrom(_da.ProgressTimeCode);
                    Guid.CopyFrom(_da.Guid);
                    AudioMode.CopyFrom(_da.AudioMode);
                    AssetItemTodLimitOutOld.CopyFrom(_da.AssetItemTodLimitOutOld);
                    HasError.CopyFrom(_da.HasError);
                    OldAssetID.CopyFrom(_da.OldAssetID);
                    ThirdParty_ID.CopyFrom(_da.ThirdParty_ID);
                    VarID.CopyFrom(_da.VarID);
                    IsMaster.CopyFrom(_da.IsMaster);
                    CreatedForTimeLine.CopyFrom(_da.CreatedForTimeLine);
                    StorageID.CopyFrom(_da.StorageID);
                    SourceName.CopyFrom(_da.SourceName);
                    OperationAskedFrom.CopyFrom(_da.OperationAskedFrom);
                    Is3D.CopyFrom(_da.Is3D);
                    AudioCodec.CopyFrom(_da.AudioCodec);
                    TCSourceTOD.CopyFrom(_da.TCSourceTOD);
                    TCSourceUSR.CopyFrom(_da.TCSourceUSR);
                    PrimaryTypeTCSource.CopyFrom(_da.PrimaryTypeTCSource);
                    AskForThumbnail.CopyFrom(_da.AskForThumbnail);
                    OffsetTC.CopyFrom(_da.OffsetTC);
                    IsLight.CopyFrom(_da.IsLight);
                    // Set last and by assigning Value rather than calling CopyFrom. The
                    // data-access record exposes this data only through GetIDLSMEx(), and the
                    // internal factory turns it into an ILogicIDLSMEx. If any earlier copy throws,
                    // this step is skipped and IDLsmEx keeps its previous Value.
                    IDLsmEx.Value = LogicFactoryInternal.Instance.CreateILogicIDLSMEx("AssetItem.ctor", _da.GetIDLSMEx());
                }
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); }
        }

        /// <summary>
        /// Returns a new data-access record filled from this item's wrappers, copied in declaration
        /// order. If DAFactory throws, the result stays null. If a later copy throws, the record
        /// comes back with only the members before the failing one filled. This method does not
        /// write IDLsmEx into the record.
        /// </summary>
        public DataAccess.DADataObject.IDAAssetItem To()
        {
            // Starts as null so that a failure inside the factory call still returns a defined
            // value after the catch.
            DataAccess.DADataObject.IDAAssetItem _resultTP = null;
            try
            {
                // The string argument is passed to the factory along with the request, in the same
                // way as the other factory calls in this class.
                _resultTP = DataAccess.DAFactory.Instance.CreateIDAAssetItem("ToIDAAssetItem");
                _resultTP.ID.CopyFrom(ID);
                _resultTP.AssetID.CopyFrom(AssetID);
                _resultTP.MediaItemID.CopyFrom(MediaItemID);
                _resultTP.Type.CopyFrom(Type);
                _resultTP.IsTrain.CopyFrom(IsTrain);
                _resultTP.Name.CopyFrom(Name);
                _resultTP.LsmSerialNum.CopyFrom(LsmSerialNum);
                _resultTP.LsmNum.CopyFrom(LsmNum);
                _resultTP.LsmID.CopyFrom(LsmID);
                _resultTP.Camera.CopyFrom(Camera);
                _resultTP.ClipLouthID.CopyFrom(ClipLouthID);
                _resultTP.ClipMaterialID.CopyFrom(ClipMaterialID);
                _resultTP.CameraPref.CopyFrom(CameraPref);
                _resultTP.SourceLouthID.CopyFrom(SourceLouthID);
                _resultTP.Status.CopyFrom(Status);
                _resultTP.Role.CopyFrom(Role);
                _resultTP.Mode.CopyFrom(Mode);
                _resultTP.Online.CopyFrom(Online);
                _resultTP.MaterialCreationDate.CopyFrom(MaterialCreationDate);
                _resultTP.ProtectIn.CopyFrom(ProtectIn);
                _resultTP.ProtectOut.CopyFrom(ProtectOut);
                _resultTP.BorneIn.CopyFrom(BorneIn);
                _resultTP.BorneOut.CopyFrom(BorneOut);
                _resultTP.FillAndKeyLouthID.CopyFrom(FillAndKeyLouthID);
                _resultTP.NbChannelAV.CopyFrom(NbChannelAV);
                _resultTP.AspectRatio.CopyFrom(AspectRatio);
                _resultTP.VideoFormat.CopyFrom(VideoFormat);
                _resultTP.VideoFrequency.CopyFrom(VideoFrequency);
                _resultTP.VideoCompressionType.CopyFrom(VideoCompressionType);
                _resultTP.VideoCompressionRate.CopyFrom(VideoCompressionRate);
                _resultTP.VideoWrapper.CopyFrom(VideoWrapper);
                _resultTP.IpdVideoFormat.CopyFrom(IpdVideoFormat);
                _resultTP.VideoMode.CopyFrom(VideoMode);
                _resultTP.AudioType.CopyFrom(AudioType);
                _resultTP.VBI.CopyFrom(VBI);
                _resultTP.DisplayLsmKey.CopyFrom(DisplayLsmKey);
                _resultTP.SortLsmKey1.CopyFrom(SortLsmKey1);
                _resultTP.SortLsmKey2.CopyFrom(SortLsmKey2);
                _resultTP.SortLsmKey3.CopyFrom(SortLsmKey3);
                _resultTP.SortLsmKey4.CopyFrom(SortLsmKey4);
                _resultTP.DiffStatus.CopyFrom(DiffStatus);
                _resultTP.ProtectedStatus.CopyFrom(ProtectedStatus);
                _resultTP.CClipVersion.CopyFrom(CClipVersion);
                _resultTP.OperationPending.CopyFrom(OperationPending);
                _resultTP.XFileStatus.CopyFrom(XFileStatus);
                _resultTP.Owner.CopyFrom(Owner);
                _resultTP.PublishedGroupList.CopyFrom(PublishedGroupList);
                _resultTP.RetryCounter.CopyFrom(RetryCounter);
                _resultTP.LastCreationRequest.CopyFrom(LastCreationRequest);
                _resultTP.GroupGuid.CopyFrom(GroupGuid);
                _resultTP.PurgeDate.CopyFrom(PurgeDate);
                _resultTP.AssetItemTodTCIn.CopyFrom(AssetItemTodTCIn);
                _resultTP.AssetItemTodTCOut.CopyFrom(AssetItemTodTCOut);
                _resultTP.AssetItemTodLimitIn.CopyFrom(AssetItemTodLimitIn);
                _resultTP.AssetItemTodLimitOut.CopyFrom(AssetItemTodLimitOut);
                _resultTP.AssetItemUserTCIn.CopyFrom(AssetItemUserTCIn);
                _resultTP.AssetItemUserTCOut.CopyFrom(AssetItemUserTCOut);
                _resultTP.AssetItemUserLimitIn.CopyFrom(AssetItemUserLimitIn);
                _resultTP.AssetItemUserLimitOut.CopyFrom(AssetItemUserLimitOut);
                _resultTP.GroupType.CopyFrom(GroupType);
                _resultTP.Filename.CopyFrom(Filename);
                _resultTP.TargetID.CopyFrom(TargetID);
                _resultTP.DirectoryID.CopyFrom(DirectoryID);
                _resultTP.ProgressTimeCode.CopyFrom(ProgressTimeCode);
                _resultTP.Guid.CopyFrom(Guid);
                _resultTP.AudioMode.CopyFrom(AudioMode);
                _resultTP.AssetItemTodLimitOutOld.CopyFrom(AssetItemTodLimitOutOld);
                _resultTP.HasError.CopyFrom(HasError);
                _resultTP.OldAssetID.CopyFrom(OldAssetID);
                _resultTP.ThirdParty_ID.CopyFrom(ThirdParty_ID);
                _resultTP.VarID.CopyFrom(VarID);
                _resultTP.IsMaster.CopyFrom(IsMaster);
                _resultTP.CreatedForTimeLine.CopyFrom(CreatedForTimeLine);
                _resultTP.StorageID.CopyFrom(StorageID);
                _resultTP.SourceName.CopyFrom(SourceName);
                _resultTP.OperationAskedFrom.CopyFrom(OperationAskedFrom);
                _resultTP.Is3D.CopyFrom(Is3D);
                _resultTP.AudioCodec.CopyFrom(AudioCodec);
                _resultTP.TCSourceTOD.CopyFrom(TCSourceTOD);
                _resultTP.TCSourceUSR.CopyFrom(TCSourceUSR);
                _resultTP.PrimaryTypeTCSource.CopyFrom(PrimaryTypeTCSource);
                _resultTP.AskForThumbnail.CopyFrom(AskForThumbnail);
                _resultTP.OffsetTC.CopyFrom(OffsetTC);
                _resultTP.IsLight.CopyFrom(IsLight);
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); }
            // Reached whether the try block finished or not, so a caller must handle a null record
            // or a partly filled one. Both cases are visible only in the log.
            return _resultTP;
        }
        #endregion Constructor / Destructor

        #region Operation
        /// <summary>
        /// Asks LogicFactoryInternal for a new logic item and copies every wrapper into it, IDLsmEx
        /// included. The factory call sits outside the try block, so an exception there propagates
        /// to the caller. A failure during the copies is logged, and the partly filled clone is
        /// returned.
        /// </summary>
        public object Clone()
        {
            ILogicInternalAssetItem _resultTP = LogicFactoryInternal.Instance.CreateILogicAssetItem("LogicAssetItem - Clone");
            try
            {

                _resultTP.ID.CopyFrom(ID);
                _resultTP.AssetID.CopyFrom(AssetID);
                _resultTP.MediaItemID.CopyFrom(MediaItemID);
                _resultTP.Type.CopyFrom(Type);
                _resultTP.IsTrain.CopyFrom(IsTrain);
                _resultTP.Name.CopyFrom(Name);
                _resultTP.LsmSerialNum.CopyFrom(LsmSerialNum);
                _resultTP.LsmNum.CopyFrom(LsmNum);
                _resultTP.LsmID.CopyFrom(LsmID);
                _resultTP.Camera.CopyFrom(Camera);
                _resultTP.ClipLouthID.CopyFrom(ClipLouthID);
                _resultTP.ClipMaterialID.CopyFrom(ClipMaterialID);
                _resultTP.CameraPref.CopyFrom(CameraPref);
                _resultTP.SourceLouthID.CopyFrom(SourceLouthID);
                _resultTP.Status.CopyFrom(Status);
                _resultTP.Role.CopyFrom(Role);
                _resultTP.Mode.CopyFrom(Mode);
                _resultTP.Online.CopyFrom(Online);
                _resultTP.MaterialCreationDate.CopyFrom(MaterialCreationDate);
                _resultTP.ProtectIn.CopyFrom(ProtectIn);
                _resultTP.ProtectOut.CopyFrom(ProtectOut);
                _resultTP.BorneIn.CopyFrom(BorneIn);
                _resultTP.BorneOut.CopyFrom(BorneOut);
                _resultTP.FillAndKeyLouthID.CopyFrom(FillAndKeyLouthID);
                _resultTP.NbChannelAV.CopyFrom(NbChannelAV);
                _resultTP.AspectRatio.CopyFrom(AspectRatio);
                _resultTP.VideoFormat.CopyFrom(VideoFormat);
                _resultTP.VideoFrequency.CopyFrom(VideoFrequency);
                _resultTP.VideoCompressionType.CopyFrom(VideoCompressionType);
                _resultTP.VideoCompressionRate.CopyFrom(VideoCompressionRate);
                _resultTP.VideoWrapper.CopyFrom(VideoWrapper);
                _resultTP.IpdVideoFormat.CopyFrom(IpdVideoFormat);
                _resultTP.VideoMode.CopyFrom(VideoMode);
                _resultTP.AudioType.CopyFrom(AudioType);
                _resultTP.VBI.CopyFrom(VBI);
                _resultTP.DisplayLsmKey.CopyFrom(DisplayLsmKey);
                _resultTP.SortLsmKey1.CopyFrom(SortLsmKey1);
                _resultTP.SortLsmKey2.CopyFrom(SortLsmKey2);
                _resultTP.SortLsmKey3.CopyFrom(SortLsmKey3);
                _resultTP.SortLsmKey4.CopyFrom(SortLsmKey4);
                _resultTP.DiffStatus.CopyFrom(DiffStatus);
                _resultTP.ProtectedStatus.CopyFrom(ProtectedStatus);
                _resultTP.CClipVersion.CopyFrom(CClipVersion);
                _resultTP.OperationPending.CopyFrom(OperationPending);
                _resultTP.XFileStatus.CopyFrom(XFileStatus);
                _resultTP.Owner.CopyFrom(Owner);
                _resultTP.PublishedGroupList.CopyFrom(PublishedGroupList);
                _resultTP.RetryCounter.CopyFrom(RetryCounter);
                _resultTP.LastCreationRequest.CopyFrom(LastCreationRequest);
                _resultTP.GroupGuid.CopyFrom(GroupGuid);
                _resultTP.PurgeDate.CopyFrom(PurgeDate);
                _resultTP.AssetItemTodTCIn.CopyFrom(AssetItemTodTCIn);
                _resultTP.AssetItemTodTCOut.CopyFrom(AssetItemTodTCOut);
                _resultTP.AssetItemTodLimitIn.CopyFrom(AssetItemTodLimitIn);
                _resultTP.AssetItemTodLimitOut.CopyFrom(AssetItemTodLimitOut);
                _resultTP.AssetItemUserTCIn.CopyFrom(AssetItemUserTCIn);
                _resultTP.AssetItemUserTCOut.CopyFrom(AssetItemUserTCOut);
                _resultTP.AssetItemUserLimitIn.CopyFrom(AssetItemUserLimitIn);
                _resultTP.AssetItemUserLimitOut.CopyFrom(AssetItemUserLimitOut);
                _resultTP.GroupType.CopyFrom(GroupType);
                _resultTP.Filename.CopyFrom(Filename);
                _resultTP.TargetID.CopyFrom(TargetID);
                _resultTP.DirectoryID.CopyFrom(DirectoryID);
                _resultTP.ProgressTimeCode.CopyFrom(ProgressTimeCode);
                _resultTP.Guid.CopyFrom(Guid);
                _resultTP.AudioMode.CopyFrom(AudioMode);
                _resultTP.AssetItemTodLimitOutOld.CopyFrom(AssetItemTodLimitOutOld);
                _resultTP.HasError.CopyFrom(HasError);
                _resultTP.OldAssetID.CopyFrom(OldAssetID);
                _resultTP.ThirdParty_ID.CopyFrom(ThirdParty_ID);
                _resultTP.VarID.CopyFrom(VarID);
                _resultTP.IsMaster.CopyFrom(IsMaster);
                _resultTP.CreatedForTimeLine.CopyFrom(CreatedForTimeLine);
                _resultTP.StorageID.CopyFrom(StorageID);
                _resultTP.SourceName.CopyFrom(SourceName);
                _resultTP.OperationAskedFrom.CopyFrom(OperationAskedFrom);
                _resultTP.Is3D.CopyFrom(Is3D);
                _resultTP.AudioCodec.CopyFrom(AudioCodec);
                _resultTP.TCSourceTOD.CopyFrom(TCSourceTOD);
                _resultTP.TCSourceUSR.CopyFrom(TCSourceUSR);
                _resultTP.PrimaryTypeTCSource.CopyFrom(PrimaryTypeTCSource);
                _resultTP.AskForThumbnail.CopyFrom(AskForThumbnail);
                _resultTP.OffsetTC.CopyFrom(OffsetTC);
                _resultTP.IsLight.CopyFrom(IsLight);
                // Unlike To, the clone receives IDLsmEx, and it is copied wrapper to wrapper
                // rather than rebuilt from a data-access record as From does.
                _resultTP.IDLsmEx.CopyFrom(IDLsmEx);
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); }
            // Typed as object, so a caller must cast it to reach the item's members.
            return _resultTP;
        }

        /// <summary>
        /// Builds a logsheet summary that carries only this item's name and asset ID, read through
        /// the wrappers' Value properties. The other two fields get fixed values.
        /// </summary>
        public ILogicLogsheetAssetInfo ToLogsheetAssetInfo()
        {
            // Stays null if the factory or the cast below fails, and the method then returns null.
            ILogicInternalLogsheetAssetInfo _resultTP = null;
            try
            {
                // The public factory's result is cast with as. If the instance is not an
                // ILogicInternalLogsheetAssetInfo, the cast yields null and the next assignment
                // throws NullReferenceException. The catch logs that exception, and the method
                // returns null.
                _resultTP = LogicFactory.Instance.CreateILogicLogsheetAssetInfo("AssetItem") as ILogicInternalLogsheetAssetInfo;
                _resultTP.AssetName = Name.Value;
                _resultTP.AssetID = AssetID.Value;
                // These two fields get fixed values, an empty string and false, and do not depend
                // on Online, ProtectedStatus or any other member of this item.
                _resultTP.IsAssetOnline = string.Empty;
                _resultTP.ProtectedMedia = false;
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); }
            // The caller receives either a filled summary or null. If an assignment after the cast
            // fails, it can also receive a summary whose later fields were never set.
            return _resultTP;
        }
        #endregion Operation
    }
}
