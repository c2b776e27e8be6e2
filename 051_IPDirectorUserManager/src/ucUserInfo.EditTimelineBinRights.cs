/*
 * Keeps each row of rights check boxes in the PL, Edit, TL and Bin sections as a set of four
 * levels, All, Group, User and None, and makes a row settle with one box checked. When a box is
 * checked, its CheckedChanged handler clears the other three boxes in that row. When the last
 * checked box in a row is cleared, the handler re-checks None. Rights rows other than View are
 * tied to View: checking a right raises View to at least that level, and narrowing View lowers any
 * broader right to match. Setting Checked from code raises CheckedChanged only when the value
 * actually changes, so one click runs a chain of these handlers that stops once every box already
 * holds its target value; double-clicking an Edit column label, unless m_ReadOnly is set, pushes
 * every Edit row to that column's level through the same chain.
 */
using System;
using System.Windows.Forms;
using CIpRemoteDb;
using CIpDbParamManager;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using CLog = Log.CLog;

namespace IP_Director_User_Manager
{
	public partial class ucUserInfo : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Checking PL View None clears the other PL View levels and drops each dependent PL row
        /// (Modify, Delete, Move, Publish, Export) that holds any level above None down to None,
        /// because no right may be wider than View. The else branch re-checks None when it was
        /// cleared and no other View level is set, so the row cannot be left empty.
        /// </summary>
        void cbPLViewNone_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbPLViewNone.Checked)
                {
                    cbPLViewGroup.Checked = false;
                    cbPLViewUser.Checked = false;
                    cbPLViewAll.Checked = false;
                    // Each row is written only when one of its All, Group or User boxes is
                    // checked, so a row that is already at None is left untouched and raises no
                    // further events.
                    if (cbPLModifyAll.Checked || cbPLModifyGroup.Checked || cbPLModifyUser.Checked)
                    {
                        cbPLModifyNone.Checked = true;
                    }
                    if (cbPLDeleteAll.Checked || cbPLDeleteGroup.Checked || cbPLDeleteUser.Checked)
                    {
                        cbPLDeleteNone.Checked = true;
                    }
                    if (cbPLMoveAll.Checked || cbPLMoveGroup.Checked || cbPLMoveUser.Checked)
                    {
                        cbPLMoveNone.Checked = true;
                    }
                    if (cbPLPublishAll.Checked || cbPLPublishGroup.Checked || cbPLPublishUser.Checked)
                    {
                        cbPLPublishNone.Checked = true;
                    }
                    if (cbPLExportAll.Checked || cbPLExportGroup.Checked || cbPLExportUser.Checked)
                    {
                        cbPLExportNone.Checked = true;
                    }
                }
                else
                {
                    // View None is cleared either by the user or by another View handler that has
                    // just checked its own box. In the second case that box is already true, so
                    // None stays cleared; in the first case nothing else is set, so None is
                    // checked again. That write re-enters this handler through the checked branch.
                    if (cbPLViewAll.Checked == false && cbPLViewGroup.Checked == false && cbPLViewUser.Checked == false)
                    {
                        cbPLViewNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged under m_LogType and not rethrown. Each handler in a chain
                // has its own catch, so a failure in a nested handler is logged there and the
                // outer handler still runs its remaining writes.
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking Edit Modify All makes it the only Modify level and raises View to All, since
        /// Modify may not be wider than View. The siblings are cleared before View is touched. When
        /// cbEditModifyNone is cleared, its handler therefore already sees Modify All checked and
        /// does not re-check None.
        /// </summary>
        void cbEditModifyAll_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbEditModifyAll.Checked)
                {
                    cbEditModifyGroup.Checked = false;
                    cbEditModifyUser.Checked = false;
                    cbEditModifyNone.Checked = false;

                    // Only View All covers Modify All, so any narrower View level is replaced.
                    // Setting cbEditViewAll runs its handler, which clears View Group, User and
                    // None.
                    if (cbEditViewAll.Checked == false)
                    {
                        cbEditViewAll.Checked = true;
                    }
                }
                else
                {
                    // Modify All was cleared. If that happened because Group or User was just
                    // checked, that box is already true and nothing changes here. Example: Modify
                    // All is on and the user clicks it off while Group and User are off, so
                    // cbEditModifyNone is checked and the row ends at None.
                    if (cbEditModifyGroup.Checked == false && cbEditModifyUser.Checked == false)
                    {
                        cbEditModifyNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking Modify Group makes it the only Modify level and lifts View to Group unless View
        /// is already All or Group, which both cover group items. A View of All is kept, so View
        /// All with Modify Group is a pair these handlers allow.
        /// </summary>
        void cbEditModifyGroup_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbEditModifyGroup.Checked)
                {
                    cbEditModifyAll.Checked = false;
                    cbEditModifyUser.Checked = false;
                    cbEditModifyNone.Checked = false;

                    if (cbEditViewAll.Checked == false && cbEditViewGroup.Checked == false)
                    {
                        cbEditViewGroup.Checked = true;
                    }

                }
                else
                {
                    // Same rule as in the Modify All handler: None is checked only when neither
                    // All nor User took over the row.
                    if (cbEditModifyAll.Checked == false && cbEditModifyUser.Checked == false)
                    {
                        cbEditModifyNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// User is the narrowest level above None, so View has to change only when it sits at None;
        /// All, Group and User all cover it. Example: View is None and Modify User is checked, so
        /// cbEditViewUser is checked, and its handler clears View None and finds no Modify All or
        /// Group to lower.
        /// </summary>
        void cbEditModifyUser_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbEditModifyUser.Checked)
                {
                    cbEditModifyAll.Checked = false;
                    cbEditModifyGroup.Checked = false;
                    cbEditModifyNone.Checked = false;

                    if (cbEditViewAll.Checked == false && cbEditViewGroup.Checked == false && cbEditViewUser.Checked == false)
                    {
                        cbEditViewUser.Checked = true;
                    }
                }
                else
                {
                    // None is re-checked only when Modify User was cleared and no other Modify
                    // level replaced it.
                    if (cbEditModifyGroup.Checked == false && cbEditModifyAll.Checked == false)
                    {
                        cbEditModifyNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking Modify None clears the other three Modify levels. None puts no demand on View,
        /// so View is left as it is.
        /// </summary>
        void cbEditModifyNone_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbEditModifyNone.Checked)
                {
                    cbEditModifyAll.Checked = false;
                    cbEditModifyGroup.Checked = false;
                    cbEditModifyUser.Checked = false;
                }
                else
                {
                    // None is cleared either by a sibling's handler after that sibling was
                    // checked, or by the user clicking None off. In the second case no level
                    // remains, so None is checked again and the handler re-enters through the
                    // checked branch. Clicking None off therefore has no lasting effect; a row
                    // leaves None only when another level is chosen.
                    if (cbEditModifyAll.Checked == false && cbEditModifyGroup.Checked == false && cbEditModifyUser.Checked == false)
                    {
                        cbEditModifyNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Delete follows the same pattern as Modify. Checking Delete All clears the other Delete
        /// levels, and View is raised to All so that deletion is never granted wider than viewing.
        /// </summary>
        void cbEditDeleteAll_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbEditDeleteAll.Checked)
                {
                    cbEditDeleteGroup.Checked = false;
                    cbEditDeleteUser.Checked = false;
                    cbEditDeleteNone.Checked = false;

                    if (cbEditViewAll.Checked == false)
                    {
                        cbEditViewAll.Checked = true;
                    }
                }
                else
                {
                    // Delete All was cleared. If neither Group nor User took its place, None is
                    // checked so the Delete row keeps a level.
                    if (cbEditDeleteGroup.Checked == false && cbEditDeleteUser.Checked == false)
                    {
                        cbEditDeleteNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking Delete Group makes it the only Delete level. View is set to Group only when it
        /// is neither All nor Group; for example, with View at User it is widened to Group.
        /// </summary>
        void cbEditDeleteGroup_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbEditDeleteGroup.Checked)
                {
                    cbEditDeleteAll.Checked = false;
                    cbEditDeleteUser.Checked = false;
                    cbEditDeleteNone.Checked = false;

                    if (cbEditViewAll.Checked == false && cbEditViewGroup.Checked == false)
                    {
                        cbEditViewGroup.Checked = true;
                    }
                }
                else
                {
                    // None is set when Group was cleared by hand and neither All nor User is
                    // checked.
                    if (cbEditDeleteAll.Checked == false && cbEditDeleteUser.Checked == false)
                    {
                        cbEditDeleteNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking Delete User clears the other Delete levels. View changes only when all three of
        /// View All, Group and User are off, which means View is at None; it then becomes User.
        /// </summary>
        void cbEditDeleteUser_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbEditDeleteUser.Checked)
                {
                    cbEditDeleteGroup.Checked = false;
                    cbEditDeleteAll.Checked = false;
                    cbEditDeleteNone.Checked = false;
                    if (cbEditViewAll.Checked == false && cbEditViewGroup.Checked == false && cbEditViewUser.Checked == false)
                    {
                        cbEditViewUser.Checked = true;
                    }
                }
                else
                {
                    // Delete User was cleared and no other Delete level is checked, so the row
                    // falls back to None.
                    if (cbEditDeleteGroup.Checked == false && cbEditDeleteAll.Checked == false)
                    {
                        cbEditDeleteNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking Delete None clears the other Delete levels and leaves View unchanged, since
        /// None demands nothing of View.
        /// </summary>
        void cbEditDeleteNone_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbEditDeleteNone.Checked)
                {
                    cbEditDeleteGroup.Checked = false;
                    cbEditDeleteUser.Checked = false;
                    cbEditDeleteAll.Checked = false;
                }
                else
                {
                    // Clicking Delete None off with nothing else checked re-checks it, which runs
                    // this handler again with None checked.
                    if (cbEditDeleteAll.Checked == false && cbEditDeleteGroup.Checked == false && cbEditDeleteUser.Checked == false)
                    {
                        cbEditDeleteNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Publish uses the same rules. Checking Publish All makes it the only Publish level and
        /// forces View to All.
        /// </summary>
        void cbEditPublishAll_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbEditPublishAll.Checked)
                {
                    cbEditPublishGroup.Checked = false;
                    cbEditPublishUser.Checked = false;
                    cbEditPublishNone.Checked = false;

                    if (cbEditViewAll.Checked == false)
                    {
                        cbEditViewAll.Checked = true;
                    }
                }
                else
                {
                    // Publish All was cleared. When Group or User is not already set, None takes
                    // over so the row is never empty.
                    if (cbEditPublishGroup.Checked == false && cbEditPublishUser.Checked == false)
                    {
                        cbEditPublishNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking Publish Group clears the other Publish levels and widens View to Group when
        /// View is User or None. View All is left as it is.
        /// </summary>
        void cbEditPublishGroup_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbEditPublishGroup.Checked)
                {
                    cbEditPublishAll.Checked = false;
                    cbEditPublishUser.Checked = false;
                    cbEditPublishNone.Checked = false;

                    if (cbEditViewAll.Checked == false && cbEditViewGroup.Checked == false)
                    {
                        cbEditViewGroup.Checked = true;
                    }
                }
                else
                {
                    // Publish None is checked only when Group was cleared and neither All nor User
                    // replaced it.
                    if (cbEditPublishAll.Checked == false && cbEditPublishUser.Checked == false)
                    {
                        cbEditPublishNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking Publish User clears the other Publish levels. View is only touched when it is
        /// at None, and then it becomes User.
        /// </summary>
        void cbEditPublishUser_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbEditPublishUser.Checked)
                {
                    cbEditPublishGroup.Checked = false;
                    cbEditPublishAll.Checked = false;
                    cbEditPublishNone.Checked = false;

                    if (cbEditViewAll.Checked == false && cbEditViewGroup.Checked == false && cbEditViewUser.Checked == false)
                    {
                        cbEditViewUser.Checked = true;
                    }
                }
                else
                {
                    // Publish User was cleared and no other Publish level is set, so None is
                    // checked.
                    if (cbEditPublishGroup.Checked == false && cbEditPublishAll.Checked == false)
                    {
                        cbEditPublishNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking Publish None clears the other Publish levels and has no effect on View.
        /// </summary>
        void cbEditPublishNone_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbEditPublishNone.Checked)
                {
                    cbEditPublishGroup.Checked = false;
                    cbEditPublishUser.Checked = false;
                    cbEditPublishAll.Checked = false;
                }
                else
                {
                    // Re-checking None when it was cleared with no replacement keeps the Publish
                    // row at one checked box.
                    if (cbEditPublishAll.Checked == false && cbEditPublishGroup.Checked == false && cbEditPublishUser.Checked == false)
                    {
                        cbEditPublishNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Export is the last Edit rights row under the same rules. Checking Export All clears the
        /// other Export levels and raises View to All.
        /// </summary>
        void cbEditExportAll_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbEditExportAll.Checked)
                {
                    cbEditExportGroup.Checked = false;
                    cbEditExportUser.Checked = false;
                    cbEditExportNone.Checked = false;

                    if (cbEditViewAll.Checked == false)
                    {
                        cbEditViewAll.Checked = true;
                    }
                }
                else
                {
                    // Export All was cleared with neither Group nor User checked, so the row drops
                    // to None.
                    if (cbEditExportGroup.Checked == false && cbEditExportUser.Checked == false)
                    {
                        cbEditExportNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking Export Group clears the other Export levels and widens View to Group unless
        /// View already covers group items (All or Group).
        /// </summary>
        void cbEditExportGroup_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbEditExportGroup.Checked)
                {
                    cbEditExportAll.Checked = false;
                    cbEditExportUser.Checked = false;
                    cbEditExportNone.Checked = false;

                    if (cbEditViewAll.Checked == false && cbEditViewGroup.Checked == false)
                    {
                        cbEditViewGroup.Checked = true;
                    }
                }
                else
                {
                    // None is checked only when the Export row would otherwise be left with
                    // nothing checked.
                    if (cbEditExportAll.Checked == false && cbEditExportUser.Checked == false)
                    {
                        cbEditExportNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking Export User clears the other Export levels and lifts View from None to User.
        /// View levels that are already set are left alone.
        /// </summary>
        void cbEditExportUser_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbEditExportUser.Checked)
                {
                    cbEditExportGroup.Checked = false;
                    cbEditExportAll.Checked = false;
                    cbEditExportNone.Checked = false;

                    if (cbEditViewAll.Checked == false && cbEditViewGroup.Checked == false && cbEditViewUser.Checked == false)
                    {
                        cbEditViewUser.Checked = true;
                    }
                }
                else
                {
                    // Export User was cleared with no other Export level checked, so None is set.
                    if (cbEditExportGroup.Checked == false && cbEditExportAll.Checked == false)
                    {
                        cbEditExportNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking Export None clears the other Export levels. View is not changed.
        /// </summary>
        void cbEditExportNone_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbEditExportNone.Checked)
                {
                    cbEditExportGroup.Checked = false;
                    cbEditExportUser.Checked = false;
                    cbEditExportAll.Checked = false;
                }
                else
                {
                    // Clicking Export None off with no other level checked re-checks it at once,
                    // so the row stays at None.
                    if (cbEditExportAll.Checked == false && cbEditExportGroup.Checked == false && cbEditExportUser.Checked == false)
                    {
                        cbEditExportNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// View All is the widest level, so checking it only clears the other View levels. Every
        /// Modify, Delete, Publish and Export level fits under All, so no dependent row needs to
        /// change.
        /// </summary>
        void cbEditViewAll_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbEditViewAll.Checked)
                {
                    cbEditViewGroup.Checked = false;
                    cbEditViewUser.Checked = false;
                    cbEditViewNone.Checked = false;
                }
                else
                {
                    // View All was cleared. If Group or User just took over, nothing happens;
                    // otherwise View falls to None. The View None handler then lowers every
                    // dependent row to None as well.
                    if (cbEditViewGroup.Checked == false && cbEditViewUser.Checked == false)
                    {
                        cbEditViewNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking View Group narrows View, so each dependent Edit row at All is lowered to Group.
        /// Rows at Group, User or None already fit and are not touched.
        /// </summary>
        void cbEditViewGroup_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbEditViewGroup.Checked)
                {
                    // The other View levels are cleared before the dependent rows are lowered.
                    // When, for example, cbEditModifyGroup's handler then checks its View
                    // condition, it finds View Group already set and leaves View alone.
                    cbEditViewAll.Checked = false;
                    cbEditViewUser.Checked = false;
                    cbEditViewNone.Checked = false;

                    // Example: Modify All and Delete User are checked when View switches to Group.
                    // Modify becomes Group, and its handler clears Modify All; Delete stays at
                    // User.
                    if (cbEditModifyAll.Checked)
                    {
                        cbEditModifyGroup.Checked = true;
                    }
                    if (cbEditDeleteAll.Checked)
                    {
                        cbEditDeleteGroup.Checked = true;
                    }
                    if (cbEditPublishAll.Checked)
                    {
                        cbEditPublishGroup.Checked = true;
                    }
                    if (cbEditExportAll.Checked)
                    {
                        cbEditExportGroup.Checked = true;
                    }
                }
                else
                {
                    // View Group was cleared by hand with no other View level set, so View falls
                    // to None.
                    if (cbEditViewAll.Checked == false && cbEditViewUser.Checked == false)
                    {
                        cbEditViewNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking View User narrows View to the smallest real level, so every dependent Edit row
        /// at All or Group is lowered to User. Rows at User or None are left as they are.
        /// </summary>
        void cbEditViewUser_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbEditViewUser.Checked)
                {
                    // The other View levels are cleared first. When a dependent row is then set to
                    // User, its handler finds View User checked and makes no further change to
                    // View.
                    cbEditViewGroup.Checked = false;
                    cbEditViewAll.Checked = false;
                    cbEditViewNone.Checked = false;

                    // Example: Modify Group and Publish All are checked while View moves to User.
                    // Both are set to User, and their own handlers clear the Group and All boxes.
                    if (cbEditModifyAll.Checked || cbEditModifyGroup.Checked)
                    {
                        cbEditModifyUser.Checked = true;
                    }
                    if (cbEditDeleteAll.Checked || cbEditDeleteGroup.Checked)
                    {
                        cbEditDeleteUser.Checked = true;
                    }
                    if (cbEditPublishAll.Checked || cbEditPublishGroup.Checked)
                    {
                        cbEditPublishUser.Checked = true;
                    }
                    if (cbEditExportAll.Checked || cbEditExportGroup.Checked)
                    {
                        cbEditExportUser.Checked = true;
                    }
                }
                else
                {
                    // View User was cleared by hand with neither Group nor All checked, so View
                    // becomes None.
                    if (cbEditViewGroup.Checked == false && cbEditViewAll.Checked == false)
                    {
                        cbEditViewNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking View None clears the other View levels and forces every dependent Edit row that
        /// holds any level to None, since no right may exist without viewing.
        /// </summary>
        void cbEditViewNone_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbEditViewNone.Checked)
                {
                    cbEditViewGroup.Checked = false;
                    cbEditViewUser.Checked = false;
                    cbEditViewAll.Checked = false;
                    
                    // Each row is tested first so that only rows above None are written. Each None
                    // write runs that row's None handler, which clears the row's other boxes.
                    if (cbEditModifyAll.Checked || cbEditModifyGroup.Checked || cbEditModifyUser.Checked)
                    {
                        cbEditModifyNone.Checked = true;
                    }
                    if (cbEditDeleteAll.Checked || cbEditDeleteGroup.Checked || cbEditDeleteUser.Checked)
                    {
                        cbEditDeleteNone.Checked = true;
                    }
                    if (cbEditPublishAll.Checked || cbEditPublishGroup.Checked || cbEditPublishUser.Checked)
                    {
                        cbEditPublishNone.Checked = true;
                    }
                    if (cbEditExportAll.Checked || cbEditExportGroup.Checked || cbEditExportUser.Checked)
                    {
                        cbEditExportNone.Checked = true;
                    }
                }
                else
                {
                    // Reached when View None is cleared. If no other View level replaced it, None
                    // is checked again, so the View row cannot be emptied by clicking None off.
                    if (cbEditViewAll.Checked == false && cbEditViewGroup.Checked == false && cbEditViewUser.Checked == false)
                    {
                        cbEditViewNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Double-clicking the All label sets every Edit row to All in one step; nothing happens
        /// while m_ReadOnly is true. Modify All is set first and already raises View to All through
        /// its handler, so the later cbEditViewAll write finds it checked and raises no event.
        /// </summary>
        void lEditAll_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ReadOnly == false)
                {
                    cbEditModifyAll.Checked = true;
                    cbEditDeleteAll.Checked = true;
                    cbEditViewAll.Checked = true;
                    cbEditPublishAll.Checked = true;
                    cbEditExportAll.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Sets every Edit row to Group when m_ReadOnly is false. If View starts at All, the Modify
        /// and Delete Group handlers leave it there. The cbEditViewGroup write then narrows View
        /// and lowers Publish and Export from All to Group before their own Group writes run.
        /// </summary>
        void lEditGroup_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ReadOnly == false)
                {
                    cbEditModifyGroup.Checked = true;
                    cbEditDeleteGroup.Checked = true;
                    cbEditViewGroup.Checked = true;
                    cbEditPublishGroup.Checked = true;
                    cbEditExportGroup.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Sets every Edit row to User when m_ReadOnly is false. Modify and Delete go first; the
        /// cbEditViewUser write then lowers any Publish or Export still at All or Group to User, so
        /// the two writes after it may find User already checked.
        /// </summary>
        void lEditUser_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ReadOnly == false)
                {
                    cbEditModifyUser.Checked = true;
                    cbEditDeleteUser.Checked = true;
                    cbEditViewUser.Checked = true;
                    cbEditPublishUser.Checked = true;
                    cbEditExportUser.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Sets every Edit row to None when m_ReadOnly is false. Modify and Delete are cleared
        /// first. View None then lowers Publish and Export to None through its handler, so the last
        /// two writes usually find None already checked and raise no event.
        /// </summary>
        void lEditNone_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ReadOnly == false)
                {
                    cbEditModifyNone.Checked = true;
                    cbEditDeleteNone.Checked = true;
                    cbEditViewNone.Checked = true;
                    cbEditPublishNone.Checked = true;
                    cbEditExportNone.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// The TL rows repeat the Edit rules with their own boxes. Checking TL Modify All clears
        /// the other TL Modify levels and raises TL View to All.
        /// </summary>
        void cbTLModifyAll_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbTLModifyAll.Checked)
                {
                    cbTLModifyGroup.Checked = false;
                    cbTLModifyUser.Checked = false;
                    cbTLModifyNone.Checked = false;
                    if (cbTLViewAll.Checked == false)
                    {
                        cbTLViewAll.Checked = true;
                    }
                }
                else
                {
                    // TL Modify All was cleared with neither Group nor User checked, so None is
                    // set to keep one level in the row.
                    if (cbTLModifyGroup.Checked == false && cbTLModifyUser.Checked == false)
                    {
                        cbTLModifyNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking TL Modify Group clears the other TL Modify levels and widens TL View to Group
        /// unless View is already All or Group.
        /// </summary>
        void cbTLModifyGroup_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbTLModifyGroup.Checked)
                {
                    cbTLModifyAll.Checked = false;
                    cbTLModifyUser.Checked = false;
                    cbTLModifyNone.Checked = false;
                    if (cbTLViewAll.Checked == false && cbTLViewGroup.Checked == false)
                    {
                        cbTLViewGroup.Checked = true;
                    }

                }
                else
                {
                    if (cbTLModifyAll.Checked == false && cbTLModifyUser.Checked == false)
                    {
                        cbTLModifyNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking TL Modify User clears the other TL Modify levels and lifts TL View from None to
        /// User; any other View level already covers it.
        /// </summary>
        void cbTLModifyUser_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbTLModifyUser.Checked)
                {
                    cbTLModifyAll.Checked = false;
                    cbTLModifyGroup.Checked = false;
                    cbTLModifyNone.Checked = false;
                    if (cbTLViewAll.Checked == false && cbTLViewGroup.Checked == false && cbTLViewUser.Checked == false)
                    {
                        cbTLViewUser.Checked = true;
                    }
                }
                else
                {
                    if (cbTLModifyGroup.Checked == false && cbTLModifyAll.Checked == false)
                    {
                        cbTLModifyNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking TL Modify None clears the other TL Modify levels and leaves TL View unchanged.
        /// </summary>
        void cbTLModifyNone_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbTLModifyNone.Checked)
                {
                    cbTLModifyAll.Checked = false;
                    cbTLModifyGroup.Checked = false;
                    cbTLModifyUser.Checked = false;
                }
                else
                {
                    // Clicking TL Modify None off with nothing else checked re-checks it, so only
                    // choosing another level moves the row away from None.
                    if (cbTLModifyAll.Checked == false && cbTLModifyGroup.Checked == false && cbTLModifyUser.Checked == false)
                    {
                        cbTLModifyNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking TL Delete All clears the other TL Delete levels and forces TL View to All.
        /// </summary>
        void cbTLDeleteAll_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbTLDeleteAll.Checked)
                {
                    cbTLDeleteGroup.Checked = false;
                    cbTLDeleteUser.Checked = false;
                    cbTLDeleteNone.Checked = false;
                    if (cbTLViewAll.Checked == false)
                    {
                        cbTLViewAll.Checked = true;
                    }
                }
                else
                {
                    if (cbTLDeleteGroup.Checked == false && cbTLDeleteUser.Checked == false)
                    {
                        cbTLDeleteNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking TL Delete Group clears the other TL Delete levels and widens TL View to Group
        /// only when View is User or None.
        /// </summary>
        void cbTLDeleteGroup_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbTLDeleteGroup.Checked)
                {
                    cbTLDeleteAll.Checked = false;
                    cbTLDeleteUser.Checked = false;
                    cbTLDeleteNone.Checked = false;
                    if (cbTLViewAll.Checked == false && cbTLViewGroup.Checked == false)
                    {
                        cbTLViewGroup.Checked = true;
                    }
                }
                else
                {
                    if (cbTLDeleteAll.Checked == false && cbTLDeleteUser.Checked == false)
                    {
                        cbTLDeleteNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking TL Delete User clears the other TL Delete levels and changes TL View only when
        /// it is at None.
        /// </summary>
        void cbTLDeleteUser_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbTLDeleteUser.Checked)
                {
                    cbTLDeleteGroup.Checked = false;
                    cbTLDeleteAll.Checked = false;
                    cbTLDeleteNone.Checked = false;

                    if (cbTLViewAll.Checked == false && cbTLViewGroup.Checked == false && cbTLViewUser.Checked == false)
                    {
                        cbTLViewUser.Checked = true;
                    }
                }
                else
                {
                    if (cbTLDeleteGroup.Checked == false && cbTLDeleteAll.Checked == false)
                    {
                        cbTLDeleteNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking TL Delete None clears the other TL Delete levels. The else branch re-checks
        /// None when the row would otherwise be empty.
        /// </summary>
        void cbTLDeleteNone_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbTLDeleteNone.Checked)
                {
                    cbTLDeleteGroup.Checked = false;
                    cbTLDeleteUser.Checked = false;
                    cbTLDeleteAll.Checked = false;
                }
                else
                {
                    if (cbTLDeleteAll.Checked == false && cbTLDeleteGroup.Checked == false && cbTLDeleteUser.Checked == false)
                    {
                        cbTLDeleteNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking TL Publish All clears the other TL Publish levels and raises TL View to All.
        /// </summary>
        void cbTLPublishAll_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbTLPublishAll.Checked)
                {
                    cbTLPublishGroup.Checked = false;
                    cbTLPublishUser.Checked = false;
                    cbTLPublishNone.Checked = false;
                    if (cbTLViewAll.Checked == false)
                    {
                        cbTLViewAll.Checked = true;
                    }
                }
                else
                {
                    if (cbTLPublishGroup.Checked == false && cbTLPublishUser.Checked == false)
                    {
                        cbTLPublishNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking TL Publish Group clears the other TL Publish levels and widens TL View to Group
        /// unless View already covers group items.
        /// </summary>
        void cbTLPublishGroup_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbTLPublishGroup.Checked)
                {
                    cbTLPublishAll.Checked = false;
                    cbTLPublishUser.Checked = false;
                    cbTLPublishNone.Checked = false;
                    if (cbTLViewAll.Checked == false && cbTLViewGroup.Checked == false)
                    {
                        cbTLViewGroup.Checked = true;
                    }
                }
                else
                {
                    if (cbTLPublishAll.Checked == false && cbTLPublishUser.Checked == false)
                    {
                        cbTLPublishNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking TL Publish User clears the other TL Publish levels and lifts TL View from None
        /// to User when needed.
        /// </summary>
        void cbTLPublishUser_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbTLPublishUser.Checked)
                {
                    cbTLPublishGroup.Checked = false;
                    cbTLPublishAll.Checked = false;
                    cbTLPublishNone.Checked = false;

                    if (cbTLViewAll.Checked == false && cbTLViewGroup.Checked == false && cbTLViewUser.Checked == false)
                    {
                        cbTLViewUser.Checked = true;
                    }
                }
                else
                {
                    if (cbTLPublishGroup.Checked == false && cbTLPublishAll.Checked == false)
                    {
                        cbTLPublishNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking TL Publish None clears the other TL Publish levels. Clicking it off with no
        /// replacement re-checks it.
        /// </summary>
        void cbTLPublishNone_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbTLPublishNone.Checked)
                {
                    cbTLPublishGroup.Checked = false;
                    cbTLPublishUser.Checked = false;
                    cbTLPublishAll.Checked = false;
                }
                else
                {
                    if (cbTLPublishAll.Checked == false && cbTLPublishGroup.Checked == false && cbTLPublishUser.Checked == false)
                    {
                        cbTLPublishNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking TL View All only clears the other TL View levels, since every TL right fits
        /// under All.
        /// </summary>
        void cbTLViewAll_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbTLViewAll.Checked)
                {
                    cbTLViewGroup.Checked = false;
                    cbTLViewUser.Checked = false;
                    cbTLViewNone.Checked = false;
                }
                else
                {
                    // TL View All was cleared and no other View level took over, so View drops to
                    // None, which also lowers the TL rights rows.
                    if (cbTLViewGroup.Checked == false && cbTLViewUser.Checked == false)
                    {
                        cbTLViewNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking TL View Group lowers TL Modify, Delete and Publish from All to Group. These are
        /// the three rows that the TL View handlers adjust.
        /// </summary>
        void cbTLViewGroup_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbTLViewGroup.Checked)
                {
                    cbTLViewAll.Checked = false;
                    cbTLViewUser.Checked = false;
                    cbTLViewNone.Checked = false;

                    if (cbTLModifyAll.Checked)
                    {
                        cbTLModifyGroup.Checked = true;
                    }
                    if (cbTLDeleteAll.Checked)
                    {
                        cbTLDeleteGroup.Checked = true;
                    }
                    if (cbTLPublishAll.Checked)
                    {
                        cbTLPublishGroup.Checked = true;
                    }
                }
                else
                {
                    // TL View Group was cleared by hand with neither All nor User set, so View
                    // becomes None.
                    if (cbTLViewAll.Checked == false && cbTLViewUser.Checked == false)
                    {
                        cbTLViewNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking TL View User lowers any TL Modify, Delete or Publish level at All or Group to
        /// User, after first clearing the other View levels so that those handlers see View User
        /// already checked.
        /// </summary>
        void cbTLViewUser_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbTLViewUser.Checked)
                {
                    cbTLViewGroup.Checked = false;
                    cbTLViewAll.Checked = false;
                    cbTLViewNone.Checked = false;

                    if (cbTLModifyAll.Checked || cbTLModifyGroup.Checked)
                    {
                        cbTLModifyUser.Checked = true;
                    }
                    if (cbTLDeleteAll.Checked || cbTLDeleteGroup.Checked)
                    {
                        cbTLDeleteUser.Checked = true;
                    }
                    if (cbTLPublishAll.Checked || cbTLPublishGroup.Checked)
                    {
                        cbTLPublishUser.Checked = true;
                    }
                }
                else
                {
                    // TL View User was cleared with no other View level checked, so None is
                    // re-checked.
                    if (cbTLViewGroup.Checked == false && cbTLViewAll.Checked == false)
                    {
                        cbTLViewNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking TL View None forces TL Modify, Delete and Publish to None wherever they hold a
        /// level. Each write runs that row's None handler, which clears the rest of the row.
        /// </summary>
        void cbTLViewNone_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbTLViewNone.Checked)
                {
                    cbTLViewGroup.Checked = false;
                    cbTLViewUser.Checked = false;
                    cbTLViewAll.Checked = false;
                    
                    if (cbTLModifyAll.Checked || cbTLModifyGroup.Checked || cbTLModifyUser.Checked)
                    {
                        cbTLModifyNone.Checked = true;
                    }
                    if (cbTLDeleteAll.Checked || cbTLDeleteGroup.Checked || cbTLDeleteUser.Checked)
                    {
                        cbTLDeleteNone.Checked = true;
                    }
                    if (cbTLPublishAll.Checked || cbTLPublishGroup.Checked || cbTLPublishUser.Checked)
                    {
                        cbTLPublishNone.Checked = true;
                    }

                }
                else
                {
                    // If TL View None is cleared and no other View level is set, it is checked
                    // again, so the row keeps one level.
                    if (cbTLViewAll.Checked == false && cbTLViewGroup.Checked == false && cbTLViewUser.Checked == false)
                    {
                        cbTLViewNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// The Bin rows follow the same rules. Checking Bin Modify All clears the other Bin Modify
        /// levels and raises cbBinViewAll when it is off.
        /// </summary>
        void cbBinModifyAll_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbBinModifyAll.Checked)
                {
                    cbBinModifyGroup.Checked = false;
                    cbBinModifyUser.Checked = false;
                    cbBinModifyNone.Checked = false;
                    if (cbBinViewAll.Checked == false)
                    {
                        cbBinViewAll.Checked = true;
                    }
                }
                else
                {
                    // Bin Modify All was cleared with neither Group nor User set, so the row falls
                    // back to None.
                    if (cbBinModifyGroup.Checked == false && cbBinModifyUser.Checked == false)
                    {
                        cbBinModifyNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking Bin Modify Group clears the other Bin Modify levels and widens Bin View to
        /// Group unless it is already All or Group.
        /// </summary>
        void cbBinModifyGroup_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbBinModifyGroup.Checked)
                {
                    cbBinModifyAll.Checked = false;
                    cbBinModifyUser.Checked = false;
                    cbBinModifyNone.Checked = false;

                    if (cbBinViewAll.Checked == false && cbBinViewGroup.Checked == false)
                    {
                        cbBinViewGroup.Checked = true;
                    }

                }
                else
                {
                    if (cbBinModifyAll.Checked == false && cbBinModifyUser.Checked == false)
                    {
                        cbBinModifyNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking Bin Modify User clears the other Bin Modify levels and checks cbBinViewUser
        /// only when no Bin View level above None is set.
        /// </summary>
        void cbBinModifyUser_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbBinModifyUser.Checked)
                {
                    cbBinModifyAll.Checked = false;
                    cbBinModifyGroup.Checked = false;
                    cbBinModifyNone.Checked = false;

                    if (cbBinViewAll.Checked == false && cbBinViewGroup.Checked == false && cbBinViewUser.Checked == false)
                    {
                        cbBinViewUser.Checked = true;
                    }
                }
                else
                {
                    if (cbBinModifyGroup.Checked == false && cbBinModifyAll.Checked == false)
                    {
                        cbBinModifyNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking Bin Modify None clears the other Bin Modify levels and leaves Bin View alone.
        /// Clicking it off with no replacement re-checks it.
        /// </summary>
        void cbBinModifyNone_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbBinModifyNone.Checked)
                {
                    cbBinModifyAll.Checked = false;
                    cbBinModifyGroup.Checked = false;
                    cbBinModifyUser.Checked = false;
                }
                else
                {
                    if (cbBinModifyAll.Checked == false && cbBinModifyGroup.Checked == false && cbBinModifyUser.Checked == false)
                    {
                        cbBinModifyNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// Checking Bin Delete All clears the other Bin Delete levels and raises Bin View to All,
        /// so that deleting is never granted wider than viewing.
        /// </summary>
        void cbBinDeleteAll_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (cbBinDeleteAll.Checked)
                {
                    cbBinDeleteGroup.Checked = false;
                    cbBinDeleteUser.Checked = false;
                    cbBinDeleteNone.Checked = false;
                    if (cbBinViewAll.Checked == false)
                    {
                        cbBinViewAll.Checked = true;
                    }
                }
                else
                {
                    // Bin Delete All was cleared with neither Group nor User checked, so
                    // cbBinDeleteNone is set and the row keeps one level.
                    if (cbBinDeleteGroup.Checked == false && cbBinDeleteUser.Checked == false)
                    {
                        cbBinDeleteNone.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException( m_LogType, ex );
            }
        }
	}
}
