/*
 * User shortcut editor derived from frmConfShortcuts, shown either with a title, which sets the
 * caption, shows back-to-default and hides the factory button, or in a generic layout. Each grid
 * row holds a shortcut ID, with a modified flag in its second cell's Tag. The OK handler writes
 * only flagged rows through m_UserShortcut and reports DialogResult.OK when anything was written
 * or a reset was used. The factory handler wipes stored shortcuts, rebuilds m_UserShortcut and
 * m_KeyboardType, and refills the grids, so later OK clicks work on the fresh object.
 */
using System;
using System.Windows.Forms;

using JallaDex;
using log = Log.CLog.Log;
using APPLICATIONS = Log.CLog.APPLICATIONS;
using Constants = Shortcut.CShortcutList.CONST;
using Configuration;
using UserCult = JallaDex.JallaDex;


// class containinf everything USER SHORTCUTS control

namespace IP_Director_User_Manager
{
    public class frmConfUserShortcuts : frmConfShortcuts
    {
        #region members
        /// <summary>
        /// Set by btnFactory_Click and read in btnOK_Click, so that a factory reset alone still
        /// closes the form with DialogResult.OK.
        /// </summary>
        private bool backToFactoryHasBeenHit;//using to adjust the standard behavior of BackToDefault Shortcut
        #endregion

        /// <summary>
        /// Class constructor for LastUsedList display
        /// </summary>
        public frmConfUserShortcuts(CIpRemoteDb.CIpRemoteDb ipRemoteDb, int userID, JallaDexDefinition Title)
            : this(ipRemoteDb, userID, Title, string.Empty)
        {
        }

        /// <summary>
        /// Class constructor for LastUsedList display with options
        /// </summary>
        public frmConfUserShortcuts(CIpRemoteDb.CIpRemoteDb ipRemoteDb, int userID, JallaDexDefinition Title, string _options)
            : this(ipRemoteDb, userID, _options)
        {
            // The chained constructor has already built and filled the grids, so these settings
            // are applied on top of the generic layout.
            this.title = Title;
            this.Text = UserCult.RsxMgr.GetString(Title.ID_Rsx);
            this.modeShortcutIpDirector = true;
            this.btnBackToDefault.Visible = true;
            this.btnFactory.Visible = false;
        }

        /// <summary>
        /// Class constructor for generic display
        /// </summary>
        public frmConfUserShortcuts(CIpRemoteDb.CIpRemoteDb ipRemoteDb, int userID)
            : this(ipRemoteDb, userID, string.Empty)
        {
        }

        /// <summary>
        /// Class constructor for generic display with options
        /// </summary>
        public frmConfUserShortcuts(CIpRemoteDb.CIpRemoteDb ipRemoteDb, int userID, string _options) : base(ipRemoteDb, userID, _options)
        {
            try
            {
                foreach ( DataGridView _dataGridView in this.EveryDataGridView )
                {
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
                _userShortcut.GetUserKeyAndAppliFromDBOtherwiseDef(_shortcutID, ref _key, ref _application);
            }
            catch (Exception exp) { log.AddException(this.m_LogType, exp); }
        }

        // returns true if the shortcut is available in VTR (playout)
        public bool IsShortCutActivateinVTR(Constants shortcutID)
        {
            try
            {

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

        #region events

    
        protected override void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                bool _isModified = false;
                KeyboardType _keyboardTypeForAllShortCut = this.m_UserShortcut.KeyboardType;
                foreach (DataGridView _dataGridView in this.EveryDataGridView)
                {
                    foreach (DataGridViewRow _dataGridViewRow in _dataGridView.Rows)
                    {
                        _isModified = false;
                        // Every row's second cell must carry a bool Tag; a null or non-bool Tag
                        // throws, and the outer catch logs it and abandons all remaining rows and
                        // grids.
                        _isModified = (bool)_dataGridViewRow.Cells[1].Tag;
                        if (_isModified)
                        {
                            // Writes default to QWERTY; only IDs 10000 to 10998 use the form's
                            // m_KeyboardType. For example, row 10005 is written with
                            // m_KeyboardType, while row 500 is written with QWERTY.
                            this.m_UserShortcut.KeyboardType = KeyboardType.QWERTY;
                            if ( (int)(Constants)_dataGridViewRow.Tag > 9999 &&
                                (int)(Constants)_dataGridViewRow.Tag < 10999 &&
                                m_UserShortcut.KeyboardType != this.m_KeyboardType )
                            {
                                 m_UserShortcut.KeyboardType = this.m_KeyboardType;
                            }

                            // The key comes from the first cell's Tag and the application from the
                            // grid's own Tag. The stored flag is the negation of the update
                            // result, so a true return clears the row's modified mark.
                            _dataGridViewRow.Cells[1].Tag = !(m_UserShortcut.UpdateUserShortcutInDB2((Constants)_dataGridViewRow.Tag, (Keys)_dataGridViewRow.Cells[0].Tag, (APPLICATIONS)_dataGridView.Tag));

                            // Set for every flagged row, even when the update returned false.
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                }
                // Both branches leave KeyboardType equal to m_KeyboardType: if the two differ it
                // is assigned directly, and if they are equal the saved value is the same.
                if (this.m_KeyboardType != _keyboardTypeForAllShortCut)
                {
                    this.m_UserShortcut.KeyboardType = this.m_KeyboardType;
                }
                else
                {
                    this.m_UserShortcut.KeyboardType = _keyboardTypeForAllShortCut;
                }
                // backToDefaultHasBeenHit belongs to the base class; either reset counts as a
                // change even when no row was flagged.
                if (this.backToFactoryHasBeenHit || this.backToDefaultHasBeenHit)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception exp) { log.AddException(m_LogType, exp); }
        }

        protected override void btnFactory_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs before the per-user reset and the reload, so the new UserShortCut reads the
                // already-reset state.
                this.m_UserShortcut.ResetDefaultShortcutToFactory();

                // Delete all the needed redundent information in the DATABASE
                this.m_UserShortcut.ResetEveryUserShortcut();

                // Get new configuration
                this.m_UserShortcut = new UserShortCut(this.m_IPRemoteDB, UserManager.CUserManager.UserManager.UserID);
                // The new object is built for UserManager's current UserID, which need not be the
                // userID given to the constructor. The form's keyboard type is then taken from it,
                // so btnOK_Click compares against the reloaded value.
                this.m_KeyboardType = this.m_UserShortcut.KeyboardType;

                // fill datagridview with new shortcuts
                this.FillDataGridViewsWithData(this.m_UserShortcut);
                // Set last, so a failure earlier in the reset leaves the flag false and OK does
                // not report a change for it.
                this.backToFactoryHasBeenHit = true;
            }
            catch (Exception exp) { log.AddException(m_LogType, exp); }
        }


        #endregion
    }
}
