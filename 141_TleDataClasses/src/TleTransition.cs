using System;

using TimeLineObjects;
using CLog = Log.CLog;
using RenlaNix;

using IpdDataObject;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TleDataClasses
{
    /// <summary>
    /// One edit point on the timeline: either a trim boundary between two blocks, or a single block
    /// being slipped, or a block slid between two neighbours.
    /// </summary>
    public class TleTransition
    {
        #region Member variables

        // Absolute addresses of blocks that share an edit boundary or fade handle
        private TleBlock            m_BLeft;
        private int                 m_IndexLeft;
        private int                 m_IndexRight;
        private int                 m_IndexSlipSlide;
		
        private TleBlock            m_BRight;
        private TleBlock            m_BSlipSlide;

        private TleTransitionMode   m_TransitionMode;

        #endregion

        #region Public Properties

        public TleBlock BLeft
        {
            get { return this.m_BLeft; }
        }

        public int IndexLeft
        {
            get { return this.m_IndexLeft; }
        }

        public int IndexRight
        {
            get { return this.m_IndexRight; }
        }

        public int IndexSlipSlide
        {
            get { return this.m_IndexSlipSlide; }
        }

        public TleBlock BRight
        {
            get { return this.m_BRight; }
        }

        public TleBlock BSlipSlide
        {
            get { return this.m_BSlipSlide; }
        }

        public TleTransitionMode TransitionMode
        {
            get { return this.m_TransitionMode; }
        }

        #endregion

        // Logging
        private int m_LogType = 22;

        #region Constructor

        // Constructor for isolated handles (0 ----[X----- 0), 2 modes are possible :
        // TRIM RippleLeft or TRIM RippleRight. The way the buildfunction creates edit boundary transitions is
        // the clue to which mode is in action. The transition on the left provides the address of the block we
        // want to reference for pasting info.
        public TleTransition(
                              TleBlock                  _bLeft,
                              int                       _indexLeft,
                              TleBlock                  _bRight,
                              int                       _indexRight,
                              TleTransitionMode         _mode)
        {
            // Only the three trim modes are accepted here; Slip and Slide have their own
            // constructors.
            if (_mode != TleTransitionMode.TrimRippleLeft && _mode != TleTransitionMode.TrimRippleRight && _mode != TleTransitionMode.TrimRollBoth)
            {
                throw (new ArgumentException("Could not instanciate a new TRIM TleTransition: _mode is invalid (" + _mode.ToString() + ")"));
            }

            this.m_BLeft            = _bLeft;
            this.m_BRight           = _bRight;

            this.m_IndexLeft        = _indexLeft;
            this.m_IndexRight       = _indexRight;

            this.m_BSlipSlide       = null;

            // Forcing the trimmode if left doesnt exist !
            if (this.m_BLeft == null && this.m_BRight!=null && this.m_BRight.IRQIn == TimeCode.Empty)
            {
                // With no left block and a right block whose IRQ In is empty, only ripple right is
                // possible, so the requested mode is overridden.
                this.m_TransitionMode   = TleTransitionMode.TrimRippleRight;
            }
            else
            {
                this.m_TransitionMode   = _mode;
            }
        }

        // Constructor for SLIP mode
        public TleTransition(TleBlock _bSlipSlide, int _index)
        {
            this.m_BLeft             = null;
            this.m_BRight            = null;

            this.m_BSlipSlide        = _bSlipSlide;
            this.m_IndexSlipSlide    = _index;
            this.m_TransitionMode    = TleTransitionMode.Slip;
        }

        // Constructor for SLIDE mode
        public TleTransition(
                              TleBlock                     _bLeft, 
                              int                          _indexLeft,
                              TleBlock                     _bRight, 
                              int                          _indexRight,
                              TleBlock                     _bSlide,
                              int                          _indexSlide)
        {
            this.m_BLeft               = _bLeft;
            this.m_BRight              = _bRight;

            this.m_IndexLeft           = _indexLeft;
            this.m_IndexRight          = _indexRight;

            this.m_BSlipSlide          = _bSlide;
            this.m_IndexSlipSlide      = _indexSlide;

            this.m_TransitionMode      = TleTransitionMode.Slide;
        }

        // special private use only default constructor used to create copy
        private TleTransition()
        {
            this.m_BLeft                = null;
            this.m_BRight               = null;

            this.m_IndexLeft            = -1;
            this.m_IndexRight           = -1;

            this.m_BSlipSlide           = null;
            this.m_IndexSlipSlide       = -1;

            this.m_TransitionMode       = TleTransitionMode.Undefined;
        }

        #endregion

        #region public Functions

        // Returns the relevant TC of the transition : only used for the package identification especially on a mono track
        public TimeCode GetRelevantTransitionTimecode()
        {
            try
            {
                // Undefined mode, or a missing block for the mode, falls through and returns null.
                switch (this.m_TransitionMode)
                {
                    case TleTransitionMode.TrimRippleLeft:
                    case TleTransitionMode.TrimRippleRight:
                    case TleTransitionMode.TrimRollBoth:
                        // Trim transitions are the only way to check if a package is solo at a trim edition point
                        // Why ? Timeline could be in a state where the 2 blocks that 'share' the edte point could be packaged
                        // because a latest edition didnt depackage the block but because this edition point is just a
                        // redondancy of an existing block we want to send the package
                        // If we trim both left & right, take the right for package identification
                        if (this.m_BRight != null)
                        {
                            // A clone is returned so the caller cannot move the block's IRQ In
                            // through it.
                            return (TimeCode)m_BRight.IRQIn.Clone();
                        }
                        break;
                    
                    case TleTransitionMode.Slip:
                    case TleTransitionMode.Slide:
                        // Slides and slips transitions are accurate for indentifying a Packaged block
                        if (this.m_BSlipSlide != null)
                        {
                            return (TimeCode)m_BSlipSlide.IRQIn.Clone();
                        }
                        break;
                }
            }
            catch ( Exception e )
            {
                CLog.Log.AddException(this.m_LogType, e);                
            }

            return null;
        }

        // Function that allows to change dynamically from Trim left to Trim right or the reverse
        public void SetTrimMode(TleTransitionMode _mode)
        {
            try
            {
                // Switching is allowed only between trim modes; a Slip or Slide transition keeps
                // its mode and the attempt is only logged, not thrown.
                if (this.m_TransitionMode == TleTransitionMode.TrimRippleLeft ||
                    this.m_TransitionMode == TleTransitionMode.TrimRippleRight ||
                    this.m_TransitionMode == TleTransitionMode.TrimRollBoth)
                {
                    // The new mode is not checked, so a trim transition can be set to any value
                    // here.
                    this.m_TransitionMode = _mode;
                }
                else
                {
                    CLog.Log.AddError(this.m_LogType, "Trying to change from SLIDE/SLIP mode to TRIMxxx mode");
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }
        }
        #endregion

        #region Copy

        // Function creating a copy of the transition
        public object Clone()
        {
            try
            {
                // The blocks are cloned, so the copy never shares block objects with the original,
                // while the indices are copied as they are.
                TleTransition t     = new TleTransition();

                // Copying clonable references 
                if (this.m_BLeft != null)
                {
                    t.m_BLeft           = (TleBlock)this.m_BLeft.Clone();
                }

                if (this.m_BRight != null)
                {
                    t.m_BRight          = (TleBlock)this.m_BRight.Clone();
                }

                if (this.m_BSlipSlide != null)
                {
                    t.m_BSlipSlide      = (TleBlock)this.m_BSlipSlide.Clone();
                }

                // Copying unlinked values
                t.m_IndexLeft = this.m_IndexLeft;
                t.m_IndexRight = this.m_IndexRight;
                t.m_IndexSlipSlide = this.m_IndexSlipSlide;
                t.m_LogType = this.m_LogType;
                t.m_TransitionMode = this.m_TransitionMode;

                return t;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(this.m_LogType, e);
            }

            return null;
        }
        #endregion
    }
}
