/*
 * Holds one timeline element as a set of change-tracked field wrappers. FieldDBName attributes map
 * those wrappers to columns of the TimeLineElem table. It also converts a fixed subset of the
 * fields to and from a packed byte record. ToByte and FromByte walk the same twenty fields in the
 * same order, so the two methods must change together or records will misalign. The table name and
 * the two binding dictionaries live in static fields, so every instance reads and writes one
 * shared copy. The Relation region and the last three properties hold links and extra columns that
 * the byte record never carries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// TimelineElem
    /// </summary>
	[Serializable, TableDBName("TimeLineElem")]
	internal class TimelineElem: DataObjectBase<IDATimelineElem, TimelineElem>, IDATimelineElem
	{
        /// <summary>
        /// Column-to-property bindings for this class. The field is static, so every TimelineElem
        /// shares one dictionary, and it stays null until something assigns it through
        /// PropertiesBinding.
        /// </summary>
        private static Dictionary <string,DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                // Returns the shared static dictionary, not a per-instance copy.
                return s_PropertiesBinding;
            }
            set
            {
                // Assigning through any instance replaces the binding map for all instances,
                // because the backing field is static.
                s_PropertiesBinding = value;
            }
        }
        /// <summary>
        /// Second static binding map, kept apart from s_PropertiesBinding and exposed publicly
        /// through DBPropertiesBinding. It is also null until assigned.
        /// </summary>
        private static Dictionary <string,DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return s_DBPropertiesBinding;
            }
            set
            {
                // As with PropertiesBinding, a value set here is seen by every instance at once.
                s_DBPropertiesBinding = value;
            }
        }
        /// <summary>
        /// Shared table name, empty until assigned through TableName.
        /// </summary>
        private static string s_TableName = string.Empty;
        public override string TableName
        {
            get
            {
                return s_TableName;
            }
            set
            {
                // A value set on one instance becomes the table name for all of them.
                s_TableName = value;
            }
        }


        /// <summary>
        /// ID
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        /// <summary>
        /// ID
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            // Bound to the ID column. ID is not part of the byte record, so ToByte and FromByte
            // leave it untouched.
            get
            {
                return m_ID;
            }
        }
        /// <summary>
        /// Track ID
        /// </summary>
        protected DataPrimitif<int> m_TimelineTrackID = new DataPrimitif<int>();
        /// <summary>
        /// Track ID
        /// </summary>
        [FieldDBName(true, "TrackID", false, false, false, false, true)]
        public DataPrimitif<int> TimelineTrackID
        {
            // Stored in the TrackID column even though the property is named TimelineTrackID. Like
            // ID, it is never written to or read from the byte record.
            get
            {
                return m_TimelineTrackID;
            }
        }
        /// <summary>
        /// Numro LSM TimeLine
        /// </summary>
        protected DataPrimitif<UInt16> m_LsmTimeLineNum = new DataPrimitif<UInt16>();
        /// <summary>
        /// Numro LSM TimeLine
        /// </summary>
        [FieldDBName(false, "LsmTimeLineNum", false, true, false, true, true)]
        public DataPrimitif<UInt16> LsmTimeLineNum
        {
            // Fills bytes 1 and 2 of the byte record, right after the one-byte TLVersion at offset
            // 0.
            get
            {
                return m_LsmTimeLineNum;
            }
        }
        /// <summary>
        /// Numro LSM Track
        /// </summary>
        protected DataPrimitif<UInt16> m_LsmTrackNum = new DataPrimitif<UInt16>();
        /// <summary>
        /// Numro LSM Track
        /// </summary>
        [FieldDBName(false, "LsmTrackNum", false, true, false, true, true)]
        public DataPrimitif<UInt16> LsmTrackNum
        {
            // Fills bytes 3 and 4 of the byte record.
            get
            {
                return m_LsmTrackNum;
            }
        }
        /// <summary>
        /// Numro LSM Elment
        /// </summary>
        protected DataPrimitif<UInt32> m_LsmElemNum = new DataPrimitif<UInt32>();
        /// <summary>
        /// Numro LSM Element
        /// </summary>
        [FieldDBName(true, "LsmElemNum", false, true, false, true, true)]
        public DataPrimitif<UInt32> LsmElemNum
        {
            // Four-byte value at offsets 5 to 8 of the byte record.
            get
            {
                return m_LsmElemNum;
            }
        }
        /// <summary>
        /// IRQ IN
        /// </summary>
        protected DataPrimitif<UInt32> m_IRQIn = new DataPrimitif<UInt32>();
        /// <summary>
        /// IRQ IN
        /// </summary>
        [FieldDBName(true, "IRQIn", false, false, false, true, true)]
        public DataPrimitif<UInt32> IRQIn
        {
            // Four-byte value at offsets 9 to 12 of the byte record. The Louth ID follows it.
            get
            {
                return m_IRQIn;
            }
        }
        /// <summary>
        /// ID clip Louth protocol ou LSM ID clip
        /// </summary>
        protected DataPrimitif<string> m_ClipLouthID = new DataPrimitif<string>();
        /// <summary>
        /// ID
        /// </summary>
        [FieldDBName(true, "ClipLouthID", false, false, false, false, true)]
        public DataPrimitif<string> ClipLouthID
        {
            // Starts at offset 13 of the byte record and takes TimelineLouthIDSize bytes.
            // Everything after it is shifted by that constant, here called L.
            get
            {
                return m_ClipLouthID;
            }
        }
        /// <summary>
        /// Time Code In
        /// </summary>
        protected DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> m_TCIn = new DataObject<TimeCode>();
        /// <summary>
        /// Time Code In
        /// </summary>
        [FieldDBName(true, "TCIn", false, false, false, true, true)]
        public DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> TCIn
        {
            // Starts at offset 13 + L, the first of the two time codes in the byte record.
            get
            {
                return m_TCIn;
            }
        }
        /// <summary>
        /// Time Code Out
        /// </summary>
        protected DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> m_TCOut = new DataObject<TimeCode>();
        /// <summary>
        /// Time Code Out
        /// </summary>
        [FieldDBName(true, "TCOut", false, false, false, true, true)]
        public DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> TCOut
        {
            // Follows TCIn, at offset 21 + L in the layout FromByte reads.
            get
            {
                return m_TCOut;
            }
        }
        /// <summary>
        /// Time Code primary transmit
        /// </summary>
        protected DataEnum<CIPRemoteConstants.TC_PRIMARY, Byte> m_TcTypeTransmitted = new DataEnum<CIPRemoteConstants.TC_PRIMARY, Byte>();
        /// <summary>
        /// Time Code primary transmit
        /// </summary>
        [FieldDBName(true, "TcTypeTransmitted", false, false, false, true, true)]
        public DataEnum<CIPRemoteConstants.TC_PRIMARY, Byte> TcTypeTransmitted
        {
            // Packed as one byte at offset 29 + L. The enum's underlying Byte value is what
            // travels in the record.
            get
            {
                return m_TcTypeTransmitted;
            }
        }
        /// <summary>
        /// Field Short de l'In
        /// </summary>
        protected DataPrimitif<UInt32> m_FieldShortIn = new DataPrimitif<UInt32>();
        /// <summary>
        /// Field Short In
        /// </summary>
        [FieldDBName(true, "FieldShortIn", false, true, false, true, true)]
        public DataPrimitif<UInt32> FieldShortIn
        {
            // Four bytes at offset 30 + L.
            get
            {
                return m_FieldShortIn;
            }
        }
        /// <summary>
        /// Field Short de l'Out
        /// </summary>
        protected DataPrimitif<UInt32> m_FieldShortOut = new DataPrimitif<UInt32>();
        /// <summary>
        /// Field Short Out
        /// </summary>
        [FieldDBName(true, "FieldShortOut", false, true, false, true, true)]
        public DataPrimitif<UInt32> FieldShortOut
        {
            // Four bytes at offset 34 + L.
            get
            {
                return m_FieldShortOut;
            }
        }
        /// <summary>
        /// Numerator of Speed
        /// </summary>
        protected DataPrimitif<Int16> m_SpeedN = new DataPrimitif<Int16>();
        /// <summary>
        /// Numerator of Speed
        /// </summary>
        [FieldDBName(true, "SpeedN", false, true, false, true, true)]
        public DataPrimitif<Int16> SpeedN
        {
            // Two bytes at offset 38 + L. This is the only signed integer in the byte record, so
            // negative values round-trip with their sign.
            get
            {
                return m_SpeedN;
            }
        }
        /// <summary>
        /// Denumerator of Speed
        /// </summary>
        protected DataPrimitif<UInt16> m_SpeedD = new DataPrimitif<UInt16>();
        /// <summary>
        /// Denumerator of Speed
        /// </summary>
        [FieldDBName(true, "SpeedD", false, true, false, true, true)]
        public DataPrimitif<UInt16> SpeedD
        {
            // Two bytes at offset 40 + L, directly after SpeedN.
            get
            {
                return m_SpeedD;
            }
        }
        /// <summary>
        /// Effect/Transition Type
        /// </summary>
        protected DataPrimitif<Byte> m_EffectType = new DataPrimitif<Byte>();
        /// <summary>
        /// Effect/Transition Type
        /// </summary>
        [FieldDBName(true, "EffectType", false, true, false, false, false)]
        public DataPrimitif<Byte> EffectType
        {
            // One byte at offset 42 + L.
            get
            {
                return m_EffectType;
            }
        }
        /// <summary>
        /// Effect/Transition Duration
        /// </summary>
        protected DataPrimitif<UInt16> m_EffectDuration = new DataPrimitif<UInt16>();
        /// <summary>
        /// Effect/Transition Duration
        /// </summary>
        [FieldDBName(true, "EffectDuration", false, true, false, false, false)]
        public DataPrimitif<UInt16> EffectDuration
        {
            // Two bytes at offset 43 + L.
            get
            {
                return m_EffectDuration;
            }
        }
        /// <summary>
        /// Effect/Transition Position
        /// </summary>
        protected DataPrimitif<UInt16> m_EffectPos = new DataPrimitif<UInt16>();
        /// <summary>
        /// Effect/Transition Position
        /// </summary>
        [FieldDBName(true, "EffectPos", false, true, false, false, false)]
        public DataPrimitif<UInt16> EffectPos
        {
            // Two bytes at offset 45 + L.
            get
            {
                return m_EffectPos;
            }
        }
        /// <summary>
        /// Synchro
        /// </summary>
        protected DataPrimitif<UInt32> m_Synchro = new DataPrimitif<UInt32>();
        /// <summary>
        /// Synchro
        /// </summary>
        [FieldDBName(true, "Synchro", false, true, false, true, true)]
        public DataPrimitif<UInt32> Synchro
        {
            // Four bytes at offset 47 + L.
            get
            {
                return m_Synchro;
            }
        }
        /// <summary>
        /// Status
        /// </summary>
        protected DataPrimitif<UInt16> m_Status = new DataPrimitif<UInt16>();
        /// <summary>
        /// Status
        /// </summary>
        [FieldDBName(true, "Status", false, true, false, true, true)]
        public DataPrimitif<UInt16> Status
        {
            // Two bytes at offset 51 + L.
            get
            {
                return m_Status;
            }
        }
        /// <summary>
        /// taille des Tags
        /// </summary>
        protected DataPrimitif<UInt16> m_TagSize = new DataPrimitif<UInt16>();
        /// <summary>
        /// taille des Tags
        /// </summary>
        [FieldDBName(false, "TagSize", false, true, false, true, true)]
        public DataPrimitif<UInt16> TagSize
        {
            // Two bytes at offset 53 + L.
            get
            {
                return m_TagSize;
            }
        }
        /// <summary>
        /// mode Freeze pour le bouton STOP
        /// </summary>
        protected DataPrimitif<Byte> m_FreezeMode = new DataPrimitif<Byte>();
        /// <summary>
        /// mode Freeze pour le bouton STOP
        /// </summary>
        [FieldDBName(true, "FreezeMode", false, true, false, false, false)]
        public DataPrimitif<Byte> FreezeMode
        {
            // Last byte of the record, at offset 55 + L, so a whole record is 56 + L bytes long.
            get
            {
                return m_FreezeMode;
            }
        }
        /// <summary>
        /// Version
        /// </summary>
        protected DataPrimitif<Byte> m_TLVersion = new DataPrimitif<byte>();
        /// <summary>
        /// Version
        /// </summary>
        [FieldDBName(false, "TLVersion", false, true, false, false, false)]
        public DataPrimitif<Byte> TLVersion
        {
            get
            {
                // First byte of the record, at offset 0. FromByte reads it before anything else.
                return m_TLVersion;
            }
        }
        /// <summary>
        /// Status de la timeline
        /// </summary>
        protected DataEnum<CIPRemoteConstants.SQLStatus, Byte> m_SQLStatus = new DataEnum<CIPRemoteConstants.SQLStatus, Byte>();
        /// <summary>
        /// Status de la timeline
        /// </summary>
        [FieldDBName(true, "SQLStatus", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.SQLStatus, Byte> SQLStatus
        {
            get
            {
                // Database-only: SQLStatus is not packed by ToByte nor parsed by FromByte.
                return m_SQLStatus;
            }
        }
        /// <summary>
        /// Label de l'élément
        /// </summary>
        protected DataPrimitif<string> m_label = new DataPrimitif<String>();
        /// <summary>
        /// Label de l'élément
        /// </summary>
        [FieldDBName(true, "Label", false, true, false, false, true)]
        public DataPrimitif<String> ElemLabel
        {
            get
            {
                // The property is named ElemLabel but the column is named Label. It is not in the
                // byte record.
                return m_label;
            }
        }
        /// <summary>
        /// Clip Limit In
        /// </summary>
        protected DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> m_ClipLimitIn = new DataObject<TimeCode>();
        /// <summary>
        /// Clip Limit In
        /// </summary>
        [FieldDBName(false, "ClipLimitIn", false, false, false, true, true)]
        public DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> ClipLimitIn
        {
            get
            {
                // This time code and the three clip time codes below it are database-only. The
                // byte record never carries them.
                return m_ClipLimitIn;
            }
        }
        /// <summary>
        /// Clip Limit Out
        /// </summary>
        protected DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> m_ClipLimitOut = new DataObject<TimeCode>();
        /// <summary>
        /// Clip Limit Out
        /// </summary>
        [FieldDBName(false, "ClipLimitOut", false, false, false, true, true)]
        public DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> ClipLimitOut
        {
            get
            {
                return m_ClipLimitOut;
            }
        }
        /// <summary>
        /// Clip TC In
        /// </summary>
        protected DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> m_ClipTCIn = new DataObject<TimeCode>();
        /// <summary>
        /// Clip TC In
        /// </summary>
        [FieldDBName(false, "ClipTCIn", false, false, false, true, true)]
        public DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> ClipTCIn
        {
            get
            {
                return m_ClipTCIn;
            }
        }
        /// <summary>
        /// Clip TC Out
        /// </summary>
        protected DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> m_ClipTCOut = new DataObject<TimeCode>();
        /// <summary>
        /// Clip TC Out
        /// </summary>
        [FieldDBName(false, "ClipTCOut", false, false, false, true, true)]
        public DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> ClipTCOut
        {
            get
            {
                return m_ClipTCOut;
            }
        }
        /// <summary>
        /// If Clip is black
        /// </summary>
        protected DataPrimitif<bool> m_Black = new DataPrimitif<bool>();
        /// <summary>
        /// If Clip is black
        /// </summary>
        [FieldDBName(false, "Black", false, true, false, false, false)]
        public DataPrimitif<bool> Black
        {
            get
            {
                // Database-only flag, with no place in the byte record.
                return m_Black;
            }
        }
        /// <summary>
        /// ID of the clip
        /// </summary>
        protected DataPrimitif<int> m_ClipID = new DataPrimitif<int>();
        /// <summary>
        /// ID of the clip
        /// </summary>
        [FieldDBName(false, "ClipID", false, false, false, false, true)]
        public DataPrimitif<int> ClipID
        {
            get
            {
                // Database-only clip identifier, separate from ClipLouthID, which the byte record
                // does carry.
                return m_ClipID;
            }
        }
        /// <summary>
        /// the track sources
        /// </summary>
		protected DataPrimitif<ushort> m_SourceTracks = new DataPrimitif<ushort>();
        /// <summary>
        /// the track sources
        /// </summary>
        [FieldDBName(false, "SourceTracks", false, true, false, true, true)]
        public DataPrimitif<ushort> SourceTracks
        {
            get
            {
                // Database-only, like every property from SQLStatus onwards.
                return m_SourceTracks;
            }
        }
        /// <summary>
        /// the Audio track
        /// </summary>
        protected DataPrimitif<ushort> m_AudioTracks = new DataPrimitif<ushort>();
        /// <summary>
        /// the Audio track
        /// </summary>
        [FieldDBName(false, "AudioTracks", false, true, false, true, true)]
        public DataPrimitif<ushort> AudioTracks
        {
            get
            {
                return m_AudioTracks;
            }
        }
        /// <summary>
        /// If Timeline element is muted
        /// </summary>
        protected DataPrimitif<Byte> m_Muted = new DataPrimitif<Byte>();
        /// <summary>
        /// If Timeline element is muted
        /// </summary>
        [FieldDBName(true, "Muted", false, true, false, false, false)]
        public DataPrimitif<Byte> Muted
        {
            get
            {
                // Stored as a Byte rather than a bool, and not part of the byte record.
                return m_Muted;
            }
        }
        /// <summary>
        /// Synchronisation ID
        /// </summary>
        protected DataPrimitif<string> m_SynchronizeGUID = new DataPrimitif<String>();
        /// <summary>
        /// Synchronisation ID
        /// </summary>
        [FieldDBName(true, "SynchronizeGUID", false, true, false, false, false)]
        public DataPrimitif<String> SynchronizeGUID
        {
            get
            {
                // Database-only string column, not in the byte record.
                return m_SynchronizeGUID;
            }
        }
        /// <summary>
        /// the ID of the timelineElem for the LSM
        /// </summary>
        protected DataPrimitif<string> m_LsmID = new DataPrimitif<string>();
        /// <summary>
        /// the ID of the timelineElem for the LSM
        /// </summary>
        [FieldDBName(true, "LsmID", false, true, false, false, false)]
        public DataPrimitif<string> LsmID
        {
            get
            {
                // String identifier kept only in the database, not in the byte record.
                return m_LsmID;
            }
        }
        /// <summary>
        /// LSM serial number
        /// </summary>
        protected DataPrimitif<UInt32> m_LsmSerialNum = new DataPrimitif<UInt32>();
        /// <summary>
        /// LSM serial number
        /// </summary>
        [FieldDBName(true, "LsmSerialNum", false, true, false, false, false)]
        public DataPrimitif<UInt32> LsmSerialNum
        {
            get
            {
                // Database-only, not in the byte record.
                return m_LsmSerialNum;
            }
        }
        /// <summary>
        /// format de l'élément
        /// </summary>
        protected DataPrimitif<Byte> m_VideoFormat = new DataPrimitif<Byte>();
        /// <summary>
        /// format de l'élément
        /// </summary>
        [FieldDBName(false, "VideoFormat", false, true, false, false, false)]
        public DataPrimitif<Byte> VideoFormat
        {
            get
            {
                return m_VideoFormat;
            }
        }
        /// <summary>
        /// pourcentage de copie
        /// </summary>
        protected DataPrimitif<UInt16> m_PercentageCopiing = new DataPrimitif<UInt16>();
        /// <summary>
        /// pourcentage de copie
        /// </summary>
        [FieldDBName(false, "PercentageCopiing", false, true, false, false, false)]
        public DataPrimitif<UInt16> PercentageCopiing
        {
            get
            {
                // Database-only column, named PercentageCopiing in both the property and the
                // attribute.
                return m_PercentageCopiing;
            }
        }
        /// <summary>
        /// nombre de channel audio
        /// </summary>
        protected DataEnum<CIPRemoteConstants.AssetItemSLSMType, Byte> m_NbChannelAV = new DataEnum<CIPRemoteConstants.AssetItemSLSMType, Byte>();
        /// <summary>
        /// nombre de channel audio
        /// </summary>
        [FieldDBName(false, "NbChannelAV", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.AssetItemSLSMType, Byte> NbChannelAV
        {
            get
            {
                // Database-only enum column, stored with Byte as its underlying value.
                return m_NbChannelAV;
            }
        }
        /// <summary>
        /// the clip protect in
        /// </summary>
        protected DataPrimitif<int> m_ClipProtectIn = new DataPrimitif<int>();
        /// <summary>
        /// the clip protect in
        /// </summary>
        [FieldDBName(false, "ClipProtectIn", false, true, false, false, false)]
        public DataPrimitif<int> ClipProtectIn
        {
            get
            {
                return m_ClipProtectIn;
            }
        }
        /// <summary>
        /// user type
        /// </summary>
        protected DataPrimitif<Byte> m_UserType = new DataPrimitif<Byte>();
        /// <summary>
        /// user type
        /// </summary>
        [FieldDBName(false, "UserType", false, true, false, false, false)]
        public DataPrimitif<Byte> UserType
        {
            get
            {
                return m_UserType;
            }
        }
        /// <summary>
        /// clip Name
        /// </summary>
        protected DataPrimitif<string> m_ClipName = new DataPrimitif<string>();
        /// <summary>
        /// clip Name
        /// </summary>
        [FieldDBName(false, "ClipName", false, true, false, false, true)]
        public DataPrimitif<string> ClipName
        {
            get
            {
                // Database-only string column, not in the byte record.
                return m_ClipName;
            }
        }
        /// <summary>
        /// variantId
        /// </summary>
        protected DataPrimitif<string> m_VarID = new DataPrimitif<string>();
        /// <summary>
        /// variantId
        /// </summary>
        [FieldDBName(false, "VarID", false, true, false, false, true)]
        public DataPrimitif<string> VarID
        {
            get
            {
                return m_VarID;
            }
        }
        /// <summary>
        /// DiffStatus
        /// </summary>
        protected DataPrimitif<byte> m_DiffStatus = new DataPrimitif<byte>();
        /// <summary>
        /// DiffStatus
        /// </summary>
        [FieldDBName(false, "DiffStatus", false, true, false, false, false)]
        public DataPrimitif<byte> DiffStatus
        {
            get
            {
                return m_DiffStatus;
            }
        }
        /// <summary>
        /// TCSourceTOD
        /// </summary>
        protected DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> m_TCSourceTOD = new DataObject<TimeCode>();
        /// <summary>
        /// TCSourceTOD
        /// </summary>
        [FieldDBName(false, "TCSourceTOD", false, false, false, true, true)]
        public DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> TCSourceTOD
        {
            get
            {
                // Database-only time code, not in the byte record.
                return m_TCSourceTOD;
            }
        }
        /// <summary>
        /// TCSourceUSR
        /// </summary>
        protected DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> m_TCSourceUSR = new DataObject<TimeCode>();
        /// <summary>
        /// TCSourceUSR
        /// </summary>
        [FieldDBName(false, "TCSourceUSR", false, false, false, true, true)]
        public DataObject<TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode> TCSourceUSR
        {
            get
            {
                return m_TCSourceUSR;
            }
        }
        /// <summary>
        /// MSListID
        /// </summary>
        protected DataPrimitif<int> m_MSListID = new DataPrimitif<int>();
        /// <summary>
        /// MSListID
        /// </summary>
        [FieldDBName(false, "MSListID", false, false, false, true, true)]
        public DataPrimitif<int> MSListID
        {
            get
            {
                // Database-only integer column.
                return m_MSListID;
            }
        }
        /// <summary>
        /// IsInJobRestoreList
        /// </summary>
        protected DataPrimitif<bool> m_IsInJobRestoreList = new DataPrimitif<bool>();
        /// <summary>
        /// IsInJobRestoreList
        /// </summary>
        [FieldDBName(false, "IsInJobRestoreList", false, false, false, false, false)]
        public DataPrimitif<bool> IsInJobRestoreList
        {
            get
            {
                // Database-only flag, not in the byte record.
                return m_IsInJobRestoreList;
            }
        }
        


		/// <summary>
		/// Field initializers run before this base constructor call, so every wrapper field already
		/// exists when the base constructor runs.
		/// </summary>
		public TimelineElem()
			: base("TimelineElem", 0, 0)
		{
		}
        /// <summary>
        /// DataBase Object To ByteData
        /// </summary>
        /// <returns>the byte array</returns>
        public override byte[] ToByte()
        {
            // Built as a growing list because the string and time-code widths come from helper
            // calls. It becomes an array only on return.
            List<byte> byteData = new List<byte>();
            // Any exception while packing discards the partial record. The caller gets either the
            // full record or an empty array, never a truncated one.
            try
            {
                // Receives the out flag from the string conversion below. Its value is not used
                // afterwards.
                bool _dummy;
                // Resets the inherited m_UnicodeFlag to a one-byte array before packing. FromByte
                // does the same, so both directions start from the same flag state.
                m_UnicodeFlag = new Byte[1];
                {
                    // Every primitive field follows one pattern: a value that was never changed is
                    // written as zero of that field's width, so the layout stays fixed whatever
                    // was set. For example, an unset TLVersion writes one 0x00 byte, which keeps
                    // LsmTimeLineNum at offset 1.
                    Byte _tempByte1 = m_TLVersion.WasChanged ? m_TLVersion.Value : (Byte)0;
                    byteData.Add(_tempByte1);
                }
                {
                    UInt16 _tempInt16_1 = m_LsmTimeLineNum.WasChanged ? m_LsmTimeLineNum.Value : (UInt16)0;
                    // IPD_ToByteArray decides the byte order of multi-byte values. FromByte uses
                    // the matching IPD_FromByteArray helpers, so both sides must stay paired for
                    // the round trip to agree.
                    byteData.AddRange(_tempInt16_1.IPD_ToByteArray());
                }
                {
                    UInt16 _tempInt16_1 = m_LsmTrackNum.WasChanged ? m_LsmTrackNum.Value : (UInt16)0;
                    byteData.AddRange(_tempInt16_1.IPD_ToByteArray());
                }
                {
                    UInt32 _tempInt32_1 = m_LsmElemNum.WasChanged ? m_LsmElemNum.Value : (UInt32)0;
                    byteData.AddRange(_tempInt32_1.IPD_ToByteArray());
                }
                {
                    UInt32 _tempInt32_1 = m_IRQIn.WasChanged ? m_IRQIn.Value : (UInt32)0;
                    byteData.AddRange(_tempInt32_1.IPD_ToByteArray());
                }
                {
                    String _tempString1 = m_ClipLouthID.WasChanged ? m_ClipLouthID.Value : string.Empty;
                    // The Louth ID is written at the fixed width TimelineLouthIDSize, as an empty
                    // string when unchanged. This places the time codes that follow at the offset
                    // FromByte expects.
                    byteData.AddRange(_tempString1.IPD_ToByteArray(CIPRemoteConstants.TimelineLouthIDSize, out _dummy));
                }
                // The time codes are written without a WasChanged check. Only a null wrapper falls
                // back to TimeCode.Empty, which still fills the slot so later offsets do not
                // shift.
                if (m_TCIn != null)
                {
                    byteData.AddRange(m_TCIn.Value.ToByte());
                }
                else
                {
                    byteData.AddRange(TimeCode.Empty.ToByte());
                }
                if (m_TCOut != null)
                {
                    byteData.AddRange(m_TCOut.Value.ToByte());
                }
                else
                {
                    byteData.AddRange(TimeCode.Empty.ToByte());
                }
                {
                    // The enum is cast down to its byte value. An unchanged enum writes 0.
                    Byte _tempByte1 = m_TcTypeTransmitted.WasChanged ? (Byte)m_TcTypeTransmitted.Value : (Byte)0;
                    byteData.Add(_tempByte1);
                }
                {
                    UInt32 _tempInt32_1 = m_FieldShortIn.WasChanged ? m_FieldShortIn.Value : (UInt32)0;
                    byteData.AddRange(_tempInt32_1.IPD_ToByteArray());
                }
                {
                    UInt32 _tempInt32_1 = m_FieldShortOut.WasChanged ? m_FieldShortOut.Value : (UInt32)0;
                    byteData.AddRange(_tempInt32_1.IPD_ToByteArray());
                }
                {
                    // Signed two-byte value, so a negative numerator keeps its sign in the record.
                    Int16 _tempInt1 = m_SpeedN.WasChanged ? m_SpeedN.Value : (Int16)0;
                    byteData.AddRange(_tempInt1.IPD_ToByteArray());
                }
                {
                    UInt16 _tempInt1 = m_SpeedD.WasChanged ? m_SpeedD.Value : (UInt16)0;
                    byteData.AddRange(_tempInt1.IPD_ToByteArray());
                }
                {
                    Byte _tempByte1 = m_EffectType.WasChanged ? m_EffectType.Value : (Byte)0;
                    byteData.Add(_tempByte1);
                }
                {
                    UInt16 _tempInt1 = m_EffectDuration.WasChanged ? m_EffectDuration.Value : (UInt16)0;
                    byteData.AddRange(_tempInt1.IPD_ToByteArray());
                }
                {
                    UInt16 _tempInt1 = m_EffectPos.WasChanged ? m_EffectPos.Value : (UInt16)0;
                    byteData.AddRange(_tempInt1.IPD_ToByteArray());
                }
                {
                    UInt32 _tempInt32_1 = m_Synchro.WasChanged ? m_Synchro.Value : (UInt32)0;
                    byteData.AddRange(_tempInt32_1.IPD_ToByteArray());
                }
                {
                    UInt16 _tempInt16_1 = m_Status.WasChanged ? m_Status.Value : (UInt16)0;
                    byteData.AddRange(_tempInt16_1.IPD_ToByteArray());
                }
                {
                    UInt16 _tempInt16_1 = m_TagSize.WasChanged ? m_TagSize.Value : (UInt16)0;
                    byteData.AddRange(_tempInt16_1.IPD_ToByteArray());
                }
                {
                    Byte _tempByte1 = m_FreezeMode.WasChanged ? m_FreezeMode.Value : (Byte)0;
                    // FreezeMode is the last field packed. Fields declared after it in the class,
                    // from SQLStatus on, stay out of the record.
                    byteData.Add(_tempByte1);
                }
            }
            catch (Exception ex)
            {
                // Logs the exception with the inherited log type, then clears the list so the
                // returned array is empty rather than partial.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                byteData.Clear();
            }
            return byteData.ToArray();
        }
        /// <summary>
        /// DataBase Object From ByteData
        /// </summary>
        /// <param name="_byteData">byte array to convert</param>
        /// <returns>Returns the couter in the array to know how far we are</returns>
        public override int FromByte(params byte[] _byteData)
        {
            // Convenience overload that parses from index 0 and returns the index just past the
            // record.
            return FromByte(0, _byteData);
        }
        /// <summary>
        /// DataBase Object From ByteData
        /// </summary>
        /// <param name="_startCounterSource">the couter of the array where we are going to start</param>
        /// <param name="_byteData">byte array to convert</param>
        /// <returns>Returns the couter in the array to know how far we are</returns>
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            // Cursor into _byteData. Each read below advances it by exactly the width consumed,
            // and its final value is returned so callers can parse records packed one after
            // another. For example, with L = TimelineLouthIDSize, a record parsed from 0 leaves
            // the cursor at 56 + L.
            int _startCounter = _startCounterSource;
            // No length check precedes the reads. A buffer shorter than the record throws on
            // indexing, and the catch below turns that into a log entry.
            try
            {
                m_UnicodeFlag = new byte[1];
                // Values are stored through ForceValue on each wrapper, in exactly the order
                // ToByte writes them.
                m_TLVersion.ForceValue = _byteData[_startCounter];
                _startCounter++;
                // The wrapper's current value is passed to IPD_FromByteArray together with the two
                // bytes, and the result replaces it.
                m_LsmTimeLineNum.ForceValue = UInt16Extend.IPD_FromByteArray(m_LsmTimeLineNum.ForceValue,
                    _byteData[_startCounter], _byteData[_startCounter + 1]);
                _startCounter += 2;
                m_LsmTrackNum.ForceValue = UInt16Extend.IPD_FromByteArray(m_LsmTrackNum.ForceValue,
                _byteData[_startCounter], _byteData[_startCounter + 1]);
                _startCounter += 2;
                m_LsmElemNum.ForceValue = UInt32Extend.IPD_FromByteArray(m_LsmElemNum.ForceValue,
                    _byteData[_startCounter], _byteData[_startCounter + 1], _byteData[_startCounter + 2], _byteData[_startCounter + 3]);
                _startCounter += 4;
                m_IRQIn.ForceValue = UInt32Extend.IPD_FromByteArray(m_IRQIn.ForceValue,
                    _byteData[_startCounter], _byteData[_startCounter + 1], _byteData[_startCounter + 2], _byteData[_startCounter + 3]);
                _startCounter += 4;
                // Decodes the Louth ID from the bytes at the cursor, then moves the cursor by
                // TimelineLouthIDSize, the same width ToByte writes.
                m_ClipLouthID.ForceValue = StringExtend.IPD_FromByteArray(m_ClipLouthID.ForceValue, false, _byteData[_startCounter], _byteData[_startCounter + 1], _byteData[_startCounter + 2], _byteData[_startCounter + 3],
                    _byteData[_startCounter + 4], _byteData[_startCounter + 5], _byteData[_startCounter + 6], _byteData[_startCounter + 7]);
                _startCounter += CIPRemoteConstants.TimelineLouthIDSize;
                // A new TimeCode object replaces the wrapper's value before being filled, so the
                // parsed time code is a fresh instance. Each time code consumes eight bytes here.
                m_TCIn.ForceValue = new TimeCode((Byte)4);
                m_TCIn.Value.FromByte(_byteData[_startCounter], _byteData[_startCounter+1], _byteData[_startCounter + 2], _byteData[_startCounter + 3],
                    _byteData[_startCounter + 4], _byteData[_startCounter + 5], _byteData[_startCounter + 6], _byteData[_startCounter + 7]);
                _startCounter += 8;
                m_TCOut.ForceValue = new TimeCode((Byte)4);
                m_TCOut.Value.FromByte(_byteData[_startCounter], _byteData[_startCounter + 1], _byteData[_startCounter + 2], _byteData[_startCounter + 3],
                    _byteData[_startCounter + 4], _byteData[_startCounter + 5], _byteData[_startCounter + 6], _byteData[_startCounter + 7]);
                _startCounter += 8;
                // The raw byte is cast to the enum with no range check. A byte with no named
                // member is stored as is.
                m_TcTypeTransmitted.ForceValue = (CIPRemoteConstants.TC_PRIMARY) _byteData[_startCounter];
                
                _startCounter++;
                m_FieldShortIn.ForceValue = UInt32Extend.IPD_FromByteArray(m_FieldShortIn.ForceValue,
                    _byteData[_startCounter], _byteData[_startCounter + 1], _byteData[_startCounter + 2], _byteData[_startCounter + 3]);
                _startCounter += 4;
                m_FieldShortOut.ForceValue = UInt32Extend.IPD_FromByteArray(m_FieldShortOut.ForceValue,
                    _byteData[_startCounter], _byteData[_startCounter + 1], _byteData[_startCounter + 2], _byteData[_startCounter + 3]);
                _startCounter += 4;
                m_SpeedN.ForceValue = Int16Extend.IPD_FromByteArray(m_SpeedN.ForceValue,
                    _byteData[_startCounter], _byteData[_startCounter + 1]);
                _startCounter += 2;
                m_SpeedD.ForceValue = UInt16Extend.IPD_FromByteArray(m_SpeedD.ForceValue,
                    _byteData[_startCounter], _byteData[_startCounter + 1]);
                _startCounter += 2;
                // Single-byte fields are copied straight from the array, with no conversion
                // helper.
                m_EffectType.ForceValue = _byteData[_startCounter];
                _startCounter++;
                m_EffectDuration.ForceValue = UInt16Extend.IPD_FromByteArray(m_EffectDuration.ForceValue,
                    _byteData[_startCounter], _byteData[_startCounter + 1]);
                _startCounter += 2;
                m_EffectPos.ForceValue = UInt16Extend.IPD_FromByteArray(m_EffectPos.ForceValue,
                    _byteData[_startCounter], _byteData[_startCounter + 1]);
                _startCounter += 2;
                m_Synchro.ForceValue = UInt32Extend.IPD_FromByteArray(m_Synchro.ForceValue,
                    _byteData[_startCounter], _byteData[_startCounter + 1], _byteData[_startCounter + 2], _byteData[_startCounter + 3]);
                _startCounter += 4;
                m_Status.ForceValue = UInt16Extend.IPD_FromByteArray(m_Status.ForceValue,
                    _byteData[_startCounter], _byteData[_startCounter + 1]);
                _startCounter += 2;
                m_TagSize.ForceValue = UInt16Extend.IPD_FromByteArray(m_TagSize.ForceValue,
                    _byteData[_startCounter], _byteData[_startCounter + 1]);
                _startCounter += 2;
                // Last field of the record. After the increment the cursor points one past it.
                m_FreezeMode.ForceValue = _byteData[_startCounter];
                _startCounter++;
            }
            catch (Exception ex)
            {
                // On failure the cursor jumps to the array length, so a caller looping until the
                // end stops instead of reparsing. Fields parsed before the failure keep their new
                // values.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                _startCounter = _byteData.Length;
            }
            // Index of the first byte after this record, or the array length if parsing failed.
            return _startCounter;
        }

        #region Relation
        /// <summary>
        /// fore color of the element
        /// </summary>
        private Color m_ForeColor;
        /// <summary>
        /// fore color of the element
        /// </summary>
        public Color ForeColor
        {
            get
            {
                // Display colour kept only in memory. It has no FieldDBName attribute and no place
                // in the byte record, and it holds the default Color value until set.
                return m_ForeColor;
            }
            set
            {
                m_ForeColor = value;
            }
        }
        /// <summary>
        /// back color of the element
        /// </summary>
        private Color m_BackColor;
        /// <summary>
        /// back color of the element
        /// </summary>
        public Color BackColor
        {
            get
            {
                // Same in-memory-only behaviour as ForeColor.
                return m_BackColor;
            }
            set
            {
                m_BackColor = value;
            }
        }

        /// <summary>
        /// Reference vers la timelineTrack
        /// </summary>
        private IDATimelineTrack m_Track;
        /// <summary>
        /// Reference vers la timelineTrack
        /// </summary>
        public IDATimelineTrack Track
        {
            get
            {
                // Reference to the owning track, set from outside. It is separate from
                // TimelineTrackID, and nothing here keeps the two in agreement.
                return m_Track;
            }
            set
            {
                m_Track = value;
            }
        }
        /// <summary>
        /// the TimelineTag swap
        /// </summary>
        private List<IDATimelineTag> m_TagsSwap = null;
        /// <summary>
        /// the TimelineTag swap
        /// </summary>
        public List<IDATimelineTag> TagsSwap
        {
            get
            {
                // The tag lists start null, not empty, so callers must check for null before
                // enumerating. The setter stores the given list reference itself, so later changes
                // to that list show through this property.
                return m_TagsSwap;
            }
            set
            {
                m_TagsSwap = value;
            }
        }
        /// <summary>
        /// the TimelineTag LevelOut
        /// </summary>
        private List<IDATimelineTag> m_TagsLevelOut = null;
        /// <summary>
        /// the TimelineTag LevelOut
        /// </summary>
        public List<IDATimelineTag> TagsLevelOut
        {
            get
            {
                // Same null default and reference semantics as TagsSwap.
                return m_TagsLevelOut;
            }
            set
            {
                m_TagsLevelOut = value;
            }
        }
        /// <summary>
        /// the TimelineTag GPI
        /// </summary>
        private List<IDATimelineTag> m_TagsGPI = null;
        /// <summary>
        /// the TimelineTag GPI
        /// </summary>
        public List<IDATimelineTag> TagsGPI
        {
            get
            {
                // Same null default and reference semantics as TagsSwap.
                return m_TagsGPI;
            }
            set
            {
                m_TagsGPI = value;
            }
        }
        /// <summary>
        /// the TimelineTag LevelIn
        /// </summary>
        private List<IDATimelineTag> m_TagsLevelIn = null;
        /// <summary>
        /// the TimelineTag LevelIn
        /// </summary>
        public List<IDATimelineTag> TagsLevelIn
        {
            get
            {
                // Same null default and reference semantics as TagsSwap.
                return m_TagsLevelIn;
            }
            set
            {
                m_TagsLevelIn = value;
            }
        }
        /// <summary>
        /// the TimelineTag EffectGPI
        /// </summary>
        private List<IDATimelineTag> m_TagsEffectGPI = null;
        /// <summary>
        /// the TimelineTag EffectGPI
        /// </summary>
        public List<IDATimelineTag> TagsEffectGPI
        {
            get
            {
                // Same null default and reference semantics as TagsSwap.
                return m_TagsEffectGPI;
            }
            set
            {
                m_TagsEffectGPI = value;
            }
        }
        /// <summary>
        /// the TimelineTag Locators
        /// </summary>
        private List<IDATimelineTag> m_Locators = null;
        /// <summary>
        /// the TimelineTag Locators
        /// </summary>
        public List<IDATimelineTag> Locators
        {
            get
            {
                // Same null default and reference semantics as TagsSwap.
                return m_Locators;
            }
            set
            {
                m_Locators = value;
            }
        }
        /// <summary>
        /// Type of machine of the timelineElem
        /// </summary>
        private CIPRemoteConstants.TypeMachine m_TypeMachine;
        /// <summary>
        /// Type of machine of the timelineElem
        /// </summary>
        public CIPRemoteConstants.TypeMachine TypeMachine
        {
            get
            {
                // In-memory enum with no database binding. It holds the enum's default value until
                // set.
                return m_TypeMachine;
            }
            set
            {
                m_TypeMachine = value;
            }
        }
        #endregion

        /// <summary>
        /// Sommes de toutes les dures de l'IRQ de tous les CV et CUT
        /// </summary>
        private DataPrimitif<uint> m_IRQDuration = new DataPrimitif<UInt32>();
        /// <summary>
        /// Sommes de toutes les dures de l'IRQ de tous les CV et CUT
        /// </summary>
        [FieldDBName(false, "IRQDuration", false, false, false, true, true)]
        public DataPrimitif<uint> IRQDuration
        {
            get
            {
                // Bound to the IRQDuration column but not packed by ToByte. Unlike most wrappers,
                // its backing field is private, so subclasses reach it only through this property.
                return m_IRQDuration;
            }
        }
        /// <summary>
        /// the ID of the media item
        /// </summary>
        private DataPrimitif<int> m_MediaItemID = new DataPrimitif<int>();
        /// <summary>
        /// the ID of the media item
        /// </summary>
        [FieldDBName(false, "MediaItemID", false, false, false, true, true)]
        public DataPrimitif<int> MediaItemID
        {
            get
            {
                // Database column only, with a private backing field like IRQDuration. It is not
                // in the byte record.
                return m_MediaItemID;
            }
        }
        /// <summary>
        /// Use the clip name or not
        /// </summary>
        private DataPrimitif<bool> m_UseClipName = new DataPrimitif<bool>();
        /// <summary>
        /// Use the clip name or not
        /// </summary>
        [FieldDBName(false, "UseClipName", false, true, false, false, false)]
        public DataPrimitif<bool> UseClipName
        {
            get
            {
                // Database-only flag with a private backing field. It is not in the byte record.
                return m_UseClipName;
            }
        }
    }
}
