using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Implementation of @see TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineStatus.
    /// </summary>
    [TableDBName("NO_TABLE")]
    class TimelineStatus : DataObjectBase<IDATimelineStatus, TimelineStatus>, IDATimelineStatus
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
        /// Remote LSM serial number
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineHistoryStatus.LsmSerialNum"/>
        protected DataPrimitif<uint> m_LsmSerialNum = new DataPrimitif<uint>();
        /// <summary>
        /// Remote LSM Timeline number
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineHistoryStatus.LsmTimeLineNum"/>
        protected DataPrimitif<short> m_LsmTimeLineNum = new DataPrimitif<short>();
        /// <summary>
        /// Timeline error code
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineHistoryStatus.ErrorCode"/>
        protected DataPrimitif<byte> m_ErrorCode = new DataPrimitif<byte>();
        /// <summary>
        /// Error reason
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineHistoryStatus.Reason"/>
        protected DataPrimitif<string> m_Reason = new DataPrimitif<string>();

        #endregion Variables

        #region Properties

        /// <summary>
        /// Get the translation dictionary ("DataObject" to database).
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
        /// Get the "DataObject" to database translation dictionary.
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineHistoryStatus.DBPropertiesBinding"/>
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
        /// Get the table name.
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineHistoryStatus.TableName"/>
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
        /// Remote LSM serial number
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineHistoryStatus.LsmSerialNum"/>
        [FieldDBName(false, IDATimelineHistoryStatusDal.ATTRIBUTE_LsmSerialNum, false, false, false, false, true)]
        public DataPrimitif<uint> LsmSerialNum
        {
            get { return m_LsmSerialNum; }
        }
        /// <summary>
        /// Remote LSM Timeline number
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineHistoryStatus.LsmTimeLineNum"/>
        [FieldDBName(false, IDATimelineHistoryStatusDal.ATTRIBUTE_LsmTimeLineNum, false, false, false, false, true)]
        public DataPrimitif<short> LsmTimeLineNum
        {
            get { return m_LsmTimeLineNum; }
        }
        /// <summary>
        /// Timeline error code
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineHistoryStatus.ErrorCode"/>
        [FieldDBName(false, IDATimelineHistoryStatusDal.ATTRIBUTE_ErrorCode, false, false, false, false, true)]
        public DataPrimitif<byte> ErrorCode
        {
            get { return m_ErrorCode; }
        }
        /// <summary>
        /// Error reason
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineHistoryStatus.Reason"/>
        [FieldDBName(false, IDATimelineHistoryStatusDal.ATTRIBUTE_Reason, false, false, false, false, true)]
        public DataPrimitif<string> Reason
        {
            get { return m_Reason; }
        }

        #endregion Properties

        #region Contructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TimelineStatus"/> class.
        /// </summary>
        public TimelineStatus()
            : base("TimelineStatus", 0, 0)
        { }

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
            bool bToEndByteZero;

            short nTmpValue = 0;
            byte nTmpValue4 = 0;
            string sTmpValue = string.Empty;
            uint nTmpValue3 = 0;
            List<byte> bRet = new List<byte>();

            try
            {
                m_UnicodeFlag = new byte[1];
                #region LsmSerialNum
                if (m_LsmSerialNum.WasChanged == true)
                {
                    nTmpValue3 = m_LsmSerialNum.Value;
                }
                else
                {
                    nTmpValue3 = 0;
                }
                bRet.AddRange(nTmpValue3.IPD_ToByteArray());
                #endregion LsmSerialNum
                #region LsmTimeLineNum
                if (m_LsmTimeLineNum.WasChanged == true)
                {
                    nTmpValue = m_LsmTimeLineNum.Value;
                }
                else
                {
                    nTmpValue = 0;
                }
                bRet.AddRange(nTmpValue.IPD_ToByteArray());
                #endregion LsmTimeLineNum
                #region ErrorCode
                if (m_ErrorCode.WasChanged == true)
                {
                    nTmpValue4 = m_ErrorCode.Value;
                }
                else
                {
                    nTmpValue4 = 0;
                }
                bRet.Add(nTmpValue4);
                #endregion ErrorCode
                #region Reason
                if (m_Reason.WasChanged == true)
                {
                    sTmpValue = m_Reason.Value;
                }
                else
                {
                    sTmpValue = string.Empty;
                }
                bRet.AddRange(sTmpValue.IPD_ToByteArray(150, out bToEndByteZero));
                #endregion Reason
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
            int index = _startCounterSource;
            try
            {
                #region LsmSerialNum
                m_LsmSerialNum.ForceValue = UInt32Extend.IPD_FromByteArray(m_LsmSerialNum.ForceValue, new byte[] {
                _byteData[index],_byteData[index+1],_byteData[index+2],_byteData[index+3]});
                index += 4;
                #endregion LsmSerialNum
                #region LsmTimeLineNum
                m_LsmTimeLineNum.ForceValue = Int16Extend.IPD_FromByteArray(m_LsmTimeLineNum.ForceValue, new byte[] {
                _byteData[index],_byteData[index+1]});
                index += 2;
                #endregion LsmTimeLineNum
                #region ErrorCode
                m_ErrorCode.ForceValue = _byteData[index];
                index++;
                #endregion ErrorCode
                #region Reason
                byte[] sTmpValue = new byte[150];
                int index2 = 0;
                for (int i = index; i < (index + 150); i++)
                {
                    sTmpValue[index2] = _byteData[i];
                    index2++;
                }
                m_Reason.ForceValue = ByteArray4Extend.IPD_ToString(sTmpValue, false);
                index += 150;
                #endregion Reason
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                index = _byteData.Length;
            }
            return index;  // index is already incremented
        }

        #endregion Byte Management

        #endregion Methods
    }
}
