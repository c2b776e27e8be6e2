using System;
using System.Linq;
using System.Drawing;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Class TleNewTagInfo
    /// </summary>
    internal class TleNewTagInfo : ICtrlTleNewTagInfoInternal
    {
        #region Data

        /// <summary>
        /// Defines ILogicTleNewTagInfo
        /// </summary>
        private ILogicTleNewTagInfo m_ILogicTleNewTagInfo;

        /// <summary>
        /// Defines internal representation of Irq
        /// </summary>
        private uint m_Irq;

        /// <summary>
        /// Defines internal representation of Offset
        /// </summary>
        private uint m_Offset;

        /// <summary>
        /// Defines internal representation of Param
        /// </summary>
        private byte[] m_Param;

        /// <summary>
        /// Defines internal representation of GraphPos
        /// </summary>
        private PointF m_GraphPos;

        /// <summary>
        /// Defines internal representation of ParamValue
        /// </summary>
        private Int16 m_ParamValue;

        /// <summary>
        /// Defines internal representation of SourceBlock
        /// </summary>
        private ICtrlTleBlockInternal m_SourceBlock;

        #endregion Data

        #region Properties

        public uint Irq
        {
            get { return m_Irq; }
            set { m_Irq = value; }
        }

        public uint Offset
        {
            get { return m_Offset; }
            set { m_Offset = value; }
        }

        public byte[] Param
        {
            get { return m_Param; }
            set { m_Param = value; }
        }

        public PointF GraphPos
        {
            get { return m_GraphPos; }
            set { m_GraphPos = value; }
        }

        public Int16 ParamValue
        {
            get { return m_ParamValue; }
            set { m_ParamValue = value; }
        }

        public ICtrlTleBlock SourceBlock
        {
            get { return m_SourceBlock; }
            set { m_SourceBlock = (ICtrlTleBlockInternal)value; }
        }
        #endregion Properties

        protected string m_LogType = "CtrlTimelineEdit";

        /// <summary>
        /// Create a New Tag Info
        /// </summary>
        public TleNewTagInfo()
        {

        }


        /// <summary>
        /// Create a new tag info
        /// </summary>
        /// <param name="_Irq"></param>
        /// <param name="_Offset"></param>
        /// <param name="_level"></param>
        /// <param name="_X"></param>
        /// <param name="_Y"></param>
        /// <param name="_sourceBlock"></param>
        public TleNewTagInfo(uint _Irq, uint _Offset, Int16 _level, float _X, float _Y, TleBlock _sourceBlock)
        {
            m_Irq = _Irq;
            m_Offset = _Offset;
            m_ParamValue = _level;
            m_SourceBlock = _sourceBlock;

            // Param holds the byte form of the level, so Param and ParamValue start out describing
            // the same value.
            m_Param = _level.IPD_ToByteArray();

            m_GraphPos = new PointF(_X, _Y);
        }

        /// <summary>
        /// Compute absolute TC based on the TC format
        /// </summary>
        /// <param name="_format">TC format new format</param>
        /// <returns>The Absolute TimeCode </returns>
        public TimeCode GetAbsoluteTimeCode(byte _format)
        {
            try
            {
                TimeCode tcRes = new TimeCode(_format);
                // The timecode is taken from the source block's TCIn plus this tag's offset, not
                // from Irq, so a null source block ends in the logged null return.
                tcRes.SetIRQ(m_SourceBlock.TC2IRQ(m_SourceBlock.TCIn + m_Offset));

                return tcRes;
            }

            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return null;
        }


        /// <summary>
        /// Compute the absolute IRQ
        /// </summary>
        /// <returns></returns>
        public uint GetAbsoluteIRQ()
        {
            try
            {
                // Irq and Offset are both uint, so the sum wraps silently on overflow; no
                // exception is raised here.
                return m_Irq + m_Offset;
            }

            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // uint.MaxValue marks a failure and can't be told apart from a real sum that equals
            // it.
            return uint.MaxValue;
        }

        /// <summary>
        /// Feeds the data that have to be dispatch at the other layers from the specified LogicData one.
        /// </summary>
        /// <param name="_obj">Object that contains the data to get and convert.</param>
        public void From(ILogicTleNewTagInfo _obj)
        {
            try
            {
                // A null source leaves every field unchanged.
                if (_obj == null)
                    return;

                // The logic object is kept by reference, so a later To() writes back into this
                // same instance.
                m_ILogicTleNewTagInfo = _obj;

                m_GraphPos = m_ILogicTleNewTagInfo.GraphPos;
                m_Irq = m_ILogicTleNewTagInfo.Irq;
                m_Offset = m_ILogicTleNewTagInfo.Offset;

                // Param is copied into a new array, so later edits on either side are not shared;
                // a null Param throws and is logged after the earlier fields have already changed.
                m_Param = new byte[_obj.Param.Length];

                int i = 0;
                foreach ( byte b in m_ILogicTleNewTagInfo.Param)
                {
                    m_Param[i] = b;
                    i++;
                }

                m_ParamValue = m_ILogicTleNewTagInfo.ParamValue;

                // An existing source block is reused and refilled; a new one is created only when
                // none is set.
                if (m_SourceBlock == null)
                    m_SourceBlock = CtrlFactoryInternal.Instance.CreateICtrlTleBlockInternal(m_LogType);

                ((ICtrlDataBaseInternal<ILogicTleBlock>)m_SourceBlock).From(m_ILogicTleNewTagInfo.SourceBlock);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Fills the specified "LogicData" object with data in the current instance.
        /// </summary>
        /// <returns></returns>
        public ILogicTleNewTagInfo To()
        {
            try
            {
                // A logic object is created only the first time; after that the object kept from
                // From() or an earlier To() is overwritten in place and returned.
                if (m_ILogicTleNewTagInfo == null)
                    m_ILogicTleNewTagInfo = Logic.LogicFactory.Instance.CreateILogicTleNewTagInfo("ILogicTleNewTagInfo.TO");

                m_ILogicTleNewTagInfo.GraphPos = this.GraphPos;
                m_ILogicTleNewTagInfo.Irq = this.Irq;
                m_ILogicTleNewTagInfo.Offset = this.Offset;

                // A fresh array is given to the logic object so it never shares this instance's
                // buffer.
                m_ILogicTleNewTagInfo.Param = new byte[Param.Length];

                int i = 0;
                foreach (byte b in m_Param)
                {
                    m_ILogicTleNewTagInfo.Param[i] = b;
                    i++;
                }

                m_ILogicTleNewTagInfo.ParamValue = this.ParamValue ;

                // A null source block throws here and the method returns null, after the earlier
                // fields have already been written to the kept logic object.
                m_ILogicTleNewTagInfo.SourceBlock = ((ICtrlDataBaseInternal<ILogicTleBlock>)m_SourceBlock).To();

                return m_ILogicTleNewTagInfo;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return null;
        }
        
    }
}
