/*
 * Wraps a timecode held as text in the "HH:MM:SS:FF" layout and converts it to the infrastructure
 * TimeCode or to the integer that TimeCode.ToIRQ produces. Both conversions read the two-digit
 * fields at offsets 0, 3, 6 and 9 without checking the separator characters. Parse errors are
 * logged and give TimeCode.Empty or 0.
 */
using System;
using System.Linq;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    /// <summary>
    /// Clone copies the reference to the immutable value string, so the copy and the original stay
    /// independent when either Value is reassigned.
    /// </summary>
    [Serializable()]
    class TimeSetting : ILogicTimeSetting, ICloneable
    {
        #region Variables
        private const String m_LogType = "UserManager";
        private String m_Value;

        public String Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }
        #endregion

        #region Constructors
        public TimeSetting(String value)
        {
            try
            {
                m_Value = value;
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        #region Methods

        //---------------------------
        public object Clone()
        {
            return new TimeSetting(this.m_Value);
        }
        //---------------------------
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode ToTimeCode()
        {
            try
            {
                // Whitespace around the text is ignored; anything other than exactly 11 remaining
                // characters, for example "1:2:3:4", gives TimeCode.Empty.
                string timeCodeStr = this.m_Value.Trim();
                if (timeCodeStr.Trim().Length != 11)
                    return TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;

                // Text equal to the empty timecode's own string form returns Empty directly.
                if (timeCodeStr.Trim().Equals(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty.ToString()))
                    return TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;

                // Fields are range-checked against 23 hours, 59 minutes, 59 seconds and 29 frames;
                // "10:30:15:12" passes and becomes hour 10, minute 30, second 15, frame 12, while
                // a frame of 30 gives Empty.
                int hour = System.Convert.ToInt32(timeCodeStr.Substring(0, 2)); if (hour > 23) return TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;
                int min = System.Convert.ToInt32(timeCodeStr.Substring(3, 2)); if (min > 59) return TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;
                int sec = System.Convert.ToInt32(timeCodeStr.Substring(6, 2)); if (sec > 59) return TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;
                int frame = System.Convert.ToInt32(timeCodeStr.Substring(9, 2)); if (frame > 29) return TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;

                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode time = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                time.SetDateTime((uint)hour, (uint)min, (uint)sec, (uint)frame, false);

                return time;
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;
            }
        }

        //-----------------------------------------------
        public override string ToString()
        {
            return m_Value.ToString();
        }
        //-----------------------------------------------
        public Int32 ToInt(Byte standartVideo)
        {
            try
            {
                // Unlike ToTimeCode, this does not trim the text and requires only a minimum
                // length of 11. A minus sign anywhere gives 0, and no field is range-checked
                // before SetDateTime.
                if ((m_Value.ToString().Length < Convert.ToInt32(11)) || (m_Value.ToString().Contains("-")))
                {
                    return 0;
                }
                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode timecode = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                timecode.SetDateTime(System.Convert.ToUInt32(m_Value.Substring(0, 2)),
                                     System.Convert.ToUInt32(m_Value.Substring(3, 2)),
                                     System.Convert.ToUInt32(m_Value.Substring(6, 2)),
                                     System.Convert.ToUInt32(m_Value.Substring(9, 2)),
                                     false);
                return (Int32)(timecode.ToIRQ());
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return 0;
            }
        }
        #endregion

    }
}
