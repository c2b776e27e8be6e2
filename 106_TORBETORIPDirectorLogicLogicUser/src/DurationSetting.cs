/*
 * Holds a duration as text and converts it on demand. ToTimeCode reads a seconds-'s'-frames form
 * into a TimeCode. ToShort reads a five-character ss?ff form into a TimeCode for the given video
 * standard and returns its IRQ value as a 16-bit number. Parsing failures are logged under
 * m_LogType and turned into null or 0 instead of being thrown.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;        

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    [Serializable]
    class DurationSetting : ILogicDurationSetting,ICloneable
    {
        // const
        private const string m_LogType = "LogicUserManager";

        /// <summary>
        /// Raw text. Every conversion parses it again, so setting Value changes later results.
        /// </summary>
        private string m_value = null;

        public string Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        // cTors et dTors
        public DurationSetting(string _value)
        {
            m_value = _value;
        }

        // methodes 
        public TimeCode ToTimeCode()
        {
            try
            {
                string p_value = m_value;

                // Seconds are the digits before the first 's' or 'S'. If there is no 's', IndexOf
                // gives -1, Substring throws, and the catch returns null. Example: "12s05" gives
                // 12 seconds and 5 frames.
                int p_ss = Convert.ToInt32(p_value.Substring(0, p_value.ToLower().IndexOf("s")));
                if (p_ss > 59) return null;  // verify validity of TC
                // Frames are everything after that 's'. An empty tail makes Convert.ToInt32 throw,
                // which also ends in null.
                int p_ff = Convert.ToInt32(p_value.Substring(p_value.ToLower().IndexOf("s") + 1, p_value.Length - p_value.ToLower().IndexOf("s") - 1));
                if (p_ff > 29) return null;  // verify validity of TC

                TimeCode p_temp = new TimeCode();
                p_temp.SetDateTime(0, 0, (uint)p_ss, (uint)p_ff, false);
                return p_temp;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return null;
            }
        }

        public override string ToString()
        {
            return (m_value.ToString());
        }

        public Int16 ToShort(Byte _lsm_video)
        {
            try
            {
                string p_value = m_value.Trim();
                // Only exactly five characters after trimming are accepted; for example "10:20"
                // gives 10 seconds and 20 frames. The character at index 2 is never checked.
                if (p_value.Length == 5)
                {
                    if (!Char.IsNumber(p_value, 4) || !Char.IsNumber(p_value, 3) || !Char.IsNumber(p_value, 1) || !Char.IsNumber(p_value, 0))
                        return 0;

                    string p_ss = p_value.Substring(0, 2);
                    int int_ss = Convert.ToInt32(p_ss);
                    string p_ff = p_value.Substring(3, 2);
                    int int_ff = Convert.ToInt32(p_ff);
                    // For PAL, frames above 24 are capped instead of rejected, so "02:29" becomes
                    // 2 seconds and 24 frames.
                    if (_lsm_video == Convert.ToByte(CIPRemoteConstants.LSM_Video.PAL) && int_ff > 24)
                        int_ff = 24;

                    TimeCode p_tc = new TimeCode(_lsm_video, CIPRemoteConstants.TC_TYPE.SMPTE);
                    p_tc.SetDateTime(0, 0, (uint)int_ss, (uint)int_ff, false);
                    // If the IRQ value does not fit in Int16, Convert throws and the catch returns
                    // 0, the same result as bad input.
                    return Convert.ToInt16(p_tc.ToIRQ());
                }
                else
                    return 0;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return 0;
            }
        }

        public Object Clone()
        {
            return new DurationSetting(this.m_value);
        }
    }
}
