using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TORVOLINMessageBox;
using JallaDex;
using Settings;
using UserManager;

namespace IP_Director_User_Manager
{
    public partial class ucUserInfo : UserControl
    {
        private void cbLayoutsModifyUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting Checked on another box raises that box's CheckedChanged handler
                // synchronously, so these assignments cascade through the sibling handlers. The
                // box that raised this event is already checked when its siblings are cleared.
                // When a sibling's else branch looks for any remaining checked level, it finds
                // this box and does not force None back on.
                if (cbLayoutsModifyUser.Checked)
                {
                    // Only allow to be uncheck other cbs if cbLayoutsModifyUser is checked.
                    cbLayoutsModifyAll.Checked = false;
                    cbLayoutsModifyGroup.Checked = false;
                    cbLayoutsModifyNone.Checked = false;
                    // Ensure that View not None.
                    if (!cbLayoutsViewAll.Checked && !cbLayoutsViewGroup.Checked && !cbLayoutsViewUser.Checked)        // All not checked
                    {
                        cbLayoutsViewUser.Checked = true;                                           // Check cbLayoutsViewUser
                    }
                }
                else
                {
                    // Ensure that Modify is not None.
                    if (!cbLayoutsModifyGroup.Checked && !cbLayoutsModifyAll.Checked)     // All not checked
                    {
                        // Unchecking the last level falls back to None, so each Modify row always
                        // has exactly one box checked.
                        cbLayoutsModifyNone.Checked = true;                                 // Check cbLayoutsModifyNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbLayoutsModifyNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // None is exclusive with every level in its row. Clearing the levels raises their
                // handlers, but None is already checked, so they add nothing.
                if (cbLayoutsModifyNone.Checked)
                {
                    // Only allow to be uncheck other cbs if cbLayoutsModifyNone is checked.
                    cbLayoutsModifyAll.Checked = false;
                    cbLayoutsModifyGroup.Checked = false;
                    cbLayoutsModifyUser.Checked = false;
                }
                else
                {
                    // Ensure that Modify is not None.
                    if (!cbLayoutsModifyAll.Checked && !cbLayoutsModifyGroup.Checked && !cbLayoutsModifyUser.Checked)     // All not checked
                    {
                        // Unchecking None while no level is checked checks it again at once. The
                        // operator leaves None only by checking a level, which clears None through
                        // that level's handler.
                        cbLayoutsModifyNone.Checked = true;                                 // Check cbLayoutsModifyNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbLayoutsDeleteAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The All level of Delete needs View All. With a weaker view, the user could
                // delete layouts he cannot see.
                if (cbLayoutsDeleteAll.Checked)
                {
                    // Only allow to be uncheck other cbs if cbLayoutsDeleteAll is checked.
                    cbLayoutsDeleteGroup.Checked = false;
                    cbLayoutsDeleteUser.Checked = false;
                    cbLayoutsDeleteNone.Checked = false;
                    // Ensure that View not None.
                    if (!cbLayoutsViewAll.Checked)       // View not All checked
                    {
                        // Checking View All raises its own handler, which clears View Group, User
                        // and None. A weaker view level chosen earlier is replaced.
                        cbLayoutsViewAll.Checked = true;                      // Check cbLayoutsViewAll
                    }
                }
                else
                {
                    // Ensure that Delete not None.
                    if (!cbLayoutsDeleteGroup.Checked && !cbLayoutsDeleteUser.Checked)     // All not checked
                    {
                        cbLayoutsDeleteNone.Checked = true;                                 // Check cbLayoutsDeleteNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbLayoutsDeleteGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The Group level needs a view of at least Group. View All already covers it, so
                // it is left unchanged.
                if (cbLayoutsDeleteGroup.Checked)
                {
                    // Only allow to be uncheck other cbs if cbLayoutsDeleteGroup is checked.
                    cbLayoutsDeleteAll.Checked = false;
                    cbLayoutsDeleteUser.Checked = false;
                    cbLayoutsDeleteNone.Checked = false;
                    // Ensure that View not None.
                    if (!cbLayoutsViewAll.Checked && !cbLayoutsViewGroup.Checked)      // View not All and Group not checked
                    {
                        cbLayoutsViewGroup.Checked = true;                                 // Check cbLayoutsViewGroup
                    }
                }
                else
                {
                    // Ensure that Delete not None.
                    if (!cbLayoutsDeleteAll.Checked && !cbLayoutsDeleteUser.Checked)     // All not checked
                    {
                        cbLayoutsDeleteNone.Checked = true;                                 // Check cbLayoutsDeleteNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbLayoutsDeleteUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The User level only needs some view. User is the weakest level, so it is added
                // only when no view level is checked, and a stronger view is kept.
                if (cbLayoutsDeleteUser.Checked)
                {
                    // Only allow to be uncheck other cbs if cbLayoutsDeleteUser is checked.
                    cbLayoutsDeleteGroup.Checked = false;
                    cbLayoutsDeleteAll.Checked = false;
                    cbLayoutsDeleteNone.Checked = false;
                    // Ensure that View not None.
                    if (!cbLayoutsViewAll.Checked && !cbLayoutsViewGroup.Checked && !cbLayoutsViewUser.Checked)      // View not All, Group, or User checked
                    {
                        cbLayoutsViewUser.Checked = true;                                               // Check cbLayoutsViewUser
                    }
                }
                else
                {
                    // Ensure that Delete not None.
                    if (!cbLayoutsDeleteGroup.Checked && !cbLayoutsDeleteAll.Checked)     // All not checked
                    {
                        cbLayoutsDeleteNone.Checked = true;                                 // Check cbLayoutsDeleteNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbLayoutsDeleteNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same exclusivity rule as the Modify None box, applied to the Delete row.
                if (cbLayoutsDeleteNone.Checked)
                {
                    // Only allow to be uncheck other cbs if cbLayoutsDeleteNone is checked.
                    cbLayoutsDeleteGroup.Checked = false;
                    cbLayoutsDeleteUser.Checked = false;
                    cbLayoutsDeleteAll.Checked = false;
                }
                else
                {
                    // Ensure that Delete is not None.
                    if (!cbLayoutsDeleteAll.Checked && !cbLayoutsDeleteGroup.Checked && !cbLayoutsDeleteUser.Checked)     // All not checked
                    {
                        cbLayoutsDeleteNone.Checked = true;                                 // Check cbLayoutsDeleteNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbLayoutsPublishAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rule as Delete All: publishing to All needs View All.
                if (cbLayoutsPublishAll.Checked)
                {
                    // Only allow to be uncheck other cbs if cbLayoutsPublishAll is checked.
                    cbLayoutsPublishGroup.Checked = false;
                    cbLayoutsPublishUser.Checked = false;
                    cbLayoutsPublishNone.Checked = false;
                    // Ensure that View not None.
                    if (!cbLayoutsViewAll.Checked)       // View not All checked
                    {
                        cbLayoutsViewAll.Checked = true;                      // Check cbLayoutsViewAll
                    }
                }
                else
                {
                    // Ensure that Publish not None.
                    if (!cbLayoutsPublishGroup.Checked && !cbLayoutsPublishUser.Checked)     // All not checked
                    {
                        cbLayoutsPublishNone.Checked = true;                                 // Check cbLayoutsPublishNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbLayoutsPublishGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Publishing at Group level needs a view of Group or wider.
                if (cbLayoutsPublishGroup.Checked)
                {
                    // Only allow to be uncheck other cbs if cbLayoutsPublishGroup is checked.
                    cbLayoutsPublishAll.Checked = false;
                    cbLayoutsPublishUser.Checked = false;
                    cbLayoutsPublishNone.Checked = false;
                    // Ensure that View not None.
                    if (!cbLayoutsViewAll.Checked && !cbLayoutsViewGroup.Checked)      // View not All and Group not checked
                    {
                        cbLayoutsViewGroup.Checked = true;                                 // Check cbLayoutsViewGroup
                    }
                }
                else
                {
                    // Ensure that Publish is not None.
                    if (!cbLayoutsPublishAll.Checked && !cbLayoutsPublishUser.Checked)     // All not checked
                    {
                        cbLayoutsPublishNone.Checked = true;                                 // Check cbLayoutsPublishNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbLayoutsPublishUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Publishing at User level needs some view, and View User is added only when none
                // is checked.
                if (cbLayoutsPublishUser.Checked)
                {
                    // Only allow to be uncheck other cbs if cbLayoutsPublishUser is checked.
                    cbLayoutsPublishGroup.Checked = false;
                    cbLayoutsPublishAll.Checked = false;
                    cbLayoutsPublishNone.Checked = false;
                    // Ensure that View not None.
                    if (!cbLayoutsViewAll.Checked && !cbLayoutsViewGroup.Checked && !cbLayoutsViewUser.Checked)      // View not All, Group, or User checked
                    {
                        cbLayoutsViewUser.Checked = true;                                               // Check cbLayoutsViewUser
                    }
                }
                else
                {
                    // Ensure that Publish is not None.
                    if (!cbLayoutsPublishGroup.Checked && !cbLayoutsPublishAll.Checked)     // All not checked
                    {
                        cbLayoutsPublishNone.Checked = true;                                 // Check cbLayoutsPublishNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbLayoutsPublishNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same exclusivity rule as the other None boxes, applied to the Publish row.
                if (cbLayoutsPublishNone.Checked)
                {
                    // Only allow to be uncheck other cbs if cbLayoutsPublishNone is checked.
                    cbLayoutsPublishGroup.Checked = false;
                    cbLayoutsPublishUser.Checked = false;
                    cbLayoutsPublishAll.Checked = false;
                }
                else
                {
                    // Ensure that Publish is not None.
                    if (!cbLayoutsPublishAll.Checked && !cbLayoutsPublishGroup.Checked && !cbLayoutsPublishUser.Checked)     // All not checked
                    {
                        cbLayoutsPublishNone.Checked = true;                                 // Check cbLayoutsPublishNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbLayoutsViewAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // View All covers every other view level, so the narrower ones are cleared. Their
                // handlers see View All checked and do not set None.
                if (cbLayoutsViewAll.Checked)
                {
                    // Only allow to be uncheck other cbs if cbLayoutsViewAll is checked.
                    cbLayoutsViewGroup.Checked = false;
                    cbLayoutsViewUser.Checked = false;
                    cbLayoutsViewNone.Checked = false;
                }
                else
                {
                    // Ensure that View not None.
                    if (!cbLayoutsViewGroup.Checked && !cbLayoutsViewUser.Checked)     // All not checked
                    {
                        cbLayoutsViewNone.Checked = true;                                 // Check cbLayoutsViewNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbLayoutsViewGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Narrowing the view to Group lowers the other rights to match: any right at All
                // level is moved down to Group. Checking the Group box of a row raises that row's
                // handler, which clears its All box.
                if (cbLayoutsViewGroup.Checked)
                {
                    // Only allow to be uncheck other cbs if cbLayoutsViewGroup is checked.
                    cbLayoutsViewAll.Checked = false;
                    cbLayoutsViewUser.Checked = false;
                    cbLayoutsViewNone.Checked = false;
                    if (cbLayoutsViewAll.Checked)            // The All field is checked
                    {
                        cbLayoutsViewGroup.Checked = true;       // Check the corresponding group
                    }
                    if (cbLayoutsModifyAll.Checked)          // The All field is checked
                    {
                        // Setting this raises the Modify Group handler, which clears Modify All
                        // and then finds View Group already checked.
                        cbLayoutsModifyGroup.Checked = true;     // Check the corresponding group
                    }
                    if (cbLayoutsDeleteAll.Checked)          // The All field is checked
                    {
                        cbLayoutsDeleteGroup.Checked = true;     // Check the corresponding group
                    }
                    if (cbLayoutsPublishAll.Checked)          // The All field is checked
                    {
                        cbLayoutsPublishGroup.Checked = true;     // Check the corresponding group
                    }
                }
                else
                {
                    // Ensure that View not None.
                    if (!cbLayoutsViewAll.Checked && !cbLayoutsViewUser.Checked)     // All not checked
                    {
                        cbLayoutsViewNone.Checked = true;                                 // Check cbLayoutsViewNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The view is narrowed to User, so any right at Group or All level is moved down to User.
        /// The User box's handler clears the wider boxes of its row.
        /// </summary>
        private void cbLayoutsViewUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLayoutsViewUser.Checked)
                {
                    // Only allow to be uncheck other cbs if cbLayoutsViewUser is checked.
                    cbLayoutsViewGroup.Checked = false;
                    cbLayoutsViewAll.Checked = false;
                    cbLayoutsViewNone.Checked = false;
                    // The User handler of that row runs next. View User is already checked, so it
                    // changes no view box.
                    if (cbLayoutsModifyAll.Checked || cbLayoutsModifyGroup.Checked)          // At least one of the All or cbLayoutsModifyGroup is checked
                    {
                        cbLayoutsModifyUser.Checked = true;     // Check the corresponding user
                    }
                    if (cbLayoutsDeleteAll.Checked || cbLayoutsDeleteGroup.Checked)          // At least one of the All or cbLayoutsDeleteGroup is checked
                    {
                        cbLayoutsDeleteUser.Checked = true;     // Check the corresponding user
                    }
                    if (cbLayoutsPublishAll.Checked || cbLayoutsPublishGroup.Checked)          // At least one of the All or cbLayoutsPublishGroup is checked
                    {
                        cbLayoutsPublishUser.Checked = true;     // Check the corresponding user
                    }
                }
                else
                {
                    // Ensure that View not None.
                    if (!cbLayoutsViewGroup.Checked && !cbLayoutsViewAll.Checked)      // Group and All not checked
                    {
                        cbLayoutsViewNone.Checked = true;                                 // Check cbLayoutsViewNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        
        private void cbLayoutsViewNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // With no view, no other right may remain. Every row that holds a level is forced
                // to None, and the None handlers clear that row's levels.
                if (cbLayoutsViewNone.Checked)
                {
                    // Only allow to be uncheck other cbs if cbLayoutsViewNone is checked.
                    cbLayoutsViewGroup.Checked = false;
                    cbLayoutsViewUser.Checked = false;
                    cbLayoutsViewAll.Checked = false;
                    // Check None for all the corresponding fields except for the cbs mentioned above.
                    if (cbLayoutsModifyAll.Checked || cbLayoutsModifyGroup.Checked || cbLayoutsModifyUser.Checked)          // At least one of the "All", "Group", or "User" is checked
                    {
                        // A row already at None is not touched. Setting None again would raise no
                        // event anyway, because the value would not change.
                        cbLayoutsModifyNone.Checked = true;     // Check the corresponding None
                    }
                    if (cbLayoutsDeleteAll.Checked || cbLayoutsDeleteGroup.Checked || cbLayoutsDeleteUser.Checked)          // At least one of the "All", "Group", or "User" is checked
                    {
                        cbLayoutsDeleteNone.Checked = true;     // Check the corresponding None
                    }
                    if (cbLayoutsPublishAll.Checked || cbLayoutsPublishGroup.Checked || cbLayoutsPublishUser.Checked)          // At least one of the "All", "Group", or "User" is checked
                    {
                        cbLayoutsPublishNone.Checked = true;     // Check the corresponding None
                    }
                }
                else
                {
                    // Ensure that View not None.
                    if (!cbLayoutsViewAll.Checked && !cbLayoutsViewGroup.Checked && !cbLayoutsViewUser.Checked)     // All not checked
                    {
                        cbLayoutsViewNone.Checked = true;                                 // Check cbLayoutsViewNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Toolbar rights follow the same rules as layout rights: All needs View All, Group needs
        /// Group or wider, and User needs any view.
        /// </summary>
        private void cbToolBarsModifyAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbToolBarsModifyAll.Checked)
                {
                    // Only allow to be uncheck other cbs if cbToolBarsModifyAll is checked.
                    cbToolBarsModifyGroup.Checked = false;
                    cbToolBarsModifyUser.Checked = false;
                    cbToolBarsModifyNone.Checked = false;
                    // Ensure that View not None.
                    if (!cbToolBarsViewAll.Checked)       // View not All checked
                    {
                        // Checking View All raises its handler, which clears the narrower toolbar
                        // view boxes.
                        cbToolBarsViewAll.Checked = true;                      // Check cbToolBarsViewAll
                    }
                }
                else
                {
                    // Ensure that Modify not None.
                    if (!cbToolBarsModifyGroup.Checked && !cbToolBarsModifyUser.Checked)     // All not checked
                    {
                        cbToolBarsModifyNone.Checked = true;                                 // Check cbToolBarsModifyNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbToolBarsModifyGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // A Group right needs a toolbar view of Group or All, and View All is left as it
                // is.
                if (cbToolBarsModifyGroup.Checked)
                {
                    // Only allow to be uncheck other cbs if cbToolBarsModifyGroup is checked.
                    cbToolBarsModifyAll.Checked = false;
                    cbToolBarsModifyUser.Checked = false;
                    cbToolBarsModifyNone.Checked = false;
                    // Ensure that View not None.
                    if (!cbToolBarsViewAll.Checked && !cbToolBarsViewGroup.Checked)      // View not All and Group not checked
                    {
                        cbToolBarsViewGroup.Checked = true;                               // Check cbToolBarsViewGroup
                    }
                }
                else
                {
                    // Ensure that Modify is not None.
                    if (!cbToolBarsModifyAll.Checked && !cbToolBarsModifyUser.Checked)     // All not checked
                    {
                        cbToolBarsModifyNone.Checked = true;                                 // Check cbToolBarsModifyNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbToolBarsModifyUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // A User right needs any toolbar view, and View User is only added when none is
                // checked.
                if (cbToolBarsModifyUser.Checked)
                {
                    // Only allow to be uncheck other cbs if cbToolBarsModifyUser is checked.
                    cbToolBarsModifyAll.Checked = false;
                    cbToolBarsModifyGroup.Checked = false;
                    cbToolBarsModifyNone.Checked = false;
                    // Ensure that View not None.
                    if (!cbToolBarsViewAll.Checked && !cbToolBarsViewGroup.Checked && !cbToolBarsViewUser.Checked)      // View not All, Group, or User checked
                    {
                        cbToolBarsViewUser.Checked = true;                                              // Check cbToolBarsViewUser
                    }
                }
                else
                {
                    // Ensure that Modify is not None.
                    if (!cbToolBarsModifyGroup.Checked && !cbToolBarsModifyAll.Checked)     // All not checked
                    {
                        cbToolBarsModifyNone.Checked = true;                                 // Check cbToolBarsModifyNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbToolBarsModifyNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // None is exclusive within the toolbar Modify row. Unchecking it while nothing
                // else is checked checks it again.
                if (cbToolBarsModifyNone.Checked)
                {
                    // Only allow to be uncheck other cbs if cbToolBarsModifyNone is checked.
                    cbToolBarsModifyAll.Checked = false;
                    cbToolBarsModifyGroup.Checked = false;
                    cbToolBarsModifyUser.Checked = false;
                }
                else
                {
                    // Ensure that Modify is not None.
                    if (!cbToolBarsModifyAll.Checked && !cbToolBarsModifyGroup.Checked && !cbToolBarsModifyUser.Checked)     // All not checked
                    {
                        cbToolBarsModifyNone.Checked = true;                                 // Check cbToolBarsModifyNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbToolBarsDeleteAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Deleting toolbars at All level forces View All.
                if (cbToolBarsDeleteAll.Checked)
                {
                    // Only allow to be uncheck other cbs if cbToolBarsDeleteAll is checked.
                    cbToolBarsDeleteGroup.Checked = false;
                    cbToolBarsDeleteUser.Checked = false;
                    cbToolBarsDeleteNone.Checked = false;
                    // Ensure that View not None.
                    if (!cbToolBarsViewAll.Checked)       // View not All checked
                    {
                        cbToolBarsViewAll.Checked = true;                      // Check cbToolBarsViewAll
                    }
                }
                else
                {
                    // Ensure that Delete not None.
                    if (!cbToolBarsDeleteGroup.Checked && !cbToolBarsDeleteUser.Checked)     // All not checked
                    {
                        cbToolBarsDeleteNone.Checked = true;                                 // Check cbToolBarsDeleteNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbToolBarsDeleteGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // A Group delete right needs a toolbar view of Group or wider.
                if (cbToolBarsDeleteGroup.Checked)
                {
                    // Only allow to be uncheck other cbs if cbToolBarsDeleteGroup is checked.
                    cbToolBarsDeleteAll.Checked = false;
                    cbToolBarsDeleteUser.Checked = false;
                    cbToolBarsDeleteNone.Checked = false;
                    // Ensure that View not None.
                    if (!cbToolBarsViewAll.Checked && !cbToolBarsViewGroup.Checked)      // View not All and Group not checked
                    {
                        cbToolBarsViewGroup.Checked = true;                                 // Check cbToolBarsViewGroup
                    }
                }
                else
                {
                    // Ensure that Delete is not None.
                    if (!cbToolBarsDeleteAll.Checked && !cbToolBarsDeleteUser.Checked)     // All not checked
                    {
                        cbToolBarsDeleteNone.Checked = true;                                 // Check cbToolBarsDeleteNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbToolBarsDeleteUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // A User delete right needs some toolbar view.
                if (cbToolBarsDeleteUser.Checked)
                {
                    // Only allow to be uncheck other cbs if cbToolBarsDeleteUser is checked.
                    cbToolBarsDeleteGroup.Checked = false;
                    cbToolBarsDeleteAll.Checked = false;
                    cbToolBarsDeleteNone.Checked = false;
                    // Ensure that View not None.
                    if (!cbToolBarsViewAll.Checked && !cbToolBarsViewGroup.Checked && !cbToolBarsViewUser.Checked)      // View not All, Group, or User checked
                    {
                        cbToolBarsViewUser.Checked = true;                                               // Check cbToolBarsViewUser
                    }
                }
                else
                {
                    // Ensure that Delete is not None.
                    if (!cbToolBarsDeleteGroup.Checked && !cbToolBarsDeleteAll.Checked)     // All not checked
                    {
                        cbToolBarsDeleteNone.Checked = true;                                 // Check cbToolBarsDeleteNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbToolBarsDeleteNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // None is exclusive within the toolbar Delete row.
                if (cbToolBarsDeleteNone.Checked)
                {
                    // Only allow to be uncheck other cbs if cbToolBarsDeleteNone is checked.
                    cbToolBarsDeleteGroup.Checked = false;
                    cbToolBarsDeleteUser.Checked = false;
                    cbToolBarsDeleteAll.Checked = false;
                }
                else
                {
                    // Ensure that Delete is not None.
                    if (!cbToolBarsDeleteAll.Checked && !cbToolBarsDeleteGroup.Checked && !cbToolBarsDeleteUser.Checked)     // All not checked
                    {
                        cbToolBarsDeleteNone.Checked = true;                                 // Check cbToolBarsDeleteNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbToolBarsPublishAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Publishing toolbars at All level forces View All.
                if (cbToolBarsPublishAll.Checked)
                {
                    // Only allow to be uncheck other cbs if cbToolBarsPublishAll is checked.
                    cbToolBarsPublishGroup.Checked = false;
                    cbToolBarsPublishUser.Checked = false;
                    cbToolBarsPublishNone.Checked = false;
                    // Ensure that View not None.
                    if (!cbToolBarsViewAll.Checked)       // View not All checked
                    {
                        cbToolBarsViewAll.Checked = true;                      // Check cbToolBarsViewAll
                    }
                }
                else
                {
                    // Ensure that Publish not None.
                    if (!cbToolBarsPublishGroup.Checked && !cbToolBarsPublishUser.Checked)     // All not checked
                    {
                        cbToolBarsPublishNone.Checked = true;                                 // Check cbToolBarsPublishNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbToolBarsPublishGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Publishing at Group level needs a toolbar view of Group or wider.
                if (cbToolBarsPublishGroup.Checked)
                {
                    // Only allow to be uncheck other cbs if cbToolBarsPublishGroup is checked.
                    cbToolBarsPublishAll.Checked = false;
                    cbToolBarsPublishUser.Checked = false;
                    cbToolBarsPublishNone.Checked = false;
                    // Ensure that View not None.
                    if (!cbToolBarsViewAll.Checked && !cbToolBarsViewGroup.Checked)      // View not All and Group not checked
                    {
                        cbToolBarsViewGroup.Checked = true;                                 // Check cbToolBarsViewGroup
                    }
                }
                else
                {
                    // Ensure that Publish is not None.
                    if (!cbToolBarsPublishAll.Checked && !cbToolBarsPublishUser.Checked)     // All not checked
                    {
                        cbToolBarsPublishNone.Checked = true;                                 // Check cbToolBarsPublishNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbToolBarsPublishUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Publishing at User level needs some toolbar view.
                if (cbToolBarsPublishUser.Checked)
                {
                    // Only allow to be uncheck other cbs if cbToolBarsPublishUser is checked.
                    cbToolBarsPublishGroup.Checked = false;
                    cbToolBarsPublishAll.Checked = false;
                    cbToolBarsPublishNone.Checked = false;
                    // Ensure that View not None.
                    if (!cbToolBarsViewAll.Checked && !cbToolBarsViewGroup.Checked && !cbToolBarsViewUser.Checked)      // View not All, Group, or User checked
                    {
                        cbToolBarsViewUser.Checked = true;                                               // Check cbToolBarsViewUser
                    }
                }
                else
                {
                    // Ensure that Publish is not None.
                    if (!cbToolBarsPublishGroup.Checked && !cbToolBarsPublishAll.Checked)     // All not checked
                    {
                        cbToolBarsPublishNone.Checked = true;                                 // Check cbToolBarsPublishNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbToolBarsPublishNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // None is exclusive within the toolbar Publish row.
                if (cbToolBarsPublishNone.Checked)
                {
                    // Only allow to be uncheck other cbs if cbToolBarsPublishNone is checked.
                    cbToolBarsPublishGroup.Checked = false;
                    cbToolBarsPublishUser.Checked = false;
                    cbToolBarsPublishAll.Checked = false;
                }
                else
                {
                    // Ensure that Publish is not None.
                    if (!cbToolBarsPublishAll.Checked && !cbToolBarsPublishGroup.Checked && !cbToolBarsPublishUser.Checked)     // All not checked
                    {
                        cbToolBarsPublishNone.Checked = true;                                 // Check cbToolBarsPublishNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbToolBarsViewAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Toolbar View All clears the narrower view boxes. Their handlers see All checked
                // and do not set None.
                if (cbToolBarsViewAll.Checked)
                {
                    // Only allow to be uncheck other cbs if cbToolBarsViewAll is checked.
                    cbToolBarsViewGroup.Checked = false;
                    cbToolBarsViewUser.Checked = false;
                    cbToolBarsViewNone.Checked = false;
                }
                else
                {
                    // Ensure that View not None.
                    if (!cbToolBarsViewGroup.Checked && !cbToolBarsViewUser.Checked)     // All not checked
                    {
                        cbToolBarsViewNone.Checked = true;                                 // Check cbToolBarsViewNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbToolBarsViewGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Narrowing the toolbar view to Group moves every toolbar right at All level down
                // to Group.
                if (cbToolBarsViewGroup.Checked)
                {
                    // Only allow to be uncheck other cbs if cbToolBarsViewGroup is checked.
                    cbToolBarsViewAll.Checked = false;
                    cbToolBarsViewUser.Checked = false;
                    cbToolBarsViewNone.Checked = false;
                    if (cbToolBarsViewAll.Checked)            // The All field is checked
                    {
                        cbToolBarsViewGroup.Checked = true;       // Check the corresponding group
                    }
                    if (cbToolBarsModifyAll.Checked)          // The All field is checked
                    {
                        cbToolBarsModifyGroup.Checked = true;     // Check the corresponding group
                    }
                    if (cbToolBarsDeleteAll.Checked)          // The All field is checked
                    {
                        cbToolBarsDeleteGroup.Checked = true;     // Check the corresponding group
                    }
                    if (cbToolBarsPublishAll.Checked)          // The All field is checked
                    {
                        cbToolBarsPublishGroup.Checked = true;     // Check the corresponding group
                    }
                }
                else
                {
                    // Ensure that View not None.
                    if (!cbToolBarsViewAll.Checked && !cbToolBarsViewUser.Checked)     // All not checked
                    {
                        cbToolBarsViewNone.Checked = true;                                 // Check cbToolBarsViewNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbToolBarsViewUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Narrowing the toolbar view to User moves every toolbar right at Group or All
                // level down to User.
                if (cbToolBarsViewUser.Checked)
                {
                    // Only allow to be uncheck other cbs if cbToolBarsViewUser is checked.
                    cbToolBarsViewGroup.Checked = false;
                    cbToolBarsViewAll.Checked = false;
                    cbToolBarsViewNone.Checked = false;
                    if (cbToolBarsModifyAll.Checked || cbToolBarsModifyGroup.Checked)          // At least one of the All or cbToolBarsModifyGroup is checked
                    {
                        cbToolBarsModifyUser.Checked = true;     // Check the corresponding user
                    }
                    if (cbToolBarsDeleteAll.Checked || cbToolBarsDeleteGroup.Checked)          // At least one of the All or cbToolBarsDeleteGroup is checked
                    {
                        cbToolBarsDeleteUser.Checked = true;     // Check the corresponding user
                    }
                    if (cbToolBarsPublishAll.Checked || cbToolBarsPublishGroup.Checked)          // At least one of the All or cbToolBarsPublishGroup is checked
                    {
                        cbToolBarsPublishUser.Checked = true;     // Check the corresponding user
                    }
                }
                else
                {
                    // Ensure that View not None.
                    if (!cbToolBarsViewGroup.Checked && !cbToolBarsViewAll.Checked)      // Group and All not checked
                    {
                        cbToolBarsViewNone.Checked = true;                                 // Check cbToolBarsViewNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void cbToolBarsViewNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // With no toolbar view, every toolbar right row that holds a level is forced to
                // None. The cbPL view row is also set to None when any of its levels is checked.
                if (cbToolBarsViewNone.Checked)
                {
                    // Only allow to be uncheck other cbs if cbToolBarsViewNone is checked.
                    cbToolBarsViewGroup.Checked = false;
                    cbToolBarsViewUser.Checked = false;
                    cbToolBarsViewAll.Checked = false;
                    if (cbPLViewAll.Checked || cbPLViewGroup.Checked || cbPLViewUser.Checked)          // At least one of the "All", "Group", or "User" is checked
                    {
                        cbPLViewNone.Checked = true;     // Check the corresponding None
                    }
                    // Check None for all the corresponding fields except for the cbs mentioned above.
                    if (cbToolBarsModifyAll.Checked || cbToolBarsModifyGroup.Checked || cbToolBarsModifyUser.Checked)          // At least one of the "All", "Group", or "User" is checked
                    {
                        cbToolBarsModifyNone.Checked = true;     // Check the corresponding None
                    }
                    if (cbToolBarsDeleteAll.Checked || cbToolBarsDeleteGroup.Checked || cbToolBarsDeleteUser.Checked)          // At least one of the "All", "Group", or "User" is checked
                    {
                        cbToolBarsDeleteNone.Checked = true;     // Check the corresponding None
                    }
                    if (cbToolBarsPublishAll.Checked || cbToolBarsPublishGroup.Checked || cbToolBarsPublishUser.Checked)          // At least one of the "All", "Group", or "User" is checked
                    {
                        cbToolBarsPublishNone.Checked = true;     // Check the corresponding None
                    }
                }
                else
                {
                    // Ensure that View not None.
                    if (!cbToolBarsViewAll.Checked && !cbToolBarsViewGroup.Checked && !cbToolBarsViewUser.Checked)     // All not checked
                    {
                        cbToolBarsViewNone.Checked = true;                                 // Check cbToolBarsViewNone
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void bSendToUserGroups_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // The raised 3D border marks hover only, and it is removed on MouseLeave.
                bSendToUserGroups.BorderStyle = BorderStyle.Fixed3D;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void bSendToUserGroups_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                bSendToUserGroups.BorderStyle = BorderStyle.None;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void bSendToGroups_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                bSendToGroups.BorderStyle = BorderStyle.Fixed3D;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void bSendToGroups_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                bSendToGroups.BorderStyle = BorderStyle.None;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void bSendToUserGroups_Click(object sender, EventArgs e)
        {
            try
            {
                // Each selected group moves from the available list to the user's list. An item
                // must be removed before it is added, because a ListViewItem can belong to only
                // one ListView. Deselecting it keeps the moved item from arriving selected in the
                // other list.
                foreach (var item in listViewGroup.SelectedItems)
                {
                    listViewGroup.Items.Remove(item as ListViewItem);
                    (item as ListViewItem).Selected = false;
                    listViewUserGroup.Items.Add(item as ListViewItem);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void bSendToGroups_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves the selected groups back from the user's list to the available list, using
                // the same remove, deselect and add order.
                foreach (var item in listViewUserGroup.SelectedItems)
                {
                    listViewUserGroup.Items.Remove(item as ListViewItem);
                    (item as ListViewItem).Selected = false;
                    listViewGroup.Items.Add(item as ListViewItem);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void listViewGroup_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A double click moves the selection to the user's list, the same as the send
                // button does.
                foreach (var item in listViewGroup.SelectedItems)
                {
                    listViewGroup.Items.Remove(item as ListViewItem);
                    (item as ListViewItem).Selected = false;
                    listViewUserGroup.Items.Add(item as ListViewItem);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void listViewUserGroup_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A double click moves the selection back to the available list, the same as the
                // send button does.
                foreach (var item in listViewUserGroup.SelectedItems)
                {
                    listViewUserGroup.Items.Remove(item as ListViewItem);
                    (item as ListViewItem).Selected = false;
                    listViewGroup.Items.Add(item as ListViewItem);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void bClearSelection_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves every group of the user's list back to the available list, and not just
                // the selected ones.
                foreach (var item in listViewUserGroup.Items)
                {
                    listViewUserGroup.Items.Remove(item as ListViewItem);
                    (item as ListViewItem).Selected = false;
                    listViewGroup.Items.Add(item as ListViewItem);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
 
        public bool SaveChanges(ref int userID, ref bool userAlreadyExists)
        {
            // Both out values are reset first, so every path that returns false leaves userID at
            // -1 and userAlreadyExists false. The exception is a VerifyData call that sets
            // userAlreadyExists before returning an error message.
            userID = -1;
            userAlreadyExists = false;

            try
            {
                string errMsg = VerifyData(ref userAlreadyExists);
                // An empty string from VerifyData means the input is valid. Any other text is
                // shown to the operator as the error message.
                if (errMsg == "")
                {
                    // The interface is copied into m_CurrentUser only after verification passes,
                    // so a rejected form never changes the user object.
                    GetInterfaceData();
                    // The user row is saved before its settings, because settings are stored
                    // against m_CurrentUser.ID, which is read after the save.
                    if (m_CurrentUser.Save(tbPass.Text, m_IpRemoteDb))
                    {
                        userID = m_CurrentUser.ID;

                        // A non-positive ID skips every settings step and still returns true.
                        // Settings are only written for a user that has a real database ID.
                        if (userID > 0)
                        {
                            string saveSettingsErrMsg = "";
                            string settingName = "";

                            // This first pass only validates and writes nothing. Every invalid
                            // setting is collected before any setting reaches the database, so one
                            // bad value stops the whole settings write and not just part of it.
                            foreach (DataGridView dataGridView in EveryDataGridView)
                            {
                                foreach (DataGridViewRow row in dataGridView.Rows)
                                {
                                    // Only rows whose Tag carries the DefaultValue flag are
                                    // written when editing an existing user; a new user gets every
                                    // row so that all of its settings exist. The cast assumes
                                    // every row's Tag holds a ToBeSaved value. A null or foreign
                                    // Tag throws here, which the outer catch logs, and the method
                                    // then returns false.
                                    if ((m_Action == Operation.NewUser) || ((ToBeSaved)row.Tag & ToBeSaved.DefaultValue) == ToBeSaved.DefaultValue)
                                    {
                                        // Column 3 must hold a cell that implements
                                        // ISettingsBindableCell. The same column is read again in
                                        // the write pass, so the grid layout must stay the same
                                        // between the two passes.
                                        Setting setting = (row.Cells[3] as ISettingsBindableCell).getSettingValue();
                                        if (!setting.Validate(LSM_Video, out settingName))
                                        {
                                            // Names are joined with CRLF and no separator comes
                                            // before the first one. For example, two failing
                                            // settings A and B give "A\r\nB".
                                            if (saveSettingsErrMsg.Length > 0)
                                                saveSettingsErrMsg += "\r\n";
                                            saveSettingsErrMsg += settingName;
                                        }
                                    }
                                }
                            }

                            // Any validation failure shows every failing name at once and returns
                            // false before a single setting is written.
                            if (saveSettingsErrMsg.Length > 0)
                            {
                                ZensaRo.MessageBox.Show(this, saveSettingsErrMsg, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }

                            // The second pass runs only after every selected row passed
                            // validation. It walks the same grids with the same row filter, so
                            // exactly the validated settings are written.
                            foreach (DataGridView dataGridView in EveryDataGridView)
                            {
                                foreach (DataGridViewRow row in dataGridView.Rows)
                                {
                                    if ((m_Action == Operation.NewUser) || ((ToBeSaved)row.Tag & ToBeSaved.DefaultValue) == ToBeSaved.DefaultValue)
                                    {
                                        Setting setting = (row.Cells[3] as ISettingsBindableCell).getSettingValue();

                                        string settingStr = Convert.ToString(row.Cells[1].Value);
                                        bool settingIsGlobalSetting = (string)row.Cells[2].Value == m_Global;
                                        // A failed write throws instead of returning. The outer
                                        // catch logs the exception and the method returns false
                                        // with no message box, and settings already written in
                                        // this loop stay in the database.
                                        if (!m_UserSetting.UpdateUserSettingInDB(setting, m_CurrentUser.ID))
                                            throw new ApplicationException(string.Format("Failed to UpdateUserSettingInDB {0} in DB", setting.ToString()));
                                    }
                                }
                            }
                        }
                        return true;
                    }
                    // This line is reached only when the user save itself failed. The successful
                    // branch always returns true before it.
                    ZensaRo.MessageBox.Show(this, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_USERINFO_MSGFAILEDSAVE"), JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    ZensaRo.MessageBox.Show(this, errMsg, JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            // Every path that does not return true ends here, including exceptions that were
            // logged in the catch.
            return false;
        }
    }
}
