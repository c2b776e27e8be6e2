/*
 * Offers the visible FFSpeedValues names, as converted by SettingFactory, in a combo box for an
 * FFSpeedSetting, turning the stored integer into display text on set and parsing the selected
 * text back on get.
 */
using System;
using LorviDor;
using System.Windows.Forms;

using Settings;
using CLog = Log.CLog;

namespace IP_Director_User_Manager
{
    public class FFSpeedSettingComboBoxCell : DataGridViewComboBoxCell, ISettingsBindableCell
    {
        private FFSpeedSetting m_setting;
        private int m_LogType = 32;
        
        public FFSpeedSettingComboBoxCell(FFSpeedSetting _setting)
        {
            m_setting = _setting;
            foreach (string s in Enum.GetNames(typeof(CSettingList.FFSpeedValues)))
            {
                if (SettingFactory.IsVisible(s))
                {
                    base.Items.Add(SettingFactory.StringConverter(s));
                }
            }
        }

        #region ISettingsBindableCell Members

        public void setSettingValue(Setting _setting)
        {
            try
            {
                m_setting.Value = _setting.Value;
                // The incoming value must be a boxed int; anything else throws and is logged.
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
            // No catch here: a null cell Value throws to the caller.
            m_setting.SetValueFromDispalyString(this.Value.ToString());
            return m_setting;
        }

        #endregion
    }

}
