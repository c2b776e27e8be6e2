/*
 * Holds one track of a timeline and converts its header to and from bytes: TLVersion (1), then
 * LsmTimeLineNum, TrackNumber and LsmTrackNum (2 each), Name (TimelineNameSize bytes), VarId_Size
 * (1), VarID (TimelineVarIDSize bytes), Type and Mute (1 each) and NumberOfElems (2). ID,
 * TimelineID, SQLStatus, the Elems list and the TimeLine reference are kept on the object but are
 * not part of the bytes. ToByte writes zero or an empty string for unchanged fields and raises bit
 * 0 of m_UnicodeFlag when Name is encoded as unicode. FromByte reads the fields back in the same
 * order from the given index, with no base part. The property bindings and the table name are
 * static and shared by every instance.
 */
using System;
using System.Collections.Generic;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    [TableDBName("TimeLineTrack")]
    public class TimelineTrack : DataObjectBase
    {
        #region Properties
        #region static members: binding, table name
        /// <summary>
        /// Statics behind the overrides below; assigning them through any TimelineTrack changes
        /// them for all, and both bindings start as null.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        static string s_TableName = "";
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        /// <summary>
        /// Each DataPrimitif property has only a getter, so values are changed through the returned
        /// wrapper rather than by replacing it.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }

        [FieldDBName(true, "TimeLineID", false, false, false, false, true)]
        public DataPrimitif<int> TimelineID { get { return m_TimelineID; } }

        [FieldDBName(false, "LsmTimeLineNum", false, true, false, true, true)]
        public DataPrimitif<ushort> LsmTimeLineNum
        {
            get { return m_LsmTimeLineNum; }
        }

        [FieldDBName(true, "TrackNumber", false, false, false, true, true)]
        public DataPrimitif<ushort> TrackNumber
        {
            get { return m_TrackNumber; }
        }

        [FieldDBName(true, "LsmTrackNum", false, true, false, true, true)]
        public DataPrimitif<ushort> LsmTrackNum
        {
            get { return m_LsmTrackNum; }
        }

        [FieldDBName(true, "Name", false, true, false, false, true)]
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }

        [FieldDBName(false, "VarId_Size", false, false, false, false, false)]
        public DataPrimitif<byte> VarId_Size
        {
            get { return m_VarId_Size; }
        }

        [FieldDBName(true, "VarID", false, true, false, false, false)]
        public DataPrimitif<string> VarID
        {
            get { return m_VarID; }
        }

        [FieldDBName(true, "Type", false, true, false, false, false)]
        public DataPrimitif<byte> Type
        {
            get { return m_Type; }
        }

        [FieldDBName(true, "Muted", false, true, false, true, true)]
        public DataPrimitif<byte> Mute
        {
            get { return m_Mute; }
        }

        [FieldDBName(true, "NumberOfElems", false, true, false, true, true)]
        public DataPrimitif<ushort> NumberOfElems
        {
            get { return m_NumberOfElems; }
        }

        [FieldDBName(false, "TLVersion", false, true, false, false, false)]
        public DataPrimitif<byte> TLVersion
        {
            get { return m_TLVersion; }
        }

        /// <summary>
        /// SQLStatus is a byte-backed enum wrapper, and neither ToByte nor FromByte writes or reads
        /// it.
        /// </summary>
        [FieldDBName(true, "SQLStatus", false, false, false, false, false)]
        public DataEnum<RenlaNix.CIPRemoteConstants.SQLStatus, byte> SQLStatus
        {
            get { return m_SQLStatus; }
        }

        /// <summary>
        /// Elems and TimeLine are plain references that stay null until assigned; the byte methods
        /// do not touch them, so nothing here keeps NumberOfElems equal to Elems.Count.
        /// </summary>
        public List<TimelineElem> Elems
        {
            get { return m_elems; }
            set { m_elems = value; }
        }

        public Timeline TimeLine
        {
            get { return m_TimeLine; }
            set { m_TimeLine = value; }
        }
        #endregion
        #endregion
        #region Members
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_TimelineID = new DataPrimitif<int>();
        protected DataPrimitif<ushort> m_LsmTimeLineNum = new DataPrimitif<ushort>();
        protected DataPrimitif<ushort> m_TrackNumber = new DataPrimitif<ushort>();
        protected DataPrimitif<ushort> m_LsmTrackNum = new DataPrimitif<ushort>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_VarId_Size = new DataPrimitif<byte>();      // size of identifier
        protected DataPrimitif<string> m_VarID = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_Type = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Mute = new DataPrimitif<byte>();
        protected DataPrimitif<ushort> m_NumberOfElems = new DataPrimitif<ushort>();
        protected DataPrimitif<byte> m_TLVersion = new DataPrimitif<byte>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.SQLStatus, byte> m_SQLStatus = new DataEnum<RenlaNix.CIPRemoteConstants.SQLStatus, byte>();

        private List<TimelineElem> m_elems;
        private Timeline m_TimeLine;
        #endregion

        #region Constructors

        /// <summary>
        /// Passes "TimeLineTrack" to the base, the same spelling as the TableDBName attribute on
        /// the class.
        /// </summary>
        public TimelineTrack()
            : base("TimeLineTrack", 0, 0)
        {
        }
        #endregion
        #region Methods

        public override byte[] ToByte()
        {
            List<byte> l_list = new List<byte>();
            try
            {
                bool l_Unicode = false;
                ushort l_US = 0;
                // Cleared before each serialization, so bit 0 reflects only the Name encoding from
                // this call.
                m_UnicodeFlag = new byte[1];
                byte l_B;

                #region Add m_TLVersion

                // Unchanged fields are written as zero, so a new track produces zeros for every
                // numeric field.
                if (m_TLVersion.WasChanged)
                    l_B = m_TLVersion.Value;
                else
                    l_B = 0;

                l_list.Add(l_B);

                #endregion
                #region Add m_LsmTimeLineNum

                if (m_LsmTimeLineNum.WasChanged)
                    l_US = m_LsmTimeLineNum.Value;
                else
                    l_US = 0;

                // l_US is reused for the three ushort fields; each branch sets it before use, so
                // no earlier value carries over.
                l_list.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(l_US));

                #endregion
                #region Add m_TrackNumber

                if (m_TrackNumber.WasChanged)
                    l_US = m_TrackNumber.Value;
                else
                    l_US = 0;

                l_list.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(l_US));

                #endregion
                #region Add m_LsmTrackNum

                if (m_LsmTrackNum.WasChanged)
                    l_US = m_LsmTrackNum.Value;
                else
                    l_US = 0;

                l_list.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(l_US));

                #endregion
                #region Add m_Name

                string l_str;
                if (m_Name.WasChanged)
                    l_str = m_Name.Value;
                else
                    l_str = "";

                // Name is given the fixed width TimelineNameSize, and l_Unicode reports whether
                // the string was encoded as unicode; when it was, bit 0 of m_UnicodeFlag is
                // raised.
                l_list.AddRange(RenlaNix.CConvert.Converter.StringToByteArray(l_str, RenlaNix.CIPRemoteConstants.TimelineNameSize, out l_Unicode));
                if (l_Unicode)
                    RenlaNix.CManageBitmap.ManageBitmap.riseBit(0, m_UnicodeFlag);

                #endregion
                #region Add m_VarId_Size

                // VarId_Size is converted straight to a byte with no WasChanged check, so its
                // current value is always written.
                l_list.Add((byte)m_VarId_Size);

                #endregion
                #region Add m_VarID

                if (m_VarID.WasChanged)
                    l_str = m_VarID.Value;
                else
                    l_str = "";

                // VarID uses the fixed width TimelineVarIDSize, the same count that FromByte
                // copies back.
                l_list.AddRange(RenlaNix.CConvert.Converter.StringToByteArray(l_str, RenlaNix.CIPRemoteConstants.TimelineVarIDSize, out l_Unicode));

                #endregion
                #region Add m_Type

                if (m_Type.WasChanged)
                    l_B = m_Type.Value;
                else
                    l_B = 0;

                l_list.Add(l_B);
                #endregion
                #region Add m_Mute

                if (m_Mute.WasChanged)
                    l_B = m_Mute.Value;
                else
                    l_B = 0;

                l_list.Add(l_B);
                #endregion
                #region Add m_NumberOfElems

                if (m_NumberOfElems.WasChanged)
                    l_US = m_NumberOfElems.Value;
                else
                    l_US = 0;

                l_list.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(l_US));
                #endregion

            }
            catch (System.Exception e)
            {
                // Any exception empties the list, so the result is either the complete header or
                // an empty array.
                global::Log.CLog.Log.AddException(m_LogType, e);
                l_list.Clear();
            }
            return l_list.ToArray();
        }
        public override int FromByte(params byte[] _ByteData)
        {
            // Parses from offset 0.
            return this.FromByte(0, _ByteData);
        }
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // Parsing starts at _StartCounterSource with no base part; from index 0, TLVersion is
            // byte 0, LsmTimeLineNum 1–2, TrackNumber 3–4 and LsmTrackNum 5–6.
            int l_Index = _StartCounterSource;
            try
            {
                m_UnicodeFlag = new byte[1];
                #region Read m_TLVersion
                m_TLVersion.ForceValue = _ByteData[l_Index];
                l_Index += 1;
                #endregion
                #region Read m_LsmTimeLineNum

                m_LsmTimeLineNum.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(
                    new byte[] { _ByteData[l_Index], _ByteData[l_Index + 1] });
                l_Index += 2;

                #endregion
                #region Read m_TrackNumber

                m_TrackNumber.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(
                    new byte[] { _ByteData[l_Index], _ByteData[l_Index + 1] });
                l_Index += 2;

                #endregion
                #region Read LsmTrackNum

                m_LsmTrackNum.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(
                    new byte[] { _ByteData[l_Index], _ByteData[l_Index + 1] });
                l_Index += 2;

                #endregion
                #region Read m_Name

                // The decode mode comes from bit 0 of m_UnicodeFlag, and the string is built from
                // the twelve bytes starting at l_Index.
                m_Name.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToString(
                    RenlaNix.CManageBitmap.ManageBitmap.isBitRised(0, m_UnicodeFlag),
                    new byte[]{
                                 _ByteData[l_Index  ],
                                 _ByteData[l_Index+1],
                                 _ByteData[l_Index+2],
                                 _ByteData[l_Index+3],
                                 _ByteData[l_Index+4],
                                 _ByteData[l_Index+5],
                                 _ByteData[l_Index+6],
                                 _ByteData[l_Index+7],
                                 _ByteData[l_Index+8],
                                 _ByteData[l_Index+9],
                                 _ByteData[l_Index+10],
                                 _ByteData[l_Index+11]
                    });
                // The index then advances by TimelineNameSize, so from a start of 0 with that size
                // S, VarId_Size is read at 7 + S.
                l_Index += RenlaNix.CIPRemoteConstants.TimelineNameSize;

                #endregion
                #region Read VarIDSize
                // VarId_Size is stored as read, but it does not limit how many VarID bytes follow;
                // that count is always TimelineVarIDSize.
                m_VarId_Size.Value = _ByteData[l_Index];
                l_Index++;
                #endregion
                #region Read m_VarID
                // Copies exactly TimelineVarIDSize bytes into a separate buffer and decodes them
                // with the same unicode bit as Name.
                byte[] l_BuffVarID = new byte[RenlaNix.CIPRemoteConstants.TimelineVarIDSize];
                int li = 0;
                for (int l_I = l_Index; l_I < l_Index + RenlaNix.CIPRemoteConstants.TimelineVarIDSize; l_I++)
                {
                    l_BuffVarID[li] = _ByteData[l_I];
                    li++;
                }
                m_VarID.Value = RenlaNix.CConvert.Converter.ByteArrayToString(
                    RenlaNix.CManageBitmap.ManageBitmap.isBitRised(0, m_UnicodeFlag), l_BuffVarID);

                l_Index += RenlaNix.CIPRemoteConstants.TimelineVarIDSize;
                #endregion
                #region Read m_Type

                // Type, Mute and NumberOfElems take the last four bytes, so a whole header
                // consumes 12 + TimelineNameSize + TimelineVarIDSize bytes.
                m_Type.ForceValue = _ByteData[l_Index];
                l_Index += 1;

                #endregion
                #region Read m_Mute

                // Mute is kept as a raw byte rather than a bool, so any value read is stored
                // unchanged.
                m_Mute.ForceValue = _ByteData[l_Index];
                l_Index += 1;

                #endregion
                #region Read m_NumberOfElems

                m_NumberOfElems.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(
                    new byte[] { _ByteData[l_Index], _ByteData[l_Index + 1] });
                l_Index += 2;

                #endregion
            }
            catch (System.Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                // A short buffer makes an index read throw; the returned index becomes the buffer
                // length, and fields read earlier keep their values.
                l_Index = _ByteData.Length;
            }
            return l_Index;
        }

        #endregion
    }
}
