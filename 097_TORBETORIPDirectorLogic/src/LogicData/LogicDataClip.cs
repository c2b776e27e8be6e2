/*
 * Declares the clip data contract and a companion set of update flags. ILogicClip exposes
 * timecodes, identifiers, sort keys, compression, grouping, protection and status as get-only
 * wrapped values, so the wrapper instances cannot be replaced. Only Keywords, MetaDataProfile and
 * MetadataWasChanged can be set directly. ILogicClipMAJOperation is a separate read-only contract
 * with three Boolean flags named for ID, metadata and timecode updates.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicChannelManager;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicClip : ICloneable
    {
        DataEnum<CIPRemoteConstants.TC_PRIMARY, Byte> PrimaryType { get; }
        DataPrimitif<Int32> IPClipID { get; }
        DataObject<TimeCode> LimitIn { get; }
        DataObject<TimeCode> LimitOut { get; }
        DataObject<TimeCode> TCIn { get; }
        DataObject<TimeCode> TCOut { get; }
        /// <summary>
        /// Durations are Int32 values rather than TimeCode objects, here and in LimitDuration
        /// below.
        /// </summary>
        DataPrimitif<Int32> TCDuration { get; }
        DataPrimitif<Int16> LsmID { get; }
        DataPrimitif<UInt32> LsmSerialNum { get; }
        DataPrimitif<char> Camera { get; }
        DataPrimitif<String> IPClipName { get; }
        DataPrimitif<Byte> InterestLevel { get; }
        DataPrimitif<Byte> FillAndKeyType { get; }
        /// <summary>
        /// An array of wrapped keywords with a setter, so the whole array can be replaced, unlike
        /// the get-only members around it.
        /// </summary>
        DataObject<ILogicKeyword>[] Keywords { get; set; }
        ILogicMetaDataProfile MetaDataProfile { get; set; }
        Boolean MetadataWasChanged { get; set; }
        DataPrimitif<Byte> VideoFormat { get; }
        DataPrimitif<String> ThirdParty_ID { get; }
        DataPrimitif<String> SourceName { get; }
        DataPrimitif<String> FileName { get; }
        /// <summary>
        /// The TOD group repeats the four limit and in/out timecodes of the unsuffixed group, and
        /// the USR group below repeats them again.
        /// </summary>
        DataObject<TimeCode> LimitInTOD { get; }
        DataObject<TimeCode> LimitOutTOD { get; }
        DataObject<TimeCode> TCInTOD { get; }
        DataObject<TimeCode> TCOutTOD { get; }
        DataObject<TimeCode> LimitInUSR { get; }
        DataObject<TimeCode> LimitOutUSR { get; }
        DataObject<TimeCode> TCInUSR { get; }
        DataObject<TimeCode> TCOutUSR { get; }

        DataPrimitif<Int32> LimitDuration { get; }
        DataPrimitif<String> VarID { get; }
        DataPrimitif<String> ClipLouthID { get; }
        DataPrimitif<byte> AspectRatio { get; }
        DataPrimitif<byte> AudioType { get; }
        DataPrimitif<UInt32> BorneIn { get; }
        DataPrimitif<UInt32> BorneOut { get; }
        DataPrimitif<byte> CameraPref { get; }
        DataPrimitif<DateTime> MaterialCreationDate { get; }
        DataEnum<CIPRemoteConstants.AssetItemSLSMType, Byte> NbChannelAV { get; }
        DataPrimitif<UInt32> ProtectIn { get; }
        DataPrimitif<UInt32> ProtectOut { get; }
        DataPrimitif<String> SortLsmKey1 { get; }
        DataPrimitif<String> SortLsmKey2 { get; }
        DataPrimitif<String> SortLsmKey3 { get; }
        DataPrimitif<String> SortLsmKey4 { get; }
        DataPrimitif<UInt16> VideoCompressionRate { get; }
        DataPrimitif<Byte> VideoCompressionType { get; }
        DataPrimitif<String> GroupGuid { get; }
        DataPrimitif<Byte> GroupType { get; }
        DataPrimitif<String> Owner { get; }
        /// <summary>
        /// The only enum here held with Int16 as its second type argument; the other DataEnum
        /// members use Byte.
        /// </summary>
        DataEnum<CIPRemoteConstants.LsmClipProtectedStatus, Int16> ProtectedStatus { get; }
        DataPrimitif<Int32> Category { get; }
        DataPrimitif<int> MSListID { get; }
        DataPrimitif<byte> MSListPos { get; }
        DataPrimitif<string> ThumbnailTCRefPath { get; }
        DataPrimitif<int> ProfileID { get; }
        DataPrimitif<string> TapeID { get; }
        DataEnum<CIPRemoteConstants.MakeClipSource, Byte> FromChannelExplorer { get; }
        /// <summary>
        /// AssetGuid, FillAndKeyGuid and GangGuid are wrapped System.Guid values, while GroupGuid
        /// above is a string.
        /// </summary>
        DataPrimitif<System.Guid> AssetGuid { get; }
        DataPrimitif<int> AssetID { get; }
        DataPrimitif<String> ClipMaterialID { get; }
        DataPrimitif<String> DisplayLsmKey { get; }
        DataPrimitif<System.Guid> FillAndKeyGuid { get; }
        DataPrimitif<String> FillAndKeyLouthID { get; }
        DataPrimitif<System.Guid> GangGuid { get; }
        DataEnum<CIPRemoteConstants.Mode, Byte> Mode { get; }
        DataPrimitif<Byte> XFileStatus { get; }
        DataPrimitif<bool> IsLight { get; }
        DataPrimitif<Byte> SQLStatus { get; }
        DataEnum<CIPRemoteConstants.LsmClipStatus, Byte> DiffStatus { get; }
    }

    /// <summary>
    /// Has no setters and no methods, so the three flags can only be read through this contract.
    /// </summary>
    internal interface ILogicClipMAJOperation
    {
        Boolean IDMustBeUpdated { get; }
        Boolean MetadataMustBeUpdated { get; }
        Boolean TCMustBeUpdated { get; }
    }
}
