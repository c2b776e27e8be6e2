using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Metadata tag implementation
    /// </summary>
    /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineTag"/>
    [TableDBName(IDATimelineTagDal.TABLE_NAME)]
    [Serializable]
    class TimelineTag : DataObjectBase<IDATimelineTag, TimelineTag>, IDATimelineTag
    {
        #region Variables

        /// <summary>
        /// This "DataObject" translation list.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// The "DataObject" to database translation list.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;       
        /// <summary>
        /// Store the table name for this "DataObject".
        /// </summary>
        private static string s_TableName = String.Empty;

        /// <summary>
        /// Metadata tag size
        /// </summary>
        public static readonly byte TAG_MAX_PARAM_SIZE = 32;
                    
        /// <summary>
        /// Metadata tag structure version
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineTag.StructVersion"/>
        protected DataPrimitif<byte> m_StructVersion = new DataPrimitif<byte>();
        /// <summary>
        /// Table key being part of the foreign key with TIMELINE.SerialNum
        /// </summary>        
        protected DataPrimitif<uint> m_SerialNum = new DataPrimitif<uint>();
        /// <summary>
        /// Table key being part of the foreign key with TIMELINE.TimelineNum
        /// </summary>        
        protected DataPrimitif<ushort> m_TimelineNum = new DataPrimitif<ushort>();
        /// <summary>
        /// Table key being part of the foreign key with TIMELINE.TrackNum
        /// </summary>        
        protected DataPrimitif<ushort> m_TrackNum = new DataPrimitif<ushort>();
        /// <summary>
        /// Timecode of the tag within the source time domain
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineTag.IRQIn"/>
        protected DataPrimitif<uint> m_IRQIn = new DataPrimitif<uint>();
        /// <summary>
        /// Timecode of the tag within the timeline time domain
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineTag.Offset"/>
        protected DataPrimitif<int> m_Offset = new DataPrimitif<int>();
        /// <summary>
        /// Timeline tag type
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineTag.Type"/>
        protected DataPrimitif<byte> m_Type = new DataPrimitif<byte>();
        /// <summary>
        /// Timeline tag extension
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineTag.Param"/>
        private byte[] m_Param = new byte[TAG_MAX_PARAM_SIZE];  // m_Param and not DataPrimitif
        /// <summary>
        /// Table key being part of the foreign key with TIMELINE.TimelineID
        /// </summary>
        protected DataPrimitif<int> m_TimelineID = new DataPrimitif<int>();

        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.InfraStatic.IDATimelineTag.ExtendedType"/>
        private object m_ExtendedType = null;     
        /// <summary>
        /// Override the base in order to have the dictionnary for this object.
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
        /// Override the base in order to have the dictionnary for this DB.
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.InfraStatic.IDATimelineTag.DBPropertiesBinding"/>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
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
        /// Table name of the current object.
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.InfraStatic.IDATimelineTag.TableName"/>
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
        /// <summary>
        /// Metadata tag structure version
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.InfraStatic.IDATimelineTag.StructVersion"/>
        [FieldDBName(false, IDATimelineTagDal.ATTRIBUTE_StructVersion, false, false, false, false, false)]
        public DataPrimitif<byte> StructVersion
        {
            get { return m_StructVersion; }
        }       
        /// <summary>Table key being part of the foreign key with TIMELINE.SerialNum</summary>
        [FieldDBName(true, IDATimelineTagDal.ATTRIBUTE_SerialNum, true, true, false, false, true)]
        public DataPrimitif<uint> SerialNum
        {
            get { return m_SerialNum; }
        }
        /// <summary>Table key being part of the foreign key with TIMELINE.TimelineNum</summary>
        [FieldDBName(true, IDATimelineTagDal.ATTRIBUTE_TimelineNum, true, true, false, false, true)]
        public DataPrimitif<ushort> TimelineNum
        {
            get { return m_TimelineNum; }
        }
        /// <summary>Table key being part of the foreign key with TIMELINE.TrackNum</summary>
        [FieldDBName(true, IDATimelineTagDal.ATTRIBUTE_TrackNum, true, true, false, false, true)]
        public DataPrimitif<ushort> TrackNum
        {
            get { return m_TrackNum; }
        }
        /// <summary>
        /// Timecode of the tag within the source time domain
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.InfraStatic.IDATimelineTag.IRQIn"/>
        [FieldDBName(true, IDATimelineTagDal.ATTRIBUTE_IRQIn, true, true, false, false, true)]
        public DataPrimitif<uint> IRQIn
        {
            get { return m_IRQIn; }
        }
        /// <summary>
        /// Timecode of the tag within the timeline time domain
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.InfraStatic.IDATimelineTag.Offset"/>
        [FieldDBName(true, IDATimelineTagDal.ATTRIBUTE_Offset, true, true, false, false, true)]
        public DataPrimitif<int> Offset
        {
            get { return m_Offset; }
        }
        /// <summary>
        /// Timeline tag type
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.InfraStatic.IDATimelineTag.Type"/>
        [FieldDBName(true, IDATimelineTagDal.ATTRIBUTE_Type, true, true, false, false, false)]
        public DataPrimitif<byte> Type
        {
            get { return m_Type; }
        }
        /// <summary>Table key being part of the foreign key with TIMELINE.TimelineID</summary>
        [FieldDBName(true, IDATimelineTagDal.ATTRIBUTE_TimelineID, false, true, false, false, true)]
        public DataPrimitif<int> TimelineID
        {
            get { return m_TimelineID; }
        }
        /// <summary>
        /// Timeline tag extension
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.InfraStatic.IDATimelineTag.Param"/>
        public byte[] Param
        {
            get
            {
                return m_Param;
            }
            set { m_Param = value; }
        }

        /// <summary>
        /// Parameters given by the player depending on the tagExtendedType : Can be a void, a string, a class etc. which depend on the tag creator.
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.InfraStatic.IDATimelineTag.ExtendedType"/>
        public object ExtendedType
        {
            get { return m_ExtendedType; }
            set { m_ExtendedType = value; }
        }
        #endregion Variables

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TimelineTag"/> class.
        /// </summary>
        public TimelineTag()
            : base("TimelineTag", 0, 0)
        {
        }

        #endregion Constructors

        #region Methods

        #region Byte Management

        /// <summary>
        /// Convert in byte[] the current object
        /// </summary>
        /// <returns>A byte[] representing the object</returns>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDADataObjectBase.ToByte"/>
        public override byte[] ToByte()
        {
            string sTmpValue = string.Empty;
            List<byte> bRet = new List<byte>();

            try
            {
                bRet.Add(m_StructVersion.Value);
                bRet.AddRange(m_IRQIn.Value.IPD_ToByteArray());
                bRet.AddRange(((uint)m_Offset.Value).IPD_ToByteArray());
                bRet.Add(m_Type.Value);
                bRet.AddRange(m_Param);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                bRet.Clear();
            }

            return bRet.ToArray();
        }

        /// <summary>
        /// Fill the current instance with a byte[]
        /// </summary>
        /// <param name="_byteData">The byte[] to copy</param>
        /// <returns>Return the position where the final byte was read, return the end of array if problem</returns>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDADataObjectBase.FromByte"/>
        public override int FromByte(params byte[] _byteData)
        {
            return this.FromByte(0, _byteData);
        }

        /// <summary>
        /// Fill the current instance with a byte[]
        /// </summary>
        /// <param name="_startCounterSource">The start position where to copy from the byte[]</param>
        /// <param name="_byteData">The byte[] to copy</param>
        /// <returns>Return the position where the final byte was read, return the end of array if problem</returns>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDADataObjectBase.FromByte"/>
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            uint nTmpValue = 0;
            int index = _startCounterSource;
            try
            {
                m_StructVersion.ForceValue = _byteData[index];
                index += 1;

                #region IRQIn
                m_IRQIn.ForceValue = UInt32Extend.IPD_FromByteArray(m_IRQIn.ForceValue, new byte[] { 
                _byteData[index],_byteData[index+1],_byteData[index+2],_byteData[index+3]});
                index += 4;
                #endregion IRQIn

                #region Offset
                nTmpValue = UInt32Extend.IPD_FromByteArray(nTmpValue, new byte[] { 
                _byteData[index],_byteData[index+1],_byteData[index+2],_byteData[index+3]});
                m_Offset.ForceValue = (int)nTmpValue;
                index += 4;
                #endregion Offset

                #region Type
                m_Type.ForceValue = _byteData[index];
                index += 1;
                #endregion Type

                #region Param
                int nIndexParam = 0;
                for (int i = index; i < (index + TAG_MAX_PARAM_SIZE); i++)
                {
                    m_Param[nIndexParam] = _byteData[i];
                    nIndexParam++;
                }
                index += TAG_MAX_PARAM_SIZE;
                #endregion Param
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                index = _byteData.Length;
            }
            return index;
        }

        #endregion Byte Management

        #endregion Methods

    }
}
