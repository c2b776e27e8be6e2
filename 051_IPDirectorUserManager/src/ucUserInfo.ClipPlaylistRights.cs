/*
 * Keeps the clip and playlist right editors consistent. Each right is a set of All, Group, User
 * and None checkboxes that act as one radio group, and every action right is tied to the View
 * right of the same tab. Checking a scope clears its siblings, and clearing the last checked scope
 * turns None on, so a click leaves one box per right checked if the boxes started that way.
 * Setting Checked from code raises CheckedChanged again, so the handlers call one another in
 * chains: a wider action scope widens View, and a narrower View narrows or clears the action
 * scopes. Force delete on the clip side follows the Delete scope, and every handler logs and
 * swallows its own exceptions.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Xml.Serialization;
using TORVOLINMessageBox;

using Log.CLog;
using CIpRemoteDb;

namespace IP_Director_User_Manager
{
    public partial class ucUserInfo : UserControl
    {
        /// <summary>
        /// Suspends layout on the user control and on tabControlClipsBinsPL while visibility
        /// changes, so the panel is laid out once when both are resumed in the finally block.
        /// </summary>
        private void RefreshShowedRights()
        {
            try
            {
                this.SuspendLayout();

                // Clips Tab
                tabControlClipsBinsPL.SuspendLayout();
                // The grpABRollPL group box is made visible on each refresh; no branch here hides
                // it.
                grpABRollPL.Visible = true;
            }
            catch (Exception exc)
            {
                // Exceptions are logged with m_LogType and not rethrown, so a failed refresh still
                // reaches the finally block.
                Log.CLog.Log.AddException(m_LogType, exc);
            }
            finally
            {
                // Resumes the inner tab control before the outer control, the reverse of the
                // suspend order. This runs even after an exception, so layout is not left
                // suspended.
                this.tabControlClipsBinsPL.ResumeLayout();
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Runs when the user clicks Clip Modify All and also when another handler sets its Checked
        /// property, because a CheckBox raises CheckedChanged for changes made from code. The four
        /// Modify boxes act as one radio group, and this handler, its three siblings and the Clip
        /// View handlers all write to them.
        /// </summary>
        private void cbClipModifyAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbClipModifyAll.Checked)
                {
                    // The sender is already checked while its siblings are cleared, so each
                    // sibling's unchecked branch finds Modify All set and does not turn None back
                    // on. Clearing a box that is already clear raises no event, so only the
                    // previously checked sibling reacts.
                    cbClipModifyGroup.Checked = false;
                    cbClipModifyUser.Checked = false;
                    cbClipModifyNone.Checked = false;

                    // The Modify right implies the View right. Must check the smallest view right possible.
                    if (!cbClipViewAll.Checked)
                        cbClipViewAll.Checked = true;
                }
                else
                {
                    // Reached when the user clicks the checked All box, or when a sibling handler
                    // clears it. With no other scope left, None is checked. Example: Modify All is
                    // checked and clicked again; Group and User are clear, so Modify None becomes
                    // checked and its handler finds nothing else to clear.
                    if (!cbClipModifyGroup.Checked &&
                         !cbClipModifyUser.Checked)
                        cbClipModifyNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                // Logged and not rethrown. When this handler runs nested inside another one, the
                // outer handler carries on with its remaining steps.
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Selects Group scope for Clip Modify. If View is at User or None it is raised to Group; a
        /// View already at All is left there because All covers Group.
        /// </summary>
        private void cbClipModifyGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Example: View User is checked and Modify Group is clicked. View Group gets
                // checked, and cbClipViewGroup_CheckedChanged clears View User and narrows any
                // Clip right still at All to Group; Modify All was already cleared here.
                if (cbClipModifyGroup.Checked)
                {
                    cbClipModifyAll.Checked = false;
                    cbClipModifyUser.Checked = false;
                    cbClipModifyNone.Checked = false;

                    // The Modify right implies the View right. Must check the smallest view right possible.
                    if (!cbClipViewAll.Checked && !cbClipViewGroup.Checked)
                        cbClipViewGroup.Checked = true;
                }
                else
                {
                    // Unchecked by a click or by a sibling. None is set only when neither All nor
                    // User took its place.
                    if (!cbClipModifyAll.Checked &&
                         !cbClipModifyUser.Checked)
                        cbClipModifyNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Selects User scope for Clip Modify. Any checked View scope covers User, so View is
        /// changed only when it is at None, and then it is raised to User, the smallest scope.
        /// </summary>
        private void cbClipModifyUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbClipModifyUser.Checked)
                {
                    // Siblings are cleared before View is raised. When
                    // cbClipViewUser_CheckedChanged then runs, it finds neither Modify All nor
                    // Modify Group checked and does not touch Modify again.
                    cbClipModifyAll.Checked = false;
                    cbClipModifyGroup.Checked = false;
                    cbClipModifyNone.Checked = false;

                    // The Modify right implies the View right. Must check the smallest view right possible.
                    if (!cbClipViewAll.Checked &&
                         !cbClipViewGroup.Checked &&
                         !cbClipViewUser.Checked)
                        cbClipViewUser.Checked = true;
                }
                else
                {
                    // With All and Group both clear, the right falls back to None rather than
                    // being left with no box checked.
                    if (!cbClipModifyGroup.Checked &&
                         !cbClipModifyAll.Checked)
                        cbClipModifyNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Turns Clip Modify to None. None puts no demand on View, so View is not touched.
        /// </summary>
        private void cbClipModifyNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbClipModifyNone.Checked)
                {
                    // Each cleared box that was checked runs its own unchecked branch, sees None
                    // already checked and does nothing further.
                    cbClipModifyAll.Checked = false;
                    cbClipModifyGroup.Checked = false;
                    cbClipModifyUser.Checked = false;
                }
                else
                {
                    // A click on the checked None box unchecks it. With no other scope set, this
                    // re-checks it and runs this handler again through the checked branch, so None
                    // can be left only by choosing another scope.
                    if (!cbClipModifyAll.Checked &&
                         !cbClipModifyGroup.Checked &&
                         !cbClipModifyUser.Checked)
                        cbClipModifyNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Selects All scope for Clip Delete. Besides the radio-group and View rules shared with
        /// Modify, it re-enables force delete and may re-tick it.
        /// </summary>
        private void cbClipDeleteAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbClipDeleteAll.Checked)
                {
                    cbClipDeleteGroup.Checked = false;
                    cbClipDeleteUser.Checked = false;
                    cbClipDeleteNone.Checked = false;
                    // cbClipDeleteNone_CheckedChanged disables force delete; choosing a Delete
                    // scope gives it the Enabled state of the Delete Group checkbox.
                    cbForceDelete.Enabled = cbClipDeleteGroup.Enabled;

                    // forceDeleteCheckedOnce is only ever set to true by
                    // cbForceDelete_CheckedChanged, and unticking force delete does not clear it.
                    // Example: choose Delete Group, tick force delete, choose Delete None (force
                    // cleared and disabled), then choose Delete All; force delete comes back
                    // enabled and ticked.
                    if (forceDeleteCheckedOnce)
					{
						// Assigned whether or not the copied Enabled state is true, so a disabled
						// box can still come back ticked.
						cbForceDelete.Checked = true;
					}

                    // The Delete right implies the View right. Must check the smallest view right possible.
                    if (!cbClipViewAll.Checked)
                        cbClipViewAll.Checked = true;
                }
                else
                {
                    // Reached when Delete All is clicked off or replaced. Force delete is left as
                    // it is here; only the None handler clears it.
                    if (!cbClipDeleteGroup.Checked &&
                         !cbClipDeleteUser.Checked)
                        cbClipDeleteNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Selects Group scope for Clip Delete. View is raised to Group only from User or None, and
        /// force delete is restored by the same rule as the other Delete scopes.
        /// </summary>
        private void cbClipDeleteGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbClipDeleteGroup.Checked)
                {
                    cbClipDeleteAll.Checked = false;
                    cbClipDeleteUser.Checked = false;
                    cbClipDeleteNone.Checked = false;
                    // Takes the Enabled state from the Delete All checkbox, whereas the All and
                    // User handlers copy it from Delete Group.
                    cbForceDelete.Enabled = cbClipDeleteAll.Enabled;

                    if (forceDeleteCheckedOnce)
                    {
						// Re-ticking raises cbForceDelete_CheckedChanged, which sets
						// forceDeleteCheckedOnce to true again and changes nothing else.
						cbForceDelete.Checked = true;
					}

                    // The Delete right implies the View right. Must check the smallest view right possible.
                    if (!cbClipViewAll.Checked && !cbClipViewGroup.Checked)
                        cbClipViewGroup.Checked = true;
                }
                else
                {
                    // When Delete All or Delete User replaced this box, that handler already set
                    // force delete, so nothing more is needed here.
                    if (!cbClipDeleteAll.Checked &&
                         !cbClipDeleteUser.Checked)
                        cbClipDeleteNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Selects User scope for Clip Delete. View is raised only from None, to User.
        /// </summary>
        private void cbClipDeleteUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbClipDeleteUser.Checked)
                {
                    cbClipDeleteGroup.Checked = false;
                    cbClipDeleteAll.Checked = false;
                    cbClipDeleteNone.Checked = false;
                    // Force delete takes the Enabled state of Delete Group, as in the All handler.
                    cbForceDelete.Enabled = cbClipDeleteGroup.Enabled;

                    if (forceDeleteCheckedOnce)
                    {
						cbForceDelete.Checked = true;
					}

                    // The Delete right implies the View right. Must check the smallest view right possible.
                    if (!cbClipViewAll.Checked &&
                         !cbClipViewGroup.Checked &&
                         !cbClipViewUser.Checked)
                        cbClipViewUser.Checked = true;
                }
                else
                {
                    // With Group and All both clear, Delete falls back to None, whose handler also
                    // clears and disables force delete.
                    if (!cbClipDeleteGroup.Checked &&
                         !cbClipDeleteAll.Checked)
                        cbClipDeleteNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Turns Clip Delete to None, and also clears and disables force delete.
        /// </summary>
        private void cbClipDeleteNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbClipDeleteNone.Checked)
                {
                    // The cleared box that was checked runs its unchecked branch, finds None
                    // already checked and stops.
                    cbClipDeleteGroup.Checked = false;
                    cbClipDeleteUser.Checked = false;
                    cbClipDeleteAll.Checked = false;

                    // Disable Force Delete checkbox and hence turn it off
                    cbForceDelete.Checked = false;
                    // Unticking first raises cbForceDelete_CheckedChanged, which ignores the
                    // unticked state, so forceDeleteCheckedOnce keeps its value and the next
                    // Delete scope restores the tick.
                    cbForceDelete.Enabled = false;
                }
                else
                {
                    // A click on the checked None box ends here with no other Delete scope set.
                    if (!cbClipDeleteAll.Checked &&
                         !cbClipDeleteGroup.Checked &&
                         !cbClipDeleteUser.Checked)
                    {
                        // Re-checking None reruns the checked branch, which also disables force
                        // delete.
                        cbClipDeleteNone.Checked = true;
                        cbForceDelete.Checked = false;
                    }
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Records that force delete has been ticked at least once. The Delete scope handlers read
        /// this flag to re-tick it when a scope other than None is chosen.
        /// </summary>
        private void cbForceDelete_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbForceDelete.Checked)
                {
                    // Only set to true; an unticked event leaves the flag as it was.
                    forceDeleteCheckedOnce = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Selects All scope for Clip Move, with the same radio-group and View rules as Clip Modify
        /// All on its own four boxes.
        /// </summary>
        private void cbClipMoveAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbClipMoveAll.Checked)
                {
                    cbClipMoveGroup.Checked = false;
                    cbClipMoveUser.Checked = false;
                    // Clearing Move None while Move All is checked runs
                    // cbClipMoveNone_CheckedChanged's unchecked branch, which sees All set and
                    // leaves None off.
                    cbClipMoveNone.Checked = false;

                    // The Move right implies the View right. Must check the smallest view right possible.
                    if (!cbClipViewAll.Checked)
                        cbClipViewAll.Checked = true;
                }
                else
                {
                    // Example: Move All is checked and clicked again; Group and User are clear, so
                    // Move None becomes checked.
                    if (!cbClipMoveGroup.Checked &&
                         !cbClipMoveUser.Checked)
                        cbClipMoveNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }

        }

        /// <summary>
        /// Selects Group scope for Clip Move and raises View to Group when it is at User or None.
        /// </summary>
        private void cbClipMoveGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Example: View All is checked and Move Group is clicked; the View check is
                // skipped because All already covers Group, and View stays at All.
                if (cbClipMoveGroup.Checked)
                {
                    cbClipMoveAll.Checked = false;
                    cbClipMoveUser.Checked = false;
                    cbClipMoveNone.Checked = false;

                    // The Move right implies the View right. Must check the smallest view right possible.
                    if (!cbClipViewAll.Checked && !cbClipViewGroup.Checked)
                        cbClipViewGroup.Checked = true;
                }
                else
                {
                    // Move falls back to None only if neither All nor User replaced Group.
                    if (!cbClipMoveAll.Checked &&
                         !cbClipMoveUser.Checked)
                        cbClipMoveNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Selects User scope for Clip Move; View is raised only from None.
        /// </summary>
        private void cbClipMoveUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Example: View None is checked and Move User is clicked. The Move siblings are
                // cleared, View User gets checked, and its handler finds Move already at User and
                // leaves it.
                if (cbClipMoveUser.Checked)
                {
                    cbClipMoveGroup.Checked = false;
                    cbClipMoveAll.Checked = false;
                    cbClipMoveNone.Checked = false;

                    // The Move right implies the View right. Must check the smallest view right possible.
                    if (!cbClipViewAll.Checked &&
                         !cbClipViewGroup.Checked &&
                         !cbClipViewUser.Checked)
                        cbClipViewUser.Checked = true;
                }
                else
                {
                    // Group and All both clear means Move has no scope left, so None is checked.
                    if (!cbClipMoveGroup.Checked &&
                         !cbClipMoveAll.Checked)
                        cbClipMoveNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Turns Clip Move to None and leaves View as it is.
        /// </summary>
        private void cbClipMoveNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbClipMoveNone.Checked)
                {
                    cbClipMoveGroup.Checked = false;
                    cbClipMoveUser.Checked = false;
                    cbClipMoveAll.Checked = false;
                }
                else
                {
                    // Keeps None checked when the user clicks it off with no other Move scope
                    // chosen.
                    if (!cbClipMoveAll.Checked &&
                         !cbClipMoveGroup.Checked &&
                         !cbClipMoveUser.Checked)
                        cbClipMoveNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Selects All scope for Clip Publish and raises View to All if needed.
        /// </summary>
        private void cbClipPublishAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Example: View Group with Publish None; clicking Publish All checks View All,
                // whose handler clears View Group. The unchecked View Group branch sees View All
                // set and leaves View None off.
                if (cbClipPublishAll.Checked)
                {
                    cbClipPublishGroup.Checked = false;
                    cbClipPublishUser.Checked = false;
                    cbClipPublishNone.Checked = false;

                    // The Publish right implies the View right. Must check the smallest view right possible.
                    if (!cbClipViewAll.Checked)
                        cbClipViewAll.Checked = true;
                }
                else
                {
                    // Clicking the checked Publish All box with no other scope set moves Publish
                    // to None.
                    if (!cbClipPublishGroup.Checked &&
                         !cbClipPublishUser.Checked)
                        cbClipPublishNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Selects Group scope for Clip Publish; View is raised to Group only from User or None.
        /// </summary>
        private void cbClipPublishGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbClipPublishGroup.Checked)
                {
                    cbClipPublishAll.Checked = false;
                    cbClipPublishUser.Checked = false;
                    cbClipPublishNone.Checked = false;

                    // The Publish right implies the View right. Must check the smallest view right possible.
                    if (!cbClipViewAll.Checked && !cbClipViewGroup.Checked)
                        cbClipViewGroup.Checked = true;
                }
                else
                {
                    // Publish falls back to None only if neither All nor User replaced Group.
                    if (!cbClipPublishAll.Checked &&
                         !cbClipPublishUser.Checked)
                        cbClipPublishNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Selects User scope for Clip Publish; View is raised only from None, to User.
        /// </summary>
        private void cbClipPublishUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbClipPublishUser.Checked)
                {
                    cbClipPublishGroup.Checked = false;
                    cbClipPublishAll.Checked = false;
                    cbClipPublishNone.Checked = false;

                    // The Publish right implies the View right. Must check the smallest view right possible.
                    if (!cbClipViewAll.Checked &&
                         !cbClipViewGroup.Checked &&
                         !cbClipViewUser.Checked)
                        cbClipViewUser.Checked = true;
                }
                else
                {
                    // With Group and All both clear, Publish is set to None.
                    if (!cbClipPublishGroup.Checked &&
                         !cbClipPublishAll.Checked)
                        cbClipPublishNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Turns Clip Publish to None; View is not touched.
        /// </summary>
        private void cbClipPublishNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbClipPublishNone.Checked)
                {
                    cbClipPublishGroup.Checked = false;
                    cbClipPublishUser.Checked = false;
                    cbClipPublishAll.Checked = false;
                }
                else
                {
                    // Keeps None checked when it is clicked off with no other Publish scope set.
                    if (!cbClipPublishAll.Checked &&
                         !cbClipPublishGroup.Checked &&
                         !cbClipPublishUser.Checked)
                        cbClipPublishNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// View All is the widest Clip view. Checking it clears the other View boxes and leaves the
        /// action rights alone, because every action scope fits inside All.
        /// </summary>
        private void cbClipViewAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbClipViewAll.Checked)
                {
                    cbClipViewGroup.Checked = false;
                    cbClipViewUser.Checked = false;
                    cbClipViewNone.Checked = false;
                }
                else
                {
                    // Clearing View All with no other View left checks View None, which sets every
                    // Clip action right to None. Example: Modify All, Delete Group and View All;
                    // clicking View All unchecks it, View None is checked, Modify and Delete both
                    // become None, and force delete is cleared and disabled.
                    if (!cbClipViewGroup.Checked &&
                         !cbClipViewUser.Checked)
                        cbClipViewNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// View Group narrows Clip view, so any action right at All is moved down to Group. Rights
        /// at User or None already fit inside Group and are left alone.
        /// </summary>
        private void cbClipViewGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Example: Modify All and Delete All with View All; clicking View Group moves both
                // to Group. Each nested Group handler clears its All box and, finding View Group
                // checked, leaves View alone; Delete Group also re-enables force delete and
                // re-ticks it if forceDeleteCheckedOnce is set.
                if (cbClipViewGroup.Checked)
                {
                    // View Group is already checked when View All is cleared here, so
                    // cbClipViewAll_CheckedChanged's unchecked branch does not turn View None on.
                    cbClipViewAll.Checked = false;
                    cbClipViewUser.Checked = false;
                    cbClipViewNone.Checked = false;

                    // The view rights has been changed to something that does not imply the Modify right. Must change the Modify checkbox accordingly.
                    if (cbClipModifyAll.Checked)
                        cbClipModifyGroup.Checked = true;

                    // The view rights has been changed to something that does not imply the Delete right. Must change the Delete checkbox accordingly.
                    if (cbClipDeleteAll.Checked)
                        cbClipDeleteGroup.Checked = true;

                    // The view rights has been changed to something that does not imply the Move right. Must change the Move checkbox accordingly.
                    if (cbClipMoveAll.Checked)
                        cbClipMoveGroup.Checked = true;

                    // The view rights has been changed to something that does not imply the Publish right. Must change the Publish checkbox accordingly.
                    if (cbClipPublishAll.Checked)
                        cbClipPublishGroup.Checked = true;
                }
                else
                {
                    // Clicking View Group off with no other View left checks View None and clears
                    // every Clip action right. When View All or View User replaced it, nothing
                    // more happens here.
                    if (!cbClipViewAll.Checked &&
                         !cbClipViewUser.Checked)
                        cbClipViewNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// View User narrows Clip view to User scope, so every action right at All or Group drops
        /// to User; rights at User or None are left alone.
        /// </summary>
        private void cbClipViewUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Example: Modify All, Move Group, Publish None and View All; clicking View User
                // sets Modify and Move to User and leaves Publish at None. Each nested User
                // handler finds View User already checked and does not change View.
                if (cbClipViewUser.Checked)
                {
                    cbClipViewGroup.Checked = false;
                    cbClipViewAll.Checked = false;
                    // The View siblings are cleared while View User is checked, so their unchecked
                    // branches leave View None off.
                    cbClipViewNone.Checked = false;

                    // Logic to determine if we toggle the user Modify checkbox depending on previously selected Modify mode.
                    if (cbClipModifyAll.Checked || cbClipModifyGroup.Checked)
                        cbClipModifyUser.Checked = true;

                    // Logic to determine if we toggle the user Delete checkbox depending on previously selected Delete mode.
                    if (cbClipDeleteAll.Checked || cbClipDeleteGroup.Checked)
                        cbClipDeleteUser.Checked = true;

                    // Logic to determine if we toggle the user Move checkbox depending on previously selected Move mode.
                    if (cbClipMoveAll.Checked || cbClipMoveGroup.Checked)
                        cbClipMoveUser.Checked = true;

                    // Logic to determine if we toggle the user Publish checkbox depending on previously selected Publish mode.
                    if (cbClipPublishAll.Checked || cbClipPublishGroup.Checked)
                        cbClipPublishUser.Checked = true;
                }
                else
                {
                    // Clicking View User off with no other View left checks View None, which moves
                    // every Clip action right to None.
                    if (!cbClipViewGroup.Checked &&
                         !cbClipViewAll.Checked)
                        cbClipViewNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// View None removes Clip view entirely, so every action right with any scope is set to
        /// None. Each nested None handler clears whichever scope box was checked, and Delete None
        /// also clears and disables force delete.
        /// </summary>
        private void cbClipViewNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbClipViewNone.Checked)
                {
                    // The unchecked branches of the cleared View boxes try to set View None, which
                    // is already checked and so raises no further event.
                    cbClipViewGroup.Checked = false;
                    cbClipViewUser.Checked = false;
                    cbClipViewAll.Checked = false;

                    // The view rights has been changed to something that does not imply the Modify right. Must set the Modify checkbox to none.
                    if (cbClipModifyAll.Checked || cbClipModifyGroup.Checked || cbClipModifyUser.Checked)
                        cbClipModifyNone.Checked = true;

                    // The view rights has been changed to something that does not imply the Delete right. We change the Delete checkbox to none.
                    if (cbClipDeleteAll.Checked || cbClipDeleteGroup.Checked || cbClipDeleteUser.Checked)
                        cbClipDeleteNone.Checked = true;

                    // The view rights has been changed to something that does not imply the Move right. We change the Move checkbox to none.
                    if (cbClipMoveAll.Checked || cbClipMoveGroup.Checked || cbClipMoveUser.Checked)
                        cbClipMoveNone.Checked = true;

                    // The view rights has been changed to something that does not imply the Publish right. We change the Publish checkbox to none.
                    if (cbClipPublishAll.Checked || cbClipPublishGroup.Checked || cbClipPublishUser.Checked)
                        cbClipPublishNone.Checked = true;
                }
                else
                {
                    // View None clicked off with no other View set is re-checked, so View can be
                    // left only by choosing a scope.
                    if (!cbClipViewAll.Checked &&
                         !cbClipViewGroup.Checked &&
                         !cbClipViewUser.Checked)
                        cbClipViewNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Playlist rights repeat the Clip rules on their own boxes against the playlist View
        /// boxes. These handlers touch only cbPL boxes, so playlist and clip rights never change
        /// each other.
        /// </summary>
        private void cbPLModifyAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Example: playlist View None and Modify All clicked. View All gets checked and
                // clears View None, whose unchecked branch finds View All set and does nothing.
                if (cbPLModifyAll.Checked)
                {
                    cbPLModifyGroup.Checked = false;
                    cbPLModifyUser.Checked = false;
                    cbPLModifyNone.Checked = false;

                    // The Modify right implies the View right. Must check the smallest view right possible.
                    if (!cbPLViewAll.Checked)
                        cbPLViewAll.Checked = true;
                }
                else
                {
                    // Clicking the checked Modify All box with no other scope set moves playlist
                    // Modify to None.
                    if (!cbPLModifyGroup.Checked &&
                         !cbPLModifyUser.Checked)
                        cbPLModifyNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Selects Group scope for playlist Modify and raises playlist View to Group when it is at
        /// User or None.
        /// </summary>
        private void cbPLModifyGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // View All already covers Group, so with View All checked only the Modify boxes
                // change.
                if (cbPLModifyGroup.Checked)
                {
                    cbPLModifyAll.Checked = false;
                    cbPLModifyUser.Checked = false;
                    cbPLModifyNone.Checked = false;

                    // The Modify right implies the View right. Must check the smallest view right possible.
                    if (!cbPLViewAll.Checked && !cbPLViewGroup.Checked)
                        cbPLViewGroup.Checked = true;
                }
                else
                {
                    // Modify falls back to None only if neither All nor User replaced Group.
                    if (!cbPLModifyAll.Checked &&
                         !cbPLModifyUser.Checked)
                        cbPLModifyNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Selects User scope for playlist Modify; playlist View is raised only from None, to User.
        /// </summary>
        private void cbPLModifyUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbPLModifyUser.Checked)
                {
                    // Siblings are cleared before View is raised, so cbPLViewUser_CheckedChanged
                    // finds no Modify box at All or Group and leaves Modify alone.
                    cbPLModifyAll.Checked = false;
                    cbPLModifyGroup.Checked = false;
                    cbPLModifyNone.Checked = false;

                    // The Modify right implies the View right. Must check the smallest view right possible.
                    if (!cbPLViewAll.Checked &&
                         !cbPLViewGroup.Checked &&
                         !cbPLViewUser.Checked)
                        cbPLViewUser.Checked = true;
                }
                else
                {
                    // Group and All both clear means Modify has no scope left, so None is checked.
                    if (!cbPLModifyGroup.Checked &&
                         !cbPLModifyAll.Checked)
                        cbPLModifyNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Turns playlist Modify to None without changing playlist View.
        /// </summary>
        private void cbPLModifyNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbPLModifyNone.Checked)
                {
                    cbPLModifyAll.Checked = false;
                    cbPLModifyGroup.Checked = false;
                    cbPLModifyUser.Checked = false;
                }
                else
                {
                    // Clicking None off with no other scope set re-checks it at once through a
                    // nested call.
                    if (!cbPLModifyAll.Checked &&
                         !cbPLModifyGroup.Checked &&
                         !cbPLModifyUser.Checked)
                        cbPLModifyNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Selects All scope for playlist Delete. Unlike the Clip Delete handlers, no force delete
        /// box is involved.
        /// </summary>
        private void cbPLDeleteAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Needs playlist View All; if View is narrower it is raised, and the View All
                // handler clears the narrower View box.
                if (cbPLDeleteAll.Checked)
                {
                    cbPLDeleteGroup.Checked = false;
                    cbPLDeleteUser.Checked = false;
                    cbPLDeleteNone.Checked = false;

                    // The Delete right implies the View right. Must check the smallest view right possible.
                    if (!cbPLViewAll.Checked)
                        cbPLViewAll.Checked = true;
                }
                else
                {
                    // Clicking Delete All off with no other scope set moves playlist Delete to
                    // None.
                    if (!cbPLDeleteGroup.Checked &&
                         !cbPLDeleteUser.Checked)
                        cbPLDeleteNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Selects Group scope for playlist Delete; View is raised to Group only from User or None.
        /// </summary>
        private void cbPLDeleteGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbPLDeleteGroup.Checked)
                {
                    cbPLDeleteAll.Checked = false;
                    cbPLDeleteUser.Checked = false;
                    cbPLDeleteNone.Checked = false;

                    // The Delete right implies the View right. Must check the smallest view right possible.
                    if (!cbPLViewAll.Checked && !cbPLViewGroup.Checked)
                        cbPLViewGroup.Checked = true;
                }
                else
                {
                    // Delete falls back to None only if neither All nor User replaced Group.
                    if (!cbPLDeleteAll.Checked &&
                         !cbPLDeleteUser.Checked)
                        cbPLDeleteNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Selects User scope for playlist Delete; View is raised only from None.
        /// </summary>
        private void cbPLDeleteUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbPLDeleteUser.Checked)
                {
                    cbPLDeleteGroup.Checked = false;
                    cbPLDeleteAll.Checked = false;
                    cbPLDeleteNone.Checked = false;

                    // The Delete right implies the View right. Must check the smallest view right possible.
                    if (!cbPLViewAll.Checked &&
                         !cbPLViewGroup.Checked &&
                         !cbPLViewUser.Checked)
                        cbPLViewUser.Checked = true;
                }
                else
                {
                    // With Group and All both clear, playlist Delete is set to None.
                    if (!cbPLDeleteGroup.Checked &&
                         !cbPLDeleteAll.Checked)
                        cbPLDeleteNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Turns playlist Delete to None; View is not changed.
        /// </summary>
        private void cbPLDeleteNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbPLDeleteNone.Checked)
                {
                    cbPLDeleteGroup.Checked = false;
                    cbPLDeleteUser.Checked = false;
                    cbPLDeleteAll.Checked = false;
                }
                else
                {
                    // Keeps None checked when it is clicked off with no other Delete scope chosen.
                    if (!cbPLDeleteAll.Checked &&
                         !cbPLDeleteGroup.Checked &&
                         !cbPLDeleteUser.Checked)
                        cbPLDeleteNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Selects All scope for playlist Move and raises playlist View to All if needed.
        /// </summary>
        private void cbPLMoveAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbPLMoveAll.Checked)
                {
                    cbPLMoveGroup.Checked = false;
                    cbPLMoveUser.Checked = false;
                    cbPLMoveNone.Checked = false;

                    // The Move right implies the View right. Must check the smallest view right possible.
                    if (!cbPLViewAll.Checked)
                        cbPLViewAll.Checked = true;
                }
                else
                {
                    // Clicking the checked Move All box with no other scope set moves playlist
                    // Move to None.
                    if (!cbPLMoveGroup.Checked &&
                         !cbPLMoveUser.Checked)
                        cbPLMoveNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }

        }

        /// <summary>
        /// Selects Group scope for playlist Move; View is raised to Group only from User or None.
        /// </summary>
        private void cbPLMoveGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbPLMoveGroup.Checked)
                {
                    cbPLMoveAll.Checked = false;
                    cbPLMoveUser.Checked = false;
                    cbPLMoveNone.Checked = false;

                    // The Move right implies the View right. Must check the smallest view right possible.
                    if (!cbPLViewAll.Checked && !cbPLViewGroup.Checked)
                        cbPLViewGroup.Checked = true;
                }
                else
                {
                    // Move falls back to None only if neither All nor User replaced Group.
                    if (!cbPLMoveAll.Checked &&
                         !cbPLMoveUser.Checked)
                        cbPLMoveNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Selects User scope for playlist Move; View is raised only from None, to User.
        /// </summary>
        private void cbPLMoveUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbPLMoveUser.Checked)
                {
                    cbPLMoveGroup.Checked = false;
                    cbPLMoveAll.Checked = false;
                    cbPLMoveNone.Checked = false;

                    // The Move right implies the View right. Must check the smallest view right possible.
                    if (!cbPLViewAll.Checked &&
                         !cbPLViewGroup.Checked &&
                         !cbPLViewUser.Checked)
                        cbPLViewUser.Checked = true;
                }
                else
                {
                    // With Group and All both clear, playlist Move is set to None.
                    if (!cbPLMoveGroup.Checked &&
                         !cbPLMoveAll.Checked)
                        cbPLMoveNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Turns playlist Move to None without changing View.
        /// </summary>
        private void cbPLMoveNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbPLMoveNone.Checked)
                {
                    cbPLMoveGroup.Checked = false;
                    cbPLMoveUser.Checked = false;
                    cbPLMoveAll.Checked = false;
                }
                else
                {
                    // Re-checks None when it is clicked off with no other Move scope set.
                    if (!cbPLMoveAll.Checked &&
                         !cbPLMoveGroup.Checked &&
                         !cbPLMoveUser.Checked)
                        cbPLMoveNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Selects All scope for playlist Publish and raises playlist View to All if needed.
        /// </summary>
        private void cbPLPublishAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbPLPublishAll.Checked)
                {
                    cbPLPublishGroup.Checked = false;
                    cbPLPublishUser.Checked = false;
                    cbPLPublishNone.Checked = false;

                    // The Publish right implies the View right. Must check the smallest view right possible.
                    if (!cbPLViewAll.Checked)
                        cbPLViewAll.Checked = true;
                }
                else
                {
                    // Clicking Publish All off with no other scope set moves playlist Publish to
                    // None.
                    if (!cbPLPublishGroup.Checked &&
                         !cbPLPublishUser.Checked)
                        cbPLPublishNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Selects Group scope for playlist Publish; View is raised to Group only from User or
        /// None.
        /// </summary>
        private void cbPLPublishGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbPLPublishGroup.Checked)
                {
                    cbPLPublishAll.Checked = false;
                    cbPLPublishUser.Checked = false;
                    cbPLPublishNone.Checked = false;

                    // The Publish right implies the View right. Must check the smallest view right possible.
                    if (!cbPLViewAll.Checked && !cbPLViewGroup.Checked)
                        cbPLViewGroup.Checked = true;
                }
                else
                {
                    // Publish falls back to None only if neither All nor User replaced Group.
                    if (!cbPLPublishAll.Checked &&
                         !cbPLPublishUser.Checked)
                        cbPLPublishNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Selects User scope for playlist Publish; View is raised only from None.
        /// </summary>
        private void cbPLPublishUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbPLPublishUser.Checked)
                {
                    cbPLPublishGroup.Checked = false;
                    cbPLPublishAll.Checked = false;
                    cbPLPublishNone.Checked = false;

                    // The Publish right implies the View right. Must check the smallest view right possible.
                    if (!cbPLViewAll.Checked &&
                         !cbPLViewGroup.Checked &&
                         !cbPLViewUser.Checked)
                        cbPLViewUser.Checked = true;
                }
                else
                {
                    // With Group and All both clear, playlist Publish is set to None.
                    if (!cbPLPublishGroup.Checked &&
                         !cbPLPublishAll.Checked)
                        cbPLPublishNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Turns playlist Publish to None; View is not changed.
        /// </summary>
        private void cbPLPublishNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbPLPublishNone.Checked)
                {
                    cbPLPublishGroup.Checked = false;
                    cbPLPublishUser.Checked = false;
                    cbPLPublishAll.Checked = false;
                }
                else
                {
                    // Keeps None checked when it is clicked off with no other Publish scope
                    // chosen.
                    if (!cbPLPublishAll.Checked &&
                         !cbPLPublishGroup.Checked &&
                         !cbPLPublishUser.Checked)
                        cbPLPublishNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Export is a playlist-only right. Its All scope raises playlist View to All, like the
        /// other playlist actions.
        /// </summary>
        private void cbPLExportAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Example: playlist View User and Export All clicked. View All gets checked and
                // its handler clears View User; Export siblings were already cleared.
                if (cbPLExportAll.Checked)
                {
                    cbPLExportGroup.Checked = false;
                    cbPLExportUser.Checked = false;
                    cbPLExportNone.Checked = false;

                    // The Export right implies the View right. Must check the smallest view right possible.
                    if (!cbPLViewAll.Checked)
                        cbPLViewAll.Checked = true;
                }
                else
                {
                    // Clicking the checked Export All box with no other scope set moves Export to
                    // None.
                    if (!cbPLExportGroup.Checked &&
                         !cbPLExportUser.Checked)
                        cbPLExportNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Selects Group scope for Export; View is raised to Group only from User or None.
        /// </summary>
        private void cbPLExportGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbPLExportGroup.Checked)
                {
                    cbPLExportAll.Checked = false;
                    cbPLExportUser.Checked = false;
                    cbPLExportNone.Checked = false;

                    // The Export right implies the View right. Must check the smallest view right possible.
                    if (!cbPLViewAll.Checked && !cbPLViewGroup.Checked)
                        cbPLViewGroup.Checked = true;
                }
                else
                {
                    // Export falls back to None only if neither All nor User replaced Group.
                    if (!cbPLExportAll.Checked &&
                         !cbPLExportUser.Checked)
                        cbPLExportNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Selects User scope for Export; View is raised only from None, to User.
        /// </summary>
        private void cbPLExportUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbPLExportUser.Checked)
                {
                    cbPLExportGroup.Checked = false;
                    cbPLExportAll.Checked = false;
                    cbPLExportNone.Checked = false;

                    // The Export right implies the View right. Must check the smallest view right possible.
                    if (!cbPLViewAll.Checked &&
                         !cbPLViewGroup.Checked &&
                         !cbPLViewUser.Checked)
                        cbPLViewUser.Checked = true;
                }
                else
                {
                    // With Group and All both clear, Export is set to None.
                    if (!cbPLExportGroup.Checked &&
                         !cbPLExportAll.Checked)
                        cbPLExportNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Turns Export to None without changing playlist View.
        /// </summary>
        private void cbPLExportNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbPLExportNone.Checked)
                {
                    cbPLExportGroup.Checked = false;
                    cbPLExportUser.Checked = false;
                    cbPLExportAll.Checked = false;
                }
                else
                {
                    // Re-checks None when it is clicked off with no other Export scope set.
                    if (!cbPLExportAll.Checked &&
                         !cbPLExportGroup.Checked &&
                         !cbPLExportUser.Checked)
                        cbPLExportNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Playlist View All clears the other playlist View boxes and leaves the playlist action
        /// rights as they are, because every scope fits inside All.
        /// </summary>
        private void cbPLViewAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbPLViewAll.Checked)
                {
                    cbPLViewGroup.Checked = false;
                    cbPLViewUser.Checked = false;
                    cbPLViewNone.Checked = false;
                }
                else
                {
                    // Clearing View All with no other View left checks playlist View None, which
                    // sets all five playlist action rights to None.
                    if (!cbPLViewGroup.Checked &&
                         !cbPLViewUser.Checked)
                        cbPLViewNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Playlist View Group moves any playlist action right at All, Export included, down to
        /// Group; rights at User or None are left alone.
        /// </summary>
        private void cbPLViewGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Example: Export All and Modify User with View All; clicking playlist View Group
                // moves Export to Group and leaves Modify at User. The nested Export Group handler
                // finds View Group checked and does not change View.
                if (cbPLViewGroup.Checked)
                {
                    cbPLViewAll.Checked = false;
                    cbPLViewUser.Checked = false;
                    cbPLViewNone.Checked = false;

                    // The view rights has been changed to something that does not imply the Modify right. Must change the Modify checkbox accordingly.
                    if (cbPLModifyAll.Checked)
                        cbPLModifyGroup.Checked = true;

                    // The view rights has been changed to something that does not imply the Delete right. Must change the Delete checkbox accordingly.
                    if (cbPLDeleteAll.Checked)
                        cbPLDeleteGroup.Checked = true;

                    // The view rights has been changed to something that does not imply the Move right. Must change the Move checkbox accordingly.
                    if (cbPLMoveAll.Checked)
                        cbPLMoveGroup.Checked = true;

                    // The view rights has been changed to something that does not imply the Publish right. Must change the Publish checkbox accordingly.
                    if (cbPLPublishAll.Checked)
                        cbPLPublishGroup.Checked = true;

                    // The view rights has been changed to something that does not imply the Export right. Must change the Export checkbox accordingly.
                    if (cbPLExportAll.Checked)
                        cbPLExportGroup.Checked = true;
                }
                else
                {
                    // Clicking playlist View Group off with no other View left checks View None
                    // and clears every playlist action right.
                    if (!cbPLViewAll.Checked &&
                         !cbPLViewUser.Checked)
                        cbPLViewNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Playlist View User moves every playlist action right at All or Group, Export included,
        /// down to User.
        /// </summary>
        private void cbPLViewUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Example: Delete Group and Export All with View All; clicking playlist View User
                // sets both to User. Each nested User handler finds View User already checked and
                // leaves View alone.
                if (cbPLViewUser.Checked)
                {
                    cbPLViewGroup.Checked = false;
                    cbPLViewAll.Checked = false;
                    cbPLViewNone.Checked = false;

                    // Logic to determine if we toggle the user Modify checkbox depending on previously selected Modify mode.
                    if (cbPLModifyAll.Checked || cbPLModifyGroup.Checked)
                        cbPLModifyUser.Checked = true;

                    // Logic to determine if we toggle the user Delete checkbox depending on previously selected Delete mode.
                    if (cbPLDeleteAll.Checked || cbPLDeleteGroup.Checked)
                        cbPLDeleteUser.Checked = true;

                    // Logic to determine if we toggle the user Move checkbox depending on previously selected Move mode.
                    if (cbPLMoveAll.Checked || cbPLMoveGroup.Checked)
                        cbPLMoveUser.Checked = true;

                    // Logic to determine if we toggle the user Publish checkbox depending on previously selected Publish mode.
                    if (cbPLPublishAll.Checked || cbPLPublishGroup.Checked)
                        cbPLPublishUser.Checked = true;

                    // Logic to determine if we toggle the user Export checkbox depending on previously selected Export mode.
                    if (cbPLExportAll.Checked || cbPLExportGroup.Checked)
                        cbPLExportUser.Checked = true;
                }
                else
                {
                    // Clicking playlist View User off with no other View left checks View None,
                    // which moves every playlist action right to None.
                    if (!cbPLViewGroup.Checked &&
                         !cbPLViewAll.Checked)
                        cbPLViewNone.Checked = true;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }
    }
}
