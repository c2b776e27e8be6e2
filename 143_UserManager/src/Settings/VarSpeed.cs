/*
 * Turns a variable-speed percentage into a read-only integer numerator over a denominator of 255,
 * or wraps a given fraction unchanged. The string constructor strips an optional leading '+' and
 * trailing '%', clamps the number to the range 1 through 300 and scales it, so "+150%" gives 150 *
 * 255 / 100 = 382.
 */
using System;

using CLog = Log.CLog;

namespace Settings
{
    /// <summary>
    /// Summary description for DefaultVarSpeed.
    /// </summary>
    public class VarSpeed
    {
        private static int m_LogType = 32;

        
        private int m_Numerator;

        public int Numerator
        {
            get
            {
                return this.m_Numerator;
            }
        }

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
        }

        private int m_Denominator = 255;

        public VarSpeed(string speed)
        {
            try
            {
                if (speed.StartsWith("+"))
                {
                    speed = speed.Substring(1);
                }
                if (speed.EndsWith("%"))
                {
                    speed = speed.Substring(0, speed.Length - "%".Length);
                }
                // A non-numeric or null string throws here; it is logged and the numerator
                // falls back to the 1 percent minimum.
                int spd = Convert.ToInt32(speed);
                // Values above 300 become 300 and values below 1 become 1, so "0" and "-20" both
                // give 255 / 100, which truncates to 2.
                if (spd > 300)
                {
                    spd = 300;
                }
                if (spd < 1)
                {
                    spd = 1;
                }
                this.m_Numerator = spd * this.m_Denominator / 100;
            }
            catch(Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                this.m_Numerator = 1 * this.m_Denominator / 100;
            }
        }

        /// <summary>
        /// Stores both values as given with no clamping; only the Denominator getter hides a zero
        /// by reporting 1.
        /// </summary>
        public VarSpeed(int numerator, int denominator)
        {
            try
            {
                m_Denominator = denominator;
                m_Numerator = numerator;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

    }
}
