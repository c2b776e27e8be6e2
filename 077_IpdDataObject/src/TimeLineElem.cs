/*
 * Holds one timeline element as a set of change-tracked value wrappers, keeps database mapping
 * metadata on its properties, and converts a fixed subset of those values to and from a flat byte
 * record. ToByte writes that subset in one fixed order and writes zero for any wrapper whose
 * WasChanged is false. FromByte reads the same order back from a given offset and returns the
 * offset just past the record. The two methods must keep an identical field order and identical
 * field widths, or every later field is read from the wrong position. The tag lists, track,
 * colours and machine type are plain in-memory fields and never enter the byte record.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using RenlaNix;


namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// The TableDBName string and the FieldDBName strings on the properties carry the mapping
    /// names; the record built by ToByte is independent of that attribute metadata.
    /// </summary>
    [Serializable]
    [TableDBName("TimeLineElem")]
    public class TimelineElem : DataObjectBase
    {
        /// <summary>
        /// The display colours have no FieldDBName attribute and no place in the byte record, so
        /// they exist only in memory on this instance.
        /// </summary>
        private Color m_ForeColor;
        private Color m_BackColor;

        /// <summary>
        /// The owning track starts as null and is only set through the Track property; nothing in
        /// this class fills it in.
        /// </summary>
        private TimelineTrack m_Track = null;
        /// <summary>
        /// All six tag lists start as null and are not created by the constructor, so code reading
        /// them must handle null until something assigns a list.
        /// </summary>
        private List<TimelineTag> m_TagsSwap;
        private List<TimelineTag> m_TagsGPI;
        private List<TimelineTag> m_TagsLevelOut;
        private List<TimelineTag> m_TagsLevelIn;
        private List<TimelineTag> m_TagsEffectGPI;
        private List<TimelineTag> m_Locators;

        /// <summary>
        /// This value has no mapping attribute and is not written by ToByte, so it is lost when the
        /// element is rebuilt from bytes.
        /// </summary>
        private CIPRemoteConstants.TypeMachine m_TypeMachine;

        /// <summary>
        /// Both binding maps are static, so every TimelineElem shares one pair; each class keeps
        /// its own static fields behind these overrides, so maps stored here are not seen by other
        /// DataObjectBase types.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Shared by all instances and starting empty; setting TableName on any one element changes
        /// it for every element.
        /// </summary>
        private static string s_TableName = "";

        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
       
        /// <summary>
        /// The setter writes the static field, so assigning through one instance replaces the map
        /// for all instances of this class.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            set { s_PropertiesBinding = value; }
            get { return s_PropertiesBinding; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            set { s_DBPropertiesBinding = value; }
            get { return s_DBPropertiesBinding; }
        }

        #region Field definition
        /// <summary>
        /// Each mapped property returns its wrapper with no setter, so values change through the
        /// wrapper itself; in some rows the attribute string differs from the property name, for
        /// example TimelineTrackID with "TrackID" and ElemLabel with "Label", so trace a mapping by
        /// that string.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<Int32> ID { get { return m_ID; } }
        [FieldDBName(true, "TrackID", false, false, false, false, true)]
        public DataPrimitif<Int32> TimelineTrackID { get { return m_TimelineTrackID; } }

        [FieldDBName(false, "LsmTimeLineNum", false, true, false, true, true)]
        public DataPrimitif<UInt16> LsmTimeLineNum { get { return m_LsmTimeLineNum; } }

        [FieldDBName(false, "LsmTrackNum", false, true, false, true, true)]
        public DataPrimitif<UInt16> LsmTrackNum { get { return m_LsmTrackNum; } }

        [FieldDBName(true, "LsmElemNum", false, true, false, true, true)]
        public DataPrimitif<UInt32> LsmElemNum { get { return m_LsmElemNum; } }

        [FieldDBName(true, "IRQIn", false, false, false, true, true)]
        public DataPrimitif<UInt32> IRQIn { get { return m_IRQIn; } }

        [FieldDBName(true, "ClipLouthID", false, false, false, false, true)]
        public DataPrimitif<string> ClipLouthID { get { return m_ClipLouthID; } }

        /// <summary>
        /// Time codes sit in DataObject wrappers holding a TimeCode object; ToByte writes them
        /// through TimeCode.ToByte and FromByte fills them from 8-byte slices.
        /// </summary>
        [FieldDBName(true, "TCIn", false, false, false, true, true)]
        public DataObject<TimeCode> TCIn { get { return m_TCIn; } }

        [FieldDBName(true, "TCOut", false, false, false, true, true)]
        public DataObject<TimeCode> TCOut { get { return m_TCOut; } }

        [FieldDBName(true, "TcTypeTransmitted", false, false, false, true, true)]
        public DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> TcTypeTransmitted { get { return m_TcTypeTransmitted; } }

        [FieldDBName(true, "FieldShortIn", false, true, false, true, true)]
        public DataPrimitif<UInt32> FieldShortIn { get { return m_FieldShortIn; } }

        [FieldDBName(true, "FieldShortOut", false, true, false, true, true)]
        public DataPrimitif<UInt32> FieldShortOut { get { return m_FieldShortOut; } }

        [FieldDBName(true, "SpeedN", false, true, false, true, true)]
        public DataPrimitif<Int16> SpeedN { get { return m_SpeedN; } }

        [FieldDBName(true, "SpeedD", false, true, false, true, true)]
        public DataPrimitif<UInt16> SpeedD { get { return m_SpeedD; } }

        [FieldDBName(true, "EffectType", false, true, false, false, false)]
        public DataPrimitif<byte> EffectType { get { return m_EffectType; } }

        [FieldDBName(true, "EffectDuration", false, true, false, false, false)]
        public DataPrimitif<UInt16> EffectDuration { get { return m_EffectDuration; } }

        [FieldDBName(true, "EffectPos", false, true, false, false, false)]
        public DataPrimitif<UInt16> EffectPos { get { return m_EffectPos; } }

        [FieldDBName(true, "Synchro", false, true, false, true, true)]
        public DataPrimitif<UInt32> Synchro { get { return m_Synchro; } }

        [FieldDBName(true, "Status", false, true, false, true, true)]
        public DataPrimitif<UInt16> Status { get { return m_Status; } }

        /// <summary>
        /// TagSize has false as its first attribute argument but is still part of the byte record,
        /// written and read straight after Status.
        /// </summary>
        [FieldDBName(false, "TagSize", false, true, false, true, true)]
        public DataPrimitif<UInt16> TagSize { get { return m_TagSize; } }

        [FieldDBName(true, "FreezeMode", false, true, false, false, false)]
        public DataPrimitif<byte> FreezeMode { get { return m_FreezeMode; } }

        [FieldDBName(false, "TLVersion", false, true, false, false, false)]
        public DataPrimitif<byte> TLVersion { get { return m_TLVersion; } }

        [FieldDBName(true, "SQLStatus", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.SQLStatus, byte> SQLStatus { get { return m_SQLStatus; } }

        [FieldDBName(true, "Label", false, true, false, false, true)]
        public DataPrimitif<string> ElemLabel { get { return m_label; } }


        /// <summary>
        /// The clip limit and clip time code values from here down are mapped by attribute only and
        /// take no part in ToByte or FromByte.
        /// </summary>
        [FieldDBName(false, "ClipLimitIn", false, false, false, true, true)]
        public DataObject<TimeCode> ClipLimitIn { get { return m_ClipLimitIn; } }

        [FieldDBName(false, "ClipLimitOut", false, false, false, true, true)]
        public DataObject<TimeCode> ClipLimitOut { get { return m_ClipLimitOut; } }

        [FieldDBName(false, "ClipTCIn", false, false, false, true, true)]
        public DataObject<TimeCode> ClipTCIn { get { return m_ClipTCIn; } }

        [FieldDBName(false, "ClipTCOut", false, false, false, true, true)]
        public DataObject<TimeCode> ClipTCOut { get { return m_ClipTCOut; } }

        [FieldDBName(false, "Black", false, true, false, false, false)]
        public DataPrimitif<Boolean> Black { get { return m_Black; } }

        [FieldDBName(false, "ClipID", false, false, false, false, true)]
        public DataPrimitif<Int32> ClipID { get { return m_ClipID; } }

        [FieldDBName(false, "SourceTracks", false, true, false, true, true)]
        public DataPrimitif<UInt16> SourceTracks { get { return m_SourceTracks; } }

        [FieldDBName(false, "AudioTracks", false, true, false, true, true)]
        public DataPrimitif<UInt16> AudioTracks { get { return m_AudioTracks; } }

        [FieldDBName(true, "Muted", false, true, false, false, false)]
        public DataPrimitif<byte> Muted { get { return m_Muted; } }

         [FieldDBName(true, "SynchronizeGUID", false, true, false, false, false)]
        public DataPrimitif<string> SynchronizeGUID { get { return m_SynchronizeGUID; } }

        [FieldDBName(true, "LsmID", false, true, false, false, false)]
        public DataPrimitif<string> LsmID { get { return m_LsmID; } }

        [FieldDBName(true, "LsmSerialNum", false, true, false, false, false)]
        public DataPrimitif<Int32> LsmSerialNum { get { return m_LsmSerialNum; } }

        [FieldDBName(false, "VideoFormat", false, true, false, false, false)]
        public DataPrimitif<byte> VideoFormat { get { return m_VideoFormat; } }

        [FieldDBName(false, "PercentageCopiing", false, true, false, false, false)]
        public DataPrimitif<UInt16> PercentageCopiing { get { return m_PercentageCopiing; } }

        [FieldDBName(false, "NbChannelAV", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte> NbChannelAV { get { return m_NbChannelAV; } }

        [FieldDBName(false, "ClipProtectIn", false, true, false, false, false)]
        public DataPrimitif<Int32> ClipProtectIn { get { return m_ClipProtectIn; } }

        [FieldDBName(false, "UserType", false, true, false, false, false)]
        public DataPrimitif<byte> UserType { get { return m_UserType; } }

        [FieldDBName(false, "ClipName", false, true, false, false, true)]
        public DataPrimitif<string> ClipName { get { return m_ClipName; } }

        [FieldDBName(false, "VarID", false, true, false, false, true)]
        public DataPrimitif<string> VarID { get { return m_VarID; } }

        [FieldDBName(false, "DiffStatus", false, true, false, false, false)]
        public DataPrimitif<byte> DiffStatus { get { return m_DiffStatus; } }

        [FieldDBName(false, "TCSourceTOD", false, false, false, true, true)]
        public DataObject<TimeCode> TCSourceTOD { get { return m_TCSourceTOD; } }

        [FieldDBName(false, "TCSourceUSR", false, false, false, true, true)]
        public DataObject<TimeCode> TCSourceUSR { get { return m_TCSourceUSR; } }

        [FieldDBName(false, "MSListID", false, false, false, true, true)]
        public DataPrimitif<int> MSListID { get { return m_MSListID; } }

        [FieldDBName(false, "IsInJobRestoreList", false, false, false, false, false)]
        public DataPrimitif<Boolean> IsInJobRestoreList { get { return m_IsInJobRestoreList; } }
        #endregion


        #region property definition
        /// <summary>
        /// Plain auto-style accessors with no change tracking, unlike the wrapper properties above.
        /// </summary>
        public Color ForeColor { get { return m_ForeColor; } set { m_ForeColor = value; } }
        public Color BackColor { get { return m_BackColor; } set { m_BackColor = value; } }

        public TimelineTrack Track { get { return m_Track; } set { m_Track = value; } }
        public List<TimelineTag> TagsSwap { get { return m_TagsSwap; } set { m_TagsSwap = value; } }
        public List<TimelineTag> TagsLevelOut { get { return m_TagsLevelOut; } set { m_TagsLevelOut = value; } }
        public List<TimelineTag> TagsGPI { get { return m_TagsGPI; } set { m_TagsGPI = value; } }
        public List<TimelineTag> TagsLevelIn { get { return m_TagsLevelIn; } set { m_TagsLevelIn = value; } }
        public List<TimelineTag> TagsEffectGPI { get { return m_TagsEffectGPI; } set { m_TagsEffectGPI = value; } }
        public List<TimelineTag> Locators { get { return m_Locators; } set { m_Locators = value; } }

        public CIPRemoteConstants.TypeMachine TypeMachine { get { return m_TypeMachine; } set { m_TypeMachine = value; } }

        #endregion

        /// <summary>
        /// These three wrappers are private rather than protected like the rest, and none of them
        /// is written into or read from the byte record.
        /// </summary>
        [FieldDBName(false, "IRQDuration", false, false, false, true, true)]
        public DataPrimitif<UInt32> IRQDuration { get { return m_IRQDuration; } }

        [FieldDBName(false, "MediaItemID", false, false, false, true, true)]
        public DataPrimitif<Int32> MediaItemID { get { return m_MediaItemID; } }

        [FieldDBName(false, "UseClipName", false, true, false, false, false)]
        public DataPrimitif<Boolean> UseClipName { get { return m_UseClipName; } }

        #region DataObject
        /// <summary>
        /// Every wrapper is created at field initialisation, so each property returns a non-null
        /// wrapper from construction onward unless a derived class replaces one of these protected
        /// fields.
        /// </summary>
        protected DataPrimitif<Int32> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<Int32> m_TimelineTrackID = new DataPrimitif<int>();
        protected DataPrimitif<UInt16> m_LsmTimeLineNum = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt16> m_LsmTrackNum = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt32> m_LsmElemNum = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt32> m_IRQIn = new DataPrimitif<UInt32>();
        protected DataPrimitif<string> m_ClipLouthID = new DataPrimitif<string>();
        protected DataObject<TimeCode> m_TCIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TCOut = new DataObject<TimeCode>();
        protected DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> m_TcTypeTransmitted = new DataEnum<CIPRemoteConstants.TC_PRIMARY, byte>();
        protected DataPrimitif<UInt32> m_FieldShortIn = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt32> m_FieldShortOut = new DataPrimitif<UInt32>();
        protected DataPrimitif<Int16> m_SpeedN = new DataPrimitif<Int16>();
        protected DataPrimitif<UInt16> m_SpeedD = new DataPrimitif<UInt16>();
        protected DataPrimitif<byte> m_EffectType = new DataPrimitif<byte>();
        protected DataPrimitif<UInt16> m_EffectDuration = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt16> m_EffectPos = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt32> m_Synchro = new DataPrimitif<UInt32>();
        protected DataPrimitif<UInt16> m_Status = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt16> m_TagSize = new DataPrimitif<UInt16>();
        protected DataPrimitif<byte> m_FreezeMode = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_TLVersion = new DataPrimitif<byte>();
        protected DataEnum<CIPRemoteConstants.SQLStatus, byte> m_SQLStatus = new DataEnum<CIPRemoteConstants.SQLStatus, byte>();
        protected DataPrimitif<string> m_label = new DataPrimitif<string>();
        protected DataObject<TimeCode> m_ClipLimitIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_ClipLimitOut = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_ClipTCIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_ClipTCOut = new DataObject<TimeCode>();
        protected DataPrimitif<Boolean> m_Black = new DataPrimitif<bool>();
        protected DataPrimitif<Int32> m_ClipID = new DataPrimitif<int>();
        protected DataPrimitif<UInt16> m_SourceTracks = new DataPrimitif<UInt16>();
        protected DataPrimitif<UInt16> m_AudioTracks = new DataPrimitif<UInt16>();
        protected DataPrimitif<byte> m_Muted = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_SynchronizeGUID = new DataPrimitif<string>();
        protected DataPrimitif<string> m_LsmID = new DataPrimitif<string>();
        protected DataPrimitif<Int32> m_LsmSerialNum = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_VideoFormat = new DataPrimitif<byte>();
        protected DataPrimitif<UInt16> m_PercentageCopiing = new DataPrimitif<UInt16>();
        protected DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte> m_NbChannelAV = new DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte>();
        protected DataPrimitif<Int32> m_ClipProtectIn = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_UserType = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_ClipName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_VarID = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_DiffStatus = new DataPrimitif<byte>();
        protected DataObject<TimeCode> m_TCSourceTOD = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TCSourceUSR = new DataObject<TimeCode>();
        protected DataPrimitif<int> m_MSListID = new DataPrimitif<int>();
        protected DataPrimitif<Boolean> m_IsInJobRestoreList = new DataPrimitif<Boolean>();

        private DataPrimitif<UInt32> m_IRQDuration = new DataPrimitif<UInt32>();
        private DataPrimitif<Int32> m_MediaItemID = new DataPrimitif<int>();
        private DataPrimitif<Boolean> m_UseClipName = new DataPrimitif<Boolean>();
        #endregion
        
        /// <summary>
        /// All members are initialised by their field initialisers; the constructor only passes
        /// fixed arguments to the base class.
        /// </summary>
        public TimelineElem()
            : base("TimelineElem", 0, 0)
        {
        }

        #region creation d'un bytearray de l'objet (pour être utilisé en IP)

        /// <summary>
        /// The record is built in a List and turned into an array at the end, so its length follows
        /// from the fields written: 40 bytes of numbers and flags, plus TimelineLouthIDSize bytes
        /// for the ID, plus whatever each TimeCode.ToByte returns.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> tResult = new List<byte>();
            try
            {
                bool tTroncate;
                UInt32 tTmpUInt32 = 0;
                UInt16 tTmpUInt16 = 0;
                Int16 tTmpInt16 = 0;
                byte tTmpByte;


                // Resets the inherited m_UnicodeFlag to a fresh one-byte array on every call;
                // FromByte does the same.
                m_UnicodeFlag = new byte[1];
                // Each field follows one rule: a wrapper with WasChanged false is written as zero
                // of its type, so a freshly built element gives a record of all zero numbers with
                // the same layout.
                tTmpByte = m_TLVersion.WasChanged ? m_TLVersion.Value : (byte)0;
                tResult.Add(tTmpByte);
                tTmpUInt16 = m_LsmTimeLineNum.WasChanged ? m_LsmTimeLineNum.Value : (UInt16)0;
                tResult.AddRange(CConvert.Converter.UInt16ToByteArray(tTmpUInt16));
                tTmpUInt16 = m_LsmTrackNum.WasChanged ? m_LsmTrackNum.Value : (UInt16)0;
                tResult.AddRange(CConvert.Converter.UInt16ToByteArray(tTmpUInt16));
                tTmpUInt32 = m_LsmElemNum.WasChanged ? m_LsmElemNum.Value : (UInt32)0;
                tResult.AddRange(CConvert.Converter.UInt32ToByteArray(tTmpUInt32));
                tTmpUInt32 = m_IRQIn.WasChanged ? m_IRQIn.Value : (UInt32)0;
                tResult.AddRange(CConvert.Converter.UInt32ToByteArray(tTmpUInt32));
                // The ID is written into a block of exactly TimelineLouthIDSize bytes; the
                // converter reports truncation through tTroncate, which is not read afterwards.
                string tparam = m_ClipLouthID.WasChanged ? m_ClipLouthID.Value : "";
                tResult.AddRange(CConvert.Converter.StringToByteArray(tparam, CIPRemoteConstants.TimelineLouthIDSize, out tTroncate));
                // When the wrapper is present its TimeCode is written regardless of WasChanged;
                // TimeCode.Empty is used only when the wrapper itself is null.
                if (this.m_TCIn != null)
                    tResult.AddRange(m_TCIn.Value.ToByte());
                else
                    tResult.AddRange(TimeCode.Empty.ToByte());
                if (this.m_TCOut != null)
                    tResult.AddRange(m_TCOut.Value.ToByte());
                else
                    tResult.AddRange(TimeCode.Empty.ToByte());
                // The enum is cast to its byte value, so its underlying values must stay within 0
                // to 255 for the record to hold them.
                tTmpByte = m_TcTypeTransmitted.WasChanged ? (byte)m_TcTypeTransmitted.Value : (byte)0;
                tResult.Add(tTmpByte);

                tTmpUInt32 = m_FieldShortIn.WasChanged ? m_FieldShortIn.Value : 0;
                tResult.AddRange(CConvert.Converter.UInt32ToByteArray(tTmpUInt32));
                tTmpUInt32 = m_FieldShortOut.WasChanged ? m_FieldShortOut.Value : 0;
                tResult.AddRange(CConvert.Converter.UInt32ToByteArray(tTmpUInt32));

                // SpeedN is the only signed 16-bit value in the record and goes through
                // Int16ToByteArray; FromByte must read it back with ByteArrayToInt16 to keep the
                // sign.
                tTmpInt16 = m_SpeedN.WasChanged ? m_SpeedN.Value : (Int16)0;
                tResult.AddRange(CConvert.Converter.Int16ToByteArray(tTmpInt16));
                tTmpUInt16 = m_SpeedD.WasChanged ? m_SpeedD.Value : (UInt16)0;
                tResult.AddRange(CConvert.Converter.UInt16ToByteArray(tTmpUInt16));

                tTmpByte = m_EffectType.WasChanged ? m_EffectType.Value : (byte)0;
                tResult.Add(tTmpByte);
                tTmpUInt16 = m_EffectDuration.WasChanged ? m_EffectDuration.Value : (UInt16)0;
                tResult.AddRange(CConvert.Converter.UInt16ToByteArray(tTmpUInt16));
                tTmpUInt16 = m_EffectPos.WasChanged ? m_EffectPos.Value : (UInt16)0;
                tResult.AddRange(CConvert.Converter.UInt16ToByteArray(tTmpUInt16));

                tTmpUInt32 = m_Synchro.WasChanged ? m_Synchro.Value : (UInt32)0;
                tResult.AddRange(CConvert.Converter.UInt32ToByteArray(tTmpUInt32));

                // Two UInt16 values follow Synchro here, read back as Status and then TagSize.
                // The reader expects both before FreezeMode.
                tTmpUInt16 = m_Status.WasChanged ? m_Status.Value : (UInt16)0;
                tResult.AddRange(CConvert.Converter.UInt16ToByteArray(tTmpUInt16));
                tTmpUInt16 = m_TagSize.WasChanged ? m_TagSize.Value : (UInt16)0;
                tResult.AddRange(CConvert.Converter.UInt16ToByteArray(tTmpUInt16));
                // FreezeMode is the last byte; fields after it, such as Black or ClipName, are
                // never part of the record.
                tTmpByte = m_FreezeMode.WasChanged ? m_FreezeMode.Value : (byte)0;
                tResult.Add(tTmpByte);
            }
            catch (Exception e)
            {
                // Any failure while building the record is logged and the partial content
                // discarded, so the caller receives an empty array rather than a truncated record.
                global::Log.CLog.Log.AddException(m_LogType, e);
                tResult.Clear();
            }
            return tResult.ToArray();
        }
        #endregion

        #region Methode de lecture d'un bytearray (correspondant à un objet) et d'initialisation de l'objet avec le bytearray
        /// <summary>
        /// Reads a record that starts at the first byte of the array.
        /// </summary>
        public override int FromByte(params System.Byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Reads fields at running offsets from _StartCounterSource; with a start of 0, TLVersion
        /// is at 0, LsmTimeLineNum at 1, LsmTrackNum at 3, LsmElemNum at 5, IRQIn at 9 and the ID
        /// at 13. The method consumes 56 bytes plus TimelineLouthIDSize and returns the offset just
        /// after FreezeMode, so several records packed in one buffer can be read by passing each
        /// returned offset back in.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int tCounterSource = _StartCounterSource;

            try
            {
                m_UnicodeFlag = new byte[1];
                // init variable
                m_TLVersion.ForceValue = _ByteData[tCounterSource];
                tCounterSource++;

                m_LsmTimeLineNum.ForceValue = CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[tCounterSource], _ByteData[tCounterSource + 1] });
                tCounterSource += 2;
                m_LsmTrackNum.ForceValue = CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[tCounterSource], _ByteData[tCounterSource + 1] });
                tCounterSource += 2;
                m_LsmElemNum.ForceValue = CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[tCounterSource], _ByteData[tCounterSource + 1], _ByteData[tCounterSource + 2], _ByteData[tCounterSource + 3] });
                tCounterSource += 4;
                m_IRQIn.ForceValue = CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[tCounterSource], _ByteData[tCounterSource + 1], _ByteData[tCounterSource + 2], _ByteData[tCounterSource + 3] });
                tCounterSource += 4;
                // The string is built from the eight bytes at the current offset, and the offset
                // then moves on by TimelineLouthIDSize to stay in step with ToByte.
                m_ClipLouthID.ForceValue = CConvert.Converter.ByteArrayToString(false,
                    new byte[] { _ByteData[tCounterSource], _ByteData[tCounterSource + 1],_ByteData[tCounterSource + 2],_ByteData[tCounterSource + 3], 
                        _ByteData[tCounterSource + 4], _ByteData[tCounterSource + 5], _ByteData[tCounterSource + 6], _ByteData[tCounterSource + 7] });
                tCounterSource += CIPRemoteConstants.TimelineLouthIDSize;
                // A new TimeCode is stored in the wrapper first so that FromByte has an object to
                // fill; the same two steps repeat for TCOut.
                m_TCIn.ForceValue = new TimeCode(4);
                m_TCIn.Value.FromByte(new byte[] { _ByteData[tCounterSource], _ByteData[tCounterSource + 1], _ByteData[tCounterSource + 2], _ByteData[tCounterSource + 3],
                                                   _ByteData[tCounterSource + 4], _ByteData[tCounterSource + 5], _ByteData[tCounterSource + 6], _ByteData[tCounterSource + 7]});
                tCounterSource += 8;
                m_TCOut.ForceValue = new TimeCode(4);
                m_TCOut.Value.FromByte(new byte[] { _ByteData[tCounterSource], _ByteData[tCounterSource + 1], _ByteData[tCounterSource + 2], _ByteData[tCounterSource + 3],
                                                   _ByteData[tCounterSource + 4], _ByteData[tCounterSource + 5], _ByteData[tCounterSource + 6], _ByteData[tCounterSource + 7]});
                tCounterSource += 8;
                // The raw byte is cast straight to the enum with no range check, so an unknown
                // value is kept as an undefined enum value.
                m_TcTypeTransmitted.ForceValue = (CIPRemoteConstants.TC_PRIMARY)_ByteData[tCounterSource];
                tCounterSource ++;

                m_FieldShortIn.ForceValue = CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[tCounterSource], _ByteData[tCounterSource + 1], _ByteData[tCounterSource + 2], _ByteData[tCounterSource + 3] });
                tCounterSource += 4;
                m_FieldShortOut.ForceValue = CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[tCounterSource], _ByteData[tCounterSource + 1], _ByteData[tCounterSource + 2], _ByteData[tCounterSource + 3] });
                tCounterSource += 4;

                // Read as signed to match the Int16 written by ToByte; SpeedD beside it is
                // unsigned.
                m_SpeedN.ForceValue = CConvert.Converter.ByteArrayToInt16(new byte[] { _ByteData[tCounterSource], _ByteData[tCounterSource + 1] });
                tCounterSource += 2;
                m_SpeedD.ForceValue = CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[tCounterSource], _ByteData[tCounterSource + 1] });
                tCounterSource += 2;

                m_EffectType.ForceValue = _ByteData[tCounterSource];
                tCounterSource++;
                m_EffectDuration.ForceValue = CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[tCounterSource], _ByteData[tCounterSource + 1] });
                tCounterSource += 2;
                m_EffectPos.ForceValue = CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[tCounterSource], _ByteData[tCounterSource + 1] });
                tCounterSource += 2;

                m_Synchro.ForceValue = CConvert.Converter.ByteArrayToUInt32(new byte[] { _ByteData[tCounterSource], _ByteData[tCounterSource + 1], _ByteData[tCounterSource + 2], _ByteData[tCounterSource + 3] });
                tCounterSource += 4;
                // Status and TagSize are read in the same order ToByte writes them, each taking
                // two bytes.
                m_Status.ForceValue = CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[tCounterSource], _ByteData[tCounterSource + 1] });
                tCounterSource += 2;
                m_TagSize.ForceValue = CConvert.Converter.ByteArrayToUInt16(new byte[] { _ByteData[tCounterSource], _ByteData[tCounterSource + 1] });
                tCounterSource += 2;
                // After FreezeMode the offset points just past the record, which is the value
                // returned.
                m_FreezeMode.ForceValue = _ByteData[tCounterSource];
                tCounterSource++;

            }
            catch (Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                // On any failure, such as an array shorter than the record, the error is logged
                // and the returned offset is set to the array length, past any data; fields
                // already read keep their new values.
                tCounterSource = _ByteData.Length;
            }
            return tCounterSource;
        }
        #endregion
    }
}
