/*
 * Holds a variable speed as a numerator over a denominator that defaults to 255. It is built
 * either from a percent string or from an explicit pair, and parsing errors are logged and leave
 * the numerator at 0.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary; 

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    public class VarSpeed : ILogicVarSpeed
    {
        // Variable membres
        private int m_Numerator;
        public int Numerator { get { return m_Numerator; } }

        public int Denominator 
        {
            // Reports 1 instead of 0, so callers dividing by it never divide by zero.
            get { if (m_Denominator == 0) return 1; else return m_Denominator; }
        }
        private int m_Denominator = 255;

        static private string m_LogType = "LogicUserManager";

        // cTors et dTors
        public VarSpeed(string speed)
        {
            try
            {
                // Accepts forms like "+150%" by stripping the leading plus and trailing percent
                // sign before conversion.
                if (speed.StartsWith("+")) speed = speed.Substring(1);
                if (speed.EndsWith("%")) speed = speed.Substring(0, speed.Length - 1);

                int t_speed = Convert.ToInt32(speed);

                // Clamps to the range 1 to 300 percent.
                if (t_speed > 300) t_speed = 300;
                if (t_speed < 1) t_speed = 1;

                // Scales the percent onto the default 255 denominator, truncating: 150 gives
                // 150*255/100 = 382, and 100 gives 255.
                m_Numerator = t_speed * m_Denominator / 100;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public VarSpeed(int numerator, int denominator)
        {
            try
            {
                m_Denominator = denominator;
                m_Numerator = numerator;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
    }
}
