/*
 * Binds a BoolSetting to a centred check box in a grid: setSettingValue copies an incoming
 * setting's value into the held setting and shows it, and getSettingValue writes the check state
 * back into that same held object and returns it.
 */
using System;
using LorviDor;
using System.Windows.Forms;

using Settings;
using CLog = Log.CLog;

namespace IP_Director_User_Manager
{
    // -------------------------------------------------------------------------- //
    // --------- Bool cell -------------------------------------- //
    // -------------------------------------------------------------------------- //
    public class BoolSettingCell : DataGridViewCheckBoxCell, ISettingsBindableCell
    {
        BoolSetting m_setting;
        /// <summary>
        /// Category passed to CLog for every exception caught in this cell.
        /// </summary>
        private int m_LogType = 32;
        
        public BoolSettingCell(BoolSetting _setting)
        {
            m_setting = _setting;
            base.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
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
            // Unlike setSettingValue there is no try block here, so a failing assignment reaches
            // the caller.
            m_setting.Value = Value;
            return m_setting;
        }

        #endregion
    }
}
