/*
 * Holds the settings of GPI signals attached to timeline items. An abstract base keeps the GPI
 * number, type and pulse duration, and each subclass fixes or passes through these values for one
 * use. The TC track and replace kinds start with a fixed type and a pulse duration of zero. The
 * effect and clip kinds take type and pulse from the caller, and the clip kind also records a
 * track. Each subclass implements Clone itself.
 */
using System;

using TimeLineObjects;
using CLog = Log.CLog;

using IpdDataObject;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TleDataClasses
{
    /// <summary>
    /// Base for every GPI kind. Clone is abstract so each subclass decides how its own extra state
    /// is copied.
    /// </summary>
    public abstract class TleGPI : ICloneable
    {
        #region Member variables

        /// <summary>
        /// Protected so subclass Clone methods can write it straight onto the new instance.
        /// </summary>
        protected int                       m_GpiNum;
        private TimeLineConstants.GPIType    m_GpiType;
        private int                         m_PulseDuration;
        #endregion

        #region Public Properties, ICloneable Members

        public int GpiNum
        {
            get { return this.m_GpiNum; }
            set { this.m_GpiNum = value; }
        }

        public TimeLineConstants.GPIType GpiType
        {
            get { return this.m_GpiType; }
            set { this.m_GpiType = value; }
        }

        public int PulseDuration
        {
            get { return this.m_PulseDuration; }
            set { this.m_PulseDuration = value; }
        }
        /// <summary>
        /// Returns object, so callers must cast the result to the concrete GPI kind.
        /// </summary>
        public abstract object Clone();

        #endregion

        // Logging
        protected int m_LogType = 22;

        #region Constructors

        /// <summary>
        /// Stores the three values as given, with no range check on number or pulse duration.
        /// </summary>
        public TleGPI(int _num, TimeLineConstants.GPIType _gpiType, int _pulseDuration)
        {
            this.m_GpiNum           = _num;
            this.m_GpiType          = _gpiType;
            this.m_PulseDuration    =  _pulseDuration;
        }

        #endregion
    }

    // Tc track GPI have : 
    // a block
    // a TTC offset or a TimelineTC if Block is null
    public class TleTCTrackGPI : TleGPI, ICloneable
    {
        // Block referenced by the GPI
        private TleBlock    m_Block;
	
        // Offset TTC by which the GPI will be shifted when executed
        // if the m_Block member is null, GPI is refering to the
        // Timeline TC and TC is used in place of the offset, otherwise offset is used
        private TimeCode    m_TimeCode;

        #region Public Properties
        public TleBlock Block
        {
            get { return this.m_Block; }
            set { this.m_Block = value; }
        }

        public TimeCode TimeCode
        {
            get { return this.m_TimeCode; }
            set { this.m_TimeCode = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Block and timecode both start null, so until one is set the GPI refers to neither a
        /// block nor a timeline TC.
        /// </summary>
        public TleTCTrackGPI(int _num): base( _num,TimeLineConstants.GPIType.GPI_OUT_TC_TRACK,0)
        {
            this.m_TimeCode = null;
            this.m_Block    = null;
        }

        /// <summary>
        /// Binds the GPI to a block, so the timecode acts as the offset applied to it.
        /// </summary>
        public TleTCTrackGPI(int _num, TleBlock _block, TimeCode _offset): base( _num,TimeLineConstants.GPIType.GPI_OUT_TC_TRACK,0)
        {
            this.m_TimeCode = _offset;
            this.m_Block    = _block;
        }
		
        /// <summary>
        /// Leaves the block null, which makes the timecode read as a timeline TC instead of an
        /// offset.
        /// </summary>
        public TleTCTrackGPI(int _num, TimeCode _timelineTC): base( _num,TimeLineConstants.GPIType.GPI_OUT_TC_TRACK,0)
        {
            this.m_Block    = null;
            this.m_TimeCode = _timelineTC;
        }

        #endregion

        #region ICloneable Members

        public override object Clone()
        {
            TleTCTrackGPI TCTrackGPI = null;

            // too many pbs related to reference of blocks in a clone replace

            return TCTrackGPI;
        }

        #endregion
    }

    // REPLACE GPI
    public class TleReplaceGPI : TleGPI, ICloneable
    {
        #region Constructors

        /// <summary>
        /// Type is fixed to GPI_OUT and pulse duration to zero; both can still be changed through
        /// the base properties.
        /// </summary>
        public TleReplaceGPI(int _num): base( _num,TimeLineConstants.GPIType.GPI_OUT,0)
        {

        }

        #endregion

        #region ICloneable Members

        public override object Clone()
        {        
            // The constructor only takes the number, so type and pulse start as GPI_OUT and zero
            // and are overwritten below from this instance.
            TleReplaceGPI replaceGPI = new TleReplaceGPI(this.m_GpiNum);

            try
            {
                replaceGPI.m_GpiNum        = this.m_GpiNum;
                replaceGPI.GpiType         = this.GpiType;
                replaceGPI.PulseDuration   = this.PulseDuration;
                // The log category is copied too, so exceptions raised by the clone are logged
                // under the same category.
                replaceGPI.m_LogType       = this.m_LogType;
            }
            catch (Exception e)
            {
                // On failure the exception is logged and the partly filled clone is still
                // returned, not null.
                CLog.Log.AddException(this.m_LogType, e);
            }

            return replaceGPI;
        }
        #endregion
    }

    // EFFECT GPI
    public class TleEffectGPI : TleGPI, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Passes every base value through unchanged, so any GPI type and pulse can be used.
        /// </summary>
        public TleEffectGPI(int _num, TimeLineConstants.GPIType _gpiType, int _pulseDuration)
            : base(_num, _gpiType, _pulseDuration)
        {

        }
        #endregion

        #region ICloneable Members

        public override object Clone()
        {
            // The constructor already receives the current values; the try block sets them again
            // and adds the log category.
            TleEffectGPI cloneSelf = new TleEffectGPI(m_GpiNum, this.GpiType,this.PulseDuration);

            try
            {
                cloneSelf.GpiNum           = this.m_GpiNum;
                cloneSelf.GpiType          = this.GpiType;
                cloneSelf.PulseDuration    = this.PulseDuration;
                cloneSelf.m_LogType        = this.m_LogType;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }

            return cloneSelf;
        }
        #endregion
    }

    // CLIP GPI receiver
    public class TleClipGPI : TleGPI, ICloneable
    {
        #region Member variables
        // Track on which is set the GPI
        private int m_Track;
        #endregion

        #region Public Properties

        public int Track
        {
            get { return m_Track; }
            set { m_Track = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The track is the only state this kind adds to the base values.
        /// </summary>
        public TleClipGPI(int _track, int _gpiNum, TimeLineConstants.GPIType _gpiType, int _pulseDuration)
            : base(_gpiNum, _gpiType, _pulseDuration)
        {
            m_Track = _track;
        }

        #endregion

        #region ICloneable Members

        public override object Clone()
        {
            // Track, number, type and pulse go to the constructor and are then reassigned in the
            // try block along with the log category.
            TleClipGPI cloneSelf = new TleClipGPI(m_Track, m_GpiNum, this.GpiType, this.PulseDuration);

            try
            {
                cloneSelf.GpiNum              = this.m_GpiNum;
                cloneSelf.m_LogType           = this.m_LogType;
                cloneSelf.GpiType             = this.GpiType;
                cloneSelf.PulseDuration       = this.PulseDuration;
                cloneSelf.m_Track             = this.m_Track;
             }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }

            return cloneSelf;
        }
        #endregion
    }
}
