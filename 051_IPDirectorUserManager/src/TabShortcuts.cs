/*
 * Shortcut-configuration view built on frmConfShortcuts that hides the base form's lower buttons
 * and renames each grid's second column with a localized resource string. Key and application
 * lookups go to the UserShortCut object passed in by the base class. IsShortCutActivateinVTR
 * checks an ID against a fixed set of eleven playout and list-editing shortcuts. Every method logs
 * and swallows its own exceptions, so failures appear only in the log.
 */
using System;
using System.Windows.Forms;

using JallaDex;
using log = Log.CLog.Log;
using APPLICATIONS = Log.CLog.APPLICATIONS;
using Constants = Shortcut.CShortcutList.CONST;
using Configuration;

namespace IP_Director_User_Manager
{
    public class TabShortcuts : frmConfShortcuts
    {

        /// <summary>
        /// Class constructor for generic display
        /// </summary>
        public TabShortcuts(CIpRemoteDb.CIpRemoteDb ipRemoteDb, int userID)
            : this(ipRemoteDb, userID, string.Empty)
        {
        }

        /// <summary>
        /// Class constructor for generic display with options
        /// </summary>
        public TabShortcuts(CIpRemoteDb.CIpRemoteDb ipRemoteDb, int userID, string _options)
            : base(ipRemoteDb, userID, _options)
        {
            try
            {
                // Runs before the column loop, so a failure while renaming columns still leaves
                // the lower buttons hidden.
                HideLowerButtons();

                foreach ( DataGridView _dataGridView in this.EveryDataGridView )
                {
                    // Sets the Name, not the header text, of column index 1 in every grid; a grid
                    // with fewer than two columns throws, and the catch logs it and skips the
                    // remaining grids.
                    _dataGridView.Columns[1].Name = JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_US_CURVAL");
                }

            }
            catch (Exception exp) { log.AddException(m_LogType, exp); }
        }

        // Get the key and application of the associated shortcutID
        protected override void GetKeyAndApplication(UserShortCut _userShortcut, Constants _shortcutID, ref Keys _key, ref APPLICATIONS _application)
        {
            try
            {
                // An exception is logged and not rethrown, so the caller carries on with whatever
                // _key and _application hold at that point.
                _userShortcut.GetUserKeyAndAppliFromDBOtherwiseDef(_shortcutID, ref _key, ref _application);
            }
            catch (Exception exp) { log.AddException(this.m_LogType, exp); }
        }

        // returns true if the shortcut is available in VTR (playout)
        public bool IsShortCutActivateinVTR(Constants shortcutID)
        {
            try
            {

                // Returns true for exactly eleven IDs: five AIR_VTR transport commands and six
                // BACK_ trim, timecode and selection commands. Any other ID returns false.
                if (shortcutID == Constants.AIR_VTR_PLAY ||
                    shortcutID == Constants.AIR_VTR_PAUSE ||
                    shortcutID == Constants.AIR_VTR_PLAY_BACKWARD ||
                    shortcutID == Constants.AIR_VTR_STOP ||
                    shortcutID == Constants.AIR_VTR_START ||
                    shortcutID == Constants.BACK_TRIM_IN_LIST ||
                    shortcutID == Constants.BACK_TRIM_OUT_LIST ||
                    shortcutID == Constants.BACK_SET_TC_IN_LIST ||
                    shortcutID == Constants.BACK_VTR_PLAY_SELECTION ||
                    shortcutID == Constants.BACK_VTR_REWIND_SELECTION ||
                    shortcutID == Constants.BACK_SET_TC_OUT_LIST)
                    return true;
                else
                    return false;
            }
            catch (Exception exp) { log.AddException(this.m_LogType, exp); return false; }
        }

    }
}
