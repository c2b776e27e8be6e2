using System;
using System.Collections.Generic;
using System.Linq;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBName("TimeLineTrack")]
    [Serializable()]
    internal class TimelineTrack : DataObjectBase<IDATimelineTrack, TimelineTrack>, IDATimelineTrack
    {
        #region Class members
       
        /// <summary>
        /// Binding
        /// </summary>        
        override internal Dictionary<string, DataObjectBaseBinding> PropertiesBinding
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
        override public Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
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
        override public string TableName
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
        static private Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        static private Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        static private string s_TableName = string.Empty;

        protected DataPrimitif<int> m_ID = new DataPrimitif<int>(); 
        protected DataPrimitif<int> m_TimelineID = new DataPrimitif<int>();                       
        protected DataPrimitif<UInt16> m_LsmTimeLineNum = new DataPrimitif<UInt16>();            
        protected DataPrimitif<UInt16> m_TrackNumber = new DataPrimitif<UInt16>();            
        protected DataPrimitif<UInt16> m_LsmTrackNum = new DataPrimitif<UInt16>();            
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();                       
        protected DataPrimitif<byte> m_VarId_Size = new DataPrimitif<byte>();                       
        protected DataPrimitif<string> m_VarID = new DataPrimitif<string>();                       
        protected DataPrimitif<byte> m_Type = new DataPrimitif<byte>();                       
        protected DataPrimitif<byte> m_Mute = new DataPrimitif<byte>();                       
        protected DataPrimitif<UInt16> m_NumberOfElems = new DataPrimitif<UInt16>();            
        protected DataPrimitif<byte> m_TLVersion = new DataPrimitif<byte>();                       
        protected DataEnum<CIPRemoteConstants.SQLStatus, byte> m_SQLStatus = new DataEnum<CIPRemoteConstants.SQLStatus, byte>(); 


        #endregion

        #region Public property
        /// <summary>
        /// ID in database
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }
        [FieldDBName(true, "TimeLineID", false, false, false, false, true)]
        public DataPrimitif<int> TimelineID
        {
            get { return m_TimelineID; }
        }
        [FieldDBName(false, "LsmTimeLineNum", false, true, false, true, true)]
        public DataPrimitif<UInt16> LsmTimeLineNum
        {
            get { return m_LsmTimeLineNum; }
        }
        [FieldDBName(true, "TrackNumber", false, false, false, true, true)]
        public DataPrimitif<UInt16> TrackNumber
        {
            get { return m_TrackNumber; }
        }
        /// <summary>
        /// Property that caches the value of the LsmTrackNum field in DBTable.Do not edit without exclusive lock.
        /// </summary>
        [FieldDBName(true, "LsmTrackNum", false, true, false, true, true)]
        public DataPrimitif<UInt16> LsmTrackNum
        {
            get { return m_LsmTrackNum; }
        }
        /// <summary>
        /// Property that caches the value of the Name field in DBTable.Do not edit without exclusive lock
        /// </summary>
        [FieldDBName(true, "Name", false, true, false, false, true)]
        public DataPrimitif<String> Name
        {
            get { return m_Name; }
        }
        /// <summary>
        /// Property that caches the value of the VarId_Size field in DBTable.Do not edit without exclusive lock
        /// </summary>
        [FieldDBName(false, "VarId_Size", false, false, false, false, false)]
        public DataPrimitif<byte> VarId_Size
        {
            get { return m_VarId_Size; }
        }
        /// <summary>
        /// Property that caches the value of the VarID field in DBTable.Do not edit without exclusive lock
        /// </summary>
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
        public DataPrimitif<UInt16> NumberOfElems
        {
            get { return m_NumberOfElems; }
        }
        [FieldDBName(false, "TLVersion", false, true, false, false, false)]
        public DataPrimitif<byte> TLVersion
        {
            get { return m_TLVersion; }
        }
        

        /// <summary>Property that caches the value of the SQLStatus field in DBTable.Do not edit without exclusive lock</summary>
        [FieldDBName(true, "SQLStatus", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.SQLStatus, byte> SQLStatus
        {
            get { return m_SQLStatus; }
        }
        
        /// <summary>
        /// List of event in timeline track
        /// </summary>
        private List<IDATimelineElem> m_Elems = null;
        public List<IDATimelineElem> Elems 
        {
            get { return m_Elems; }
            set { m_Elems = value; }
        }
        /// <summary>
        /// Represente TimeLine, which contains this track
        /// </summary>
        private IDATimeline m_TimeLine;
        public IDATimeline TimeLine
        {
            get { return m_TimeLine; }
            set { m_TimeLine = value; }
        }
        #endregion


        #region public methods
        /// <summary>
        /// Constructor
        /// </summary>
        public TimelineTrack()
            : base("TimeLineTrack")
        {
        }

        /// <summary>
        /// Convert CS object in Byte data to send with remote commande
        /// </summary>
        /// <returns>Byte data</returns>
        public override Byte[] ToByte()
        {
            List<Byte> returnByteArray = new List<byte>();
            try
            {
                bool truncateString = false;

                m_UnicodeFlag = new Byte[1];

                UInt16 tempUInt16 = 0;
                Byte tempByte = 0;


                tempByte = (m_TLVersion.WasChanged) ? m_TLVersion.Value : (byte)0;
                returnByteArray.Add(tempByte);
                //
                // LsmTimeLineNum
                tempUInt16 = (m_LsmTimeLineNum.WasChanged) ? m_LsmTimeLineNum.Value : (UInt16)0;
                returnByteArray.AddRange(tempUInt16.IPD_ToByteArray());

                //
                // TrackNumber
                tempUInt16 = (m_TrackNumber.WasChanged) ? m_TrackNumber.Value : (UInt16)0;
                returnByteArray.AddRange(tempUInt16.IPD_ToByteArray());
                //
                // LsmTrackNum
                tempUInt16 = (m_LsmTrackNum.WasChanged) ? m_LsmTrackNum.Value : (UInt16)0;
                returnByteArray.AddRange(tempUInt16.IPD_ToByteArray());

                //
                // Name
                string tempString = (m_Name.WasChanged) ? m_Name.Value : string.Empty;
                returnByteArray.AddRange(tempString.IPD_ToByteArray(CIPRemoteConstants.TimelineNameSize, out truncateString));

                if (truncateString)
                {
                    ByteArray4Extend.IPD_RiseBit(m_UnicodeFlag, (int)CIPRemoteConstants.TimelineTLVersion.IsUnicodeBit);
                }

                returnByteArray.Add((Byte)m_VarId_Size);
                
                //
                // VarID
                tempString = (m_VarID.WasChanged) ? m_VarID.Value : string.Empty;
                returnByteArray.AddRange(tempString.IPD_ToByteArray(CIPRemoteConstants.TimelineVarIDSize, out truncateString));

                //
                // Type
                tempByte = (m_Type.WasChanged) ? m_Type.Value : (byte)0;
                returnByteArray.Add(tempByte);

                //
                // Mute
                tempByte = (m_Mute.WasChanged) ? m_Mute.Value : (byte)0;
                returnByteArray.Add(tempByte);

                //
                // NumberOfElems
                tempUInt16 = (m_NumberOfElems.WasChanged) ? m_NumberOfElems.Value : (UInt16)0;
                returnByteArray.AddRange(tempUInt16.IPD_ToByteArray());
            }
            catch(Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                returnByteArray.Clear();
            }
            return returnByteArray.ToArray();

        }

        /// <summary>
        /// Convert Byte data in CS object
        /// </summary>
        /// <param name="_byteData">Byte data</param>
        /// <returns>Number of byte used for Formating this Object.</returns>
        public override int FromByte(params byte[] _byteData)
        {
            return this.FromByte(0, _byteData);
        }

        public override int FromByte(int _startCounterSource, params Byte[] _byteData)
        {
            int counterSource = _startCounterSource;
            try
            {
                m_UnicodeFlag = new byte[1];

                m_TLVersion.ForceValue = _byteData[counterSource];
                ++counterSource;
                // LsmTimeLineNum
                m_LsmTimeLineNum.ForceValue = UInt16Extend.IPD_FromByteArray(m_LsmTimeLineNum.ForceValue, _byteData[counterSource], _byteData[counterSource + 1]);
                counterSource += 2;

                //
                // TrackNumber
                m_TrackNumber.ForceValue = UInt16Extend.IPD_FromByteArray(m_TrackNumber.ForceValue, _byteData[counterSource], _byteData[counterSource + 1]);
                counterSource += 2;
                //
                // LsmTrackNum
                m_LsmTrackNum.ForceValue = UInt16Extend.IPD_FromByteArray(m_LsmTrackNum.ForceValue, _byteData[counterSource], _byteData[counterSource + 1]);
                counterSource += 2;

                //
                // Name
                m_Name.ForceValue = StringExtend.IPD_FromByteArray(m_Name.ForceValue,
                                                                                    ByteArray4Extend.IPD_IsBitRised(m_UnicodeFlag, (int)CIPRemoteConstants.TimelineTLVersion.IsUnicodeBit),
                                                                                    _byteData[counterSource],
                                                                                    _byteData[counterSource + 1],
                                                                                    _byteData[counterSource + 2],
                                                                                    _byteData[counterSource + 3],
                                                                                    _byteData[counterSource + 4],
                                                                                    _byteData[counterSource + 5],
                                                                                    _byteData[counterSource + 6],
                                                                                    _byteData[counterSource + 7],
                                                                                    _byteData[counterSource + 8],
                                                                                    _byteData[counterSource + 9],
                                                                                    _byteData[counterSource + 10],
                                                                                    _byteData[counterSource + 11]);
                counterSource += CIPRemoteConstants.TimelineNameSize;

                //
                // VarId_Size
                m_VarId_Size.Value = _byteData[counterSource];
                ++counterSource;
                //
                // VarID
                Byte[] sourceArray = new byte[CIPRemoteConstants.TimelineVarIDSize];
                int counterDest = 0;
                for (int counterSourceLocal = counterSource; counterSourceLocal < (counterSource + (int)CIPRemoteConstants.TimelineVarIDSize); ++counterSourceLocal)
                {
                    sourceArray[counterDest] = _byteData[counterSourceLocal];
                    ++counterDest;
                }
                m_VarID.ForceValue = StringExtend.IPD_FromByteArray(m_VarID.Value,
                                                                    ByteArray4Extend.IPD_IsBitRised(m_UnicodeFlag, (int)CIPRemoteConstants.TimelineTLVersion.IsUnicodeBit),
                                                                    sourceArray);
                counterSource += (int)CIPRemoteConstants.TimelineVarIDSize;

                //
                // Type
                m_Type.ForceValue = _byteData[counterSource];
                ++counterSource;

                //
                // Mute 
                m_Mute.ForceValue = _byteData[counterSource];
                ++counterSource;

                //
                // NumberOfElem
                m_NumberOfElems.ForceValue = UInt16Extend.IPD_FromByteArray(m_NumberOfElems.ForceValue,  _byteData[counterSource], _byteData[counterSource + 1]);
                counterSource += 2;
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                counterSource = _byteData.Length;

            }
            return counterSource;
           
        }
        #endregion
    }
}
