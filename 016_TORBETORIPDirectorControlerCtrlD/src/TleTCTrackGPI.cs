using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Timecode tracking GPI ( derived from TleGPI ) 
    /// </summary>
    internal class TleTCTrackGPI
        : TleGPI,
        ICloneable
    {
        #region Properties

        /// <summary>
        /// block the GPI belongs to
        /// </summary>
        public TleBlock Block
        {
            // Set by the caller; the class itself never fills this in.
            get { return m_Block; }
            set { m_Block = value; }
        }
        private TleBlock m_Block = null;

        /// <summary>
        /// timecode of the GPI
        /// </summary>
        public TimeCode TimeCode
        {
            get { return m_TimeCode; }
            set { m_TimeCode = value; }
        }
        /// <summary>
        /// A timecode can be unset; nothing here checks it.
        /// </summary>
        private TimeCode m_TimeCode;

        /// <summary>
        /// Copy of the GPI values; the block and time code are shared, not copied.
        /// </summary>
        public override object Clone()
        {
            TleTCTrackGPI clone = new TleTCTrackGPI();
            clone.GpiNum = GpiNum;
            clone.GpiType = GpiType;
            clone.PulseDuration = PulseDuration;
            clone.Block = Block;
            clone.TimeCode = TimeCode;
            return clone;
        }

        #endregion Properties
    }
}
