/*
 * Holds the data for a tag about to be added to a block: IRQ position, offset, parameter bytes, a
 * level and the graphic point of the request. The full constructor derives the bytes from the
 * level, and the two methods turn the offset into an absolute position, as a time code through the
 * source block or as a plain IRQ sum.
 */
using System;
using System.Drawing;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Provides the information on whether to add a tag to a block
    /// </summary>
    internal class TleNewTagInfo : ILogicTleNewTagInfo
    {
        /// <summary>
        /// Category passed to the log when the time code conversion fails.
        /// </summary>
        protected string m_LogType = "LogicTimelineEdit";

        private uint m_Irq;
        private uint m_Offset;
        private byte[] m_Param;

        private PointF m_GraphPos;
        private short m_ParamValue;
        private ILogicTleBlock m_SourceBlock;

        #region ILogicTleNewTagInfo Members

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

        public short ParamValue 
        {
            get { return m_ParamValue; }
            set { m_ParamValue = value; }
        }

        public ILogicTleBlock SourceBlock 
        {
            get { return m_SourceBlock; }
            set { m_SourceBlock = value; }
        }

        #endregion

        public TleNewTagInfo() { }

        public TleNewTagInfo(UInt32 _Irq, UInt32 _Offset, short _level, float _X, float _Y, TleBlock _sourceBlock)
        {
            m_Irq = _Irq;
            m_Offset = _Offset;
            m_ParamValue = _level;
            m_SourceBlock = _sourceBlock;

            // Param is the byte form of the level from the shared timeline helper; the setters
            // change Param and ParamValue independently, so they match only when set here.
            m_Param = LogicStatic.Instance.Timeline.ShortToByteParam(_level).ReturnValue;
            m_GraphPos = new PointF(_X, _Y);
        }

        /// <summary>
        /// Returns the absolute time code
        /// </summary>
        /// <param name="_format">The format</param>
        /// <returns>The tc, or null</returns>
        public TimeCode GetAbsoluteTimeCode(byte _format)
        {
            try
            {
                TimeCode tc = new TimeCode(_format);
                // Adds the offset to the source block's TCIn and converts through the block's
                // TC2IRQ; a null source block throws, which is logged and yields null.
                tc.SetIRQ(m_SourceBlock.TC2IRQ(m_SourceBlock.TCIn + m_Offset, true));
                return tc;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return null;
        }

        /// <summary>
        /// Returns the absolute irq
        /// </summary>
        /// <returns>The irq</returns>
        public uint GetAbsoluteIRQ()
        {
            try
            {
                // In the default unchecked context a sum above uint.MaxValue wraps; Irq 100 and
                // Offset 25 give 125.
                return m_Irq + m_Offset;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return uint.MaxValue;
        }
    }
}
