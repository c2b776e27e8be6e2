/*
 * Stores a time-of-day setting as an 11-character text such as 12h30m02s03 and converts it on
 * demand. ToTimeCode reads hours, minutes, seconds and frames from fixed positions, checks their
 * ranges and builds a TimeCode. ToInt builds the same kind of TimeCode without range checks and
 * returns its ToIRQ value. Each conversion logs exceptions and returns null or 0 instead of
 * throwing.
 */
#region Using directives

using System;
using IpdDataObject;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

#endregion

namespace Settings
{
	/// <summary>
	/// this class handles Time settings
	/// </summary>
	public class TimeSetting : Setting
	{
		#region Ctor

		/// <summary>
		/// create Time setting
		/// </summary>
		/// <param name="id">its id according to CSettingInfo.SettingID. Needed to update database</param>
		/// <param name="description">more text</param>
		/// <param name="isGlobal"></param>
		/// <param name="value">timecode string eg in 12h30m02s03</param>
		public TimeSetting(CSettingInfo.SettingsID id, string description, bool isGlobal, string value)
			: base(id, description, isGlobal)
		{
			try
			{
				this.m_Value = value as string;
				this.m_Type = Setting.SettingType.Timestr;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(Setting.m_LogType, ex);
			}
		}

		#endregion Ctor

		#region Methods

		/// <summary>
		/// 25-10-07 returns TimeCode from the time setting 
		/// </summary>
		/// <returns>TimeCode</returns>
		public TimeCode ToTimeCode()
		{
			try
			{
                string t = (string)this.Value;               

                // Fields are read by position, not by separator: characters 0-1 are hours, 3-4
                // minutes, 6-7 seconds and 9-10 frames. The characters between them are never
                // checked, so 12:30:02:03 parses the same way.
                if (t.Length != 11)
                {
                    return null;
                }
                
                int hour = Convert.ToInt32(t.Substring(0, 2));
				if (hour > 23)
				{
					return null;
				}
				int minute = Convert.ToInt32(t.Substring(3, 2));
				if (minute > 59)
				{
					return null;
				}
				int second = Convert.ToInt32(t.Substring(6, 2));
				if (second > 59)
				{
					return null;
				}
				// Frames above 29 are rejected whatever the video standard. Non-digits make
				// Convert.ToInt32 throw, and the catch turns that into null.
				int frame = Convert.ToInt32(t.Substring(9, 2));
				if (frame > 29)
				{
					return null;
				}

                TimeCode tc = new TimeCode();
				tc.SetDateTime((uint)hour, (uint)minute, (uint)second, (uint)frame, false);
 
				return tc;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(Setting.m_LogType, ex);

				return null;
			}

		}

		public int ToInt(byte standartVideo)
		{

            try
            {
                // Only a minimum length is required, so longer text is read from its first 11
                // characters; any minus sign gives 0.
                if ((m_Value.ToString().Length < 11) || m_Value.ToString().Contains("-"))
                {
                    return 0;
                }
                TimeCode tc = new TimeCode();
                // Unlike ToTimeCode, no field range is checked here; "12h30m02s03" passes 12, 30,
                // 2 and 3 to SetDateTime.
                tc.SetDateTime(Convert.ToUInt32(((string)m_Value).Substring(0, 2)), Convert.ToUInt32(((string)m_Value).Substring(3, 2)), Convert.ToUInt32(((string)m_Value).Substring(6, 2)), Convert.ToUInt32(((string)m_Value).Substring(9, 2)), false);
                return (int)tc.ToIRQ();


            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(Setting.m_LogType, ex);
                return 0;
            }
        }
		#endregion Methods


		#region Overrides

		/// <summary>
		/// Clone
		/// </summary>
		/// <returns>copy of this setting</returns>
		public override object Clone()
		{
			return new TimeSetting(this.ID, this.Description, this.IsGlobal, (string)this.Value);
		}

		/// <returns>string form of time setting</returns>
		public override string ToDisplayString()
		{
			try
			{
				// A value that is not a string fails the cast, is logged and shows as null.
				return (string)Value;
			}
			catch (Exception ex)
			{
                Log.CLog.Log.AddException(Setting.m_LogType, ex);
				return null;
			}
		} 

		#endregion Overrides
	}
}
