/*
 * Stores a speed ratio as a numerator/denominator pair and also packs it into one int Value,
 * numerator times 65536 plus denominator, so SetValueFromInt can rebuild the pair from it.
 * Constructors take either the pair or the packed int. ToDisplayString turns the ratio into a
 * percent. It then either snaps that percent to a member of CSettingList.FFSpeedValues, rendered
 * through StringConverter, or formats it freely. Exceptions in each step are logged through CLog
 * and swallowed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CLog = Log.CLog;

namespace Settings
{
    public class FFSpeedSetting : Setting
    {
        private UInt16 m_Numerator;
        /// <summary>
        /// Setting this does not update Value; only the constructors and SetValueFromInt keep the
        /// packed Value and the pair in step.
        /// </summary>
        public UInt16 Numerator
        {
            get { return m_Numerator; }
            set { m_Numerator = value; }
        }
        private bool m_OnlyPredefinedValue;
        /// <summary>
        /// When true, ToDisplayString outputs only labels from the FFSpeedValues table instead of
        /// the computed percent.
        /// </summary>
        public bool OnlyPredefinedValues
        {
            get { return m_OnlyPredefinedValue; }
        }
        private bool m_CanBeUnknown;
        /// <summary>
        /// Only stored and exposed; nothing in this class reads it.
        /// </summary>
        public bool CanBeUnknown
        {
            get { return m_CanBeUnknown; }
        }
        private UInt16 m_Denominator;
        public UInt16 Denominator
        {
            get { return m_Denominator; }
            set { m_Denominator = value; }
        }

        /// <summary>
        /// Same as the full pair constructor, with CanBeUnknown false.
        /// </summary>
        public FFSpeedSetting(CSettingInfo.SettingsID id, string description, bool isGlobal, UInt16 num, UInt16 den, bool _OnlyPredefinedValue) :
            this(id, description, isGlobal, num, den, _OnlyPredefinedValue, false)
        {
        }

        public FFSpeedSetting(CSettingInfo.SettingsID id, string description, bool isGlobal, UInt16 num, UInt16 den, 
            bool _OnlyPredefinedValue, bool _CanBeUnknown)
            : base(id, description, isGlobal)
        {
            try
            {
                // Packs the pair into one int: numerator 3 and denominator 1 give 3*65536+1 =
                // 196609.
                m_Value = num * 65536 + den;
                m_Type = SettingType.FFSpeed;
                Numerator = num;
                Denominator = den;
                m_OnlyPredefinedValue = _OnlyPredefinedValue;
                m_CanBeUnknown = _CanBeUnknown;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same as the packed-int constructor, with CanBeUnknown false.
        /// </summary>
        public FFSpeedSetting(CSettingInfo.SettingsID id, string description, bool isGlobal, int value , bool _OnlyPredefinedValue) :
            this(id, description, isGlobal, value, _OnlyPredefinedValue, false)
        {
        }

        public FFSpeedSetting(CSettingInfo.SettingsID id, string description, bool isGlobal, int value, bool _OnlyPredefinedValue, bool _CanBeUnknown)
            : base(id, description, isGlobal)
        {
            try
            {
                m_Value = value;
                m_Type = SettingType.FFSpeed;
                // Splits the packed int back into Numerator and Denominator; m_Value is assigned
                // again there with the same number.
                SetValueFromInt(value);
                m_OnlyPredefinedValue = _OnlyPredefinedValue;
                m_CanBeUnknown = _CanBeUnknown;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        

        public override object Clone()
        {
            // The copy is built from the pair, so its Value is repacked from Numerator and
            // Denominator rather than copied from m_Value.
            return new FFSpeedSetting(ID, Description, IsGlobal, Numerator, Denominator, OnlyPredefinedValues,CanBeUnknown);
        }

        public override string ToDisplayString()
        {
            string sRes = null;
            try
            {
                if (m_OnlyPredefinedValue)
                {
                    // A zero denominator is shown as the 100% label here, while the free-format
                    // branch below shows 0%.
                    if (Denominator == 0)
                    {
                        sRes = StringConverter(CSettingList.FFSpeedValues.OneHundredPerCent);
                    }

                    else
                    {
                        // Integer division truncates: 2/3 gives 66, not 67.
                        Int32 PerCent = Convert.ToInt32(Numerator * 100 / Denominator);
                        CSettingList.FFSpeedValues[] val = (CSettingList.FFSpeedValues[])Enum.GetValues(typeof(CSettingList.FFSpeedValues));
                        int i = 0;
                        // Enum.GetValues returns the members sorted by value, so the loop stops at
                        // the first member whose value is at least PerCent, rounding up to a
                        // listed speed. If PerCent is above every member, i ends equal to
                        // val.Length. The indexing below then throws, the exception is logged and
                        // null is returned.
                        for (i = 0; ((i < val.Length) && ((int)val[i] < PerCent)); ++i) ;
                        sRes = StringConverter(val[i]);
                    }
                }
                else
                {
                    if (Denominator == 0)
                    {
                        sRes = "0%";
                    }
                    else
                    {
                        Int32 PerCent = Numerator * 100 / Denominator;
                        // Whole multiples of 100 from 300 upward are shown as a multiplier: 5/1
                        // gives 500 and "5X", while 2/1 gives 200 and "200%", and 1/3 gives "33%".
                        if (PerCent % 100 == 0 && PerCent / 100 >= 3)
                        {
                            sRes = string.Format("{0}X", PerCent / 100);
                        }
                        else
                        {
                            sRes = string.Format("{0}%", PerCent);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return sRes;
        }


        public void SetValueFromDispalyString(string _stringValue)
        {
            try {
                // StringSpeedConverter turns the displayed text into a packed int, which is then
                // split the same way as a stored value.
                int value = SettingFactory.StringSpeedConverter(_stringValue);
                SetValueFromInt(value);
            } catch (Exception e) {
                CLog.Log.AddException(m_LogType,e);
            }
        }
        
        public void SetValueFromInt(int _value)
        {
            try {
                m_Value = (int)_value;
                // The high 16 bits become the numerator and the remainder the denominator: 196609
                // gives 196609/65536 = 3 and 196609 - 3*65536 = 1.
                Numerator = (ushort)(_value/65536);
                Denominator = (ushort)(_value - Numerator*65536);
            } catch(Exception e) {
                CLog.Log.AddException(m_LogType,e);
            }
        }

        private string StringConverter(CSettingList.FFSpeedValues value)
        {
            string res;
            try
            {
                // Maps each FFSpeedValues member to its fixed label. A member not listed throws,
                // is logged, and yields the text "Error in EnumStringFromString" instead of a
                // label.
                switch (value)
                {
                    case CSettingList.FFSpeedValues.FiftyPerCent: res = "50%"; break;
                    case CSettingList.FFSpeedValues.FiveTimes: res = "5X"; break;
                    case CSettingList.FFSpeedValues.OneHundredPerCent: res = "100%"; break;
                    case CSettingList.FFSpeedValues.OneHundredSixtySixPerCent: res = "166%"; break;
                    case CSettingList.FFSpeedValues.OneHundredThirtyThreePerCent: res = "133%"; break;
                    case CSettingList.FFSpeedValues.SeventyFivePerCent: res = "75%"; break;
                    case CSettingList.FFSpeedValues.SixtySixPerCent: res = "66%"; break;
                    case CSettingList.FFSpeedValues.TenTimes: res = "10X"; break;
                    case CSettingList.FFSpeedValues.ThirtyFiveTimes: res = "35X"; break;
                    case CSettingList.FFSpeedValues.ThirtyThreePerCent: res = "33%"; break;
                    case CSettingList.FFSpeedValues.ThreeHundredSixtySixPerCent: res = "366%"; break;
                    case CSettingList.FFSpeedValues.ThreeHundredThirtyThreePerCent: res = "333%"; break;
                    case CSettingList.FFSpeedValues.ThreeTimes: res = "3X"; break;
                    case CSettingList.FFSpeedValues.TwentyFivePerCent: res = "25%"; break;
                    case CSettingList.FFSpeedValues.TwoHundredPerCent: res = "200%"; break;
                    case CSettingList.FFSpeedValues.TwoHundredSixtySixPerCent: res = "266%"; break;
                    case CSettingList.FFSpeedValues.TwoHundredThirtyThreePerCent: res = "233%"; break;
                    default: throw new System.ApplicationException(value + " is not recognized as a meaningfull string");
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                res = "Error in EnumStringFromString";
            }
            return res;
        }

    }
}
