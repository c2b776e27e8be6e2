/*
 * Keeps the rights checkboxes of this user control consistent for the KG, Dico, Target, Restore
 * and Layouts sections. In each right's row, the All, Group, User and None boxes act as a
 * one-of-a-kind choice; Restore has only All, Group and None. Checking a box clears its siblings,
 * and clearing the last checked box re-checks None, so a row ends with a single box checked.
 * Action rows (Modify, Delete, Export, Publish) pull their View row up to at least their own
 * scope, and narrowing View pushes each action row down to match. Setting Checked from code raises
 * CheckedChanged on that box, so one click runs a chain of these handlers, and each handler logs
 * its own exceptions.
 */
using System;
using System.Windows.Forms;
using IpdDataObject;


namespace IP_Director_User_Manager
{
    public partial class ucUserInfo : UserControl
    {

          /// <summary>
          /// Handles the KG Export "Group" box, both when the user clicks it and when another
          /// handler sets it from code.
          /// </summary>
          private void cbKGExportGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                // Checked is already updated when CheckedChanged fires, so this branch sees the
                // new state of the box.
                if (cbKGExportGroup.Checked)
                {
                    // Clearing a sibling runs that sibling's handler. Its else-branch then finds
                    // this Group box checked, so it does not re-check None.
                    cbKGExportAll.Checked = false; cbKGExportUser.Checked = false; cbKGExportNone.Checked = false;
                    // Export at group scope needs the user to at least view the group. If View is
                    // already All or Group, nothing changes. If View is User or None, it is raised
                    // to Group. Example: with View on User, this sets ViewGroup, and that handler
                    // then clears ViewUser.
                    if (!cbKGViewAll.Checked && !cbKGViewGroup.Checked)
                    {

                        // Setting ViewGroup runs its handler, which clears the other View boxes
                        // and moves every KG action that is on All down to Group.
                        cbKGViewGroup.Checked = true;
                    }

                }
                else
                {

                    // This box was cleared and no other scope is left, so None is checked to keep
                    // one box set in the row.
                    if (!cbKGExportAll.Checked && !cbKGExportUser.Checked) { cbKGExportNone.Checked = true; }
                }

            }
            catch (Exception exc)
            {

                // Exceptions are logged and swallowed, so a failure part-way through leaves the
                // row in whatever state it had reached.
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

          /// <summary>
          /// Handles the KG Export "User" box: it picks user scope for Export and makes sure the
          /// user can at least see their own items.
          /// </summary>
          private void cbKGExportUser_CheckedChanged(object sender, EventArgs e)
          {
              try
              {
                  if (cbKGExportUser.Checked)
                  {
                      // These siblings are cleared while this box is already checked, so their
                      // else-branches do not force None back on.
                      cbKGExportGroup.Checked = false; cbKGExportAll.Checked = false; cbKGExportNone.Checked = false;
                      // Any View scope (All, Group or User) covers the user's own items. View is
                      // changed only when it is None. Example: with View on None, this sets
                      // ViewUser, and that handler then clears ViewNone.
                      if (!cbKGViewAll.Checked && !cbKGViewGroup.Checked && !cbKGViewUser.Checked)
                      {

                          cbKGViewUser.Checked = true;
                      }

                  }
                  else
                  {

                      // If neither wider Export scope is still checked, the row falls back to
                      // None.
                      if (!cbKGExportGroup.Checked && !cbKGExportAll.Checked) { cbKGExportNone.Checked = true; }
                  }

              }
              catch (Exception exc)
              {

                  Log.CLog.Log.AddException(m_LogType, exc);
              }
          }

        /// <summary>
        /// Handles KG Export "None". Together with the other three Export handlers, it keeps
        /// exactly one Export box checked.
        /// </summary>
        private void cbKGExportNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                // Choosing None clears every Export scope. Clearing those boxes runs their
                // handlers, and their else-branches see None checked and change nothing.
                if (cbKGExportNone.Checked)
                {
                    // Export None gives no right, so it makes no demand on View and View is left
                    // alone.
                    cbKGExportGroup.Checked = false; cbKGExportUser.Checked = false; cbKGExportAll.Checked = false;
                }
                else
                {

                    // If the user unchecks None while no other scope is set, None is checked again
                    // at once. The user cannot clear None directly; another scope has to be
                    // picked. Setting it here runs this handler again through the if-branch.
                    if (!cbKGExportAll.Checked && !cbKGExportGroup.Checked && !cbKGExportUser.Checked) { cbKGExportNone.Checked = true; }
                }

            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles KG View "All". It only updates the View row and does not touch any action row,
        /// because widening View limits no action.
        /// </summary>
        private void cbKGViewAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                // Clearing ViewNone here runs its handler. Its else-branch finds ViewAll checked,
                // so it does not re-check None or push any action down.
                if (cbKGViewAll.Checked)
                {

                    cbKGViewGroup.Checked = false; cbKGViewUser.Checked = false; cbKGViewNone.Checked = false;
                }
                else
                {

                    // Unchecking All without a narrower View left selected drops View to None. The
                    // ViewNone handler then moves every KG action row to None.
                    if (!cbKGViewGroup.Checked && !cbKGViewUser.Checked) { cbKGViewNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles KG View "Group". Besides the View row, it narrows every KG action that is on
        /// All, because an action can't cover more than View does.
        /// </summary>
        private void cbKGViewGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbKGViewGroup.Checked)
                {

                    // The View siblings are cleared before the actions are pushed down. When an
                    // action's Group handler then checks View, it already finds ViewGroup checked
                    // and ViewAll cleared, and makes no change.
                    cbKGViewAll.Checked = false; cbKGViewUser.Checked = false; cbKGViewNone.Checked = false;

                    // Each action row is checked separately. Only rows on All are moved. Rows on
                    // Group, User or None already fit inside group view.
                    if (cbKGModifyAll.Checked)
                    {
                        // Setting the Group box runs that row's handler, which clears the All box
                        // of that row.
                        cbKGModifyGroup.Checked = true;
                    }
                    if (cbKGDeleteAll.Checked)
                    {
                        cbKGDeleteGroup.Checked = true;
                    }
                    if (cbKGExportAll.Checked)
                    {
                        cbKGExportGroup.Checked = true;
                    }
                    if (cbKGPublishAll.Checked)
                    {
                        cbKGPublishGroup.Checked = true;
                    }
                }
                else
                {

                    // Leaving Group with no other View scope set drops View to None, which also
                    // sets the actions to None.
                    if (!cbKGViewAll.Checked && !cbKGViewUser.Checked) { cbKGViewNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles KG View "User". This is the narrowest View scope short of None, so actions on
        /// All or Group are brought down to User.
        /// </summary>
        private void cbKGViewUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbKGViewUser.Checked)
                {
                    // Clearing ViewNone runs its handler. ViewUser is already checked at that
                    // point, so its else-branch leaves None cleared.
                    cbKGViewGroup.Checked = false; cbKGViewAll.Checked = false; cbKGViewNone.Checked = false;

                    // Example: with Modify on Group, this sets ModifyUser, and that row's handler
                    // then clears ModifyGroup. A row already on User or None is left as is.
                    if (cbKGModifyAll.Checked || cbKGModifyGroup.Checked)
                    {
                        cbKGModifyUser.Checked = true;
                    }
                    if (cbKGDeleteAll.Checked || cbKGDeleteGroup.Checked)
                    {
                        cbKGDeleteUser.Checked = true;
                    }
                    if (cbKGExportAll.Checked || cbKGExportGroup.Checked)
                    {
                        cbKGExportUser.Checked = true;
                    }
                    if (cbKGPublishAll.Checked || cbKGPublishGroup.Checked)
                    {
                        cbKGPublishUser.Checked = true;
                    }
                }
                else
                {

                    // This box was cleared and neither Group nor All is checked, so View falls to
                    // None.
                    if (!cbKGViewGroup.Checked && !cbKGViewAll.Checked) { cbKGViewNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles KG View "None". Without view rights no action can stand, so every KG action row
        /// with any scope is moved to None.
        /// </summary>
        private void cbKGViewNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbKGViewNone.Checked)
                {

                    // The View siblings are cleared first. When each action's None handler runs,
                    // it does not touch View.
                    cbKGViewGroup.Checked = false; cbKGViewUser.Checked = false; cbKGViewAll.Checked = false;

                    // A row already on None is skipped, which avoids firing its handler again for
                    // nothing.
                    if (cbKGModifyAll.Checked || cbKGModifyGroup.Checked || cbKGModifyUser.Checked)
                    {
                        cbKGModifyNone.Checked = true;
                    }
                    if (cbKGDeleteAll.Checked || cbKGDeleteGroup.Checked || cbKGDeleteUser.Checked)
                    {
                        cbKGDeleteNone.Checked = true;
                    }
                    if (cbKGExportAll.Checked || cbKGExportGroup.Checked || cbKGExportUser.Checked)
                    {
                        // Setting ExportNone runs its handler, which clears All, Group and User.
                        // Each of those handlers then finds None checked and does nothing more.
                        cbKGExportNone.Checked = true;
                    }
                    if (cbKGPublishAll.Checked || cbKGPublishGroup.Checked || cbKGPublishUser.Checked)
                    {
                        cbKGPublishNone.Checked = true;
                    }
                }
                else
                {

                    // This stops the user from simply clearing None: if no View scope remains,
                    // None is set again and this handler runs once more through its if-branch.
                    if (!cbKGViewAll.Checked && !cbKGViewGroup.Checked && !cbKGViewUser.Checked) { cbKGViewNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles KG Publish "All". Publishing everything needs the widest View scope, so View is
        /// raised to All when it is below that.
        /// </summary>
        private void cbKGPublishAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbKGPublishAll.Checked)
                {
                    cbKGPublishGroup.Checked = false; cbKGPublishUser.Checked = false; cbKGPublishNone.Checked = false;
                    // Setting ViewAll runs its handler, which clears the other View boxes. None of
                    // the View handlers moves an action up, so Publish stays on All.
                    if (!cbKGViewAll.Checked)
                    {
                        cbKGViewAll.Checked = true;
                    }
                }
                else
                {

                    if (!cbKGPublishGroup.Checked && !cbKGPublishUser.Checked) { cbKGPublishNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles KG Publish "Group", with the same sibling and View rules as the other
        /// Group-scope action handlers.
        /// </summary>
        private void cbKGPublishGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbKGPublishGroup.Checked)
                {
                    cbKGPublishAll.Checked = false; cbKGPublishUser.Checked = false; cbKGPublishNone.Checked = false;
                    // Any View on All or Group is kept. A View on User or None is raised to Group.
                    if (!cbKGViewAll.Checked && !cbKGViewGroup.Checked)
                    {

                        cbKGViewGroup.Checked = true;
                    }
                }
                else
                {

                    if (!cbKGPublishAll.Checked && !cbKGPublishUser.Checked) { cbKGPublishNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles KG Publish "User". It makes sure the user can at least view their own items.
        /// </summary>
        private void cbKGPublishUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbKGPublishUser.Checked)
                {
                    cbKGPublishGroup.Checked = false; cbKGPublishAll.Checked = false; cbKGPublishNone.Checked = false;
                    // View is raised to User only when all three View scopes are cleared, that is,
                    // when View is on None.
                    if (!cbKGViewAll.Checked && !cbKGViewGroup.Checked && !cbKGViewUser.Checked)
                    {
                        cbKGViewUser.Checked = true;
                    }
                }
                else
                {

                    if (!cbKGPublishGroup.Checked && !cbKGPublishAll.Checked) { cbKGPublishNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles KG Publish "None": choosing it clears the other three scopes, and it is
        /// re-checked whenever it is left alone unchecked.
        /// </summary>
        private void cbKGPublishNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbKGPublishNone.Checked)
                {
                    cbKGPublishGroup.Checked = false; cbKGPublishUser.Checked = false; cbKGPublishAll.Checked = false;
                }
                else
                {

                    // Uncheck with no other scope set: None is put back, and this handler runs
                    // again through the if-branch.
                    if (!cbKGPublishAll.Checked && !cbKGPublishGroup.Checked && !cbKGPublishUser.Checked) { cbKGPublishNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Dico Modify "All". Like the other All-scope action handlers, it widens Dico View
        /// to All.
        /// </summary>
        private void cbDicoModifyAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbDicoModifyAll.Checked)
                {
                    cbDicoModifyGroup.Checked = false; cbDicoModifyUser.Checked = false; cbDicoModifyNone.Checked = false;
                    // Example: with Dico View on Group, this sets ViewAll, and that handler clears
                    // ViewGroup. Modify then stays on All, because the ViewAll handler does not
                    // narrow actions.
                    if (!cbDicoViewAll.Checked)
                    {
                        cbDicoViewAll.Checked = true;
                    }
                }
                else
                {

                    if (!cbDicoModifyGroup.Checked && !cbDicoModifyUser.Checked) { cbDicoModifyNone.Checked = true; }
                }

            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Dico Modify "Group". It clears the other scopes and, if needed, raises Dico View
        /// to Group.
        /// </summary>
        private void cbDicoModifyGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbDicoModifyGroup.Checked)
                {
                    cbDicoModifyAll.Checked = false; cbDicoModifyUser.Checked = false; cbDicoModifyNone.Checked = false;
                    if (!cbDicoViewAll.Checked && !cbDicoViewGroup.Checked)
                    {

                        cbDicoViewGroup.Checked = true;
                    }

                }
                else
                {

                    if (!cbDicoModifyAll.Checked && !cbDicoModifyUser.Checked) { cbDicoModifyNone.Checked = true; }
                }

            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Dico Modify "User". View is raised to User only when Dico View is on None.
        /// </summary>
        private void cbDicoModifyUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbDicoModifyUser.Checked)
                {
                    cbDicoModifyAll.Checked = false; cbDicoModifyGroup.Checked = false; cbDicoModifyNone.Checked = false;
                    if (!cbDicoViewAll.Checked && !cbDicoViewGroup.Checked && !cbDicoViewUser.Checked)
                    {

                        cbDicoViewUser.Checked = true;
                    }
                }
                else
                {

                    if (!cbDicoModifyGroup.Checked && !cbDicoModifyAll.Checked) { cbDicoModifyNone.Checked = true; }
                }

            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Dico Modify "None". It does not raise View, and it puts itself back if the user
        /// leaves the row empty.
        /// </summary>
        private void cbDicoModifyNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbDicoModifyNone.Checked)
                {
                    cbDicoModifyAll.Checked = false; cbDicoModifyGroup.Checked = false; cbDicoModifyUser.Checked = false;
                }
                else
                {

                    // Re-checking from inside its own handler runs this method once more. That
                    // call goes through the if-branch and only clears boxes that are already
                    // cleared.
                    if (!cbDicoModifyAll.Checked && !cbDicoModifyGroup.Checked && !cbDicoModifyUser.Checked) { cbDicoModifyNone.Checked = true; }
                }

            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Dico Delete "All": it makes the choice exclusive in the row and widens Dico View
        /// to All.
        /// </summary>
        private void cbDicoDeleteAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbDicoDeleteAll.Checked)
                {
                    cbDicoDeleteGroup.Checked = false; cbDicoDeleteUser.Checked = false; cbDicoDeleteNone.Checked = false;
                    if (!cbDicoViewAll.Checked)
                    {

                        cbDicoViewAll.Checked = true;
                    }

                }
                else
                {

                    if (!cbDicoDeleteGroup.Checked && !cbDicoDeleteUser.Checked) { cbDicoDeleteNone.Checked = true; }
                }

            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Dico Delete "Group". A Dico View on User or None is raised to Group; a View on
        /// All or Group is kept.
        /// </summary>
        private void cbDicoDeleteGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbDicoDeleteGroup.Checked)
                {
                    cbDicoDeleteAll.Checked = false; cbDicoDeleteUser.Checked = false; cbDicoDeleteNone.Checked = false;
                    if (!cbDicoViewAll.Checked && !cbDicoViewGroup.Checked)
                    {

                        cbDicoViewGroup.Checked = true;
                    }

                }
                else
                {

                    if (!cbDicoDeleteAll.Checked && !cbDicoDeleteUser.Checked) { cbDicoDeleteNone.Checked = true; }
                }

            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Dico Delete "User". It only touches View when no Dico View scope is checked.
        /// </summary>
        private void cbDicoDeleteUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbDicoDeleteUser.Checked)
                {
                    cbDicoDeleteGroup.Checked = false; cbDicoDeleteAll.Checked = false; cbDicoDeleteNone.Checked = false;
                    if (!cbDicoViewAll.Checked && !cbDicoViewGroup.Checked && !cbDicoViewUser.Checked)
                    {

                        cbDicoViewUser.Checked = true;
                    }

                }
                else
                {

                    if (!cbDicoDeleteGroup.Checked && !cbDicoDeleteAll.Checked) { cbDicoDeleteNone.Checked = true; }
                }

            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Dico Delete "None". The Dico View None handler also sets this box when view
        /// rights are removed.
        /// </summary>
        private void cbDicoDeleteNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbDicoDeleteNone.Checked)
                {
                    cbDicoDeleteGroup.Checked = false; cbDicoDeleteUser.Checked = false; cbDicoDeleteAll.Checked = false;
                }
                else
                {

                    if (!cbDicoDeleteAll.Checked && !cbDicoDeleteGroup.Checked && !cbDicoDeleteUser.Checked) { cbDicoDeleteNone.Checked = true; }
                }

            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Dico Export "All". It clears the other Export scopes and makes sure Dico View is
        /// All.
        /// </summary>
        private void cbDicoExportAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbDicoExportAll.Checked)
                {
                    cbDicoExportGroup.Checked = false; cbDicoExportUser.Checked = false; cbDicoExportNone.Checked = false;
                    if (!cbDicoViewAll.Checked)
                    {

                        cbDicoViewAll.Checked = true;
                    }

                }
                else
                {

                    if (!cbDicoExportGroup.Checked && !cbDicoExportUser.Checked) { cbDicoExportNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Dico Export "Group". It uses the same View-raising rule as Modify and Delete
        /// Group.
        /// </summary>
        private void cbDicoExportGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbDicoExportGroup.Checked)
                {
                    cbDicoExportAll.Checked = false; cbDicoExportUser.Checked = false; cbDicoExportNone.Checked = false;
                    if (!cbDicoViewAll.Checked && !cbDicoViewGroup.Checked)
                    {

                        cbDicoViewGroup.Checked = true;
                    }

                }
                else
                {

                    if (!cbDicoExportAll.Checked && !cbDicoExportUser.Checked) { cbDicoExportNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Dico Export "User". This box is also set from code by the Dico View User handler
        /// when Export was on All or Group.
        /// </summary>
        private void cbDicoExportUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbDicoExportUser.Checked)
                {
                    cbDicoExportGroup.Checked = false; cbDicoExportAll.Checked = false; cbDicoExportNone.Checked = false;
                    if (!cbDicoViewAll.Checked && !cbDicoViewGroup.Checked && !cbDicoViewUser.Checked)
                    {

                        cbDicoViewUser.Checked = true;
                    }

                }
                else
                {

                    if (!cbDicoExportGroup.Checked && !cbDicoExportAll.Checked) { cbDicoExportNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Dico Export "None". It keeps the Export row from being left without a checked
        /// box.
        /// </summary>
        private void cbDicoExportNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbDicoExportNone.Checked)
                {
                    cbDicoExportGroup.Checked = false; cbDicoExportUser.Checked = false; cbDicoExportAll.Checked = false;
                }
                else
                {

                    if (!cbDicoExportAll.Checked && !cbDicoExportGroup.Checked && !cbDicoExportUser.Checked) { cbDicoExportNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Dico View "All". Widening View does not move any Dico action up; each action
        /// keeps its scope.
        /// </summary>
        private void cbDicoViewAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbDicoViewAll.Checked)
                {
                    cbDicoViewGroup.Checked = false; cbDicoViewUser.Checked = false; cbDicoViewNone.Checked = false;
                }
                else
                {

                    if (!cbDicoViewGroup.Checked && !cbDicoViewUser.Checked) { cbDicoViewNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Dico View "Group". Dico actions on All are narrowed to Group so they stay within
        /// what the user can view.
        /// </summary>
        private void cbDicoViewGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbDicoViewGroup.Checked)
                {

                    cbDicoViewAll.Checked = false; cbDicoViewUser.Checked = false; cbDicoViewNone.Checked = false;

                    // Setting ModifyGroup runs its handler. That handler clears ModifyAll and
                    // finds ViewGroup already checked, so View is not changed again.
                    if (cbDicoModifyAll.Checked)
                    {
                        cbDicoModifyGroup.Checked = true;
                    }
                    if (cbDicoDeleteAll.Checked)
                    {
                        cbDicoDeleteGroup.Checked = true;
                    }
                    if (cbDicoExportAll.Checked)
                    {
                        cbDicoExportGroup.Checked = true;
                    }
                    if (cbDicoPublishAll.Checked)
                    {
                        cbDicoPublishGroup.Checked = true;
                    }
                }
                else
                {

                    if (!cbDicoViewAll.Checked && !cbDicoViewUser.Checked) { cbDicoViewNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Dico View "User". Dico actions on All or Group are brought down to User.
        /// </summary>
        private void cbDicoViewUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbDicoViewUser.Checked)
                {

                    cbDicoViewGroup.Checked = false; cbDicoViewAll.Checked = false; cbDicoViewNone.Checked = false;

                    // Example: with Delete on All and Export on None, only DeleteUser is set here.
                    // Export stays None, because rows on None or User already fit.
                    if (cbDicoModifyAll.Checked || cbDicoModifyGroup.Checked)
                    {
                        cbDicoModifyUser.Checked = true;
                    }
                    if (cbDicoDeleteAll.Checked || cbDicoDeleteGroup.Checked)
                    {
                        cbDicoDeleteUser.Checked = true;
                    }
                    if (cbDicoExportAll.Checked || cbDicoExportGroup.Checked)
                    {
                        cbDicoExportUser.Checked = true;
                    }
                    if (cbDicoPublishAll.Checked || cbDicoPublishGroup.Checked)
                    {
                        cbDicoPublishUser.Checked = true;
                    }
                }
                else
                {

                    if (!cbDicoViewGroup.Checked && !cbDicoViewAll.Checked) { cbDicoViewNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Dico View "None". Any Dico action with a scope is reset to None.
        /// </summary>
        private void cbDicoViewNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbDicoViewNone.Checked)
                {
                    cbDicoViewGroup.Checked = false; cbDicoViewUser.Checked = false; cbDicoViewAll.Checked = false;

                    // Each row is tested on its three scope boxes, so a row already on None does
                    // not run its handler again.
                    if (cbDicoModifyAll.Checked || cbDicoModifyGroup.Checked || cbDicoModifyUser.Checked)
                    {
                        cbDicoModifyNone.Checked = true;
                    }
                    if (cbDicoDeleteAll.Checked || cbDicoDeleteGroup.Checked || cbDicoDeleteUser.Checked)
                    {
                        cbDicoDeleteNone.Checked = true;
                    }
                    if (cbDicoExportAll.Checked || cbDicoExportGroup.Checked || cbDicoExportUser.Checked)
                    {
                        cbDicoExportNone.Checked = true;
                    }
                    if (cbDicoPublishAll.Checked || cbDicoPublishGroup.Checked || cbDicoPublishUser.Checked)
                    {
                        cbDicoPublishNone.Checked = true;
                    }
                }
                else
                {

                    if (!cbDicoViewAll.Checked && !cbDicoViewGroup.Checked && !cbDicoViewUser.Checked) { cbDicoViewNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Dico Publish "All". As with the other All-scope actions, it raises Dico View to
        /// All.
        /// </summary>
        private void cbDicoPublishAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbDicoPublishAll.Checked)
                {
                    cbDicoPublishGroup.Checked = false; cbDicoPublishUser.Checked = false; cbDicoPublishNone.Checked = false;
                    if (!cbDicoViewAll.Checked)
                    {
                        cbDicoViewAll.Checked = true;
                    }
                }
                else
                {

                    if (!cbDicoPublishGroup.Checked && !cbDicoPublishUser.Checked) { cbDicoPublishNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Dico Publish "Group". It raises Dico View to Group only when View is on User or
        /// None.
        /// </summary>
        private void cbDicoPublishGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbDicoPublishGroup.Checked)
                {
                    cbDicoPublishAll.Checked = false; cbDicoPublishUser.Checked = false; cbDicoPublishNone.Checked = false;
                    if (!cbDicoViewAll.Checked && !cbDicoViewGroup.Checked)
                    {

                        cbDicoViewGroup.Checked = true;
                    }
                }
                else
                {

                    if (!cbDicoPublishAll.Checked && !cbDicoPublishUser.Checked) { cbDicoPublishNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Dico Publish "User". It sets Dico View to User only when View is on None.
        /// </summary>
        private void cbDicoPublishUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbDicoPublishUser.Checked)
                {
                    cbDicoPublishGroup.Checked = false; cbDicoPublishAll.Checked = false; cbDicoPublishNone.Checked = false;
                    if (!cbDicoViewAll.Checked && !cbDicoViewGroup.Checked && !cbDicoViewUser.Checked)
                    {
                        cbDicoViewUser.Checked = true;
                    }
                }
                else
                {

                    if (!cbDicoPublishGroup.Checked && !cbDicoPublishAll.Checked) { cbDicoPublishNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Dico Publish "None". It clears the other Publish scopes and refuses to be left
        /// unchecked alone.
        /// </summary>
        private void cbDicoPublishNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbDicoPublishNone.Checked)
                {
                    cbDicoPublishGroup.Checked = false; cbDicoPublishUser.Checked = false; cbDicoPublishAll.Checked = false;
                }
                else
                {

                    if (!cbDicoPublishAll.Checked && !cbDicoPublishGroup.Checked && !cbDicoPublishUser.Checked) { cbDicoPublishNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Target Delete "All". The Target section is handled here only through its View
        /// and Delete rows.
        /// </summary>
        private void cbTargetDeleteAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbTargetDeleteAll.Checked)
                {
                    cbTargetDeleteGroup.Checked = false; cbTargetDeleteUser.Checked = false; cbTargetDeleteNone.Checked = false;
                    // Delete over everything requires View over everything. Setting ViewAll clears
                    // the narrower View boxes through its handler.
                    if (!cbTargetViewAll.Checked)
                    {

                        cbTargetViewAll.Checked = true;
                    }

                }
                else
                {

                    if (!cbTargetDeleteGroup.Checked && !cbTargetDeleteUser.Checked) { cbTargetDeleteNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Target Delete "Group". It raises Target View to Group when View is on User or
        /// None.
        /// </summary>
        private void cbTargetDeleteGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbTargetDeleteGroup.Checked)
                {
                    cbTargetDeleteAll.Checked = false; cbTargetDeleteUser.Checked = false; cbTargetDeleteNone.Checked = false;
                    // If View is already All, it is kept; a wider View than the action is allowed.
                    if (!cbTargetViewAll.Checked && !cbTargetViewGroup.Checked)
                    {

                        cbTargetViewGroup.Checked = true;
                    }

                }
                else
                {

                    if (!cbTargetDeleteAll.Checked && !cbTargetDeleteUser.Checked) { cbTargetDeleteNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Target Delete "User". Target View is raised to User only when no Target View
        /// scope is checked.
        /// </summary>
        private void cbTargetDeleteUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbTargetDeleteUser.Checked)
                {
                    cbTargetDeleteGroup.Checked = false; cbTargetDeleteAll.Checked = false; cbTargetDeleteNone.Checked = false;
                    // Example: with Target View on None, this sets ViewUser. The ViewUser handler
                    // clears ViewNone and sees that Delete is not on All or Group, so Delete stays
                    // on User.
                    if (!cbTargetViewAll.Checked && !cbTargetViewGroup.Checked && !cbTargetViewUser.Checked)
                    {

                        cbTargetViewUser.Checked = true;
                    }

                }
                else
                {

                    if (!cbTargetDeleteGroup.Checked && !cbTargetDeleteAll.Checked) { cbTargetDeleteNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Target Delete "None". It also receives changes from the Target View None
        /// handler, which sets it when View is removed.
        /// </summary>
        private void cbTargetDeleteNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbTargetDeleteNone.Checked)
                {
                    cbTargetDeleteGroup.Checked = false; cbTargetDeleteUser.Checked = false; cbTargetDeleteAll.Checked = false;
                }
                else
                {

                    if (!cbTargetDeleteAll.Checked && !cbTargetDeleteGroup.Checked && !cbTargetDeleteUser.Checked) { cbTargetDeleteNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Target View "All". It only updates the View row and leaves Target Delete as it
        /// is.
        /// </summary>
        private void cbTargetViewAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbTargetViewAll.Checked)
                {
                    cbTargetViewGroup.Checked = false; cbTargetViewUser.Checked = false; cbTargetViewNone.Checked = false;
                }
                else
                {

                    if (!cbTargetViewGroup.Checked && !cbTargetViewUser.Checked) { cbTargetViewNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Target View "Group". Delete is the only Target action it adjusts.
        /// </summary>
        private void cbTargetViewGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbTargetViewGroup.Checked)
                {

                    cbTargetViewAll.Checked = false; cbTargetViewUser.Checked = false; cbTargetViewNone.Checked = false;

                    // Only a Delete on All is narrowed. Setting DeleteGroup runs its handler,
                    // which clears DeleteAll and leaves View on Group.
                    if (cbTargetDeleteAll.Checked)
                    {
                        cbTargetDeleteGroup.Checked = true;
                    }

                }
                else
                {

                    if (!cbTargetViewAll.Checked && !cbTargetViewUser.Checked) { cbTargetViewNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Target View "User". A Target Delete on All or Group is brought down to User.
        /// </summary>
        private void cbTargetViewUser_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbTargetViewUser.Checked)
                {

                    cbTargetViewGroup.Checked = false; cbTargetViewAll.Checked = false; cbTargetViewNone.Checked = false;

                    // Setting DeleteUser runs its handler. That handler clears the wider Delete
                    // boxes and finds ViewUser checked, so View does not move.
                    if (cbTargetDeleteAll.Checked || cbTargetDeleteGroup.Checked)
                    {
                        cbTargetDeleteUser.Checked = true;
                    }

                }
                else
                {

                    if (!cbTargetViewGroup.Checked && !cbTargetViewAll.Checked) { cbTargetViewNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Target View "None". Any Target Delete scope is reset to None, because delete
        /// without view is not kept.
        /// </summary>
        private void cbTargetViewNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbTargetViewNone.Checked)
                {
                    cbTargetViewGroup.Checked = false; cbTargetViewUser.Checked = false; cbTargetViewAll.Checked = false;

                    // A Delete already on None is skipped so that its handler does not run again.
                    if (cbTargetDeleteAll.Checked || cbTargetDeleteGroup.Checked || cbTargetDeleteUser.Checked)
                    {
                        cbTargetDeleteNone.Checked = true;
                    }
                }
                else
                {

                    if (!cbTargetViewAll.Checked && !cbTargetViewGroup.Checked && !cbTargetViewUser.Checked) { cbTargetViewNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Restore View "All". The Restore row has only All, Group and None, so each
        /// handler deals with two siblings instead of three.
        /// </summary>
        private void cbRestoreViewAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbRestoreViewAll.Checked)
                {
                    // No Restore action row is handled here, so this handler changes nothing
                    // outside the View row.
                    cbRestoreViewGroup.Checked = false; cbRestoreViewNone.Checked = false;
                }
                else
                {

                    // With Group not checked, unchecking All leaves Restore View on None.
                    if (!cbRestoreViewGroup.Checked) { cbRestoreViewNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Restore View "Group". It keeps Group, All and None exclusive in the same way as
        /// the All box.
        /// </summary>
        private void cbRestoreViewGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbRestoreViewGroup.Checked)
                {

                    cbRestoreViewAll.Checked = false; cbRestoreViewNone.Checked = false;
                }
                else
                {

                    if (!cbRestoreViewAll.Checked) { cbRestoreViewNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Restore View "None". It clears All and Group, and it re-checks itself when the
        /// user leaves the row empty.
        /// </summary>
        private void cbRestoreViewNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbRestoreViewNone.Checked)
                {
                    cbRestoreViewGroup.Checked = false; cbRestoreViewAll.Checked = false;
                }
                else
                {

                    // Only All and Group are tested here, because the Restore row has no User box.
                    if (!cbRestoreViewAll.Checked && !cbRestoreViewGroup.Checked) { cbRestoreViewNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Handles Layouts Modify "All". It clears the other Modify scopes and raises Layouts View
        /// to All when View is below that.
        /// </summary>
        private void cbLayoutsModifyAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbLayoutsModifyAll.Checked)
                {
                    cbLayoutsModifyGroup.Checked = false; cbLayoutsModifyUser.Checked = false; cbLayoutsModifyNone.Checked = false;
                    // Setting ViewAll runs the Layouts View handler, which is expected to clear
                    // the narrower View boxes in the same way as the other sections.
                    if (!cbLayoutsViewAll.Checked)
                    {
                        cbLayoutsViewAll.Checked = true;
                    }
                }
                else
                {

                    if (!cbLayoutsModifyGroup.Checked && !cbLayoutsModifyUser.Checked) { cbLayoutsModifyNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }

        }

        /// <summary>
        /// Handles Layouts Modify "Group". It clears the other Modify scopes and makes sure Layouts
        /// View covers at least the group.
        /// </summary>
        private void cbLayoutsModifyGroup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                if (cbLayoutsModifyGroup.Checked)
                {
                    cbLayoutsModifyAll.Checked = false; cbLayoutsModifyUser.Checked = false; cbLayoutsModifyNone.Checked = false;
                    // Example: with Layouts View on User, this sets ViewGroup. A View already on
                    // All is kept, because it is wider than the group.
                    if (!cbLayoutsViewAll.Checked && !cbLayoutsViewGroup.Checked)
                    {
                        cbLayoutsViewGroup.Checked = true;
                    }
                }
                else
                {

                    if (!cbLayoutsModifyAll.Checked && !cbLayoutsModifyUser.Checked) { cbLayoutsModifyNone.Checked = true; }
                }
            }
            catch (Exception exc)
            {

                Log.CLog.Log.AddException(m_LogType, exc);
            }

        }
    }
}
