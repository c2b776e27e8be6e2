/// <summary>
///     Classe de représentation d'une variable métier clip
/// </summary>

using System;
using System.Collections.Generic;
using System.Text;
using ZaltaRel;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using CIpRemoteDb;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// Clip keeps one clip record as wrapper fields (DataPrimitif, DataObject, DataEnum) that track
    /// whether each value is null and whether it has changed. ToByte and FromByte move those fields
    /// to and from byte streams whose layout depends on CodageStyle. LoadFromDBEx fills the fields
    /// from the AssetItem row whose ID is IPClipID and from that row's Asset. SaveIntoDBEx writes
    /// the clip back through source, media and asset item rows under a static lock. The nested
    /// position classes give the bitmap positions that both codecs use, so those positions and the
    /// codecs must change together.
    /// </summary>
    [Serializable]
    public class Clip : DataObjectBase
    {
        /// <summary>
        /// The binding table is held in a static field, so every Clip instance reads and writes the
        /// same dictionary; assigning it through any instance replaces it for all of them.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return s_PropertiesBinding;
            }
            set
            {
                s_PropertiesBinding = value;
            }
        }

        /// <summary>
        /// Like PropertiesBinding, this forwards to a static field, so the DB binding table is
        /// shared by every Clip and a set through one instance is seen by all.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return s_DBPropertiesBinding;
            }
            set
            {
                s_DBPropertiesBinding = value;
            }
        }

        /// <summary>
        /// Backed by the static s_TableName, so the table name is one value for the whole class,
        /// not per instance.
        /// </summary>
        public override string TableName
        {
            get
            {
                return s_TableName;
            }
            set
            {
                s_TableName = value;
            }
        }

        #region AccessORProperty

        /// <summary>
        /// IPClipID is the key LoadFromDBEx uses to load the AssetItem row, and the first lookup
        /// SaveIntoDBEx tries. On the wire it is a 4-byte Int32 under the ipClipID selector bit,
        /// and only in IPCLIENT style.
        /// </summary>
        [FieldDBName(false, "", true, false, false, false, true)]
        public DataPrimitif<int> IPClipID
        {
            get { return m_IPClipID; }
        }

        /// <summary>
        /// ToByte sends this value divided by ten as an Int16, and FromByte multiplies the read
        /// value by ten. The round trip keeps only multiples of ten: 1234 is sent as 123 and read
        /// back as 1230. A value over 327679 makes Convert.ToInt16 throw, and ToByte then returns
        /// an empty array.
        /// </summary>
        [FieldDBName(false, "", false, false, false, true, true)]
        public DataPrimitif<int> LsmSerialNum
        {
            get { return m_LsmSerialNum; }
        }

        /// <summary>
        /// LsmID 0 changes behaviour in several places. SaveIntoDBEx nulls every protect, limit and
        /// timecode field, builds the "Cam" form of DisplayLsmKey, and takes the storage/source
        /// branch. The XT_TYPE2 decoder rewrites the low video format bits.
        /// </summary>
        [FieldDBName(false, "", false, false, false, true, true)]
        public DataPrimitif<short> LsmID
        {
            get { return m_LsmID; }
        }

        /// <summary>
        /// Camera is sent as a one-byte string in field-selector styles. XT_TYPE2 packs it into
        /// bits 5 to 2 of a shared byte, as an offset from character code 65.
        /// </summary>
        [FieldDBName(false, "", false, false, false, true, true)]
        public DataPrimitif<char> Camera
        {
            get { return m_Camera; }
        }

        /// <summary>
        /// Encoded to CIPRemoteConstants.ClipLouthIdSize bytes. The decoders copy exactly eight
        /// bytes but advance by ClipLouthIdSize, so the constant and the eight-byte copy must stay
        /// equal to keep later fields aligned.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> ClipLouthID
        {
            get { return m_ClipLouthID; }
        }

        /// <summary>
        /// Together with ClipLouthID, this is the fallback key SaveIntoDBEx uses to find an
        /// existing asset item. Each decode also derives MaterialCreationDate from these eight
        /// bytes.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> ClipMaterialID
        {
            get { return m_ClipMaterialID; }
        }

        /// <summary>
        /// The encoded width is ClipNameSize by default. IPCLIENT uses ClipNameLongSize, doubled
        /// when the name holds a Unicode character. SaveIntoDBEx may swap this value for a longer
        /// stored name that starts with it.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> IPClipName
        {
            get { return m_IPClipName; }
        }

        /// <summary>
        /// Sent only in IPCLIENT style, through the StringToByteArray overload that takes no
        /// length. The decoder uses the ByteArrayToString overload that returns the position after
        /// the string, so the field is not a fixed width.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> ThumbnailTCRefPath
        {
            get { return m_ThumbnailTCRefPath; }
        }

        /// <summary>
        /// LoadFromDBEx always sets this to -1 instead of reading it from the database.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<short> ClipRedundancyCount
        {
            get { return m_ClipRedundancyCount; }
        }

        /// <summary>
        /// In IPCLIENT style the MSListID selector bit covers two values: the 16-byte GangGuid
        /// first, then this Int32. Both decoders read them in that order.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<int> MSListID
        {
            get { return m_MSListID; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> MSListPos
        {
            get { return m_MSListPos; }
        }

        /// <summary>
        /// LoadFromDBEx fills this from AssetItem.Status, narrowing the value through int to byte.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> SQLStatus
        {
            get { return m_SQLStatus; }
        }

        /// <summary>
        /// Loaded from the AssetItem row by LoadFromDBEx. Neither byte codec touches it.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> OperationPending
        {
            get { return m_OperationPending; }
        }

        /// <summary>
        /// LoadFromDBEx overwrites this with a constant rather than reading it from the database,
        /// and HiLoType gets the constant 0 the same way.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> HiLoLouthID
        {
            get { return m_HiLoLouthID; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> HiLoType
        {
            get { return m_HiLoType; }
        }

        /// <summary>
        /// ToByte writes this as one raw byte in field-selector styles. XT_TYPE2 takes it from the
        /// top two bits of the camera byte.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> CameraPref
        {
            get { return m_CameraPref; }
        }

        /// <summary>
        /// Copied into the SourceLouthID field by SaveIntoDBEx on a first save when left blank, and
        /// looked up again by InsertInLogsheetAsset to find media.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> SourceLouthID
        {
            get { return m_SourceLouthID; }
        }

        /// <summary>
        /// LoadFromDBEx resets this to a constant. Both decoders read it as a fixed width whose
        /// encoding side uses ClipNameSize.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> SourceName
        {
            get { return m_SourceName; }
        }

        /// <summary>
        /// No codec sends this field. FromByte sets it from ClipMaterialID via
        /// MXFWrapper.ExtractCreationDateFromMaterialId, and LoadFromDBEx overwrites it from the
        /// AssetItem row.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<DateTime> MaterialCreationDate
        {
            get { return m_MaterialCreationDate; }
        }

        /// <summary>
        /// ProtectIn is the base that the other three counters are measured from when timecodes are
        /// derived: TCIn = LimitIn + (BorneIn - ProtectIn). With ProtectIn 500, BorneIn 750 and a
        /// LimitIn of 90000 IRQ, TCIn lands on 90250.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<uint> ProtectIn
        {
            get { return m_ProtectIn; }
        }

        /// <summary>
        /// UInt32.MaxValue on the wire means no out point. The non-IPCLIENT decoder then leaves
        /// this field untouched, and XT_TYPE2 stores the value but skips deriving LimitOut.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<uint> ProtectOut
        {
            get { return m_ProtectOut; }
        }

        /// <summary>
        /// LoadFromDBEx also copies this into BorneInBackUp and clears EditIn, so the backup keeps
        /// the loaded value after later edits.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<uint> BorneIn
        {
            get { return m_BorneIn; }
        }

        /// <summary>
        /// As with ProtectOut, UInt32.MaxValue on the wire means TCOut is not derived from this
        /// counter.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<uint> BorneOut
        {
            get { return m_BorneOut; }
        }

        /// <summary>
        /// PrimaryType selects the timecode pair: only TC_PRIMARY.TOD returns the TOD field, and
        /// any other value, USR included, returns the USR field. LimitOut, TCIn and TCOut make the
        /// same choice.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> LimitIn
        {
            get { return (PrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.TOD) ? m_LimitInTOD : m_LimitInUSR; }
        }

        /// <summary>
        /// ToByte sends the four TOD timecodes as one group whenever any of them changed, so a
        /// change here also re-sends LimitOutTOD, TCInTOD and TCOutTOD.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> LimitInTOD
        {
            get { return m_LimitInTOD; }
        }

        [FieldDBName(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> LimitInUSR
        {
            get { return m_LimitInUSR; }
        }

        /// <summary>
        /// The same TOD-or-USR choice as LimitIn. Both decoders derive the OUT limits by adding
        /// (ProtectOut - ProtectIn) to the IN limit.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> LimitOut
        {
            get { return (PrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.TOD) ? m_LimitOutTOD : m_LimitOutUSR; }
        }

        [FieldDBName(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> LimitOutTOD
        {
            get { return m_LimitOutTOD; }
        }

        [FieldDBName(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> LimitOutUSR
        {
            get { return m_LimitOutUSR; }
        }

        /// <summary>
        /// The decoders compute this as LimitOutTOD minus LimitInTOD, so it is only refreshed when
        /// a ProtectOut was present. LoadFromDBEx takes it from the Asset row instead.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<int> LimitDuration
        {
            get { return m_LimitDuration; }
        }

        /// <summary>
        /// Decoders derive TCInTOD and TCInUSR from the matching LimitIn plus (BorneIn -
        /// ProtectIn), not from stored values.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> TCIn
        {
            get { return (PrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.TOD) ? m_TCInTOD : m_TCInUSR; }
        }

        [FieldDBName(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> TCInTOD
        {
            get { return m_TCInTOD; }
        }

        [FieldDBName(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> TCInUSR
        {
            get { return m_TCInUSR; }
        }

        /// <summary>
        /// Derived from LimitIn, not LimitOut, plus (BorneOut - ProtectIn), because every counter
        /// is measured from the same ProtectIn origin.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> TCOut
        {
            get { return (PrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.TOD) ? m_TCOutTOD : m_TCOutUSR; }
        }

        [FieldDBName(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> TCOutTOD
        {
            get { return m_TCOutTOD; }
        }

        [FieldDBName(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> TCOutUSR
        {
            get { return m_TCOutUSR; }
        }

        /// <summary>
        /// Set by the decoders from TCOutTOD minus TCInTOD, and taken from the Asset row by
        /// LoadFromDBEx.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<int> TCDuration
        {
            get { return m_TCDuration; }
        }

        /// <summary>
        /// LoadFromDBEx sets this to 0. The XT_TYPE2 decoder reads it from the object's current
        /// state, not from the stream, to choose which bit it sets in VideoFormat.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> TCNoDrop
        {
            get { return m_TCNoDrop; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> FillAndKeyType
        {
            get { return m_FillAndKeyType; }
        }

        /// <summary>
        /// Sent as ClipLouthIdSize bytes in field-selector styles, with its own Unicode flag bit;
        /// XT_TYPE2 always carries eight bytes of it.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> FillAndKeyLouthID
        {
            get { return m_FillAndKeyLouthID; }
        }

        /// <summary>
        /// Sent as the enum cast to one byte, and restored through ValueByte.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataEnum<AssetItemSLSMType, byte> NbChannelAV
        {
            get { return m_NbChannelAV; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> AspectRatio
        {
            get { return m_AspectRatio; }
        }

        /// <summary>
        /// Not sent by either codec. LoadFromDBEx fills it from AssetItem.IpdVideoFormat,
        /// separately from the byte-sized VideoFormat.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<int> IpdVideoFormat
        {
            get { return m_IpdVideoFormat; }
        }

        /// <summary>
        /// TimeCode.GetFrameInADay uses this in LoadFromDBEx to turn TCOut positions into whole day
        /// counts.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> VideoFormat
        {
            get { return m_VideoFormat; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> VideoFrequency
        {
            get { return m_VideoFrequency; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> VideoCompressionType
        {
            get { return m_VideoCompressionType; }
        }

        /// <summary>
        /// The only 16-bit video field: two bytes through UInt16ToByteArray and ByteArrayToUInt16.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<ushort> VideoCompressionRate
        {
            get { return m_VideoCompressionRate; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> AudioType
        {
            get { return m_AudioType; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> VBI
        {
            get { return m_VBI; }
        }

        /// <summary>
        /// In XT_TYPE2 this comes from bits 8 and 7 of the audio word, so its value there is 0 to
        /// 3.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> InterestLevel
        {
            get { return m_InterestLevel; }
        }

        /// <summary>
        /// SaveIntoDBEx rebuilds this from Camera, LsmID and the user net number whenever Camera
        /// and LsmID are both set, replacing any stored text.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> DisplayLsmKey
        {
            get { return m_DisplayLsmKey; }
        }

        /// <summary>
        /// SaveIntoDBEx rebuilds only this first sort key. Keys 2 to 4 come from the database in
        /// LoadFromDBEx.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> SortLsmKey1
        {
            get { return m_SortLsmKey1; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> SortLsmKey2
        {
            get { return m_SortLsmKey2; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> SortLsmKey3
        {
            get { return m_SortLsmKey3; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> SortLsmKey4
        {
            get { return m_SortLsmKey4; }
        }

        /// <summary>
        /// Decoders build this from single bits of one byte, with the priority IDENTICAL, NEW,
        /// VIRTUAL, LIGHT, then NONE. ToByte writes the enum's byte as it is.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataEnum<LsmClipStatus, byte> DiffStatus
        {
            get { return m_DiffStatus; }
        }

        /// <summary>
        /// Sent as an Int16 in both decoder layouts. XT_TYPE2 places it near the end, after
        /// version.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<short> ProtectedStatus
        {
            get { return m_ProtectedStatus; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> AudioMode
        {
            get { return m_AudioMode; }
        }

        /// <summary>
        /// One raw byte under the XFileStatus selector bit; in XT_TYPE2 it sits after nbChannelAV.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> XFileStatus
        {
            get { return m_XFileStatus; }
        }

        /// <summary>
        /// Sent as 16 bits. XT_TYPE2 reads it just before protectStatus.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<short> CClipVersion
        {
            get { return m_CClipVersion; }
        }

        /// <summary>
        /// A fixed array of five wrappers. The constructor fills them, and LoadFromDBEx replaces
        /// all five with new objects. Each slot has its own selector bit and Unicode bit, and its
        /// width is 12 bytes for XT or 64 for IPCLIENT.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string>[] Keywords
        {
            get { return m_Keywords; }
        }

        /// <summary>
        /// Reset sets this to 1 after the base reset. The decoders take it from bit 3 of the
        /// diff-status byte, and SaveIntoDBEx uses 1 to mark new recorder rows ONLINE.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> TrainValid
        {
            get { return m_TrainValid; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> ProtocolStatus
        {
            get { return m_ProtocolStatus; }
        }

        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<DateTime> LastCreationRequest
        {
            get { return m_LastCreationRequest; }
        }

        /// <summary>
        /// Copied from the AssetItem row by LoadFromDBEx. No codec sends it.
        /// </summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<byte> RetryCounter
        {
            get { return m_RetryCounter; }
        }

        [FieldDBName(true, "IsTrain", false, false, false, false, false)]
        public DataPrimitif<bool> IsTrain
        {
            get { return m_IsTrain; }
        }

        /// <summary>
        /// Kept next to BorneIn by LoadFromDBEx so that the value loaded from the database survives
        /// later edits to BorneIn.
        /// </summary>
        [FieldDBName(false, "", true, false, false, false, true)]
        public DataPrimitif<uint> BorneInBackUp
        {
            get { return m_BorneInBackUp; }
        }

        [FieldDBName(false, "", true, false, false, false, true)]
        public DataPrimitif<uint> BorneOutBackUp
        {
            get { return m_BorneOutBackUp; }
        }

        /// <summary>
        /// LoadFromDBEx resets this to false whenever it loads a BorneIn, and EditOut likewise for
        /// BorneOut.
        /// </summary>
        [FieldDBName(false, "", true, false, false, false, true)]
        public DataPrimitif<bool> EditIn
        {
            get { return m_EditIn; }
        }

        [FieldDBName(false, "", true, false, false, false, true)]
        public DataPrimitif<bool> EditOut
        {
            get { return m_EditOut; }
        }

        /// <summary>
        /// Computed by LoadFromDBEx: it is true when either LimitIn is greater than its LimitOut,
        /// meaning the limits cross midnight.
        /// </summary>
        [FieldDBName(false, "", true, false, false, false, true)]
        public DataPrimitif<bool> ClipOverTwoDays
        {
            get { return m_ClipOverTwoDays; }
        }

        /// <summary>
        /// Whole days from TCOutTOD's IRQ divided by the frames in a day for VideoFormat; NbDaysUSR
        /// does the same with TCOutUSR.
        /// </summary>
        [FieldDBName(false, "", true, false, false, false, true)]
        public DataPrimitif<int> NbDaysTOD
        {
            get { return m_NbDaysTOD; }
        }

        [FieldDBName(false, "", true, false, false, false, true)]
        public DataPrimitif<int> NbDaysUSR
        {
            get { return m_NbDaysUSR; }
        }

        /// <summary>
        /// LoadFromDBEx takes this from the AssetItem row even when the Asset row then fails to
        /// load. SaveIntoDBEx sets it when a match is found by louth and material ID.
        /// </summary>
        [FieldDBName(false, "", true, false, false, false, true)]
        public DataPrimitif<int> AssetID
        {
            get { return m_AssetID; }
        }

        [FieldDBName(false, "", true, false, false, false, true)]
        public DataPrimitif<int> Category
        {
            get { return m_Category; }
        }

        /// <summary>
        /// Loaded from the Asset row. The FieldDBName arguments are the same as those on IsTrain
        /// apart from the name and one flag.
        /// </summary>
        [FieldDBName(true, "FromChannelExplorer", false, true, false, false, false)]
        public DataEnum<MakeClipSource, byte> FromChannelExplorer
        {
            get { return m_FromChannelExplorer; }
        }

        [FieldDBName(false, "", true, false, false, false, true)]
        public DataPrimitif<string> Owner
        {
            get { return m_Owner; }
        }

        [FieldDBName(false, "", true, false, false, false, true)]
        public DataPrimitif<DateTime> PurgeDate
        {
            get { return m_PurgeDate; }
        }

        /// <summary>
        /// LoadFromDBEx copies this only when the AssetItem's GroupType is not GroupType.SELECTION,
        /// so selection groups leave the previous value in place.
        /// </summary>
        [FieldDBName(false, "", true, false, false, false, true)]
        public DataPrimitif<string> GroupGuid
        {
            get { return m_GroupGuid; }
        }

        [FieldDBName(false, "", true, false, false, false, true)]
        public DataPrimitif<byte> GroupType
        {
            get { return m_GroupType; }
        }

        /// <summary>
        /// Chooses whether the TOD or the USR timecodes are primary. The IPCLIENT decoder reads it
        /// from the marker byte that ToByte writes after the four timecodes: 0 after a TOD group, 1
        /// after a USR group.
        /// </summary>
        [FieldDBName(false, "PrimaryType", false, false, false, false, false)]
        public DataEnum<TC_PRIMARY, byte> PrimaryType
        {
            get { return m_PrimaryType; }
        }

        /// <summary>
        /// Only the wrapper is declared here. Nothing in this class serializes or loads the profile
        /// object; LoadFromDBEx fills ProfileID alone.
        /// </summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataObject<Profile> Profile
        {
            get { return m_Profile; }
        }

        [FieldDBName(false, "", true, false, false, false, true)]
        public DataPrimitif<int> ProfileID
        {
            get { return m_ProfileID; }
        }

        /// <summary>The metadata session given with Profile (set by the control panel's make-clip).</summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataObject<Session> Session { get { return m_Session; } }
        /// <summary>
        /// The session id is not sent in the byte streams. Both decoders step over a 4-byte session
        /// slot without storing it.
        /// </summary>
        [FieldDBName(false, "", true, false, false, false, true)]
        public DataPrimitif<int> SessionID { get { return m_SessionID; } }
        /// <summary>
        /// Created here with the other wrappers so that Session and SessionID never return null.
        /// </summary>
        protected DataObject<Session> m_Session = new DataObject<Session>();
        protected DataPrimitif<int> m_SessionID = new DataPrimitif<int>();

        [FieldDBName(false, "SecondaryType", false, false, false, false, false)]
        public DataEnum<TC_PRIMARY, byte> SecondaryType
        {
            get { return m_SecondaryType; }
        }

        /// <summary>
        /// In IPCLIENT style this GUID is written as 16 bytes on every call, whatever its change
        /// flag says, and is always read back.
        /// </summary>
        [FieldDBName(false, "", true, false, false, false, true)]
        public DataPrimitif<Guid> AssetGuid
        {
            get { return m_AssetGuid; }
        }

        /// <summary>
        /// Travels only with MSListID: it is written and read as the first 16 bytes under the
        /// MSListID bit.
        /// </summary>
        [FieldDBName(false, "", true, false, false, false, true)]
        public DataPrimitif<Guid> GangGuid
        {
            get { return m_GangGuid; }
        }

        /// <summary>
        /// Has its own selector bit, fillKeyGuid, and is sent as 16 GUID bytes only in IPCLIENT
        /// style.
        /// </summary>
        [FieldDBName(false, "", true, false, false, false, true)]
        public DataPrimitif<Guid> FillAndKeyGuid
        {
            get { return m_FillAndKeyGuid; }
        }

        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<string> TapeID
        {
            get { return m_TapeID; }
        }

        /// <summary>
        /// SaveIntoDBEx passes the source item's Mode to the new AssetItem when LsmID is 0;
        /// LoadFromDBEx reads this from the AssetItem row.
        /// </summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataEnum<Mode, byte> Mode
        {
            get { return m_Mode; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> FileName
        {
            get { return m_FileName; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> ThirdParty_ID
        {
            get { return m_ThirdParty_ID; }
        }

        /// <summary>
        /// VarID is length-prefixed on the wire: one byte gives the byte count, then the characters
        /// follow, two bytes each when Unicode and one otherwise.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<string> VarID
        {
            get { return m_VarID; }
        }

        /// <summary>
        /// Bit 5 of the diff-status byte in both decoders. ToByte does not send it separately.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> CreatedForTimeLine
        {
            get { return m_CreatedForTimeLine; }
        }

        /// <summary>
        /// Bit 7 of the diff-status byte. DualStream is bit 6.
        /// </summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<bool> Is3D
        {
            get { return m_Is3D; }
        }

        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<bool> DualStream
        {
            get { return m_DualStream; }
        }

        /// <summary>
        /// Always written as one byte in IPCLIENT style, and loaded from AssetItem.Type by
        /// LoadFromDBEx.
        /// </summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataEnum<AssetItemType, byte> AssetItemType
        {
            get { return m_AssetItemType; }
        }

        /// <summary>
        /// The asset item GUID: 16 bytes sent on every IPCLIENT ToByte, after AssetGuid.
        /// </summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<Guid> Guid
        {
            get { return m_Guid; }
        }

        /// <summary>
        /// Builds a new IDLSMEx on each read, copying only the parts that are not null, so changing
        /// the returned object never changes this clip.
        /// </summary>
        public IDLSMEx IDLSMEx
        {
            get
            {
                // Parts left null on the clip keep whatever default IDLSMEx gives them.
                IDLSMEx _ReturnValue = new IDLSMEx();

                if (LsmSerialNum.IsNull == false)
                    _ReturnValue.LsmSerialNum.Value = LsmSerialNum.Value;

                if (LsmID.IsNull == false)
                    _ReturnValue.LsmID.Value = LsmID.Value;

                if (Camera.IsNull == false)
                    _ReturnValue.Camera.Value = Camera.Value;

                return _ReturnValue;
            }
        }

        /// <summary>
        /// The Virtual members have no FieldDBName attribute and no codec path. LoadFromDBEx copies
        /// them from the Asset row.
        /// </summary>
        public DataPrimitif<int> VirtualLsmSerialNum
        {
            get { return m_VirtualLsmSerialNum; }
        }

        public DataPrimitif<short> VirtualLsmID
        {
            get { return m_VirtualLsmID; }
        }

        public DataPrimitif<char> VirtualCamera
        {
            get { return m_VirtualCamera; }
        }

        public DataPrimitif<string> VirtualDisplayLsmKey
        {
            get { return m_VirtualDisplayLsmKey; }
        }

        public DataPrimitif<string> VirtualSortLsmKey1
        {
            get { return m_VirtualSortLsmKey1; }
        }

        public DataPrimitif<string> VirtualSortLsmKey2
        {
            get { return m_VirtualSortLsmKey2; }
        }

        public DataPrimitif<string> VirtualSortLsmKey3
        {
            get { return m_VirtualSortLsmKey3; }
        }

        public DataPrimitif<string> VirtualSortLsmKey4
        {
            get { return m_VirtualSortLsmKey4; }
        }

        /// <summary>
        /// The TCSource pair is sent only in IPCLIENT style, after the four main timecodes,
        /// followed by its own repeat of the TOD/USR marker byte.
        /// </summary>
        [FieldDBName(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> TCSourceTOD
        {
            get { return m_TCSourceTOD; }
        }

        [FieldDBName(false, "", false, false, false, false, true)]
        public DataObject<TimeCode> TCSourceUSR
        {
            get { return m_TCSourceUSR; }
        }

        /// <summary>
        /// Read back from the byte that follows the TCSource pair in every decoder layout.
        /// </summary>
        [FieldDBName(false, "PrimaryTypeTCSource", false, false, false, false, false)]
        public DataEnum<TC_PRIMARY, byte> PrimaryTypeTCSource
        {
            get { return m_PrimaryTypeTCSource; }
        }

        /// <summary>
        /// Same construction as IDLSMEx but from the Virtual fields; it returns a new object on
        /// each read.
        /// </summary>
        public IDLSMEx VirtualIDLSMEx
        {
            get
            {
                IDLSMEx _ReturnValue = new IDLSMEx();

                if (VirtualLsmSerialNum.IsNull == false)
                    _ReturnValue.LsmSerialNum.Value = VirtualLsmSerialNum.Value;

                if (VirtualLsmID.IsNull == false)
                    _ReturnValue.LsmID.Value = VirtualLsmID.Value;

                if (VirtualCamera.IsNull == false)
                    _ReturnValue.Camera.Value = VirtualCamera.Value;

                return _ReturnValue;
            }
        }

        /// <summary>
        /// The setter ignores null and keeps a Clone of what it is given. A controller, once set,
        /// cannot be cleared through this property, and later changes to the caller's instance do
        /// not reach the clip.
        /// </summary>
        public IMetadataController MetadataController
        {
            get { return m_MetadataController; }
            // The cast assumes Clone returns an IMetadataController; any other type throws
            // InvalidCastException.
            set { if (value != null) { m_MetadataController = (IMetadataController)value.Clone(); } }
        }

        /// <summary>
        /// Stays null until a non-null controller has been assigned.
        /// </summary>
        private IMetadataController m_MetadataController = null;

        /// <summary>
        /// Written in IPCLIENT style as one byte, 1 or 0, on every call, and read back as true only
        /// when that byte equals 1.
        /// </summary>
        public bool MetadataWasChanged
        {
            get { return m_MetadataWasChanged; }
            set { m_MetadataWasChanged = value; }
        }
        private bool m_MetadataWasChanged = false;

        /// <summary>
        /// Filled only by the XT_TYPE2 decoder, from bit 11 of the audio word.
        /// </summary>
        private DataPrimitif<bool> m_IsDNxHD10b = new DataPrimitif<bool>();

        /// <summary>
        /// The only wrapper property here with a setter, so callers can replace the whole wrapper
        /// object, not just its value.
        /// </summary>
        public DataPrimitif<bool> IsDNxHD10b
        {
            get { return m_IsDNxHD10b; }
            set { m_IsDNxHD10b = value; }
        }

        /// <summary>
        /// Loaded from the AssetItem row. SaveIntoDBEx nulls it together with the timecodes when
        /// LsmID is 0.
        /// </summary>
        public DataPrimitif<long> OffsetTC
        {
            get { return m_OffsetTC; }
        }

        /// <summary>
        /// Written as 1 or 0 on every IPCLIENT ToByte, from Value alone.
        /// </summary>
        public DataPrimitif<bool> IsLight
        {
            get { return m_IsLight; }
        }
        #endregion AccessORProperty

        #region Property
        /// <summary>
        /// Every backing wrapper is created here at field initialisation, so the properties above
        /// never return null and each field starts in the wrapper's own initial null and changed
        /// state.
        /// </summary>
        protected DataPrimitif<int> m_IPClipID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_LsmSerialNum = new DataPrimitif<int>();
        protected DataPrimitif<short> m_LsmID = new DataPrimitif<short>();
        protected DataPrimitif<char> m_Camera = new DataPrimitif<char>();
        protected DataPrimitif<string> m_ClipLouthID = new DataPrimitif<string>();
        protected DataPrimitif<string> m_ClipMaterialID = new DataPrimitif<string>();
        protected DataPrimitif<string> m_IPClipName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_ThumbnailTCRefPath = new DataPrimitif<string>();
        protected DataPrimitif<short> m_ClipRedundancyCount = new DataPrimitif<short>();
        protected DataPrimitif<int> m_MSListID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_MSListPos = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_SQLStatus = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_OperationPending = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_HiLoLouthID = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_HiLoType = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_CameraPref = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_SourceLouthID = new DataPrimitif<string>();
        protected DataPrimitif<string> m_SourceName = new DataPrimitif<string>();
        protected DataPrimitif<DateTime> m_MaterialCreationDate = new DataPrimitif<DateTime>();
        protected DataPrimitif<uint> m_ProtectIn = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_ProtectOut = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_BorneIn = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_BorneOut = new DataPrimitif<uint>();
        protected DataObject<TimeCode> m_LimitInTOD = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_LimitInUSR = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_LimitOutTOD = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_LimitOutUSR = new DataObject<TimeCode>();
        protected DataPrimitif<int> m_LimitDuration = new DataPrimitif<int>();
        protected DataObject<TimeCode> m_TCInTOD = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TCInUSR = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TCOutTOD = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TCOutUSR = new DataObject<TimeCode>();
        protected DataPrimitif<int> m_TCDuration = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_TCNoDrop = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_FillAndKeyType = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_FillAndKeyLouthID = new DataPrimitif<string>();
        protected DataEnum<AssetItemSLSMType, byte> m_NbChannelAV = new DataEnum<AssetItemSLSMType, byte>();
        protected DataPrimitif<byte> m_AspectRatio = new DataPrimitif<byte>();
        protected DataPrimitif<int> m_IpdVideoFormat = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_VideoFormat = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_VideoFrequency = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_VideoCompressionType = new DataPrimitif<byte>();
        protected DataPrimitif<ushort> m_VideoCompressionRate = new DataPrimitif<ushort>();
        protected DataPrimitif<byte> m_AudioType = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_VBI = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_InterestLevel = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_DisplayLsmKey = new DataPrimitif<string>();
        protected DataPrimitif<string> m_SortLsmKey1 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_SortLsmKey2 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_SortLsmKey3 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_SortLsmKey4 = new DataPrimitif<string>();
        protected DataEnum<LsmClipStatus, byte> m_DiffStatus = new DataEnum<LsmClipStatus, byte>();
        protected DataPrimitif<short> m_ProtectedStatus = new DataPrimitif<short>();
        protected DataPrimitif<byte> m_AudioMode = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_XFileStatus = new DataPrimitif<byte>();
        protected DataPrimitif<short> m_CClipVersion = new DataPrimitif<short>();
        protected DataPrimitif<byte> m_TrainValid = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_ProtocolStatus = new DataPrimitif<byte>();
        /// <summary>
        /// The array length of five matches the five keyword selector bits and the hard-coded loops
        /// of five in ToByte and FromByte. The slots are null until the constructor fills them.
        /// </summary>
        protected DataPrimitif<string>[] m_Keywords = new DataPrimitif<string>[5];
        protected DataPrimitif<DateTime> m_LastCreationRequest = new DataPrimitif<DateTime>();
        protected DataPrimitif<byte> m_RetryCounter = new DataPrimitif<byte>();
        protected DataPrimitif<bool> m_IsTrain = new DataPrimitif<bool>();
        protected DataPrimitif<uint> m_BorneInBackUp = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_BorneOutBackUp = new DataPrimitif<uint>();
        protected DataPrimitif<bool> m_EditIn = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_EditOut = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_ClipOverTwoDays = new DataPrimitif<bool>();
        protected DataPrimitif<int> m_NbDaysTOD = new DataPrimitif<int>();
        protected DataPrimitif<int> m_NbDaysUSR = new DataPrimitif<int>();
        protected DataPrimitif<int> m_AssetID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_Category = new DataPrimitif<int>();
        protected DataEnum<MakeClipSource, byte> m_FromChannelExplorer = new DataEnum<MakeClipSource, byte>();
        protected DataPrimitif<string> m_Owner = new DataPrimitif<string>();
        protected DataPrimitif<DateTime> m_PurgeDate = new DataPrimitif<DateTime>();
        protected DataPrimitif<string> m_GroupGuid = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_GroupType = new DataPrimitif<byte>();
        protected DataPrimitif<bool> m_CreatedForTimeLine = new DataPrimitif<bool>();
        /// <summary>
        /// The Profile wrapper is created here as well, but no code in this class assigns its
        /// value.
        /// </summary>
        protected DataObject<Profile> m_Profile = new DataObject<Profile>();
        protected DataPrimitif<int> m_ProfileID = new DataPrimitif<int>();
        protected DataEnum<TC_PRIMARY, byte> m_PrimaryType = new DataEnum<TC_PRIMARY, byte>();
        protected DataEnum<TC_PRIMARY, byte> m_SecondaryType = new DataEnum<TC_PRIMARY, byte>();
        protected DataObject<TimeCode> m_SecondaryTCIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_SecondaryTCOut = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_SecondaryLimitIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_SecondaryLimitOut = new DataObject<TimeCode>();
        protected DataPrimitif<Guid> m_AssetGuid = new DataPrimitif<Guid>();
        protected DataPrimitif<Guid> m_GangGuid = new DataPrimitif<Guid>();
        protected DataPrimitif<Guid> m_FillAndKeyGuid = new DataPrimitif<Guid>();
        protected DataPrimitif<string> m_TapeID = new DataPrimitif<string>();
        protected DataEnum<Mode, byte> m_Mode = new DataEnum<Mode, byte>();
        protected DataPrimitif<string> m_ThirdParty_ID = new DataPrimitif<string>();
        protected DataPrimitif<string> m_FileName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_VarID = new DataPrimitif<string>();
        /// <summary>
        /// The Virtual backing fields are filled only from the Asset row in LoadFromDBEx.
        /// </summary>
        protected DataPrimitif<int> m_VirtualLsmSerialNum = new DataPrimitif<int>();
        protected DataPrimitif<short> m_VirtualLsmID = new DataPrimitif<short>();
        protected DataPrimitif<char> m_VirtualCamera = new DataPrimitif<char>();
        protected DataPrimitif<string> m_VirtualDisplayLsmKey = new DataPrimitif<string>();
        protected DataPrimitif<string> m_VirtualSortLsmKey1 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_VirtualSortLsmKey2 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_VirtualSortLsmKey3 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_VirtualSortLsmKey4 = new DataPrimitif<string>();
        protected DataPrimitif<bool> m_Is3D = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_DualStream = new DataPrimitif<bool>();
        protected DataObject<TimeCode> m_TCSourceUSR = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TCSourceTOD = new DataObject<TimeCode>();
        protected DataEnum<TC_PRIMARY, byte> m_PrimaryTypeTCSource = new DataEnum<TC_PRIMARY, byte>();
        protected DataPrimitif<long> m_OffsetTC = new DataPrimitif<long>();
        protected DataEnum<AssetItemType, byte> m_AssetItemType = new DataEnum<AssetItemType, byte>();
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        protected DataPrimitif<bool> m_IsLight = new DataPrimitif<bool>();


        #endregion Property

        #region FieldSelectorConst
        /// <summary>
        /// Bit positions inside the six-byte field selector that heads every non-XT_TYPE2 stream. A
        /// raised bit means that field's bytes are present. The encoder and decoder must handle
        /// fields in the same order and with the same widths.
        /// </summary>
        public class FIELD_SELECTOR_POS_V1
        {
            #region V1
            /// <summary>
            /// Raised only when some Unicode flag is set. The two Unicode flag bytes then sit right
            /// after the selector.
            /// </summary>
            public const int unicodeFlag = 47;
            public const int numMulticam = 46;
            public const int numClipLsm = 45;
            public const int camera = 44;
            public const int camPref = 43;
            public const int louthId = 42;
            public const int materialId = 41;
            public const int name = 40;
            public const int sourceLouthId = 39;
            public const int sourceName = 38;
            public const int fillAndKeyType = 37;
            public const int fillAndKeyClip = 36;
            /// <summary>
            /// No encoder path raises this bit. Decoders that see it skip four bytes.
            /// </summary>
            public const int session = 35;
            public const int audioType = 34;
            public const int VBI = 33;
            public const int interestLevel = 32;
            /// <summary>
            /// Positions 27 to 30, 24, 23 and 20 are not assigned in this class.
            /// </summary>
            public const int protectStatus = 31;

            /// <summary>
            /// Used only in IPCLIENT style, where the path is self-delimiting rather than fixed
            /// width.
            /// </summary>
            public const int thumbnailPath = 25;
            public const int fillKeyGuid = 26;
            /// <summary>
            /// One bit covers the whole timecode group. The width of the group depends on
            /// CodageStyle.
            /// </summary>
            public const int valuesTc = 22;
                    //keycode = 23
            public const int primaryTc = 21;
            //free =20;
            public const int keyword1 = 19;
            public const int keyword2 = 18;
            public const int keyword3 = 17;
            public const int keyword4 = 16;
            public const int keyword5 = 15;
            public const int aspectRatio = 14;
            public const int videoFormat = 13;
            public const int videoFrequency = 12;
            public const int videoCompType = 11;
            /// <summary>
            /// The inline bit-width notes mark the fields that take two bytes.
            /// </summary>
            public const int videoCompRate = 10; //16bits
            public const int nbChannelAV = 9;
            public const int XFileStatus = 8;
            public const int diffStatus = 7;
            public const int version = 6; //16bits
            public const int AudioMode = 5;
            public const int MSListID = 4;
            public const int MSListPos = 3;
            public const int varID = 2;
            /// <summary>
            /// ipClipID and the fields from thumbnailPath on are written only in IPCLIENT style,
            /// apart from the keywords, which XT also writes.
            /// </summary>
            public const int ipClipID = 1;
            #endregion V1

        }

        /// <summary>
        /// Bit positions in the two Unicode flag bytes. A raised bit tells the decoder to read that
        /// string field as two-byte characters.
        /// </summary>
        public class UNICODE_FLAGS_POS_V1
        {
            #region V1
            /// <summary>
            /// Only the string fields listed here can be flagged; materialId and camera are always
            /// decoded as non-Unicode.
            /// </summary>
            public const int varID = 13;

            public const int sourceName = 12;
            public const int sourceLouthId = 11;
            public const int fillAndKeyClip = 10;
            public const int name = 9;
            public const int louthId = 8;

            /// <summary>
            /// Positions 5 to 7, 14 and 15 are not assigned here.
            /// </summary>
            public const int keyword1 = 4;
            public const int keyword2 = 3;
            public const int keyword3 = 2;
            public const int keyword4 = 1;
            public const int keyword5 = 0;

            #endregion V1
        }

        #endregion FieldSelectorConst

        // c- DataObject
        public Clip()
            : base("Clip", 6, 2)
        {
            // Creating an array of wrappers leaves every slot null, so this fill is needed before
            // ToByte reads m_Keywords[i].WasChanged.
            for (byte i = 0; i < m_Keywords.Length; ++i)
            {
                m_Keywords[i] = new DataPrimitif<string>();
            }
        }

        /// <summary>
        ///     Reinitialisation de l'objet
        /// </summary>
        /// <param name="_ResetFieldSelector"></param>
        public void Reset(bool _ResetFieldSelector)
        {
            // Exceptions from the base reset or from InitValue are logged and swallowed, so Reset
            // never throws.
            try
            {
                base.Reset(_ResetFieldSelector);

                // Runs after base.Reset so that the base reset cannot undo this starting value of
                // 1.
                TrainValid.InitValue(1);
            }
            catch (Exception _Ex)
            {
                // The log type used here comes from the base class.
                CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        /// <summary>
        ///     Sérialisation en byte
        /// </summary>
        /// 21/06/2007
        public override byte[] ToByte()
        {
            // Runs before any riseBit call below, so the bits raised in m_FieldSelector and
            // m_UnicodeFlag come from this encoding pass.
            ResetFieldSelector();

            // Fields are appended in a fixed order that mirrors FromByte. The selector and Unicode
            // header bytes are inserted at the front once every field is known.
            List<byte> _tbByte = new List<byte>();
            try
            {
                // Reused as the out flag of every StringToByteArray call; each field reads it
                // right after its own call.
                bool _Unicode = false;
                // _numMulticam is LsmSerialNum before division, and _longNumMulticam is the 16-bit
                // value actually sent.
                int _numMulticam = 0;
                short _longNumMulticam = 0;
                // Set only in the name block below, where the width depends on CodageStyle and on
                // the characters in the name.
                int _IPClipName_LngMax = 0;

                // AddLog writes only when LOGINFOS is true; the "pos" values logged below are byte
                // offsets before the header bytes are inserted.
                AddLog("Start ToByte");

                #region varID
                // Each block below follows the same pattern: encode only when the wrapper reports
                // a change, append the bytes, then raise the selector bit.
                if (VarID.WasChanged == true)
                {
                    AddLog(String.Format("Encode:varID pos{0}", _tbByte.Count));
                    // The buffer is sized at two bytes per character of the trimmed value, enough
                    // for the Unicode case. A null VarID throws here and makes ToByte return an
                    // empty array.
                    int length = VarID.Value.Trim().Length * 2;
                    // StringToByteArray reports through _Unicode whether the two-byte form was
                    // needed.
                    byte[] tbByte = CConvert.Converter.StringToByteArray(VarID.Value.Trim(), length, out _Unicode);
                    // The single length byte holds the number of bytes that follow. Convert.ToByte
                    // throws above 255, which limits a Unicode VarID to 127 characters.
                    if (_Unicode == true)
                    {
                        // In the Unicode case the buffer is sent in full; for "AB" the length byte
                        // would be 4.
                        _tbByte.Add(Convert.ToByte(length));
                        _tbByte.AddRange(tbByte);
                    }
                    else
                    {
                        // Non-Unicode text takes one byte per character, so only the first half of
                        // the buffer is sent: "AB" becomes a length of 2 followed by two bytes.
                        length /= 2;
                        _tbByte.Add(Convert.ToByte(length));
                        for (int i = 0; i < length; ++i)
                        {
                            _tbByte.Add(tbByte[i]);
                        }
                    }

                    // The Unicode flag bit is raised only for two-byte text; the decoder relies on
                    // it to choose the character width.
                    if (_Unicode == true)
                        CManageBitmap.ManageBitmap.riseBit(UNICODE_FLAGS_POS_V1.varID, m_UnicodeFlag);
                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.varID, m_FieldSelector);
                }
                #endregion varID

                #region numMulticam
                // This block does not check IsNull; a changed but null serial would make Value
                // fail inside the try.
                if (LsmSerialNum.WasChanged == true)
                {
                    AddLog(String.Format("Encode:numMulticam pos{0}", _tbByte.Count));
                    _numMulticam = LsmSerialNum.Value;
                    // Integer division drops the last digit, and Convert.ToInt16 throws once the
                    // quotient goes past 32767.
                    _longNumMulticam = Convert.ToInt16(_numMulticam / 10);
                    // Two bytes; FromByte multiplies by ten when restoring.
                    _tbByte.AddRange(CConvert.Converter.Int16ToByteArray(_longNumMulticam));

                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.numMulticam, m_FieldSelector);
                }
                #endregion numMulticam

                #region numClipLsm

                // Unlike the serial number, LsmID and Camera are skipped when null even if marked
                // changed, so their selector bits stay clear.
                if (LsmID.WasChanged == true && LsmID.IsNull == false)
                {
                    AddLog(String.Format("Encode:numClipLsm pos{0}", _tbByte.Count));
                    // LsmID is already a short, so it goes on the wire as it is.
                    _tbByte.AddRange(CConvert.Converter.Int16ToByteArray(LsmID.Value));

                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.numClipLsm, m_FieldSelector);
                }
                #endregion numClipLsm

                #region camera
                if (Camera.WasChanged == true && Camera.IsNull == false)
                {
                    AddLog(String.Format("Encode:camera pos{0}", _tbByte.Count));
                    // A width of 1 writes exactly one byte for the camera character; its Unicode
                    // out value is ignored, since camera has no flag bit.
                    _tbByte.AddRange(CConvert.Converter.StringToByteArray(Camera.Value.ToString(), 1, out _Unicode));

                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.camera, m_FieldSelector);
                }
                #endregion CAmera

                #region camPref
                if (CameraPref.WasChanged == true)
                {
                    AddLog(String.Format("Encode:camPref pos{0}", _tbByte.Count));
                    // A raw byte with no conversion.
                    _tbByte.Add(CameraPref.Value);

                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.camPref, m_FieldSelector);
                }
                #endregion camPref

                #region louthId
                if (ClipLouthID.WasChanged == true)
                {
                    AddLog(String.Format("Encode:louthId pos{0}", _tbByte.Count));
                    // Fixed width from ClipLouthIdSize, which the decoders must step over.
                    _tbByte.AddRange(CConvert.Converter.StringToByteArray(ClipLouthID.Value, CIPRemoteConstants.ClipLouthIdSize, out _Unicode));

                    if (_Unicode == true)
                        CManageBitmap.ManageBitmap.riseBit(UNICODE_FLAGS_POS_V1.louthId, m_UnicodeFlag);
                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.louthId, m_FieldSelector);
                }
                #endregion louthId

                #region materialId
                if (ClipMaterialID.WasChanged == true)
                {
                    AddLog(String.Format("Encode:materialId pos{0}", _tbByte.Count));
                    // Material ID has no Unicode flag, so _Unicode is not checked here.
                    _tbByte.AddRange(CConvert.Converter.StringToByteArray(ClipMaterialID.Value, CIPRemoteConstants.ClipMaterialIdSize, out _Unicode));

                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.materialId, m_FieldSelector);
                }
                #endregion materialId

                #region name
                if (IPClipName.WasChanged == true)
                {
                    AddLog(String.Format("Encode:name pos{0}", _tbByte.Count));
                    // The default width applies to every style except IPCLIENT.
                    _IPClipName_LngMax = CIPRemoteConstants.ClipNameSize;

                    // IPCLIENT allows the longer name, and doubles the width for names holding a
                    // Unicode character so that each character fits in two bytes.
                    if (CodageStyle == CodageStyle.IPCLIENT)
                    {
                        // The decoder doubles its width from the Unicode flag bit instead, so this
                        // check and StringToByteArray's _Unicode result must agree for the stream
                        // to stay aligned.
                        if (RenlaNix.CUtilities.CUtil.StringContainsUnicodeChar(IPClipName.Value))
                        {
                            _IPClipName_LngMax = CIPRemoteConstants.ClipNameLongSize * 2;
                        }
                        else
                        {
                            _IPClipName_LngMax = CIPRemoteConstants.ClipNameLongSize;
                        }
                    }

                    // The name is padded or cut to _IPClipName_LngMax bytes by StringToByteArray.
                    _tbByte.AddRange(CConvert.Converter.StringToByteArray(IPClipName.Value, _IPClipName_LngMax, out _Unicode));

                    if (_Unicode == true)
                        CManageBitmap.ManageBitmap.riseBit(UNICODE_FLAGS_POS_V1.name, m_UnicodeFlag);
                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.name, m_FieldSelector);
                }
                #endregion name

                #region sourceLouthId
                if (SourceLouthID.WasChanged == true)
                {
                    AddLog(string.Format("Encode:sourceLouthId pos{0}", _tbByte.Count));
                    // Encoded at the louth ID width, like the other louth identifiers.
                    _tbByte.AddRange(CConvert.Converter.StringToByteArray(SourceLouthID.Value, CIPRemoteConstants.ClipLouthIdSize, out _Unicode));

                    if (_Unicode == true)
                        CManageBitmap.ManageBitmap.riseBit(UNICODE_FLAGS_POS_V1.sourceLouthId, m_UnicodeFlag);
                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.sourceLouthId, m_FieldSelector);
                }
                #endregion sourceLouthId

                #region sourceName
                if (SourceName.WasChanged == true)
                {
                    AddLog(string.Format("Encode:sourceName pos{0}", _tbByte.Count));
                    // Source name uses the short name width ClipNameSize in every style; only
                    // IPClipName gets the long width.
                    _tbByte.AddRange(CConvert.Converter.StringToByteArray(SourceName.Value, CIPRemoteConstants.ClipNameSize, out _Unicode));

                    if (_Unicode == true)
                        CManageBitmap.ManageBitmap.riseBit(UNICODE_FLAGS_POS_V1.sourceName, m_UnicodeFlag);
                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.sourceName, m_FieldSelector);
                }
                #endregion sourceName

                #region fillAndKeyType
                if (FillAndKeyType.WasChanged == true)
                {
                    AddLog(String.Format("Encode:fillAndKeyType pos{0}", _tbByte.Count));
                    _tbByte.Add(FillAndKeyType.Value);

                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.fillAndKeyType, m_FieldSelector);
                }
                #endregion fillAndKeyType

                #region fillAndKeyClip
                // The fill-and-key clip is its louth ID string; its GUID is sent separately in the
                // IPCLIENT block.
                if (FillAndKeyLouthID.WasChanged == true)
                {
                    AddLog(String.Format("Encode:fillAndKeyClip pos{0}", _tbByte.Count));

                    // Same fixed width as ClipLouthID, with its own Unicode flag bit.
                    _tbByte.AddRange(CConvert.Converter.StringToByteArray(FillAndKeyLouthID.Value, CIPRemoteConstants.ClipLouthIdSize, out _Unicode));

                    if (_Unicode == true)
                        CManageBitmap.ManageBitmap.riseBit(UNICODE_FLAGS_POS_V1.fillAndKeyClip, m_UnicodeFlag);
                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.fillAndKeyClip, m_FieldSelector);
                }
                #endregion fillAndKeyClip

                #region audioType
                // The next three single-byte fields are read through their backing fields rather
                // than their properties; the bytes are the same.
                if (m_AudioType.WasChanged == true)
                {
                    AddLog(String.Format("Encode:audioType pos{0}", _tbByte.Count));
                    _tbByte.Add(m_AudioType.Value);

                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.audioType, m_FieldSelector);
                }
                #endregion audioType

                #region VBI
                if (m_VBI.WasChanged == true)
                {
                    AddLog(String.Format("Encode:VBI pos{0}", _tbByte.Count));
                    _tbByte.Add(m_VBI.Value);

                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.VBI, m_FieldSelector);
                }
                #endregion VBI

                #region interestLevel
                if (m_InterestLevel.WasChanged == true)
                {
                    AddLog(String.Format("Encode:interestLevel pos{0}", _tbByte.Count));
                    _tbByte.Add(m_InterestLevel.Value);

                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.interestLevel, m_FieldSelector);
                }
                #endregion interestLevel

                #region protectStatus
                if (m_ProtectedStatus.WasChanged == true)
                {
                    AddLog(String.Format("Encode:protectStatus pos{0}", _tbByte.Count));
                    // A 16-bit signed value.
                    _tbByte.AddRange(CConvert.Converter.Int16ToByteArray(m_ProtectedStatus.Value));

                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.protectStatus, m_FieldSelector);
                }
                #endregion protectStatus

                #region tcValues
                // A change to any one of the four TOD timecodes re-sends all four, because the
                // decoder reads them as one fixed group.
                if (m_LimitInTOD.WasChanged == true ||
                    m_TCInTOD.WasChanged == true ||
                    m_TCOutTOD.WasChanged == true ||
                    m_LimitOutTOD.WasChanged == true)
                {
                    AddLog(String.Format("Encode:valuesTc pos{0}", _tbByte.Count));
                    // TimeCode.ToByte fixes the width of each entry; a null wrapper Value here
                    // throws and empties the result.
                    _tbByte.AddRange(m_LimitInTOD.Value.ToByte());
                    _tbByte.AddRange(m_TCInTOD.Value.ToByte());
                    _tbByte.AddRange(m_TCOutTOD.Value.ToByte());
                    _tbByte.AddRange(m_LimitOutTOD.Value.ToByte());
                    // Marker byte: 0 follows a TOD group. The IPCLIENT decoder reads it back as
                    // PrimaryType.ValueByte and uses it to decide where the four values go.
                    _tbByte.Add(0);
                    // Only IPCLIENT adds the source timecode pair and a second marker, which the
                    // decoder stores in PrimaryTypeTCSource.
                    if (CodageStyle == CodageStyle.IPCLIENT)
                    {
                        // Both source timecodes are always sent together, whichever group changed.
                        _tbByte.AddRange(m_TCSourceTOD.Value.ToByte());
                        _tbByte.AddRange(m_TCSourceUSR.Value.ToByte());
                        _tbByte.Add(0);
                    }

                    // Both branches raise the same bit, so the decoder can tell which group was
                    // sent only from the marker byte.
                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.valuesTc, m_FieldSelector);
                }
                else if (m_LimitInUSR.WasChanged == true ||
                        m_TCInUSR.WasChanged == true ||
                        m_TCOutUSR.WasChanged == true ||
                        m_LimitOutUSR.WasChanged == true)
                {
                    // Reached only when no TOD timecode changed. If both groups changed in one
                    // call, only the TOD group is sent and the USR changes wait for a later call.
                    AddLog(String.Format("Encode:valuesTc pos{0}", _tbByte.Count));
                    _tbByte.AddRange(m_LimitInUSR.Value.ToByte());
                    _tbByte.AddRange(m_TCInUSR.Value.ToByte());
                    _tbByte.AddRange(m_TCOutUSR.Value.ToByte());
                    _tbByte.AddRange(m_LimitOutUSR.Value.ToByte());
                    // Marker byte 1 follows a USR group.
                    _tbByte.Add(1);
                    // As in the TOD branch, the TCSource pair follows, with the same marker
                    // repeated.
                    if (CodageStyle == CodageStyle.IPCLIENT)
                    {
                        _tbByte.AddRange(m_TCSourceTOD.Value.ToByte());
                        _tbByte.AddRange(m_TCSourceUSR.Value.ToByte());
                        _tbByte.Add(1);
                    }

                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.valuesTc, m_FieldSelector);
                }

                // A change to either primary type sends both bytes, since the decoder always reads
                // them as a pair.
                if (PrimaryType.WasChanged == true || PrimaryTypeTCSource.WasChanged == true)
                {
                    // Other styles never send this pair through ToByte, although their decoders
                    // read two bytes at this point.
                    if (CodageStyle == CodageStyle.IPCLIENT)
                    {
                        AddLog(String.Format("Encode:primaryTc pos{0}", _tbByte.Count));
                        // Enum values are written as single bytes by cast.
                        _tbByte.Add((byte)PrimaryType.Value);
                        _tbByte.Add((byte)PrimaryTypeTCSource.Value);

                        CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.primaryTc, m_FieldSelector);
                    }
                }


                // The XT layout places the keywords here, between primaryTc and aspectRatio, while
                // IPCLIENT sends them later in its own block; FromByte follows the same split.
                if (CodageStyle == CodageStyle.XT)
                {
                    // The bound of 5 matches m_Keywords.Length and the five keyword bit positions.
                    for (int i = 0; i < 5; ++i)
                    {
                        if (m_Keywords[i].WasChanged)
                        {
                            AddLog(String.Format("Encode:keyword pos{0}", _tbByte.Count));
                            // XT keywords are fixed at 12 bytes each.
                            _tbByte.AddRange(CConvert.Converter.StringToByteArray(m_Keywords[i].Value, 12, out _Unicode));

                            // Keyword index i maps to Unicode bits keyword1 to keyword5, which run
                            // downward from position 4 to 0.
                            if (_Unicode == true)
                            {
                                switch (i)
                                {
                                    case 0:
                                        CManageBitmap.ManageBitmap.riseBit(UNICODE_FLAGS_POS_V1.keyword1, m_UnicodeFlag);
                                        break;
                                    case 1:
                                        CManageBitmap.ManageBitmap.riseBit(UNICODE_FLAGS_POS_V1.keyword2, m_UnicodeFlag);
                                        break;
                                    case 2:
                                        CManageBitmap.ManageBitmap.riseBit(UNICODE_FLAGS_POS_V1.keyword3, m_UnicodeFlag);
                                        break;
                                    case 3:
                                        CManageBitmap.ManageBitmap.riseBit(UNICODE_FLAGS_POS_V1.keyword4, m_UnicodeFlag);
                                        break;
                                    case 4:
                                        CManageBitmap.ManageBitmap.riseBit(UNICODE_FLAGS_POS_V1.keyword5, m_UnicodeFlag);
                                        break;
                                }
                            }

                            // Selector bits keyword1 to keyword5 run from position 19 down to 15.
                            switch (i)
                            {
                                case 0:
                                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.keyword1, m_FieldSelector);
                                    break;
                                case 1:
                                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.keyword2, m_FieldSelector);
                                    break;
                                case 2:
                                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.keyword3, m_FieldSelector);
                                    break;
                                case 3:
                                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.keyword4, m_FieldSelector);
                                    break;
                                case 4:
                                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.keyword5, m_FieldSelector);
                                    break;
                            }
                        }
                    }
                }

                #endregion tcValues

 
                #region aspectRatio
                // Single-byte video fields follow in the order aspectRatio, videoFormat,
                // videoFrequency and videoCompType, the same order the decoder reads.
                if (m_AspectRatio.WasChanged == true)
                {
                    AddLog(String.Format("Encode:aspectRatio pos{0}", _tbByte.Count));
                    _tbByte.Add(m_AspectRatio.Value);

                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.aspectRatio, m_FieldSelector);
                }
                #endregion aspectRatio

                #region videoFormat
                if (m_VideoFormat.WasChanged == true)
                {
                    AddLog(String.Format("Encode:videoFormat pos{0}", _tbByte.Count));
                    _tbByte.Add(m_VideoFormat.Value);

                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.videoFormat, m_FieldSelector);
                }
                #endregion videoFormat

                #region videoFrequency
                if (m_VideoFrequency.WasChanged == true)
                {
                    AddLog(String.Format("Encode:videoFrequency pos{0}", _tbByte.Count));
                    _tbByte.Add(m_VideoFrequency.Value);

                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.videoFrequency, m_FieldSelector);
                }
                #endregion videoFrequency

                #region videoCompType
                if (m_VideoCompressionType.WasChanged == true)
                {
                    AddLog(String.Format("Encode:videoCompType pos{0}", _tbByte.Count));
                    _tbByte.Add(m_VideoCompressionType.Value);

                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.videoCompType, m_FieldSelector);
                }
                #endregion videoCompType

                #region videoCompRate
                // Two bytes, unsigned.
                if (m_VideoCompressionRate.WasChanged == true)
                {
                    AddLog(String.Format("Encode:videoCompRate pos{0}", _tbByte.Count));
                    // UInt16ToByteArray is the unsigned counterpart to the Int16 conversions used
                    // for the other 16-bit fields.
                    _tbByte.AddRange(CConvert.Converter.UInt16ToByteArray(m_VideoCompressionRate.Value));

                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.videoCompRate, m_FieldSelector);
                }
                #endregion videoCompRate

                #region nbChannelAV
                // The enum is narrowed to its byte value; FromByte restores it through ValueByte.
                if (m_NbChannelAV.WasChanged == true)
                {
                    AddLog(String.Format("Encode:nbChannelAV pos{0}", _tbByte.Count));
                    // The cast assumes the enum's values fit in a byte.
                    _tbByte.Add((byte)m_NbChannelAV.Value);

                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.nbChannelAV, m_FieldSelector);
                }
                #endregion nbChannelAV

                #region XFileStatus
                if (m_XFileStatus.WasChanged == true)
                {
                    AddLog(String.Format("Encode:XFileStatus pos{0}", _tbByte.Count));
                    _tbByte.Add(m_XFileStatus.Value);

                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.XFileStatus, m_FieldSelector);
                }
                #endregion XFileStatus

                #region diffStatus
                // ToByte sends the status enum's byte as it is; FromByte reads this byte as a bit
                // field that also carries Is3D, DualStream, CreatedForTimeLine and TrainValid.
                if (m_DiffStatus.WasChanged == true)
                {
                    AddLog(String.Format("Encode:diffStatus pos{0}", _tbByte.Count));
                    // Only the enum byte is written; the other flags the decoders pull from this
                    // byte are not packed in here.
                    _tbByte.Add((byte)m_DiffStatus.Value);

                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.diffStatus, m_FieldSelector);
                }
                #endregion diffStatus

                #region version
                // Version is a signed 16-bit value.
                if (m_CClipVersion.WasChanged == true)
                {
                    AddLog(String.Format("Encode:version pos{0}", _tbByte.Count));
                    _tbByte.AddRange(CConvert.Converter.Int16ToByteArray(m_CClipVersion.Value));

                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.version, m_FieldSelector);
                }
                #endregion version

                // Everything in this block exists only in the IPCLIENT layout; the decoder has a
                // matching IPCLIENT block in the same position.
                if (m_CodageStyle == CodageStyle.IPCLIENT)
                {

                    #region thumbnailPath
                    // Variable width, so the decoder must use the position returned by its string
                    // reader.
                    if (m_ThumbnailTCRefPath.WasChanged == true)
                    {
                        AddLog(String.Format("Encode:thumbnailPath pos{0}", _tbByte.Count));
                        // The overload without a width sets the length of the encoded path, which
                        // the decoder's reader then has to find again.
                        _tbByte.AddRange(CConvert.Converter.StringToByteArray(m_ThumbnailTCRefPath.Value));

                        CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.thumbnailPath, m_FieldSelector);
                    }
                    #endregion thumbnailPath

                    #region MSListID
                    // One selector bit covers both the gang GUID and the list ID.
                    if (m_MSListID.WasChanged == true)
                    {
                        AddLog(String.Format("Encode:keyword MSListID{0}", _tbByte.Count));
                        // Guid.ToByteArray always gives 16 bytes, which the decoder reads in
                        // stream order.
                        _tbByte.AddRange(m_GangGuid.Value.ToByteArray());
                        // Four bytes follow the GUID.
                        _tbByte.AddRange(CConvert.Converter.Int32ToByteArray(m_MSListID.Value));

                        CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.MSListID, m_FieldSelector);
                    }
                    #endregion MSListID

                    #region MSListPos
                    // One byte for the position.
                    if (m_MSListPos.WasChanged == true)
                    {
                        AddLog(String.Format("Encode:MSListPos pos{0}", _tbByte.Count));
                        _tbByte.Add(m_MSListPos.Value);

                        CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.MSListPos, m_FieldSelector);
                    }
                    #endregion MSListPos

                    #region KeyCode
                    // IPCLIENT keywords use the same bits as XT but are 64 bytes wide.
                    for (int i = 0; i < 5; ++i)
                    {
                        if (m_Keywords[i].WasChanged)
                        {
                            AddLog(String.Format("Encode:keyword pos{0}", _tbByte.Count));
                            // Fixed at 64 bytes; the decoder copies exactly 64.
                            _tbByte.AddRange(CConvert.Converter.StringToByteArray(m_Keywords[i].Value, 64, out _Unicode));

                            if (_Unicode == true)
                            {
                                switch (i)
                                {
                                    case 0:
                                        CManageBitmap.ManageBitmap.riseBit(UNICODE_FLAGS_POS_V1.keyword1, m_UnicodeFlag);
                                        break;
                                    case 1:
                                        CManageBitmap.ManageBitmap.riseBit(UNICODE_FLAGS_POS_V1.keyword2, m_UnicodeFlag);
                                        break;
                                    case 2:
                                        CManageBitmap.ManageBitmap.riseBit(UNICODE_FLAGS_POS_V1.keyword3, m_UnicodeFlag);
                                        break;
                                    case 3:
                                        CManageBitmap.ManageBitmap.riseBit(UNICODE_FLAGS_POS_V1.keyword4, m_UnicodeFlag);
                                        break;
                                    case 4:
                                        CManageBitmap.ManageBitmap.riseBit(UNICODE_FLAGS_POS_V1.keyword5, m_UnicodeFlag);
                                        break;
                                }
                            }

                            switch (i)
                            {
                                case 0:
                                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.keyword1, m_FieldSelector);
                                    break;
                                case 1:
                                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.keyword2, m_FieldSelector);
                                    break;
                                case 2:
                                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.keyword3, m_FieldSelector);
                                    break;
                                case 3:
                                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.keyword4, m_FieldSelector);
                                    break;
                                case 4:
                                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.keyword5, m_FieldSelector);
                                    break;
                            }
                        }
                    }
                    #endregion KeyCode

                    #region ipClipID
                    // Four bytes, signed.
                    if (m_IPClipID.WasChanged == true)
                    {
                        AddLog(String.Format("Encode:ipClipID pos{0}", _tbByte.Count));
                        _tbByte.AddRange(CConvert.Converter.Int32ToByteArray(m_IPClipID.Value));

                        CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.ipClipID, m_FieldSelector);
                    }
                    #endregion ipClipID

                    #region fillAndKeyClip
                    // Sent under fillKeyGuid, separately from the fill-and-key louth ID string.
                    if (m_FillAndKeyGuid.WasChanged == true)
                    {
                        AddLog(String.Format("Encode:fillKeyGuid pos{0}", _tbByte.Count));
                        _tbByte.AddRange(m_FillAndKeyGuid.Value.ToByteArray());

                        CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.fillKeyGuid, m_FieldSelector);
                    }
                    #endregion fillAndKeyClip

                    #region Metadata
                    // From here to the end of the block, the fields have no selector bit and are
                    // always written, which adds 35 bytes to every IPCLIENT result: 1 + 1 + 16 +
                    // 16 + 1.
                    AddLog(String.Format("Encode:metada pos{0}", _tbByte.Count));
                    // Because of these unconditional bytes, an IPCLIENT ToByte never returns an
                    // empty array unless an exception occurred.
                    if (m_MetadataWasChanged)
                    {
                        _tbByte.Add(1);
                    }
                    else
                    {
                        _tbByte.Add(0);
                    }
                    #endregion Metadata

                    #region AssetItemType
                    // Sent regardless of its change flag.
                    AddLog(String.Format("Encode:AssetItemType pos{0}", _tbByte.Count));
                    _tbByte.Add((byte)AssetItemType.Value);
                    #endregion AssetItemType

                    #region Guid
                    // AssetGuid, then the item's own Guid, each as 16 bytes.
                    AddLog(String.Format("Encode:AssetGuid pos{0}", _tbByte.Count));
                    _tbByte.AddRange(AssetGuid.Value.ToByteArray());
                    #endregion Guid

                    #region Guid
                    // The item GUID follows the asset GUID; FromByte reads them in the same order.
                    AddLog(String.Format("Encode:Guid pos{0}", _tbByte.Count));
                    _tbByte.AddRange(m_Guid.Value.ToByteArray());
                    #endregion Guid

                    #region IsLight
                    // One byte, 1 when Value is true.
                    AddLog(String.Format("Encode:IsLight pos{0}", _tbByte.Count));
                    if (m_IsLight.Value) _tbByte.Add(1);
                    else _tbByte.Add(0);
                    #endregion IsLight
                }

                #region audioMode
                // AudioMode comes after the IPCLIENT block in every field-selector layout, so the
                // decoder reads it last.
                if (m_AudioMode.WasChanged == true)
                {
                    // The log label here names "keyword" although the byte written is AudioMode.
                    AddLog(String.Format("Encode:keyword pos{0}", _tbByte.Count));
                    _tbByte.Add(m_AudioMode.Value);

                    CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.AudioMode, m_FieldSelector);
                }
                #endregion audioMode

                // Tracks whether any Unicode flag byte is non-zero; only then is the flag block
                // sent.
                bool _HaveUnicode = false;

                // With no field bytes there is no header either: an empty array means nothing
                // changed.
                if (_tbByte.Count > 0)
                {
                    // One non-zero byte is enough to decide, so the loop stops at the first one.
                    foreach (byte _Value in m_UnicodeFlag)
                    {
                        if (_Value != 0)
                        {
                            _HaveUnicode = true;

                            break;
                        }
                    }

                    // The flag bytes are inserted before the selector bit is raised and before the
                    // selector itself is inserted, so the selector copied below already carries
                    // the unicodeFlag bit.
                    if (_HaveUnicode == true)
                    {
                        // Inserting at index i keeps the flag bytes in order at the front of the
                        // list.
                        for (int i = 0; i < m_UnicodeFlag.Length; ++i)
                        {
                            // At this point the layout is the flags followed by the field bytes.
                            _tbByte.Insert(i, m_UnicodeFlag[i]);
                        }

                        // This has to happen before the selector loop below copies
                        // m_FieldSelector; raised later, the bit would not reach the stream.
                        CManageBitmap.ManageBitmap.riseBit(FIELD_SELECTOR_POS_V1.unicodeFlag, m_FieldSelector);
                    }

                    // Inserted last, so the selector ends up first. With Unicode flags and 3 field
                    // bytes the result is 6 + 2 + 3 = 11 bytes, in the order selector, flags,
                    // fields.
                    for (int i = 0; i < m_FieldSelector.Length; ++i)
                    {
                        // FromByte copies six selector bytes, so the selector array must be six
                        // bytes long for the layouts to agree.
                        _tbByte.Insert(i, m_FieldSelector[i]);
                    }
                }

                AddLog("Stop ToByte");
            }
            catch (Exception _Ex)
            {
                // Any failure while encoding is logged and the partial bytes are discarded.
                CLog.Log.AddException(m_LogType, _Ex);

                // After a failure the empty array looks the same as a call with nothing changed.
                _tbByte.Clear();
            }

            // The list becomes the returned array.
            return _tbByte.ToArray();
        }

        /// <summary>
        ///     Desérialisation en byte
        /// </summary>
        /// 21/06/2007
        /// <param name="_ByteData" >[I] Données en byte</param>
        /// <returns>Position de fin de la sérialisation</returns>
        public override int FromByte(params byte[] _ByteData)
        {
            // Decodes from the start of the array and returns the position after the clip's bytes.
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Deserialize to byte
        /// </summary>
        /// <param name="_StartCounterSource">Start position in the data</param>
        /// <param name="_ByteData">Data</param>
        /// <returns>End position of the deserialization</returns>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // _DataPos moves forward through the array as each field is read. Its final value is
            // returned, so a caller can decode the next object from that position.
            int _DataPos = _StartCounterSource;

            // Indexing past the end of _ByteData throws inside this try, and the catch then
            // reports the whole array as consumed.
            try
            {
                AddLog("Start FromByte");

                // Every style except XT_TYPE2 starts with a field selector and reads only the
                // flagged fields. XT_TYPE2, in the else branch, has a fixed layout with every
                // field present.
                if (CodageStyle != CodageStyle.XT_TYPE2)
                {
                    #region FieldSelector
                    // Six selector bytes, matching the six ToByte inserts.
                    Array.Copy(_ByteData, _DataPos, m_FieldSelector, 0, 6);
                    _DataPos += 6;
                    #endregion FieldSelector

                    #region unicodeFlag
                    // The two Unicode flag bytes are present only when the selector says so.
                    // Otherwise m_UnicodeFlag is not written by this method and keeps its earlier
                    // contents.
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.unicodeFlag, m_FieldSelector) == true)
                    {
                        // Two bytes, matching the length of the flag array that ToByte inserts.
                        Array.Copy(_ByteData, _DataPos, m_UnicodeFlag, 0, 2);

                        _DataPos += 2;

                        AddLog("Decode:unicodeFlag");
                    }
                    #endregion unicodeFlag

                    #region varID
                    // The decode blocks below run in the same order as ToByte's encode blocks;
                    // reading them out of order would shift every later field.
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.varID, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:varID pos:{0}", _DataPos));

                        // The length byte is a byte count, not a character count.
                        int _varID_Size = Convert.ToInt32(_ByteData[_DataPos]);
                        _DataPos++;

                        // A length of 0 gives an empty buffer, and nothing is consumed beyond the
                        // length byte.
                        byte[] _varID = new byte[_varID_Size];

                        Array.Copy(_ByteData, _DataPos, _varID, 0, _varID_Size);
                        // The Unicode bit decides whether the bytes are read as one- or two-byte
                        // characters.
                        VarID.ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.varID, m_UnicodeFlag), _varID);

                        _DataPos += _varID_Size;

                        // Trimming matches the Trim done before encoding.
                        if (VarID.Value != null) VarID.Value = VarID.Value.Trim();
                    }

                    #endregion varID

                    #region numMulticam
                    // The value was sent divided by ten.
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.numMulticam, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:numMulticam pos:{0}", _DataPos));

                        // Two bytes in, then the position moves past them.
                        short _numMulticamValue = CConvert.Converter.ByteArrayToInt16(new byte[] {
                            _ByteData[_DataPos],
                            _ByteData[_DataPos + 1]
                        });

                        _DataPos += 2;

                        // Restores the scale: 123 on the wire gives 1230.
                        LsmSerialNum.ForceValue = _numMulticamValue * 10;
                    }
                    #endregion numMulticam

                    #region numClipLsm
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.numClipLsm, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:numClipLsm pos:{0}", _DataPos));

                        // Two bytes, read as a signed short.
                        LsmID.ForceValue = CConvert.Converter.ByteArrayToInt16(new byte[] {
                            _ByteData[_DataPos],
                            _ByteData[_DataPos + 1]
                        });

                        _DataPos += 2;
                    }
                    #endregion numClipLsm

                    #region camera
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.camera, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:camera pos:{0}", _DataPos));

                        // The single camera byte is read as non-Unicode text, and its first
                        // character is taken.
                        Camera.ForceValue = CConvert.Converter.ByteArrayToString(false, new byte[] { _ByteData[_DataPos] })[0];

                        _DataPos += 1;
                    }
                    #endregion camera

                    #region camPref
                    // CameraPref is a raw byte.
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.camPref, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:camPref pos:{0}", _DataPos));

                        CameraPref.ForceValue = _ByteData[_DataPos];

                        _DataPos += 1;
                    }
                    #endregion camPref

                    #region louthID
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.louthId, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:louthId pos:{0}", _DataPos));

                        // Exactly eight bytes are copied here, while the position moves by
                        // ClipLouthIdSize.
                        ClipLouthID.ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.louthId, m_UnicodeFlag),
                            new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3], _ByteData[_DataPos + 4], _ByteData[_DataPos + 5], _ByteData[_DataPos + 6], _ByteData[_DataPos + 7] });

                        // This advance must equal the eight bytes copied above.
                        _DataPos += CIPRemoteConstants.ClipLouthIdSize;
                    }
                    #endregion louthID

                    #region materialID
                    // The material ID is never flagged as Unicode.
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.materialId, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:materialId pos:{0}", _DataPos));
                        // The eight raw bytes are kept so that the creation date can also be taken
                        // from them.
                        byte[] _MatId = new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3], _ByteData[_DataPos + 4], _ByteData[_DataPos + 5], _ByteData[_DataPos + 6], _ByteData[_DataPos + 7] };
                        _DataPos += CIPRemoteConstants.ClipMaterialIdSize;
                        ClipMaterialID.ForceValue = CConvert.Converter.ByteArrayToString(false, _MatId);

                        // MaterialCreationDate is derived from the material ID bytes rather than
                        // sent separately.
                        DateTime _CreationDate = MXFWrapper.ExtractCreationDateFromMaterialId(_MatId);
                        MaterialCreationDate.ForceValue = _CreationDate;
                    }
                    #endregion materialID

                    #region name
                    // The name width depends on the style, mirroring ToByte.
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.name, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:name pos:{0}", _DataPos));

                        // IPCLIENT uses the long width, doubled when the name's Unicode bit is
                        // set.
                        if (CodageStyle == CodageStyle.IPCLIENT)
                        {
                            // ClipNameLongSize, the same constant ToByte uses for IPCLIENT.
                            int _NameLenMax = CIPRemoteConstants.ClipNameLongSize;

                            // A Unicode name takes two bytes per character, so twice the width is
                            // read.
                            if (CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.name, m_UnicodeFlag))
                                _NameLenMax *= 2;

                            // The overload taking an offset and a width reads the name directly
                            // from the array.
                            IPClipName.ForceValue = CConvert.Converter.ByteArrayToString(_ByteData, _DataPos, _NameLenMax, CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.name, m_UnicodeFlag));

                            _DataPos += _NameLenMax;
                        }
                        else
                        {
                            // Other styles read a fixed 24 bytes; ToByte encodes with
                            // ClipNameSize, so the two must match.
                            IPClipName.ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.name, m_UnicodeFlag),
                                new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3], _ByteData[_DataPos + 4], _ByteData[_DataPos + 5], _ByteData[_DataPos + 6], _ByteData[_DataPos + 7], _ByteData[_DataPos + 8], _ByteData[_DataPos + 9], _ByteData[_DataPos + 10], _ByteData[_DataPos + 11], _ByteData[_DataPos + 12], _ByteData[_DataPos + 13], _ByteData[_DataPos + 14], _ByteData[_DataPos + 15], _ByteData[_DataPos + 16], _ByteData[_DataPos + 17], _ByteData[_DataPos + 18], _ByteData[_DataPos + 19], _ByteData[_DataPos + 20], _ByteData[_DataPos + 21], _ByteData[_DataPos + 22], _ByteData[_DataPos + 23] });

                            // The advance is the literal 24 here and in XT_TYPE2.
                            _DataPos += 24;
                        }

                        // Trailing pad characters are removed. TrimEnd does not remove NUL
                        // characters, only whitespace.
                        IPClipName.Value = IPClipName.Value.TrimEnd();
                    }
                    #endregion name

                    #region sourceLouthId
                    // Source louth ID: eight bytes, with its own Unicode bit.
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.sourceLouthId, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:sourceLouthId pos:{0}", _DataPos));

                        SourceLouthID.ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.sourceLouthId, m_UnicodeFlag),
                            new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3], _ByteData[_DataPos + 4], _ByteData[_DataPos + 5], _ByteData[_DataPos + 6], _ByteData[_DataPos + 7] });

                        _DataPos += CIPRemoteConstants.ClipLouthIdSize;
                    }
                    #endregion sourceLouthId

                    #region sourceName
                    // Source name: 24 bytes copied, then the position moves by ClipNameSize.
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.sourceName, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:sourceName pos:{0}", _DataPos));

                        SourceName.ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.sourceName, m_UnicodeFlag),
                            new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3], _ByteData[_DataPos + 4], _ByteData[_DataPos + 5], _ByteData[_DataPos + 6], _ByteData[_DataPos + 7], _ByteData[_DataPos + 8], _ByteData[_DataPos + 9], _ByteData[_DataPos + 10], _ByteData[_DataPos + 11], _ByteData[_DataPos + 12], _ByteData[_DataPos + 13], _ByteData[_DataPos + 14], _ByteData[_DataPos + 15], _ByteData[_DataPos + 16], _ByteData[_DataPos + 17], _ByteData[_DataPos + 18], _ByteData[_DataPos + 19], _ByteData[_DataPos + 20], _ByteData[_DataPos + 21], _ByteData[_DataPos + 22], _ByteData[_DataPos + 23] });

                        // This advance must equal the 24 bytes copied.
                        _DataPos += CIPRemoteConstants.ClipNameSize;
                    }
                    #endregion sourceName

                    #region fillAndKeyType
                    // One raw byte.
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.fillAndKeyType, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:fillAndKeyType pos:{0}", _DataPos));

                        FillAndKeyType.ForceValue = _ByteData[_DataPos];
                        _DataPos += 1;
                    }
                    #endregion fillAndKeyType

                    #region fillAndKeyClip
                    // Eight bytes, like the other louth identifiers.
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.fillAndKeyClip, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:fillAndKeyClip pos:{0}", _DataPos));

                        FillAndKeyLouthID.ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.fillAndKeyClip, m_UnicodeFlag),
                            new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3], _ByteData[_DataPos + 4], _ByteData[_DataPos + 5], _ByteData[_DataPos + 6], _ByteData[_DataPos + 7] });

                        _DataPos += CIPRemoteConstants.ClipLouthIdSize;
                    }
                    #endregion fillAndKeyClip

                    #region session
                    // Session data is not kept; the bytes are only stepped over.
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.session, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:session pos:{0}", _DataPos));

                        // The session slot is four bytes wide.
                        _DataPos += 4;
                    }
                    #endregion session

                    #region audioType
                    // The next four fields are one or two raw bytes each, in ToByte's order.
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.audioType, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:audioType pos:{0}", _DataPos));

                        AudioType.ForceValue = _ByteData[_DataPos];
                        _DataPos += 1;
                    }
                    #endregion audioType

                    #region VBI
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.VBI, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:VBI pos:{0}", _DataPos));

                        m_VBI.ForceValue = _ByteData[_DataPos];
                        _DataPos += 1;
                    }
                    #endregion VBI

                    #region interestLevel
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.interestLevel, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:interestLevel pos:{0}", _DataPos));

                        m_InterestLevel.ForceValue = _ByteData[_DataPos];
                        _DataPos += 1;
                    }
                    #endregion interestLevel

                    #region protectStatus
                    // Two bytes, signed.
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.protectStatus, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:protectStatus pos:{0}", _DataPos));

                        // Stored through the backing field.
                        m_ProtectedStatus.ForceValue = CConvert.Converter.ByteArrayToInt16(new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1] });
                        _DataPos += 2;
                    }
                    #endregion protectStatus

                    #region valuesTc
                    // The timecode group has two different layouts, chosen by style.
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.valuesTc, m_FieldSelector) == true)
                    {
                        // IPCLIENT layout: four timecodes, a marker byte, the two TCSource
                        // timecodes, and a second marker byte, matching ToByte.
                        if (m_CodageStyle == CodageStyle.IPCLIENT)
                        {
                            AddLog(String.Format("Decode:valuesTc pos:{0}", _DataPos));

                            // Temporaries hold the four values until the marker byte says whether
                            // they belong to TOD or USR.
                            TimeCode _LimitInTOD = new TimeCode();
                            TimeCode _TCInTOD = new TimeCode();
                            TimeCode _TCOutTOD = new TimeCode();
                            TimeCode _LimitOutTOD = new TimeCode();

                            // Each TimeCode.FromByte returns the position after its own bytes, so
                            // the widths are set by TimeCode.
                            _DataPos = _LimitInTOD.FromByte(_DataPos, _ByteData);
                            _DataPos = _TCInTOD.FromByte(_DataPos, _ByteData);
                            _DataPos = _TCOutTOD.FromByte(_DataPos, _ByteData);
                            _DataPos = _LimitOutTOD.FromByte(_DataPos, _ByteData);

                            // The marker byte, 0 or 1 from ToByte, is stored as PrimaryType.
                            PrimaryType.ValueByte = _ByteData[_DataPos];
                            ++_DataPos;


                            // Source timecodes are written directly into the existing wrapper
                            // values.
                            _DataPos = m_TCSourceTOD.Value.FromByte(_DataPos, _ByteData);
                            _DataPos = m_TCSourceUSR.Value.FromByte(_DataPos, _ByteData);

                            // The second marker becomes PrimaryTypeTCSource.
                            m_PrimaryTypeTCSource.ValueByte = _ByteData[_DataPos];
                            ++_DataPos;

                            // A TOD marker fills the TOD fields; the USR fields keep their earlier
                            // values.
                            if (PrimaryType.Value == TC_PRIMARY.TOD)
                            {
                                m_LimitInTOD.ForceValue = (TimeCode)_LimitInTOD.Clone();
                                m_TCInTOD.ForceValue = (TimeCode)_TCInTOD.Clone();
                                m_TCOutTOD.ForceValue = (TimeCode)_TCOutTOD.Clone();
                                m_LimitOutTOD.ForceValue = (TimeCode)_LimitOutTOD.Clone();
                            }
                            else if (PrimaryType.Value == TC_PRIMARY.USR)
                            {
                                // A USR marker fills the USR fields from the same temporaries. A
                                // marker that is neither TOD nor USR drops the four values,
                                // although their bytes were still consumed.
                                m_LimitInUSR.ForceValue = (TimeCode)_LimitInTOD.Clone();
                                m_TCInUSR.ForceValue = (TimeCode)_TCInTOD.Clone();
                                m_TCOutUSR.ForceValue = (TimeCode)_TCOutTOD.Clone();
                                m_LimitOutUSR.ForceValue = (TimeCode)_LimitOutTOD.Clone();
                            }
                        }
                        else
                        {
                            // Other layouts carry four 32-bit counters, in the order ProtectIn,
                            // BorneIn, BorneOut, ProtectOut. XT_TYPE2 uses a different order.
                            m_ProtectIn.ForceValue = CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3] });

                            _DataPos += 4;

                            // BorneIn is always stored.
                            m_BorneIn.ForceValue = CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3] });

                            _DataPos += 4;

                            // BorneOut is read into a local first so that the UInt32.MaxValue
                            // sentinel can be filtered.
                            UInt32 _BorneOut = CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3] });

                            _DataPos += 4;

                            // UInt32.MaxValue means no out point; the field is then left as it
                            // was.
                            if (_BorneOut != UInt32.MaxValue)
                            {
                                m_BorneOut.Value = _BorneOut;
                            }

                            // ProtectOut follows BorneOut on the wire.
                            UInt32 _ProtectOut = CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3] });

                            _DataPos += 4;

                            // The same sentinel test as for BorneOut.
                            if (_ProtectOut != UInt32.MaxValue)
                            {
                                m_ProtectOut.ForceValue = _ProtectOut;
                            }

                            // Only the two IN limits are sent in this layout; the other timecodes
                            // are derived below from the counters.
                            _DataPos = m_LimitInTOD.Value.FromByte(_DataPos, _ByteData);
                            _DataPos = m_LimitInUSR.Value.FromByte(_DataPos, _ByteData);

                            // One byte for the primary type, read before the TCSource pair.
                            PrimaryType.ValueByte = _ByteData[_DataPos];

                            ++_DataPos;

                            // The TCSource pair follows, then its marker byte.
                            _DataPos = m_TCSourceTOD.Value.FromByte(_DataPos, _ByteData);
                            _DataPos = m_TCSourceUSR.Value.FromByte(_DataPos, _ByteData);

                            m_PrimaryTypeTCSource.ValueByte = _ByteData[_DataPos];
                            ++_DataPos;

                            // TCIn is derived only when BorneIn has a value, and is never read
                            // from the stream in this layout.
                            if (!m_BorneIn.IsNull)
                            {
                                // Clone keeps the limit's other TimeCode settings; only the
                                // position is changed next.
                                m_TCInTOD.ForceValue = (TimeCode)m_LimitInTOD.Value.Clone();
                                // The offset from ProtectIn to BorneIn is added to the IN limit.
                                // LimitIn at 90000 IRQ with ProtectIn 500 and BorneIn 750 gives
                                // TCIn at 90250.
                                m_TCInTOD.Value.SetIRQ(m_LimitInTOD.Value.ToIRQ() + (m_BorneIn.Value - m_ProtectIn.Value));

                                m_TCInUSR.ForceValue = (TimeCode)m_LimitInUSR.Value.Clone();
                                m_TCInUSR.Value.SetIRQ(m_LimitInUSR.Value.ToIRQ() + (m_BorneIn.Value - m_ProtectIn.Value));
                            }

                            // Skipped when BorneOut has no value or still holds the sentinel, so
                            // TCOut keeps its previous value.
                            if (!m_BorneOut.IsNull && m_BorneOut.Value != UInt32.MaxValue)
                            {
                                // TCOut also starts from LimitIn, because BorneOut is measured
                                // from the same ProtectIn origin.
                                m_TCOutTOD.ForceValue = (TimeCode)m_LimitInTOD.Value.Clone();
                                m_TCOutTOD.Value.SetIRQ(m_LimitInTOD.Value.ToIRQ() + (m_BorneOut.Value - m_ProtectIn.Value));

                                m_TCOutUSR.ForceValue = (TimeCode)m_LimitInUSR.Value.Clone();
                                m_TCOutUSR.Value.SetIRQ(m_LimitInUSR.Value.ToIRQ() + (m_BorneOut.Value - m_ProtectIn.Value));
                            }

                            // The LIMIT out points and both durations are derived only when a
                            // ProtectOut is known.
                            if (!m_ProtectOut.IsNull && m_ProtectOut.Value != UInt32.MaxValue)
                            {
                                // Again anchored at LimitIn: LimitIn 90000 with ProtectOut 2500
                                // and ProtectIn 500 gives LimitOut at 92000.
                                m_LimitOutTOD.ForceValue = (TimeCode)m_LimitInTOD.Value.Clone();
                                m_LimitOutTOD.Value.SetIRQ(m_LimitInTOD.Value.ToIRQ() + (m_ProtectOut.Value - m_ProtectIn.Value));

                                m_LimitOutUSR.ForceValue = (TimeCode)m_LimitInUSR.Value.Clone();
                                m_LimitOutUSR.Value.SetIRQ(m_LimitInUSR.Value.ToIRQ() + (m_ProtectOut.Value - m_ProtectIn.Value));


                                // The duration is the difference between two TimeCode values
                                // converted to int; 92000 - 90000 gives 2000.
                                m_LimitDuration.ForceValue = Convert.ToInt32(m_LimitOutTOD.Value - m_LimitInTOD.Value);
                                m_TCDuration.Value = Convert.ToInt32(m_TCOutTOD.Value - m_TCInTOD.Value);
                            }

                        }
                    }
                    #endregion valuesTc

                    #region primaryTc
                    // IPCLIENT reads these two bytes only when the bit is raised; every other
                    // style reads them at this point even without the bit.
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.primaryTc, m_FieldSelector) == true || m_CodageStyle != CodageStyle.IPCLIENT)
                    {
                        AddLog(String.Format("Decode:primaryTc pos:{0}", _DataPos));

                        // Plain casts from byte to the TC_PRIMARY enum.
                        PrimaryType.Value = (TC_PRIMARY)_ByteData[_DataPos];
                        ++_DataPos;

                        PrimaryTypeTCSource.Value = (TC_PRIMARY)_ByteData[_DataPos];
                        ++_DataPos;
                    }
                    #endregion primaryTc

                    #region keyCode
                    // XT keywords sit here, before aspectRatio, mirroring ToByte.
                    if (m_CodageStyle == CodageStyle.XT)
                    {
                        if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.keyword1, m_FieldSelector) == true)
                        {
                            AddLog(String.Format("Decode:keyword1 pos:{0}", _DataPos));

                            // Each XT keyword is a fixed 12 bytes, copied and then decoded with
                            // its own Unicode bit.
                            byte[] _Keyword = new byte[12];
                            Array.Copy(_ByteData, _DataPos, _Keyword, 0, 12);
                            m_Keywords[0].ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.keyword1, m_UnicodeFlag), _Keyword);
                            _DataPos += 12;
                        }

                        if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.keyword2, m_FieldSelector) == true)
                        {
                            AddLog(String.Format("Decode:keyword2 pos:{0}", _DataPos));

                            byte[] _Keyword = new byte[12];
                            Array.Copy(_ByteData, _DataPos, _Keyword, 0, 12);
                            m_Keywords[1].ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.keyword2, m_UnicodeFlag), _Keyword);
                            _DataPos += 12;
                        }

                        if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.keyword3, m_FieldSelector) == true)
                        {
                            AddLog(String.Format("Decode:keyword3 pos:{0}", _DataPos));

                            byte[] _Keyword = new byte[12];
                            Array.Copy(_ByteData, _DataPos, _Keyword, 0, 12);
                            m_Keywords[2].ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.keyword3, m_UnicodeFlag), _Keyword);
                            _DataPos += 12;
                        }

                        if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.keyword4, m_FieldSelector) == true)
                        {
                            AddLog(String.Format("Decode:keyword4 pos:{0}", _DataPos));

                            byte[] _Keyword = new byte[12];
                            Array.Copy(_ByteData, _DataPos, _Keyword, 0, 12);
                            m_Keywords[3].ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.keyword4, m_UnicodeFlag), _Keyword);
                            _DataPos += 12;
                        }

                        if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.keyword5, m_FieldSelector) == true)
                        {
                            AddLog(String.Format("Decode:keyword5 pos:{0}", _DataPos));

                            byte[] _Keyword = new byte[12];
                            Array.Copy(_ByteData, _DataPos, _Keyword, 0, 12);
                            m_Keywords[4].ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.keyword5, m_UnicodeFlag), _Keyword);
                            _DataPos += 12;
                        }

                    }
                    #endregion keyCode

                    #region aspectRatio
                    // The single-byte video fields follow in encode order.
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.aspectRatio, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:aspectRatio pos:{0}", _DataPos));

                        m_AspectRatio.ForceValue = _ByteData[_DataPos];
                        _DataPos += 1;
                    }
                    #endregion aspectRatio

                    #region videoFormat
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.videoFormat, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:videoFormat pos:{0}", _DataPos));

                        m_VideoFormat.ForceValue = _ByteData[_DataPos];
                        _DataPos += 1;
                    }
                    #endregion videoFormat

                    #region videoFrequency
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.videoFrequency, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:videoFrequency pos:{0}", _DataPos));

                        m_VideoFrequency.ForceValue = _ByteData[_DataPos];
                        _DataPos += 1;
                    }
                    #endregion videoFrequency

                    #region videoCompType
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.videoCompType, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:videoCompType pos:{0}", _DataPos));

                        m_VideoCompressionType.ForceValue = _ByteData[_DataPos];
                        _DataPos += 1;
                    }
                    #endregion videoCompType

                    #region videoCompRate
                    // Two bytes, unsigned.
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.videoCompRate, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:videoCompRate pos:{0}", _DataPos));

                        m_VideoCompressionRate.ForceValue = CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1] });
                        _DataPos += 2;
                    }
                    #endregion videoCompRate

                    #region nbChannelAV
                    // Set through ValueByte, the byte form of the enum wrapper.
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.nbChannelAV, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:nbChannelAV pos:{0}", _DataPos));

                        // The raw byte becomes the enum value.
                        m_NbChannelAV.ValueByte = _ByteData[_DataPos];
                        _DataPos += 1;
                    }
                    #endregion nbChannelAV

                    #region XFileStatus
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.XFileStatus, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:XFileStatus pos:{0}", _DataPos));

                        m_XFileStatus.ForceValue = _ByteData[_DataPos];
                        _DataPos += 1;
                    }
                    #endregion XFileStatus

                    #region diffStatus
                    // The diff-status byte packs eight one-bit flags.
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.diffStatus, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:diffStatus pos:{0}", _DataPos));

                        // The byte is read once and then split.
                        byte _Value = _ByteData[_DataPos];
                        _DataPos += 1;

                        // Bit 7 is Is3D and bit 6 is DualStream.
                        byte _Is3D = Convert.ToByte((_Value & 128) >> 7);
                        byte _DualStream = Convert.ToByte((_Value & 64) >> 6);

                        // Bit 5 is CreatedForTimeLine.
                        byte _CreatedForTimeLine = Convert.ToByte((_Value & 32) >> 5);
                        m_CreatedForTimeLine.ForceValue = (1 == _CreatedForTimeLine) ? true : false;

                        // Bit 4 marks a LIGHT status and is used only as the last choice below.
                        byte _LightTrain = Convert.ToByte((_Value & 16) >> 4);
                        // Bit 3 is TrainValid, so TrainValid comes from this byte in every decode
                        // that includes it.
                        m_TrainValid.ForceValue = Convert.ToByte((_Value & 8) >> 3);
                        // Bits 2, 1 and 0 are the identical, virtual and new flags.
                        byte _DiffStatusIdentical = Convert.ToByte((_Value & 4) >> 2);
                        byte _DiffStatusVirtual = Convert.ToByte((_Value & 2) >> 1);
                        byte _DiffStatusNew = Convert.ToByte(_Value & 1);

                        if (_Is3D == 1)
                        {
                            Is3D.ForceValue = true;
                        }
                        else
                        {
                            Is3D.ForceValue = false;
                        }

                        if (_DualStream == 1)
                        {
                            DualStream.ForceValue = true;
                        }
                        else
                        {
                            DualStream.ForceValue = false;
                        }

                        // With several bits raised the first match wins, in the order IDENTICAL,
                        // NEW, VIRTUAL, LIGHT. 0x0B raises TrainValid, virtual and new, and gives
                        // NEW.
                        if (_DiffStatusIdentical == 1)
                        {
                            DiffStatus.ForceValue = LsmClipStatus.IDENTICAL;
                        }
                        else if (_DiffStatusNew == 1)
                        {
                            DiffStatus.ForceValue = LsmClipStatus.NEW;
                        }
                        else if (_DiffStatusVirtual == 1)
                        {
                            DiffStatus.ForceValue = LsmClipStatus.VIRTUAL;
                        }
                        else if (_LightTrain == 1)
                        {
                            DiffStatus.ForceValue = LsmClipStatus.LIGHT;
                        }
                        else
                        {
                            DiffStatus.ForceValue = LsmClipStatus.NONE;
                        }
                    }
                    #endregion diffStatus

                    #region version
                    // Version is two signed bytes.
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.version, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:version pos:{0}", _DataPos));

                        m_CClipVersion.ForceValue = CConvert.Converter.ByteArrayToInt16(new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1] });
                        _DataPos += 2;
                    }
                    #endregion version

                    // The IPCLIENT-only block, matching ToByte's block field for field.
                    if (m_CodageStyle == CodageStyle.IPCLIENT)
                    {

                        #region thumbnailPath
                        // The thumbnail path has a variable width.
                        if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.thumbnailPath, m_FieldSelector) == true)
                        {
                            AddLog(String.Format("Decode:thumbnailPath pos:{0}", _DataPos));

                            String _Path = "";
                            // This ByteArrayToString overload returns the position after the
                            // string, which becomes the new _DataPos.
                            _DataPos = CConvert.Converter.ByteArrayToString(out _Path, _DataPos, _ByteData);

                            m_ThumbnailTCRefPath.ForceValue = _Path;
                        }
                        #endregion thumbnailPath

                        #region msListID
                        // Under this bit the 16-byte gang GUID comes first, then the Int32 list
                        // ID.
                        if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.MSListID, m_FieldSelector) == true)
                        {
                            AddLog(String.Format("Decode:MSListID pos:{0}", _DataPos));

                            // C# evaluates array initialisers from left to right, so the sixteen
                            // post-increments read the bytes in stream order and leave _DataPos
                            // after them.
                            m_GangGuid.Value = new Guid(new byte[] { _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++] });
                            // Four more bytes follow the GUID.
                            m_MSListID.ForceValue = CConvert.Converter.ByteArrayToInt32(new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3] });
                            _DataPos += 4;
                        }
                        #endregion msList

                        #region msListPos
                        // One byte for the list position.
                        if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.MSListPos, m_FieldSelector) == true)
                        {
                            AddLog(String.Format("Decode:MSListPos pos:{0}", _DataPos));

                            m_MSListPos.ForceValue = _ByteData[_DataPos];
                            _DataPos++;
                        }
                        #endregion msListPos


                        #region KeyCode
                        // IPCLIENT keywords are 64 bytes each, with the same bit positions as XT.
                        if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.keyword1, m_FieldSelector) == true)
                        {
                            AddLog(String.Format("Decode:keyword1 pos:{0}", _DataPos));

                            // A buffer of exactly 64 bytes, matching ToByte's width.
                            byte[] _Keyword = new byte[64];

                            Array.Copy(_ByteData, _DataPos, _Keyword, 0, 64);

                            m_Keywords[0].ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.keyword1, m_UnicodeFlag), _Keyword);

                            _DataPos += 64;
                        }

                        if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.keyword2, m_FieldSelector) == true)
                        {
                            byte[] _Keyword = new byte[64];

                            Array.Copy(_ByteData, _DataPos, _Keyword, 0, 64);

                            m_Keywords[1].ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.keyword2, m_UnicodeFlag), _Keyword);

                            _DataPos += 64;

                            AddLog(String.Format("Decode:keyword2 pos:{0}", _DataPos));
                        }

                        if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.keyword3, m_FieldSelector) == true)
                        {
                            AddLog(String.Format("Decode:keyword3 pos:{0}", _DataPos));

                            byte[] _Keyword = new byte[64];

                            Array.Copy(_ByteData, _DataPos, _Keyword, 0, 64);

                            m_Keywords[2].ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.keyword3, m_UnicodeFlag), _Keyword);

                            _DataPos += 64;
                        }

                        if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.keyword4, m_FieldSelector) == true)
                        {
                            AddLog(String.Format("Decode:keyword4 pos:{0}", _DataPos));

                            byte[] _Keyword = new byte[64];

                            Array.Copy(_ByteData, _DataPos, _Keyword, 0, 64);

                            m_Keywords[3].ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.keyword4, m_UnicodeFlag), _Keyword);

                            _DataPos += 64;
                        }

                        if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.keyword5, m_FieldSelector) == true)
                        {
                            AddLog(String.Format("Decode:keyword5 pos:{0}", _DataPos));

                            byte[] _Keyword = new byte[64];

                            Array.Copy(_ByteData, _DataPos, _Keyword, 0, 64);

                            m_Keywords[4].ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.keyword5, m_UnicodeFlag), _Keyword);

                            _DataPos += 64;
                        }
                        #endregion KeyCode

                        #region ipClipID
                        // Four bytes, signed.
                        if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.ipClipID, m_FieldSelector) == true)
                        {
                            AddLog(String.Format("Decode:ipClipID pos:{0}", _DataPos));

                            m_IPClipID.ForceValue = CConvert.Converter.ByteArrayToInt32(new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3] });
                            _DataPos += 4;
                        }
                        #endregion ipClipID

                        #region fillKeyGuid
                        // Sixteen bytes under the fillKeyGuid bit.
                        if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.fillKeyGuid, m_FieldSelector) == true)
                        {
                            AddLog(String.Format("Decode:fillKeyGuid pos:{0}", _DataPos));

                            // Same left-to-right post-increment read as the gang GUID.
                            m_FillAndKeyGuid.Value = new Guid(new byte[] { _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++] });
                        }
                        #endregion fillKeyGuid

                        #region Metada
                        // The fields from here on have no selector bit: ToByte always writes them
                        // in IPCLIENT style, so they are always read.
                        AddLog(String.Format("Decode:MetadataWasChanged pos:{0}", _DataPos));
                        // Only a byte of exactly 1 counts as changed; any other value clears the
                        // flag.
                        if (_ByteData[_DataPos++] == 1)
                        {
                            m_MetadataWasChanged = true;
                        }
                        else
                        {
                            m_MetadataWasChanged = false;
                        }
                        #endregion Metadata

                        #region AssetItemType
                        // One byte cast to the AssetItemType enum.
                        AddLog(String.Format("Decode:AssetItemType pos:{0}", _DataPos));
                        // The cast accepts any byte, whether or not the enum defines it.
                        AssetItemType.ForceValue = (AssetItemType)_ByteData[_DataPos];
                        _DataPos++;
                        #endregion AssetItemType


                        #region AssetGuid
                        // AssetGuid comes before the item's own Guid, as in ToByte.
                        AddLog(String.Format("Decode:AssetGuid pos:{0}", _DataPos));
                        // Sixteen bytes in stream order.
                        m_AssetGuid.Value = new Guid(new byte[] { _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++] });
                        #endregion AssetGuid  

                        #region Guid
                        // The item GUID, sixteen bytes.
                        AddLog(String.Format("Decode:Guid pos:{0}", _DataPos));
                        m_Guid.Value = new Guid(new byte[] { _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++], _ByteData[_DataPos++] });
                        #endregion Guid  

                        #region IsLight

                        // One byte; only 1 means true.
                        AddLog(String.Format("Decode:IsLight pos:{0}", _DataPos));
                        // The post-increment consumes the byte in either case.
                        if (_ByteData[_DataPos++] == 1) m_IsLight.ForceValue = true;
                        else m_IsLight.ForceValue = false;

                        #endregion IsLight  
                    }

                    #region AudioMode
                    // AudioMode is the last field in every field-selector layout.
                    if (CManageBitmap.ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.AudioMode, m_FieldSelector) == true)
                    {
                        AddLog(String.Format("Decode:AudioMode pos:{0}", _DataPos));

                        m_AudioMode.ForceValue = _ByteData[_DataPos];
                        _DataPos++;
                    }
                    #endregion AudioMode

                }
                else
                {
                    // XT_TYPE2 has no field selector; it starts directly with the two Unicode flag
                    // bytes, and every field below is always present.
                    m_UnicodeFlag[0] = _ByteData[_DataPos];
                    m_UnicodeFlag[1] = _ByteData[_DataPos + 1];
                    _DataPos += 2;

                    #region varID
                    AddLog(String.Format("Decode:varID pos:{0}", _DataPos));

                    // Same length-prefixed form as the varID of the other layouts.
                    int _varID_Size = Convert.ToInt32(_ByteData[_DataPos]);
                    _DataPos++;

                    byte[] _varID = new byte[_varID_Size];

                    Array.Copy(_ByteData, _DataPos, _varID, 0, _varID_Size);
                    // The Unicode bit from the two leading bytes picks the character width.
                    VarID.ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.varID, m_UnicodeFlag), _varID);

                    _DataPos += _varID_Size;

                    if (VarID.Value != null) VarID.Value = VarID.Value.Trim();
                    #endregion varID

                    #region numMulticam
                    AddLog(String.Format("Decode:numMulticam pos:{0}", _DataPos));

                    // Signed 16-bit value times ten, as in the other layout.
                    LsmSerialNum.ForceValue = CConvert.Converter.ByteArrayToInt16(new byte[] {
                        _ByteData[_DataPos],
                        _ByteData[_DataPos + 1]
                        }) * 10;

                    _DataPos += 2;
                    #endregion numMulticam

                    #region numClipLsm
                    AddLog(String.Format("Decode:numClipLsm pos:{0}", _DataPos));

                    // Read as unsigned and then cast to Int16, so values above 32767 come back
                    // negative.
                    LsmID.ForceValue = (Int16)CConvert.Converter.ByteArrayToUInt16(new byte[] {
                        _ByteData[_DataPos],
                        _ByteData[_DataPos + 1]
                        });

                    _DataPos += 2;
                    #endregion numClipLsm

                    #region camera
                    // One byte holds both camera values: bits 7 and 6 give CameraPref, and bits 5
                    // to 2 give the camera index.
                    byte _CamPref = _ByteData[_DataPos];
                    _DataPos += 1;

                    // Mask 192 keeps the top two bits; 0x48 gives CameraPref 1.
                    m_CameraPref.Value = Convert.ToByte((_CamPref & 192) >> 6);
                    // Mask 60 keeps bits 5 to 2, and 65 is added to form the character: 0x48 gives
                    // index 2 and camera 'C'.
                    m_Camera.ForceValue = Convert.ToChar(((_CamPref & 60) >> 2) + 65);
                    #endregion camera

                    #region louthID
                    AddLog(String.Format("Decode:louthId pos:{0}", _DataPos));


                    // Eight bytes for the clip louth ID, stored through Value rather than
                    // ForceValue.
                    m_ClipLouthID.Value = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.louthId, m_UnicodeFlag),
                        new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3], _ByteData[_DataPos + 4], _ByteData[_DataPos + 5], _ByteData[_DataPos + 6], _ByteData[_DataPos + 7] });

                    _DataPos += CIPRemoteConstants.ClipLouthIdSize;
                    #endregion louthID

                    #region materialID
                    AddLog(String.Format("Decode:materialId pos:{0}", _DataPos));
                    // Eight raw bytes, kept for the creation date.
                    byte[] _MatId = new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3], _ByteData[_DataPos + 4], _ByteData[_DataPos + 5], _ByteData[_DataPos + 6], _ByteData[_DataPos + 7] };
                    _DataPos += CIPRemoteConstants.ClipMaterialIdSize;
                    m_ClipMaterialID.ForceValue = CConvert.Converter.ByteArrayToString(false, _MatId);

                    // The creation date is derived here too, from the material ID bytes.
                    DateTime _CreationDate = MXFWrapper.ExtractCreationDateFromMaterialId(_MatId);
                    m_MaterialCreationDate.ForceValue = _CreationDate;


                    #endregion materialID

                    #region name
                    AddLog(String.Format("Decode:name pos:{0}", _DataPos));

                    // In this layout the name is always 24 bytes.
                    m_IPClipName.ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.name, m_UnicodeFlag),
                        new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3], _ByteData[_DataPos + 4], _ByteData[_DataPos + 5], _ByteData[_DataPos + 6], _ByteData[_DataPos + 7], _ByteData[_DataPos + 8], _ByteData[_DataPos + 9], _ByteData[_DataPos + 10], _ByteData[_DataPos + 11], _ByteData[_DataPos + 12], _ByteData[_DataPos + 13], _ByteData[_DataPos + 14], _ByteData[_DataPos + 15], _ByteData[_DataPos + 16], _ByteData[_DataPos + 17], _ByteData[_DataPos + 18], _ByteData[_DataPos + 19], _ByteData[_DataPos + 20], _ByteData[_DataPos + 21], _ByteData[_DataPos + 22], _ByteData[_DataPos + 23] });

                    // A fixed advance, whatever the Unicode flag says.
                    _DataPos += 24;

                    // The padding is trimmed off.
                    IPClipName.Value = IPClipName.Value.TrimEnd();
                    #endregion name

                    #region sourceLouthId
                    AddLog(String.Format("Decode:sourceLouthId pos:{0}", _DataPos));

                    // Eight bytes.
                    m_SourceLouthID.ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.sourceLouthId, m_UnicodeFlag),
                        new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3], _ByteData[_DataPos + 4], _ByteData[_DataPos + 5], _ByteData[_DataPos + 6], _ByteData[_DataPos + 7] });

                    _DataPos += CIPRemoteConstants.ClipLouthIdSize;
                    #endregion sourceLouthId

                    #region sourceName
                    AddLog(String.Format("Decode:sourceName pos:{0}", _DataPos));

                    // Source name, 24 bytes.
                    m_SourceName.ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.sourceName, m_UnicodeFlag),
                        new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3], _ByteData[_DataPos + 4], _ByteData[_DataPos + 5], _ByteData[_DataPos + 6], _ByteData[_DataPos + 7], _ByteData[_DataPos + 8], _ByteData[_DataPos + 9], _ByteData[_DataPos + 10], _ByteData[_DataPos + 11], _ByteData[_DataPos + 12], _ByteData[_DataPos + 13], _ByteData[_DataPos + 14], _ByteData[_DataPos + 15], _ByteData[_DataPos + 16], _ByteData[_DataPos + 17], _ByteData[_DataPos + 18], _ByteData[_DataPos + 19], _ByteData[_DataPos + 20], _ByteData[_DataPos + 21], _ByteData[_DataPos + 22], _ByteData[_DataPos + 23] });

                    _DataPos += 24;
                    #endregion sourceName

                    #region fillAndKeyType
                    AddLog(String.Format("Decode:fillAndKeyType pos:{0}", _DataPos));

                    // One byte.
                    m_FillAndKeyType.ForceValue = _ByteData[_DataPos];
                    _DataPos += 1;
                    #endregion fillAndKeyType

                    #region fillAndKeyClip
                    AddLog(String.Format("Decode:fillAndKeyClip pos:{0}", _DataPos));

                    // Eight bytes.
                    m_FillAndKeyLouthID.ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.fillAndKeyClip, m_UnicodeFlag),
                        new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3], _ByteData[_DataPos + 4], _ByteData[_DataPos + 5], _ByteData[_DataPos + 6], _ByteData[_DataPos + 7] });

                    _DataPos += CIPRemoteConstants.ClipLouthIdSize;
                    #endregion fillAndKeyClip

                    #region session Ignored
                    AddLog(String.Format("Decode:session pos:{0}", _DataPos));

                    // The four session bytes are skipped without being stored.
                    _DataPos += 4;
                    #endregion session Ignored

                    #region audio

                    // A 16-bit word packs several audio and media flags.
                    UInt16 _Audio = CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1] });
                    _DataPos += 2;

                    // Bit 11, mask 2048, feeds IsDNxHD10b, despite the local's name.
                    byte _Is3D = Convert.ToByte((_Audio & 2048) >> 11);
                    // True only when the bit is 1.
                    m_IsDNxHD10b.ForceValue = (_Is3D == 1) ? true : false;

                    // Bit 9, mask 512, is VBI.
                    m_VBI.ForceValue = Convert.ToByte((_Audio & 512) >> 9);
                    // Bits 8 and 7, mask 384, give a value from 0 to 3. 0x0A98 gives 1.
                    m_InterestLevel.ForceValue = Convert.ToByte((_Audio & 384) >> 7);
                    // Bits 6 to 4, mask 112, give AudioType from 0 to 7. 0x0A98 gives 1.
                    m_AudioType.ForceValue = Convert.ToByte((_Audio & 112) >> 4);
                    // Bit 3 of the audio word is stored first but overwritten by the diff-status
                    // byte read next.
                    m_TrainValid.ForceValue = Convert.ToByte((_Audio & 8) >> 3);
                    #endregion audio

                    #region diffStatus
                    // The diff-status byte uses the same bit layout as in the other layouts.
                    byte _DiffStatus = _ByteData[_DataPos];
                    _DataPos += 1;

                    // Is3D, DualStream and CreatedForTimeLine come from bits 7, 6 and 5.
                    byte _Is3DHD = Convert.ToByte((_DiffStatus & 128) >> 7);
                    byte _DualStreamHD = Convert.ToByte((_DiffStatus & 64) >> 6);

                    byte _CreatedForTimeLineHD = Convert.ToByte((_DiffStatus & 32) >> 5);
                    m_CreatedForTimeLine.ForceValue = (1 == _CreatedForTimeLineHD) ? true : false;

                    byte _LightTrainHD = Convert.ToByte((_DiffStatus & 16) >> 4);
                    // This second TrainValid assignment replaces the one from the audio word, so
                    // this bit is the one kept.
                    m_TrainValid.ForceValue = Convert.ToByte((_DiffStatus & 8) >> 3);
                    byte _DiffStatusIdentical = Convert.ToByte((_DiffStatus & 4) >> 2);
                    byte _DiffStatusVirtual = Convert.ToByte((_DiffStatus & 2) >> 1);
                    byte _DiffStatusNew = Convert.ToByte(_DiffStatus & 1);

                    if (_Is3DHD == 1)
                    {
                        Is3D.ForceValue = true;
                    }
                    else
                    {
                        Is3D.ForceValue = false;
                    }

                    if (_DualStreamHD == 1)
                    {
                        DualStream.ForceValue = true;
                    }
                    else
                    {
                        DualStream.ForceValue = false;
                    }

                    // Same priority as elsewhere: IDENTICAL, NEW, VIRTUAL, LIGHT, then NONE.
                    if (_DiffStatusIdentical == 1)
                    {
                        DiffStatus.ForceValue = LsmClipStatus.IDENTICAL;
                    }
                    else if (_DiffStatusNew == 1)
                    {
                        DiffStatus.ForceValue = LsmClipStatus.NEW;
                    }
                    else if (_DiffStatusVirtual == 1)
                    {
                        DiffStatus.ForceValue = LsmClipStatus.VIRTUAL;
                    }
                    else if (_LightTrainHD == 1)
                    {
                        DiffStatus.ForceValue = LsmClipStatus.LIGHT;
                    }
                    else
                    {
                        DiffStatus.ForceValue = LsmClipStatus.NONE;
                    }

                    #endregion diffStatus

                    #region protectIn
                    // In this layout the counters come in the order ProtectIn, ProtectOut,
                    // BorneIn, BorneOut, unlike the BorneIn-first order of the other branch.
                    m_ProtectIn.ForceValue = CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3] });
                    _DataPos += 4;
                    #endregion protectIn

                    #region protectOut
                    // ProtectOut is stored even when it holds the UInt32.MaxValue sentinel; the
                    // test comes later, when timecodes are derived.
                    m_ProtectOut.ForceValue = CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3] });
                    _DataPos += 4;
                    #endregion protectOut

                    #region borneIn
                    // Four bytes.
                    m_BorneIn.ForceValue = CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3] });
                    _DataPos += 4;
                    #endregion borneIn

                    #region borneOut
                    // BorneOut is also stored as read; the sentinel is tested below.
                    m_BorneOut.ForceValue = CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3] });
                    _DataPos += 4;
                    #endregion

                    #region limitIn
                    // Only the two IN limits are sent; the other timecodes are derived from them.
                    _DataPos = m_LimitInTOD.Value.FromByte(_DataPos, _ByteData);
                    _DataPos = m_LimitInUSR.Value.FromByte(_DataPos, _ByteData);
                    #endregion

                    #region tcValues
                    // The primary type byte sits between the limits and the TCSource pair.
                    PrimaryType.ValueByte = _ByteData[_DataPos];
                    _DataPos++;

                    // Source timecodes are read into the existing wrappers, then their marker
                    // byte.
                    _DataPos = m_TCSourceTOD.Value.FromByte(_DataPos, _ByteData);
                    _DataPos = m_TCSourceUSR.Value.FromByte(_DataPos, _ByteData);

                    m_PrimaryTypeTCSource.ValueByte = _ByteData[_DataPos];
                    ++_DataPos;

                    // TCIn is always derived here, by the TimeCode + Int64 operator. It is the IN
                    // limit plus the BorneIn offset from ProtectIn: with ProtectIn 500 and BorneIn
                    // 750 it lands 250 after LimitIn.
                    m_TCInTOD.ForceValue = m_LimitInTOD.Value + Convert.ToInt64(m_BorneIn.Value - m_ProtectIn);
                    m_TCInUSR.ForceValue = m_LimitInUSR.Value + Convert.ToInt64(m_BorneIn.Value - m_ProtectIn);
                    // TCOut and TCDuration are derived only when BorneOut is not the
                    // UInt32.MaxValue sentinel.
                    if (m_BorneOut.Value != UInt32.MaxValue)
                    {
                        // Anchored at LimitIn, like TCIn.
                        m_TCOutTOD.ForceValue = m_LimitInTOD.Value + Convert.ToInt64(m_BorneOut.Value - m_ProtectIn);
                        m_TCOutUSR.ForceValue = m_LimitInUSR.Value + Convert.ToInt64(m_BorneOut.Value - m_ProtectIn);

                        // TCOut minus TCIn, as an int.
                        m_TCDuration.ForceValue = Convert.ToInt32(m_TCOutTOD.Value - m_TCInTOD.Value);
                    }

                    // The LIMIT out points and their duration need a real ProtectOut.
                    if (m_ProtectOut.Value != UInt32.MaxValue)
                    {
                        // LimitOut is the IN limit plus (ProtectOut - ProtectIn).
                        m_LimitOutTOD.ForceValue = m_LimitInTOD.Value + Convert.ToInt64(m_ProtectOut.Value - m_ProtectIn);
                        m_LimitOutUSR.ForceValue = m_LimitInUSR.Value + Convert.ToInt64(m_ProtectOut.Value - m_ProtectIn);

                        // LimitOutTOD minus LimitInTOD.
                        m_LimitDuration.ForceValue = Convert.ToInt32(m_LimitOutTOD.Value - m_LimitInTOD.Value);
                    }
                    #endregion tcValues

                    #region KeyCode
                    // Five keywords, always present, 12 bytes each, each with its own Unicode bit.
                    m_Keywords[0].ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.keyword1, m_UnicodeFlag),
                        new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3], _ByteData[_DataPos + 4], _ByteData[_DataPos + 5], _ByteData[_DataPos + 6], _ByteData[_DataPos + 7], _ByteData[_DataPos + 8], _ByteData[_DataPos + 9], _ByteData[_DataPos + 10], _ByteData[_DataPos + 11] });

                    _DataPos += 12;

                    m_Keywords[1].ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.keyword2, m_UnicodeFlag),
                        new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3], _ByteData[_DataPos + 4], _ByteData[_DataPos + 5], _ByteData[_DataPos + 6], _ByteData[_DataPos + 7], _ByteData[_DataPos + 8], _ByteData[_DataPos + 9], _ByteData[_DataPos + 10], _ByteData[_DataPos + 11] });

                    _DataPos += 12;

                    m_Keywords[2].ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.keyword3, m_UnicodeFlag),
                        new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3], _ByteData[_DataPos + 4], _ByteData[_DataPos + 5], _ByteData[_DataPos + 6], _ByteData[_DataPos + 7], _ByteData[_DataPos + 8], _ByteData[_DataPos + 9], _ByteData[_DataPos + 10], _ByteData[_DataPos + 11] });

                    _DataPos += 12;

                    m_Keywords[3].ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.keyword4, m_UnicodeFlag),
                        new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3], _ByteData[_DataPos + 4], _ByteData[_DataPos + 5], _ByteData[_DataPos + 6], _ByteData[_DataPos + 7], _ByteData[_DataPos + 8], _ByteData[_DataPos + 9], _ByteData[_DataPos + 10], _ByteData[_DataPos + 11] });

                    _DataPos += 12;

                    m_Keywords[4].ForceValue = CConvert.Converter.ByteArrayToString(CManageBitmap.ManageBitmap.isBitRised(UNICODE_FLAGS_POS_V1.keyword5, m_UnicodeFlag),
                        new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1], _ByteData[_DataPos + 2], _ByteData[_DataPos + 3], _ByteData[_DataPos + 4], _ByteData[_DataPos + 5], _ByteData[_DataPos + 6], _ByteData[_DataPos + 7], _ByteData[_DataPos + 8], _ByteData[_DataPos + 9], _ByteData[_DataPos + 10], _ByteData[_DataPos + 11] });

                    _DataPos += 12;
                    #endregion KeyCode

                    #region type
                    // The aspect ratio byte, shown under the region label "type".
                    m_AspectRatio.ForceValue = _ByteData[_DataPos];
                    _DataPos += 1;
                    #endregion type

                    #region videoFormat
                    // Held in a local so that its low bits can be rewritten before storing.
                    byte _VideoFormat = _ByteData[_DataPos];
                    _DataPos += 1;

                    // Only clips with LsmID 0 have their format byte adjusted.
                    if (m_LsmID.Value == 0)
                    {
                        // When the low three bits are already 1 the byte is kept as it is.
                        if ((_VideoFormat & 0x7) != 1)
                        {
                            // Otherwise the low three bits are cleared and replaced by one chosen
                            // flag.
                            _VideoFormat &= 0xF8;
                            // TCNoDrop comes from the object's existing state. Anything but 1 sets
                            // 0x4, and 1 sets 0x2: 0x13 with TCNoDrop 0 becomes 0x14.
                            if (m_TCNoDrop.Value != 1)
                            {
                                _VideoFormat |= 0x4;
                            }
                            else
                            {
                                _VideoFormat |= 0x2;
                            }
                        }

                        // Stores the adjusted byte.
                        m_VideoFormat.ForceValue = _VideoFormat;
                    }
                    else
                    {
                        // For other LsmID values the byte is stored unchanged.
                        m_VideoFormat.ForceValue = _VideoFormat;
                    }
                    #endregion videoFormat

                    #region videoFrequency
                    // The remaining fields come in a fixed order: frequency, compression type,
                    // compression rate, channel count, XFileStatus, version, protect status, audio
                    // mode.
                    m_VideoFrequency.ForceValue = _ByteData[_DataPos];
                    _DataPos += 1;
                    #endregion videoFrequency

                    #region videoCompType
                    m_VideoCompressionType.ForceValue = _ByteData[_DataPos];
                    _DataPos += 1;
                    #endregion videoCompType

                    #region videoCompRate
                    // Two bytes, unsigned.
                    m_VideoCompressionRate.ForceValue = CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1] });
                    _DataPos += 2;
                    #endregion videoCompRate

                    #region nbChannelAV
                    // One byte stored through ValueByte.
                    m_NbChannelAV.ValueByte = _ByteData[_DataPos];
                    _DataPos += 1;
                    #endregion nbChannelAV

                    #region XFileStatus
                    m_XFileStatus.ForceValue = _ByteData[_DataPos];
                    _DataPos += 1;
                    #endregion XFileStatus

                    #region version
                    // Version is two signed bytes.
                    m_CClipVersion.ForceValue = CConvert.Converter.ByteArrayToInt16(new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1] });
                    _DataPos += 2;
                    #endregion version

                    #region protectStatus
                    // Protect status is two signed bytes.
                    m_ProtectedStatus.ForceValue = CConvert.Converter.ByteArrayToInt16(new byte[] { _ByteData[_DataPos], _ByteData[_DataPos + 1] });
                    _DataPos += 2;
                    #endregion protectStatus

                    #region AudioMode
                    // The final byte of the XT_TYPE2 layout.
                    m_AudioMode.ForceValue = _ByteData[_DataPos];
                    _DataPos += 1;
                    #endregion AudioMode
                }

                // Reached only when every read stayed inside the array.
                AddLog("Stop FromByte");
            }
            catch (Exception _Ex)
            {
                // Any failure, such as a short buffer, is logged here.
                CLog.Log.AddException(m_LogType, _Ex);

                // Reporting the whole array as consumed keeps a caller from trying to decode more
                // objects from a stream that is out of step.
                _DataPos = _ByteData.Length;
            }

            // The returned position is the index after the last byte consumed.
            return _DataPos;
        }

        /// <summary>
        ///     Permet de charger l'objet avec les valeurs présente en base.
        ///     Ce chargement est complé avec les informations issue de l'asset item.
        /// </summary>
        /// 24/03/2008
        /// <param name="_SetWasChanged" >[I] Conserve l'indicateur de modification des valeurs chargées</param>
        /// <returns>True dans le cas ou le l'objet asset item existe</returns>
        public Boolean LoadFromDBEx(Boolean _SetWasChanged)
        {
            // Becomes true only after both the AssetItem and the Asset have loaded and every field
            // has been copied.
            Boolean _bReturned = false;

            try
            {
                // The AssetItem row is looked up by this clip's IPClipID, so IPClipID must be set
                // before the call.
                AssetItem _AssetItem = new AssetItem();

                // A null IPClipID makes this line fail, and the method then returns false.
                _AssetItem.ID.Value = IPClipID.Value;           // Val recu en dur

                // LoadFromDB(false) is given false on every load in this class.
                if (_AssetItem.LoadFromDB(false) == true)
                {
                    // The parent Asset is keyed by the item's AssetID.
                    Asset _Asset = new Asset();
                    _Asset.ID.Value = _AssetItem.AssetID.Value;

                    // AssetID is copied before the Asset itself has loaded, so it is updated even
                    // when the method then returns false.
                    if (_AssetItem.AssetID.IsNull == false)
                        AssetID.Value = _AssetItem.AssetID.Value;

                    // Every field below needs both rows. The copy pattern is the same throughout:
                    // take the value when the source is not null, then clear WasChanged unless the
                    // caller asked to keep it.
                    if (_Asset.LoadFromDB(false) == true)
                    {
                        #region ipClipID
                        // IPClipID is written back from the loaded row.
                        if (_AssetItem.ID.IsNull == false)
                            IPClipID.Value = _AssetItem.ID.Value;

                        // In most blocks the WasChanged reset is outside the null test, so a field
                        // whose source was null keeps its old value but is still marked unchanged.
                        if (_SetWasChanged == false) IPClipID.WasChanged = false;
                        #endregion ipClipID

                        #region AspectRatio
                        // AspectRatio is narrowed to a byte.
                        if (_AssetItem.AspectRatio.IsNull == false)
                            AspectRatio.Value = (byte)_AssetItem.AspectRatio.Value;

                        if (_SetWasChanged == false) AspectRatio.WasChanged = false;
                        #endregion AspectRatio

                        #region AudioType
                        if (_AssetItem.AudioType.IsNull == false)
                            AudioType.Value = _AssetItem.AudioType.Value;

                        if (_SetWasChanged == false) AudioType.WasChanged = false;
                        #endregion AudioType

                        #region BorneIn
                        // For the in and out counters, the WasChanged resets are inside the null
                        // test, so nothing is touched when the database value is null.
                        if (_AssetItem.BorneIn.IsNull == false)
                        {
                            BorneIn.Value = _AssetItem.BorneIn.Value;
                            if (_SetWasChanged == false) BorneIn.WasChanged = false;

                            // The backup copy keeps the loaded value for later comparison with
                            // edits to BorneIn.
                            BorneInBackUp.Value = _AssetItem.BorneIn.Value;
                            if (_SetWasChanged == false) BorneInBackUp.WasChanged = false;

                            // A freshly loaded BorneIn counts as not edited.
                            EditIn.Value = false;
                            if (_SetWasChanged == false) EditIn.WasChanged = false;
                        }
                        #endregion BorneIn

                        #region BorneOut
                        // The same three-step copy for the out counter: value, backup, EditOut.
                        if (_AssetItem.BorneOut.IsNull == false)
                        {
                            BorneOut.Value = _AssetItem.BorneOut.Value;
                            if (_SetWasChanged == false) BorneOut.WasChanged = false;

                            BorneOutBackUp.Value = _AssetItem.BorneOut.Value;
                            if (_SetWasChanged == false) BorneOutBackUp.WasChanged = false;

                            EditOut.Value = false;
                            if (_SetWasChanged == false) EditOut.WasChanged = false;
                        }
                        #endregion BorneOut

                        #region Camera
                        // The camera character from the AssetItem row.
                        if (_AssetItem.Camera.IsNull == false)
                            Camera.Value = _AssetItem.Camera.Value;
                        // The reset applies whether or not a camera was loaded.
                        if (_SetWasChanged == false) Camera.WasChanged = false;
                        #endregion Camera

                        #region CameraPref
                        if (_AssetItem.CameraPref.IsNull == false)
                            CameraPref.Value = _AssetItem.CameraPref.Value;
                        if (_SetWasChanged == false) CameraPref.WasChanged = false;
                        #endregion CameraPref

                        #region CClipVersion
                        if (_AssetItem.CClipVersion.IsNull == false)
                            CClipVersion.Value = _AssetItem.CClipVersion.Value;
                        if (_SetWasChanged == false) CClipVersion.WasChanged = false;
                        #endregion CClipVersion

                        #region ClipLouthId
                        if (_AssetItem.ClipLouthID.IsNull == false)
                            ClipLouthID.Value = _AssetItem.ClipLouthID.Value;

                        if (_SetWasChanged == false) ClipLouthID.WasChanged = false;
                        #endregion ClipLouthId

                        #region ClipMaterialId
                        if (_AssetItem.ClipMaterialID.IsNull == false)
                            ClipMaterialID.Value = _AssetItem.ClipMaterialID.Value;
                        if (_SetWasChanged == false) ClipMaterialID.WasChanged = false;
                        #endregion ClipMaterialId

                        #region ClipRedundancyCount
                        // A fixed -1 rather than a database value.
                        ClipRedundancyCount.Value = -1;
                        if (_SetWasChanged == false) ClipRedundancyCount.WasChanged = false;
                        #endregion ClipRedundancyCount

                        #region DiffStatus
                        // The stored number is cast to the LsmClipStatus enum.
                        if (_AssetItem.DiffStatus.IsNull == false)
                            DiffStatus.Value = (LsmClipStatus)_AssetItem.DiffStatus.Value;
                        if (_SetWasChanged == false) DiffStatus.WasChanged = false;
                        #endregion DiffStatus

                        #region LsmKey
                        if (_AssetItem.DisplayLsmKey.IsNull == false)
                            DisplayLsmKey.Value = _AssetItem.DisplayLsmKey.Value;

                        if (_SetWasChanged == false) DisplayLsmKey.WasChanged = false;
                        #endregion LsmKey

                        #region FillAndKeyLouthId
                        if (_AssetItem.FillAndKeyLouthID.IsNull == false)
                            FillAndKeyLouthID.Value = _AssetItem.FillAndKeyLouthID.Value;

                        if (_SetWasChanged == false) FillAndKeyLouthID.WasChanged = false;
                        #endregion FillAndKeyLouthId

                        #region FillAndKeyType
                        // The FillAndKeyType comes from the Asset, narrowed through int to byte.
                        if (_Asset.FillAndKeyType.IsNull == false)
                            FillAndKeyType.Value = (byte)(int)_Asset.FillAndKeyType.Value;
                        if (_SetWasChanged == false) FillAndKeyType.WasChanged = false;
                        #endregion FillAndKeyType

                        #region FillKeyGuid
                        if (_Asset.FillKeyGuid.IsNull == false)
                            FillAndKeyGuid.Value = _Asset.FillKeyGuid.Value;

                        if (_SetWasChanged == false) FillAndKeyGuid.WasChanged = false;
                        #endregion FillAndKeyGuid

                        #region HiLoLouthId
                        // The HiLo fields are set to constants rather than loaded.
                        HiLoLouthID.Value = "";
                        if (_SetWasChanged == false) HiLoLouthID.WasChanged = false;
                        #endregion HiLoLouthId

                        #region HiLoType
                        HiLoType.Value = 0;
                        if (_SetWasChanged == false) HiLoType.WasChanged = false;
                        #endregion HiLoType

                        #region InterestLevel
                        if (_Asset.InterestLevel.IsNull == false)
                            InterestLevel.Value = _Asset.InterestLevel.Value;
                        if (_SetWasChanged == false) InterestLevel.WasChanged = false;
                        #endregion InterestLevel

                        #region IPClipName
                        if (_AssetItem.Name.IsNull == false)
                            IPClipName.Value = _AssetItem.Name.Value;

                        if (_SetWasChanged == false) IPClipName.WasChanged = false;
                        #endregion IPCLipName

                        #region IsTrain
                        if (_AssetItem.IsTrain.IsNull == false)
                            IsTrain.Value = _AssetItem.IsTrain.Value;

                        if (_SetWasChanged == false) IsTrain.WasChanged = false;
                        #endregion IsTrain

                        #region ProfileId
                        if (_Asset.ProfileID.IsNull == false)
                            ProfileID.Value = _Asset.ProfileID.Value;

                        if (_SetWasChanged == false) ProfileID.WasChanged = false;
                        #endregion ProfileId

                        #region PurgeDate
                        if (_AssetItem.PurgeDate.IsNull == false)
                            PurgeDate.Value = _AssetItem.PurgeDate.Value;

                        if (_SetWasChanged == false) PurgeDate.WasChanged = false;
                        #endregion PurgeDate

                        #region GroupGUID
                        // For a GroupType of SELECTION, GroupGuid is not taken from the row.
                        if (_AssetItem.GroupGuid.IsNull == false && _AssetItem.GroupType.Value != (byte)CIPRemoteConstants.GroupType.SELECTION)
                            GroupGuid.Value = _AssetItem.GroupGuid.Value;

                        if (_SetWasChanged == false) GroupGuid.WasChanged = false;
                        #endregion GroupGUID

                        #region GroupType
                        if (_AssetItem.GroupType.IsNull == false)
                            GroupType.Value = _AssetItem.GroupType.Value;

                        if (_SetWasChanged == false) GroupType.WasChanged = false;
                        #endregion GroupType

                        #region Category
                        if (_Asset.Category.IsNull == false)
                            this.Category.Value = _Asset.Category.Value;

                        if (_SetWasChanged == false) this.Category.WasChanged = false;
                        #endregion Category

                        #region FromChannelExplorer
                        if (_Asset.FromChannelExplorer.IsNull == false)
                            FromChannelExplorer.Value = _Asset.FromChannelExplorer.Value;

                        if (_SetWasChanged == false) FromChannelExplorer.WasChanged = false;
                        #endregion FromChannelExplorer

                        #region Owner
                        if (_AssetItem.Owner.IsNull == false)
                            Owner.Value = _AssetItem.Owner.Value;
                        if (_SetWasChanged == false) Owner.WasChanged = false;
                        #endregion Owner

                        #region TapeID
                        if (_Asset.TapeID.IsNull == false)
                            TapeID.Value = _Asset.TapeID.Value;

                        if (_SetWasChanged == false) TapeID.WasChanged = false;
                        #endregion TapeID

                        #region Mode
                        if (_AssetItem.Mode.IsNull == false)
                            Mode.Value = _AssetItem.Mode.Value;

                        if (_SetWasChanged == false) Mode.WasChanged = false;
                        #endregion Mode

                        #region FileName
                        if (_AssetItem.Filename.IsNull == false)
                            FileName.Value = _AssetItem.Filename.Value;

                        if (_SetWasChanged == false) FileName.WasChanged = false;
                        #endregion FileName

                        #region ThirdParty_ID
                        if (_AssetItem.ThirdParty_ID.IsNull == false)
                            ThirdParty_ID.Value = _AssetItem.ThirdParty_ID.Value;
                        if (_SetWasChanged == false) ThirdParty_ID.WasChanged = false;
                        #endregion ThirdParty_ID

                        #region VarID
                        if (_AssetItem.VarID.IsNull == false)
                            VarID.Value = _AssetItem.VarID.Value;

                        if (_SetWasChanged == false) VarID.WasChanged = false;
                        #endregion VarID

                        #region Keyword
                        // The keywords are reset before the keyword query so that slots without a
                        // row stay blank rather than keeping older values.
                        for (int i = 0; i < Keywords.Length; i++)
                        {
                            #region Initialise I.tm dans la base
                            // Each slot gets a new wrapper, so references to the earlier
                            // Keywords[i] objects no longer point into this clip.
                            Keywords[i] = new DataPrimitif<string>();
                            Keywords[i].Value = "";

                            if (_SetWasChanged == false) Keywords[i].WasChanged = false;
                            #endregion Initialise I.tm dans la base
                        }

                        // The keyword query runs on its own connection, which the finally block
                        // below closes.
                        CIpRemoteDb.CIpRemoteDb _IpRemoteDb = null;
                        System.Data.SqlClient.SqlDataReader _SqlDataReader = null;

                        try
                        {
                            _IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("Clip LoadFromDBEx", m_LogType);

                            // Reads the keyword values of this asset item, keeping only the two
                            // keyword types passed as @2 and @3.
                            String _Req = "SELECT [Value] FROM dbo.TorbetorFct_GetAssetItemKWs(@1) WHERE (TypeID=@2 OR TypeID=@3)";

                            // The parameters are numbered in the order they are passed: the item
                            // ID, then the two keyword type values.
                            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _Code = _IpRemoteDb.Select(ref _SqlDataReader, _Req,
                                   _AssetItem.ID.Value/*1*/, (int)KeywordType.AUTOMATIQUE_STRING /*2*/, (int)KeywordType.FIXE /*3*/ );

                            // A failed query leaves all five keywords blank, and loading goes on.
                            if (_Code == TorvoLinReturnCode.General.Default.OK)
                            {
                                // At most five rows are used; any more are ignored, and fewer
                                // leave the remaining slots blank.
                                for (int _idx = 0; _SqlDataReader.Read() && _idx < Keywords.Length; ++_idx)
                                {
                                    // Values are trimmed before they are stored.
                                    Keywords[_idx].Value = _SqlDataReader.GetString(0).Trim();
                                }
                            }
                        }
                        catch (Exception _Ex)
                        {
                            // Keyword errors are logged without stopping the rest of the load.
                            CLog.Log.AddException(m_LogType, _Ex);
                        }
                        finally
                        {
                            // Reader and connection are released whatever happened in the query.
                            try
                            {
                                if (_SqlDataReader != null)
                                {
                                    _SqlDataReader.Close();
                                    _SqlDataReader = null;
                                }

                                if (_IpRemoteDb != null)
                                {
                                    _IpRemoteDb.Destroy();
                                    _IpRemoteDb = null;
                                }
                            }
                            catch (Exception _Ex)
                            {
                                CLog.Log.AddException(m_LogType, _Ex);
                            }
                        }
                        #endregion Keyword

                        #region PrimaryType
                        // PrimaryType comes from the Asset, not the item.
                        if (_Asset.PrimaryType.IsNull == false)
                            PrimaryType.Value = _Asset.PrimaryType.Value;
                        if (_SetWasChanged == false) PrimaryType.WasChanged = false;
                        #endregion PrimaryType

                        #region LimitInTOD
                        // The eight timecodes below are each loaded only when present, with the
                        // WasChanged reset inside the null test.
                        if (_AssetItem.AssetItemTodLimitIn.IsNull == false)
                        {
                            LimitInTOD.Value = _AssetItem.AssetItemTodLimitIn.Value;

                            if (_SetWasChanged == false) LimitInTOD.WasChanged = false;
                        }
                        #endregion LimitInTOD

                        #region LimitOutTOD
                        if (_AssetItem.AssetItemTodLimitOut.IsNull == false)
                        {
                            LimitOutTOD.Value = _AssetItem.AssetItemTodLimitOut.Value;

                            if (_SetWasChanged == false) LimitOutTOD.WasChanged = false;
                        }
                        #endregion LimitOutTOD

                        #region TCInTOD
                        if (_AssetItem.AssetItemTodTCIn.IsNull == false)
                        {
                            TCInTOD.Value = _AssetItem.AssetItemTodTCIn.Value;

                            if (_SetWasChanged == false) TCInTOD.WasChanged = false;
                        }
                        #endregion TCInTOD

                        #region TCOutTOD
                        if (_AssetItem.AssetItemTodTCOut.IsNull == false)
                        {
                            TCOutTOD.Value = _AssetItem.AssetItemTodTCOut.Value;

                            if (_SetWasChanged == false) TCOutTOD.WasChanged = false;
                        }
                        #endregion TCOutTOD

                        #region LimitInUSR
                        if (_AssetItem.AssetItemUserLimitIn.IsNull == false)
                        {
                            LimitInUSR.Value = _AssetItem.AssetItemUserLimitIn.Value;

                            if (_SetWasChanged == false) LimitInUSR.WasChanged = false;
                        }
                        #endregion LimitInUSR

                        #region LimitOutUSR
                        if (_AssetItem.AssetItemUserLimitOut.IsNull == false)
                        {
                            LimitOutUSR.Value = _AssetItem.AssetItemUserLimitOut.Value;

                            if (_SetWasChanged == false) LimitOutUSR.WasChanged = false;
                        }
                        #endregion LimitOutUSR

                        #region TCInUSR
                        if (_AssetItem.AssetItemUserTCIn.IsNull == false)
                        {
                            TCInUSR.Value = _AssetItem.AssetItemUserTCIn.Value;

                            if (_SetWasChanged == false) TCInUSR.WasChanged = false;
                        }
                        #endregion TCInUSR

                        #region TCOutUSR
                        if (_AssetItem.AssetItemUserTCOut.IsNull == false)
                        {
                            TCOutUSR.Value = _AssetItem.AssetItemUserTCOut.Value;

                            if (_SetWasChanged == false) TCOutUSR.WasChanged = false;
                        }
                        #endregion TCOutUSR

                        #region LimitDuration
                        // LimitDuration comes from the Asset row.
                        if (_Asset.LimitDuration.IsNull == false)
                            LimitDuration.Value = _Asset.LimitDuration.Value;

                        if (_SetWasChanged == false) LimitDuration.WasChanged = false;
                        #endregion LimitDuration

                        #region LsmID
                        if (_AssetItem.LsmID.IsNull == false)
                            LsmID.Value = _AssetItem.LsmID.Value;

                        if (_SetWasChanged == false) LsmID.WasChanged = false;
                        #endregion LsmID

                        #region LsmSerialNum
                        // The serial number is stored here as the full value; only the byte codecs
                        // divide it by ten.
                        if (_AssetItem.LsmSerialNum.IsNull == false)
                            LsmSerialNum.Value = _AssetItem.LsmSerialNum.Value;

                        if (_SetWasChanged == false) LsmSerialNum.WasChanged = false;
                        #endregion LsmSerialNum

                        #region MaterialCreationDate
                        if (_AssetItem.MaterialCreationDate.IsNull == false)
                            MaterialCreationDate.Value = _AssetItem.MaterialCreationDate.Value;

                        if (_SetWasChanged == false) MaterialCreationDate.WasChanged = false;
                        #endregion MaterialCreationDate

                        #region MSListID
                        // The gang GUID is read under the MSListID label, matching how the two
                        // travel together on the wire.
                        if (_Asset.GangGuid.IsNull == false)
                            m_GangGuid.Value = _Asset.GangGuid.Value;

                        if (_SetWasChanged == false) m_GangGuid.WasChanged = false;
                        #endregion MSListId

                        #region MSListPos
                        // MSListID comes from the Asset.
                        if (_Asset.MSListID.IsNull == false)
                            MSListID.Value = _Asset.MSListID.Value;

                        if (_SetWasChanged == false) MSListID.WasChanged = false;
                        #endregion MSListID

                        #region MSListPos
                        if (_Asset.MSListPos.IsNull == false)
                            MSListPos.Value = _Asset.MSListPos.Value;

                        if (_SetWasChanged == false) MSListPos.WasChanged = false;
                        #endregion MSListPos

                        #region NbChannelAV
                        if (_AssetItem.NbChannelAV.IsNull == false)
                            NbChannelAV.Value = _AssetItem.NbChannelAV.Value;

                        if (_SetWasChanged == false) NbChannelAV.WasChanged = false;
                        #endregion NbChannelAV

                        #region OperationPending
                        if (_AssetItem.OperationPending.IsNull == false)
                            OperationPending.Value = _AssetItem.OperationPending.Value;

                        if (_SetWasChanged == false) OperationPending.WasChanged = false;
                        #endregion OperationPending

                        #region ProtectedStatus
                        if (_AssetItem.ProtectedStatus.IsNull == false)
                            ProtectedStatus.Value = _AssetItem.ProtectedStatus.Value;

                        if (_SetWasChanged == false) ProtectedStatus.WasChanged = false;
                        #endregion ProtectedStatus

                        #region AudioMode
                        if (_AssetItem.AudioMode.IsNull == false)
                            AudioMode.Value = _AssetItem.AudioMode.Value;

                        if (_SetWasChanged == false) AudioMode.WasChanged = false;
                        #endregion ProtectedStatus

                        #region ProtectIn
                        if (_AssetItem.ProtectIn.IsNull == false)
                            ProtectIn.Value = _AssetItem.ProtectIn.Value;

                        if (_SetWasChanged == false) ProtectIn.WasChanged = false;
                        #endregion ProtectIn

                        #region ProtectOut
                        if (_AssetItem.ProtectOut.IsNull == false)
                            ProtectOut.Value = _AssetItem.ProtectOut.Value;

                        if (_SetWasChanged == false) ProtectOut.WasChanged = false;
                        #endregion ProtectOut

                        #region ProtocolStatus
                        // ProtocolStatus is reset to 0 on every load.
                        ProtocolStatus.Value = 0;
                        if (_SetWasChanged == false) ProtocolStatus.WasChanged = false;
                        #endregion ProtocolStatus

                        #region SortLsmKey1
                        if (_AssetItem.SortLsmKey1.IsNull == false)
                            SortLsmKey1.Value = _AssetItem.SortLsmKey1.Value;

                        if (_SetWasChanged == false) SortLsmKey1.WasChanged = false;
                        #endregion SortLsmKey1

                        #region SortLsmKey2
                        if (_AssetItem.SortLsmKey2.IsNull == false)
                            SortLsmKey2.Value = _AssetItem.SortLsmKey2.Value;

                        if (_SetWasChanged == false) SortLsmKey2.WasChanged = false;
                        #endregion SortLsmKey2

                        #region SortLsmKey3
                        if (_AssetItem.SortLsmKey3.IsNull == false)
                            SortLsmKey3.Value = _AssetItem.SortLsmKey3.Value;

                        if (_SetWasChanged == false) SortLsmKey3.WasChanged = false;
                        #endregion SortLsmKey3

                        #region SortLsmKey4
                        if (_AssetItem.SortLsmKey4.IsNull == false)
                            SortLsmKey4.Value = _AssetItem.SortLsmKey4.Value;

                        if (_SetWasChanged == false) SortLsmKey4.WasChanged = false;
                        #endregion SortLsmKey4

                        #region SourceLouthId
                        if (_AssetItem.SourceLouthID.IsNull == false)
                            SourceLouthID.Value = _AssetItem.SourceLouthID.Value;

                        if (_SetWasChanged == false) SourceLouthID.WasChanged = false;
                        #endregion SourceLouthId

                        #region SourceName
                        // SourceName is reset to a constant rather than loaded.
                        SourceName.Value = "";

                        if (_SetWasChanged == false) SourceName.WasChanged = false;
                        #endregion SourceName

                        #region SQLStatus
                        // The status is narrowed through int to byte.
                        if (_AssetItem.Status.IsNull == false)
                            SQLStatus.Value = (byte)(int)_AssetItem.Status.Value;

                        if (_SetWasChanged == false) SQLStatus.WasChanged = false;
                        #endregion SQLStatus

                        #region TCDuration
                        if (_Asset.TCDuration.IsNull == false)
                            TCDuration.Value = _Asset.TCDuration.Value;

                        if (_SetWasChanged == false) TCDuration.WasChanged = false;
                        #endregion TCDuration

                        #region TCNoDrop
                        // TCNoDrop is reset to 0 here, which the XT_TYPE2 decoder later reads for
                        // LsmID-0 clips.
                        TCNoDrop.Value = 0;
                        if (_SetWasChanged == false) TCNoDrop.WasChanged = false;
                        #endregion TCNoDrop

                        #region ThumbnailTCRefPath
                        if (_Asset.ThumbnailTCRefPath.IsNull == false)
                            ThumbnailTCRefPath.Value = _Asset.ThumbnailTCRefPath.Value;

                        if (_SetWasChanged == false) ThumbnailTCRefPath.WasChanged = false;
                        #endregion ThumbnailTCRefPath

                        #region TrainValid
                        // TrainValid is loaded as 0, unlike Reset, which uses 1.
                        TrainValid.Value = 0;
                        if (_SetWasChanged == false) TrainValid.WasChanged = false;
                        #endregion TrainValid

                        #region VBI
                        if (_AssetItem.VBI.IsNull == false)
                            VBI.Value = _AssetItem.VBI.Value;

                        if (_SetWasChanged == false) VBI.WasChanged = false;
                        #endregion VBI

                        #region VideoCompressionRate
                        if (_AssetItem.VideoCompressionRate.IsNull == false)
                            VideoCompressionRate.Value = _AssetItem.VideoCompressionRate.Value;

                        if (_SetWasChanged == false) VideoCompressionRate.WasChanged = false;
                        #endregion VideoCompressionRate

                        #region VideoCompressionType
                        if (_AssetItem.VideoCompressionType.IsNull == false)
                            VideoCompressionType.Value = _AssetItem.VideoCompressionType.Value;

                        if (_SetWasChanged == false) VideoCompressionType.WasChanged = false;
                        #endregion VideoCompressionType

                        #region VideoFormat
                        // IpdVideoFormat and VideoFormat are two separate columns.
                        if (_AssetItem.IpdVideoFormat.IsNull == false)
                            IpdVideoFormat.Value = _AssetItem.IpdVideoFormat.Value;

                        if (_SetWasChanged == false) IpdVideoFormat.WasChanged = false;
                        #endregion VideoFormat

                        #region VideoFormat
                        // VideoFormat must be loaded before the day counts below, which divide by
                        // the frames in a day for this format.
                        if (_AssetItem.VideoFormat.IsNull == false)
                            VideoFormat.Value = _AssetItem.VideoFormat.Value;

                        if (_SetWasChanged == false) VideoFormat.WasChanged = false;
                        #endregion VideoFormat

                        #region VideoFrequency
                        if (_AssetItem.VideoFrequency.IsNull == false)
                            VideoFrequency.Value = _AssetItem.VideoFrequency.Value;

                        if (_SetWasChanged == false) VideoFrequency.WasChanged = false;
                        #endregion VideoFrequency

                        #region XFileStatus
                        if (_AssetItem.XFileStatus.IsNull == false)
                            XFileStatus.Value = _AssetItem.XFileStatus.Value;

                        if (_SetWasChanged == false) XFileStatus.WasChanged = false;
                        #endregion XFileStatus

                        #region RetryCounter
                        if (_AssetItem.RetryCounter.IsNull == false)
                            RetryCounter.Value = _AssetItem.RetryCounter.Value;

                        if (_SetWasChanged == false) RetryCounter.WasChanged = false;
                        #endregion RetryCounter

                        #region LastCreationRequest
                        if (_AssetItem.LastCreationRequest.IsNull == false)
                            LastCreationRequest.Value = _AssetItem.LastCreationRequest.Value;

                        if (_SetWasChanged == false) LastCreationRequest.WasChanged = false;
                        #endregion LastCreationRequest

                        #region AssetGUID
                        // AssetGuid comes from the Asset's Guid.
                        if (_Asset.Guid.IsNull == false)
                            AssetGuid.Value = _Asset.Guid.Value;

                        if (_SetWasChanged == false) AssetGuid.WasChanged = false;
                        #endregion AssetGUID

                        #region IsLight

                        if (_AssetItem.IsLight.IsNull == false)
                            IsLight.Value = _AssetItem.IsLight.Value;

                        if (_SetWasChanged == false) IsLight.WasChanged = false;

                        #endregion IsLight 

                        #region Gestion du calcul du ClipOver2Days
                        // Comparison is over the limit timecodes of both types: either pair with
                        // in above out sets the flag.
                        if (m_LimitInTOD.Value > m_LimitOutTOD.Value ||
                            m_LimitInUSR.Value > m_LimitOutUSR.Value)
                        {
                            // Computed after all the limits are loaded, and its WasChanged flag is
                            // not reset afterwards.
                            ClipOverTwoDays.Value = true;
                        }
                        else
                            ClipOverTwoDays.Value = false;
                        #endregion

                        #region Gestion du calcul du NbDays
                        // Integer division gives whole days: a TCOut position of two days' frames
                        // plus 10 gives 2.
                        NbDaysTOD.Value = Convert.ToInt32(TCOutTOD.Value.ToIRQ() / TimeCode.GetFrameInADay(VideoFormat.Value));

                        // The same calculation for the USR out point.
                        NbDaysUSR.Value = Convert.ToInt32(TCOutUSR.Value.ToIRQ() / TimeCode.GetFrameInADay(VideoFormat.Value));
                        #endregion

                        #region VirtualCamera
                        // The Virtual fields come from the Asset row and exist only through this
                        // load.
                        if (_Asset.VirtualCamera.IsNull == false)
                            VirtualCamera.Value = _Asset.VirtualCamera.Value;
                        if (_SetWasChanged == false) VirtualCamera.WasChanged = false;
                        #endregion VirtualCamera

                        #region VirtualLsmID
                        if (_Asset.VirtualLsmID.IsNull == false)
                            VirtualLsmID.Value = _Asset.VirtualLsmID.Value;

                        if (_SetWasChanged == false) VirtualLsmID.WasChanged = false;
                        #endregion VirtualLsmID

                        #region VirtualLsmSerialNum
                        if (_Asset.VirtualLsmSerialNum.IsNull == false)
                            VirtualLsmSerialNum.Value = _Asset.VirtualLsmSerialNum.Value;

                        if (_SetWasChanged == false) VirtualLsmSerialNum.WasChanged = false;
                        #endregion VirtualLsmSerialNum

                        #region VirtualDisplayLsmKey
                        if (_Asset.VirtualDisplayLsmKey.IsNull == false)
                            VirtualDisplayLsmKey.Value = _Asset.VirtualDisplayLsmKey.Value;

                        if (_SetWasChanged == false) VirtualDisplayLsmKey.WasChanged = false;
                        #endregion VirtualDisplayLsmKey

                        #region VirtualSortLsmKey1
                        if (_Asset.VirtualSortLsmKey1.IsNull == false)
                            VirtualSortLsmKey1.Value = _Asset.VirtualSortLsmKey1.Value;

                        if (_SetWasChanged == false) VirtualSortLsmKey1.WasChanged = false;
                        #endregion VirtualSortLsmKey1

                        #region VirtualSortLsmKey2
                        if (_Asset.VirtualSortLsmKey2.IsNull == false)
                            VirtualSortLsmKey2.Value = _Asset.VirtualSortLsmKey2.Value;

                        if (_SetWasChanged == false) VirtualSortLsmKey2.WasChanged = false;
                        #endregion VirtualSortLsmKey2

                        #region VirtualSortLsmKey3
                        if (_Asset.VirtualSortLsmKey3.IsNull == false)
                            VirtualSortLsmKey3.Value = _Asset.VirtualSortLsmKey3.Value;

                        if (_SetWasChanged == false) VirtualSortLsmKey3.WasChanged = false;
                        #endregion VirtualSortLsmKey3

                        #region VirtualSortLsmKey4
                        if (_Asset.VirtualSortLsmKey4.IsNull == false)
                            VirtualSortLsmKey4.Value = _Asset.VirtualSortLsmKey4.Value;

                        if (_SetWasChanged == false) VirtualSortLsmKey4.WasChanged = false;
                        #endregion VirtualSortLsmKey4

                        #region OffsetTC
                        // OffsetTC comes from the AssetItem.
                        if (_AssetItem.OffsetTC.IsNull == false)
                            OffsetTC.Value = _AssetItem.OffsetTC.Value;

                        if (_SetWasChanged == false) OffsetTC.WasChanged = false;
                        #endregion

                        #region Guid

                        if (_AssetItem.Guid.IsNull == false)
                            Guid.Value = _AssetItem.Guid.Value;

                        if (_SetWasChanged == false) Guid.WasChanged = false;
                        #endregion Guid

                        #region AssetItemType

                        if (_AssetItem.Type.IsNull == false)
                            AssetItemType.Value = _AssetItem.Type.Value;

                        if (_SetWasChanged == false) AssetItemType.WasChanged = false;
                        #endregion AssetItemType

                        // Set only after every block has run without throwing.
                        _bReturned = true;
                    }
                }
            }
            catch (Exception _Ex)
            {
                // Any exception leaves the fields loaded so far in place and returns false.
                CLog.Log.AddException(m_LogType, _Ex);
            }

            // false covers a missing AssetItem, a missing Asset or a failure part way through.
            return _bReturned;
        }


        /// <summary>
        ///     Permet de sauvegarder l'objet courrant en base.
        ///     Sauvegarde à la fois L'assetItem associé et L'asset associé.
        /// </summary>
        /// 18/03/2008
        /// <param name="_IpRemoteDb" >[I] Bd.</param>
        /// <param name="_LsmUserNetNbr" >[I] Numéro en dur du poste.</param>
        /// <param name="_AssetItemId" >[O] Id AssetItem</param>
        /// <param name="_AssetID" >[O] Id Asset</param>
        /// <param name="_GroupsPublished" >[I] Id des groups ou l'asset item auquel l'on attache le clip es publié</param>
        /// <returns>Si le code d'erreur est différent de TorvoLinCode.OK</returns>
        public Boolean SaveIntoDBEx(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, Byte _LsmUserNetNbr, Int32 _UserID, Int32[] _GroupsPublished, Boolean _FromUpdateOperation, out Int32 _AssetItemId, out Int32 _AssetID,
            out TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _error, out List<AssetItem> _linkedAssetItem, out Boolean _varIDChanged, out Boolean _TCRestripped, out Boolean _ModifyTcIn, out Boolean _ClipRetrimmed)
        {
            // _Continue carries success through every stage: each stage checks it, and the final
            // value is returned.
            Boolean _Continue = true;
            // The out values start at -1, and _error at OK, until AssetItem.SaveIntoDBEx fills
            // them.
            _AssetItemId = -1;
            _AssetID = -1;
            _error = TorvoLinReturnCode.General.Default.OK;
            // An empty list, so callers never get null when the save stops early.
            _linkedAssetItem = new List<AssetItem>();
            // _IdAssetItem is an exact match found by ID or by LSM keys; _IdAssetItemHead is a
            // match found only by louth and material IDs.
            Int32 _IdAssetItem = -1;
            Int32 _IdAssetItemHead = -1;
            // PNS is the default mode until the source item step reads the real one.
            Mode _Mode = CIPRemoteConstants.Mode.PNS;
            // One reader variable is reused by several queries and closed in finally.
            System.Data.SqlClient.SqlDataReader _SqlDataReader = null;
            _varIDChanged = false;
            _TCRestripped = false;
            _ModifyTcIn = false;
            _ClipRetrimmed = false;

            // Filled from a matching row so that the name-preserving step can compare against the
            // stored name.
            String _LastIPClipName = null;
            // Despite its name, this holds the storage ID, which the MediaItem below reuses as its
            // StorageID.
            Int32 _LastIPClipID = -1;
            // s_Lock is set in its declaration, so this test always passes in the shown code.
            if (s_Lock != null)
            {
                // The lock covers all the static s_ work objects, which every Clip shares; without
                // it two saves at once would overwrite each other's rows.
                lock (s_Lock)
                {
                    try
                    {
                        #region LsmID == 0
                        // Clips with LsmID 0 are saved without any protect, limit or timecode
                        // values.
                        if (m_LsmID.Value == 0)
                        {
                            m_ProtectIn.SetToNull();
                            m_ProtectOut.SetToNull();
                            m_BorneIn.SetToNull();
                            m_BorneOut.SetToNull();
                            m_LimitInTOD.SetToNull();
                            m_LimitInUSR.SetToNull();
                            m_LimitOutTOD.SetToNull();
                            m_LimitOutUSR.SetToNull();
                            m_LimitDuration.SetToNull();
                            m_TCInTOD.SetToNull();
                            m_TCInUSR.SetToNull();
                            m_TCOutTOD.SetToNull();
                            m_TCOutUSR.SetToNull();
                            m_TCDuration.SetToNull();
                            m_OffsetTC.SetToNull();
                        }
                        #endregion

                        #region SourceLouthID
                        // On a first save, a changed but blank SourceLouthID takes the ClipLouthID
                        // value.
                        if (_FromUpdateOperation == false && m_SourceLouthID.WasChanged == true && m_LsmID.Value != 0 && m_SourceLouthID.Value.Trim() == "" &&
                            !m_ClipLouthID.IsNull && m_ClipLouthID.Value.Trim() != "")
                        {
                            // Clips other than LsmID 0 thereby point to themselves as source.
                            m_SourceLouthID.Value = m_ClipLouthID.Value;
                        }
                        else if (_FromUpdateOperation == true && m_SourceLouthID.WasChanged == true && m_LsmID.Value != 0 && m_SourceLouthID.Value.Trim() == "")
                        {
                            // On an update, a blank SourceLouthID is nulled and marked unchanged
                            // so that it does not overwrite the stored value.
                            m_SourceLouthID.SetToNull();
                            m_SourceLouthID.WasChanged = false;
                        }
                        #endregion

                        #region Declaration des objets de la bases
                        // The shared work objects are replaced at the start of each save so that
                        // nothing carries over from the previous clip.
                        s_SourceItem = new SourceItem();
                        s_SourceItemList = new List<SourceItem>();
                        s_Source = new Source();
                        s_MediaItem = new MediaItem();
                        s_Media = new Media();
                        s_AssetItem = new AssetItem();

                        // The list is reused if it already exists, but always emptied.
                        if (s_AssetItemList == null)
                            s_AssetItemList = new List<AssetItem>();

                        s_AssetItemList.Clear();

                        #endregion Declaration

                        #region Creation LSMKey
                        // Both Camera and LsmID are needed for the display key.
                        if (m_Camera.IsNull == false && m_LsmID.IsNull == false)
                        {
                            if (m_LsmID.Value == 0)
                            {
                                // LsmID 0 gives "Cam" plus the camera, a slash and the two-digit
                                // net number: camera B on net 3 gives "CamB/03".
                                m_DisplayLsmKey.Value = "Cam" + m_Camera.Value.ToString() + "/" + string.Format("{0:D2}", _LsmUserNetNbr);
                            }
                            else
                            {
                                // Otherwise a three-digit LsmID comes first: LsmID 12, camera B
                                // and net 3 give "012B/03".
                                m_DisplayLsmKey.Value = string.Format("{0:D3}", m_LsmID.Value) + m_Camera.Value.ToString() + "/" + string.Format("{0:D2}", _LsmUserNetNbr);
                            }
                        }

                        #endregion Creation LSMKey

                        #region Creation SortLSM Key1

                        // The sort key orders by net number, then a form of LsmID, then camera.
                        if (m_Camera.IsNull == false && m_LsmID.IsNull == false)
                        {
                            if (m_LsmID.Value == 0)
                            {
                                // LsmID 0 gives net, "000" and camera: "03000B".
                                m_SortLsmKey1.Value = string.Format("{0:D2}", _LsmUserNetNbr) + string.Format("{0:D3}", m_LsmID.Value) + m_Camera.Value.ToString();
                            }
                            else if (m_LsmID.Value < 100)
                            {
                                if (m_LsmID.Value % 10 == 0)
                                {
                                    // Below 100, a multiple of ten gives "A", the tens digit, "A"
                                    // and camera: LsmID 40 gives "03A4AB".
                                    m_SortLsmKey1.Value = string.Format("{0:D2}", _LsmUserNetNbr) + "A" + string.Format("{0:D1}", m_LsmID.Value / 10) + "A" + m_Camera.Value.ToString();
                                }
                                else
                                {
                                    // Other values below 100 give "A" and two digits: LsmID 45
                                    // gives "03A45B" and LsmID 5 gives "03A05B".
                                    m_SortLsmKey1.Value = string.Format("{0:D2}", _LsmUserNetNbr) + "A" + string.Format("{0:D2}", m_LsmID.Value) + m_Camera.Value.ToString();
                                }
                            }
                            else
                            {
                                if (m_LsmID.Value % 10 == 0)
                                {
                                    // From 100, a multiple of ten drops the last digit and adds
                                    // "A": LsmID 120 gives "0312AB".
                                    m_SortLsmKey1.Value = string.Format("{0:D2}", _LsmUserNetNbr) + string.Format("{0:D2}", m_LsmID.Value / 10) + "A" + m_Camera.Value.ToString();
                                }
                                else
                                {
                                    // Other values keep three digits: LsmID 123 gives "03123B".
                                    m_SortLsmKey1.Value = string.Format("{0:D2}", _LsmUserNetNbr) + string.Format("{0:D3}", m_LsmID.Value) + m_Camera.Value.ToString();
                                }
                            }
                        }

                        #endregion Creation SortLSM Key1

                        #region Storage Source
                        // The recorder source chain runs only for LsmID 0 clips, and only when the
                        // serial, camera, name, material and louth IDs are all set.
                        if (!m_LsmID.IsNull && !m_LsmSerialNum.IsNull && !m_Camera.IsNull && !m_IPClipName.IsNull && !m_ClipMaterialID.IsNull && !m_ClipLouthID.IsNull && m_LsmID.Value == 0)
                        {
                            /////Insert SourceItem 1 line

                            #region SourceItem
                            if (_Continue && m_IPClipName.Value.Trim() == "")
                            {
                                // The serial number as text is the fallback when no storage name
                                // is found.
                                int _numStorage = m_LsmSerialNum.Value;
                                // For serial 1230 the fallback text is "1230".
                                string _numStorageValue = _numStorage.ToString();
                                Object _Result = null;

                                // Looks up the name of the SAN storage that has this serial
                                // number.
                                if (_IpRemoteDb.Scalar(ref _Result, "SELECT Name From Storage WHERE Type=@1 AND SerialNumber=@2"
                                    , (int)StorageType.SAN/*1*/, m_LsmSerialNum.Value/*2*/) == TorvoLinReturnCode.General.Default.OK)
                                {
                                    // The name is used only when a real string comes back.
                                    if (_Result != null && _Result != DBNull.Value && _Result is String)
                                    {
                                        _numStorageValue = (String)_Result;
                                    }
                                }

                                ///Prise de l'initiale du CAMERA
                                m_IPClipName.Value = string.Format("{0:D2}", _LsmUserNetNbr) + "_" +
                                    _numStorageValue.Trim() + "_" +
                                        "REC" + CUtilities.GetCameraID(m_Camera.Value);
            }

                            // The source item is identified by the serial number, the RECORDER
                            // type and the camera number.
                            if (_Continue)
            {
                                // These three keys are also what the duplicate check below
                                // searches on.
                                s_SourceItem.LsmSerialNum.Value = m_LsmSerialNum.Value;
                                s_SourceItem.Type.Value = SourceItemType.RECORDER;
                                s_SourceItem.Num.Value = CUtilities.GetCameraID(m_Camera.Value);
                                s_SourceItem.Name.Value = m_IPClipName.Value;

                                // The storage row gives the StorageID used by both the source item
                                // and the media item.
                                Storage _Storage = new Storage();
                                _Storage.Type.Value = StorageType.SAN;
                                _Storage.SerialNumber.Value = m_LsmSerialNum.Value;

                                // A failed storage load leaves StorageID unset and _LastIPClipID
                                // at -1.
                                if (_Storage.LoadFromDB(_IpRemoteDb, false) == true)
                                {
                                    s_SourceItem.StorageID.Value = _Storage.ID.Value;
                                    // Kept for the MediaItem's StorageID.
                                    _LastIPClipID = _Storage.ID.Value;
                    }

                                // A first save sets online status from TrainValid; an update
                                // always marks the source online.
                                if (_FromUpdateOperation == false)
                                {
                                    // TrainValid 1 marks the source ONLINE and records that it has
                                    // been online before.
                                    if (m_TrainValid.Value == 1)
                                    {
                                        s_SourceItem.Online.Value = OnlineStatus.ONLINE;
                                        s_SourceItem.HasAlreadyBeenOnline.Value = true;
                                    }
                                    else
                                    {
                                        s_SourceItem.Online.Value = OnlineStatus.OFFLINE;
                                    }

                                    CLog.Log.AddLog(m_LogType, m_LsmSerialNum.Value.ToString() + "." + m_LsmID.Value.ToString() + m_Camera.Value.ToString() + " Train Valid  = " + m_TrainValid.Value.ToString());
                                }
                                else
                                {
                                    // Update operations force ONLINE.
                                    s_SourceItem.Online.Value = OnlineStatus.ONLINE;
                                    s_SourceItem.HasAlreadyBeenOnline.Value = true;
                                }

                                ///Génération de l'item
                                if (s_SourceItem.UpdateInDB(_IpRemoteDb, false) == false)
                                {
                                    // If the update failed, this key-only copy checks whether the
                                    // row already exists before anything is inserted.
                                    SourceItem _TempSourceItem = new SourceItem();
                                    _TempSourceItem.Type.Value = s_SourceItem.Type.Value;
                                    _TempSourceItem.LsmSerialNum.Value = s_SourceItem.LsmSerialNum.Value;
                                    _TempSourceItem.Num.Value = s_SourceItem.Num.Value;

                                    // A matching row means the update should have worked, so its
                                    // ID is taken, the update is redone and the event is logged as
                                    // critical.
                                    if (_TempSourceItem.ExistInDB(_IpRemoteDb, false) == true)
                                    {
                                        // Copying the existing ID keeps a second source item from
                                        // being inserted.
                                        s_SourceItem.ID.Value = _TempSourceItem.ID.Value;
                                        s_SourceItem.UpdateInDB(_IpRemoteDb, false);

                                        // Logged as critical before the row is reloaded.
                                        CLog.Log.AddCritical(m_LogType, "Clip : SourceItem would have been inserted twice");
                                        s_SourceItem.LoadFromDB(_IpRemoteDb, false);
                                    }
                                    else
                                    {
                                        // With no existing row, a new Source named after the clip
                                        // is created first, because the source item needs its ID.
                                        s_Source.Name.Value = m_IPClipName.Value;

                                        CLog.Log.AddCritical(m_LogType, "Insert Source Item - " + s_SourceItem.ToString());

                                        // A failed Source insert stops the whole save.
                                        if (s_Source.InsertInDB(_IpRemoteDb, false) == false)
                                        {
                                            _Continue = false;
                                        }

                                        ///On ajout le relation entre l'asset courrante et la nouvelle source
                                        if (_Continue)
                                        {
                                            // The new source item is linked to the new Source and
                                            // marked NEW before insertion.
                                            s_SourceItem.SourceID.Value = s_Source.ID.Value;
                                            s_SourceItem.Status.Value = CIPRemoteConstants.SQLStatus.NEW;

                                            if (s_SourceItem.InsertInDB(_IpRemoteDb, false) == false)
                                            {
                                                _Continue = false;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // After a successful update the row is reloaded so that fields
                                    // such as SourceID and Mode are current.
                                    s_SourceItem.LoadFromDB(_IpRemoteDb, false);
                                }

                                // The source item's mode decides the PNS handling here and the
                                // AssetItem mode later.
                                _Mode = s_SourceItem.Mode.Value;
                                // In PNS mode the Source is renamed to match the clip name.
                                if (_Mode == CIPRemoteConstants.Mode.PNS)
                                {
                                    s_Source = new Source();
                                    s_Source.ID.Value = s_SourceItem.SourceID.Value;
                                    s_Source.Name.Value = m_IPClipName.Value;
                                    s_Source.UpdateInDB(_IpRemoteDb, false);
                                }
                            }
                            #endregion SourceItem

                            #region MediaItem
                            // The media item describes the complete recording for this recorder
                            // source.
                            if (_Continue)
                            {
                                // Name, type, status, source link and storage are set before the
                                // online state is worked out.
                                s_MediaItem.Name.Value = m_IPClipName.Value;
                                s_MediaItem.Type.Value = MediaItemType.COMPLETE;
                                s_MediaItem.Status.Value = CIPRemoteConstants.SQLStatus.NEW;
                                s_MediaItem.SourceItemID.Value = s_SourceItem.ID.Value;
                                // The storage ID found earlier, or -1 when none was found.
                                s_MediaItem.StorageID.Value = _LastIPClipID;

                                // The source item is queried again by its keys to get its current
                                // online state.
                                s_SourceItem = new SourceItem();
                                s_SourceItem.LsmSerialNum.Value = m_LsmSerialNum.Value;
                                s_SourceItem.Type.Value = SourceItemType.RECORDER;
                                s_SourceItem.Num.Value = CUtilities.GetCameraID(m_Camera.Value);
                                // SelectFromDB returns null on failure, which stops the save.
                                s_SourceItemList = s_SourceItem.SelectFromDB<SourceItem>(_IpRemoteDb, false);

                                // An empty list counts as offline rather than as a failure.
                                if (s_SourceItemList != null)
                                {
                                    if (s_SourceItemList.Count != 0)
                                    {
                                        // The first matching source item sets the media item's
                                        // online state.
                                        s_MediaItem.Online.Value = (OnlineStatus)s_SourceItemList[0].Online;
                                    }
                                    else
                                    {
                                        s_MediaItem.Online.Value = OnlineStatus.OFFLINE;
                                    }
                                }
                                else
                                {
                                    // A null list means the query failed.
                                    _Continue = false;
                                }

                                // Before this media item is saved, older complete media items for
                                // the same recorder are moved from ONLINE to OFFLINE.
                                if (_Continue == true)
                                {
                                    Int32 _ReturnValue = 0;
                                    // The SET uses @5 (OFFLINE) and the WHERE uses @4 (ONLINE), so
                                    // only rows currently online are switched off.
                                    _IpRemoteDb.Update(out _ReturnValue, "UPDATE MediaItem SET Online=@5 WHERE LsmSerialNum=@1 AND LsmID=@2 AND Camera=@3 AND Online=@4 AND Type=@6"/*1..5*/,
                                            m_LsmSerialNum.Value/*1*/, m_LsmID.Value/*2*/, m_Camera.Value/*3*/, OnlineStatus.ONLINE/*4*/, OnlineStatus.OFFLINE/*5*/, MediaItemType.COMPLETE/*6*/);

                                    // Keys and IDs that identify this complete recording.
                                    s_MediaItem.LsmSerialNum.Value = m_LsmSerialNum.Value;
                                    s_MediaItem.LsmID.Value = m_LsmID.Value;
                                    s_MediaItem.Camera.Value = m_Camera.Value;
                                    s_MediaItem.MaterialID.Value = m_ClipMaterialID.Value;
                                    s_MediaItem.LouthID.Value = m_ClipLouthID.Value;
                                    s_MediaItem.Type.Value = MediaItemType.COMPLETE;

                                    // If no row was updated, a Media is found or created so that a
                                    // new media item can be attached to it.
                                    if (s_MediaItem.UpdateInDB(_IpRemoteDb, false) == false)
                    {
                                        // Finds the newest Media already used by another item of
                                        // the same recorder source under a different name, so that
                                        // the recordings share one Media.
                                        String _Sql = "SELECT distinct Media.* FROM (SourceItem INNER JOIN MediaItem ON SourceItem.ID=MediaItem.SourceItemID) " +
                                            "INNER JOIN  Media ON MediaItem.MediaID=Media.ID WHERE SourceID = (" +
                                            "\t\tSELECT SourceID FROM SourceItem WHERE LsmSerialNum = @1 AND Num = @2 AND Type = @3" +
                                            ") AND MediaItem.LsmID=0 AND SourceItem.Name != @4 AND MediaItem.Type=@5 order by Media.ID DESC";

                                        List<Media> _Media;
                                        s_Media.SelectFromDB<Media>(_IpRemoteDb, _Sql, new object[] { m_LsmSerialNum.Value/*1*/, CUtilities.GetCameraID(m_Camera.Value)/*2*/,
                                      SourceItemType.RECORDER/*3*/, m_IPClipName.Value/*4*/, MediaItemType.COMPLETE/*5*/ }, false, out _Media);

                                        // Reuses the newest matching Media when there is one.
                                        if (_Media.Count > 0)
                                        {
                                            s_Media = _Media[0];
                                        }
                                        else
                                        {
                                            s_Media.Name.Value = m_IPClipName.Value;
                        }

                                        // A new Media is inserted only when none was found; a
                                        // failed insert stops the save.
                                        if (_Media.Count == 0 && s_Media.InsertInDB(_IpRemoteDb, false) == false)
                                        {
                                            _Continue = false;
                                        }

                                        // The media item is inserted under the chosen Media.
                                        if (_Continue)
                                        {
                                            s_MediaItem.MediaID.Value = s_Media.ID.Value;

                                            if (s_MediaItem.InsertInDB(_IpRemoteDb, false) == false)
                                            {
                                                _Continue = false;
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion MediaItem

                            #region MediaItem Complete on met online pns
                            // In PNS mode the Media's name follows the clip name.
                            if (_Mode == CIPRemoteConstants.Mode.PNS)
                            {
                                // When the media item has no MediaID yet, the online LsmID-0 media
                                // item for this recorder and camera supplies one.
                                if (s_MediaItem.MediaID.IsNull)
                                {
                                    Object _MediaID_Result = null;

                                    // Only an Int32 result is accepted.
                                    if (_IpRemoteDb.Scalar(ref _MediaID_Result, "SELECT MediaID FROM MediaItem WHERE LsmSerialNum=@1 AND LsmID=0 AND Camera=@2 AND Online=@3"
                                        , s_MediaItem.LsmSerialNum.Value/*1*/, s_MediaItem.Camera.Value/*2*/, (byte)OnlineStatus.ONLINE/*3*/) == TorvoLinReturnCode.General.Default.OK)
                                    {
                                        if (_MediaID_Result != null && _MediaID_Result != DBNull.Value && _MediaID_Result is Int32)
                                        {
                                            s_MediaItem.MediaID.Value = (Int32)_MediaID_Result;
                                        }
                                    }
                                }

                                // The Media is renamed through a new object that carries only ID
                                // and Name.
                                s_Media = new Media();
                                s_Media.ID.Value = s_MediaItem.MediaID.Value;
                                s_Media.Name.Value = m_IPClipName.Value;
                                s_Media.UpdateInDB(_IpRemoteDb, false);
                            }
                            #endregion
                        }


                        #endregion Storage Source

                        #region assetitem + asset
                        // Finds which asset item this clip maps to before it is saved.
                        if (_Continue)
                        {
                            // Both IDs start unset, so the lookups below run in order and stop at
                            // the first match.
                            _IdAssetItem = -1;
                            _IdAssetItemHead = -1;

                            ///// On controle si la mise à jour ou l'insertion doit être traité pour cette asset item
                            //////// Récupération en dur d'un Asset
                            #region IPClipID
                            if (_IdAssetItem == -1 && m_IPClipID.IsNull == false)
                            {
                                // First choice: an asset item whose ID is this clip's IPClipID.
                                s_AssetItem = new AssetItem();
                                s_AssetItem.ID.Value = m_IPClipID.Value;

                                // The online state set here is put on s_AssetItem, which is
                                // replaced with a new AssetItem before the final save.
                                if (m_LsmID.Value == 0)
                                {
                                    if (_FromUpdateOperation == false)
                                    {
                                        // TrainValid 1 means ONLINE, anything else OFFLINE.
                                        s_AssetItem.Online.Value = (m_TrainValid.Value == 1) ? OnlineStatus.ONLINE : OnlineStatus.OFFLINE;

                                        CLog.Log.AddLog(m_LogType, m_LsmSerialNum.Value.ToString() + "." + m_LsmID.Value.ToString() + m_Camera.Value.ToString() + " Train Valid  = " + m_TrainValid.Value.ToString());
                                    }
                                    else
                                    {
                                        s_AssetItem.Online.Value = OnlineStatus.ONLINE;
                                    }
                                }
                                else
                                {
                                    // Clips other than LsmID 0 change online state only during
                                    // updates.
                                    if (_FromUpdateOperation == true)
                                    {
                                        s_AssetItem.Online.Value = OnlineStatus.ONLINE;
                                    }
                                }

                                // Only an existing row counts as a match.
                                if (s_AssetItem.ExistInDB(_IpRemoteDb, false) == true)
                                {
                                    _IdAssetItem = s_AssetItem.ID.Value;
                                }

                            }
                            #endregion IPClipID

                            #region LsmSerialNum LsmId Camera
                            // Second choice: a clip with the same serial, LsmID and camera whose
                            // status is below 128.
                            if (_IdAssetItem == -1 && m_LsmSerialNum.IsNull == false && m_LsmID.IsNull == false && m_Camera.IsNull == false)
                            {
                                //Logiquement il ne faudrait jamais passer à 0 à cause du contrôle des nouveautés et anciennetées
                                //on ne devrait avoir qu'une ligne retournée mais aussi prévoir plus de une
                                //on ajoute le ClipLouthId par sécurité pour dire que c'est bien le même clip
                                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _result = TorvoLinReturnCode.General.Default.NOT_OK;

                                // The base query; for LsmID 0 the louth ID is added, since several
                                // recordings can share those keys.
                                String _Req = "SELECT ID, Name FROM AssetItem WHERE LsmSerialNum=@1 AND LsmID=@2 AND Camera=@3 AND Type=@4 AND Status<128";

                                // An LsmID of 0 alone is not unique, so the louth ID is required
                                // as well.
                                if (m_LsmID.Value == 0)
                                {
                                    // Adds parameter @5.
                                    _Req = _Req + " AND ClipLouthID=@5";
                                    _result = _IpRemoteDb.Select(ref _SqlDataReader, _Req, m_LsmSerialNum.Value/*1*/,
                                        m_LsmID.Value/*2*/, m_Camera.Value.ToString()/*3*/, (byte)CIPRemoteConstants.AssetItemType.CLIP/*4*/, m_ClipLouthID.Value/*5*/);
                                }
                                else
                                {
                                    _result = _IpRemoteDb.Select(ref _SqlDataReader, _Req, m_LsmSerialNum.Value/*1*/,
                                    m_LsmID.Value/*2*/, m_Camera.Value.ToString()/*3*/, (byte)CIPRemoteConstants.AssetItemType.CLIP/*4*/);
                    }

                                // When several rows match, only the first is used.
                                if (_result == TorvoLinReturnCode.General.Default.OK)
                    {
                                    // The ID and the stored name are taken when not null.
                                    if (_SqlDataReader.Read())
                                    {
                                        if (!_SqlDataReader.IsDBNull(0))
                                            _IdAssetItem = _SqlDataReader.GetInt32(0);

                                        if (!_SqlDataReader.IsDBNull(1))
                                            _LastIPClipName = _SqlDataReader.GetString(1);
                                    }

                                    // The shared reader is closed at once so that the next query
                                    // can use it.
                                    _SqlDataReader.Close();
                                    _SqlDataReader = null;
                        }
                            }
                            #endregion LsmSerialNum LsmId Camera

                            #region ClipLouthId ClipMaterialId
                            // Third choice: asset items with the same louth and material IDs.
                            if (_IdAssetItem == -1 && m_ClipLouthID.IsNull == false && m_ClipMaterialID.IsNull == false)
                            {
                                s_AssetItem = new AssetItem();

                                
                                //liste des asset items qui ont le même louthID et le même materialId
                                String _Req = "Select ID, AssetID, LsmID, LsmSerialNum, Camera FROM AssetItem WHERE ClipLouthID=@1 AND ClipMaterialID=@2 AND Type = @3";

                                // These settings on s_AssetItem are not what the query uses; the
                                // query takes its values from the parameters.
                                s_AssetItem.ClipLouthID.Value = m_ClipLouthID.Value;
                                s_AssetItem.ClipMaterialID.Value = m_ClipMaterialID.Value;
                                s_AssetItem.Type.Value = CIPRemoteConstants.AssetItemType.CLIP;

                                // Each row becomes a minimal AssetItem with ID, AssetID and LSM
                                // keys.
                                if (_IpRemoteDb.Select(ref _SqlDataReader, _Req, m_ClipLouthID.Value/*1*/, m_ClipMaterialID.Value/*2*/, (byte)CIPRemoteConstants.AssetItemType.CLIP/*3*/) == TorvoLinReturnCode.General.Default.OK)
                                {
                                    // A new list, so earlier matches do not mix in.
                                    s_AssetItemList = new List<AssetItem>();
                                    while (_SqlDataReader.Read())
                                    {
                                        AssetItem _CurrentAssetItem = new AssetItem();
                                        _CurrentAssetItem.ID.Value = _SqlDataReader.GetInt32(0);
                                        _CurrentAssetItem.AssetID.Value = _SqlDataReader.GetInt32(1);
                                        _CurrentAssetItem.LsmID.Value = _SqlDataReader.GetInt16(2);
                                        _CurrentAssetItem.LsmSerialNum.Value = _SqlDataReader.GetInt32(3);
                                        _CurrentAssetItem.Camera.Value = _SqlDataReader.GetString(4)[0];

                                        s_AssetItemList.Add(_CurrentAssetItem);
                    }

                                    _SqlDataReader.Close();
                                    _SqlDataReader = null;
                    }
                                else
                                {
                                    s_AssetItemList = null;
                                }


                                // A failed select stops the save through the else branch.
                                if (s_AssetItemList != null)
                                {
                                    // One match is taken as the head item and supplies the
                                    // AssetID.
                                    if (s_AssetItemList.Count != 0)
                        {
                            // With several matches, the one whose serial, LsmID and camera equal
                            // this clip's is chosen.
                            if (s_AssetItemList.Count == 1)
                            {
                                            // Stored as the head ID, which becomes the AssetItem
                                            // ID only when no exact match was found.
                                            _IdAssetItemHead = s_AssetItemList[0].ID.Value;
                                            m_AssetID.Value = s_AssetItemList[0].AssetID.Value;
                                            //on a trouvé un asset item avec le même louthId et materialId
                                            //on ne touche pas à ce qui est associé

                                        }
                                        else
                                        {
                                            //on a plus qu'un asset item
                                            //on regarde s'il y en a un qui correspond à notre clip =>loguID + matérialid+camera+ LSMID+ lsmSerialId
                                            if (!m_LsmSerialNum.IsNull && !m_LsmID.IsNull && !m_Camera.IsNull)
                                            {
                                                // The first matching item wins.
                                                foreach (AssetItem _CurrentAssetItem in s_AssetItemList)
                                                {
                                                    // Items with any null key are skipped.
                                                    if (!_CurrentAssetItem.LsmSerialNum.IsNull && !_CurrentAssetItem.LsmID.IsNull && !_CurrentAssetItem.Camera.IsNull)
                                                        if (_CurrentAssetItem.LsmSerialNum.Value == m_LsmSerialNum.Value && _CurrentAssetItem.LsmID.Value == m_LsmID.Value && _CurrentAssetItem.Camera.Value == m_Camera.Value)
                                                        {
                                                            _IdAssetItemHead = _CurrentAssetItem.ID.Value;
                                                            m_AssetID.Value = _CurrentAssetItem.AssetID.Value;
                                                            break;
                                }
                            }
                        }
                                        }
                                    }
                                    else
                                    {
                                        //Si on ne trouve pas d'asset item on tente avec une source louth id, TCin et TCOut
                                        s_AssetItem = new AssetItem();
                                        // With no louth/material match, an item with the same
                                        // source louth ID and TOD in/out points is looked for.
                                        s_AssetItem.ClipLouthID.Value = m_ClipLouthID.Value;
                                        s_AssetItem.ClipMaterialID.Value = m_ClipMaterialID.Value;
                                        s_AssetItem.SourceLouthID.Value = m_SourceLouthID.Value;
                                        s_AssetItem.AssetItemTodTCIn.Value = m_TCInTOD.Value;
                                        s_AssetItem.AssetItemTodTCOut.Value = m_TCOutTOD.Value;
                                        // Match is by example, through the fields set on
                                        // s_AssetItem.
                                        s_AssetItemList = s_AssetItem.SelectFromDB<AssetItem>(_IpRemoteDb, false);

                                        // Only a single unambiguous match is used, and only its
                                        // AssetID is taken, not its ID.
                                        if (s_AssetItemList != null && s_AssetItemList.Count == 1)
                                        {
                                            m_AssetID.Value = s_AssetItemList[0].AssetID.Value;

                                            // The earlier stored name has priority over this one.
                                            if (String.IsNullOrEmpty(_LastIPClipName))
                                                _LastIPClipName = s_AssetItemList[0].Name.Value;
                                        }
                                    }
                                }
                                else
                                {
                                    // A failed louth/material query stops the save.
                                    _Continue = false;
                                }
                            }
                            #endregion ClipLouthId ClipMaterialId

                            #region StockageInDB
                            // Storage step: name reconciliation, then the AssetItem save.
                            if (_Continue == true)
                            {
                                // Runs only when the name changed and a stored name is known, to
                                // decide whether the stored longer name should be kept.
                                if (IPClipName.WasChanged == true &&
                                    _LastIPClipName != null &&
                                    !IPClipName.IsNull)
                                {
                                    // The current name's Unicode state decides the comparison
                                    // width.
                                    Boolean _CurrentUnicode, _LastUnicode;

                                    // Called only for its Unicode out value.
                                    CConvert.Converter.StringToByteArray(IPClipName.Value, IPClipName.Value.Length, out _CurrentUnicode);
                                    // The stored name's encoded length is compared with the width.
                                    byte[] _TestByte = CConvert.Converter.StringToByteArray(_LastIPClipName, _LastIPClipName.Length, out _LastUnicode);

                                    // A padded copy of the current name used for the prefix test.
                                    String _SmartTrainPlayIPClipName = IPClipName.Value;

                                    // 24 is the short name width and 64 the long one.
                                    int _sizeMax = 24;
                                    int _sizeMax2 = 64;

                                    // Unicode halves the short width to 12 characters.
                                    if (_CurrentUnicode == true)
                                        _sizeMax = _sizeMax / 2;

                                    // Shorter names are padded with spaces to the short width.
                                    if (_SmartTrainPlayIPClipName.Length < _sizeMax)
                                        _SmartTrainPlayIPClipName = _SmartTrainPlayIPClipName.PadRight(_sizeMax, ' ');

                                    // Names between the two widths are padded to 64; a name
                                    // exactly at the short width is left as it is.
                                    if (_SmartTrainPlayIPClipName.Length > _sizeMax && _SmartTrainPlayIPClipName.Length < _sizeMax2)
                                        _SmartTrainPlayIPClipName = _SmartTrainPlayIPClipName.PadRight(_sizeMax2, ' ');

                                    // Only a stored name whose encoding is longer than the short
                                    // width can win.
                                    if (_TestByte.Length > _sizeMax)
                                    {
                                        // When the stored name starts with the padded current
                                        // name, the stored name is kept: "GOAL" padded to 24
                                        // characters matches a stored name made of those 24
                                        // characters followed by more text.
                                        if (_LastIPClipName.StartsWith(_SmartTrainPlayIPClipName))
                                            IPClipName.Value = _LastIPClipName;
                                    }
                        }

                                // A new AssetItem receives the resolved ID and is saved from this
                                // clip's data.
                                s_AssetItem = new AssetItem();

                                // The source item's mode applies only to LsmID 0 clips.
                                if (m_LsmID.Value == 0)
                                {
                                    s_AssetItem.Mode.Value = _Mode;
                                }

                                // An exact match takes precedence over the louth/material head
                                // match.
                                if (_IdAssetItem != -1)
                                {
                                    s_AssetItem.ID.Value = _IdAssetItem;
                                }
                                else if (_IdAssetItemHead != -1)
                                {
                                    s_AssetItem.ID.Value = _IdAssetItemHead;
                            }

                                // Always saved as a CLIP item.
                                s_AssetItem.Type.Value = CIPRemoteConstants.AssetItemType.CLIP;

                                // The AssetItem saves itself from this clip and fills every out
                                // parameter; its result becomes this method's result.
                                _Continue = s_AssetItem.SaveIntoDBEx(_IpRemoteDb, this, _LsmUserNetNbr, _UserID, _GroupsPublished, out _AssetItemId, out _AssetID, out _error, out _linkedAssetItem, out _varIDChanged, out _TCRestripped, out _ModifyTcIn, out _ClipRetrimmed);

                                // The logsheet links are updated only after a successful save.
                                if (_Continue)
                                {
                                    // Passes the saved item to the logsheet link step.
                                    CheckAssetItemWithMediaMatID(s_AssetItem);
                                }

                            }
                            #endregion
                        }
                        #endregion
                    }
                    catch (Exception _Ex)
                    {
                        // Any exception is logged and makes the save return false.
                        CLog.Log.AddException(m_LogType, _Ex);

                        // Marks the save as failed.
                        _Continue = false;
                    }
                    finally
                    {
                        // Closes whatever reader a query left open.
                        try
                        {
                            if (_SqlDataReader != null)
                            {
                                _SqlDataReader.Close();
                                _SqlDataReader = null;
                            }
                        }
                        catch (Exception _Ex)
                        {
                            CLog.Log.AddException(m_LogType, _Ex);
                        }
                    }
                }
            }

            // true only when every stage that ran succeeded.
            return _Continue;
        }


        /// <summary>
        /// Loads the asset item by ID and, when it exists, runs the logsheet link step on it.
        /// </summary>
        public static void CheckAssetItemWithMediaMatID(Int32 _AssetItemID)
        {
            try
            {
                AssetItem _AssetItem = new AssetItem();
                _AssetItem.ID.Value = _AssetItemID;
                // LoadFromDB(true) here; the other loads in this file pass false.
                if (_AssetItem.LoadFromDB(true) == true)
                {
                    CheckAssetItemWithMediaMatID(_AssetItem);
                }
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }
        }


        /// <summary>
        /// Opens its own connection and closes it in finally, so it does not depend on the caller's
        /// connection or lock.
        /// </summary>
        public static void CheckAssetItemWithMediaMatID(AssetItem assetItem)
        {

            CIpRemoteDb.CIpRemoteDb _IpRemoteDb = null;
            System.Data.SqlClient.SqlDataReader _SqlDataReader = null;
            int _ReturnValue = -1;
            try
            {
                // A dedicated connection for this step.
                _IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("CheckAssetItemWithMediaMatID", m_LogType);

                // For each logsheet linked to this asset, records assetItem.ClipLouthID in
                // LogsheetAssetMaterielID unless that logsheet already has it, so repeated calls
                // add no duplicates.
                _IpRemoteDb.Insert(out _ReturnValue, "INSERT INTO LogsheetAssetMaterielID (LogsheetID,AssetID,MaterielID, ProtectedMedia) SELECT LogsheetID, AssetID, @1, ProtectedMedia FROM LogsheetAsset WHERE AssetID=@2 " +
                                       "AND Not EXISTS  ( SELECT 0 from LogsheetAssetMaterielID WHERE LogsheetAsset.LogsheetID=LogsheetID AND MaterielID = @1 )", assetItem.ClipLouthID.Value, assetItem.AssetID.Value);

                // Then finds every logsheet that has recorded this item's ClipMaterialID.
                String _Req = "Select LogsheetID, ProtectedMedia from LogsheetAssetMaterielID where MaterielID = @1";

                // A failed select or a null reader means no logsheets are processed.
                if (_IpRemoteDb.Select(ref _SqlDataReader, _Req, assetItem.ClipMaterialID.Value) == TorvoLinReturnCode.General.Default.OK && _SqlDataReader != null)
                {
                    while (_SqlDataReader.Read())
                    {
                        // Rows with a null logsheet ID are skipped.
                        if (!_SqlDataReader.IsDBNull(0))
                        {
                            // InsertInLogsheetAsset opens its own connection, so it can run while
                            // this reader is still open.
                            InsertInLogsheetAsset(_SqlDataReader.GetInt32(0), _SqlDataReader.GetBoolean(1), assetItem);
                        }
                    }
                }
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }
            finally
            {
                // Reader and connection are released even after an error.
                try
                {
                    if (_SqlDataReader != null)
                    {
                        _SqlDataReader.Close();
                        _SqlDataReader = null;
                    }

                    if (_IpRemoteDb != null)
                    {
                        _IpRemoteDb.Destroy();
                        _IpRemoteDb = null;
                    }
                }
                catch (Exception _Ex)
                {
                    CLog.Log.AddException(m_LogType, _Ex);
                }
            }
        }

        /// <summary>
        /// Links an asset to a logsheet: makes sure there is a relevant-media row for the item's
        /// media, then adds a LogsheetAsset row if the pair is missing.
        /// </summary>
        public static void InsertInLogsheetAsset(Int32 LogsheetID, bool ProtectedMedia, AssetItem assetItem)
        {

            CIpRemoteDb.CIpRemoteDb _IpRemoteDb = null;
            System.Data.SqlClient.SqlDataReader _SqlDataReader = null;
            object _CountId = null;
            object _mdeIdresult = null;
            int _ReturnValueId = -1;
            int _MediaID = -1;
            try
            {
                // A separate connection, closed in finally.
                _IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("InsertInLogsheetAsset", m_LogType);

                MediaItem _MediaItem = new MediaItem();
                // Nothing happens unless the item's MediaItem can be loaded.
                _MediaItem.ID.Value = assetItem.MediaItemID.Value;
                Int32 _LogsheetRelevantId = 0;
                // The MediaItem's MediaID is the fallback media for CLIP items.
                if (_MediaItem.LoadFromDB(false))
                {
                    // Looks for a relevant-media row on this logsheet for the first media item
                    // with this source louth ID, ordered by Online and then ID.
                    String _Req = "Select ID from LogsheetRelevantMedia where MediaID = (SELECT TOP 1 MediaID FROM MediaItem WHERE LouthID=@1 order by Online, ID) and LogsheetID = @2";

                    // When the select fails, neither a relevant-media row nor a LogsheetAsset row
                    // is created.
                    if (_IpRemoteDb.Select(ref _SqlDataReader, _Req, assetItem.SourceLouthID.Value, LogsheetID) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // An existing row is reused through its ID.
                        if (_SqlDataReader.Read())
                        {
                            _LogsheetRelevantId = _SqlDataReader.GetInt32(0);
                            _SqlDataReader.Close();
                            _SqlDataReader = null;
                        }
                        else
                        {
                            _SqlDataReader.Close();
                            _SqlDataReader = null;
                            // Otherwise a media ID is chosen: CLIP items use their own MediaItem's
                            // MediaID.
                            if (assetItem.Type.Value == CIPRemoteConstants.AssetItemType.CLIP)
                            {
                                // Taken from the MediaItem loaded above.
                                _MediaID = _MediaItem.MediaID.Value;
                            }
                            else
                            {
                                // Other item types look up media by source louth ID.
                                _Req = "SELECT TOP 1 MediaID FROM MediaItem WHERE LouthID=@1 order by Online, ID";

                                if (_IpRemoteDb.Scalar(ref _mdeIdresult, _Req, assetItem.SourceLouthID.Value) == TorvoLinReturnCode.General.Default.OK && _mdeIdresult != null && _mdeIdresult != DBNull.Value && _mdeIdresult is Int32)
                                {
                                    _MediaID = (Int32)_mdeIdresult;
                                }
                                // Still nothing: an offline complete media item of the asset's
                                // COLLECTION items is tried, and failing that a new Media is
                                // created.
                                if (_MediaID == -1)
                                {
                                    Media _Media = new Media();
                                    // The source louth IDs of this asset's COLLECTION items lead
                                    // to an offline complete media item.
                                    _Req = "SELECT TOP 1 MediaID FROM MediaItem where LouthID IN(SELECT SourceLouthID FROM AssetItem WHERE AssetID=@1 and Type=@2) AND Type=@3 AND Online=@4";
                                    if (_IpRemoteDb.Scalar(ref _mdeIdresult, _Req, assetItem.AssetID.Value, (byte)CIPRemoteConstants.AssetItemType.COLLECTION, (byte)MediaItemType.COMPLETE, (byte)OnlineStatus.OFFLINE) == TorvoLinReturnCode.General.Default.OK && _mdeIdresult != null && _mdeIdresult != DBNull.Value && _mdeIdresult is Int32)
                                    {
                                        _MediaID = (Int32)_mdeIdresult;
                                        _Media.ID.Value = _MediaID;
                                    }
                                    _Media.Name.Value = assetItem.Name.Value;

                                    // A found media ID skips the insert; otherwise a new Media
                                    // named after the asset item is inserted, and then an offline
                                    // complete MediaItem is attached to it.
                                    if (_MediaID != -1 || _Media.InsertInDB(_IpRemoteDb, false))
                                    {
                                        // The new media item carries the source louth ID, so later
                                        // lookups by that ID find it.
                                        MediaItem _MediaItemHD = new MediaItem();
                                        _MediaItemHD.MediaID.Value = _Media.ID.Value;
                                        _MediaItemHD.Online.Value = OnlineStatus.OFFLINE;
                                        _MediaItemHD.Type.Value = MediaItemType.COMPLETE;
                                        _MediaItemHD.Status.Value = CIPRemoteConstants.SQLStatus.NEW;
                                        _MediaItemHD.LouthID.Value = assetItem.SourceLouthID.Value;
                                        _MediaItemHD.Name.Value = assetItem.Name.Value;
                                        if (_MediaItemHD.InsertInDB(_IpRemoteDb, false))
                                        {
                                            _MediaID = _MediaItemHD.MediaID.Value;
                                        }
                                    }
                                }
                            }

                            // A relevant-media row links the logsheet to the chosen media.
                            LogsheetRelevantMedia _LogsheetRelevantMedia = new LogsheetRelevantMedia();
                            _LogsheetRelevantMedia.AssociationType.Value = AssociationType.IMPORTED;
                            _LogsheetRelevantMedia.LogsheetID.Value = LogsheetID;
                            _LogsheetRelevantMedia.MediaID.Value = _MediaID;
                            _LogsheetRelevantMedia.IsPreview.Value = false;
                            _LogsheetRelevantMedia.AssociationType.Value = AssociationType.None;
                            // Shown for display but not marked as a preview.
                            _LogsheetRelevantMedia.DisplayForPreview.Value = true;
                            // Inserted through InsertInDB(false), without the connection opened
                            // here.
                            _LogsheetRelevantMedia.InsertInDB(false);
                            _LogsheetRelevantId = _LogsheetRelevantMedia.ID.Value;
                            if (_SqlDataReader != null)
                            {
                                _SqlDataReader.Close();
                                _SqlDataReader = null;
                            }

                            Int32 _ReturnValue = -1;
                            // The logsheet's NbrelevantMedia count is recomputed from the table,
                            // not incremented.
                            _IpRemoteDb.Update(out _ReturnValue, "update logsheet set NbrelevantMedia=(SELECT Count(0) FROM LogsheetRelevantMedia where logsheetid=@1) where ID=@1", LogsheetID);
                        }

                        // A LogsheetAsset row is added only when this logsheet and asset are not
                        // already paired.
                        _Req = "Select count(*) from LogsheetAsset where LogsheetID = @1 and AssetID = @2";

                        // A DBNull count skips the insert.
                        if (_IpRemoteDb.Scalar(ref _CountId, _Req, LogsheetID, assetItem.AssetID.Value) == TorvoLinReturnCode.General.Default.OK && _CountId != DBNull.Value && (Int32)_CountId <= 0)
                        {
                            // The new row starts with Deactivated 0 and carries the ProtectedMedia
                            // flag passed in.
                            _Req = "Insert into LogsheetAsset (LogsheetID,AssetID,LogsheetRelevantMediaID,ProtectedMedia,Deactivated) Values (@1,@2,@3,@4,@5)";

                            _IpRemoteDb.Insert(out _ReturnValueId, _Req, LogsheetID, assetItem.AssetID.Value, _LogsheetRelevantId, ProtectedMedia, 0);
                        }
                    }
                }
            }
            catch (Exception _Ex)
            {
                // Any failure is logged; there is no return value to report it.
                CLog.Log.AddException(m_LogType, _Ex);
            }
            finally
            {
                try
                {
                    if (_SqlDataReader != null)
                    {
                        _SqlDataReader.Close();
                        _SqlDataReader = null;
                    }

                    if (_IpRemoteDb != null)
                    {
                        _IpRemoteDb.Destroy();
                        _IpRemoteDb = null;
                    }
                }
                catch (Exception _Ex)
                {
                    CLog.Log.AddException(m_LogType, _Ex);
                }
            }
        }

        /// <summary>
        ///     Permet de mettre un log si le LOGINFOS est à VRAI
        /// </summary>
        /// 19/11/2007
        /// <param name="_Log" >[I] Log de debug</param>
        private void AddLog(string _Log)
        {
            // Logging failures are themselves logged and never reach the encode or decode code.
            try
            {
                // Debug lines are written only while LOGINFOS is true.
                if (LOGINFOS == true)
                {
                    CLog.Log.AddLog((int)CLog.APPLICATIONS.DEBUGCLIENTIP, _Log);
                }
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }
        }

        #region Table commun
        /// <summary>
        /// Binding tables shared by every Clip instance through the PropertiesBinding and
        /// DBPropertiesBinding overrides.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding>
            s_PropertiesBinding = null, s_DBPropertiesBinding = null;
        #endregion

        /// <summary>
        /// Controls the debug output of AddLog.
        /// </summary>
        private bool LOGINFOS;

        #region Variable en dur
        /// <summary>
        /// Shared by all instances through TableName.
        /// </summary>
        private static string s_TableName = "";
        #endregion

        #region parameter for saveInDBEx
        /// <summary>
        /// Work objects shared by every Clip. SaveIntoDBEx replaces them at its start and touches
        /// them only inside its lock.
        /// </summary>
        static SourceItem s_SourceItem = new SourceItem();
        static List<SourceItem> s_SourceItemList = new List<SourceItem>();
        static Source s_Source = new Source();
        static MediaItem s_MediaItem = new MediaItem();
        static Media s_Media = new Media();
        static AssetItem s_AssetItem = new AssetItem();
        static List<AssetItem> s_AssetItemList = new List<AssetItem>();
        #endregion

        /// <summary>
        /// The lock that serializes SaveIntoDBEx across all instances.
        /// </summary>
        private static object s_Lock = new object();
    }
}
