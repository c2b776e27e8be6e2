using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Provides an effect
    /// </summary>
    internal class TleEffect : TleNode, ICloneable, ILogicTleEffect
    {
        /// <summary>
        /// Type, position and duration are set by the constructor; the two GPI objects stay null
        /// until assigned.
        /// </summary>
        private byte m_Type;
        private LogicEffectPosition m_Pos;
        private TimeCode m_Duration;
        private ILogicTleEffectGPI m_GpiStart = null;
        private ILogicTleEffectGPI m_GpiEnd = null;
        private int m_GPIAdvance;


        #region ILogicTleEffect Members
        /// <summary>
        /// Returns or sets the type
        /// </summary>
        public byte Type 
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        /// <summary>
        /// Returns or sets the owning node position
        /// </summary>
        public LogicEffectPosition Pos
        {
            get { return m_Pos; }
            set { m_Pos = value; }
        }

        /// <summary>
        /// Returns or sets the block duration
        /// </summary>
        public TimeCode Duration
        {
            get { return m_Duration; }
            set { m_Duration = value; }
        }

        /// <summary>
        /// Returns or sets the start GPI object
        /// </summary>
        public ILogicTleEffectGPI GpiStart 
        {
            get { return m_GpiStart; }
            set { m_GpiStart = value; }
        }

        /// <summary>
        /// Returns or sets the end GPI object
        /// </summary>
        public ILogicTleEffectGPI GpiEnd 
        {
            get { return m_GpiEnd; }
            set { m_GpiEnd = value; }
        }

        /// <summary>
        /// Returns or sets the value of GPI advance
        /// </summary>
        public int GPIAdvance
        {
            get { return m_GPIAdvance; }
            set { m_GPIAdvance = value; }
        }
        #endregion

        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="_type">The type</param>
        /// <param name="_pos">The node position</param>
        /// <param name="_dur">The duration</param>
        public TleEffect(byte _type, LogicEffectPosition _pos, TimeCode _dur)
        {
            m_Type = _type;
            m_Duration = _dur;
            m_Pos = _pos;
        }

        /// <summary>
        /// Clones an effect
        /// </summary>
        /// <returns>The new effect</returns>
        public object Clone()
        {
            ILogicTleEffect effect = null;
            try
            {
                // The factory already receives type, position and duration, yet each field is set
                // again below so the copy is complete whatever the factory fills in.
                effect = LogicFactory.Instance.CreateITleEffect("Clone", m_Type, m_Pos, m_Duration);
                // Duration and both GPIs get their own copies, so editing the clone leaves this
                // effect's values alone; Parent is shared as the same reference.
                effect.Duration = m_Duration == null ? null : (TimeCode)this.m_Duration.Clone();
                effect.GpiEnd = m_GpiEnd == null ? null : (ILogicTleEffectGPI)this.m_GpiEnd.Clone();
                effect.GpiStart = m_GpiStart == null ? null : (ILogicTleEffectGPI)this.m_GpiStart.Clone();
                effect.Pos = m_Pos;
                effect.Type = m_Type;
                effect.GPIAdvance = m_GPIAdvance;
                effect.Parent = this.Parent;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(Context, _e);
            }
            return effect;
        }
    }
}
