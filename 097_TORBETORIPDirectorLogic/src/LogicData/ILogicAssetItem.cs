/*
 * Describes one item belonging to an asset, linked by the AssetID and MediaItemID integers and
 * duplicable through ICloneable. Almost every value is wrapped: DataPrimitif for scalars and
 * strings, DataEnum over byte for CIPRemoteConstants enums, and DataObject for time codes and the
 * IDLsmEx reference. CanBeUpdated is the only plain, unwrapped value. ToLogsheetAssetInfo is the
 * only method; it turns the item into an ILogicLogsheetAssetInfo. All members are get-only, so the
 * wrappers are reachable but cannot be swapped through this contract.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicAssetItem : ICloneable
    {
        /// <summary>
        /// A plain bool, not a wrapper, and read-only, so callers can test it but not change it
        /// through this interface.
        /// </summary>
        bool CanBeUpdated { get; }
        DataPrimitif<int> ID { get; }
        DataPrimitif<int> AssetID { get; }
        DataPrimitif<int> MediaItemID { get; }
        /// <summary>
        /// The DataEnum members all use byte as the second type argument.
        /// </summary>
        DataEnum<CIPRemoteConstants.AssetItemType, byte> Type { get; }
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
        /// ProtectIn, ProtectOut, BorneIn and BorneOut are plain uint values. The positions further
        /// down are TimeCode objects, so code that moves between the two must convert explicitly.
        /// </summary>
        DataPrimitif<uint> ProtectIn { get; }
        DataPrimitif<uint> ProtectOut { get; }
        DataPrimitif<uint> BorneIn { get; }
        DataPrimitif<uint> BorneOut { get; }
        DataPrimitif<string> FillAndKeyLouthID { get; }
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
        /// Item time codes are DataObject&lt;TimeCode&gt;, while ILogicAsset holds its matching
        /// values as DataPrimitif&lt;TimeCode&gt;, so copying between the two goes through
        /// different wrapper types.
        /// </summary>
        DataObject<TimeCode> AssetItemTodTCIn { get; }
        DataObject<TimeCode> AssetItemTodTCOut { get; }
        DataObject<TimeCode> AssetItemTodLimitIn { get; }
        DataObject<TimeCode> AssetItemTodLimitOut { get; }
        DataObject<TimeCode> AssetItemUserTCIn { get; }
        DataObject<TimeCode> AssetItemUserTCOut { get; }
        DataObject<TimeCode> AssetItemUserLimitIn { get; }
        DataObject<TimeCode> AssetItemUserLimitOut { get; }
        DataPrimitif<byte> GroupType { get; }
        DataPrimitif<string> Filename { get; }
        DataPrimitif<int> TargetID { get; }
        DataPrimitif<int> DirectoryID { get; }
        DataObject<TimeCode> ProgressTimeCode { get; }
        DataPrimitif<byte> AudioMode { get; }
        /// <summary>
        /// Kept apart from AssetItemTodLimitOut, so the previous and current limit-out values can
        /// both be read.
        /// </summary>
        DataObject<TimeCode> AssetItemTodLimitOutOld { get; }
        DataEnum<CIPRemoteConstants.AssetItemError, byte> HasError { get; }
       
        /// <summary>
        /// Held beside AssetID, so an item carries two asset references at once.
        /// </summary>
        DataPrimitif<int> OldAssetID { get; }
        DataPrimitif<string> ThirdParty_ID { get; }
        DataPrimitif<string> VarID { get; }

        DataEnum<CIPRemoteConstants.AssetItemMaster, byte> IsMaster { get; }

        DataPrimitif<bool> CreatedForTimeLine { get; }
        /// <summary>
        /// The only method in the contract. It returns a new view type, ILogicLogsheetAssetInfo,
        /// rather than the item itself.
        /// </summary>
        ILogicLogsheetAssetInfo ToLogsheetAssetInfo();
        DataPrimitif<int> StorageID { get; }
        DataPrimitif<string> SourceName { get; }

        DataEnum<CIPRemoteConstants.OperationAskedFrom, byte> OperationAskedFrom { get; }
        DataPrimitif<bool> Is3D { get; }
        DataPrimitif<byte> AudioCodec { get; }

        /// <summary>
        /// These source time codes come with their own primary type selector, PrimaryTypeTCSource.
        /// </summary>
        DataObject<TimeCode> TCSourceTOD { get; }
        DataObject<TimeCode> TCSourceUSR { get; }
        DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> PrimaryTypeTCSource { get; }

        DataPrimitif<bool> AskForThumbnail { get; }
        DataPrimitif<Guid> Guid { get; }
        /// <summary>
        /// OffsetTC is a long, unlike the uint and TimeCode positions above.
        /// </summary>
        DataPrimitif<long> OffsetTC { get; }
        DataPrimitif<bool> IsLight { get; }

        /// <summary>
        /// Wraps a reference to another interface, not a value, in DataObject.
        /// </summary>
        DataObject<ILogicIDLSMEx> IDLsmEx { get; }
    }
}
