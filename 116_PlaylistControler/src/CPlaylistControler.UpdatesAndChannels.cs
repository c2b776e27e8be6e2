/*
 * Handles playlist update notifications, make-online results and channel selection for the
 * playlist controller. Updates take two steps: doStartUpdate stashes the incoming item and wakes a
 * refresh thread through flags and m_RefreshTimerThreadManualResetEvent, then DoUpdatePl clones
 * the stashed item into the current playlist, recues it if asked and repaints the view.
 * Make-online callbacks relink, unlink or recue, depending on how the new playlist's serial
 * compares with the open channel's. Channel opening runs thOpenChannel under thisLock, asks
 * MakeOnlineTobeDone first and then calls LinkToPGM, which re-syncs effect mode, shuttle state,
 * the remote's channel-change subscription and the playlist loaded on the player.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using ZaltaRel;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using JallaDex;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using RenlaNix;
using ControlPanel;
using ErrorManager;
using IpdDataObject;
using LicenceMgr;
using MonitoringManager;
using PlayerControler;
using Settings;
using static Settings.CSettingList;
using StatusPollingII;
using VideoPanel;
using XFileManager;
using static JallaDex.JallaDex;

namespace PlaylistControler
{
    public partial class CPlaylistControler : IMonitorable, IChannelView
    {
        #region Interface VideoPanelForm
        /// <summary>
        /// Management of Start of update a playlist
        /// </summary>
        /// <param name="_playlistItem"></param>
        private void doStartUpdate(PlaylistItem _playlistItem)
        {
            try
             {

                // Only stored here; DoUpdatePl applies it later. A second update that arrives
                // before the refresh runs replaces the stored item, so only the latest one is
                // applied.
                m_tempPlaylistItem = _playlistItem;


                // When no refresh is pending, mark one pending, clear the extra-update flag and
                // signal the refresh thread. When one is already pending, only m_NeedSomeRefresh
                // is raised and no second signal is sent, so a burst of updates shares the pending
                // wake-up.
                if (!m_NeedOneRefresh)
                {
                    m_NeedSomeRefresh = false;
                    m_NeedOneRefresh = true;
                    // This Set call is the only signal issued here. Without it, the stored item
                    // would not reach DoUpdatePl through this path.
                    m_RefreshTimerThreadManualResetEvent.Set();
                }
                else
                {
                    m_NeedSomeRefresh = true;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Management of Update a playlist
        /// </summary>
        private void DoUpdatePl()
        {
            // Applies the item stored by doStartUpdate. A ThreadAbortException is swallowed
            // silently, while any other exception, including a null stored item, is logged.
            try
            {
                m_LastEventsReceived = DateTime.Now;

                // Works on a clone of the stored item rather than on its reference, so
                // m_PlaylistItem and m_tempPlaylistItem are separate objects from here on.
                m_PlaylistItem = (PlaylistItem)m_tempPlaylistItem.Clone();

                // Runs before the recue step, so the recue below already sees the new playlist in
                // m_PlaylistItem.
                CalculDurationOfLoop();
                // A recue request is honoured once per update. A non-empty playlist becomes the
                // recue target (ID, Lsm playlist number, serial). An empty playlist clears the
                // target. recue(0) runs in both cases, and the flag is reset afterwards.
                if (m_MustRecuePlAfterPlUpdated)
                {
                    if (m_PlaylistItem.PlaylistElems.Count > 0)
                    {
                        m_waitingForRecuePlID = new RecuePlaylistIdentifiants(m_PlaylistItem.ID.Value, m_PlaylistItem.LsmPlaylistNum.Value, m_PlaylistItem.LsmSerialNum.Value);
                    }
                    else
                    {
                        m_waitingForRecuePlID = null;
                    }
                    recue(0);
                    m_MustRecuePlAfterPlUpdated = false;
                }
                // The last command on-air time is cleared before the on-air info is refreshed from
                // GetCurrentInfoPlay.
                m_LastCommandPlaylistOnAirTime = TimeCode.Empty;
                SetOnairInfo(GetCurrentInfoPlay());
                // The view is repainted only when it exists, the controller is linked to a
                // playlist and the playlist ID is positive. The position-check event is signalled
                // only in that case too.
                if (m_View != null && m_tempPlaylistItem != null && 
                    PlaylistItem.ID.Value > 0 && m_PlaylistsXT.IsLinkedToPlaylist)
                {
                    m_View.repaintClipList(m_PlaylistItem);
                    m_View.PlaylistUpdated(m_PlaylistItem);
                    m_ManualResetEventCheckPosition.Set();
                }
            }
             catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Management of Playlist deletion
        /// </summary>
        public void PlaylistDeleted()
        {
            // With no current playlist, the deletion report is skipped, but Unlink and the view
            // notification still run.
            try
            {
                if (m_PlaylistItem != null)
                {
                    // The ID is read before Unlink runs, which is why this call comes first.
                    PerformePlaylistDeleted(m_PlaylistItem.ID.Value);
                }
                Unlink();

                if (m_View != null)
                {
                    m_View.PlaylistDeleted();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Management of a failed Playlist deletion
        /// </summary>
        public void PlaylistDeleteFailed(string _ErrorMessage)
        {
            try
            {
                // Reported only when a playlist is held. Link state and view are left unchanged.
                if (m_PlaylistItem != null)
                {
                    PerformePlaylistDeleteFailed(m_PlaylistItem.ID.Value, _ErrorMessage);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Management of the end of a MakeOnline
        /// </summary>
        public void MadeOnlineDone(PlaylistItem _NewPlaylist, int _OldPlaylistID)
        {
            try
            {
                // The completion is forwarded before the link decision, so it always runs unless
                // it throws.
                PerformeMakeOnlineDone(_NewPlaylist, _OldPlaylistID);
                // When both the open channel and the new playlist have a positive serial and the
                // two differ, the playlist now belongs to another serial than the channel, so the
                // controller unlinks. Example: channel 12, playlist 15 gives an unlink. Channel
                // 12, playlist 12 falls through to linking the new ID.
                if (m_PlayerControler != null && m_PlayerControler.CurrentChannelInfo != null && 
                    m_PlayerControler.CurrentChannelInfo.LsmSerialNumber > 0 && _NewPlaylist.LsmSerialNum.Value > 0 &&
                    m_PlayerControler.CurrentChannelInfo.LsmSerialNumber != _NewPlaylist.LsmSerialNum.Value)
                {
                    Unlink();

                    if (m_View != null)
                    {   
                        m_View.PlaylistDeleted();
                        // A fresh empty PlaylistItem is painted so the clip list shows no
                        // elements.
                        m_View.repaintClipList(new PlaylistItem());
                    }
                }

                else if (_NewPlaylist.ID.Value > 0)
                {
                    // A new ID of 0 or less leaves the link state as it is.
                    LinkToPlaylist(_NewPlaylist.ID.Value, false);
                }

                // A recue requested before make-online is carried out only when the new playlist's
                // serial matches the channel's, or when the player is the LoRes one. Otherwise the
                // flag stays set for a later completion.
                if (m_PlayerControler != null && m_MustRecuePlAfterMakeOnline && m_PlayerControler.CurrentChannelInfo != null)
                {

                    if (m_PlayerControler.CurrentChannelInfo.LsmSerialNumber == _NewPlaylist.LsmSerialNum.Value || m_PlayerControler.IsLoResPlayer)
                    {
                        m_MustRecuePlAfterMakeOnline = false;
                        // The new playlist replaces the current one directly here, not through the
                        // doStartUpdate and DoUpdatePl path. The recue target follows the same
                        // empty and non-empty rule as in DoUpdatePl.
                        m_PlaylistItem = (PlaylistItem)_NewPlaylist.Clone();
                        if (m_PlaylistItem.PlaylistElems.Count > 0)
                        {
                            m_waitingForRecuePlID = new RecuePlaylistIdentifiants(m_PlaylistItem.ID.Value, m_PlaylistItem.LsmPlaylistNum.Value, m_PlaylistItem.LsmSerialNum.Value);
                        }
                        else
                        {
                            m_waitingForRecuePlID = null;
                        }
                        recue(0);
                    }
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Recue the playlist if make online has been made on a linked playlist
        /// </summary>
        public void MakeOnlineOnALinkedPlaylist()
        {
            try
            {
                // recue is called, with its second argument true, only when the channel has a
                // positive MSListID or FillKeyID. A missing player controller or channel info
                // throws and is logged.
                if (m_PlayerControler.CurrentChannelInfo.MSListID > 0 || m_PlayerControler.CurrentChannelInfo.FillKeyID > 0)
                {
                    recue(0, true);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    

        /// <summary>
        /// Show progress of MakeOnline
        /// </summary>
        /// <param name="_percentage"></param>
        public void MakeOnlineProgressing(byte _percentage)
        {
            try
            {
                // The percentage reaches the view only while the player controller has current
                // channel info.
                if (m_PlayerControler != null && m_PlayerControler.CurrentChannelInfo != null)
                {
                    m_View.setOnlineProgressBar(_percentage);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Handles a failed make-online. With a program channel linked, it falls back to the last
        /// loaded playlist when that differs from the failed one, or else unlinks the playlist on
        /// show. The failure is then reported whether or not a link change happened.
        /// </summary>
        public void MakeOnlineFailed(PlaylistItem _PlaylistItem, string _ErrorMessage)
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    // Example: last loaded ID 7, failed ID 9 relinks to 7. Failed ID 7, or no last
                    // loaded playlist, goes to the unlink branch when a playlist is held.
                    if (m_LastPlaylistItemLoaded != null && m_LastPlaylistItemLoaded.ID.Value > 0 && _PlaylistItem.ID.Value != m_LastPlaylistItemLoaded.ID.Value)
                    {
                        LinkToPlaylist(m_LastPlaylistItemLoaded.ID.Value, false);
                        // Cleared so the fallback playlist is used only once.
                        m_LastPlaylistItemLoaded = null;
                    }
                    else if (m_PlaylistItem != null)
                    {
                        Unlink();
                        m_View.PlaylistDeleted();
                    }
                }

                PerformeMakeOnlineFailed(_PlaylistItem, _ErrorMessage);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Gestion De Canal

        internal void BuildLsmChannel()
        {
            try
            {
                // Picks the serial for the popup. With no program channel linked, it is the
                // current channel's serial. With one linked it is 0, which leaves the local
                // channel section out of the menu.
                if (!m_PlayerControler.IsLinkedToPGM)
                {
                
                    PopupManagement(m_PlayerControler.CurrentChannelInfo.LsmSerialNumber);
                }
                else
                {
                    PopupManagement(0);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }


        /// <summary>
        /// Rebuilds the channel popup from scratch. A fixed header (second-controller entry,
        /// separator, NONE, separator) fills positions 0 to 3. When _SN is non-zero, the channels
        /// of that serial follow, then a separator. After that comes either one submenu per serial
        /// (channel-tree view) or a flat list of network channels. The finished list reaches the
        /// view in one call.
        /// </summary>
        public void PopupManagement(int _SN)
        {
            try
            {
                // True only when the user's XT view setting is ChannelsTree. PlaylistTree is the
                // starting value that GetUserSetting may overwrite.
                bool m_IsInShuttle;
                Settings.CSettingList.ViewXTStructure viewXTStructure = Settings.CSettingList.ViewXTStructure.PlaylistTree;
                this.UserManager.GetUserSetting(CSettingInfo.SettingsID.EDIT_VIEW_XT_STRUCTURE, ref viewXTStructure);
                if (viewXTStructure == Settings.CSettingList.ViewXTStructure.ChannelsTree)
                {
                    m_IsInShuttle = true;
                }
                else
                {
                    m_IsInShuttle = false;
                }

                ArrayList m_ChannelLocalList;
                bool m_IgnoreLock = false;
                // clear popupmenu and add shuttle items
                m_View.ClearAllPopupChannel();
                // Header entries are added in a fixed order. Position 0 is adjusted just below,
                // and the offsets of later entries depend on these four items.
                List<ToolStripItem> tooltipItemList = new List<ToolStripItem>();
                tooltipItemList.Add(new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_SECOND_CONTROLER")));       // 0
                tooltipItemList.Add(new ToolStripSeparator());

                // Test if the lock is enable for this channel and avoid to take it if needed
                if (m_PlayerControler.IsLinkedToPGM
                    && m_PlayerControler.ChannelIsInExclusiveConfig
                    && m_PlayerControler.ChannelLockType != LockType.ExclusiveAccess
                    && m_PlayerControler.ChannelLockType != LockType.ExclusiveEditingAccess)
                {
                    // Entry 0 when linked to a program channel in exclusive configuration whose
                    // lock is neither exclusive kind: enabled, and checked while this controller
                    // lacks control. Otherwise it is enabled only while lacking control, and never
                    // checked.
                    if (tooltipItemList.Count > 0)
                    {
                        tooltipItemList[0].Enabled = true;
                        ((ToolStripMenuItem)tooltipItemList[0]).Checked = !m_PlayerControler.HasControl;
                    }
                }
                else
                {
                    if (tooltipItemList.Count > 0)
                    {               
                        tooltipItemList[0].Enabled = (!m_PlayerControler.HasControl);
                        ((ToolStripMenuItem)tooltipItemList[0]).Checked = false;
                    }
                }	// end if

                tooltipItemList.Add(new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString("NONE")));
                tooltipItemList.Add(new ToolStripSeparator());
                // Stays -1 when no local section is built. The sections below rely on it to find
                // the items they add.
                int l_intTagIndex = -1;
                if (_SN != 0)
                {
                    // Local channel items begin right after the four header items, which is why
                    // they are addressed at l_intTagIndex + 4.
                    m_ChannelLocalList = refreshChannelLocalListFromDB(_SN);
                    l_intTagIndex = 0;
                    for (; l_intTagIndex < m_ChannelLocalList.Count; l_intTagIndex++)
                    {
                        ChannelInfos cc = (ChannelInfos)m_ChannelLocalList[l_intTagIndex];

                        string l_strMenuEntry = "";
                        // Label rule shared by every section. A channel still named PGM plus its
                        // number, or with no name, shows its default name; any other name is shown
                        // as is. Example: ChannelNum 2 named PGM2 shows DefaultName, and one named
                        // Studio shows Studio.
                        if (cc.ChannelName == "PGM" + cc.ChannelNum)
                        {
                            l_strMenuEntry = cc.DefaultName;
                        }
                        else if (cc.ChannelName != null && cc.ChannelName != "")
                        {
                            l_strMenuEntry = cc.ChannelName;
                        }
                        else
                        {
                            l_strMenuEntry = cc.DefaultName;
                        }
                        // The user's default player is marked only when both serial and channel
                        // number match. Num is cast to byte before comparing.
                        if (this.UserManager.DefaultPlayer != null && cc.LsmSerialNumber == this.UserManager.DefaultPlayer.LsmSerialNum
                            && cc.ChannelNum == (byte)this.UserManager.DefaultPlayer.Num)
                        {
                            l_strMenuEntry += " - " + JallaDex.JallaDex.RsxMgr.GetString("DEFAULT");
                        }

                        tooltipItemList.Add(new ToolStripMenuItem(l_strMenuEntry));
                        if (!m_IgnoreLock)
                        {
                            tooltipItemList[l_intTagIndex + 4].Tag = cc;	// link Id
                        }
                        // The entry for the channel open on this player (same player serial and
                        // channel number, while linked) is enabled and checked.
                        if (m_PlayerControler.IsLinkedToPGM
                            && m_PlayerControler.PlayerSerialNumber == cc.LsmSerialNumber
                            && m_PlayerControler.CurrentChannelInfo.ChannelNum == cc.ChannelNum
                            && l_intTagIndex + 4 < tooltipItemList.Count)
                        {
                            tooltipItemList[l_intTagIndex + 4].Enabled = true;
                            ((ToolStripMenuItem)tooltipItemList[l_intTagIndex + 4]).Checked = true;
                        }
                    }	// end for
                    // After the loop, l_intTagIndex equals the number of local channels, and this
                    // separator closes the section.
                    tooltipItemList.Add(new ToolStripSeparator());
                }

                if (m_IsInShuttle)
                {
                    #region Shuttle
                    // A new parent item named after the Lsm starts whenever a channel's serial
                    // differs from the previous one. Adjacent channels with the same serial
                    // therefore share one submenu, and itemDropDown restarts at 0 for each parent.
                    ArrayList al_channels = refreshChannelNetworkListFromDB(_SN);
                    int prev_sn = -1;
                    int itemDropDown = 0;

                    for (int i = 0; i < al_channels.Count; i++)
                    {
                        ChannelInfos ci = (ChannelInfos)al_channels[i];

                        if (prev_sn != ci.LsmSerialNumber)
                        {
                            m_IgnoreLock = true;
                            itemDropDown = 0;
                            tooltipItemList.Add(new ToolStripMenuItem(ci.LsmName));
                            if (!m_IgnoreLock)
                            {
                                tooltipItemList[l_intTagIndex + 5].Tag = ci;	// link Id
                            }
                            m_IgnoreLock = false;

                            prev_sn = ci.LsmSerialNumber;
                            // Moves l_intTagIndex so that l_intTagIndex + 4 points at the parent
                            // just added. Example: with 3 local channels, positions 0 to 7 hold
                            // header, locals and separator, the parent lands at 8, and
                            // l_intTagIndex goes from 3 to 4. With no local section it goes from
                            // -1 to 0, giving position 4.
                            l_intTagIndex++;
                        }

                        if (ci.ChannelName == "PGM" + ci.ChannelNum)
                        {
                            // Each child carries its ChannelInfos in Tag and is addressed by
                            // itemDropDown within the current parent's DropDownItems.
                            ToolStripMenuItem dm = new ToolStripMenuItem();
                            ((ToolStripMenuItem)tooltipItemList[l_intTagIndex + 4]).DropDownItems.Add(dm);
                            ((ToolStripMenuItem)tooltipItemList[l_intTagIndex + 4]).DropDownItems[itemDropDown].Tag = ci;
                            ((ToolStripMenuItem)tooltipItemList[l_intTagIndex + 4]).DropDownItems[itemDropDown].Text = ci.DefaultName;
                        }
                        else
                        {
                            ToolStripMenuItem dm = new ToolStripMenuItem();
                            ((ToolStripMenuItem)tooltipItemList[l_intTagIndex + 4]).DropDownItems.Add(dm);
                            ((ToolStripMenuItem)tooltipItemList[l_intTagIndex + 4]).DropDownItems[itemDropDown].Tag = ci;

                            if (ci.ChannelName != null && ci.ChannelName != "")
                            {
                                ((ToolStripMenuItem)tooltipItemList[l_intTagIndex + 4]).DropDownItems[itemDropDown].Text = ci.ChannelName;
                            }
                            else
                            {
                                ((ToolStripMenuItem)tooltipItemList[l_intTagIndex + 4]).DropDownItems[itemDropDown].Text = ci.DefaultName;
                            }
                        }
                        // add marker for default channel
                        if (this.UserManager.DefaultPlayer != null && ci.LsmSerialNumber == this.UserManager.DefaultPlayer.LsmSerialNum
                            && ci.ChannelNum == (byte)this.UserManager.DefaultPlayer.Num)
                        {
                            // The default player suffix here uses a different resource key from
                            // the local section's.
                            ToolStripItem tsi = ((ToolStripMenuItem)tooltipItemList[l_intTagIndex + 4]).DropDownItems[itemDropDown];
                            tsi.Text = tsi.Text + " " + JallaDex.JallaDex.RsxMgr.GetString("CHANNELEXPLORER_DEFAULT_PLAYER");

                        }

                        // insert handler if needed for each players
                        if (itemDropDown == 0)
                        {
                            ((ToolStripMenuItem)tooltipItemList[l_intTagIndex + 4]).DropDownItemClicked += new ToolStripItemClickedEventHandler(ChildItemChannel_DropDownItemClicked);
                        }
                        // Counting children is what limits the DropDownItemClicked subscription to
                        // the first child of each parent, so each parent gets one handler.
                        itemDropDown++;
                    }	// end for

                    #endregion
                }

                else
                {
                    #region possibilities
                    ArrayList al_channels = refreshChannelNetworkListFromDB(_SN);

                    // Turns l_intTagIndex into the absolute position of the next item. With no
                    // local section it is 4, right after the header. Otherwise it is the local
                    // count plus 5, skipping header and closing separator. Example: 3 local
                    // channels give 8.
                    if (l_intTagIndex == -1)
                    {
                        l_intTagIndex = 4;
                    }
                    else
                    {
                        l_intTagIndex += 5;
                    }

                    for (int i = 0; i < al_channels.Count; i++)
                    {
                        ChannelInfos ci = (ChannelInfos)al_channels[i];
                        string l_strMenuEntry = "";

                        if (ci.ChannelName == "PGM" + ci.ChannelNum)
                        {
                            l_strMenuEntry = ci.DefaultName;
                        }
                        else if (ci.ChannelName != null && ci.ChannelName != "")
                        {
                            l_strMenuEntry = ci.ChannelName;
                        }
                        else
                        {
                            l_strMenuEntry = ci.DefaultName;
                        }
                        if (this.UserManager.DefaultPlayer != null && ci.LsmSerialNumber == this.UserManager.DefaultPlayer.LsmSerialNum
                            && ci.ChannelNum == (byte)this.UserManager.DefaultPlayer.Num)
                        {
                            // add marker for default channel
                            l_strMenuEntry += " " + JallaDex.JallaDex.RsxMgr.GetString("CHANNELEXPLORER_DEFAULT_PLAYER");
                        }

                        tooltipItemList.Add(new ToolStripMenuItem(l_strMenuEntry));

                        if (!m_IgnoreLock)
                        {
                            // Tags the item just added, and l_intTagIndex then advances in step
                            // with the list.
                            tooltipItemList[l_intTagIndex].Tag = ci;	// link Id
                        }
                        l_intTagIndex++;
                    }	// end for

                    #endregion

                }
                // Replaces the popup contents in one call, after ClearAllPopupChannel emptied it
                // at the start.
                m_View.AddItemToPopupChannel(tooltipItemList);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        public void ChildItemChannel_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        /// <summary>
        /// Open a channel
        /// </summary>
        /// <param name="_RoutageMachineNum"></param>
        /// <param name="_ChannelNum"></param>
        /// <param name="_SerialNumber"></param>
        public void doOpenChannel(uint _RoutageMachineNum, int _ChannelNum, int _SerialNumber)
        {
            // Defaults to running the open on a separate thread.
            doOpenChannel(_RoutageMachineNum, _ChannelNum, _SerialNumber, true);
        }

        /// <summary>
        /// Open a channel
        /// </summary>
        /// <param name="_RoutageMachineNum"></param>
        /// <param name="_ChannelNum"></param>
        /// <param name="_SerialNumber"></param>
        public void doOpenChannel(uint _RoutageMachineNum, int _ChannelNum, int _SerialNumber, bool execInAsynch)
        {
            try
            {
                // Packs the three arguments into one object, because the thread start passes a
                // single parameter to thOpenChannel.
                ThreadOpenChannelObject tm = new ThreadOpenChannelObject(_RoutageMachineNum, _ChannelNum, _SerialNumber);
                if (execInAsynch)
                {
                    // Each request gets its own thread. Requests are serialised inside
                    // thOpenChannel by thisLock, and errors there are logged by that method, not
                    // here.
                    new Thread(thOpenChannel).Start(tm);
                }
                else
                {
                    thOpenChannel(tm);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Open a channel Thread
        /// </summary>
        /// <param name="parametters"></param>
        private void thOpenChannel(object parametters)
        {
            try
            {
                // Holding thisLock keeps concurrent open requests from interleaving their unlink
                // and link steps.
                lock (thisLock)
                {
                    if (parametters is ThreadOpenChannelObject)
                    {
                        int _ChannelNum = ((ThreadOpenChannelObject)parametters).ChannelNum;
                        uint _RoutageMachineNum = ((ThreadOpenChannelObject)parametters).RoutageMachineNum;
                        int _SerialNumber = ((ThreadOpenChannelObject)parametters).SerialNumber;

                        // Proceeds when no program channel is linked, or when the linked one
                        // differs by serial or channel number. Example: linked to serial 5 channel
                        // 2, a request for 5/2 does nothing, while 5/3 proceeds.
                        if (m_PlayerControler == null || ((m_PlayerControler.CurrentChannelInfo == null && !m_PlayerControler.IsLinkedToPGM) ||
                            (!m_PlayerControler.IsLinkedToPGM || (m_PlayerControler.CurrentChannelInfo.LsmSerialNumber != _SerialNumber ||
                                                                m_PlayerControler.CurrentChannelInfo.ChannelNum != _ChannelNum))))
                        {
                            //ask MakeOnline
                            if (_SerialNumber == 0 || MakeOnlineTobeDone(_SerialNumber))
                            {
                                // A serial of 0 skips the make-online question. Otherwise
                                // MakeOnlineTobeDone must return true. An existing program link is
                                // dropped before the new one is made.
                                if (m_PlayerControler.IsLinkedToPGM)
                                {
                                    UnLinkChannel();
                                }
                                LinkToPGM(_RoutageMachineNum, (byte)_ChannelNum, false);
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Open the workstation Channel
        /// </summary>
        public void doOpenWorkstationChannel()
        {
            try
            {
                // Runs synchronously. It proceeds when the open channel differs from the user's
                // workstation channel by serial or number, and does nothing when no workstation
                // channel is set.
                if (m_PlayerControler == null || this.UserManager.WorkstationChannel == null || m_PlayerControler.CurrentChannelInfo.LsmSerialNumber != this.UserManager.WorkstationChannel.LsmSerialNum.Value
                    || m_PlayerControler.CurrentChannelInfo.ChannelNum != this.UserManager.WorkstationChannel.Num.Value)
                {
                    //ask MakeOnline
                    if (this.UserManager.WorkstationChannel != null && MakeOnlineTobeDone(this.UserManager.WorkstationChannel.LsmSerialNum.Value))
                    {
                        if (m_PlayerControler.IsLinkedToPGM)
                        {
                            UnLinkChannel();
                        }
                        // With the workstation flag set, LinkToPGM ignores the machine and channel
                        // arguments.
                        LinkToPGM(0, 0, true);
                    }
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Create and configurate the playerControler to tne pgm channel
        /// </summary>
        /// <param name="_MachineID">the machine routage id</param>
        /// <param name="_PlayerChannelNum">the channel of the player</param>
        public TorvoLinCode LinkToPGM(uint _MachineID, byte _PlayerChannelNum, bool _WorkstationChannel)
        {
            // Starts as NOT_OK, so an exception before linking reports failure.
            TorvoLinCode l_Ret = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                // Three link modes, checked in order: the workstation flag, then machine ID 0
                // selecting the LoRes link, then the given machine and channel.
                if (_WorkstationChannel)
                {
                    l_Ret = m_PlayerControler.LinkToWorkstationChannel();
                }
                else if (_MachineID == 0)
                {
                    l_Ret = m_PlayerControler.LinkToLoRes();
                }
                else
                {
                    l_Ret = m_PlayerControler.LinkToPGM(_MachineID, _PlayerChannelNum);
                }

                // All follow-up syncing happens only when the link returned OK.
                if (l_Ret == TorvoLinReturnCode.General.Default.OK)
                {
                    VerifyEffectMode();
                    GetShuttlePro();

                    if (StaticMatrixFunction.matrix != null && StaticMatrixFunction.matrix.GetRemote() != null)
                    {
                        // Subscribes so that a channel change on the remote recomputes shuttle
                        // state. UnLinkChannel removes it with a new delegate, which matches
                        // because delegates compare by target and method.
                        StaticMatrixFunction.matrix.GetRemote().EventChannelChange += new System.EventHandler(PlayListController_EventChannelChange);
                    }

                    //if channel send it in tc or playlist mode then send it to Gui
                    if (!m_PlayerControler.IsLoResPlayer && m_PlayerControler.InfoPlayer.IsTimeLine.Value == 0)
                    {
                        // Only for a non-LoRes, non-timeline player in one of the three TC states,
                        // where the playlist loaded on the player is looked up and linked.
                        if (m_PlayerControler.StatePlayer == global::PlayerControler.enumStatePlayer.PLAYER_IN_TC ||
                            m_PlayerControler.StatePlayer == global::PlayerControler.enumStatePlayer.PLAYER_IN_TC_NOT_IN_PLAYLIST ||
                            m_PlayerControler.StatePlayer == global::PlayerControler.enumStatePlayer.PLAYER_IN_TC_NOT_POSSIBLE)
                        {
                            InfoPlayer dc = GetCurrentInfoPlay();
                            // Because && binds tighter than ||, this reads as: not linked, or
                            // (non-timeline info and playlist number differs), or serial differs.
                            // Example: linked to number 3 on serial 12 while the player reports
                            // number 4 gives a relink.
                            if (!IsLinkedToPlaylist || (dc.IsTimeLine.Value == 0 && (byte)dc.NumPLst != PlaylistItem.LsmPlaylistNum.Value || m_PlayerControler.CurrentChannelInfo.LsmSerialNumber != PlaylistItem.LsmSerialNum.Value))
                            {
                                // Fills PlaylistLoadedID for that playlist number. A value of 0 or
                                // less leaves the current link untouched.
                                m_PlayerControler.GetPlaylistID((byte)dc.NumPLst);
                                if (m_PlayerControler.PlaylistLoadedID > 0)
                                {
                                    LinkToPlaylist(m_PlayerControler.PlaylistLoadedID, true);
                                    if (PlaylistItem != null && PlaylistItem.ID.Value > 0)
                                    {
                                        SetOnairInfo(dc);
                                        m_View.repaintClipList(PlaylistItem);
                                        m_View.PlaylistUpdated(PlaylistItem);

                                    }

                                }
                            }
                        }
                    }
                    // The on-air state and times are pushed after any relink, so the view reflects
                    // the newly linked playlist.
                    m_View.OnAirChanged(m_PlayerControler.OnAir);

                    SetOnAirTimes();
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return (l_Ret);
        }

        /// <summary>
        /// un link the channel
        /// </summary>
        public TorvoLinCode UnLinkChannel()
        {
            TorvoLinCode l_Ret = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                // The player is unlinked first so that GetShuttlePro recomputes shuttle state
                // without the old channel, and only then is the remote subscription removed.
                m_PlayerControler.UnLink();
                GetShuttlePro();
                if (StaticMatrixFunction.matrix.GetRemote() != null)
                {
                    StaticMatrixFunction.matrix.GetRemote().EventChannelChange -= new System.EventHandler(PlayListController_EventChannelChange);
                }
            }
            catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
            return (l_Ret);
        }

        private void PlayListController_EventChannelChange(object sender, EventArgs e)
        {
            try
            {
                // Keeps the view's shuttle flag in step with the remote's current channel.
                GetShuttlePro();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private bool OpenOnAirChannel(uint _RoutageMachineNum, int _ChannelNum)
        {
            try
            {
                // The channel number is converted to zero-based before the query. Example: channel
                // 1 is passed as 0.
                StatusPollingClient.IsPlayerOnAir(_RoutageMachineNum, (byte)(_ChannelNum - 1));
            }

            catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
            return true;
        }

        private void VerifyEffectMode()
        {
            try
            {
                // Effects are enabled only for a linked program channel whose channel info reports
                // IsPgmChannel. Any other state disables them.
                if (m_PlayerControler != null &&
                    m_PlayerControler.IsLinkedToPGM)
                {
                    m_View.EffectIsEnable(m_PlayerControler.CurrentChannelInfo.IsPgmChannel());
                }
                else
                {
                    m_View.EffectIsEnable(false);
                }
            }
            catch (Exception ex) { Log.CLog.Log.AddException(m_LogType, ex); }
        }

        private void GetShuttlePro()
        {
            try
            {
                // A named remote set to serial 0 and player 0 counts as linked while the LoRes
                // player is open. Otherwise the remote's serial and its player index, converted by
                // GetNumIndexBasedOnNum, must match the open channel, with a non-zero machine ID
                // and channel number.
                if (m_View != null && StaticMatrixFunction.matrix != null && StaticMatrixFunction.matrix.GetRemote() != null)
                {
                    int l_intSN = StaticMatrixFunction.matrix.GetRemote().SerialNum;
                    byte l_bytPlayer = StaticMatrixFunction.matrix.GetRemote().Player;

                    if (StaticMatrixFunction.matrix.GetRemote().ChannelName != "" && m_PlayerControler.IsLoResPlayer && l_intSN == 0 && l_bytPlayer == 0)
                    {
                        m_View.IsLinkedToShuttle = true;
                    }
                    else if (l_intSN == m_PlayerControler.CurrentChannelInfo.LsmSerialNumber
                        && RenlaNix.CUtilities.GetNumIndexBasedOnNum(l_bytPlayer) == (byte)m_PlayerControler.CurrentChannelInfo.ChannelNum)
                    {
                        if (m_PlayerControler.MachineID != 0 && m_PlayerControler.CurrentChannelInfo.ChannelNum != 0)
                        {
                            m_View.IsLinkedToShuttle = true;
                        }
                        else
                        {
                            m_View.IsLinkedToShuttle = false;
                        }
                    }
                    else
                    {
                        m_View.IsLinkedToShuttle = false;
                    }
                }

                // A link to remote B sets the flag on, overriding whatever the checks above
                // decided.
                if (m_PlayerControler.IsLinkedToRemoteB)
                {
                    m_View.IsLinkedToShuttle = true;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region management de playlist

        /// <summary>
        /// Every overload funnels into the four-argument form, with -1 as the default playlist
        /// number and null as the default parent form.
        /// </summary>
        public bool MakeOnlineTobeDone(int _LsmSerialNum)
        {
            return MakeOnlineTobeDone(_LsmSerialNum, (Control)null);
        }
        public bool MakeOnlineTobeDone(int _LsmSerialNum, Control _ParentForm)
        {
            bool _bolOut = false;
            return MakeOnlineTobeDone(_LsmSerialNum,-1, out _bolOut, _ParentForm);
        }
        public bool MakeOnlineTobeDone(int _LsmSerialNum, out bool _MakeOnlineDone)
        {
            return MakeOnlineTobeDone(_LsmSerialNum, -1, out _MakeOnlineDone);
        }
        public bool MakeOnlineTobeDone(int _LsmSerialNum, int _LspPlaylistNum)
        {
            bool _bolOut = false;
            return MakeOnlineTobeDone(_LsmSerialNum, _LspPlaylistNum, out _bolOut);
        }
        public bool MakeOnlineTobeDone(int _LsmSerialNum, int _LspPlaylistNum, out bool _MakeOnlineDone)
        {
            return MakeOnlineTobeDone(_LsmSerialNum, _LspPlaylistNum, out _MakeOnlineDone, null);
        }
        /// <summary>
        /// Returns false only when the user lacks configure rights or MakeOnline refuses. With no
        /// playlist, a serial of 0 or less, or a playlist already on that serial, it returns true
        /// with _MakeOnlineDone false, so callers carry on. An exception is logged and leaves the
        /// result true.
        /// </summary>
        public bool MakeOnlineTobeDone(int _LsmSerialNum, int _LspPlaylistNum, out bool _MakeOnlineDone, Control _ParentForm)
        {
            bool bolRet = true;

            List<int> _LstLsmSerialNum = new List<int>();
            _MakeOnlineDone = false;
            try
            {
                if ((PlaylistItem != null) && PlaylistItem.ID.Value > 0 && _LsmSerialNum > 0)
                {
                    // Example: playlist serial 0 and target 12 makes online as NEW_PLAYLIST.
                    // Playlist serial 7 and target 12 uses ASK_NEW_PLAYLIST. Playlist serial 12
                    // and target 12 skips the call.
                    if ((PlaylistItem.LsmSerialNum.Value != _LsmSerialNum) || (PlaylistItem.LsmSerialNum.Value == 0))
                    {
                        if (UserManager.CanI(global::UserManager.PLAYLIST.CONFIGURE,-1))
                        {
                                // Fills the target serial list from the playlist's fill/key type,
                                // the requested serial and its ID. This list is what MakeOnline
                                // receives.
                                FillLsmSerialNumList(_LstLsmSerialNum, (CIPRemoteConstants.FillAndKeyType)PlaylistItem.Playlist.FillKeyType.Value, _LsmSerialNum, PlaylistItem.ID.Value);
                                if (m_IsAPIController)
                                {
                                    // For API controllers, a pending operation keyed uint.MaxValue
                                    // is opened. The finally block calls TreatOperationSucceed
                                    // with the same key whenever a main playlist exists, including
                                    // after a refusal or an exception.
                                    m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "MakeOnlineTobeDone");
                                }
                                // Set before the call and reset if MakeOnline returns false, so it
                                // ends true only on acceptance.
                                _MakeOnlineDone = true;

                                if (!m_PlaylistsXT.MakeOnline(_LstLsmSerialNum, _LspPlaylistNum, 0, ((PlaylistItem.LsmSerialNum.Value == 0) ? CIPRemoteConstants.MakeOnline.NEW_PLAYLIST : CIPRemoteConstants.MakeOnline.ASK_NEW_PLAYLIST), true, true, _ParentForm))
                                {
                                    _MakeOnlineDone = false;
                                    bolRet = false;
                                }
                        }
                        else
                        {
                            _MakeOnlineDone = false;
                            bolRet = false;
                            // The refusal is shown against the view as well as returned.
                            ErrorManager.CErrorManager.ErrorManager.AddError((Control)m_View, "GENERAL_ERROR_NOTALLOWED");
                        }
                    }
                }
                else
                {
                    _MakeOnlineDone = false;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Nested so that a failure while closing the pending operation is logged without
                // hiding the return value.
                try
                {
                    if (m_IsAPIController && m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null)
                    {
                        m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return bolRet;
        }

        /// <summary>
        /// Management of delete of a clip in the playlist
        /// </summary>
        public void DeleteElem(bool _AddToClipBoard)
        {
            try
            {
                // Ignored while another operation is in progress.
                if (OperationInProgress())
                {
                    return;
                }

                // The selected rows are read on the calling thread before the worker starts. The
                // deletion itself runs in thDeleteElem on a new thread.
                List<int> ll_selectedClips = m_View.getClipListSelectedRows();
                ThreadDeleteObject tm = new ThreadDeleteObject(ll_selectedClips, _AddToClipBoard);
			    Thread thThreadDelete = new Thread(thDeleteElem); 
                thThreadDelete.Start(tm);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

    }//end class
}//end namespace
