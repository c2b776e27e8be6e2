using System;
using System.Linq;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Controler.CtrlTimeline;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Control-side description of one timeline edit transition: either a trim between a left and
    /// right block, or a slip/slide on a single source block.
    /// </summary>
    internal class TleTransition : ICtrlTleTransitionInternal, ICloneable
    {
        protected string m_LogType = "CtrlData";

        private ICtrlTleBlockInternal m_BLeft; // Left Transition Block
        private int m_IndexLeft; // Left Transition Block Index
        private int m_IndexRight; // Right Transition Block Index
        private int m_IndexSlipSlide; // Slip/Slide source block Index
        private ICtrlTleBlockInternal m_BRight; // Right Transition Block
        private ICtrlTleBlockInternal m_BSlipSlide; // Slip/Slide Source Block
        private CtrlTleTransitionMode m_TransitionMode; // Is it a Slip/Slide transition or a Left-Right one?
        private ILogicTleTransition m_ILogicTleTransition;

        /// <summary>
        /// Left block of this transition block (the one for which the transition was taken into account)
        /// </summary>
        public ICtrlTleBlock BLeft { get { return m_BLeft; } set { m_BLeft = (ICtrlTleBlockInternal)value; } }

        /// <summary>
        /// IBlock Index for left Block
        /// </summary>
        public int IndexLeft { get { return m_IndexLeft; } set { m_IndexLeft = value; } }

        /// <summary>
        /// IBlock Index for right Block
        /// </summary>
        public int IndexRight { get { return m_IndexRight; } set { m_IndexRight = value; } }

        /// <summary>
        /// IBlock Index for slip/slide block
        /// </summary>
        public int IndexSlipSlide { get { return m_IndexSlipSlide; } set { m_IndexSlipSlide = value; } }

        /// <summary>
        /// Right block of this transition block if the transition is a left/right (null otherwise).
        /// </summary>
        public ICtrlTleBlock BRight { get { return m_BRight; } set { m_BRight = (ICtrlTleBlockInternal)value; } }

        /// <summary>
        /// Slip-Slide block of this transition block.
        /// </summary>
        public ICtrlTleBlock BSlipSlide { get { return m_BSlipSlide; } set { m_BSlipSlide = (ICtrlTleBlockInternal)value; } }

        /// <summary>
        /// The type of this transition (if it has an associated transition)
        /// </summary>
        public CtrlTleTransitionMode TransitionMode { get { return m_TransitionMode; } set { m_TransitionMode = value; } }


        /// <summary>
        /// Fills this transition from a logic transition, keeping a clone of it; block objects
        /// already present are reused and refilled.
        /// </summary>
        public void From(ILogicTleTransition _ILogicTleTransition) // CTRL__
        {
            try
            {
                // A clone is kept so later changes to the caller's logic object do not alter the
                // stored copy.
                m_ILogicTleTransition = (ILogicTleTransition)_ILogicTleTransition.Clone();

                if (m_BLeft == null)
                {
                    // Blocks are created on demand, so after From all three block references are
                    // non-null even for transition kinds that use only some of them.
                    m_BLeft = (ICtrlTleBlockInternal)CtrlFactory.Instance.CreateICtrlTleBlock(m_LogType);
                }

                m_BLeft.From(_ILogicTleTransition.BLeft); // CTRL__
                m_IndexLeft = m_ILogicTleTransition.IndexLeft;
                m_IndexRight = m_ILogicTleTransition.IndexRight;
                m_IndexSlipSlide = m_ILogicTleTransition.IndexSlipSlide;

                if (m_BRight == null)
                {
                    m_BRight = (ICtrlTleBlockInternal)CtrlFactory.Instance.CreateICtrlTleBlock(m_LogType);
                }

                // BRight is filled even for slip/slide transitions, so it is not null after From
                // regardless of mode.
                m_BRight.From(_ILogicTleTransition.BRight); // CTRL__

                if (m_BSlipSlide == null)
                {
                    m_BSlipSlide = (ICtrlTleBlockInternal)CtrlFactory.Instance.CreateICtrlTleBlock(m_LogType);
                }

                m_BSlipSlide.From(_ILogicTleTransition.BSlipSlide); // CTRL__

                m_TransitionMode = (TORBETOR.IPDirector.Controler.CtrlTimeline.CtrlTleTransitionMode)m_ILogicTleTransition.TransitionMode;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public ILogicTleTransition To() // __CTRL
        {
            try
            {
                // Always builds a new logic object, replacing the clone stored by From, so the
                // result reflects only the current control fields.
                m_ILogicTleTransition = LogicFactory.Instance.CreateITleTransition("TleTransition.To()"); // logic

                // Null blocks are skipped and left as the factory default on the logic object,
                // instead of being passed on as null.
                if (m_BLeft != null)
                {
                    m_ILogicTleTransition.BLeft = m_BLeft.To(); // __CTRL
                }

                m_ILogicTleTransition.IndexLeft = m_IndexLeft;
                m_ILogicTleTransition.IndexRight = m_IndexRight;
                m_ILogicTleTransition.IndexSlipSlide = m_IndexSlipSlide;

                if (m_BRight != null)
                {
                    m_ILogicTleTransition.BRight = (ILogicTleBlock)m_BRight.To(); // __CTRL
                }

                if (m_BSlipSlide != null)
                {
                    m_ILogicTleTransition.BSlipSlide = (ILogicTleBlock)m_BSlipSlide.To(); // __CTRL
                }

                m_ILogicTleTransition.TransitionMode = (TORBETOR.IPDirector.Logic.LogicTimeline.LogicTleTransitionMode)m_TransitionMode;

                return m_ILogicTleTransition;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // Null is returned only when building the logic object fails.
            return null;
        }

        /// <summary>
        /// Trim modes report the right block's in point, slip/slide modes the source block's in
        /// point; any other mode, or a missing block, gives null.
        /// </summary>
        public TimeCode GetRelevantTransitionTimecode()
        {
            try
            {
                switch (m_TransitionMode)
                {
                    case CtrlTleTransitionMode.TRANSITIONLEFTCUT:
                    case CtrlTleTransitionMode.TRANSITIONTRIMBACKWARD:
                    case CtrlTleTransitionMode.TRANSITIONTRIMFORWARD:
                        if (m_BRight != null)
                        {
                            // A clone is returned so callers cannot shift the block's in point
                            // through the result.
                            return (TimeCode)m_BRight.IRQIn.Clone();
                        }
                        break;
                    case CtrlTleTransitionMode.TRANSITIONSLIPSLIDE:
                    case CtrlTleTransitionMode.TRANSITIONSLIPSLIDEWITHUSERPOINTS:
                        if (m_BSlipSlide != null)
                        {
                            return (TimeCode)m_BSlipSlide.IRQIn.Clone();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return null;
        }
        public void SetTrimMode(CtrlTleTransitionMode _mode)
        {
            try
            {
                // Only a trim transition can switch mode; a slip/slide or invalid transition keeps
                // its mode and the attempt is logged as an error.
                if (m_TransitionMode == CtrlTleTransitionMode.TRANSITIONLEFTCUT || m_TransitionMode == CtrlTleTransitionMode.TRANSITIONTRIMBACKWARD || m_TransitionMode == CtrlTleTransitionMode.TRANSITIONTRIMFORWARD)
                {
                    // _mode itself is not checked, so any mode passed in is accepted once the
                    // current mode is a trim mode.
                    m_TransitionMode = _mode;
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "Trying to change from SLIDE/SLIP mode to TRIMxxx mode");
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// IoA TleTransition Constructor for a TRIMxxx transition.
        /// </summary>
        /// <param name="_bLeft">the IoA TleBlock of the used in TRIMxxx effect (left block of the transition block)</param>
        /// <param name="_indexLeft">the IoA BlockIndex item for the left block of the transition block</param>
        /// <param name="_bRight">the IoA TleBlock used in the TRIMxxx effect (right block of the transition block)</param>
        /// <param name="_indexRight">the IoA BlockIndex item for the right block of the transition block</param>
        /// <param name="_mode">the transition mode for this transition (must be a TRIMxxx mode: TransitionLeftCut, TransitionTrimForward or TransitionTrimBackward)</param>
        public TleTransition(TleBlock _bLeft, int _indexLeft, TleBlock _bRight, int _indexRight, CtrlTleTransitionMode _mode)
            : base()
        {
            // Rejects non-trim modes up front; this is the only constructor that throws.
            if (_mode != CtrlTleTransitionMode.TRANSITIONLEFTCUT && _mode != CtrlTleTransitionMode.TRANSITIONTRIMFORWARD && _mode != CtrlTleTransitionMode.TRANSITIONTRIMBACKWARD)
            {
                throw new ArgumentException("Could not instanciate a new TRIM TleTransition: _mode is invalid (" + _mode.ToString() + ")");
            }
            m_BLeft = _bLeft;
            m_BRight = _bRight;
            m_IndexLeft = _indexLeft;
            m_IndexRight = _indexRight;
            m_BSlipSlide = null;
            // With no left block and a right block whose in point is empty, the mode is forced to
            // trim backward whatever _mode asked for.
            if (m_BLeft == null && m_BRight != null && m_BRight.IRQIn == TimeCode.Empty) // mode is left narrow
            {
                m_TransitionMode = CtrlTleTransitionMode.TRANSITIONTRIMBACKWARD; // Transition Type - TRIM Forward / TRIM Backward
            }
            else
            {
                m_TransitionMode = _mode;
            }
        }

        /// <summary>
        /// IoA TleTransition Constructor for a SLIPxxxx/SLIDExxx transition.
        /// </summary>
        /// <param name="_bSlipSlide">the IoA TleBlock of the SLIDEx/SLIDExxx source clip in a transition block</param>
        /// <param name="_index">the IoA BlockIndex item for the source SLIDEx/SLIDExxx block of the transition block</param>
        /// <param name="_mode">the transition mode for this transition (must be a Slip/Slide mode)</param>
        public TleTransition(TleBlock _bSlipSlide, int _index, CtrlTleTransitionMode _mode)
            : base()
        {
            // Only the slip/slide block is set; the left and right indexes keep their default of
            // zero, not the -1 used by the parameterless constructor.
            m_BLeft = null;
            m_BRight = null;
            m_BSlipSlide = _bSlipSlide;
            m_IndexSlipSlide = _index;
            // _mode is not checked here, so a trim mode passed to this constructor is stored as
            // is.
            m_TransitionMode = _mode; // CtrlTleTransitionMode.TRANSITIONSLIPSLIDE or CtrlTleTransitionMode.TRANSITIONSLIPSLIDEWITHUSERPOINTS
        }

        /// <summary>
        /// IoA TleTransition Constructor for a SLIPSLIDE transition.
        /// </summary>
        /// <param name="_bLeft">the IoA TleBlock of the used in TRIMxxx effect (left block of the transition block)</param>
        /// <param name="_indexLeft">the IoA BlockIndex item for the left block of the transition block</param>
        /// <param name="_bRight">the IoA TleBlock used in the TRIMxxx effect (right block of the transition block)</param>
        /// <param name="_indexRight">the IoA BlockIndex item for the right block of the transition block</param>
        /// <param name="_bSlide">the IoA TleBlock of the SLIDEx/SLIDExxx source clip in a transition block</param>
        /// <param name="_indexSlide">the IoA BlockIndex item for the source SLIDEx/SLIDExxx block of the transition block</param>
        public TleTransition(TleBlock _bLeft, int _indexLeft, TleBlock _bRight, int _indexRight, TleBlock _bSlide, int _indexSlide)
            : base()
        {
            // Given all three blocks, the mode is always slip/slide with user points.
            m_BLeft = _bLeft;
            m_BRight = _bRight;
            m_IndexLeft = _indexLeft;
            m_IndexRight = _indexRight;
            m_BSlipSlide = _bSlide;
            m_IndexSlipSlide = _indexSlide;
            m_TransitionMode = CtrlTleTransitionMode.TRANSITIONSLIPSLIDEWITHUSERPOINTS; // UC05.05_CT_040: Create SLidE transition; suppress blocks when inserting SlidE
        }

        /// <summary>
        /// Empty transition: -1 indexes and TRANSITIONINVALID mark it as not yet bound to any
        /// block.
        /// </summary>
        public TleTransition()
        {
            m_BLeft = null;
            m_BRight = null;
            m_IndexLeft = -1;
            m_IndexRight = -1;
            m_BSlipSlide = null;
            m_IndexSlipSlide = -1;
            m_TransitionMode = CtrlTleTransitionMode.TRANSITIONINVALID;
        }

        /// <summary>
        /// Deep copy: each present block is cloned so edits to the copy do not reach this
        /// transition's blocks; absent blocks stay as the factory left them.
        /// </summary>
        public object Clone()
        {
            try
            {
                // The clone comes from the factory, so its concrete type is whatever the factory
                // builds, not necessarily TleTransition.
                ICtrlTleTransition tleTransClone = CtrlFactory.Instance.CreateTimelineEditICtrlTleTransition("Clone");
                if (m_BLeft != null)
                {
                    tleTransClone.BLeft = (ICtrlTleBlock)m_BLeft.Clone();
                }
                if (m_BRight != null)
                {
                    tleTransClone.BRight = (ICtrlTleBlock)m_BRight.Clone();
                }
                if (m_BSlipSlide != null)
                {
                    tleTransClone.BSlipSlide = (ICtrlTleBlock)m_BSlipSlide.Clone();
                }
                tleTransClone.IndexLeft = m_IndexLeft;
                tleTransClone.IndexRight = m_IndexRight;
                tleTransClone.IndexSlipSlide = m_IndexSlipSlide;
                // The mode is set last through the property; this bypasses SetTrimMode, so any
                // mode is copied across as is.
                tleTransClone.TransitionMode = m_TransitionMode;

                return tleTransClone;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return null;
        }
    }
}
