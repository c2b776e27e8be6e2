/*
 * Builds the grid cell used to edit one setting. The cell class is chosen by the setting's exact
 * runtime type and, for string settings, also by its ID. Every branch produces a cell that
 * implements setSettingValue/getSettingValue, so the caller can bind values the same way whatever
 * cell it gets. If building the cell throws, the exception is logged and null is returned instead
 * of a cell.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using CLog = Log.CLog;
using LorviDor;
using RenlaNix;


namespace IP_Director_User_Manager
{


    /// <summary>
    /// Summary description for CellFactory.
    /// </summary>
    public class CellFactory
    {
        /// <summary>
        /// Log category passed to CLog with every exception caught in this class.
        /// </summary>
        private static int m_LogType = 32;

        /// <summary>
        /// Returns null when any constructor throws, so callers must handle a null cell. _lsmVideo
        /// is used only by the duration and time cells, and _listOfLsm only by the XT input choice
        /// cell.
        /// </summary>
        public static DataGridViewCell getCell(Settings.Setting _setting, CIPRemoteConstants.LSM_Video _lsmVideo, ArrayList _listOfLsm)
        {
            DataGridViewCell cell = null;

            try
            {
                Type t = _setting.GetType();
                // The test is exact type equality, not "is", so a subclass of any listed setting
                // type matches no branch and falls to the plain string cell at the end. A null
                // _setting makes GetType throw, which is caught and gives null.
                if (t == typeof(Settings.BoolSetting))
                {
                    cell = new BoolSettingCell((Settings.BoolSetting)_setting);
                }
                else if (t == typeof(Settings.IntSetting))
                {
                    // Integer settings have no dedicated cell and are edited as free text.
                    cell = new StringSettingCell(_setting);
                }
                else if (t == typeof(Settings.StringSetting))
                {
                    // Among string settings the ID decides the cell: XtInputNum gets a drop-down
                    // of the LSM items' display strings.
                    if (_setting.ID == Settings.CSettingInfo.SettingsID.XtInputNum)
                    {
                        cell = new XTChoiceSettingCell((Settings.StringSetting)_setting, _listOfLsm);
                    }
                    else if (_setting.ID == Settings.CSettingInfo.SettingsID.Path)
                    {
                        cell = new PathCell((Settings.StringSetting)_setting);
                    }
                    else if (_setting.ID == Settings.CSettingInfo.SettingsID.XpInputTimeline
                         || _setting.ID == Settings.CSettingInfo.SettingsID.SwapInputTimeline1
                         || _setting.ID == Settings.CSettingInfo.SettingsID.SwapInputTimeline2
                         || _setting.ID == Settings.CSettingInfo.SettingsID.LogReprieveName)
                    {
                        // These four IDs share one plain text box cell.
                        cell = new TimelineSwapCell((Settings.StringSetting)_setting);
                    }
                    else
                    {
                        cell = new StringSettingCell(_setting);
                    }
                }
                else if (t == typeof(Settings.ColourSetting))
                {
                    cell = new ColourSettingCell((Settings.ColourSetting)_setting);
                }
                else if (t == typeof(Settings.FFSpeedSetting))
                {
                    // When only predefined speeds are allowed, the user picks from a combo box;
                    // otherwise the speed is typed freely.
                    if (((Settings.FFSpeedSetting)_setting).OnlyPredefinedValues)
                    {
                        cell = new FFSpeedSettingComboBoxCell((Settings.FFSpeedSetting)_setting);
                    }
                    else
                    {
                        cell = new FFSpeedSettingTextBoxCell((Settings.FFSpeedSetting)_setting);
                    }
                }
                else if (t == typeof(Settings.EnumSetting))
                {
                    cell = new EnumSettingCell((Settings.EnumSetting)_setting);
                }
                else if (t == typeof(Settings.DurationSetting))
                {
                    cell = new DurationSettingCell((Settings.DurationSetting)_setting, _lsmVideo);
                }
                else if (t == typeof(Settings.TimeSetting))
                {
                    cell = new TimeSettingCell((Settings.TimeSetting)_setting, _lsmVideo);
                }
                else
                {
                    // Any setting type not listed above is shown as text.
                    cell = new StringSettingCell(_setting);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return cell;
        }
    }
}
