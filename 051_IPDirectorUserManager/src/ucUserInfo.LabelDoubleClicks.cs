/*
 * Handles double-clicks on the scope labels of the user-rights panel. Each label handler ticks
 * every rights check box at one scope (All, Group, User or None) for one object kind, unless
 * m_ReadOnly is set. The DC production group also has a shared CheckedChanged handler that passes
 * the changed box and its three sibling scopes to ManageCheckBox, so each DC production right
 * keeps exactly one ticked scope, even while its label handler is setting boxes. The enums
 * declared here are column indexes, setting IDs, category numbers and save flags that other parts
 * of the partial class read. Every handler catches its own exceptions and logs them through CLog
 * under m_LogType instead of letting them reach the Windows Forms message loop.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Forms;

using CIpDbParamManager;
using RenlaNix;
using LorviDor;
using CLog = Log.CLog;

namespace IP_Director_User_Manager
{
    public partial class ucUserInfo : UserControl
    {
        /// <summary>
        /// Column indexes of the settings grid, so each value must match the position of its
        /// column.
        /// </summary>
        private enum Columns : int
        {
            /// <summary>
            /// Name and Description are columns 0 and 1 in both grid layouts; the aliases below
            /// reuse indexes 2 to 4 and add no new column.
            /// </summary>
            Name = 0,
            Description = 1,
            UserGlobal = 2,
            DefaultValue = 3,
            TooBig = 4,
            // spellings of the settings grids (ucUserInfo.Preferences.cs)
            Type = UserGlobal,
            Settings = UserGlobal,
            /// <summary>
            /// CurrentValue is index 3, the same column as DefaultValue.
            /// </summary>
            CurrentValue = DefaultValue,
            /// <summary>
            /// Count is 4, one past the highest real column index 3, and has the same value as
            /// TooBig.
            /// </summary>
            Count = TooBig,
        }

        /// <summary>
        /// Setting IDs handled specially elsewhere in the control.
        /// </summary>
        private enum Logic : int
        {
            stillmode = 15,
            startmode = 17,
        }

        /// <summary>
        /// Numeric values are the category indexes, so existing values must not be renumbered.
        /// </summary>
        private enum SettingCategory : int
        {
            /// <summary>
            /// The values run without gaps from 0 to 8, nine categories in all, so a loop from
            /// General up to Gasp_Unknown visits each category once.
            /// </summary>
            General = 0,
            Transport = 1,
            ClipCreation = 2,
            TAKE = 3,
            Playlist = 4,
            Ingest = 5,
            Logger = 6,
            Timeline = 7,
            Gasp_Unknown = 8,
        }

        /// <summary>
        /// Bit flags: Both (3) is UserGlobal (1) | DefaultValue (2), and DummyLoad (0) means
        /// nothing is to be saved.
        /// </summary>
        [Flags]
        private enum ToBeSaved : int
        {
            /// <summary>
            /// Because DummyLoad is zero, HasFlag(ToBeSaved.DummyLoad) returns true for every
            /// value; testing for it needs an equality check instead.
            /// </summary>
            DummyLoad = 0,
            UserGlobal = 1,
            DefaultValue = 2,
            /// <summary>
            /// Worked example: UserGlobal | DefaultValue is 1 | 2 = 3, which is Both, and (Both
            /// &amp; DefaultValue) != 0 is true, so a test for a single flag also accepts Both.
            /// </summary>
            Both = 3,
        }

        #region Events
        /// <summary>
        /// Double-clicking a scope label ticks every right at that scope. Nothing changes while the
        /// control is read-only.
        /// </summary>
        private void lPLGroup_DoubleClick(object sender, EventArgs e)
        {
            // An exception raised by one assignment, including one thrown by a CheckedChanged
            // handler that the assignment triggers, skips the boxes after it; the boxes already
            // set stay ticked.
            try
            {
                // Setting Checked raises CheckedChanged for each box, so any handler wired to
                // these boxes runs once per assignment.
                if (!m_ReadOnly)
                {
                    // Setting Checked to true on a box that is already ticked raises no
                    // CheckedChanged, so a repeated double-click only fires handlers for the boxes
                    // that were unticked.
                    cbPLModifyGroup.Checked = true;
                    cbPLDeleteGroup.Checked = true;
                    cbPLMoveGroup.Checked = true;
                    cbPLViewGroup.Checked = true;
                    cbPLPublishGroup.Checked = true;
                    cbPLExportGroup.Checked = true;
                }
            }
            catch (Exception err)
            {
                // The exception is logged under the control's m_LogType and not rethrown, so a
                // failed double-click leaves the form running with whatever boxes were set before
                // the failure.
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// User-scope counterpart of the handler above: it ticks the six playlist boxes whose names
        /// end in User.
        /// </summary>
        private void lPLUser_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // m_ReadOnly is read when the click happens, so changing it takes effect on the
                // next double-click with no rewiring.
                if (!m_ReadOnly)
                {
                    cbPLModifyUser.Checked = true;
                    cbPLDeleteUser.Checked = true;
                    cbPLMoveUser.Checked = true;
                    cbPLViewUser.Checked = true;
                    cbPLPublishUser.Checked = true;
                    cbPLExportUser.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// This method only sets Checked to true on the None boxes; whether the other scopes of
        /// each right are then cleared depends on the handlers wired to these boxes.
        /// </summary>
        private void lPLNone_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbPLModifyNone.Checked = true;
                    cbPLDeleteNone.Checked = true;
                    cbPLMoveNone.Checked = true;
                    cbPLViewNone.Checked = true;
                    cbPLPublishNone.Checked = true;
                    cbPLExportNone.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Same pattern as the playlist labels, for the four rights in this group.
        /// </summary>
        private void lLSAll_DoubleClick(object sender, EventArgs e)
        {
            // Unlike the playlist group, this group has an All label and no move or export rights,
            // so each scope sets four boxes.
            try
            {
                if (!m_ReadOnly)
                {
                    cbLSModifyAll.Checked = true;
                    cbLSDeleteAll.Checked = true;
                    cbLSViewAll.Checked = true;
                    cbLSPublishAll.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// Group scope of the same four rights: modify, delete, view and publish.
        /// </summary>
        private void lLSGroup_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbLSModifyGroup.Checked = true;
                    cbLSDeleteGroup.Checked = true;
                    cbLSViewGroup.Checked = true;
                    cbLSPublishGroup.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// User scope of the same four rights.
        /// </summary>
        private void lLSUser_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbLSModifyUser.Checked = true;
                    cbLSDeleteUser.Checked = true;
                    cbLSViewUser.Checked = true;
                    cbLSPublishUser.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// None scope of the same four rights.
        /// </summary>
        private void lLSNone_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbLSModifyNone.Checked = true;
                    cbLSDeleteNone.Checked = true;
                    cbLSViewNone.Checked = true;
                    cbLSPublishNone.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// This group has only modify and delete rights.
        /// </summary>
        private void lLogAll_DoubleClick(object sender, EventArgs e)
        {
            // Only two boxes exist per scope here, so each of the four handlers in this group sets
            // exactly modify and delete.
            try
            {
                if (!m_ReadOnly)
                {
                    cbLogModifyAll.Checked = true;
                    cbLogDeleteAll.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// Group scope of the two log rights.
        /// </summary>
        private void lLogGroup_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbLogModifyGroup.Checked = true;
                    cbLogDeleteGroup.Checked = true;

                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// User scope of the two log rights.
        /// </summary>
        private void lLogUser_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbLogModifyUser.Checked = true;
                    cbLogDeleteUser.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// None scope of the two log rights.
        /// </summary>
        private void lLogNone_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbLogModifyNone.Checked = true;
                    cbLogDeleteNone.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Same pattern, with five rights including export.
        /// </summary>
        private void lKGAll_DoubleClick(object sender, EventArgs e)
        {
            // This group sets five boxes per scope: modify, delete, view, publish and export, with
            // no move right.
            try
            {
                if (!m_ReadOnly)
                {
                    cbKGModifyAll.Checked = true;
                    cbKGDeleteAll.Checked = true;
                    cbKGViewAll.Checked = true;
                    cbKGPublishAll.Checked = true;
                    cbKGExportAll.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// Group scope of the five rights.
        /// </summary>
        private void lKGGroup_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbKGModifyGroup.Checked = true;
                    cbKGDeleteGroup.Checked = true;
                    cbKGViewGroup.Checked = true;
                    cbKGPublishGroup.Checked = true;
                    cbKGExportGroup.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// User scope of the five rights.
        /// </summary>
        private void lKGUser_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbKGModifyUser.Checked = true;
                    cbKGDeleteUser.Checked = true;
                    cbKGViewUser.Checked = true;
                    cbKGPublishUser.Checked = true;
                    cbKGExportUser.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// None scope of the five rights.
        /// </summary>
        private void lKGNone_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbKGModifyNone.Checked = true;
                    cbKGDeleteNone.Checked = true;
                    cbKGViewNone.Checked = true;
                    cbKGPublishNone.Checked = true;
                    cbKGExportNone.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// The KT labels drive the Dico check boxes.
        /// </summary>
        private void lKTAll_DoubleClick(object sender, EventArgs e)
        {
            // A search by the label prefix will not find the boxes set here; the assignments use
            // the cbDico names, so changes to either side must keep the pairing by hand.
            try
            {
                if (!m_ReadOnly)
                {
                    cbDicoModifyAll.Checked = true;
                    cbDicoDeleteAll.Checked = true;
                    cbDicoViewAll.Checked = true;
                    cbDicoPublishAll.Checked = true;
                    cbDicoExportAll.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// Group scope of the five Dico rights.
        /// </summary>
        private void lKTGroup_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbDicoModifyGroup.Checked = true;
                    cbDicoDeleteGroup.Checked = true;
                    cbDicoViewGroup.Checked = true;
                    cbDicoPublishGroup.Checked = true;
                    cbDicoExportGroup.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// User scope of the five Dico rights.
        /// </summary>
        private void lKTUser_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbDicoModifyUser.Checked = true;
                    cbDicoDeleteUser.Checked = true;
                    cbDicoViewUser.Checked = true;
                    cbDicoPublishUser.Checked = true;
                    cbDicoExportUser.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// None scope of the five Dico rights.
        /// </summary>
        private void lKTNone_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbDicoModifyNone.Checked = true;
                    cbDicoDeleteNone.Checked = true;
                    cbDicoViewNone.Checked = true;
                    cbDicoPublishNone.Checked = true;
                    cbDicoExportNone.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Target rights have only delete and view.
        /// </summary>
        private void lTargetAll_DoubleClick(object sender, EventArgs e)
        {
            // Each scope handler in this group sets two boxes, delete and view, and none sets
            // modify, publish or export.
            try
            {
                if (!m_ReadOnly)
                {
                    cbTargetDeleteAll.Checked = true;
                    cbTargetViewAll.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// Group scope of the two target rights.
        /// </summary>
        private void lTargetGroup_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbTargetDeleteGroup.Checked = true;
                    cbTargetViewGroup.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// User scope of the two target rights.
        /// </summary>
        private void lTargetUser_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbTargetDeleteUser.Checked = true;
                    cbTargetViewUser.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// None scope of the two target rights.
        /// </summary>
        private void lTargetNone_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbTargetDeleteNone.Checked = true;
                    cbTargetViewNone.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Same pattern, for the layout rights.
        /// </summary>
        private void lLayoutAll_DoubleClick(object sender, EventArgs e)
        {
            // The labels are named Layout and the boxes Layouts; each scope sets modify, delete,
            // view and publish.
            try
            {
                if (!m_ReadOnly)
                {
                    cbLayoutsModifyAll.Checked = true;
                    cbLayoutsDeleteAll.Checked = true;
                    cbLayoutsViewAll.Checked = true;
                    cbLayoutsPublishAll.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// Group scope of the four layout rights.
        /// </summary>
        private void lLayoutGroup_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbLayoutsModifyGroup.Checked = true;
                    cbLayoutsDeleteGroup.Checked = true;
                    cbLayoutsViewGroup.Checked = true;
                    cbLayoutsPublishGroup.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// User scope of the four layout rights.
        /// </summary>
        private void lLayoutUser_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbLayoutsModifyUser.Checked = true;
                    cbLayoutsDeleteUser.Checked = true;
                    cbLayoutsViewUser.Checked = true;
                    cbLayoutsPublishUser.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// None scope of the four layout rights.
        /// </summary>
        private void lLayoutNone_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbLayoutsModifyNone.Checked = true;
                    cbLayoutsDeleteNone.Checked = true;
                    cbLayoutsViewNone.Checked = true;
                    cbLayoutsPublishNone.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Same pattern, for the toolbar rights.
        /// </summary>
        private void lToolbarAll_DoubleClick(object sender, EventArgs e)
        {
            // The labels are named Toolbar and the boxes ToolBars; each scope sets modify, delete,
            // view and publish.
            try
            {
                if (!m_ReadOnly)
                {
                    cbToolBarsModifyAll.Checked = true;
                    cbToolBarsDeleteAll.Checked = true;
                    cbToolBarsViewAll.Checked = true;
                    cbToolBarsPublishAll.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// Group scope of the four toolbar rights.
        /// </summary>
        private void lToolbarGroup_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbToolBarsModifyGroup.Checked = true;
                    cbToolBarsDeleteGroup.Checked = true;
                    cbToolBarsViewGroup.Checked = true;
                    cbToolBarsPublishGroup.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// User scope of the four toolbar rights.
        /// </summary>
        private void lToolbarUser_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbToolBarsModifyUser.Checked = true;
                    cbToolBarsDeleteUser.Checked = true;
                    cbToolBarsViewUser.Checked = true;
                    cbToolBarsPublishUser.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// None scope of the four toolbar rights.
        /// </summary>
        private void lToolbarNone_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbToolBarsModifyNone.Checked = true;
                    cbToolBarsDeleteNone.Checked = true;
                    cbToolBarsViewNone.Checked = true;
                    cbToolBarsPublishNone.Checked = true;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Shared CheckedChanged handler for all sixteen DC production boxes. It finds which right
        /// (view, delete, modify or publish) the sender belongs to and passes that right's four
        /// scope boxes to ManageCheckBox.
        /// </summary>
        private void cbDCProductionCheckedChanged(object sender, EventArgs e)
        {
            // _CheckBox stays null unless the sender is a CheckBox, and the null test below then
            // skips all routing.
            CheckBox _CheckBox = null;

            // This handler has no m_ReadOnly check, so the one-scope rule is also enforced when
            // other code sets these boxes while the control is read-only.
            try
            {
                // Any sender that is not a CheckBox is ignored.
                if (sender is CheckBox)
                {
                    _CheckBox = (CheckBox)sender;
                }

                if (_CheckBox != null)
                {
                    // Equals compares the sender with the designer fields themselves, so only
                    // these sixteen boxes are routed; any other box wired here falls through every
                    // branch and nothing happens.
                    if (_CheckBox.Equals(cbDCProductionViewAll) || _CheckBox.Equals(cbDCProductionViewGroup) ||
                        _CheckBox.Equals(cbDCProductionViewNone) || _CheckBox.Equals(cbDCProductionViewUser))
                    {
                        // A new list is built on every change; ManageCheckBox only tests
                        // membership and Checked, so the order All, Group, None, User carries no
                        // meaning.
                        List<CheckBox> _ListCbs = new List<CheckBox>();
                        _ListCbs.Add(cbDCProductionViewAll);
                        _ListCbs.Add(cbDCProductionViewGroup);
                        _ListCbs.Add(cbDCProductionViewNone);
                        _ListCbs.Add(cbDCProductionViewUser);

                        // Worked example: with ViewGroup ticked, ticking ViewAll arrives here with
                        // sender ViewAll, and ManageCheckBox unticks ViewGroup, leaving View at
                        // the All scope only.
                        ManageCheckBox(_CheckBox, _ListCbs);
                    }
                    else if (_CheckBox.Equals(cbDCProductionDeleteAll) || _CheckBox.Equals(cbDCProductionDeleteGroup) ||
                        _CheckBox.Equals(cbDCProductionDeleteNone) || _CheckBox.Equals(cbDCProductionDeleteUser))
                    {
                        List<CheckBox> _ListCbs = new List<CheckBox>();
                        _ListCbs.Add(cbDCProductionDeleteAll);
                        _ListCbs.Add(cbDCProductionDeleteGroup);
                        _ListCbs.Add(cbDCProductionDeleteNone);
                        _ListCbs.Add(cbDCProductionDeleteUser);

                        // Same routing for the four delete scopes.
                        ManageCheckBox(_CheckBox, _ListCbs);
                    }
                    else if (_CheckBox.Equals(cbDCProductionModifyAll) || _CheckBox.Equals(cbDCProductionModifyGroup) ||
                        _CheckBox.Equals(cbDCProductionModifyNone) || _CheckBox.Equals(cbDCProductionModifyUser))
                    {
                        List<CheckBox> _ListCbs = new List<CheckBox>();
                        _ListCbs.Add(cbDCProductionModifyAll);
                        _ListCbs.Add(cbDCProductionModifyGroup);
                        _ListCbs.Add(cbDCProductionModifyNone);
                        _ListCbs.Add(cbDCProductionModifyUser);

                        // Same routing for the four modify scopes.
                        ManageCheckBox(_CheckBox, _ListCbs);
                    }
                    else if (_CheckBox.Equals(cbDCProductionPublishAll) || _CheckBox.Equals(cbDCProductionPublishGroup) ||
                        _CheckBox.Equals(cbDCProductionPublishNone) || _CheckBox.Equals(cbDCProductionPublishUser))
                    {
                        List<CheckBox> _ListCbs = new List<CheckBox>();
                        _ListCbs.Add(cbDCProductionPublishAll);
                        _ListCbs.Add(cbDCProductionPublishGroup);
                        _ListCbs.Add(cbDCProductionPublishNone);
                        _ListCbs.Add(cbDCProductionPublishUser);

                        // Same routing for the four publish scopes.
                        ManageCheckBox(_CheckBox, _ListCbs);
                    }
                }
            }
            catch (Exception err)
            {
                // ManageCheckBox logs its own exceptions, so this catch only sees failures raised
                // here, such as those from the type test or the list building.
                CLog.Log.AddException(m_LogType, err);
            }
        }
        /// <summary>
        /// Keeps exactly one scope ticked per right. Ticking a box unticks the others in the list,
        /// and unticking the only ticked box ticks it again.
        /// </summary>
        private void ManageCheckBox(CheckBox _Cb, List<CheckBox> _ListCbs)
        {
            // _IsAnyChecked refers only to boxes other than _Cb, so it tells whether unticking _Cb
            // would leave the right with no scope.
            bool _IsAnyChecked = false;
            List<CheckBox> _CbsToUncheck = null;

            try
            {
                _CbsToUncheck = new List<CheckBox>();

                // A null box or a null list makes the method return with no change and no log
                // entry.
                if (_Cb != null && _ListCbs != null)
                {
                    // The other ticked boxes are collected before any change, because each change
                    // below re-enters this method through CheckedChanged.
                    foreach (CheckBox _cb in _ListCbs)
                    {
                        // A null entry in the list would throw on Equals; that is caught below and
                        // logged, and the boxes after it are not examined.
                        if (!_cb.Equals(_Cb) && _cb.Checked)
                        {
                            _IsAnyChecked = true;
                            _CbsToUncheck.Add(_cb);
                        }
                    }

                    // Worked example with scopes All, Group, None, User: Group is ticked and the
                    // user ticks All. The sender is All, _CbsToUncheck holds Group, so Group is
                    // unticked. That re-entry has sender Group, unticked, with All still ticked,
                    // so _IsAnyChecked is true and nothing else changes. Only All stays ticked.
                    if (_Cb.Checked)
                    {
                        if (_IsAnyChecked)
                        {
                            // Each uncheck re-enters this method with an unticked sender. The
                            // original box is still ticked, so the re-entrant call leaves
                            // everything as it is.
                            foreach (CheckBox _cb in _CbsToUncheck)
                            {
                                _cb.Checked = false;
                            }
                        }
                    }
                    else
                    {
                        // No other scope is ticked, so unticking would leave this right with no
                        // scope. The box is ticked again, and that raises CheckedChanged once
                        // more.
                        if (!_IsAnyChecked)
                        {
                            // Worked example: All is the only ticked box and the user unticks it.
                            // _IsAnyChecked is false, so All is ticked again. The re-entry has
                            // sender All, ticked, with no others ticked, so it changes nothing.
                            // The click therefore has no lasting effect.
                            _Cb.Checked = true;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }


        /// <summary>
        /// One handler for all four DC production scope labels. Each assignment goes through
        /// ManageCheckBox, so the other scopes of each right end up unticked.
        /// </summary>
        private void lDCProduction_DoubleClick(object sender, EventArgs e)
        {
            // _Label stays null unless the sender is a Label, and the test below then does
            // nothing.
            Label _Label = null;

            try
            {
                if (sender is Label)
                {
                    _Label = (Label)sender;
                }

                // Like the other label handlers, this one does nothing while m_ReadOnly is set.
                if (_Label != null && !m_ReadOnly)
                {
                    // Each label is matched by reference against one of four fields; a label that
                    // matches none of them changes nothing.
                    if (_Label.Equals(lDCProductionAll))
                    {
                        // Worked example: with ViewGroup ticked, setting ViewAll raises
                        // CheckedChanged, and ManageCheckBox unticks ViewGroup. The same happens
                        // for delete, modify and publish, so after the four lines every right sits
                        // at the All scope only. Boxes that were already ticked raise no event.
                        cbDCProductionViewAll.Checked = true;
                        cbDCProductionDeleteAll.Checked = true;
                        cbDCProductionModifyAll.Checked = true;
                        cbDCProductionPublishAll.Checked = true;
                    }
                    else if (_Label.Equals(lDCProductionGroup))
                    {
                        // Group scope: after these four assignments each DC production right has
                        // only its Group box ticked.
                        cbDCProductionViewGroup.Checked = true;
                        cbDCProductionDeleteGroup.Checked = true;
                        cbDCProductionModifyGroup.Checked = true;
                        cbDCProductionPublishGroup.Checked = true;
                    }
                    else if (_Label.Equals(lDCProductionNone))
                    {
                        // None scope: after these four assignments each right has only its None
                        // box ticked.
                        cbDCProductionViewNone.Checked = true;
                        cbDCProductionDeleteNone.Checked = true;
                        cbDCProductionModifyNone.Checked = true;
                        cbDCProductionPublishNone.Checked = true;
                    }
                    else if (_Label.Equals(lDCProductionUser))
                    {
                        // User scope: after these four assignments each right has only its User
                        // box ticked.
                        cbDCProductionViewUser.Checked = true;
                        cbDCProductionDeleteUser.Checked = true;
                        cbDCProductionModifyUser.Checked = true;
                        cbDCProductionPublishUser.Checked = true;
                    }
                }
            }
            catch (Exception err)
            {
                // A failure on one assignment leaves the rights set so far at the new scope and
                // the rest at their old scope, and the error is logged.
                CLog.Log.AddException(m_LogType, err);
            }
        }
        #endregion
    }
}
