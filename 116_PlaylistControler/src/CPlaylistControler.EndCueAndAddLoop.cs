/*
 * Sends end-cue, post-roll and as-run log commands to the player controller, and creates playlist
 * loops from the view's selected rows. The end-cue, post-roll and as-run calls reach the player
 * only when it is linked to PGM. When end cue is switched on, its GPI and preroll settings are
 * first loaded from stored config or from a configuration step. Loop creation expands selected
 * groups into their members, then does one of three things: updates an existing loop, rejects
 * bounds that cut across a group or another loop, or asks for a run count and adds the loop
 * through m_PlaylistsXT. Each public method logs exceptions instead of letting them escape.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using static JallaDex.JallaDex;


using IpdDataObject;
using Log.CLog;


using PlayerControler;

using VideoPanel;
using TORVOLINMessageBox;

using static ShuttlePro.CShuttlePro;

using BinManager;
using XFileManager;
using UserManager;
using MonitoringManager;
using ScreenManager;
using UndoManager;

namespace PlaylistControler
{
    public partial class CPlaylistControler : IMonitorable, PlayerControler.IChannelView
    {
        #region Public Methods

        public void SetEndCue(bool _endCueOn_Off)
        {
            try
            {
                // End cue is sent only when the player is on PGM, is not locked by tally or ACP
                // tally cue, and the user holds the end-cue right; otherwise the call does
                // nothing.
                if (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM && m_PlayerControler.LockType != LockType.eLockTally && m_PlayerControler.LockType != LockType.eLockACPTallyCue && UserManager.CanUseEndCue)
                {
                    if (_endCueOn_Off)
                    {
                        // Parameters are loaded only when switching on with no end cue number set
                        // (null or 0); a nonzero number means the player already has its settings.
                        if (m_PlayerControler.InfoPlayer.EndCueNum.IsNull || m_PlayerControler.InfoPlayer.EndCueNum.Value == 0)
                        {
                            EndCueConfig endCueConfig;
                            // Stored config is looked up per machine and channel, and its pulse
                            // duration and duration are narrowed to ushort for the player.
                            if (GetEndCueConfig((int)m_PlayerControler.MachineID, (byte)m_PlayerControler.CurrentChannelInfo.ChannelNum, out endCueConfig))
                            {
                                SetEndCueParam(endCueConfig.GpiNum, endCueConfig.GpiType, (ushort)endCueConfig.PulseDuration);
                                SetEndCuePreroll((ushort)endCueConfig.Duration);
                            }
                            else
                            {
                                // Without stored config, the configuration step must succeed, or
                                // the end cue is left off.
                                if (!ConfigureEndCue()) return;
                            }
                        }
                    }
                    // Reached both when switching off and when switching on after the parameters
                    // are in place.
                    m_PlayerControler.SetEndCue(_endCueOn_Off);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Forwards GPI number, GPI type and pulse duration unchanged; nothing is sent when the
        /// player is not linked to PGM.
        /// </summary>
        public void SetEndCueParam(byte _numGPI, byte _TypeGpi, ushort _duration)
        {
            try
            {
                if (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM)
                {
                    m_PlayerControler.SetEndCueParam(_numGPI, _TypeGpi, _duration);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Forwards the post-roll type and next-break flag under the same PGM link condition.
        /// </summary>
        public void SetPostRoll(UInt16 _postRollType, bool _nextBreak)
        {
            try
            {
                if (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM)
                {
                    m_PlayerControler.SetPostRoll(_postRollType, _nextBreak);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

        }

        public void SetAsRunLog()
        {
            try
            {
                if (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM)
                {
                    // Toggles the as-run log: a current value of 1 sends false, and any other
                    // value sends true.
                    m_PlayerControler.SetAsRunLog(m_PlayerControler.InfoPlayer.IsAsRunLogOn.Value == 1? false : true);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void AddLoop()
        {
            // A plain loop shows the run-count dialog, and the count comes from it.
            AddLoop(false, false);
        }

        public void AddLoop(bool _CounterLoop, bool _InfiniteLoop)
        {
            int i = 0;
            bool error = false;
            // Set when any involved element already belongs to a loop, which sends the call to the
            // update or nested-loop path instead of creating a loop.
            bool idloop = false;
            List<int> lselection = null;
            // IDs of selected group headers with none of their members selected; these groups are
            // expanded into their members below.
            List<int> listGroup = new List<int>();
            // Stays true only while every selected element has a loop ID and all share the same
            // one, so the existing loop is updated rather than nested.
            bool replace = true;
            List<uint> lofIdloop = new List<uint>();
            try
            {
                // The bound checks read lselection[0] and the last entry as loop start and end, so
                // the selection must be in order.
                lselection = ReorderSelectedItems(m_View.getClipListSelectedRows());
                for (i = 0; i < lselection.Count; i++)
                {
                    if (PlaylistElem[lselection[i]].Value.IDLoop.Value > 0)
                    {
                        idloop = true;
                        // A second, different loop ID means the selection spans loops, ruling out
                        // a replace.
                        if (lofIdloop.Count > 0 && !lofIdloop.Contains(PlaylistElem[lselection[i]].Value.IDLoop.Value))
                        {
                            replace = false;
                        }
                        else
                        {
                            lofIdloop.Add(PlaylistElem[lselection[i]].Value.IDLoop.Value);
                        }
                    }
                    else if (PlaylistElem[lselection[i]].Value.ElemType.Value == ElemPlsType.itemTypeGroup)
                    {
                        bool addGroup = true;
                        // Only later selected rows are scanned, because the ordered selection puts
                        // a group's members after its header.
                        for (int j = i + 1; j < lselection.Count; j++)
                        {
                            if (PlaylistElem[lselection[j]].Value.IsInGroupID.Value == PlaylistElem[lselection[i]].Value.ID.Value)
                            {
                                addGroup = false;
                                break;
                            }
                        }
                        if (addGroup)
                        {
                            listGroup.Add(PlaylistElem[lselection[i]].Value.ID.Value);
                        }
                    }
                    // Any selected element outside a loop also rules out a replace.
                    if (PlaylistElem[lselection[i]].Value.IDLoop.Value <= 0)
                    {
                        replace = false;
                    }
                }// for (i = 0; i < lselection.Count...
                if (listGroup.Count > 0)
                {
                    for (i = 0; i < m_PlaylistItem.PlaylistElems.Count; i++)
                    {
                        // Example: header row 3 with ID 7 is selected alone and rows 4, 5 and 6
                        // have IsInGroupID 7; those rows are added by IpdPosition, the header is
                        // removed below, and the selection becomes 4, 5, 6.
                        if (listGroup.Contains(m_PlaylistItem.PlaylistElems[i].Value.IsInGroupID.Value) && !lselection.Contains((int)m_PlaylistItem.PlaylistElems[i].Value.IpdPosition.Value))
                        {
                            // A member already in a loop sets idloop and stops the expansion;
                            // replace keeps the value from the selection scan.
                            if (m_PlaylistItem.PlaylistElems[i].Value.IDLoop.Value > 0)
                            {
                                idloop = true;
                                break;
                            }
                            lselection.Add((int)m_PlaylistItem.PlaylistElems[i].Value.IpdPosition.Value);
                        }
                    }
                    for (i = 0; i < m_PlaylistItem.PlaylistElems.Count; i++)
                    {
                        // Group headers are dropped so the loop bounds fall on actual members.
                        if (listGroup.Contains(m_PlaylistItem.PlaylistElems[i].Value.ID.Value))
                        {
                            lselection.Remove((int)m_PlaylistItem.PlaylistElems[i].Value.IpdPosition.Value);
                        }
                    }
                }
                // Sorted again because expanded members were appended at the end.
                lselection = ReorderSelectedItems(lselection);
               
                // The checks below reject loops that take only part of a group, unless they start
                // at its first element or end at its last.
                if (!idloop)
                {
                    if (PlaylistElem[lselection[0]].Value.ElemType.Value != ElemPlsType.itemTypeGroup)
                    {
                        if(PlaylistElem[lselection[lselection.Count - 1]].Value.ElemType.Value != ElemPlsType.itemTypeGroup)
                        {
                            // Starts inside a group and ends outside it while the row before the
                            // start is also grouped, so the loop would begin mid-group.
                            if(PlaylistElem[lselection[0]].Value.IsInGroupID.Value > 0 && PlaylistElem[lselection[lselection.Count - 1]].Value.IsInGroupID.Value <= 0 && lselection[0] - 1 >= 0 && PlaylistElem[lselection[0] - 1].Value.IsInGroupID.Value > 0)
                            {
                                error = true;
                            }
                            else if(PlaylistElem[lselection[0]].Value.IsInGroupID.Value <= 0 && PlaylistElem[lselection[lselection.Count - 1]].Value.IsInGroupID.Value > 0 && PlaylistElem.Count > lselection[lselection.Count - 1] + 1 && PlaylistElem[lselection[lselection.Count - 1] + 1].Value.IsInGroupID.Value > 0)
                            {
                                error = true;
                            }
                            else if(PlaylistElem[lselection[0]].Value.IsInGroupID.Value != PlaylistElem[lselection[lselection.Count - 1]].Value.IsInGroupID.Value &&  PlaylistElem.Count > lselection[lselection.Count - 1] + 1 && PlaylistElem[lselection[lselection.Count - 1] + 1].Value.IsInGroupID.Value > 0)
                            {
                                error = true;
                            }
                            else if(PlaylistElem[lselection[0]].Value.IsInGroupID.Value != PlaylistElem[lselection[lselection.Count - 1]].Value.IsInGroupID.Value && PlaylistElem[lselection[0]].Value.IsInGroupID.Value > 0 && PlaylistElem[lselection[lselection.Count - 1]].Value.IsInGroupID.Value > 0 && (!PlaylistElem[lselection[0]].Value.IsFirstElemOfGroup.Value || !PlaylistElem[lselection[lselection.Count - 1]].Value.IsLastElemOfGroup.Value))
                            {
                                error = true;
                            }
                        }
                        else
                        {
                            // Ending on a group header is accepted only when the start is a member
                            // of that same group.
                            if (PlaylistElem[lselection[0]].Value.IsInGroupID.Value <= 0)
                            {
                                error = true;
                            }
                            else if (PlaylistElem[lselection[0]].Value.IsInGroupID.Value != PlaylistElem[lselection[lselection.Count - 1]].Value.ID.Value)
                            {
                                error = true;
                            }
                        }
                    }
                    else
                    {
                        if (PlaylistElem[lselection[lselection.Count - 1]].Value.ElemType.Value != ElemPlsType.itemTypeGroup)
                        {
                            // Starting on a header fails when the end sits in another group and is
                            // not that group's last element.
                            if (PlaylistElem[lselection[0]].Value.ID.Value != PlaylistElem[lselection[lselection.Count - 1]].Value.IsInGroupID.Value && PlaylistElem[lselection[lselection.Count - 1]].Value.IsInGroupID.Value > 0 && !PlaylistElem[lselection[lselection.Count - 1]].Value.IsLastElemOfGroup.Value)
                            {
                                error = true;
                            }
                        }
                        else
                        {
                            // A selection that both starts and ends on group headers is always
                            // rejected.
                            error = true;
                        }
                    }
                }

                // The overlap message appears only when no existing loop is involved; otherwise
                // the replace flag decides.
                if (error && !idloop)
                {
                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(m_View.ParentForm, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_LOOPS_OVERLAP"), JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_LOOPS_OVERLAP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (idloop)
                {
                    if (replace)
                    {
                        UpdateLoop();
                    }
                    else
                    {
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(m_View.ParentForm, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_NESTED_LOOP_NOT_SUPPORTED"), JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_ERROR_LOOPS_OVERLAP_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                }
                else
                {
                    DialogResult retVal = DialogResult.None;
                    FrmAddLoop formAddLoop= null;
                    // An infinite loop skips the dialog, so retVal stays None.
                    if (!_InfiniteLoop)
                    {
                        if (_CounterLoop)
                        {
                            // For a counter loop, the element manager's infinite-loop flag is
                            // cleared before the dialog opens.
                            PlaylistElemManager.PlaylistElemMgr.InfinteLoopSelected = false;
                        }
                        formAddLoop = new FrmAddLoop();
                        formAddLoop.StartPosition = FormStartPosition.Manual;
                        ScreenManager.ScreenManager.SetFormLocation(formAddLoop, (Control)m_View);
                        retVal = formAddLoop.ShowDialog((Control)m_View);
                    }

                    if (retVal == DialogResult.OK || _InfiniteLoop)
                    {
                        PlaylistCtrlPlaylistElem playlistCtrlPlaylistElemStart = m_PlaylistItem.PlaylistElems[lselection[0]].Value;
                        PlaylistCtrlPlaylistElem playlistCtrlPlaylistElemEnd = m_PlaylistItem.PlaylistElems[lselection[lselection.Count - 1]].Value;
                        // Loop bounds must be Fx elements: a non-Fx start moves forward to the
                        // next Fx row anywhere later in the playlist, and stays put if there is
                        // none.
                        if (m_PlaylistItem.PlaylistElems[lselection[0]].Value.ElemType.Value != ElemPlsType.itemTypeFx)
                        {
                            for (i = lselection[0] + 1; i < m_PlaylistItem.PlaylistElems.Count; i++)
                            {
                                if (m_PlaylistItem.PlaylistElems[i].Value.ElemType.Value == ElemPlsType.itemTypeFx)
                                {
                                    playlistCtrlPlaylistElemStart = m_PlaylistItem.PlaylistElems[i].Value;
                                    break;
                                }
                            }
                        }
                        if (playlistCtrlPlaylistElemEnd.ElemType.Value != ElemPlsType.itemTypeFx)
                        {
                            // Likewise, a non-Fx end moves backward to the nearest earlier Fx row.
                            for (i = lselection[lselection.Count - 1] - 1; i >= 0; i--)
                            {
                                if (m_PlaylistItem.PlaylistElems[i].Value.ElemType.Value == ElemPlsType.itemTypeFx)
                                {
                                    playlistCtrlPlaylistElemEnd = m_PlaylistItem.PlaylistElems[i].Value;
                                    break;
                                }
                            }
                        }
                        // 65535 (UInt16.MaxValue) is the count passed on the infinite path, where
                        // no dialog returned OK.
                        UInt16 nbloop = 65535;
                        if (retVal == DialogResult.OK)
                        {
                            nbloop = formAddLoop.NbRunLoop;
                        }
                        // Each new loop is given a fresh Guid.
                        m_PlaylistsXT.AddLoop(playlistCtrlPlaylistElemStart, playlistCtrlPlaylistElemEnd, nbloop, Guid.NewGuid());
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // Runs on every exit, including after message boxes and caught exceptions; its
                    // own failures are logged so they do not escape the finally.
                    ActivateView();
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }
		#endregion Public Methods
    }

}
