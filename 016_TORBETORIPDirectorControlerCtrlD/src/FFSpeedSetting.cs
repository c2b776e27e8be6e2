/*
 * Holds a speed as a numerator over a denominator and keeps it in step with a logic-layer speed
 * object. From copies both values in and remembers the source object. To writes the values back
 * onto that source, creating one through the logic factory when none is held. SetInternal copies
 * another control instance's values and source without raising notifications. ToString shows the
 * ratio as a percentage, or as a multiplier for whole multiples of three or more.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class FFSpeedSetting : DataBase<ICtrlFFSpeedSettingInternal, ILogicFFSpeedSetting>, ICtrlFFSpeedSettingPrivate
    {
        private ushort m_Denominator;
        private ushort m_Numerator;

        public ILogicFFSpeedSetting SourceFFSpeedSetting { get; private set; }

        public ushort Denominator
        {
            get
            {
                return m_Denominator;
            }
            set
            {
                if (m_Denominator != value)
                {
                    m_Denominator = value;
                    OnPropertyChanged("Denominator");
                }
            }
        }

        public ushort Numerator
        {
            get
            {
                return m_Numerator;
            }
            set
            {
                if (m_Numerator != value)
                {
                    m_Numerator = value;
                    OnPropertyChanged("Numerator");
                }
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public FFSpeedSetting(ushort _numerator, ushort _denominator)
        {
            // Writing the fields directly means construction raises no property-changed
            // notifications.
            m_Numerator = _numerator;
            m_Denominator = _denominator;
        }

        public override void From(ILogicFFSpeedSetting _obj)
        {
            Denominator = _obj.Denominator;
            Numerator = _obj.Numerator;
            // Remembering the source lets a later To update this same logic object instead of
            // creating a new one.
            SourceFFSpeedSetting = _obj;
        }

        public override ILogicFFSpeedSetting To()
        {
            try
            {
                if (SourceFFSpeedSetting == null)
                {
                    // The 1 and 1 passed here are replaced by the two assignments that follow.
                    SourceFFSpeedSetting = LogicFactory.Instance.CreateILogicFFSpeedSetting("CtrlData", 1, 1, false);
                }
                SourceFFSpeedSetting.Denominator = m_Denominator;
                SourceFFSpeedSetting.Numerator = m_Numerator;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return SourceFFSpeedSetting;
        }

        public override void SetInternal(ICtrlFFSpeedSettingInternal _obj)
        {
            // The fields are written directly, so views bound to this instance are not notified of
            // these changes.
            m_Denominator = ((ICtrlFFSpeedSetting)_obj).Denominator;
            m_Numerator = ((ICtrlFFSpeedSetting)_obj).Numerator;
            SourceFFSpeedSetting = (_obj as ICtrlFFSpeedSettingPrivate).SourceFFSpeedSetting;
        }

        public override string ToString()
        {
            string ret = null;
            try
            {
                if (Denominator == 0)
                {
                    ret = "0%";
                }
                else
                {
                    // Integer division truncates: 1/3 gives 33, 3/1 gives 300; ushort operands
                    // times 100 stay well inside int range.
                    int percentage = (Numerator * 100) / Denominator;
                    // Examples: 3/1 gives 300 and "3X"; 2/1 gives 200 and "200%" because it is
                    // below three; 7/2 gives 350 and "350%"; 1/2 gives "50%".
                    if (percentage % 100 == 0 && percentage / 100 >= 3)
                    {
                        ret = string.Format("{0}X", percentage / 100);
                    }
                    else
                    {
                        ret = string.Format("{0}%", percentage);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return ret;
        }

        public bool Equals(ICtrlFFSpeedSetting _other)
        {
            // An exact match on both parts is tried first; otherwise the ratios are compared as
            // doubles, so 1/2 equals 2/4. With zero denominators, 1/0 and 2/0 both give infinity
            // and match, while 0/0 gives NaN, which never matches unless the parts are identical.
            return
                (m_Denominator == _other.Denominator
                &&
                m_Numerator == _other.Numerator)
                ||
                ((double)m_Numerator / m_Denominator == (double)_other.Numerator / _other.Denominator);
        }
    }
}
