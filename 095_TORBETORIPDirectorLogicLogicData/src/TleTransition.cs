/*
 * Describes one edit point on the timeline editor in one of three shapes. A trim has a left and
 * right block with their indices, a slip or slide has a single block, and a trim-select-with-gap
 * has all three. The constructors fix the mode and the blocks that go with it, and the default
 * constructor gives NONE with every index at -1. GetRelevantTransitionTimecode picks the block
 * whose in point marks the edit for the current mode. SetTrimMode only moves between trim modes,
 * and Clone copies the blocks and indices through the factory.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    using System;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic;

using TORBETOR.IPDirector.Logic.LogicTimeline;

    internal class TleTransition : ILogicTleTransition
    {
        // Fields
        private ILogicTleBlock m_BLeft;
        private int m_IndexLeft;
        private int m_IndexRight;
        private int m_IndexSlipSlide;
        private ILogicTleBlock m_BRight;
        private ILogicTleBlock m_BSlipSlide;
        private LogicTleTransitionMode m_TransitionMode;
        private string m_LogType = "LogicTimelineEdit";

        // Properties
        public ILogicTleBlock BLeft
        {
            get
            {
                return this.m_BLeft;
            }
            set
            {
                this.m_BLeft = value;
            }
        }

        public int IndexLeft
        {
            get
            {
                return this.m_IndexLeft;
            }
            set
            {
                this.m_IndexLeft = value;
            }
        }

        public int IndexRight
        {
            get
            {
                return this.m_IndexRight;
            }
            set
            {
                this.m_IndexRight = value;
            }
        }

        public int IndexSlipSlide
        {
            get
            {
                return this.m_IndexSlipSlide;
            }
            set
            {
                this.m_IndexSlipSlide = value;
            }
        }

        public ILogicTleBlock BRight
        {
            get
            {
                return this.m_BRight;
            }
            set
            {
                this.m_BRight = value;
            }
        }

        public ILogicTleBlock BSlipSlide
        {
            get
            {
                return this.m_BSlipSlide;
            }
            set
            {
                this.m_BSlipSlide = value;
            }
        }

        public LogicTleTransitionMode TransitionMode
        {
            get
            {
                return this.m_TransitionMode;
            }
            set
            {
                this.m_TransitionMode = value;
            }
        }

        // Methods
        public TleTransition(ILogicTleBlock _bLeft, int _indexLeft, ILogicTleBlock _bRight, int _indexRight, LogicTleTransitionMode _mode)
        {
            // Only the TRIM_SELECT, TRIM_AFTER and TRIM_BEFORE modes are accepted here; any other
            // mode throws before a field is set.
            if ((((_mode != LogicTleTransitionMode.TRIM_SELECT) && (_mode != LogicTleTransitionMode.TRIM_AFTER)) && (_mode != LogicTleTransitionMode.TRIM_BEFORE)) && (_mode != LogicTleTransitionMode.TRIM_AFTER))
            {
                throw new ArgumentException("Could not instanciate a new TRIM TleTransition: _mode is invalid (" + _mode.ToString() + ")");
            }
            this.m_BLeft = _bLeft;
            this.m_BRight = _bRight;
            this.m_IndexLeft = _indexLeft;
            this.m_IndexRight = _indexRight;
            this.m_BSlipSlide = null;
            // With no left block and a right block whose in point equals TimeCode.Empty, the
            // requested mode is overridden. For example, (null, -1, right block with an empty
            // IRQIn, 0, TRIM_AFTER) ends up as TRIM_SELECT.
            if (((this.m_BLeft == null) && (this.m_BRight != null)) && (this.m_BRight.IRQIn == TimeCode.Empty))
            {
                this.m_TransitionMode = LogicTleTransitionMode.TRIM_SELECT;
            }
            else
            {
                this.m_TransitionMode = _mode;
            }
        }

        public TleTransition(ILogicTleBlock _bSlipSlide, int _index)
        {
            this.m_BLeft = null;
            this.m_BRight = null;
            this.m_BSlipSlide = _bSlipSlide;
            this.m_IndexSlipSlide = _index;
            // The slip/slide shape leaves both trim blocks null and their indices at the int
            // default of 0, not -1.
            this.m_TransitionMode = LogicTleTransitionMode.SLIP_SLIDE;
        }

        public TleTransition(ILogicTleBlock _bLeft, int _indexLeft, ILogicTleBlock _bRight, int _indexRight, ILogicTleBlock _bSlide, int _indexSlide)
        {
            this.m_BLeft = _bLeft;
            this.m_BRight = _bRight;
            this.m_IndexLeft = _indexLeft;
            this.m_IndexRight = _indexRight;
            this.m_BSlipSlide = _bSlide;
            this.m_IndexSlipSlide = _indexSlide;
            this.m_TransitionMode = LogicTleTransitionMode.TRIM_SELECT_WITH_GAP;
        }

        public TleTransition()
        {
            this.m_BLeft = null;
            this.m_BRight = null;
            // -1 marks an index that points at no block, together with the NONE mode.
            this.m_IndexLeft = -1;
            this.m_IndexRight = -1;
            this.m_BSlipSlide = null;
            this.m_IndexSlipSlide = -1;
            this.m_TransitionMode = LogicTleTransitionMode.NONE;
        }

        /// <summary>
        /// Returns a clone of an in point, so a caller can change the result without touching the
        /// block. Trim modes use the right block and slip or gap modes use the slip block. NONE, a
        /// missing block, or an exception gives null.
        /// </summary>
        public TimeCode GetRelevantTransitionTimecode()
        {
            try
            {
                switch (this.m_TransitionMode)
                {
                    case LogicTleTransitionMode.TRIM_SELECT:
                    case LogicTleTransitionMode.TRIM_AFTER:
                    case LogicTleTransitionMode.TRIM_BEFORE:
                        if (this.m_BRight != null)
                        {
                            return (TimeCode)this.m_BRight.IRQIn.Clone();
                        }
                        break;

                    case LogicTleTransitionMode.SLIP_SLIDE:
                    case LogicTleTransitionMode.TRIM_SELECT_WITH_GAP:
                        if (this.m_BSlipSlide != null)
                        {
                            return (TimeCode)this.m_BSlipSlide.IRQIn.Clone();
                        }
                        break;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, exception);
            }
            return null;
        }

        public void SetTrimMode(LogicTleTransitionMode _mode)
        {
            try
            {
                // The check is on the current mode only. A transition built as slip, slide, gap or
                // NONE logs an error and keeps its mode, while a trim transition takes whatever
                // _mode is passed.
                if (((this.m_TransitionMode != LogicTleTransitionMode.TRIM_SELECT) && (this.m_TransitionMode != LogicTleTransitionMode.TRIM_AFTER)) && (this.m_TransitionMode != LogicTleTransitionMode.TRIM_BEFORE))
                {
                    InfraStaticPublic.Instance.Log.AddError(this.m_LogType, "Trying to change from SLIDE/SLIP mode to TRIMxxx mode");
                }
                else
                {
                    this.m_TransitionMode = _mode;
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, exception);
            }
        }

        public object Clone()
        {
            try
            {
                // Fields are set through the factory object's properties, so the trim
                // constructor's mode check and TRIM_SELECT override do not run for the copy. Any
                // block that is present is cloned, and null blocks stay null.
                ILogicTleTransition transition = LogicFactory.Instance.CreateITleTransition("Clone");
                if (this.m_BLeft != null)
                {
                    transition.BLeft = (ILogicTleBlock)this.m_BLeft.Clone();
                }
                if (this.m_BRight != null)
                {
                    transition.BRight = (ILogicTleBlock)this.m_BRight.Clone();
                }
                if (this.m_BSlipSlide != null)
                {
                    transition.BSlipSlide = (ILogicTleBlock)this.m_BSlipSlide.Clone();
                }
                transition.IndexLeft = this.m_IndexLeft;
                transition.IndexRight = this.m_IndexRight;
                transition.IndexSlipSlide = this.m_IndexSlipSlide;
                transition.TransitionMode = this.m_TransitionMode;
                return transition;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, exception);
            }
            return null;
        }
    }
}
