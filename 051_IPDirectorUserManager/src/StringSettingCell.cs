/*
 * Binds any Setting to a plain text cell by copying its value both ways: setSettingValue displays
 * an incoming setting's value and getSettingValue writes the cell's Value, whatever its type, back
 * into the held setting.
 */
using System;
using LorviDor;
using System.Windows.Forms;

using Settings;
using CLog = Log.CLog;


namespace IP_Director_User_Manager
{
    // -------------------------------------------------------------------------- //
    // --------- String cell ------------------------------------ //
    // -------------------------------------------------------------------------- //

    public class StringSettingCell : DataGridViewTextBoxCell, ISettingsBindableCell
    {
        Setting m_setting;
        private int m_LogType = 32;
        
        public StringSettingCell(Setting _setting)
        {
            m_setting = _setting;
        }

        #region ISettingsBindableCell Members

        public void setSettingValue(Setting _setting)
        {
            try
            {
                m_setting.Value = _setting.Value;
                this.Value = m_setting.Value;
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        public Setting getSettingValue()
        {
            // Not wrapped in a try, so a failing assignment reaches the caller rather than the
            // log.
            m_setting.Value = Value;
            return m_setting;
        }

        #endregion
    }
}
