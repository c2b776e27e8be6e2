/*
 * Data-access contract for an asset record, with getter-only DataPrimitif, DataEnum and DataObject
 * wrappers for identity, keywords, clip timecodes, fill-and-key links, virtual LSM fields and
 * exclusion flags. It also links the asset to one key asset, to a list of fill assets and to a
 * list of asset items. Keyword handling is separate from the other members: there are methods to
 * load keywords, to save them inside a transaction the caller supplies, and to return them as
 * IDAKeyword items.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DACodecManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAAsset : IDADataObjectBase<IDAAsset>
    {
        #region members

        DataPrimitif<Int32> ID { get; }

        DataPrimitif<String> Name { get; }

        #endregion

        DataPrimitif<String> ThumbnailTCRefPath { get; }

        /// <summary>
        /// GangGuid, MSListID and MSListPos are separate from the asset's own ID and Guid;
        /// MSListPos is one byte, so it holds 0 to 255.
        /// </summary>
        DataPrimitif<Guid> GangGuid { get; }
        DataPrimitif<Int32> MSListID { get; }
        DataPrimitif<Byte> MSListPos { get; }
        DataPrimitif<DateTime> ThumbnailLastQuery { get; }

        #region Fill And Key members

        /// <summary>
        /// The enum is CIPRemoteConstants.FillAndKeyType and the second type argument is Byte, the
        /// same pattern used for PrimaryType, FromChannelExplorer and ContentType.
        /// </summary>
        DataEnum<CIPRemoteConstants.FillAndKeyType, Byte> FillAndKeyType { get; }

        #endregion

        #region KWD

        DataPrimitif<Byte> InterestLevel { get; }
        DataPrimitif<Byte> VideoFormat { get; }

        /// <summary>
        /// Five keyword slots, each an IDADataPrimitifKW rather than a plain DataPrimitif.
        /// </summary>
        IDADataPrimitifKW KWID1 { get; }
        IDADataPrimitifKW KWID2 { get; }
        IDADataPrimitifKW KWID3 { get; }
        IDADataPrimitifKW KWID4 { get; }
        IDADataPrimitifKW KWID5 { get; }

        #endregion

        #region Category

        DataPrimitif<Int32> Category { get; }

        #endregion

        #region Clip

        DataPrimitif<String> TapeID { get; }

        DataEnum<CIPRemoteConstants.TC_PRIMARY, Byte> PrimaryType { get; }

        // in number of fields
        DataObject<TimeCode> TCIn { get; }
        // in number of fields
        DataObject<TimeCode> TCOut { get; }
        // in number of fields
        DataPrimitif<Int32> TCDuration { get; }

        // in number of fields
        DataObject<TimeCode> LimitIn { get; }
        // in number of fields
        DataObject<TimeCode> LimitOut { get; }
        // in number of fields
        DataPrimitif<Int32> LimitDuration { get; }

        /// <summary>
        /// Despite its name, this member is a MakeClipSource enum backed by a byte, not a Boolean.
        /// </summary>
        DataEnum<CIPRemoteConstants.MakeClipSource, Byte> FromChannelExplorer { get; }

        DataPrimitif<Int32> ProfileID { get; }

        /// <summary>
        /// FillKeyID, FillKeyPos and FillKeyGuid have the same types as MSListID, MSListPos and
        /// GangGuid: an Int32, a Byte and a Guid.
        /// </summary>
        DataPrimitif<Int32> FillKeyID { get; }
        DataPrimitif<Byte> FillKeyPos { get; }
        DataPrimitif<Guid> FillKeyGuid { get; }

        #endregion

        #region XT2 members

        // In number of fields
        DataObject<TimeCode> TodTCIn { get; }
        // In number of fields
        DataObject<TimeCode> TodTCOut { get; }

        // In number of fields
        DataObject<TimeCode> TodTCLimitIn { get; }
        // In number of fields
        DataObject<TimeCode> TodTCLimitOut { get; }
        #endregion

        #region Guid

        DataPrimitif<Guid> Guid { get; }
        #endregion

        #region Date

        DataPrimitif<DateTime> CreationDate { get; }
        DataPrimitif<DateTime> InsertedDate { get; }

        #endregion

        #region VirtualIDLsm
        
        /// <summary>
        /// These virtual fields have the same types as LsmSerialNum, LsmID and Camera in
        /// IDAArchiveDefaultInfo (UInt32, Int16, char), plus a byte VirtualLsmNum and string
        /// display and sort keys.
        /// </summary>
        DataPrimitif<UInt32> VirtualLsmSerialNum { get; }
        DataPrimitif<Byte> VirtualLsmNum { get; }
        DataPrimitif<Int16> VirtualLsmID { get; }
        DataPrimitif<Char> VirtualCamera { get; }
        DataPrimitif<String> VirtualDisplayLsmKey { get; }

        DataPrimitif<String> VirtualSortLsmKey1 { get; }
        DataPrimitif<String> VirtualSortLsmKey2 { get; }
        DataPrimitif<String> VirtualSortLsmKey3 { get; }
        DataPrimitif<String> VirtualSortLsmKey4 { get; }

        DataPrimitif<String> VirtualKeywords { get; }

        DataPrimitif<String> VirtualParticipantKeywords { get; }

        DataPrimitif<String> VirtualVarID { get; }

        DataPrimitif<String> VirtualUmid { get; }

        #endregion

        #region Owner
        DataPrimitif<String> Owner { get; }
        #endregion 

        /// <summary>
        /// KeyAsset is a single asset, while FillAsset and AssetItems are lists, so an asset refers
        /// to at most one key asset but can have several fill assets.
        /// </summary>
        IDAAsset KeyAsset { get; }
        List<IDAAsset> FillAsset { get; }
        List<IDAAssetItem> AssetItems { get; }

        // PAM LAST FIX - Export Disabled
        #region Exclusion flags for VIM IN files

        DataPrimitif<Boolean> ExcludeAssociationLog { get; }
        DataPrimitif<Boolean> ExcludeBinRules { get; }

        #endregion

        // LAST ASSOCIATION VARID FIX
        #region Exclusion flag for Association of VarId

        DataPrimitif<Boolean> ExcludeAssociationVarID { get; }
        #endregion

        DataEnum<DAIpDirectorContentType, Byte> ContentType { get; }

        /// <summary>
        /// These two methods give an asset item id, or test for one, through the asset itself, so
        /// callers do not have to go through AssetItems.
        /// </summary>
        Int32 GetOneAssetItemID();
        Boolean ContainsAssetItemId(Int32 _assetItemId);

        /// <summary>
        /// Both methods return an IDAIDLSMEx: one for the asset's LSM identity and one for the
        /// virtual identity held in the Virtual* members.
        /// </summary>
        IDAIDLSMEx GetIDLsm();
        IDAIDLSMEx GetVirtualIDLSMEx();

        void LoadKeyword ();
        /// <summary>
        /// Saving takes the caller's IDADBTransaction, so the keyword writes are part of whatever
        /// transaction the caller opened.
        /// </summary>
        void SaveKeyword(IDADBTransaction _dbTransaction);
        List<IDAKeyword> GetKeywords();

        
    }
}
