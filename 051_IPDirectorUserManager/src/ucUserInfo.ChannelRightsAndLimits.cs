/*
 * Keeps the rights and limit controls of the user editor consistent while they are edited, and
 * reads the list of storage entries from the remote database. Radio-button handlers use
 * ChangeTreeView and ChangeTreeViewEnabled to check, clear, lock or unlock a whole tree of nodes.
 * Many of them also switch the radio button of the paired tree, so the Cont and Vis choices of the
 * Rec and Play pairs move together. The AfterCheck handlers do the same at node level through
 * CheckItem: checking in a Cont tree checks the matching node in its Vis tree, and unchecking in a
 * Vis tree unchecks it in the Cont tree. The read-only flag keeps trees and limit inputs locked,
 * while the remaining handlers tie limit checkboxes to their inputs, open grid combo boxes on
 * entry and fill permission rows from a label double-click.
 */
using IpdDataObject;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;

using RenlaNix;
using CIpDbParamManager;
using CLog = Log.CLog.Log; // Log

using ZensaRo = TORVOLINMessageBox.ZensaRo;
using JallaDex;
using LorviDor;


namespace IP_Director_User_Manager
{
    public partial class ucUserInfo : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Checks every node of treeViewIngestCont and then disables the nodes, so this choice
        /// cannot be narrowed by hand. The tree has no paired tree, so no other radio button is
        /// changed. CheckedChanged also fires when the button loses its check, which is why the
        /// body is guarded by Checked.
        /// </summary>
        private void rbIngestContAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if( rbIngestContAll.Checked )
                {
                    ChangeTreeView(treeViewIngestCont, true);
                    ChangeTreeViewEnabled(treeViewIngestCont, false);
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Locks and clears the whole tree, dropping any earlier checks, so switching back to the
        /// select option starts from an empty tree.
        /// </summary>
        private void rbIngestContNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if( rbIngestContNone.Checked )
                {
                    ChangeTreeViewEnabled(treeViewIngestCont, false);
                    ChangeTreeView(treeViewIngestCont, false);
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Only unlocks the nodes and keeps whatever checks the previous option left. For example,
        /// coming from the all option, every node stays checked until the user clears some. In
        /// read-only mode nothing is unlocked.
        /// </summary>
        private void rbIngestContSelect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if( rbIngestContSelect.Checked )
                {
                    if( !ReadOnly ) ChangeTreeViewEnabled(treeViewIngestCont, true);
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Besides filling and locking treeViewRecCont, this forces rbRecVisiAll. That handler
        /// fills treeViewRecVis, so every node of the Cont tree is also checked in the Vis tree.
        /// </summary>
        private void rbRecContAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if( rbRecContAll.Checked )
                {
                    ChangeTreeView(treeViewRecCont, true);
                    ChangeTreeViewEnabled(treeViewRecCont, false);
                    rbRecVisiAll.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Clears and locks treeViewPlayCont and moves the Vis side to its UseLocal option. That
        /// handler sets rbPlayContUseLocal again, but because it is already checked no further
        /// CheckedChanged event is raised, which ends the chain.
        /// </summary>
        private void rbPlayContUseLocal_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if( rbPlayContUseLocal.Checked )
                {
                    ChangeTreeViewEnabled(treeViewPlayCont, false);
                    ChangeTreeView(treeViewPlayCont, false);
                    rbPlayVisiUseLocal.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Leaves the Rec Vis choice untouched: having no Cont rights puts no limit on the Vis
        /// tree.
        /// </summary>
        private void rbRecContNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if( rbRecContNone.Checked )
                {
                    ChangeTreeViewEnabled(treeViewRecCont, false);
                    ChangeTreeView(treeViewRecCont, false);
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// ReadOnly is tested together with Checked, so in read-only mode the Vis side is not
        /// switched either. When editable, the Vis side follows to its select option. That handler
        /// sets rbRecContSelect to true again, which raises no event because it is already checked.
        /// </summary>
        private void rbRecContSelect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if( rbRecContSelect.Checked && !ReadOnly )
                {
                    ChangeTreeViewEnabled(treeViewRecCont, true);
                    rbRecVisiSelect.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Only the Vis tree changes here; the Rec Cont option is left as it is.
        /// </summary>
        private void rbRecVisiAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if( rbRecVisiAll.Checked )
                {
                    ChangeTreeViewEnabled(treeViewRecVis, false);
                }

                ChangeTreeView(treeViewRecVis, true);
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// No Vis rights imply no Cont rights, so the Cont side is forced to none, and its handler
        /// clears treeViewRecCont. For example, with both sides on select, choosing this option
        /// empties both trees.
        /// </summary>
        private void rbRecVisiNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if( rbRecVisiNone.Checked )
                {
                    ChangeTreeViewEnabled(treeViewRecVis, false);
                    ChangeTreeView(treeViewRecVis, false);
                    rbRecContNone.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Mirror of rbRecContSelect_CheckedChanged: choosing select on the Vis side also puts the
        /// Cont side on select, and the repeated assignment back to this button raises no event.
        /// </summary>
        private void rbRecVisiSelect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if( rbRecVisiSelect.Checked && !ReadOnly )
                {
                    ChangeTreeViewEnabled(treeViewRecVis, true);
                    rbRecContSelect.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same rule as the Rec pair: all on the Cont side forces all on the Vis side. Here the
        /// tree is locked before it is filled, the reverse order of the Rec and Ingest all
        /// handlers.
        /// </summary>
        private void rbPlayContAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if( rbPlayContAll.Checked )
                {
                    ChangeTreeViewEnabled(treeViewPlayCont, false);
                    ChangeTreeView(treeViewPlayCont, true);
                    rbPlayVisiAll.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Vis UseLocal only goes with Cont UseLocal, so a Vis side still on UseLocal drops to
        /// none. Any other Vis choice is kept.
        /// </summary>
        private void rbPlayContNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if( rbPlayContNone.Checked )
                {
                    ChangeTreeViewEnabled(treeViewPlayCont, false);
                    ChangeTreeView(treeViewPlayCont, false);
                    if( rbPlayVisiUseLocal.Checked ) rbPlayVisiNone.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// When editable, unlocks the Cont tree and moves the Vis side to select. The Vis handler's
        /// assignment back to this button raises no event.
        /// </summary>
        private void rbPlayContSelect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if( rbPlayContSelect.Checked && !ReadOnly )
                {
                    ChangeTreeViewEnabled(treeViewPlayCont, true);
                    rbPlayVisiSelect.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Vis all conflicts only with Cont UseLocal; in that case the Cont side falls back to
        /// none, otherwise the Cont choice is kept. For example, Cont select with Vis all stays as
        /// it is.
        /// </summary>
        private void rbPlayVisiAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if( rbPlayVisiAll.Checked )
                {
                    ChangeTreeViewEnabled(treeViewPlayVis, false);
                    ChangeTreeView(treeViewPlayVis, true);
                    if( rbPlayContUseLocal.Checked ) rbPlayContNone.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Both Play sides use UseLocal together, so the Cont side is forced to match. Its handler
        /// sets this button again without raising another event.
        /// </summary>
        private void rbPlayVisiUseLocal_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if( rbPlayVisiUseLocal.Checked )
                {
                    ChangeTreeViewEnabled(treeViewPlayVis, false);
                    ChangeTreeView(treeViewPlayVis, false);
                    rbPlayContUseLocal.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// As with the Rec pair, no Vis rights force the Cont side to none, which also clears
        /// treeViewPlayCont.
        /// </summary>
        private void rbPlayVisiNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if( rbPlayVisiNone.Checked )
                {
                    ChangeTreeViewEnabled(treeViewPlayVis, false);
                    ChangeTreeView(treeViewPlayVis, false);
                    rbPlayContNone.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// When editable, unlocks the Vis tree and puts the Cont side on select as well, so both
        /// trees can be edited together.
        /// </summary>
        private void rbPlayVisiSelect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if( rbPlayVisiSelect.Checked && !ReadOnly )
                {
                    ChangeTreeViewEnabled(treeViewPlayVis, true);
                    rbPlayContSelect.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }



        /// <summary>
        /// Sets the check state of every node at any depth by walking each root through
        /// RecursivCheckNode. Because &amp;&amp; short-circuits, once one root's walk reports
        /// false, the later roots are not visited and keep their state.
        /// </summary>
        public void ChangeTreeView(IpdTreeView _treeview, bool _Check)
        {
            bool result = true;
            try
            {
                for (int i = 0; i < _treeview.Nodes.Count; i++)
                {
                    result = result && RecursivCheckNode(_treeview.Nodes[i], _Check);
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sets one node and then all its descendants, depth first. An IpdTreeNode is set through
        /// CheckState and any other node through Checked, so both kinds may share a tree. A null
        /// node counts as success. An exception is logged and returns false, and through the
        /// short-circuiting &amp;&amp; in the parent loop, the remaining siblings are then skipped.
        /// </summary>
        private bool RecursivCheckNode(TreeNode _node, bool _check)
        {
            bool result = true;
            try
            {
                if (_node != null)
                {
                    if (_node is IpdTreeNode)
                    {
                        ((IpdTreeNode)_node).CheckState = _check ? CheckState.Checked : CheckState.Unchecked;
                    }
                    else
                    {
                        _node.Checked = _check;
                    }
                    foreach (TreeNode node in _node.Nodes)
                    {
                        result = result && RecursivCheckNode(node, _check);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Unlike ChangeTreeView, this walks a fixed three levels (roots, their children and
        /// grandchildren); deeper nodes keep their Enabled value. Every node on those levels must
        /// be an IpdTreeNode. Any other node type makes the cast throw; the exception is logged,
        /// and nodes already visited stay changed.
        /// </summary>
        public void ChangeTreeViewEnabled(IpdTreeView _treeview, bool _Enabled)
        {
            try
            {
                lock (_treeview)
                {
                    for (int i = 0; i < _treeview.Nodes.Count; i++)
                    {
                        ((IpdTreeNode)_treeview.Nodes[i]).Enabled = _Enabled;
                        for (int j = 0; j < _treeview.Nodes[i].Nodes.Count; j++)
                        {
                            ((IpdTreeNode)_treeview.Nodes[i].Nodes[j]).Enabled = _Enabled;
                            for (int k = 0; k < _treeview.Nodes[i].Nodes[j].Nodes.Count; k++)
                            {
                                ((IpdTreeNode)_treeview.Nodes[i].Nodes[j].Nodes[k]).Enabled = _Enabled;
                            }

                        }

                    }
                    // Repaints so the new enabled state shows at once.
                    _treeview.Refresh();
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Compares the source ID only against second-level nodes, the children of the roots; roots
        /// are never compared. It sets the first match and stops, and with no match the tree is
        /// unchanged. Each second-level Tag must be a non-null SourceItem; otherwise the cast or
        /// the ID access throws and the exception is logged, ending the search.
        /// </summary>
        private void CheckItem(IpdTreeView _treeView, SourceItem _SourceItem, bool _Checked)
        {
            try
            {
                SourceItem source;
                for (int i = 0; i < _treeView.Nodes.Count; i++)
                {
                    for (int j = 0; j < _treeView.Nodes[i].Nodes.Count; j++)
                    {
                        source = (SourceItem)_treeView.Nodes[i].Nodes[j].Tag;
                        if (source.ID.Value == _SourceItem.ID.Value)
                        {
                            ((IpdTreeNode)_treeView.Nodes[i].Nodes[j]).CheckState = _Checked ? CheckState.Checked : CheckState.Unchecked;
                            return;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same search as the SourceItem overload, but a player matches only when both LsmSerialNum
        /// and Num agree. For example, player 2 on serial 500 does not match player 2 on serial
        /// 501.
        /// </summary>
        private void CheckItem(IpdTreeView _treeView, PlayerItem _Player, bool _Checked)
        {
            try
            {
                PlayerItem player;
                for (int i = 0; i < _treeView.Nodes.Count; i++)
                {
                    for (int j = 0; j < _treeView.Nodes[i].Nodes.Count; j++)
                    {
                        player = (PlayerItem)_treeView.Nodes[i].Nodes[j].Tag;
                        if ((player.LsmSerialNum.Value == _Player.LsmSerialNum.Value) && (player.Num.Value == _Player.Num.Value))
                        {
                            ((IpdTreeNode)_treeView.Nodes[i].Nodes[j]).CheckState = _Checked ? CheckState.Checked : CheckState.Unchecked;
                            return;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Carries checks from treeViewRecCont into treeViewRecVis. A checked source node checks
        /// the same source in the Vis tree. A group node with an LSMItem tag copies its own check
        /// state to each enabled child, and children that end up checked are checked in the Vis
        /// tree too. Unchecking a source here leaves the Vis tree alone.
        /// </summary>
        private void treeViewRecCont_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (((IpdTreeNode)e.Node).CheckState == CheckState.Checked && e.Node.Tag is SourceItem)
                {
                    SourceItem source = (SourceItem)e.Node.Tag;
                    CheckItem(treeViewRecVis, source, true);
                }
                else if (e.Node.Tag is LSMItem)
                {
                    for (int i = 0; i < e.Node.Nodes.Count; i++)
                    {
                        // Disabled children keep their state, so toggling a group does not change
                        // locked nodes.
                        if (((IpdTreeNode)e.Node.Nodes[i]).Enabled)
                        {
                            ((IpdTreeNode)e.Node.Nodes[i]).CheckState = ((IpdTreeNode)e.Node).CheckState;
                            if (((IpdTreeNode)e.Node.Nodes[i]).CheckState == CheckState.Checked)
                            {
                                SourceItem source = (SourceItem)e.Node.Nodes[i].Tag;
                                CheckItem(treeViewRecVis, source, true);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Only group nodes with an LSMItem tag act here, copying their check state to each enabled
        /// child. The first test excludes just a checked source node; an unchecked source node
        /// passes it but fails the LSMItem test, so source nodes never change anything. There is no
        /// paired tree to update.
        /// </summary>
        private void treeViewIngestCont_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (((IpdTreeNode)e.Node).CheckState != CheckState.Checked || !(e.Node.Tag is SourceItem))
                {
                    // LSMItem
                    if (e.Node.Tag is LSMItem)
                    {
                        for (int i = 0; i < e.Node.Nodes.Count; i++)
                        {
                            if (((IpdTreeNode)e.Node.Nodes[i]).Enabled)
                            {
                                ((IpdTreeNode)e.Node.Nodes[i]).CheckState = ((IpdTreeNode)e.Node).CheckState;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Reverse direction of treeViewRecCont_AfterCheck: removing a source from this tree
        /// removes it from treeViewRecCont too. Only states other than Checked act. A group node
        /// unchecks each enabled child's source in the Cont tree but does not change the children
        /// in this tree.
        /// </summary>
        private void treeViewRecVis_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (((IpdTreeNode)e.Node).CheckState != CheckState.Checked)
                {
                    if (e.Node.Tag is SourceItem)
                    {
                        SourceItem source = (SourceItem)e.Node.Tag;
                        CheckItem(treeViewRecCont, source, false);
                    }
                    else if (e.Node.Tag is LSMItem)
                    {
                        for (int i = 0; i < e.Node.Nodes.Count; i++)
                        {
                            if (((IpdTreeNode)e.Node.Nodes[i]).Enabled && ((IpdTreeNode)e.Node).CheckState != CheckState.Checked)
                            {
                                SourceItem source = (SourceItem)e.Node.Nodes[i].Tag;
                                CheckItem(treeViewRecCont, source, false);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same rules as treeViewRecCont_AfterCheck for the Play pair, with PlayerItem tags matched
        /// by serial and number through the PlayerItem overload of CheckItem.
        /// </summary>
        private void treeViewPlayCont_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (((IpdTreeNode)e.Node).CheckState == CheckState.Checked && e.Node.Tag is PlayerItem)
                {
                    PlayerItem player = (PlayerItem)e.Node.Tag;
                    CheckItem(treeViewPlayVis, player, true);
                }
                else if (e.Node.Tag is LSMItem)
                {
                    for (int i = 0; i < e.Node.Nodes.Count; i++)
                    {
                        if (((IpdTreeNode)e.Node.Nodes[i]).Enabled)
                        {
                            ((IpdTreeNode)e.Node.Nodes[i]).CheckState = ((IpdTreeNode)e.Node).CheckState;
                            if (((IpdTreeNode)e.Node.Nodes[i]).CheckState == CheckState.Checked)
                            {
                                PlayerItem source = (PlayerItem)e.Node.Nodes[i].Tag;
                                CheckItem(treeViewPlayVis, source, true);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same rules as treeViewRecVis_AfterCheck for the Play pair: any state other than Checked
        /// unchecks the matching players in treeViewPlayCont.
        /// </summary>
        private void treeViewPlayVis_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (((IpdTreeNode)e.Node).CheckState != CheckState.Checked)
                {
                    if (e.Node.Tag is PlayerItem)
                    {
                        PlayerItem player = (PlayerItem)e.Node.Tag;
                        CheckItem(treeViewPlayCont, player, false);
                    }
                    else if (e.Node.Tag is LSMItem)
                    {
                        for (int i = 0; i < e.Node.Nodes.Count; i++)
                        {
                            if (((IpdTreeNode)e.Node.Nodes[i]).Enabled && ((IpdTreeNode)e.Node).CheckState != CheckState.Checked)
                            {
                                PlayerItem source = (PlayerItem)e.Node.Nodes[i].Tag;
                                CheckItem(treeViewPlayCont, source, false);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Read-only mode overrides the checkbox: the speed input stays disabled even when the
        /// limitation is checked. Otherwise the input is enabled exactly while the checkbox is
        /// checked.
        /// </summary>
        private void cbUseSpeedLimitation_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ReadOnly)
                {
                    this.cbMaxBrowseSpeed.Enabled = false;
                    return;
                }
                this.cbMaxBrowseSpeed.Enabled = cbUseSpeedLimitation.Checked;
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same enable rule as the speed limitation, for the clip duration input.
        /// </summary>
        private void cbUseMaxClipDuration_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ReadOnly)
                {
                    this.tbMaxClipDuration.Enabled = false;
                    return;
                }
                this.tbMaxClipDuration.Enabled = cbUseMaxClipDuration.Checked;
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same enable rule, for the clip count input.
        /// </summary>
        private void cbUseMaxNumberClip_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ReadOnly)
                {
                    this.tbMaxNumberClip.Enabled = false;
                    return;
                }
                this.tbMaxNumberClip.Enabled = cbUseMaxNumberClip.Checked;
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same enable rule, for the transfer duration input.
        /// </summary>
        private void cbUseMaxTransferDuration_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ReadOnly)
                {
                    this.tbMaxTransferDuration.Enabled = false;
                    return;
                }
                this.tbMaxTransferDuration.Enabled = cbUseMaxTransferDuration.Checked;
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// On leaving the box, every space in the text becomes a zero. For example, "1 :3 " becomes
        /// "10:30".
        /// </summary>
        private void tbMaxClipDuration_Leave(object sender, EventArgs e)
        {
            try
            {
                this.tbMaxClipDuration.Text = this.tbMaxClipDuration.Text.Replace(' ', '0');
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same space-to-zero replacement for the transfer duration; for example, " 5:00" becomes
        /// "05:00".
        /// </summary>
        private void tbMaxTransferDuration_Leave(object sender, EventArgs e)
        {
            try
            {
                this.tbMaxTransferDuration.Text = this.tbMaxTransferDuration.Text.Replace(' ', '0');
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Logs the grid data error with its exception. Because a handler is attached, the
        /// DataGridView shows no default error dialog, and ThrowException keeps its default of
        /// false, so nothing is rethrown.
        /// </summary>
        private void dgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                CLog.AddError(m_LogType, "DataGridView_DataError");
                CLog.AddException(m_LogType, e.Exception);
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Fills listOfLSM with a leading placeholder followed by one LSMItem per matching Storage
        /// row. A null list is created first and handed back through ref. Returns true only when at
        /// least one row was read, since the placeholder alone gives a count of 1. A database
        /// status other than 1 throws before the try block, so that ApplicationException reaches
        /// the caller instead of being logged.
        /// </summary>
        public bool GetListOfLSM(ref ArrayList listOfLSM)
        {
            if (listOfLSM == null)
            {
                listOfLSM = new ArrayList();
            }

            System.Data.SqlClient.SqlDataReader rs = null;

            if (m_IpRemoteDb.Status != 1)
            {
                throw new ApplicationException("Problem with French connection to the database...");
            }

            try
            {
                // Only rows with a positive SerialNumber and NumUser are read. Type and
                // TypeMachine are compared with parameters, and Select receives the byte values 1
                // and 2 after the query text.
                string query = "SELECT Name, SerialNumber, NumUser " +
                    "FROM Storage " +
                    "WHERE SerialNumber > 0 " +
                    "AND NumUser > 0 " +
                    "AND Type=@1 " +
                    "AND TypeMachine <> @2";
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode result = m_IpRemoteDb.Select(ref rs,
                    query, (byte)1, (byte)2);

                // A failing Select throws with the debug query text. The catch logs it and returns
                // false before Clear runs, so the caller's list keeps its previous contents.
                if (result != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK) throw new ApplicationException(m_IpRemoteDb.QueryForDebug);

                listOfLSM.Clear();
                // The placeholder is built from -1 and the localized NONE text and always sits at
                // index 0.
                LSMItem lsm = new LSMItem(-1, JallaDex.JallaDex.RsxMgr.GetString("NONE"));
                listOfLSM.Add(lsm);

                while (rs.Read())
                {
                    lsm = new LSMItem();

                    // Name is trimmed, and NumUser is read as a byte and stored as text (3 becomes
                    // "3"). A SQL NULL in Name makes the explicit SqlString conversion throw. The
                    // read then ends with a logged exception and a false result, and the list
                    // keeps the entries added so far.
                    lsm.Name = ((string)rs.GetSqlString(0)).Trim();
                    lsm.SerialNum = ((int)rs.GetSqlInt32(1));
                    lsm.NumUser = rs.GetSqlByte(2).ToString();
                    listOfLSM.Add(lsm);
                }
                if (listOfLSM.Count < 2)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
                return false;
            }
            finally
            {
                // The reader is closed on every path through the try, including the early false
                // returns.
                if (rs != null) rs.Close();
            }
        }



        #region New Gui

        private void ucUserInfo_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Browser types at index 1 and 2 cannot be combined with the media-manager option, so that
        /// box is unchecked. For example, picking index 2 clears cbViewMediaManager, while picking
        /// index 0 changes nothing.
        /// </summary>
        private void cbBrowserType_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.cbBrowserType.SelectedIndex == 1 || this.cbBrowserType.SelectedIndex == 2)
                {
                    this.cbViewMediaManager.Checked = false;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Reverse of the rule above: checking the media-manager option forces browser index 0. The
        /// resulting SelectedValueChanged sees index 0 and does nothing, so the two handlers do not
        /// loop.
        /// </summary>
        private void cbViewMediaManager_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.cbViewMediaManager.Checked && this.cbBrowserType.SelectedIndex != 0)
                {
                    this.cbBrowserType.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same all pattern as the other trees, applied to treeViewXTMgmt: every node is checked
        /// and then locked.
        /// </summary>
        private void rbXTConfigAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.rbXTConfigAll.Checked)
                {
                    ChangeTreeView(this.treeViewXTMgmt, true);
                    ChangeTreeViewEnabled(this.treeViewXTMgmt, false);
                    rbXTConfigAll.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Locks and clears treeViewXTMgmt, dropping earlier checks.
        /// </summary>
        private void rbXTConfigNone_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.rbXTConfigNone.Checked)
                {
                    ChangeTreeViewEnabled(this.treeViewXTMgmt, false);
                    ChangeTreeView(this.treeViewXTMgmt, false);
                    rbXTConfigNone.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Unlocks the nodes for editing only outside read-only mode; existing checks stay as the
        /// previous option left them.
        /// </summary>
        private void rbXTConfigSelect_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.rbXTConfigSelect.Checked && !ReadOnly)
                {
                    ChangeTreeViewEnabled(this.treeViewXTMgmt, true);
                    this.rbXTConfigSelect.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        private void treeViewXTMgmt_AfterCheck(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Lets a combo box cell open with one click: the grid switches to cell selection, enters
        /// edit mode and drops down the editing control's list. It uses m_VisibleDataGridView
        /// rather than sender, so the indexes are read against whichever grid that field holds. If
        /// edit mode does not start, EditingControl is null, and the resulting exception is only
        /// logged.
        /// </summary>
        private void dgvGeneral_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    DataGridViewCell cell = m_VisibleDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    if (cell != null && cell is DataGridViewComboBoxCell)
                    {
                        m_VisibleDataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
                        m_VisibleDataGridView.BeginEdit(true);
                        DataGridViewComboBoxEditingControl comboBoxControl = (DataGridViewComboBoxEditingControl)m_VisibleDataGridView.EditingControl;
                        comboBoxControl.DroppedDown = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Restores full-row selection after CellEnter switched to cell selection; a grid in any
        /// other mode is left as it is.
        /// </summary>
        private void dgvGeneral_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    if (m_VisibleDataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
                    {
                        m_VisibleDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Double-clicking the All label sets every clip action (modify, delete, move, view,
        /// publish) to its All box. Nothing happens in read-only mode.
        /// </summary>
        private void lClipsAll_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbClipModifyAll.Checked = true;
                    cbClipDeleteAll.Checked = true;
                    cbClipMoveAll.Checked = true;
                    cbClipViewAll.Checked = true;
                    cbClipPublishAll.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same as lClipsAll_DoubleClick, using the Group boxes of the five clip actions.
        /// </summary>
        private void lClipGroup_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbClipModifyGroup.Checked = true;
                    cbClipDeleteGroup.Checked = true;
                    cbClipMoveGroup.Checked = true;
                    cbClipViewGroup.Checked = true;
                    cbClipPublishGroup.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same as lClipsAll_DoubleClick, using the User boxes of the five clip actions.
        /// </summary>
        private void lClipUser_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbClipModifyUser.Checked = true;
                    cbClipDeleteUser.Checked = true;
                    cbClipMoveUser.Checked = true;
                    cbClipViewUser.Checked = true;
                    cbClipPublishUser.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same as lClipsAll_DoubleClick, using the None boxes of the five clip actions.
        /// </summary>
        private void lClipNone_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbClipModifyNone.Checked = true;
                    cbClipDeleteNone.Checked = true;
                    cbClipMoveNone.Checked = true;
                    cbClipViewNone.Checked = true;
                    cbClipPublishNone.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The bin row has no move action, so only four boxes are set, here to All.
        /// </summary>
        private void lBinAll_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbBinModifyAll.Checked = true;
                    cbBinDeleteAll.Checked = true;
                    cbBinViewAll.Checked = true;
                    cbBinPublishAll.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sets the four bin actions to their Group boxes.
        /// </summary>
        private void lBinGroup_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbBinModifyGroup.Checked = true;
                    cbBinDeleteGroup.Checked = true;
                    cbBinViewGroup.Checked = true;
                    cbBinPublishGroup.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sets the four bin actions to their User boxes.
        /// </summary>
        private void lBinUser_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbBinModifyUser.Checked = true;
                    cbBinDeleteUser.Checked = true;
                    cbBinViewUser.Checked = true;
                    cbBinPublishUser.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sets the four bin actions to their None boxes.
        /// </summary>
        private void lBinNone_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbBinModifyNone.Checked = true;
                    cbBinDeleteNone.Checked = true;
                    cbBinViewNone.Checked = true;
                    cbBinPublishNone.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The TL row has the same four actions as the bin row; this sets them to All.
        /// </summary>
        private void lTLAll_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbTLModifyAll.Checked = true;
                    cbTLDeleteAll.Checked = true;
                    cbTLViewAll.Checked = true;
                    cbTLPublishAll.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sets the four TL actions to their Group boxes.
        /// </summary>
        private void lTLGroup_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbTLModifyGroup.Checked = true;
                    cbTLDeleteGroup.Checked = true;
                    cbTLViewGroup.Checked = true;
                    cbTLPublishGroup.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sets the four TL actions to their User boxes.
        /// </summary>
        private void lTLUser_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbTLModifyUser.Checked = true;
                    cbTLDeleteUser.Checked = true;
                    cbTLViewUser.Checked = true;
                    cbTLPublishUser.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sets the four TL actions to their None boxes.
        /// </summary>
        private void lTLNone_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbTLModifyNone.Checked = true;
                    cbTLDeleteNone.Checked = true;
                    cbTLViewNone.Checked = true;
                    cbTLPublishNone.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The PL row has six actions, the five clip actions plus export; this sets all six to All
        /// outside read-only mode.
        /// </summary>
        private void lPLAll_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (!m_ReadOnly)
                {
                    cbPLModifyAll.Checked = true;
                    cbPLDeleteAll.Checked = true;
                    cbPLMoveAll.Checked = true;
                    cbPLViewAll.Checked = true;
                    cbPLPublishAll.Checked = true;
                    cbPLExportAll.Checked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        #endregion
    }
}
