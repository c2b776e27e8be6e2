/*
 * Holds a fast-forward speed as an integer fraction, turning either a named speed value or a
 * caller's fraction into a numerator over a denominator taken from a shared constant. The
 * constructors set only the numerator, and neither setter rescales the other part.
 */
using System;

using CLog = Log.CLog;

namespace Settings
{
	/// <summary>
	/// Summary description for DefaultFFSpeed.
	/// </summary>
	public class FFSpeed
	{
        private static int m_LogType = 32;

        private int m_Numerator;
        
        public int Numerator
        {
            get
            {
                return this.m_Numerator;
            }
            set
            {
                this.m_Numerator = value;
            }
        }

        /// <summary>
        /// Reports 1 for a stored zero, while the field itself still holds 0.
        /// </summary>
        public int Denominator
        {
            get
            {
                if (this.m_Denominator == 0)
                {
                    return 1;
                }
               return this.m_Denominator;
            }
            set
            {
                this.m_Denominator = value;
            }
        }

        /// <summary>
        /// Field initializers run before any constructor body, so both constructors scale against
        /// this value even though it is declared below them.
        /// </summary>
        private int m_Denominator = RenlaNix.CIPRemoteConstants.SPEED_DENOMI;

        public FFSpeed(CSettingList.FFSpeedValues speed)
        {
            try
            {
                switch (speed)
                {
                    // These cases take thirds of the denominator, multiplying before dividing by 3
                    // so that integer division drops only one remainder; with a denominator of 300
                    // they give 100, 200, 400, 500, 700 and 800.
                    case CSettingList.FFSpeedValues.ThirtyThreePerCent:
                        this.m_Numerator = this.m_Denominator / 3;
                        break;
                    case CSettingList.FFSpeedValues.SixtySixPerCent:
                        this.m_Numerator = this.m_Denominator * 2 / 3;
                        break;
                    case CSettingList.FFSpeedValues.OneHundredThirtyThreePerCent:
                        this.m_Numerator = this.m_Denominator * 4 / 3;
                        break;
                    case CSettingList.FFSpeedValues.OneHundredSixtySixPerCent:
                        this.m_Numerator = this.m_Denominator * 5 / 3;
                        break;
                    case CSettingList.FFSpeedValues.TwoHundredThirtyThreePerCent:
                        this.m_Numerator = this.m_Denominator * 7 / 3;
                        break;
                    case CSettingList.FFSpeedValues.TwoHundredSixtySixPerCent:
                        this.m_Numerator = this.m_Denominator * 8 / 3;
                        break;
                    default:
                        // Any other value is read as a whole percent through its underlying
                        // integer, so 150 gives 150 times the denominator over 100.
                        this.m_Numerator = (int)speed * this.m_Denominator / 100;
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public FFSpeed(int numerator, int denominator)
        {
            try
            {
                // A zero denominator is treated as 1, so (2, 0) gives twice the class denominator;
                // otherwise the fraction is rescaled, so (1, 2) gives half of it.
                if (denominator == 0)
                {
                    this.m_Numerator = numerator * this.m_Denominator;
                }
                else
                {
                    this.m_Numerator = numerator * this.m_Denominator / denominator ;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

	}
}
