#region Using directives

using System;
using IpdDataObject;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

#endregion

namespace Settings
{
	/// <summary>
	/// handles Duration ssetting
	/// </summary>
	public class DurationSetting : Setting
	{
		#region Ctor

		/// <summary>
		/// create duration setting
		/// </summary>
		/// <param name="id">its id according to CSettingInfo.SettingID. Needed to update database</param>
		/// <param name="description">more text</param>
		/// <param name="isGlobal"></param>
		/// <param name="value">string value eg in 1s16</param>
		public DurationSetting(CSettingInfo.SettingsID id, string description, bool isGlobal, string value)
			: base(id, description, isGlobal)
		{
			try
			{
				// The value is kept as given; nothing is checked until ToTimeCode or ToShort runs.
				this.m_Value = value as string;
				this.m_Type = Setting.SettingType.Durationstr;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(Setting.m_LogType, ex);
			}
		}

		#endregion Ctor

		#region Methods

		/// <summary>
		/// 25-10-07 transform the setting into a time code with the frame part being the signed loopcut setting
		/// </summary>
		/// <returns></returns>
		public TimeCode ToTimeCode()
		{
			try
			{
				string t = (string)this.Value;

				// The part before the first 's' is seconds, e.g. "1s16" gives 1 second and 16
				// frames. With no 's', IndexOf is -1 and Substring throws, which is logged and
				// returns null.
				int second = Convert.ToInt32(t.Substring(0, t.ToLower().IndexOf("s")));
				if (second > 59)
				{
					return null;
				}
				int frame = Convert.ToInt32(t.Substring(t.ToLower().IndexOf("s") + 1, t.Length - t.ToLower().IndexOf("s") - 1));
				// The frame limit is 29 here for all standards; ToShort instead caps frames to 24
				// for PAL.
				if (frame > 29)
				{
					return null;
				}

                TimeCode tc = new TimeCode();
                tc.SetDateTime(0, 0, (uint)second, (uint)frame, false);

                return tc;

            }
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(Setting.m_LogType, ex);

				return null;
			}

		}

        /// <summary>
        /// transforms this setting into a 16bit value
        /// 9bit for seconds, 7 for frames
        /// </summary>
        /// <returns></returns>
        public short ToShort(byte _lsm_video)
        {
            try
            {
                // ToShort accepts only the fixed "SSsFF" form, e.g. "01s16"; any other trimmed
                // length returns 0.
                if (((string)m_Value).Trim().Length == 5)
                {
                    // Position 2, the separator, is not checked. The digit checks run on the
                    // trimmed value.
                    if (!char.IsNumber(((string)m_Value).Trim(), 4) || !char.IsNumber(((string)m_Value).Trim(), 3) || !char.IsNumber(((string)m_Value).Trim(), 1) || !char.IsNumber(((string)m_Value).Trim(), 0))
                    {
                        return 0;
                    }
                    string Second = ((string)m_Value).Trim().Substring(0, 2);
                    int sec = Convert.ToInt32(Second);

                    string Frame = ((string)m_Value).Trim().Substring(3, 2);
                    int frm = Convert.ToInt32(Frame);

                    // PAL has frames 0 to 24, so a higher frame count is clamped to 24 rather than
                    // rejected.
                    if (_lsm_video == Convert.ToByte(RenlaNix.CIPRemoteConstants.LSM_Video.LSM_PAL) && frm > 24)
                    {
                        frm = 24;        
                    }

                    TimeCode tc = new TimeCode(_lsm_video, RenlaNix.CIPRemoteConstants.TC_TYPE.TCT_DEFAULT);

                    tc.SetDateTime(0, 0, (uint)sec, (uint)frm, false);

                    // Convert.ToInt16 throws if the packed value exceeds short range; that is
                    // caught and 0 is returned.
                    return Convert.ToInt16(tc.ToIRQ());

                }
                else
                {
                    return 0;
                }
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
			return new DurationSetting(this.ID, this.Description, this.IsGlobal, (string)this.Value);
		}

		/// <returns>string form of duration setting</returns>
		public override string ToDisplayString()
		{
			try
			{
				return m_Value.ToString();
			}
			catch (Exception ex)
			{
                Log.CLog.Log.AddException(Setting.m_LogType, ex);
				return "";
			}
		}

		#endregion Overrides
	}
}
