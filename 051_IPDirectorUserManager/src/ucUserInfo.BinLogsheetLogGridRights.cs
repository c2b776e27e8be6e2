/*
 * Keeps the user editor's permission checkboxes consistent for bins, log sheets, logs and key
 * groups. Each right (view, modify, delete, publish, export) is a set of All, Group, User and None
 * boxes, and the handlers treat each set as a single choice: checking one box clears its siblings,
 * and clearing the last checked box falls back to None. Handlers also adjust related sets.
 * Granting a right at some scope raises the matching View, or for logs the log-sheet Modify, to at
 * least that scope, while narrowing View or log-sheet Modify lowers dependent rights to the same
 * scope or to None. A WinForms CheckBox raises CheckedChanged only when its value actually
 * changes, so one click runs a chain of these handlers, and the chain ends when assignments stop
 * changing values. Every handler logs any exception through CLog with m_LogType and does not
 * rethrow it.
 */
using System;
using System.Windows.Forms;

using CLog = Log.CLog;


namespace IP_Director_User_Manager
{
    public partial class ucUserInfo : UserControl
    {
        #region bin events
        /// <summary>
        /// Group scope for bin delete. Checking it clears the All, User and None boxes of the
        /// delete set, and raises bin View to Group unless View is already All or Group.
        /// </summary>
        private void cbBinDeleteGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbBinDeleteGroup.Checked == true)
                {
                    cbBinDeleteAll.Checked = false;
                    cbBinDeleteUser.Checked = false;
                    cbBinDeleteNone.Checked = false;
                    // View User and View None are narrower than Group, so View becomes Group; the
                    // View Group handler then clears the other view boxes.
                    if (cbBinViewAll.Checked == false && cbBinViewGroup.Checked == false)
                        cbBinViewGroup.Checked = true;

                }
                else if (cbBinDeleteAll.Checked == false && cbBinDeleteUser.Checked == false)
                {
                    // Reached when this box is unchecked and neither All nor User is checked, for
                    // example when the user clicks the active Group box again; the set falls back
                    // to None instead of staying empty. When User is being checked,
                    // cbBinDeleteUser_CheckedChanged clears this box while User is already true,
                    // so this branch does not run.
                    cbBinDeleteNone.Checked = true;
                }                
            }
            catch (Exception exp)
            {
                // The exception is logged and not rethrown, so assignments made above before the
                // failure keep their new values.
                CLog.Log.AddException(m_LogType, exp);
            }
        }        

        /// <summary>
        /// User scope for bin delete: clears the other delete boxes and touches View only when View
        /// is None.
        /// </summary>
        private void cbBinDeleteUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbBinDeleteUser.Checked == true)
                {
                    cbBinDeleteGroup.Checked = false;
                    cbBinDeleteAll.Checked = false;
                    cbBinDeleteNone.Checked = false;
                    // Example: with View Group and Delete set to User, View stays at Group because
                    // Group already covers a user's own items; only View None is raised to User.
                    if (cbBinViewAll.Checked == false && cbBinViewGroup.Checked == false && cbBinViewUser.Checked == false)
                        cbBinViewUser.Checked = true;
                }
                else if (cbBinDeleteGroup.Checked == false && cbBinDeleteAll.Checked == false)
                {
                    // Falls back to None when the user unchecks User directly and no other scoped
                    // delete box is checked.
                    cbBinDeleteNone.Checked = true;
                }                
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// None is the resting state of the delete set. Checking it clears the three scoped boxes,
        /// and it cannot be cleared on its own.
        /// </summary>
        private void cbBinDeleteNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbBinDeleteNone.Checked == true)
                {
                    cbBinDeleteGroup.Checked = false;
                    cbBinDeleteUser.Checked = false;
                    cbBinDeleteAll.Checked = false;
                }
                else if (cbBinDeleteAll.Checked == false && cbBinDeleteGroup.Checked == false && cbBinDeleteUser.Checked == false)
                {
                    // Unchecking None while nothing else in the set is checked puts it straight
                    // back. This re-enters the handler with Checked true, and the siblings are set
                    // to false, which they already are, so no more events fire.
                    cbBinDeleteNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// All scope for bin publish: clears the other publish boxes and requires View All.
        /// </summary>
        private void cbBinPublishAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbBinPublishAll.Checked == true)
                {
                    cbBinPublishGroup.Checked = false;
                    cbBinPublishUser.Checked = false;
                    cbBinPublishNone.Checked = false;
                    // Publishing to all needs View All. Checking it runs
                    // cbBinViewAll_CheckedChanged, which clears View Group, User and None and
                    // leaves the other rights alone.
                    if (cbBinViewAll.Checked == false)
                        cbBinViewAll.Checked = true;

                }
                else if (cbBinPublishGroup.Checked == false && cbBinPublishUser.Checked == false)
                {
                    // The publish set falls back to None when All is unchecked with no Group or
                    // User box checked.
                    cbBinPublishNone.Checked = true;
                }                
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Group scope for bin publish: clears the other publish boxes and raises View to Group if
        /// View is User or None.
        /// </summary>
        private void cbBinPublishGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbBinPublishGroup.Checked == true)
                {
                    // Example: if Publish All was checked, clearing it runs
                    // cbBinPublishAll_CheckedChanged with Checked false. Its fallback needs Group
                    // and User to be false, but Group is already true here, so Publish None is not
                    // checked.
                    cbBinPublishAll.Checked = false;
                    cbBinPublishUser.Checked = false;
                    cbBinPublishNone.Checked = false;
                    // View All already includes group items, so only View User or View None is
                    // replaced by View Group.
                    if (cbBinViewAll.Checked == false && cbBinViewGroup.Checked == false)
                        cbBinViewGroup.Checked = true;

                }
                else if (cbBinPublishAll.Checked == false && cbBinPublishUser.Checked == false)
                {
                    // Reached when the user unchecks Group itself and no other scoped publish box
                    // is checked.
                    cbBinPublishNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// User scope for bin publish: clears the other publish boxes and raises View to User only
        /// from None.
        /// </summary>
        private void cbBinPublishUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbBinPublishUser.Checked == true)
                {
                    cbBinPublishGroup.Checked = false;
                    cbBinPublishAll.Checked = false;
                    cbBinPublishNone.Checked = false;
                    // Any view scope at User or wider already covers the user's own items, so View
                    // changes only when all three scoped view boxes are clear.
                    if (cbBinViewAll.Checked == false && cbBinViewGroup.Checked == false && cbBinViewUser.Checked == false)
                        cbBinViewUser.Checked = true;

                }
                else if (cbBinPublishGroup.Checked == false && cbBinPublishAll.Checked == false)
                {
                    // The publish set falls back to None when User is unchecked and neither Group
                    // nor All is checked.
                    cbBinPublishNone.Checked = true;
                }                
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Publish None clears every scoped publish box and cannot be cleared while no scoped box
        /// is checked.
        /// </summary>
        private void cbBinPublishNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbBinPublishNone.Checked == true)
                {
                    cbBinPublishGroup.Checked = false;
                    cbBinPublishUser.Checked = false;
                    cbBinPublishAll.Checked = false;
                }
                else if (cbBinPublishAll.Checked == false && cbBinPublishGroup.Checked == false && cbBinPublishUser.Checked == false)
                {
                    // Re-checking None here re-enters this handler once with Checked true. The
                    // sibling assignments there change nothing, so the chain stops.
                    cbBinPublishNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// View All clears the other view boxes. Every dependent right fits under All, so no
        /// modify, delete or publish box is changed.
        /// </summary>
        private void cbBinViewAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbBinViewAll.Checked == true)
                {
                    cbBinViewGroup.Checked = false;
                    cbBinViewUser.Checked = false;
                    cbBinViewNone.Checked = false;

                }
                else if (cbBinViewGroup.Checked == false && cbBinViewUser.Checked == false)
                {
                    // When View All is unchecked directly and no other view is checked, View drops
                    // to None. The None handler then pushes every scoped modify, delete and
                    // publish right to None.
                    cbBinViewNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Narrowing bin View to Group also narrows the dependent rights so none of them is wider
        /// than what can be viewed.
        /// </summary>
        private void cbBinViewGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbBinViewGroup.Checked == true)
                {
                    cbBinViewAll.Checked = false;
                    cbBinViewUser.Checked = false;
                    cbBinViewNone.Checked = false;

                    // Only All is wider than Group, so All becomes Group while Group and User
                    // rights stay as they are. Example: with Publish All checked, checking View
                    // Group checks Publish Group. Its handler clears Publish All and finds View
                    // Group already true, so it does not touch View again.
                    if (cbBinModifyAll.Checked == true)
                        cbBinModifyGroup.Checked = true;
                    if (cbBinDeleteAll.Checked == true)
                        cbBinDeleteGroup.Checked = true;
                    if (cbBinPublishAll.Checked == true)
                        cbBinPublishGroup.Checked = true;

                }
                else if (cbBinViewAll.Checked == false && cbBinViewUser.Checked == false)
                {
                    // The view set falls back to None when Group is unchecked with neither All nor
                    // User checked. The None handler then clears the dependent rights.
                    cbBinViewNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Narrowing bin View to User lowers any All or Group right to User.
        /// </summary>
        private void cbBinViewUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbBinViewUser.Checked == true)
                {
                    cbBinViewGroup.Checked = false;
                    cbBinViewAll.Checked = false;
                    cbBinViewNone.Checked = false;

                    // Each check below sets the User box of a set. For delete and publish, the
                    // User handler clears the wider box and finds View User already checked, so
                    // View stays as it is.
                    if (cbBinModifyAll.Checked == true || cbBinModifyGroup.Checked == true)
                        cbBinModifyUser.Checked = true;
                    if (cbBinDeleteAll.Checked == true || cbBinDeleteGroup.Checked == true)
                        cbBinDeleteUser.Checked = true;
                    if (cbBinPublishAll.Checked == true || cbBinPublishGroup.Checked == true)
                        cbBinPublishUser.Checked = true;

                }
                else if (cbBinViewGroup.Checked == false && cbBinViewAll.Checked == false)
                {
                    // The view set falls back to None when User is unchecked and neither Group nor
                    // All is checked.
                    cbBinViewNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// View None removes every dependent bin right, because none can exceed what can be viewed.
        /// </summary>
        private void cbBinViewNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbBinViewNone.Checked == true)
                {
                    cbBinViewGroup.Checked = false;
                    cbBinViewUser.Checked = false;
                    cbBinViewAll.Checked = false;

                    // The None box of a set is checked only if that set holds a scoped right. For
                    // delete and publish, the None handlers then clear the All, Group and User
                    // boxes.
                    if (cbBinModifyAll.Checked == true || cbBinModifyGroup.Checked == true || cbBinModifyUser.Checked == true)
                        cbBinModifyNone.Checked = true;
                    if (cbBinDeleteAll.Checked == true || cbBinDeleteGroup.Checked == true || cbBinDeleteUser.Checked == true)
                        cbBinDeleteNone.Checked = true;
                    if (cbBinPublishAll.Checked == true || cbBinPublishGroup.Checked == true || cbBinPublishUser.Checked == true)
                        cbBinPublishNone.Checked = true;
                }
                else if (cbBinViewAll.Checked == false && cbBinViewGroup.Checked == false && cbBinViewUser.Checked == false)
                {
                    // View None cannot be cleared directly while no scoped view box is checked.
                    // Re-checking it re-runs the branch above, which changes nothing further.
                    cbBinViewNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                // The error is logged only; dependent sets already switched to None before the
                // failure stay switched.
                CLog.Log.AddException(m_LogType, exp);
            }
        }
        #endregion

        #region Log Sheet Groups
        /// <summary>
        /// All scope for log-sheet modify: clears the other modify boxes and forces LS View All.
        /// </summary>
        private void cbLSModifyAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLSModifyAll.Checked == true)
                {
                    cbLSModifyGroup.Checked = false;
                    cbLSModifyUser.Checked = false;
                    cbLSModifyNone.Checked = false;
                    // Checking LS View All runs cbLSViewAll_CheckedChanged, which clears the
                    // narrower view boxes.
                    if (cbLSViewAll.Checked == false)
                        cbLSViewAll.Checked = true;

                }
                else if (cbLSModifyGroup.Checked == false && cbLSModifyUser.Checked == false)
                {
                    // The modify set falls back to None when All is unchecked and no Group or User
                    // box is checked. The None handler then also clears the log rights and locks
                    // log creation.
                    cbLSModifyNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Group scope for log-sheet modify. Besides raising LS View to Group, it lowers the log
        /// modify and delete rights, which may not exceed log-sheet modify.
        /// </summary>
        private void cbLSModifyGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLSModifyGroup.Checked == true)
                {
                    cbLSModifyAll.Checked = false;
                    cbLSModifyUser.Checked = false;
                    cbLSModifyNone.Checked = false;
                    // LS View User or None is raised to Group, and LS View All is left as it is.
                    if (cbLSViewAll.Checked == false && cbLSViewGroup.Checked == false)
                        cbLSViewGroup.Checked = true;

                    // Log Modify All and Log Delete All drop to Group. The Group box handlers
                    // clear their All box, and their own log-sheet check does nothing because the
                    // All box is still checked when they test it.
                    if (cbLogModifyAll.Checked == true)
                    {
                        cbLogModifyGroup.Checked = true;
                    }                    
                    // Log delete follows the same rule as log modify, bounded by log-sheet modify
                    // rather than by a log-sheet delete right.
                    if (cbLogDeleteAll.Checked == true)
                    {
                        cbLogDeleteGroup.Checked = true;
                    }

                }
                else if (cbLSModifyAll.Checked == false && cbLSModifyUser.Checked == false)
                {
                    // Falls back to None when Group is unchecked with neither All nor User
                    // checked, which also resets the log rights through the None handler.
                    cbLSModifyNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// User scope for log-sheet modify: raises LS View to User only from None and lowers wider
        /// log rights to User.
        /// </summary>
        private void cbLSModifyUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLSModifyUser.Checked == true)
                {
                    cbLSModifyAll.Checked = false;
                    cbLSModifyGroup.Checked = false;
                    cbLSModifyNone.Checked = false;
                    // LS View Group or All already covers the user's own log sheets, so only LS
                    // View None is raised.
                    if (cbLSViewAll.Checked == false && cbLSViewGroup.Checked == false && cbLSViewUser.Checked == false)
                        cbLSViewUser.Checked = true;

                    // Log modify and delete at All or Group are narrowed to User. Log rights
                    // already at User or None are left unchanged.
                    if (cbLogModifyAll.Checked == true || cbLogModifyGroup.Checked == true)
                    {
                        cbLogModifyUser.Checked = true;
                    }
                    if (cbLogDeleteAll.Checked == true || cbLogDeleteGroup.Checked == true)
                    {
                        cbLogDeleteUser.Checked = true;
                    }

                }
                else if (cbLSModifyGroup.Checked == false && cbLSModifyAll.Checked == false)
                {
                    // The modify set falls back to None when User is unchecked with neither Group
                    // nor All checked.
                    cbLSModifyNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// LS Modify None also governs the log section. Log rights and log creation are allowed
        /// only while some log-sheet modify right exists.
        /// </summary>
        private void cbLSModifyNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLSModifyNone.Checked == true)
                {
                    cbLSModifyAll.Checked = false;
                    cbLSModifyGroup.Checked = false;
                    cbLSModifyUser.Checked = false;

                    // Log modify and delete follow log-sheet modify down to None. Their None
                    // handlers clear the scoped boxes of each log set.
                    if (cbLogModifyAll.Checked == true || cbLogModifyGroup.Checked == true || cbLogModifyUser.Checked == true)
                        cbLogModifyNone.Checked = true;
                    if (cbLogDeleteAll.Checked == true || cbLogDeleteGroup.Checked == true || cbLogDeleteUser.Checked == true)
                        cbLogDeleteNone.Checked = true;
                    // Log creation is unchecked and then disabled, so it cannot be re-checked
                    // until a log-sheet modify right is chosen again.
                    if (cbLogCreate.Checked == true)
                        cbLogCreate.Checked = false;
                    cbLogCreate.Enabled = false;
                }
                else if (cbLSModifyAll.Checked == false && cbLSModifyGroup.Checked == false && cbLSModifyUser.Checked == false)
                {
                    // LS Modify None cannot be cleared directly while no scoped modify box is
                    // checked.
                    cbLSModifyNone.Checked = true;
                }
                else
                {
                    // Reached when None is cleared because a scoped box was just checked. For
                    // example, cbLSModifyAll_CheckedChanged sets All before it clears None. Log
                    // creation becomes available again, but only outside read-only mode, and its
                    // Checked value is not changed.
                    if (!m_ReadOnly && cbLogCreate.Enabled == false)
                        cbLogCreate.Enabled = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// All scope for log-sheet delete: clears the other delete boxes and forces LS View All.
        /// </summary>
        private void cbLSDeleteAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLSDeleteAll.Checked == true)
                {
                    cbLSDeleteGroup.Checked = false;
                    cbLSDeleteUser.Checked = false;
                    cbLSDeleteNone.Checked = false;
                    if (cbLSViewAll.Checked == false)
                        cbLSViewAll.Checked = true;

                }
                else if (cbLSDeleteGroup.Checked == false && cbLSDeleteUser.Checked == false)
                {
                    // The delete set falls back to None when All is unchecked with no Group or
                    // User box checked.
                    cbLSDeleteNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Group scope for log-sheet delete: raises LS View to Group unless it is already All or
        /// Group. Unlike modify, it does not touch the log rights.
        /// </summary>
        private void cbLSDeleteGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLSDeleteGroup.Checked == true)
                {
                    cbLSDeleteAll.Checked = false;
                    cbLSDeleteUser.Checked = false;
                    cbLSDeleteNone.Checked = false;
                    if (cbLSViewAll.Checked == false && cbLSViewGroup.Checked == false)
                        cbLSViewGroup.Checked = true;

                }
                else if (cbLSDeleteAll.Checked == false && cbLSDeleteUser.Checked == false)
                {
                    // Falls back to None when Group itself is unchecked and neither All nor User
                    // is checked.
                    cbLSDeleteNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// User scope for log-sheet delete: raises LS View to User only when no view scope is
        /// checked.
        /// </summary>
        private void cbLSDeleteUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLSDeleteUser.Checked == true)
                {
                    cbLSDeleteGroup.Checked = false;
                    cbLSDeleteAll.Checked = false;
                    cbLSDeleteNone.Checked = false;
                    if (cbLSViewAll.Checked == false && cbLSViewGroup.Checked == false && cbLSViewUser.Checked == false)
                        cbLSViewUser.Checked = true;

                }
                else if (cbLSDeleteGroup.Checked == false && cbLSDeleteAll.Checked == false)
                {
                    // The delete set falls back to None when User is unchecked with neither Group
                    // nor All checked.
                    cbLSDeleteNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// LS Delete None clears the scoped delete boxes and is put back if unchecked while nothing
        /// else in the set is checked.
        /// </summary>
        private void cbLSDeleteNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLSDeleteNone.Checked == true)
                {
                    cbLSDeleteGroup.Checked = false;
                    cbLSDeleteUser.Checked = false;
                    cbLSDeleteAll.Checked = false;
                }
                else if (cbLSDeleteAll.Checked == false && cbLSDeleteGroup.Checked == false && cbLSDeleteUser.Checked == false)
                {
                    cbLSDeleteNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// LS View All only clears the narrower view boxes. Dependent rights all fit under All and
        /// are not changed.
        /// </summary>
        private void cbLSViewAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLSViewAll.Checked == true)
                {
                    cbLSViewGroup.Checked = false;
                    cbLSViewUser.Checked = false;
                    cbLSViewNone.Checked = false;

                }
                else if (cbLSViewGroup.Checked == false && cbLSViewUser.Checked == false)
                {
                    // LS View drops to None when All is unchecked with no other view checked, and
                    // the None handler then clears modify, delete and publish.
                    cbLSViewNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Narrowing LS View to Group lowers modify, delete and publish from All to Group.
        /// </summary>
        private void cbLSViewGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLSViewGroup.Checked == true)
                {
                    cbLSViewAll.Checked = false;
                    cbLSViewUser.Checked = false;
                    cbLSViewNone.Checked = false;

                    // Lowering LS Modify to Group runs cbLSModifyGroup_CheckedChanged, which in
                    // turn lowers Log Modify All and Log Delete All to Group. One click on View
                    // Group can therefore change four sets.
                    if (cbLSModifyAll.Checked == true)
                        cbLSModifyGroup.Checked = true;
                    if (cbLSDeleteAll.Checked == true)
                        cbLSDeleteGroup.Checked = true;
                    if (cbLSPublishAll.Checked == true)
                        cbLSPublishGroup.Checked = true;

                }
                else if (cbLSViewAll.Checked == false && cbLSViewUser.Checked == false)
                {
                    // Falls back to LS View None when Group is unchecked with neither All nor User
                    // checked.
                    cbLSViewNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Narrowing LS View to User lowers any All or Group right to User.
        /// </summary>
        private void cbLSViewUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLSViewUser.Checked == true)
                {
                    cbLSViewGroup.Checked = false;
                    cbLSViewAll.Checked = false;
                    cbLSViewNone.Checked = false;

                    // Through cbLSModifyUser_CheckedChanged, this also lowers log modify and
                    // delete rights at All or Group to User.
                    if (cbLSModifyAll.Checked == true || cbLSModifyGroup.Checked == true)
                        cbLSModifyUser.Checked = true;
                    if (cbLSDeleteAll.Checked == true || cbLSDeleteGroup.Checked == true)
                        cbLSDeleteUser.Checked = true;
                    if (cbLSPublishAll.Checked == true || cbLSPublishGroup.Checked == true)
                        cbLSPublishUser.Checked = true;

                }
                else if (cbLSViewGroup.Checked == false && cbLSViewAll.Checked == false)
                {
                    // LS View falls back to None when User is unchecked and neither Group nor All
                    // is checked.
                    cbLSViewNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// LS View None removes every dependent log-sheet right.
        /// </summary>
        private void cbLSViewNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLSViewNone.Checked == true)
                {
                    cbLSViewGroup.Checked = false;
                    cbLSViewUser.Checked = false;
                    cbLSViewAll.Checked = false;

                    // Setting LS Modify None also cascades into the log section. Log modify and
                    // delete go to None, and log creation is unchecked and disabled.
                    if (cbLSModifyAll.Checked == true || cbLSModifyGroup.Checked == true || cbLSModifyUser.Checked == true)
                        cbLSModifyNone.Checked = true;
                    if (cbLSDeleteAll.Checked == true || cbLSDeleteGroup.Checked == true || cbLSDeleteUser.Checked == true)
                        cbLSDeleteNone.Checked = true;
                    if (cbLSPublishAll.Checked == true || cbLSPublishGroup.Checked == true || cbLSPublishUser.Checked == true)
                        cbLSPublishNone.Checked = true;
                }
                else if (cbLSViewAll.Checked == false && cbLSViewGroup.Checked == false && cbLSViewUser.Checked == false)
                {
                    // LS View None cannot be cleared directly while no scoped view box is checked.
                    cbLSViewNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// All scope for log-sheet publish: clears the other publish boxes and forces LS View All.
        /// </summary>
        private void cbLSPublishAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLSPublishAll.Checked == true)
                {
                    cbLSPublishGroup.Checked = false;
                    cbLSPublishUser.Checked = false;
                    cbLSPublishNone.Checked = false;
                    if (cbLSViewAll.Checked == false)
                        cbLSViewAll.Checked = true;

                }
                else if (cbLSPublishGroup.Checked == false && cbLSPublishUser.Checked == false)
                {
                    // The publish set falls back to None when All is unchecked with no Group or
                    // User box checked.
                    cbLSPublishNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Group scope for log-sheet publish: raises LS View to Group if it is User or None.
        /// </summary>
        private void cbLSPublishGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLSPublishGroup.Checked == true)
                {
                    cbLSPublishAll.Checked = false;
                    cbLSPublishUser.Checked = false;
                    cbLSPublishNone.Checked = false;
                    if (cbLSViewAll.Checked == false && cbLSViewGroup.Checked == false)
                        cbLSViewGroup.Checked = true;

                }
                else if (cbLSPublishAll.Checked == false && cbLSPublishUser.Checked == false)
                {
                    // Falls back to None when Group is unchecked with neither All nor User
                    // checked.
                    cbLSPublishNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// User scope for log-sheet publish: raises LS View to User only when no view scope is
        /// checked.
        /// </summary>
        private void cbLSPublishUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLSPublishUser.Checked == true)
                {
                    cbLSPublishGroup.Checked = false;
                    cbLSPublishAll.Checked = false;
                    cbLSPublishNone.Checked = false;
                    if (cbLSViewAll.Checked == false && cbLSViewGroup.Checked == false && cbLSViewUser.Checked == false)
                        cbLSViewUser.Checked = true;

                }
                else if (cbLSPublishGroup.Checked == false && cbLSPublishAll.Checked == false)
                {
                    // The publish set falls back to None when User is unchecked with neither Group
                    // nor All checked.
                    cbLSPublishNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// LS Publish None clears the scoped publish boxes and is restored if unchecked while
        /// nothing else is checked.
        /// </summary>
        private void cbLSPublishNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLSPublishNone.Checked == true)
                {
                    cbLSPublishGroup.Checked = false;
                    cbLSPublishUser.Checked = false;
                    cbLSPublishAll.Checked = false;
                }
                else if (cbLSPublishAll.Checked == false && cbLSPublishGroup.Checked == false && cbLSPublishUser.Checked == false)
                {
                    cbLSPublishNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }
        #endregion

        #region Log Groups
        /// <summary>
        /// All scope for log modify. The log-sheet side it depends on is LS Modify, not LS View.
        /// </summary>
        private void cbLogModifyAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLogModifyAll.Checked == true)
                {
                    cbLogModifyGroup.Checked = false;
                    cbLogModifyUser.Checked = false;
                    cbLogModifyNone.Checked = false;
                    // Checking LS Modify All runs its handler, which in turn forces LS View All,
                    // so one click can raise two log-sheet sets.
                    if (cbLSModifyAll.Checked == false)
                        cbLSModifyAll.Checked = true;

                }
                else if (cbLogModifyGroup.Checked == false && cbLogModifyUser.Checked == false)
                {
                    // The log modify set falls back to None when All is unchecked with no Group or
                    // User box checked.
                    cbLogModifyNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Group scope for log modify. LS Modify is raised before the sibling boxes are cleared.
        /// </summary>
        private void cbLogModifyGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLogModifyGroup.Checked == true)
                {
                    // Checked before Log Modify All is cleared. If All is still checked, LS Modify
                    // is not touched. Example: with LS Modify User, checking Log Modify Group sets
                    // LS Modify Group, and that handler finds no Log All to lower.
                    if (cbLogModifyAll.Checked == false && cbLSModifyAll.Checked == false && cbLSModifyGroup.Checked == false)
                        cbLSModifyGroup.Checked = true;
                    // Clearing All here runs its handler with Checked false. Group is already
                    // true, so that handler does not fall back to None.
                    cbLogModifyAll.Checked = false;
                    cbLogModifyUser.Checked = false;
                    cbLogModifyNone.Checked = false;

                }
                else if (cbLogModifyAll.Checked == false && cbLogModifyUser.Checked == false)
                {
                    // Falls back to None when Group is unchecked with neither All nor User
                    // checked.
                    cbLogModifyNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// User scope for log modify. LS Modify is raised to User only when nothing in either set
        /// is already broader.
        /// </summary>
        private void cbLogModifyUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLogModifyUser.Checked == true)
                {
                    // All five boxes must be clear: no log modify at All or Group, and LS Modify
                    // at None. Only then is LS Modify raised to User.
                    if (cbLogModifyAll.Checked == false && cbLogModifyGroup.Checked == false && cbLSModifyAll.Checked == false && cbLSModifyGroup.Checked == false && cbLSModifyUser.Checked == false)
                        cbLSModifyUser.Checked = true;
                    cbLogModifyAll.Checked = false;
                    cbLogModifyGroup.Checked = false;
                    cbLogModifyNone.Checked = false;

                }
                else if (cbLogModifyGroup.Checked == false && cbLogModifyAll.Checked == false)
                {
                    // The log modify set falls back to None when User is unchecked with neither
                    // Group nor All checked.
                    cbLogModifyNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Log Modify None clears the scoped log modify boxes and does not change any log-sheet
        /// right.
        /// </summary>
        private void cbLogModifyNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLogModifyNone.Checked == true)
                {
                    cbLogModifyAll.Checked = false;
                    cbLogModifyGroup.Checked = false;
                    cbLogModifyUser.Checked = false;
                }
                else if (cbLogModifyAll.Checked == false && cbLogModifyGroup.Checked == false && cbLogModifyUser.Checked == false)
                {
                    // Unchecking None while no scoped box is checked restores it immediately.
                    cbLogModifyNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// All scope for log delete. It requires LS Modify All, since log rights are bounded by
        /// log-sheet modify.
        /// </summary>
        private void cbLogDeleteAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLogDeleteAll.Checked == true)
                {
                    cbLogDeleteGroup.Checked = false;
                    cbLogDeleteUser.Checked = false;
                    cbLogDeleteNone.Checked = false;
                    // Through cbLSModifyAll_CheckedChanged, this also forces LS View All.
                    if (cbLSModifyAll.Checked == false)
                        cbLSModifyAll.Checked = true;

                }
                else if (cbLogDeleteGroup.Checked == false && cbLogDeleteUser.Checked == false)
                {
                    // The log delete set falls back to None when All is unchecked with no Group or
                    // User box checked.
                    cbLogDeleteNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Group scope for log delete. Like log modify Group, it raises LS Modify to Group before
        /// clearing its siblings.
        /// </summary>
        private void cbLogDeleteGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLogDeleteGroup.Checked == true)
                {
                    // Evaluated while Log Delete All may still be checked. If it is, LS Modify is
                    // left unchanged.
                    if (cbLogDeleteAll.Checked == false && cbLSModifyAll.Checked == false && cbLSModifyGroup.Checked == false)
                        cbLSModifyGroup.Checked = true;
                    cbLogDeleteAll.Checked = false;
                    cbLogDeleteUser.Checked = false;
                    cbLogDeleteNone.Checked = false;

                }
                else if (cbLogDeleteAll.Checked == false && cbLogDeleteUser.Checked == false)
                {
                    // Falls back to None when Group is unchecked with neither All nor User
                    // checked.
                    cbLogDeleteNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// User scope for log delete: may raise LS Modify to User, then clears the other delete
        /// boxes.
        /// </summary>
        private void cbLogDeleteUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLogDeleteUser.Checked == true)
                {
                    if (cbLogDeleteAll.Checked == false && cbLogModifyGroup.Checked == false && cbLSModifyAll.Checked == false && cbLSModifyGroup.Checked == false && cbLSModifyUser.Checked == false)
                        cbLSModifyUser.Checked = true;
                    // Sibling boxes are cleared only after the log-sheet check above, so that
                    // check sees the state from before this change.
                    cbLogDeleteGroup.Checked = false;
                    cbLogDeleteAll.Checked = false;
                    cbLogDeleteNone.Checked = false;

                }
                else if (cbLogDeleteGroup.Checked == false && cbLogDeleteAll.Checked == false)
                {
                    // The log delete set falls back to None when User is unchecked with neither
                    // Group nor All checked.
                    cbLogDeleteNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Log Delete None clears the scoped log delete boxes and does not change log-sheet rights.
        /// </summary>
        private void cbLogDeleteNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLogDeleteNone.Checked == true)
                {
                    cbLogDeleteGroup.Checked = false;
                    cbLogDeleteUser.Checked = false;
                    cbLogDeleteAll.Checked = false;
                }
                else if (cbLogDeleteAll.Checked == false && cbLogDeleteGroup.Checked == false && cbLogDeleteUser.Checked == false)
                {
                    // Unchecking None while no scoped delete box is checked restores it.
                    cbLogDeleteNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }
        #endregion

        #region Key Groups
        /// <summary>
        /// All scope for key-group modify: clears the other modify boxes and requires KG View All.
        /// </summary>
        private void cbKGModifyAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbKGModifyAll.Checked == true)
                {
                    cbKGModifyGroup.Checked = false;
                    cbKGModifyUser.Checked = false;
                    cbKGModifyNone.Checked = false;
                    if (cbKGViewAll.Checked == false)
                        cbKGViewAll.Checked = true;
                }
                else if (cbKGModifyGroup.Checked == false && cbKGModifyUser.Checked == false)
                {
                    // The modify set falls back to None when All is unchecked with no Group or
                    // User box checked.
                    cbKGModifyNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Group scope for key-group modify: raises KG View to Group unless it is already All or
        /// Group.
        /// </summary>
        private void cbKGModifyGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbKGModifyGroup.Checked == true)
                {
                    cbKGModifyAll.Checked = false;
                    cbKGModifyUser.Checked = false;
                    cbKGModifyNone.Checked = false;
                    if (cbKGViewAll.Checked == false && cbKGViewGroup.Checked == false)
                        cbKGViewGroup.Checked = true;
                }
                else if (cbKGModifyAll.Checked == false && cbKGModifyUser.Checked == false)
                {
                    // Falls back to None when Group is unchecked with neither All nor User
                    // checked.
                    cbKGModifyNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// User scope for key-group modify: raises KG View to User only when no view scope is
        /// checked.
        /// </summary>
        private void cbKGModifyUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbKGModifyUser.Checked == true)
                {
                    cbKGModifyAll.Checked = false;
                    cbKGModifyGroup.Checked = false;
                    cbKGModifyNone.Checked = false;
                    if (cbKGViewAll.Checked == false && cbKGViewGroup.Checked == false && cbKGViewUser.Checked == false)
                        cbKGViewUser.Checked = true;
                }
                else if (cbKGModifyGroup.Checked == false && cbKGModifyAll.Checked == false)
                {
                    // The modify set falls back to None when User is unchecked with neither Group
                    // nor All checked.
                    cbKGModifyNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// KG Modify None clears the scoped modify boxes and is restored if unchecked while nothing
        /// else is checked.
        /// </summary>
        private void cbKGModifyNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbKGModifyNone.Checked == true)
                {
                    cbKGModifyAll.Checked = false;
                    cbKGModifyGroup.Checked = false;
                    cbKGModifyUser.Checked = false;
                }
                else if (cbKGModifyAll.Checked == false && cbKGModifyGroup.Checked == false && cbKGModifyUser.Checked == false)
                {
                    cbKGModifyNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// All scope for key-group delete: clears the other delete boxes and requires KG View All.
        /// </summary>
        private void cbKGDeleteAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbKGDeleteAll.Checked == true)
                {
                    cbKGDeleteGroup.Checked = false;
                    cbKGDeleteUser.Checked = false;
                    cbKGDeleteNone.Checked = false;
                    if (cbKGViewAll.Checked == false)
                        cbKGViewAll.Checked = true;
                }
                else if (cbKGDeleteGroup.Checked == false && cbKGDeleteUser.Checked == false)
                {
                    // The delete set falls back to None when All is unchecked with no Group or
                    // User box checked.
                    cbKGDeleteNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Group scope for key-group delete: KG View User or None is raised to Group.
        /// </summary>
        private void cbKGDeleteGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbKGDeleteGroup.Checked == true)
                {
                    cbKGDeleteAll.Checked = false;
                    cbKGDeleteUser.Checked = false;
                    cbKGDeleteNone.Checked = false;
                    if (cbKGViewAll.Checked == false && cbKGViewGroup.Checked == false)
                        cbKGViewGroup.Checked = true;
                }
                else if (cbKGDeleteAll.Checked == false && cbKGDeleteUser.Checked == false)
                {
                    // Falls back to None when Group is unchecked with neither All nor User
                    // checked.
                    cbKGDeleteNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// User scope for key-group delete: KG View is raised to User only from an unset view.
        /// </summary>
        private void cbKGDeleteUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbKGDeleteUser.Checked == true)
                {
                    cbKGDeleteGroup.Checked = false;
                    cbKGDeleteAll.Checked = false;
                    cbKGDeleteNone.Checked = false;
                    if (cbKGViewAll.Checked == false && cbKGViewGroup.Checked == false && cbKGViewUser.Checked == false)
                        cbKGViewUser.Checked = true;
                }
                else if (cbKGDeleteGroup.Checked == false && cbKGDeleteAll.Checked == false)
                {
                    // The delete set falls back to None when User is unchecked with neither Group
                    // nor All checked.
                    cbKGDeleteNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// KG Delete None clears the scoped delete boxes and cannot be cleared while nothing else
        /// in the set is checked.
        /// </summary>
        private void cbKGDeleteNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbKGDeleteNone.Checked == true)
                {
                    cbKGDeleteGroup.Checked = false;
                    cbKGDeleteUser.Checked = false;
                    cbKGDeleteAll.Checked = false;
                }
                else if (cbKGDeleteAll.Checked == false && cbKGDeleteGroup.Checked == false && cbKGDeleteUser.Checked == false)
                {
                    cbKGDeleteNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// All scope for key-group export: clears the other export boxes and requires KG View All,
        /// as modify and delete All do.
        /// </summary>
        private void cbKGExportAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbKGExportAll.Checked == true)
                {
                    cbKGExportGroup.Checked = false;
                    cbKGExportUser.Checked = false;
                    cbKGExportNone.Checked = false;
                    if (cbKGViewAll.Checked == false)
                        cbKGViewAll.Checked = true;
                }
                else if (cbKGExportGroup.Checked == false && cbKGExportUser.Checked == false)
                {
                    // The export set falls back to None when All is unchecked and neither Group
                    // nor User is checked.
                    cbKGExportNone.Checked = true;
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }
        #endregion
    }
}
