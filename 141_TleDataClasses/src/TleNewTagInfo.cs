using System;
using System.Drawing;

using TimeLineObjects;
using CLog = Log.CLog;

using IpdDataObject;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TleDataClasses
{
    /// <summary>
    /// Describes a tag about to be placed: where on the timeline, its parameter as both a short and
    /// its byte form, and its graph position.
    /// </summary>
    public class TleNewTagInfo
    {
        #region Member variables
        // IRQ on the timeline at which the Tag will be placed
        private uint                        m_Irq;

        // Offset from the head of the block where the irq is located
        private uint                        m_Offset;

        // Parameters transmitted by the user
        private byte[]                      m_Param;

        private PointF                      m_GraphPos;

        // The new value of the param after update
        private short                       m_ParamValue;

        private TleBlock                    m_SourceBlock;

        #endregion

        #region Public Properties

        public uint  Irq
        {
            get { return this.m_Irq; }
            set { this.m_Irq = value; }
        }
		
        public uint  Offset
        {
            get { return this.m_Offset; }
            set { this.m_Offset = value; }
        }
		
        public byte[]  Param
        {
            get { return this.m_Param; }
            set { this.m_Param = value; }
        }

        public PointF GraphPos
        {
            get { return this.m_GraphPos; }
            set { this.m_GraphPos = value; }
        }

        public short ParamValue
        {
            get { return this.m_ParamValue; }
            set { this.m_ParamValue = value; }
        }

        public TleBlock SourceBlock
        {
            get { return this.m_SourceBlock; }
            set { this.m_SourceBlock = value; }
        }

        #endregion

        // Logging
        protected int m_LogType = 22;

        #region Constructors

        /// <summary>
        /// The level is stored twice, raw in ParamValue and converted into Param, so changing one
        /// later does not update the other.
        /// </summary>
        public TleNewTagInfo(uint        _Irq,
                                uint        _Offset,
                                short       _level,
                                float       _X,
                                float       _Y,
                                TleBlock    _sourceBlock)
        {
            // Copy eligible params
            this.m_Irq          = _Irq;
            this.m_Offset       = _Offset;
            this.m_ParamValue   = _level;
            this.m_SourceBlock  = _sourceBlock;

            // Conversion of the param from a short value to a byte value
            this.m_Param        = TimeLineUtil.ShortToByteParam(_level);
            this.m_GraphPos     = new PointF(_X, _Y);
        }
        #endregion

        #region Public Methods

        // Returns the absolute timecode corresponding to the tag
        public TimeCode GetAbsoluteTimeCode(byte _format)
        {
            try
            {
                TimeCode tc = new TimeCode(_format);

                // Needs a non-null source block; the offset is added to the block's TC In before
                // converting, so it is relative to the block head, not the timeline.
                tc.SetIRQ(this.m_SourceBlock.TC2IRQ(this.m_SourceBlock.TCIn + (long)this.m_Offset));

                return tc;
            }
            catch (Exception e)
            {
                // Any failure, including a null source block, is logged and the method returns
                // null, so callers must check for null.
                CLog.Log.AddException(this.m_LogType, e);
            }

            return null;
        }

        // Returns the tag IRQ
        public uint GetAbsoluteIRQ()
        {
            try
            {
                // Plain uint addition wraps silently on overflow, since no checked context is
                // used, so the catch does not fire for it.
                return this.m_Irq + this.m_Offset;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }

            // UInt32.MaxValue is the failure marker for callers to test against.
            return UInt32.MaxValue;
        }
        #endregion
    }
}
