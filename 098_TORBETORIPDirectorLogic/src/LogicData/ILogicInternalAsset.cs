/*
 * Extends ILogicAsset with read-only access to the fields of an asset: identity, LSM and virtual
 * LSM data, limit and TC time codes in plain and Tod forms, fill-and-key data, storage names, sort
 * keys, keywords and profile links. Every property is get-only, and the interface declares no From
 * or To. Clone is its only method, so values here are read or copied, never assigned, through this
 * contract.
 */
using System.Collections.Generic;
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicBin;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What Asset offers through this interface.
    /// </summary>
    internal interface ILogicInternalAsset : ILogicAsset
    {
        /// <summary>
        /// BinElemType is a plain enum and KWs a plain list; every other property is wrapped in
        /// DataPrimitif or DataEnum.
        /// </summary>
        CIPRemoteConstants.BinElemType BinElemType { get; }
        DataPrimitif<int> ID { get; }
        DataPrimitif<string> Name { get; }
        DataPrimitif<short> LsmID { get; }
        DataPrimitif<short> VirtualLsmID { get; }
        /// <summary>
        /// LimitIn, LimitOut, TCIn and TCOut wrap TimeCode in DataPrimitif, as do the Tod variants
        /// below. ILogicInternalAssetItem wraps its time codes in DataObject instead.
        /// </summary>
        DataPrimitif<TimeCode> LimitIn { get; }
        DataPrimitif<TimeCode> LimitOut { get; }
        DataPrimitif<TimeCode> TCIn { get; }
        DataPrimitif<TimeCode> TCOut { get; }
        DataPrimitif<uint> VirtualLsmSerialNum { get; }
        DataPrimitif<Guid> Guid { get; }
        DataPrimitif<DateTime> CreationDate { get; }
        /// <summary>
        /// FillAndKeyType uses DataEnum with byte as its second type argument, like PrimaryType
        /// further down.
        /// </summary>
        DataEnum<CIPRemoteConstants.FillAndKeyType, byte> FillAndKeyType { get; }
        DataPrimitif<Guid> FillKeyGuid { get; }
        DataPrimitif<int> FillKeyID { get; }
        DataPrimitif<byte> FillKeyPos { get; }
        DataPrimitif<byte> InterestLevel { get; }
        List<ILogicKeyword> KWs { get; }
        /// <summary>
        /// LimitDuration and TCDuration are ints, not TimeCode values, so they carry a number
        /// rather than a time code.
        /// </summary>
        DataPrimitif<int> LimitDuration { get; }
        DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> PrimaryType { get; }
        DataPrimitif<string> ThumbnailTCRefPath { get; }
        DataPrimitif<char> VirtualCamera { get; }
        DataPrimitif<string> VirtualDisplayLsmKey { get; }
        DataPrimitif<string> VirtualKeywords { get; }
        DataPrimitif<byte> VirtualLsmNum { get; }
        DataPrimitif<string> VirtualUmid { get; }
        DataPrimitif<string> VirtualVarID { get; }
        DataPrimitif<string> Owner { get; }
        DataPrimitif<int> AssetItemResume { get; }
        DataPrimitif<int> Category { get; }
        DataPrimitif<byte> FromChannelExplorer { get; }
        DataPrimitif<Guid> GangGuid { get; }
        DataPrimitif<DateTime> InsertedDate { get; }
        DataPrimitif<int> MSListID { get; }
        DataPrimitif<byte> MSListPos { get; }
        DataPrimitif<int> ProfileID { get; }
        DataPrimitif<string> StorageNameOffline { get; }
        DataPrimitif<string> StorageNameOnline { get; }
        DataPrimitif<int> TCDuration { get; }
        DataPrimitif<string> TapeID { get; }
        DataPrimitif<DateTime> ThumbnailLastQuery { get; }
        DataPrimitif<TimeCode> TodLimitIn { get; }
        DataPrimitif<TimeCode> TodLimitOut { get; }
        DataPrimitif<TimeCode> TodTCIn { get; }
        DataPrimitif<TimeCode> TodTCOut { get; }
        DataPrimitif<byte> VideoFormat { get; }
        DataPrimitif<bool> VirtualCreatedForTimeLine { get; }
        DataPrimitif<bool> VirtualIs3D { get; }
        DataPrimitif<string> VirtualParticipantKeywords { get; }
        /// <summary>
        /// Four numbered sort keys with a Virtual prefix, matching SortLsmKey1 to SortLsmKey4 on
        /// ILogicInternalAssetItem by name.
        /// </summary>
        DataPrimitif<string> VirtualSortLsmKey1 { get; }
        DataPrimitif<string> VirtualSortLsmKey2 { get; }
        DataPrimitif<string> VirtualSortLsmKey3 { get; }
        DataPrimitif<string> VirtualSortLsmKey4 { get; }
        DataPrimitif<string> VirtualSourceName { get; }
        /// <summary>
        /// Clone returns object, so callers cast the copy to the asset interface they need.
        /// </summary>
        object Clone();
    }
}
