/*
 * Maps one AssetItem table row onto typed DataPrimitif, DataEnum and DataObject wrappers, and each
 * wrapper's FieldDBName attribute names its column for the DataObjectBase machinery. Before every
 * insert or update, the display LSM key is rebuilt from the camera, LSM and type fields. Before
 * every load, the cached linked asset is reset, and the Asset property then reloads it by AssetID
 * when it is read. Eight derived timecode columns are copies of the typed timecodes with their
 * type cleared and their change flag carried over. Other members run short queries through
 * remote-db connections that they create and destroy each time, and BreakAssetCoherence chains
 * load and save steps to move this item onto a new copy of its asset.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// TableDBName ties the class to the AssetItem table, and each property below carries a
    /// FieldDBName attribute naming its column, so adding a column means adding a property, its
    /// backing field and the attribute together.
    /// </summary>
    [Serializable]
    [TableDBName("AssetItem")]
    class AssetItem : DataObjectBase<IDAAssetItem, AssetItem>, IDAPrivateAssetItem
    {
        #region Enums
        /// <summary>
        /// Nested enum backed by byte, with values 0 through 4 in declaration order.
        /// </summary>
        public enum AUDIOMODE : byte
        {
            NO_AUDIO = 0,
            MONO = 1,
            STEREO = 2,
            DUAL_STEREO = 3,
            EIGHT_MONO = 4,
        }
        #endregion

        #region Fields

        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<Int32> ID
        {
            get { return m_ID; }
        }

        /// <summary>
        /// AssetID links the item to its asset; the Asset property compares it with the cached
        /// asset's ID to decide whether to reload, and BreakAssetCoherence repoints it at a freshly
        /// saved copy of that asset.
        /// </summary>
        [FieldDBName(true, "AssetID", false, false, false, false, true)]
        public DataPrimitif<Int32> AssetID
        {
            get { return m_AssetID; }
        }

        [FieldDBName(true, "MediaItemID", false, false, false, false, true)]
        public DataPrimitif<Int32> MediaItemID
        {

            get { return m_MediaItemID; }
        }

        /// <summary>
        /// Type drives two branches: UpdateDisplayLsmKey builds the "Cam" key form only for CAPTURE
        /// items, and GetStorageType maps CAPTURE and CLIP to EDL storage types.
        /// </summary>
        [FieldDBName(true, "Type", false, false, false, false, true)]
        public DataEnum<CIPRemoteConstants.AssetItemType, byte> Type
        {
            get { return m_Type; }
        }

        [FieldDBName(true, "IsTrain", false, false, false, false)]
        public DataPrimitif<Boolean> IsTrain
        {
            get { return m_IsTrain; }
        }

        [FieldDBName(true, "Name", false, true, false, false, true)]
        public DataPrimitif<String> Name
        {
            get { return m_Name; }
        }

        /// <summary>
        /// LsmSerialNum is the key of the static storage mode cache used by GetStorageMode, and
        /// UpdateDisplayLsmKey turns it into LsmNum when LsmNum is null.
        /// </summary>
        [FieldDBName(true, "LsmSerialNum", false, true, false, false, false)]
        public DataPrimitif<UInt32> LsmSerialNum
        {
            get { return m_LsmSerialNum; }
        }

        /// <summary>
        /// LsmNum is printed as two digits at the end of DisplayLsmKey, e.g. 7 gives "/07".
        /// </summary>
        [FieldDBName(true, "LsmNum", false, true, false, false, true)]
        public DataPrimitif<Byte> LsmNum
        {
            get { return m_LsmNum; }
        }

        /// <summary>
        /// LsmID selects the display key form: 0 on a non-light CAPTURE item gives the "Cam" form,
        /// Int16.MaxValue gives an empty key, and any other value is printed as three digits.
        /// </summary>
        [FieldDBName(true, "LsmID", false, true, false, false, true)]
        public DataPrimitif<Int16> LsmID
        {
            get { return m_LsmID; }
        }

        [FieldDBName(true, "Camera", false, true, false, false, true)]
        public DataPrimitif<Char> Camera
        {
            get { return m_Camera; }
        }

        [FieldDBName(true, "ClipLouthID", false, true, false, false, true)]
        public DataPrimitif<String> ClipLouthID
        {
            get { return m_ClipLouthID; }
        }

        [FieldDBName(true, "ClipMaterialID", false, true, false, false, false)]
        public DataPrimitif<String> ClipMaterialID
        {
            get { return m_ClipMaterialID; }
        }

        [FieldDBName(true, "CameraPref", false, true, false, false)]
        public DataPrimitif<Byte> CameraPref
        {
            get { return m_CameraPref; }
        }

        [FieldDBName(true, "SourceLouthID", false, true, false, false, false)]
        public DataPrimitif<String> SourceLouthID
        {
            get { return m_SourceLouthID; }
        }

        [FieldDBName(true, "Status", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.SQLStatus, byte> Status
        {
            get { return m_Status; }
        }

        [FieldDBName(true, "Role", false, true, false, false)]
        public DataEnum<CIPRemoteConstants.Role, byte> Role
        {
            get { return m_Role; }
        }

        /// <summary>
        /// Mode is cast to byte and matched, together with the storage type, against the priority
        /// rows in GetStoragePriorityValue.
        /// </summary>
        [FieldDBName(true, "Mode", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.Mode, byte> Mode
        {
            get { return m_Mode; }
        }

        [FieldDBName(true, "Online", false, false, false, false)]
        public DataEnum<CIPRemoteConstants.OnlineStatus, byte> Online
        {
            get { return m_Online; }
        }

        [FieldDBName(true, "MaterialCreationDate", false, true, false, false, false)]
        public DataPrimitif<DateTime> MaterialCreationDate
        {
            get { return m_MaterialCreationDate; }
        }

        /// <summary>
        /// When no OffsetTC is stored, GetOffsetTC subtracts ProtectIn from the in-limit timecode's
        /// ToIRQ value.
        /// </summary>
        [FieldDBName(true, "ProtectIn", false, true, false, false, false)]
        public DataPrimitif<UInt32> ProtectIn
        {
            get { return m_ProtectIn; }
        }

        [FieldDBName(true, "ProtectOut", false, true, false, false, false)]
        public DataPrimitif<UInt32> ProtectOut
        {
            get { return m_ProtectOut; }
        }

        [FieldDBName(true, "BorneIn", false, true, false, false, false)]
        public DataPrimitif<UInt32> BorneIn
        {
            get { return m_BorneIn; }
        }

        [FieldDBName(true, "BorneOut", false, true, false, false, false)]
        public DataPrimitif<UInt32> BorneOut
        {
            get { return m_BorneOut; }
        }

        [FieldDBName(true, "FillAndKeyLouthID", false, true, false, false, false)]
        public DataPrimitif<String> FillAndKeyLouthID
        {
            get { return m_FillAndKeyLouthID; }
        }

        [FieldDBName(true, "NbChannelAV", false, true, false, false)]
        public DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte> NbChannelAV
        {
            get { return m_NbChannelAV; }
        }

        [FieldDBName(true, "AspectRatio", false, true, false, false)]
        public DataPrimitif<Int32> AspectRatio
        {
            get { return m_AspectRatio; }
        }

        [FieldDBName(true, "VideoFormat", false, true, false, false)]
        public DataPrimitif<Byte> VideoFormat
        {
            get { return m_VideoFormat; }
        }

        [FieldDBName(true, "VideoFrequency", false, true, false, false)]
        public DataPrimitif<Byte> VideoFrequency
        {
            get { return m_VideoFrequency; }
        }

        [FieldDBName(true, "VideoCompressionType", false, true, false, false)]
        public DataPrimitif<Byte> VideoCompressionType
        {
            get { return m_VideoCompressionType; }
        }

        [FieldDBName(true, "VideoCompressionRate", false, true, false, false)]
        public DataPrimitif<UInt16> VideoCompressionRate
        {
            get { return m_VideoCompressionRate; }
        }

        [FieldDBName(true, "VideoWrapper", false, true, false, false)]
        public DataPrimitif<Int32> VideoWrapper
        {
            get { return m_VideoWrapper; }
        }

        [FieldDBName(true, "IpdVideoFormat", false, true, false, false)]
        public DataPrimitif<Int32> IpdVideoFormat
        {
            get { return m_IpdVideoFormat; }
        }

        [FieldDBName(true, "VideoMode", false, true, false, false)]
        public DataPrimitif<Int32> VideoMode
        {
            get { return m_VideoMode; }
        }

        [FieldDBName(true, "AudioType", false, true, false, false)]
        public DataPrimitif<Byte> AudioType
        {
            get { return m_AudioType; }
        }

        [FieldDBName(true, "VBI", false, true, false, false)]
        public DataPrimitif<Byte> VBI
        {
            get { return m_VBI; }
        }

        /// <summary>
        /// DisplayLsmKey is recomputed before each insert and update whenever Camera and LsmID are
        /// both set, so a value assigned here directly is overwritten on save in that case.
        /// </summary>
        [FieldDBName(true, "DisplayLsmKey", false, true, false, false, false)]
        public DataPrimitif<String> DisplayLsmKey
        {
            get { return m_DisplayLsmKey; }
        }

        [FieldDBName(true, "SortLsmKey1", false, true, false, false, false)]
        public DataPrimitif<String> SortLsmKey1
        {
            get { return m_SortLsmKey1; }
        }

        [FieldDBName(true, "SortLsmKey2", false, true, false, false, false)]
        public DataPrimitif<String> SortLsmKey2
        {
            get { return m_SortLsmKey2; }
        }

        [FieldDBName(true, "SortLsmKey3", false, true, false, false, false)]
        public DataPrimitif<String> SortLsmKey3
        {
            get { return m_SortLsmKey3; }
        }

        [FieldDBName(true, "SortLsmKey4", false, true, false, false, false)]
        public DataPrimitif<String> SortLsmKey4
        {
            get { return m_SortLsmKey4; }
        }

        [FieldDBName(true, "DiffStatus", false, true, false, false)]
        public DataPrimitif<Byte> DiffStatus
        {
            get { return m_DiffStatus; }
        }

        [FieldDBName(true, "ProtectedStatus", false, true, false, false)]
        public DataPrimitif<Int16> ProtectedStatus
        {
            get { return m_ProtectedStatus; }
        }

        [FieldDBName(true, "CClipVersion", false, true, false, false)]
        public DataPrimitif<Int16> CClipVersion
        {
            get { return m_CClipVersion; }
        }

        [FieldDBName(true, "OperationPending", false, true, false, false)]
        public DataPrimitif<Byte> OperationPending
        {
            get { return m_OperationPending; }
        }

        [FieldDBName(true, "XFileStatus", false, true, false, false)]
        public DataPrimitif<Byte> XFileStatus
        {
            get { return m_XFileStatus; }
        }

        [FieldDBName(true, "Owner", false, true, false, false, false)]
        public DataPrimitif<String> Owner
        {
            get { return m_Owner; }
        }

        [FieldDBName(true, "PublishedGroupList", false, true, false, false, false)]
        public DataPrimitif<String> PublishedGroupList
        {
            get { return m_PublishedGroupList; }
        }

        [FieldDBName(true, "RetryCounter", false, true, false, false)]
        public DataPrimitif<Byte> RetryCounter
        {
            get { return m_RetryCounter; }
        }

        [FieldDBName(true, "LastCreationRequest", false, true, false, false, false)]
        public DataPrimitif<DateTime> LastCreationRequest
        {
            get { return m_LastCreationRequest; }
        }

        [FieldDBName(true, "GroupGuid", false, true, false, false, false)]
        public DataPrimitif<String> GroupGuid
        {
            get { return m_GroupGuid; }
        }

        [FieldDBName(true, "PurgeDate", false, true, false, false, false)]
        public DataPrimitif<DateTime> PurgeDate
        {
            get { return m_PurgeDate; }
        }

        [FieldDBName(true, "AssetItemTodTCIn", false, true, false, false, true)]
        public DataObject<TimeCode> AssetItemTodTCIn
        {
            get { return m_AssetItemTodTCIn; }
        }

        [FieldDBName(true, "AssetItemTodTCOut", false, true, false, false, true)]
        public DataObject<TimeCode> AssetItemTodTCOut
        {
            get { return m_AssetItemTodTCOut; }
        }

        [FieldDBName(true, "AssetItemTodLimitIn", false, true, false, false, true)]
        public DataObject<TimeCode> AssetItemTodLimitIn
        {
            get { return m_AssetItemTodLimitIn; }
        }

        [FieldDBName(true, "AssetItemTodLimitOut", false, true, false, false, true)]
        public DataObject<TimeCode> AssetItemTodLimitOut
        {
            get { return m_AssetItemTodLimitOut; }
        }

        [FieldDBName(true, "AssetItemUserTCIn", false, true, false, false, true)]
        public DataObject<TimeCode> AssetItemUserTCIn
        {
            get { return m_AssetItemUserTCIn; }
        }

        [FieldDBName(true, "AssetItemUserTCOut", false, true, false, false, true)]
        public DataObject<TimeCode> AssetItemUserTCOut
        {
            get { return m_AssetItemUserTCOut; }
        }

        [FieldDBName(true, "AssetItemUserLimitIn", false, true, false, false, true)]
        public DataObject<TimeCode> AssetItemUserLimitIn
        {
            get { return m_AssetItemUserLimitIn; }
        }

        [FieldDBName(true, "AssetItemUserLimitOut", false, true, false, false, true)]
        public DataObject<TimeCode> AssetItemUserLimitOut
        {
            get { return m_AssetItemUserLimitOut; }
        }

        [FieldDBName(true, "GroupType", false, true, false, false, true)]
        public DataPrimitif<Byte> GroupType
        {
            get { return m_GroupType; }
        }

        [FieldDBName(true, "Filename", false, true, false, false, false)]
        public DataPrimitif<String> Filename
        {
            get { return m_Filename; }
        }

        [FieldDBName(true, "TargetID", false, true, false, false, false)]
        public DataPrimitif<Int32> TargetID
        {
            get { return m_TargetID; }
        }

        [FieldDBName(true, "DirectoryID", false, true, false, false, false)]
        public DataPrimitif<Int32> DirectoryID
        {
            get { return m_DirectoryID; }
        }

        [FieldDBName(false, "ProgressTimeCode", false, false, false, false, false)]
        public DataObject<TimeCode> ProgressTimeCode
        {
            get { return m_ProgressTimeCode; }
        }

        [FieldDBName(true, "Guid", false, true, false, false, false, false)]
        public DataPrimitif<Guid> Guid
        {
            get { return m_Guid; }
        }

        [FieldDBName(true, "AudioMode", false, true, false, false, false, true)]
        public DataPrimitif<Byte> AudioMode
        {
            get { return m_AudioMode; }
        }

        [FieldDBName(true, "AssetItemTodLimitOutOld", false, true, false, false, true)]
        public DataObject<TimeCode> AssetItemTodLimitOutOld
        {
            get { return m_AssetItemTodLimitOutOld; }
        }

        /// <summary>
        /// BreakAssetCoherence sets HasError to ASSET_ERROR once the item has been moved to the
        /// asset copy.
        /// </summary>
        [FieldDBName(true, "HasError", false, true, false, false, true)]
        public DataEnum<CIPRemoteConstants.AssetItemError, byte> HasError
        {
            get { return m_HasError; }
        }

        /// <summary>
        /// OldAssetID records the asset the item was attached to before BreakAssetCoherence moved
        /// it.
        /// </summary>
        [FieldDBName(true, "OldAssetID", false, true, false, false)]
        public DataPrimitif<Int32> OldAssetID
        {
            get { return m_OldAssetID; }
        }

        [FieldDBName(true, "ThirdParty_ID", false, true, false, false)]
        public DataPrimitif<String> ThirdParty_ID
        {
            get { return m_ThirdParty_ID; }
        }


        [FieldDBName(true, "VarID", false, true, false, false, false)]
        public DataPrimitif<String> VarID
        {
            get { return m_VarID; }
        }

        [FieldDBName(true, "IsMaster", false, true, false, false)]
        public DataEnum<CIPRemoteConstants.AssetItemMaster, byte> IsMaster
        {
            get { return m_IsMaster; }
        }

        [FieldDBName(true, "CreatedForTimeLine", false, true, false, false, false)]

        public DataPrimitif<Boolean> CreatedForTimeLine
        {
            get { return m_CreatedForTimeLine; }
        }

        /// <summary>
        /// StorageID is passed to IsDetectedByIpdDrive, and that result decides whether a clip
        /// counts as NO_LSM or IPD_DRIVE storage.
        /// </summary>
        [FieldDBName(true, "StorageID", false, true, false, false, false)]
        public DataPrimitif<Int32> StorageID
        {
            get { return m_StorageID; }
        }

        [FieldDBName(true, "SourceName", false, true, false, false, false)]
        public DataPrimitif<string> SourceName
        {
            get { return m_SourceName; }
        }


        [FieldDBName(true, "OperationAskedFrom", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.OperationAskedFrom, byte> OperationAskedFrom
        {
            get { return m_OperationAskedFrom; }
        }

        [FieldDBName(true, "Is3D", false, true, false, false, false)]
        public DataPrimitif<bool> Is3D
        {
            get { return m_Is3D; }
        }

        [FieldDBName(true, "AudioCodec", false, true, false, false, false)]
        public DataPrimitif<Byte> AudioCodec
        {
            get { return m_AudioCodec; }
        }

        [FieldDBName(true, "TCSourceTOD", false, true, false, false, true)]
        public DataObject<TimeCode> TCSourceTOD
        {
            get { return m_TCSourceTOD; }
        }

        [FieldDBName(true, "TCSourceUSR", false, true, false, false, true)]
        public DataObject<TimeCode> TCSourceUSR
        {
            get { return m_TCSourceUSR; }
        }

        [FieldDBName(true, "PrimaryTypeTCSource", false, true, false, false, true)]
        public DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> PrimaryTypeTCSource
        {
            get { return m_PrimaryTypeTCSource; }
        }

        [FieldDBName(true, "AskForThumbnail", false, true, false, false, false)]
        public DataPrimitif<bool> AskForThumbnail
        {
            get { return m_AskForThumbnail; }
        }

        /// <summary>
        /// When OffsetTC is not null, GetOffsetTC returns it as is, ahead of the value derived from
        /// limit and protect points.
        /// </summary>
        [FieldDBName(true, "OffsetTC", false, true, false, false, false)]
        public DataPrimitif<long> OffsetTC
        {
            get { return m_OffsetTC; }
        }

        [FieldDBName(true, "SourceAssetItemID", false, true, false, false, false)]
        public DataPrimitif<Int32> SourceAssetItemID
        {
            get { return m_SourceAssetItemID; }
        }

        /// <summary>
        /// IsLight forces an empty DisplayLsmKey and also keeps a capture item out of the "Cam"
        /// form.
        /// </summary>
        [FieldDBName(true, "IsLight", false, true, false, false, false)]
        public DataPrimitif<bool> IsLight
        {
            get { return m_IsLight; }
        }

        /// <summary>
        /// This property and the next seven have no backing field: each read builds a new copy of
        /// the matching typed timecode with its Type set to NONE, and the copy carries the source's
        /// WasChanged flag so the derived column follows the source column's change state.
        /// </summary>
        [FieldDBName(true, "DoNotUseAssetItemTodTCInWithoutTypeForOptimization", false, true, false, false, true, true, false)]
        public DataObject<TimeCode> DoNotUseAssetItemTodTCInWithoutTypeForOptimization
        {
            get { return GetTimeCodeWithoutType(m_AssetItemTodTCIn); }
        }

        [FieldDBName(true, "DoNotUseAssetItemTodTCOutWithoutTypeForOptimization", false, true, false, false, true, true, false)]
        public DataObject<TimeCode> DoNotUseAssetItemTodTCOutWithoutTypeForOptimization
        {
            get { return GetTimeCodeWithoutType(m_AssetItemTodTCOut); }
        }

        [FieldDBName(true, "DoNotUseAssetItemTodLimitInWithoutTypeForOptimization", false, true, false, false, true, true, false)]
        public DataObject<TimeCode> DoNotUseAssetItemTodLimitInWithoutTypeForOptimization
        {
            get { return GetTimeCodeWithoutType(m_AssetItemTodLimitIn); }
        }

        [FieldDBName(true, "DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization", false, true, false, false, true, true, false)]
        public DataObject<TimeCode> DoNotUseAssetItemTodLimitOutWithoutTypeForOptimization
        {
            get { return GetTimeCodeWithoutType(m_AssetItemTodLimitOut); }
        }

        [FieldDBName(true, "DoNotUseAssetItemUserTCInWithoutTypeForOptimization", false, true, false, false, true, true, false)]
        public DataObject<TimeCode> DoNotUseAssetItemUserTCInWithoutTypeForOptimization
        {
            get { return GetTimeCodeWithoutType(m_AssetItemUserTCIn); }
        }

        [FieldDBName(true, "DoNotUseAssetItemUserTCOutWithoutTypeForOptimization", false, true, false, false, true, true, false)]
        public DataObject<TimeCode> DoNotUseAssetItemUserTCOutWithoutTypeForOptimization
        {
            get { return GetTimeCodeWithoutType(m_AssetItemUserTCOut); }
        }

        [FieldDBName(true, "DoNotUseAssetItemUserLimitInWithoutTypeForOptimization", false, true, false, false, true, true, false)]
        public DataObject<TimeCode> DoNotUseAssetItemUserLimitInWithoutTypeForOptimization
        {
            get { return GetTimeCodeWithoutType(m_AssetItemUserLimitIn); }
        }

        [FieldDBName(true, "DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization", false, true, false, false, true, true, false)]
        public DataObject<TimeCode> DoNotUseAssetItemUserLimitOutWithoutTypeForOptimization
        {
            get { return GetTimeCodeWithoutType(m_AssetItemUserLimitOut); }
        }
        #endregion

        #region DA Link

        /// <summary>
        /// Resolves the linked asset lazily: null when AssetID is null, the cached m_Asset when its
        /// ID already equals AssetID, otherwise m_Asset gets the new ID and is loaded from the
        /// database.
        /// </summary>
        public IDAAsset Asset
        {
            get
            {
                try
                {
                    if (AssetID.IsNull)
                    {
                        return null;
                    }

                    // Reload when the cached asset has no ID or a different one, e.g. cached ID 12
                    // while AssetID is now 15; a matching ID returns the cache without touching
                    // the database.
                    if (m_Asset == null || m_Asset.ID.IsNull || m_Asset.ID.Value != m_AssetID.Value)
                    {
                        if (m_Asset == null)
                        {
                            m_Asset = DAFactory.Instance.CreateIDAAsset("Class AssetItem");
                        }
                        m_Asset.ID.Value = AssetID.Value;
                        // If the load fails, null is returned rather than a partly loaded asset,
                        // and the cache is cleared so the next read loads again.
                        if (m_Asset.LoadFromDB(false) == ReturnCode.OK)
                        {
                            return m_Asset;
                        }
                        m_Asset.Reset(true);
                    }
                    else
                    {
                        return m_Asset;
                    }
                }
                catch (Exception ex)
                {
                    // An exception from the factory or the load is logged and the property falls
                    // through to null, so callers get null both for an unset AssetID and for a
                    // failure.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }

                return null;
            }
        }

        #endregion

        #region DA User

        /// <summary>
        /// Lists UserID values from AssetItemAccess rows for this item with IsProprio 0; an empty
        /// list means the query ran and found nothing, while null means the select was not OK or an
        /// exception was thrown.
        /// </summary>
        public List<int> PublishedGroupIds
        {
            get
            {
                InfraRemoteDB.IInfraRemoteDb dbConnectionInfraMdsMdo = null;
                SqlDataReader reader = null;

                try
                {
                    dbConnectionInfraMdsMdo = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("PublishedGroupIds", m_LogType);
                    // The select runs on a connection created for this call only; ID.Value is
                    // bound as @1.
                    if (dbConnectionInfraMdsMdo.Select(ref reader, "SELECT UserID FROM AssetItemAccess WHERE AssetItemId = @1 AND IsProprio = 0", ID.Value) == ReturnCode.OK)
                    {
                        List<int> usersIds = new List<int>();
                        while (reader.Read())
                        {
                            // Null UserID cells are skipped, so the list can be shorter than the
                            // number of rows read.
                            if (!reader.IsDBNull(0))
                            {
                                usersIds.Add(reader.GetInt32(0));
                            }
                        }
                        return usersIds;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                finally
                {
                    // The reader is closed before the connection is destroyed, and both steps sit
                    // in their own try, so a cleanup failure is logged and does not replace the
                    // list already being returned.
                    try
                    {
                        if (reader != null)
                        {
                            reader.Close();
                            reader = null;
                        }
                        if (dbConnectionInfraMdsMdo != null)
                        {
                            InfraFactoryDataAccess.Instance.Destroy(dbConnectionInfraMdsMdo);
                            dbConnectionInfraMdsMdo = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    }
                }

                return null;
            }
        }
        #endregion

        #region Members
        /// <summary>
        /// Each backing field is an empty wrapper created with the instance; the public getters
        /// hand out these wrappers, and callers set data through their Value.
        /// </summary>
        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_AssetID = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_MediaItemID = new DataPrimitif<Int32>();
        protected DataEnum<CIPRemoteConstants.AssetItemType, byte> m_Type = new DataEnum<CIPRemoteConstants.AssetItemType, byte>();
        protected DataPrimitif<Boolean> m_IsTrain = new DataPrimitif<Boolean>();
        protected DataPrimitif<String> m_Name = new DataPrimitif<String>();
        protected DataPrimitif<UInt32> m_LsmSerialNum = new DataPrimitif<UInt32>();
        protected DataPrimitif<Byte> m_LsmNum = new DataPrimitif<Byte>();
        protected DataPrimitif<Int16> m_LsmID = new DataPrimitif<Int16>();
        protected DataPrimitif<Char> m_Camera = new DataPrimitif<Char>();
        protected DataPrimitif<String> m_ClipLouthID = new DataPrimitif<String>();
        protected DataPrimitif<String> m_ClipMaterialID = new DataPrimitif<String>();
        protected DataPrimitif<Byte> m_CameraPref = new DataPrimitif<Byte>();
        protected DataPrimitif<String> m_SourceLouthID = new DataPrimitif<String>();
        protected DataEnum<CIPRemoteConstants.SQLStatus, byte> m_Status = new DataEnum<CIPRemoteConstants.SQLStatus, byte>();
        protected DataEnum<CIPRemoteConstants.Role, byte> m_Role = new DataEnum<CIPRemoteConstants.Role, byte>();
        protected DataEnum<CIPRemoteConstants.Mode, byte> m_Mode = new DataEnum<CIPRemoteConstants.Mode, byte>();
        protected DataEnum<CIPRemoteConstants.OnlineStatus, byte> m_Online = new DataEnum<CIPRemoteConstants.OnlineStatus, byte>();
        protected DataPrimitif<DateTime> m_MaterialCreationDate = new DataPrimitif<DateTime>();
        protected DataPrimitif<UInt32> m_ProtectIn = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt32> m_ProtectOut = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt32> m_BorneIn = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt32> m_BorneOut = new DataPrimitif<UInt32>();
        protected DataPrimitif<String> m_FillAndKeyLouthID = new DataPrimitif<String>();
        protected DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte> m_NbChannelAV = new DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte>();
        protected DataPrimitif<Int32> m_AspectRatio = new DataPrimitif<Int32>();
        protected DataPrimitif<Byte> m_VideoFormat = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_VideoFrequency = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_VideoCompressionType = new DataPrimitif<Byte>();
        protected DataPrimitif<UInt16> m_VideoCompressionRate = new DataPrimitif<UInt16>();
        protected DataPrimitif<Int32> m_VideoWrapper = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_IpdVideoFormat = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_VideoMode = new DataPrimitif<Int32>();
        protected DataPrimitif<Byte> m_AudioType = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_VBI = new DataPrimitif<Byte>();
        protected DataPrimitif<String> m_DisplayLsmKey = new DataPrimitif<String>();
        protected DataPrimitif<String> m_SortLsmKey1 = new DataPrimitif<String>();
        protected DataPrimitif<String> m_SortLsmKey2 = new DataPrimitif<String>();
        protected DataPrimitif<String> m_SortLsmKey3 = new DataPrimitif<String>();
        protected DataPrimitif<String> m_SortLsmKey4 = new DataPrimitif<String>();
        protected DataPrimitif<Byte> m_DiffStatus = new DataPrimitif<Byte>();
        protected DataPrimitif<Int16> m_ProtectedStatus = new DataPrimitif<Int16>();
        protected DataPrimitif<Int16> m_CClipVersion = new DataPrimitif<Int16>();
        protected DataPrimitif<Byte> m_OperationPending = new DataPrimitif<Byte>();
        protected DataPrimitif<Byte> m_XFileStatus = new DataPrimitif<Byte>();
        protected DataPrimitif<String> m_Owner = new DataPrimitif<String>();
        protected DataPrimitif<String> m_PublishedGroupList = new DataPrimitif<String>();
        protected DataPrimitif<Byte> m_RetryCounter = new DataPrimitif<Byte>();
        protected DataPrimitif<DateTime> m_LastCreationRequest = new DataPrimitif<DateTime>();
        protected DataPrimitif<String> m_GroupGuid = new DataPrimitif<String>();
        protected DataPrimitif<DateTime> m_PurgeDate = new DataPrimitif<DateTime>();
        protected DataObject<TimeCode> m_AssetItemTodTCIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_AssetItemTodTCOut = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_AssetItemTodLimitIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_AssetItemTodLimitOut = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_AssetItemUserTCIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_AssetItemUserTCOut = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_AssetItemUserLimitIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_AssetItemUserLimitOut = new DataObject<TimeCode>();
        protected DataPrimitif<Byte> m_GroupType = new DataPrimitif<Byte>();
        protected DataPrimitif<String> m_Filename = new DataPrimitif<String>();
        protected DataPrimitif<Int32> m_TargetID = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_DirectoryID = new DataPrimitif<Int32>();
        protected DataObject<TimeCode> m_ProgressTimeCode = new DataObject<TimeCode>();
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        protected DataPrimitif<Byte> m_AudioMode = new DataPrimitif<Byte>();
        protected DataObject<TimeCode> m_AssetItemTodLimitOutOld = new DataObject<TimeCode>();
        protected DataEnum<CIPRemoteConstants.AssetItemError, byte> m_HasError = new DataEnum<CIPRemoteConstants.AssetItemError, byte>();
        protected DataPrimitif<Int32> m_OldAssetID = new DataPrimitif<Int32>();
        protected DataPrimitif<String> m_ThirdParty_ID = new DataPrimitif<String>();
        protected DataPrimitif<String> m_VarID = new DataPrimitif<String>();
        protected DataEnum<CIPRemoteConstants.AssetItemMaster, byte> m_IsMaster = new DataEnum<CIPRemoteConstants.AssetItemMaster, byte>();
        protected DataPrimitif<Boolean> m_CreatedForTimeLine = new DataPrimitif<Boolean>();
        protected DataPrimitif<Int32> m_StorageID = new DataPrimitif<Int32>();
        protected DataPrimitif<String> m_SourceName = new DataPrimitif<String>();
        protected DataEnum<CIPRemoteConstants.OperationAskedFrom, byte> m_OperationAskedFrom = new DataEnum<CIPRemoteConstants.OperationAskedFrom, byte>();
        protected DataPrimitif<bool> m_Is3D = new DataPrimitif<bool>();
        protected DataPrimitif<Byte> m_AudioCodec = new DataPrimitif<Byte>();
        protected DataObject<TimeCode> m_TCSourceTOD = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TCSourceUSR = new DataObject<TimeCode>();
        protected DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> m_PrimaryTypeTCSource = new DataEnum<CIPRemoteConstants.TC_PRIMARY, byte>();
        protected DataPrimitif<bool> m_AskForThumbnail = new DataPrimitif<bool>();
        protected DataPrimitif<long> m_OffsetTC = new DataPrimitif<long>();
        protected DataPrimitif<Int32> m_SourceAssetItemID = new DataPrimitif<Int32>();
        protected DataPrimitif<bool> m_IsLight = new DataPrimitif<bool>();

        /// <summary>
        /// m_Asset is created with the instance and then reused: the Asset property overwrites its
        /// ID and reloads it when AssetID changes, and PrivateLoadFromDB resets it.
        /// </summary>
        private IDAAsset m_Asset = DAFactory.Instance.CreateIDAAsset("Class AssetItem");

        /// <summary>
        /// These three are static, so every AssetItem instance shares one set; the overridden
        /// properties below read and write them, which means a value set through one instance is
        /// seen by all.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = String.Empty;
        #endregion

        #region Constructors
        /// <summary>
        /// The public constructor passes the class name "AssetItem" and zeros for both lengths to
        /// the protected one; derived classes call the protected constructor with their own values.
        /// </summary>
        public AssetItem()
            : this("AssetItem", 0, 0)
        {
        }

        protected AssetItem(string _className, int _fieldSelectorLenght, int _unicodeFlagLength)
            : base(_className, _fieldSelectorLenght, _unicodeFlagLength)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Points the base class's property binding at the shared static dictionary instead of a
        /// per-instance one.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds the value of a derived column: a clone of the typed timecode with Type set to
        /// NONE when it holds a value. A null timecode stays null but still passes on its change
        /// flag.
        /// </summary>
        private static DataObject<TimeCode> GetTimeCodeWithoutType(DataObject<TimeCode> _timeCode)
        {
            DataObject<TimeCode> timeCodeWithoutType = (DataObject<TimeCode>)_timeCode.Clone();
            if (!timeCodeWithoutType.IsNull)
            {
                timeCodeWithoutType.Value.Type = CIPRemoteConstants.TC_TYPE.NONE;
            }
            // Copying WasChanged means the derived column is treated as changed exactly when its
            // source column is.
            timeCodeWithoutType.WasChanged = _timeCode.WasChanged;
            return timeCodeWithoutType;
        }

        /// <summary>
        /// Rebuilds DisplayLsmKey in place. The insert and update overrides call it so that the
        /// stored key matches the camera and LSM fields being written; failures are only logged.
        /// </summary>
        private void UpdateDisplayLsmKey()
        {
            try
            {
                // LsmNum is filled from the serial number only when it is missing, so an LsmNum
                // set explicitly is kept.
                if (!m_LsmSerialNum.IsNull && m_LsmNum.IsNull)
                {
                    m_LsmNum.Value = DAStatic.Instance.StorageStatic.GetNumUserFromSerialNum(m_LsmSerialNum.Value);
                }

                // With Camera or LsmID null, the existing key is left unchanged.
                if (!m_Camera.IsNull && !m_LsmID.IsNull)
                {
                    // Example: camera 'A', LsmNum 3 and LsmID 0 on a non-light CAPTURE item give
                    // "CamA/03".
                    if (!m_IsLight && m_LsmID.Value == 0 && m_Type.Value == CIPRemoteConstants.AssetItemType.CAPTURE)
                    {
                        m_DisplayLsmKey.Value = "Cam" + m_Camera.Value.ToString() + "/" + String.Format("{0:D2}", m_LsmNum.Value);
                    }
                    else if (m_IsLight || m_LsmID.Value == Int16.MaxValue)
                    {
                        // Reached for light items whatever their LsmID, and for LsmID equal to
                        // Int16.MaxValue (32767). The test order matters: a light capture item
                        // with LsmID 0 lands here, because the first test excludes light items.
                        m_DisplayLsmKey.Value = String.Empty;
                    }
                    else
                    {
                        // Example: LsmID 12, camera 'B' and LsmNum 7 give "012B/07"; LsmID 0 on a
                        // non-capture item also lands here and gives "000B/07".
                        m_DisplayLsmKey.Value = String.Format("{0:D3}", m_LsmID.Value) + m_Camera.Value.ToString() + "/" + String.Format("{0:D2}", m_LsmNum.Value);
                    }
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns a new IDAIDLSMEx that carries Camera, LsmID and LsmSerialNum only when all three
        /// are set on this item; otherwise the object comes back as the factory made it, and null
        /// comes back only when the factory throws.
        /// </summary>
        public IDAIDLSMEx GetIDLSMEx()
        {
            IDAIDLSMEx returnIDLSMEx = null;

            try
            {
                returnIDLSMEx = DAFactory.Instance.CreateIDAIDLSMEx("AssetItem");

                if (!m_Camera.IsNull && !m_LsmID.IsNull && !m_LsmSerialNum.IsNull)
                {
                    returnIDLSMEx.Camera.Value = m_Camera.Value;
                    returnIDLSMEx.LsmID.Value = m_LsmID.Value;
                    returnIDLSMEx.LsmSerialNum.Value = m_LsmSerialNum.Value;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnIDLSMEx;
        }

        /// <summary>
        /// Finds the storage mode for an LSM serial number, first in the StorageModeHistory
        /// dictionary shared through DAStatic, then through a scalar query on the Storage table.
        /// </summary>
        private CIPRemoteConstants.Mode GetStorageMode(UInt32 _LsmSerialNum)
        {
            InfraRemoteDB.IInfraRemoteDb dbConnectionInfraMdsMdo = null;
            object returnObject = null;
            String SQLString = string.Empty;
            CIPRemoteConstants.Mode mode = 0;

            try
            {
                if (DAStatic.Instance.AssetItemStatic.StorageModeHistory.ContainsKey(_LsmSerialNum))
                {
                    mode = DAStatic.Instance.AssetItemStatic.StorageModeHistory[_LsmSerialNum];
                }
                else
                {
                    // The connection is created only on a cache miss; the finally block destroys
                    // it when it exists.
                    dbConnectionInfraMdsMdo = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetStorageMode", m_LogType);
                    SQLString = "SELECT Mode FROM Storage WHERE SerialNumber=@1";
                    if (dbConnectionInfraMdsMdo.Scalar(ref returnObject, SQLString, _LsmSerialNum) == ReturnCode.OK)
                    {
                        // Only a byte result becomes a Mode and is cached. A missing row, NULL or
                        // any other type returns mode 0 without caching, so the next call for that
                        // serial queries again.
                        if (returnObject != null && returnObject != DBNull.Value && returnObject is byte)
                        {
                            mode = (CIPRemoteConstants.Mode)((byte)returnObject);
                            DAStatic.Instance.AssetItemStatic.StorageModeHistory.Add(_LsmSerialNum, mode);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dbConnectionInfraMdsMdo != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(dbConnectionInfraMdsMdo);
                        dbConnectionInfraMdsMdo = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return mode;
        }

        /// <summary>
        /// Returns the ID that AssetItemStatic.GetProprioID finds for this item's ID, or -1 when
        /// that call is not OK, yields no value, or throws.
        /// </summary>
        public int GetProprioID()
        {
            int returnProprioID = -1;

            try
            {

                ReturnCodeGeneric<int?> proprioIDRC = DAStatic.Instance.AssetItemStatic.GetProprioID(m_ID.Value);
                if (proprioIDRC == ReturnCode.OK)
                {
                    if (proprioIDRC.ReturnValue.HasValue)
                    {
                        returnProprioID = proprioIDRC.ReturnValue.Value;
                    }
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return returnProprioID;
        }

        /// <summary>
        /// A stored OffsetTC wins. Otherwise the result is the in-limit timecode's ToIRQ value
        /// minus ProtectIn, e.g. ToIRQ 90000 and ProtectIn 1500 give 88500. With either of those
        /// missing, or on an exception, the result is 0.
        /// </summary>
        public Int64 GetOffsetTC()
        {
            Int64 offsetTC = 0;

            try
            {
                if (!m_OffsetTC.IsNull)
                {
                    offsetTC = m_OffsetTC.Value;
                }
                else if (!m_AssetItemTodLimitIn.IsNull && !m_ProtectIn.IsNull)
                {
                    offsetTC = m_AssetItemTodLimitIn.Value.ToIRQ();
                    offsetTC -= m_ProtectIn.Value;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return offsetTC;
        }

        protected override ReturnCode PrivateInsertInDB(PrivateDBTransaction _dbTransaction, bool _ResetWasChanged)
        {
            // DisplayLsmKey is rebuilt before the base insert, so the new row gets a key that
            // matches its camera and LSM fields.
            UpdateDisplayLsmKey();

            return base.PrivateInsertInDB(_dbTransaction, _ResetWasChanged);
        }

        protected override ReturnCode PrivateUpdateInDB(PrivateDBTransaction _dbTransaction, bool _resetWasChanged)
        {
            // The same rebuild runs before an update, so a change to camera, LsmID, LsmNum, type
            // or IsLight reaches the stored key without callers touching DisplayLsmKey.
            UpdateDisplayLsmKey();

            return base.PrivateUpdateInDB(_dbTransaction, _resetWasChanged);
        }

        protected override ReturnCode PrivateLoadFromDB(PrivateDBTransaction _dbTransaction, bool _withLock, bool _setWasChanged)
        {
            // m_Asset is reset before the row is reloaded, because the reload can bring a
            // different AssetID from the one the cached asset was loaded for.
            m_Asset.Reset(true);

            return base.PrivateLoadFromDB(_dbTransaction, _withLock, _setWasChanged);
        }

        /// <summary>
        /// Moves this item onto a new copy of its asset when that asset has more than one item, or
        /// when _force is set. Each step overwrites ReturnCode, and the chain stops at the first
        /// step that is not OK. On full success, ReturnValue holds the flag from updating the new
        /// asset's virtual LSM IDs.
        /// </summary>
        public ReturnCodeGeneric<bool?> BreakAssetCoherence(bool _force = false)
        {
            IDAAsset assetData = null;
            InfraRemoteDB.IInfraRemoteDb dbConnectionInfraMdsMdo = null;
            String SQLString;
            int assetIDOld = 0;
            int assetIDNew = 0;
            bool isEditedBecauseUsedUuMacro;

            // The result starts as NOT_OK with value false, which is what an exception leaves
            // behind.
            ReturnCodeGeneric<bool?> returnCode = new ReturnCodeGeneric<bool?>(ReturnCode.NOT_OK, false);
            try
            {
                dbConnectionInfraMdsMdo = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetProprioID", m_LogType);
                // The connection serves only as a status check and for the count query; when it is
                // not connected, the method returns NONE_DATABASE_CONNECTED without loading
                // anything.
                if (dbConnectionInfraMdsMdo.Status == InfraRemoteDB.InfraEnumStatus.CONNECTED)
                {
                    // This item is reloaded first, so the AssetID used below is the stored one.
                    returnCode.ReturnCode = LoadFromDB(true);
                    if (returnCode == ReturnCode.OK)
                    {
                        assetData = DAFactory.Instance.CreateIDAAsset("BreakAssetCoherence");
                        assetData.ID.Value = (int)AssetID;
                        SQLString = "SELECT count(0) FROM AssetItem WHERE AssetID = @1";

                        // Counts how many items share this item's asset.
                        ReturnCodeGeneric<int> sqlCountRC = dbConnectionInfraMdsMdo.Scalar<int>(SQLString, assetData.ID.Value);
                        returnCode.ReturnCode = sqlCountRC;
                        if (sqlCountRC == ReturnCode.OK)
                        {
                            // Example: a count of 3 proceeds; a count of 1 without _force writes
                            // nothing, and the method returns the count's OK with ReturnValue
                            // still false.
                            if (sqlCountRC.ReturnValue > 1 || _force)
                            {
                                OldAssetID.Value = assetData.ID.Value;
                                assetIDOld = assetData.ID.Value;
                                returnCode.ReturnCode = assetData.LoadFromDB(true);
                                if (returnCode == ReturnCode.OK)
                                {
                                    // ID and Guid are cleared on the loaded asset before
                                    // SaveIntoDB; the ID it holds after the save is taken as the
                                    // copy's ID.
                                    assetData.ID.SetToNull();
                                    assetData.Guid.SetToNull();
                                    // The name is trimmed and capped at 63 characters before "~"
                                    // is appended, so the copy's name has at most 64 characters:
                                    // "Goal " becomes "Goal~", and a 70-character name keeps its
                                    // first 63 characters plus "~".
                                    if (assetData.Name.Value.Trim().Length <= 63)
                                    {
                                        assetData.Name.Value = assetData.Name.Value.Trim() + "~";
                                    }
                                    else
                                    {
                                        assetData.Name.Value = assetData.Name.Value.Trim().Substring(0, 63) + "~";
                                    }
                                    // MSListID, GangGuid and MSListPos are cleared on the copy, so
                                    // it does not carry those values from the original asset.
                                    assetData.MSListID.SetToNull();
                                    assetData.GangGuid.SetToNull();
                                    assetData.MSListPos.SetToNull();
                                    returnCode.ReturnCode = assetData.SaveIntoDB(false);
                                    if (returnCode == ReturnCode.OK)
                                    {
                                        // The item now points at the copy and is flagged
                                        // ASSET_ERROR; assetIDNew keeps the copy's ID for the
                                        // virtual LSM update.
                                        AssetID.Value = assetData.ID.Value;
                                        HasError.Value = CIPRemoteConstants.AssetItemError.ASSET_ERROR;
                                        assetIDNew = assetData.ID.Value;
                                        returnCode.ReturnCode = UpdateInDB(false);
                                        if (returnCode == ReturnCode.OK)
                                        {
                                            // An AssetItemErrors row ties this item to the key
                                            // code of the GENERAL_ERROR_ASSETCOHERENCEBREAK
                                            // resource error.
                                            AssetItemErrors assetItemError = new AssetItemErrors();
                                            assetItemError.AssetItemID.Value = ID.Value;
                                            assetItemError.ErrorCode.Value = InfraStaticPublic.Instance.RessourceStringManagement.GetError("GENERAL_ERROR_ASSETCOHERENCEBREAK").KeyCode;
                                            returnCode.ReturnCode = assetItemError.SaveIntoDB(false);
                                            if (returnCode == ReturnCode.OK)
                                            {
                                                // Virtual LSM IDs are recomputed for the new asset
                                                // first and then for the old one. The returned flag
                                                // comes from the new asset, and a failure on the old
                                                // asset only turns ReturnCode to NOT_OK.
                                                if (DAStatic.Instance.AssetStatic.UpdateVirtualLsmIDFromAsset(assetIDNew, out isEditedBecauseUsedUuMacro))
                                                {
                                                    returnCode.ReturnValue = isEditedBecauseUsedUuMacro;
                                                    if (!DAStatic.Instance.AssetStatic.UpdateVirtualLsmIDFromAsset(assetIDOld, out isEditedBecauseUsedUuMacro))
                                                    {
                                                        returnCode.ReturnCode = ReturnCode.NOT_OK;
                                                    }
                                                }
                                                else
                                                {
                                                    returnCode.ReturnCode = ReturnCode.NOT_OK;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "BreakAssetCoherence - Could not update assetItem information");
                                        }
                                    }
                                    else
                                    {
                                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "BreakAssetCoherence - Could not save asset information");
                                    }
                                }
                                else
                                {
                                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "BreakAssetCoherence - Could not load asset information");
                                }
                            }
                        }
                        else
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "BreakAssetCoherence - Could not load assetItem information");
                        }
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "BreakAssetCoherence - Could not load assetItem information");
                    }
                }
                else
                {
                    // Nothing is loaded or written when the connection is not in CONNECTED state.
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dbConnectionInfraMdsMdo != null)
                    {
                        DAFactory.Instance.Destroy(dbConnectionInfraMdsMdo);
                        dbConnectionInfraMdsMdo = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return returnCode;
        }
        #endregion

        #region Internal Cache
        /// <summary>
        /// The cache lives three seconds. Each cache hit moves the refresh time forward, so the
        /// value survives for as long as calls with the same action type keep arriving less than
        /// three seconds apart.
        /// </summary>
        protected static readonly TimeSpan s_storagePriorityValueCacheTTL = TimeSpan.FromSeconds(3);
        /// <summary>
        /// int.MaxValue is the value before any computation, and also the value callers receive on
        /// failure.
        /// </summary>
        protected int m_storagePriorityValueCache = int.MaxValue;
        protected CIPRemoteConstants.EdlActionType? m_lastStoragePriorityValueCacheActionType = null;
        /// <summary>
        /// MinValue makes the first call always compute, because the elapsed time is far above the
        /// TTL.
        /// </summary>
        protected DateTime m_lastStoragePriorityValueCacheRefresh = DateTime.MinValue;

        /// <summary>
        /// Refreshes the cached value StoragePriorityValue which take the mode + type + action to compute it
        /// This function can help to limit unncessary calls to DB
        /// Cache is useful when several assetitems are selected with same action (e.g: 10 clips for edlloadbest)
        /// </summary>
        public ReturnCodeGeneric<int> GetStoragePriorityValue(CIPRemoteConstants.EdlActionType _actionType) 
        {
            // The return value defaults to int.MaxValue; ReturnCode is set to OK only on a cache
            // hit or when a priority row matches.
            ReturnCodeGeneric<int> returnCodeValue = new ReturnCodeGeneric<int>(int.MaxValue);

            try 
            { 
                bool isCacheTimeoutExpired = (DateTime.Now - m_lastStoragePriorityValueCacheRefresh) > s_storagePriorityValueCacheTTL;
                // A null last action type never counts as a key change. Example with action A:
                // calls at 0s compute, calls at 2s and 4s are served from the cache, and a call at
                // 8s computes again because 4s have passed; a call with any other action type
                // computes at once.
                bool isCacheKeyChanged = m_lastStoragePriorityValueCacheActionType != null && m_lastStoragePriorityValueCacheActionType != _actionType;

                if (isCacheKeyChanged || isCacheTimeoutExpired)
                {
                    // Any exception from this lookup or the calls below is caught further down and
                    // yields int.MaxValue.
                    List<IDAStoragePriority> priorityRows = DAStatic.Instance.DbParamManager.PriorityDictionnary[_actionType];
                    
                    // Its ReturnCode gates the branch, and its ReturnValue feeds GetStorageType.
                    ReturnCodeGeneric<bool> isStorageHostedByServer = DAStatic.Instance.StorageStatic.IsDetectedByIpdDrive(StorageID.Value);
                    if ((ReturnCode)isStorageHostedByServer)
                    {
                        ReturnCodeGeneric<CIPRemoteConstants.StorageTypeForEDL> assetItemtype = GetStorageType(isStorageHostedByServer.ReturnValue);
                        if ((ReturnCode)assetItemtype)
                        {
                            // Storage type and mode are compared as bytes with the row columns.
                            byte iStorageType = (byte)assetItemtype.ReturnValue;
                            byte iMode = (byte)Mode.Value;

                            // The first row that matches both storage type and mode wins. When
                            // none matches, the cache and its timestamp stay as they were, and the
                            // result keeps int.MaxValue without OK.
                            foreach (IDAStoragePriority priorityRow in priorityRows)
                            {
                                if (priorityRow.Storage.Value == iStorageType && priorityRow.Mode.Value == iMode)
                                {
                                    returnCodeValue.ReturnValue = priorityRow.Priority.Value;
                                    m_storagePriorityValueCache = returnCodeValue.ReturnValue;
                                    m_lastStoragePriorityValueCacheRefresh = DateTime.Now;
                                    m_lastStoragePriorityValueCacheActionType = _actionType;

                                    returnCodeValue.ReturnCode = ReturnCode.OK;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A detection failure passes its own code through.
                        returnCodeValue.ReturnCode = isStorageHostedByServer.ReturnCode;
                    }
                }
                else
                {
                    // On a cache hit the timestamp is refreshed here too, which is what makes the
                    // expiry sliding.
                    returnCodeValue.ReturnValue = m_storagePriorityValueCache;
                    m_lastStoragePriorityValueCacheRefresh = DateTime.Now;
                    returnCodeValue.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // A fresh default result replaces any value already set before the exception.
                returnCodeValue = new ReturnCodeGeneric<int>(int.MaxValue);
            }

            return returnCodeValue;

        }
        #endregion


        #region Methods storage
        /// <summary>
        /// Maps item type and the detection flag to an EDL storage type: CAPTURE gives LSM, CLIP
        /// not detected gives NO_LSM, and CLIP detected gives IPD_DRIVE. Any other type keeps the
        /// LSM default and still returns OK.
        /// </summary>
        public ReturnCodeGeneric<CIPRemoteConstants.StorageTypeForEDL> GetStorageType(bool _storageDetectedByIpdDrive)
        {
            ReturnCodeGeneric<CIPRemoteConstants.StorageTypeForEDL> type = new ReturnCodeGeneric<CIPRemoteConstants.StorageTypeForEDL>(CIPRemoteConstants.StorageTypeForEDL.LSM);

            try
            {
                if (Type.Value == CIPRemoteConstants.AssetItemType.CAPTURE)
                {
                    type.ReturnValue = CIPRemoteConstants.StorageTypeForEDL.LSM;
                }
                else if (Type.Value == CIPRemoteConstants.AssetItemType.CLIP && !_storageDetectedByIpdDrive)
                {
                    type.ReturnValue = CIPRemoteConstants.StorageTypeForEDL.NO_LSM;
                }
                else if (Type.Value == CIPRemoteConstants.AssetItemType.CLIP && _storageDetectedByIpdDrive)
                {
                    type.ReturnValue = CIPRemoteConstants.StorageTypeForEDL.IPD_DRIVE;
                }

                type.ReturnCode = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                type = new ReturnCodeGeneric<CIPRemoteConstants.StorageTypeForEDL>(CIPRemoteConstants.StorageTypeForEDL.LSM);
            }

            return type;
        }
        #endregion
    }
}
