/*
 * Holds a timeline effect's type, position, duration, start and end GPIs and GPI advance at the
 * controller layer, and converts it to and from the logic-layer effect. From reads a clone of the
 * logic object and fills the GPIs through their own From, while To builds a new logic object and
 * converts each non-null GPI through its To. Clone builds a new effect through the controller
 * factory and copies every field into it. Each method catches any exception and logs it under
 * m_LogType instead of rethrowing.
 */
using System;
using System.Linq;
using TORBETOR.IPDirector.Controler.CtrlTimeline;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Class TleEffect
    /// </summary>
    internal class TleEffect : ICtrlTleEffectInternal
    {
        #region Data

        /// <summary>
        /// Defines internal representation of Type
        /// </summary>
        private byte m_Type;

        /// <summary>
        /// Defines internal representation of Pos
        /// </summary>
        private CtrlEffectPosition m_Pos;

        /// <summary>
        /// Defines internal representation of Duration
        /// </summary>
        private TimeCode m_Duration;

        private ICtrlTleEffectGPIInternal m_GpiStart;

        private ICtrlTleEffectGPIInternal m_GpiEnd;

        /// <summary>
        /// Defines internal representation of GpiAdvance
        /// </summary>
        private int m_GPIAdvance;

        /// <summary>
        /// Defines ILogicTleEffect
        /// </summary>
        private ILogicTleEffect m_ILogicTleEffect;

        #endregion Data

        #region ICtrlTleNode Implementation

        public ICtrlTleNode Parent { get; set; }

        #endregion ICtrlTleNode Implementation

        #region Properties

        public byte Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public CtrlEffectPosition Pos
        {
            get { return m_Pos; }
            set { m_Pos = value; }
        }

        public TimeCode Duration
        {
            get { return m_Duration; }
            set { m_Duration = value; }
        }

        public ICtrlTleEffectGPI GpiStart
        {
            get { return m_GpiStart; }
            // The cast lets null through but throws for a GPI that does not implement
            // ICtrlTleEffectGPIInternal, which From and To need in order to reach
            // ICtrlDataBaseInternal.
            set { m_GpiStart = (ICtrlTleEffectGPIInternal)value; }
        }

        public ICtrlTleEffectGPI GpiEnd
        {
            get { return m_GpiEnd; }
            set { m_GpiEnd = (ICtrlTleEffectGPIInternal)value; }
        }

        public int GPIAdvance
        {
            get { return m_GPIAdvance; }
            set { m_GPIAdvance = value; }
        }

        #endregion Properties

        /// <summary>
        /// Category name passed with every exception this class logs.
        /// </summary>
        protected string m_LogType = "CtrlData";

        #region Construtors

        /// <summary>
        /// Builds a TleEffect 
        /// </summary>
        /// <param name="_type">Transition type</param>
        /// <param name="_pos">Transition position</param>
        /// <param name="_dur">Transition duration</param>
        public TleEffect(byte _type,
                         CtrlEffectPosition _pos,
                         TimeCode _dur)
        {
            m_Type = _type;
            m_Duration = _dur;
            m_Pos = _pos;
        }

        /// <summary>
        /// GPIs stay null here; To skips null GPIs and From creates them on demand.
        /// </summary>
        public TleEffect()
        {
            m_Type = 0;
            m_Duration = TimeCode.Empty;
            m_Pos = CtrlEffectPosition.STD;
        }
        #endregion Construtors

        #region I*Clonable implementation

        /// <summary>
        /// Gets a copy of the instance as an object.
        /// </summary>
        /// <returns>The instance's copy.</returns>
        public object Clone()
        {
            ICtrlTleEffect cloneEffect = null;
            try
            {
                // The factory already receives type, position and duration; the following lines
                // set them again, with Duration replaced by the result of TimeCode.Clone.
                cloneEffect = CtrlFactory.Instance.CreateITleEffect("Clone", m_Type, m_Pos, m_Duration);

                cloneEffect.Duration = (m_Duration == null ? null : m_Duration.Clone() as TimeCode);
                cloneEffect.GpiEnd = (m_GpiEnd == null ? null : m_GpiEnd.Clone() as ICtrlTleEffectGPI);
                cloneEffect.GpiStart = (m_GpiStart == null ? null : m_GpiStart.Clone() as ICtrlTleEffectGPI);
                cloneEffect.Pos = m_Pos;
                cloneEffect.Type = m_Type;
                cloneEffect.GPIAdvance = m_GPIAdvance;
                // Parent is copied as a reference, so the clone reports the same parent node as
                // the original.
                cloneEffect.Parent = Parent;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // If the factory or any copy step throws, the caller gets null or a partly filled
            // clone.
            return cloneEffect;
        }

        #endregion I*Clonable implementation

        /// <summary>
        /// Feeds the data that have to be dispatch at the other layers from the specified LogicData one.
        /// </summary>
        /// <param name="_ILogicTleEffect">Object that contains the data to get and convert.</param>
        public void From(ILogicTleEffect _ILogicTleEffect)
        {
            try
            {
                // Stores a clone rather than the argument; a null argument throws here, is logged,
                // and leaves every field unchanged.
                m_ILogicTleEffect = (ILogicTleEffect)_ILogicTleEffect.Clone();

                m_Type = m_ILogicTleEffect.Type;
                // Enum-to-enum casts go by numeric value, so LogicEffectPosition and
                // CtrlEffectPosition members must share their values.
                m_Pos = (TORBETOR.IPDirector.Controler.CtrlTimeline.CtrlEffectPosition)m_ILogicTleEffect.Pos;
                // Taken by reference from the stored clone, not cloned again.
                m_Duration = m_ILogicTleEffect.Duration;
                m_GPIAdvance = m_ILogicTleEffect.GPIAdvance;

                // The current GPI object is reused only when both this side and the source have a
                // start GPI; otherwise it is swapped for a new factory instance, so older values
                // are discarded.
                if( m_GpiStart == null || m_ILogicTleEffect.GpiStart == null )
                    m_GpiStart = CtrlFactoryInternal.Instance.CreateICtrlTleEffectGPIInternal("TleEffect");
                
                // A missing GPI on the source leaves a fresh default GPI here.
                if ( m_ILogicTleEffect.GpiStart != null)
                    ( (ICtrlDataBaseInternal<ILogicTleEffectGPI>)m_GpiStart).From(m_ILogicTleEffect.GpiStart);


                // Same rule as the start GPI, applied to the end GPI.
                if ( m_GpiEnd == null || m_ILogicTleEffect.GpiEnd == null )
                    m_GpiEnd = CtrlFactoryInternal.Instance.CreateICtrlTleEffectGPIInternal("TleEffect");
                
                if ( m_ILogicTleEffect.GpiEnd != null)
                    ( (ICtrlDataBaseInternal<ILogicTleEffectGPI>)m_GpiEnd).From(m_ILogicTleEffect.GpiEnd);
            }
            catch (Exception ex)
            {
                // Fields assigned before the failure keep their new values while later ones keep
                // their old ones.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Fills the specified "LogicData" object with data in the current instance.
        /// </summary>
        /// <returns></returns>
        public ILogicTleEffect To()
        {
            try
            {
                // Each call builds a new logic object and overwrites the one stored by From; the
                // position is cast by numeric value.
                m_ILogicTleEffect = Logic.LogicFactory.Instance.CreateITleEffect("TleEffect.To()", Type, (TORBETOR.IPDirector.Logic.LogicTimeline.LogicEffectPosition)Pos, Duration);

                // A null GPI leaves the logic object's GPI as the factory created it.
                if (m_GpiStart != null)
                    m_ILogicTleEffect.GpiStart = ((ICtrlDataBaseInternal<ILogicTleEffectGPI>)m_GpiStart).To();


                if (m_GpiEnd != null)
                    m_ILogicTleEffect.GpiEnd = ((ICtrlDataBaseInternal<ILogicTleEffectGPI>)m_GpiEnd).To();

                m_ILogicTleEffect.GPIAdvance = GPIAdvance;

                return m_ILogicTleEffect;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // Reached only after a logged exception.
            return null;
        }
    }

}
