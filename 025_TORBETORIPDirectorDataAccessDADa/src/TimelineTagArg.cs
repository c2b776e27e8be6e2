using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Timeline tag argument
    /// </summary>
    /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineTagArg"/>
    [Serializable]
    class TimelineTagArg : TimelineArgBase,IDATimelineTagArg
    {
        #region Variables

        /// <summary>
        /// Timecode of the tag within the source time domain
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineTagArg.IRQIn"/>
        protected DataPrimitif<uint> m_IRQIn = new DataPrimitif<uint>();
        /// <summary>
        /// Timecode of the tag within the timeline time domain
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineTagArg.Offset"/>
        protected DataPrimitif<uint> m_Offset = new DataPrimitif<uint>();

        /// <summary>
        /// Last offset of the timeline tag. Used if IRQIn has changed and tag already exists. Note that last offset cannot change.
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineTagArg.LastOffset"/>
        protected DataPrimitif<uint> m_LastOffset = new DataPrimitif<uint>();

        /// <summary>
        /// Timeline tag extension
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.InfraStatic.IDATimelineTag.Param"/>
        private byte[] m_Param = new byte[TimelineTag.TAG_MAX_PARAM_SIZE];

        #endregion Variables

        #region Properties

        /// <summary>Timecode of the tag within the source time domain</summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineTagArg.IRQIn"/>
        [FieldDBName(false, IDATimelineTagDal.ATTRIBUTE_IRQIn, false, true, false, false, true)]
        public DataPrimitif<uint> IRQIn
        {
            get { return m_IRQIn; }
        }
        /// <summary>Timecode of the tag within the timeline time domain</summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineTagArg.Offset"/>
        [FieldDBName(false, IDATimelineTagDal.ATTRIBUTE_Offset, false, true, false, false, true)]
        public DataPrimitif<uint> Offset
        {
            get { return m_Offset; }
        }
        /// <summary>
        /// Last offset of the timeline tag. Used if IRQIn has changed and tag already exists. Note that last offset cannot change.
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineTagArg.LastOffset"/>
        [FieldDBName(false, IDATimelineTagDal.ATTRIBUTE_LastOffset, false, true, false, false, true)]
        public DataPrimitif<uint> LastOffset
        {
            get
            {
                return m_LastOffset;
            }
        }

        /// <summary>
        /// Timeline tag extension
        /// </summary>
        /// <seealso cref="TORBETOR.IPDirector.Infrastructure.DADataObject.IDATimelineTagArg.Param"/>
        public byte[] Param
        {
            get
            {
                return m_Param;
            }
            set { m_Param = value; }
        }

        #endregion Properties

        #region Contructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TimelineTagArg"/> class.
        /// </summary>
        public TimelineTagArg()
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
            List<byte> bRet = new List<byte>(base.ToByte());

            try
            {
                bRet.AddRange(m_IRQIn.Value.IPD_ToByteArray());
                bRet.AddRange(m_Offset.Value.IPD_ToByteArray());
                bRet.Add(m_Type.Value);
                bRet.AddRange(m_Param.Concat(Enumerable.Repeat((byte)0, TimelineTag.TAG_MAX_PARAM_SIZE)).Take(TimelineTag.TAG_MAX_PARAM_SIZE));
                bRet.AddRange(m_LastOffset.Value.IPD_ToByteArray());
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
            _startCounterSource = base.FromByte(_startCounterSource, _byteData);
            int index = _startCounterSource;

            try
            {
                #region IRQIn
                m_IRQIn.ForceValue = UInt32Extend.IPD_FromByteArray(m_IRQIn.ForceValue, new byte[] { 
                _byteData[index],_byteData[index+1],_byteData[index+2],_byteData[index+3]});
                index += 4;
                #endregion IRQIn

                #region Offset
                m_Offset.ForceValue = UInt32Extend.IPD_FromByteArray(m_Offset.ForceValue, new byte[] { 
                _byteData[index],_byteData[index+1],_byteData[index+2],_byteData[index+3]});
                index += 4;
                #endregion Offset

                #region Type
                m_Type.ForceValue = _byteData[index];
                index += 1;
                #endregion Type

                #region Param
                int nIndexParam = 0;
                for (int i = index; i < (index + TimelineTag.TAG_MAX_PARAM_SIZE); i++)
                {
                    m_Param[nIndexParam] = _byteData[i];
                    nIndexParam++;
                }
                index += TimelineTag.TAG_MAX_PARAM_SIZE;

                m_LastOffset.ForceValue = UInt32Extend.IPD_FromByteArray(m_LastOffset.ForceValue, new byte[] {
                _byteData[index],_byteData[index+1],_byteData[index+2],_byteData[index+3]});

                index += 4;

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
