/*
 * Defines two cells bound to a string setting: a browse cell for paths and a plain text box cell
 * for the timeline and log IDs. Each cell keeps the setting object it was built with.
 * setSettingValue copies an incoming value into that object and then displays it. getSettingValue
 * writes the displayed value back and returns the same object, so the caller's original setting is
 * updated in place.
 */
using System;
using System.Windows.Forms;

using LorviDor;
using CLog = Log.CLog;

using RenlaNix;

namespace IP_Director_User_Manager
{
    /// <summary>
    /// Summary description for PathCell.
    /// </summary>
    public class PathCell : IpdBrowseDateGridCell, ISettingsBindableCell
    {
        private Settings.StringSetting m_setting;
        private int m_LogType = 32;

        /// <summary>
        /// Stores the reference rather than a copy, so later reads and writes go through the
        /// caller's setting object.
        /// </summary>
        public PathCell(Settings.StringSetting _setting)
        {
            m_setting = _setting;
        }

        #region ISettingsBindableCell Members
        public void setSettingValue(Settings.Setting _setting)
        {
            try
            {
                // The value is copied into the owned setting first and then displayed, so the cell
                // shows what the setting holds after its own setter has run.
                m_setting.Value = _setting.Value;
                base.Value = m_setting.Value;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public Settings.Setting getSettingValue()
        {
            // There is no try/catch here, unlike setSettingValue, so an exception from the Value
            // setter reaches the caller.
            m_setting.Value = base.Value;
            return m_setting;
        }
        #endregion
    }

    /// <summary>
    /// Summary description for TimelineSwapCell.
    /// </summary>
    public class TimelineSwapCell : DataGridViewTextBoxCell, ISettingsBindableCell
    {
        private Settings.StringSetting m_setting;
        private int m_LogType = 32;

        public TimelineSwapCell(Settings.StringSetting _setting)
        {
            m_setting = _setting;
        }

        #region ISettingsBindableCell Members
        public void setSettingValue(Settings.Setting _setting)
        {
            try
            {
                m_setting.Value = _setting.Value;
                base.Value = m_setting.Value;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public Settings.Setting getSettingValue()
        {
            // Same read-back as PathCell: the displayed value overwrites the setting and the same
            // instance is returned.
            m_setting.Value = base.Value;
            return m_setting;
        }
        #endregion
    }
}
