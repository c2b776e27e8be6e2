/*
 * Extends ILogicAssetItem with read-only access to the fields of one asset item. These cover
 * identity and links (asset, media item, storage, target, directory), LSM and camera data, clip
 * and source IDs, protect and borne bounds, video and audio format values, sort keys, status
 * enums, and time codes in Tod, User and source forms. Besides the get-only properties it offers
 * From and To for IDAAssetItem, Clone, and a conversion to ILogicLogsheetAssetInfo.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What AssetItem offers through this interface.
    /// </summary>
    internal interface ILogicInternalAssetItem : ILogicAssetItem
    {
        DataPrimitif<int> ID { get; }
        DataPrimitif<int> AssetID { get; }
        DataPrimitif<int> MediaItemID { get; }
        /// <summary>
        /// Type, Status, Role, Mode and Online use DataEnum with byte as the second type argument,
        /// each over a different CIPRemoteConstants enum.
        /// </summary>
        DataEnum<Infrastructure.InfraLibrary.CIPRemoteConstants.AssetItemType, byte> Type { get; }
        DataPrimitif<bool> IsTrain { get; }
        DataPrimitif<string> Name { get; }
        DataPrimitif<uint> LsmSerialNum { get; }
        DataPrimitif<byte> LsmNum { get; }
        DataPrimitif<short> LsmID { get; }
        DataPrimitif<char> Camera { get; }
        DataPrimitif<string> ClipLouthID { get; }
        DataPrimitif<string> ClipMaterialID { get; }
        DataPrimitif<byte> CameraPref { get; }
        DataPrimitif<string> SourceLouthID { get; }
        DataEnum<CIPRemoteConstants.SQLStatus, byte> Status { get; }
        DataEnum<CIPRemoteConstants.Role, byte> Role { get; }
        DataEnum<CIPRemoteConstants.Mode, byte> Mode { get; }
        DataEnum<CIPRemoteConstants.OnlineStatus, byte> Online { get; }
        DataPrimitif<DateTime> MaterialCreationDate { get; }
        /// <summary>
        /// ProtectIn, ProtectOut, BorneIn and BorneOut are uint values, not TimeCode wrappers like
        /// the time-code fields below.
        /// </summary>
        DataPrimitif<uint> ProtectIn { get; }
        DataPrimitif<uint> ProtectOut { get; }
        DataPrimitif<uint> BorneIn { get; }
        DataPrimitif<uint> BorneOut { get; }
        DataPrimitif<string> FillAndKeyLouthID { get; }
        /// <summary>
        /// NbChannelAV is a DataEnum over AssetItemSLSMType, not an integer count.
        /// </summary>
        DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte> NbChannelAV { get; }
        DataPrimitif<int> AspectRatio { get; }
        DataPrimitif<byte> VideoFormat { get; }
        DataPrimitif<byte> VideoFrequency { get; }
        DataPrimitif<byte> VideoCompressionType { get; }
        DataPrimitif<ushort> VideoCompressionRate { get; }
        DataPrimitif<int> VideoWrapper { get; }
        DataPrimitif<int> IpdVideoFormat { get; }
        DataPrimitif<int> VideoMode { get; }
        DataPrimitif<byte> AudioType { get; }
        DataPrimitif<byte> VBI { get; }
        /// <summary>
        /// DisplayLsmKey and the four numbered sort keys are strings.
        /// </summary>
        DataPrimitif<string> DisplayLsmKey { get; }
        DataPrimitif<string> SortLsmKey1 { get; }
        DataPrimitif<string> SortLsmKey2 { get; }
        DataPrimitif<string> SortLsmKey3 { get; }
        DataPrimitif<string> SortLsmKey4 { get; }
        DataPrimitif<byte> DiffStatus { get; }
        DataPrimitif<short> ProtectedStatus { get; }
        DataPrimitif<short> CClipVersion { get; }
        DataPrimitif<byte> OperationPending { get; }
        DataPrimitif<byte> XFileStatus { get; }
        DataPrimitif<string> Owner { get; }
        DataPrimitif<string> PublishedGroupList { get; }
        DataPrimitif<byte> RetryCounter { get; }
        DataPrimitif<DateTime> LastCreationRequest { get; }
        DataPrimitif<string> GroupGuid { get; }
        DataPrimitif<DateTime> PurgeDate { get; }
        /// <summary>
        /// Time codes here use DataObject&lt;TimeCode&gt;, while ILogicInternalAsset uses
        /// DataPrimitif&lt;TimeCode&gt; for its own.
        /// </summary>
        DataObject<Infrastructure.InfraLibrary.TimeCode> AssetItemTodTCIn { get; }
        DataObject<Infrastructure.InfraLibrary.TimeCode> AssetItemTodTCOut { get; }
        DataObject<Infrastructure.InfraLibrary.TimeCode> AssetItemTodLimitIn { get; }
        DataObject<Infrastructure.InfraLibrary.TimeCode> AssetItemTodLimitOut { get; }
        DataObject<Infrastructure.InfraLibrary.TimeCode> AssetItemUserTCIn { get; }
        DataObject<Infrastructure.InfraLibrary.TimeCode> AssetItemUserTCOut { get; }
        DataObject<Infrastructure.InfraLibrary.TimeCode> AssetItemUserLimitIn { get; }
        DataObject<Infrastructure.InfraLibrary.TimeCode> AssetItemUserLimitOut { get; }
        DataPrimitif<byte> GroupType { get; }
        DataPrimitif<string> Filename { get; }
        DataPrimitif<int> TargetID { get; }
        DataPrimitif<int> DirectoryID { get; }
        /// <summary>
        /// ProgressTimeCode is another DataObject&lt;TimeCode&gt;, separate from the Tod and User
        /// pairs above.
        /// </summary>
        DataObject<Infrastructure.InfraLibrary.TimeCode> ProgressTimeCode { get; }
        DataPrimitif<Guid> Guid { get; }
        DataPrimitif<byte> AudioMode { get; }
        DataObject<Infrastructure.InfraLibrary.TimeCode> AssetItemTodLimitOutOld { get; }
        /// <summary>
        /// HasError, IsMaster and OperationAskedFrom are DataEnum values despite their flag-like
        /// names, so each holds an enum member rather than a bool.
        /// </summary>
        DataEnum<CIPRemoteConstants.AssetItemError, byte> HasError { get; }
        DataPrimitif<int> OldAssetID { get; }
        DataPrimitif<string> ThirdParty_ID { get; }
        DataPrimitif<string> VarID { get; }
        DataEnum<CIPRemoteConstants.AssetItemMaster, byte> IsMaster { get; }
        DataPrimitif<bool> CreatedForTimeLine { get; }
        DataPrimitif<int> StorageID { get; }
        DataPrimitif<string> SourceName { get; }
        DataEnum<CIPRemoteConstants.OperationAskedFrom, byte> OperationAskedFrom { get; }
        DataPrimitif<bool> Is3D { get; }
        DataPrimitif<byte> AudioCodec { get; }
        /// <summary>
        /// TCSourceTOD and TCSourceUSR sit next to PrimaryTypeTCSource, a DataEnum over TC_PRIMARY,
        /// the enum ILogicInternalAsset uses for PrimaryType.
        /// </summary>
        DataObject<Infrastructure.InfraLibrary.TimeCode> TCSourceTOD { get; }
        DataObject<Infrastructure.InfraLibrary.TimeCode> TCSourceUSR { get; }
        DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> PrimaryTypeTCSource { get; }
        DataPrimitif<bool> AskForThumbnail { get; }
        /// <summary>
        /// OffsetTC is a long, not a TimeCode.
        /// </summary>
        DataPrimitif<long> OffsetTC { get; }
        DataPrimitif<bool> IsLight { get; }
        /// <summary>
        /// IDLsmEx wraps a logic interface in DataObject rather than a primitive value.
        /// </summary>
        DataObject<ILogicIDLSMEx> IDLsmEx { get; }
        /// <summary>
        /// CanBeUpdated is a plain bool, the only property in this interface without a
        /// DataPrimitif, DataEnum or DataObject wrapper.
        /// </summary>
        bool CanBeUpdated { get; }
        /// <summary>
        /// From takes and To returns IDAAssetItem, written with a partly qualified
        /// DataAccess.DADataObject path because this file has no using directive for that
        /// namespace.
        /// </summary>
        void From(DataAccess.DADataObject.IDAAssetItem _da);
        DataAccess.DADataObject.IDAAssetItem To();
        object Clone();
        /// <summary>
        /// Returns a different logic type, ILogicLogsheetAssetInfo, rather than a data-access
        /// object.
        /// </summary>
        ILogicLogsheetAssetInfo ToLogsheetAssetInfo();
    }
}
