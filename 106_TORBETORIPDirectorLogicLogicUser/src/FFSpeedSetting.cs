/*
 * Represents a fast-forward speed as a numerator/denominator pair that is also kept packed into
 * one Int32: numerator times 65536 plus denominator. The pair constructors and the
 * Numerator/Denominator setters repack the value, while SetValueFromInt unpacks a packed one.
 * ToDisplayString turns the ratio into a percent and either snaps it to a LogicFFSpeedValues
 * member, labelled by StringConverter, or formats it freely. Errors are logged under m_LogType and
 * swallowed, which leaves null, an error label or partly set fields.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary; 

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    [Serializable]
    internal class FFSpeedSetting : ILogicFFSpeedSetting
    {
        private const string m_LogType = "UserManager";


        private UInt16 m_Numerator;
        public UInt16 Numerator ///< Contient le numerateur (partie 1) de la vitesse.
        {
            get { return this.m_Numerator; }
            // Every change repacks m_Value from the current pair; for example, 3 over 1 gives
            // 3*65536+1 = 196609.
            set { this.m_Numerator = value; this.m_Value = (Int32)((Int32)this.m_Numerator * 65536 + (Int32)this.m_Denominator); }
        }


        /******Variable m_OnlyPredefinedValue
        * @brief
        * Variable pour savoir si on utilise les valeurs return par un enum ou toutes les valeurs possibles
        */
        private bool m_OnlyPredefinedValue;
        /// <summary>
        /// When true, ToDisplayString replaces the exact percent with the first enum member whose
        /// value is not below it.
        /// </summary>
        public bool OnlyPredefinedValues { get { return this.m_OnlyPredefinedValue; } }

        private bool m_CanBeUnknown;
        /// <summary>
        /// Set only through the constructors and exposed read-only.
        /// </summary>
        public bool CanBeUnknown { get { return this.m_CanBeUnknown; } } ///< True if the fast forward speed is Unknown

        /******Variable m_Denominator
        * @brief
        * variable membre de la classe FFSpeedSetting, elle contient le denominateur
        * (2eme partie de la vitesse)
        */
        private UInt16 m_Denominator;
        ///< Contient le denominateur (partie 2) de la vitesse.
        public UInt16 Denominator
        {
            get { return this.m_Denominator; }
            // Like Numerator, this repacks m_Value so the packed and split forms stay in
            // agreement.
            set { this.m_Denominator = value; this.m_Value = (Int32)((Int32)this.m_Numerator * 65536 + (Int32)this.m_Denominator); }
        }

        /// <summary>
        /// Packed form returned by ToString. The high 16 bits hold the numerator and the low 16
        /// bits the denominator.
        /// </summary>
        private Int32 m_Value;

        // constructors
        /*FFSpeedSetting
        * @brief
        * Constructeur de la classe FFSpeedSetting, assigne les valeurs de vitesses,...
        * @param _num numerateur de la vitesse,
        * @param _den denominateur de la vitesse,
        * @param _OnlyPredefinedValue booleen pour savoir si on veut limiter les valeurs,
        */
        public FFSpeedSetting(UInt16 _num, UInt16 _den, bool _OnlyPredefinedValue)
            : this(_num, _den, _OnlyPredefinedValue, false)
        { }

        public FFSpeedSetting(UInt16 _num, UInt16 _den, bool _OnlyPredefinedValue, bool _CanBeUnknown)
        {
            try
            {
                // The setters below repack m_Value anyway. After Numerator is set, m_Value briefly
                // pairs the new numerator with the old denominator; the Denominator setter then
                // makes it final.
                m_Value = (Int32)((Int32)_num * 65536 + (Int32)_den);

                Numerator = _num;
                Denominator = _den;
                m_OnlyPredefinedValue = _OnlyPredefinedValue;
                m_CanBeUnknown = _CanBeUnknown;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public FFSpeedSetting(Int32 _value, bool _OnlyPredefinedValue)
            : this(_value, _OnlyPredefinedValue, false)
        { }

        public FFSpeedSetting(Int32 _value, bool _OnlyPredefinedValue, bool _CanBeUnknown)
        {
            try
            {
                m_Value = _value;
                // Unpacks _value into the pair; the setters called there overwrite the assignment
                // above.
                SetValueFromInt(_value);
                m_OnlyPredefinedValue = _OnlyPredefinedValue;
                m_CanBeUnknown = _CanBeUnknown;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        // methodes

        public override string ToString()
        {
            // Prints the packed integer, not the ratio: 3 over 1 prints "196609".
            return (m_Value.ToString());
        }

        public string ToDisplayString()
        {
            string str = null;
            try
            {
                if (m_OnlyPredefinedValue)
                {

                    // A zero denominator is shown as the 100% member instead of dividing by zero.
                    if (Denominator == 0)
                        str = StringConverter(LogicFFSpeedValues.FFx100);
                    else
                    {
                        // This is an integer percent, truncated: 2 over 3 gives 66.
                        int speed_percent = System.Convert.ToInt32(((Numerator * 100) / Denominator));

                        LogicFFSpeedValues[] allValues = (LogicFFSpeedValues[])(Enum.GetValues(
                            typeof(LogicFFSpeedValues)));
                        int i = 0;
                        // Enum.GetValues returns members ordered by their underlying values, so
                        // the loop stops at the first member whose value is not below the percent.
                        for (i = 0; (i < allValues.Length && (int)allValues[i] < speed_percent); ++i)
                        { }
                        // A percent above every member uses the last, largest member.
                        if (i == allValues.Length && i > 0)
                            i = allValues.Length - 1;
                        str = StringConverter(allValues[i]);
                    }
                }
                else
                {
                    // Unlike predefined mode, a zero denominator reads as 0% here.
                    if (Denominator == 0)
                        str = "0%";
                    else
                    {
                        int speed_percent = (Numerator * 100) / Denominator;
                        // Whole multiples of 100 from 300 up print as a factor. For example, 3
                        // over 1 gives "3X", while 2 over 1 stays "200%" and 7 over 2 gives
                        // "350%".
                        if (speed_percent % 100 == 0 && speed_percent / 100 >= 3)
                            str = string.Format("{0}X", speed_percent / 100);
                        else
                            str = string.Format("{0}%", speed_percent);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return str;
        }

        public void SetValueFromInt(Int32 _value)
        {
            try
            {
                m_Value = _value;
                // Integer division and the remainder split the packed value: 196609 gives
                // numerator 3 and denominator 1. Numerator must be set first, because the next
                // line reads it.
                Numerator = (UInt16)(_value / 65536);
                Denominator = (UInt16)(_value - Numerator * 65536);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        private string StringConverter(LogicFFSpeedValues value)
        {
            string res = null;
            try
            {
                switch (value)
                {
                    case LogicFFSpeedValues.FFx50: res = "50%"; break;
                    case LogicFFSpeedValues.FFx500: res = "5X"; break;
                    case LogicFFSpeedValues.FFx100: res = "100%"; break;
                    case LogicFFSpeedValues.FFx166: res = "166%"; break;
                    case LogicFFSpeedValues.FFx133: res = "133%"; break;
                    case LogicFFSpeedValues.FFx75: res = "75%"; break;
                    case LogicFFSpeedValues.FFx66: res = "66%"; break;
                    case LogicFFSpeedValues.FFx1000: res = "10X"; break;
                    case LogicFFSpeedValues.FFx3500: res = "35X"; break;
                    case LogicFFSpeedValues.FFx33: res = "33%"; break;
                    case LogicFFSpeedValues.FFx366: res = "366%"; break;
                    case LogicFFSpeedValues.FFx333: res = "333%"; break;
                    case LogicFFSpeedValues.FFx300: res = "3X"; break;
                    case LogicFFSpeedValues.FFx25: res = "25%"; break;
                    case LogicFFSpeedValues.FFx200: res = "200%"; break;
                    case LogicFFSpeedValues.FFx266: res = "266%"; break;
                    case LogicFFSpeedValues.FFx233: res = "233%"; break;
                    default:
                        // Members without a label end up here. The catch logs the exception and
                        // returns a fixed error text instead of a label.
                        throw new ApplicationException(value + " is not recognized as a meaningfull string");
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                res = "Error in EnumStringFromString";
            }
            return res;
        }
    }
}
