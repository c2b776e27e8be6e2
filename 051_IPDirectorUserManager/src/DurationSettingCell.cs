/*
 * Edits a DurationSetting in a masked text box cell built from the given LSM_Video value. Validate
 * pads short entries out to five characters, and it runs both when the user leaves the cell and
 * before getSettingValue copies the text into the held setting, so the stored value is always the
 * padded text.
 */
using System;
using LorviDor;
using IpdMaskedColumn = LorviDor.IpdMaskedColumn;
using System.Windows.Forms;

using Settings;
using CLog = Log.CLog;
using RenlaNix;

namespace IP_Director_User_Manager
{
    // -------------------------------------------------------------------------- //
    // --------- timecode cell -------------------------------------- //
    // -------------------------------------------------------------------------- //
    public class DurationSettingCell : IpdMaskedColumn.MaskedTextBoxCell, ISettingsBindableCell
    {
        int m_LogType = 32;
        DurationSetting m_setting;

        public DurationSettingCell(Settings.DurationSetting _setting, CIPRemoteConstants.LSM_Video _lsmVideo)
            : base((byte)_lsmVideo, false, false)
        {
            m_setting = _setting;
        }

        private void Validate()
        {
            try
            {
                string str = "";
                str = (string)(this.Value);

                // Padding goes on the right: "123" becomes "12300", "1234" becomes "12340", and a
                // five-character "12 34" becomes "12034"; other lengths pass unchanged. A null or
                // non-string Value throws here and is only logged.
                switch (str.Length)
                {
                    case 4:
                        {
                            str += "0";
                            break;
                        }
                    case 3:
                        {
                            str += "00";
                            break;
                        }
                    case 5:
                        {
                            str = str.Replace(" ", "0");
                            break;
                        }
                    default:
                        break;
                }

                this.Value = str;
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }


        protected override void OnLeave(int rowIndex, bool throughMouseClick)
        {
            try
            {
                this.Validate();
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
            // Outside the try, so the base leave handling runs even if validation fails.
            base.OnLeave(rowIndex, throughMouseClick);
        }

        #region ISettingsBindableCell Members

        public void setSettingValue(Setting _setting)
        {
            try
            {
                m_setting.Value = _setting.Value;
                // Shown as the raw value, without the padding Validate applies.
                this.Value = m_setting.Value;
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        
        public Setting getSettingValue()
        {
            try
            {
            	this.Validate();
            	m_setting.Value = this.Value;
            	return m_setting;
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
            // Reached when the copy into the setting throws, so callers can get null instead of
            // the setting.
            return null;
        }

        #endregion
    }
}
