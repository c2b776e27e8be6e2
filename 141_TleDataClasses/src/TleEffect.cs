/*
 * Holds one timeline effect: a type byte, an EffectPosition, a duration TimeCode, optional start
 * and end TleGPI objects and a GPI advance count, all exposed as plain read/write properties.
 * Clone builds a new effect from the constructor fields. It then replaces the duration and both
 * GPIs with the objects their own Clone methods return, and keeps the same Parent reference.
 */
using System;
using CLog = Log.CLog;
using IpdDataObject;
using TimeLineObjects;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TleDataClasses
{
    public class TleEffect : TleNode, ICloneable
    {
        /// <summary>
        /// Id passed to CLog.Log.AddException when Clone catches an exception.
        /// </summary>
        private int m_Logger = 22;
        private byte m_Type;
        private TimeLineConstants.EffectPosition m_Pos;
        private TimeCode m_Duration;
        private TleGPI m_GpiStart;
        private TleGPI m_GpiEnd;
        private int m_GPIAdvance;

        /// <summary>
        /// GpiStart and GpiEnd stay null and GPIAdvance stays 0 until they are set through their
        /// properties.
        /// </summary>
        public TleEffect(byte _type, TimeLineConstants.EffectPosition _pos, TimeCode _dur)
        {
            m_Type = _type;
            m_Duration = _dur;
            m_Pos = _pos;
        }

        public byte Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public TimeLineConstants.EffectPosition Pos
        {
            get { return m_Pos; }
            set { m_Pos = value; }
        }

        public TimeCode Duration
        {
            get { return m_Duration; }
            set { m_Duration = value; }
        }

        public TleGPI GpiStart
        {
            get { return m_GpiStart; }
            set { m_GpiStart = value; }
        }

        public TleGPI GpiEnd
        {
            get { return m_GpiEnd; }
            set { m_GpiEnd = value; }
        }

        public int GPIAdvance
        {
            get { return m_GPIAdvance; }
            set { m_GPIAdvance = value; }
        }

        #region ICloneable

        public object Clone()
        {
            TleEffect mEffect = null;
            try
            {
                mEffect = new TleEffect(m_Type, m_Pos, m_Duration);
                // Overwrites the duration reference the constructor stored with the result of
                // TimeCode.Clone; a null duration stays null.
                mEffect.m_Duration = m_Duration == null ? null : (TimeCode)m_Duration.Clone();
                mEffect.m_GpiEnd = m_GpiEnd == null ? null : (TleGPI)m_GpiEnd.Clone();
                mEffect.m_GpiStart = m_GpiStart == null ? null : (TleGPI)m_GpiStart.Clone();
                mEffect.m_Pos = m_Pos;
                mEffect.m_Type = m_Type;
                mEffect.m_GPIAdvance = m_GPIAdvance;
                // Parent is copied as a reference, so the clone reports the same owner without
                // being added to it.
                mEffect.Parent = Parent;

            }
            catch (Exception ex)
            {
                // On failure the exception is logged and the effect built so far is returned,
                // which is null only if the constructor itself threw.
                CLog.Log.AddException(m_Logger, ex);
            }
            return mEffect;
        }
        #endregion




    }
}
