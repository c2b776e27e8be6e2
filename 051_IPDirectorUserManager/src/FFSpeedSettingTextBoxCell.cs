/*
 * Lets the user type a free-form FF speed into a text cell bound to an FFSpeedSetting. Leaving the
 * cell normalises the text through SettingFactory.ValidateVarSpeedString, and getSettingValue
 * parses the text into the held setting and then redisplays it through setSettingValue, so the
 * cell ends up showing the setting's own display form.
 */
using System;
using LorviDor;
using System.Windows.Forms;

using Settings;
using CLog = Log.CLog;


namespace IP_Director_User_Manager
{
    // -------------------------------------------------------------------------- //
    // --------- STORED FF Speed String ------------------------------------ //
    // -------------------------------------------------------------------------- //

    public class FFSpeedSettingTextBoxCell : DataGridViewTextBoxCell, ISettingsBindableCell
    {
        private FFSpeedSetting m_setting;
        private int m_LogType = 32;
        
        public FFSpeedSettingTextBoxCell(FFSpeedSetting _setting)
        {
            m_setting = _setting;
        }

        #region ISettingsBindableCell Members

        public void setSettingValue(Setting _setting)
        {
            try
            {
                m_setting.SetValueFromInt((int)_setting.Value);
                this.Value = m_setting.ToDisplayString();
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
                // An empty cell leaves the setting untouched; the held setting is returned in
                // every case.
                if (this.Value != null)
                {
                    m_setting.SetValueFromDispalyString(this.Value.ToString());
                    // Rereads the value just parsed and rewrites the cell text with
                    // ToDisplayString.
                    this.setSettingValue(m_setting);
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
            return m_setting;
        }

        #endregion

        protected override void OnLeave(int rowIndex, bool throughMouseClick)
        {
            base.OnLeave(rowIndex, throughMouseClick);

            try
            {
                // Convert.ToString turns a null Value into an empty string, so Trim never sees
                // null.
                string valueString = System.Convert.ToString(this.Value).Trim();

                if (SettingFactory.ValidateVarSpeedString(ref valueString) == true)
                {
                    // Only a successful validation rewrites the text, and only when it differs;
                    // text that fails validation stays as typed.
                    if ((string)this.Value != valueString)
                    {
                        this.Value = valueString;
                    }
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
    }
}
