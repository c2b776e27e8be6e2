/*
 * Defines a timecode-track GPI entry that extends TleGPI, always passing LogicGPIType.unknown and
 * 0 to the base, and carries an optional TleBlock plus a TimeCode. Depending on the constructor,
 * the TimeCode goes with a block or stands alone with no block.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    class TleTCTrackGPI: TleGPI, ICloneable
    {
        private TleBlock m_Block;
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode m_TimeCode;
        public TleBlock Block { get { return this.m_Block; } set { this.m_Block = value; } }
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TimeCode { get { return this.m_TimeCode; } set { this.m_TimeCode = value; } }
        #region Public Method
        /// <summary>
        /// Leaves both Block and TimeCode null, so callers must null-check them before use.
        /// </summary>
        public TleTCTrackGPI(int _num): base(_num, Logic.LogicTimeline.LogicGPIType.unknown, 0)
        {
            this.m_TimeCode = null;
            this.m_Block = null;
        }
        /// <summary>
        /// Stores the block together with its _offset timecode.
        /// </summary>
        public TleTCTrackGPI(int _num,
                            TleBlock _block,
                            TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _offset):
            base(_num, Logic.LogicTimeline.LogicGPIType.unknown, 0)
        {
            this.m_TimeCode = _offset;
            this.m_Block = _block;
        }

        /// <summary>
        /// Block stays null here, which distinguishes this form from the block-and-offset
        /// constructor.
        /// </summary>
        public TleTCTrackGPI(int _num,
                            TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _timelineTC):
            base(_num, Logic.LogicTimeline.LogicGPIType.unknown, 0)
        {
            this.m_Block = null;
            this.m_TimeCode = _timelineTC;
        }
        public override object Clone()
        {
            TleTCTrackGPI c = null;

            return c;

        }
        #endregion
    }
}
