/*
 * Connects the grid view to the player, keyword and playlist controllers by implementing their
 * callback interfaces. When the player's channel changes, m_Channel is rebuilt from the player
 * controller's current channel and passed to PerformChannelChanged; a next-clip change is handed
 * to a new thread. On the keyword side, m_AssignKeywordList is the grid's working keyword set:
 * every add or remove resends the whole list and an editable flag to the component manager, and
 * ApplyKeywords writes the list into the database records of the selected rows and broadcasts the
 * updates. Private readers load keyword strings for an asset, asset item, log, playlist item or
 * timeline. Most playlist-view members have empty bodies or return fixed defaults.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Data.SqlClient;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using IpdConnection;
using IpdDataObject;
using CLog = Log.CLog;
using LanlaVo;
using LorviDor;

using IpdInterfaces;

using MonitoringManager;
using PlayerControler;
using PlaylistControler;
using RenlaNix;
using ComponentManager;
using DragDropManager;
using TimeLineObjects;
using QueryPrint;
using QuickFilterManager;
using IPClipManager;
using KeywordOperations;
using LoggingManager;




namespace IpdDataGridControl
{
    public partial class IpdGridView : UserControl, IChildForm, IMonitorable, IChannelView, IKeywordListener,
                                        IPlaylistView, IMessageFilter, IChildDesktop
    {
        #region IPlayerManager
        /// <summary>
        /// Builds a new DragDropChannel on every call and replaces m_Channel with it. The fields
        /// are read from m_PlayerControler.CurrentChannelInfo, not from _ChannelInfo, so the player
        /// controller must already hold the new channel when this runs.
        /// </summary>
        public void PlayerInfoChanged(CChannelInfos _ChannelInfo)
        {
            try
            {
                // A fresh object rather than an edit of the old m_Channel, so anything still
                // holding the previous descriptor keeps its old values.
                m_Channel = new DragDropChannel();
                m_Channel.SerialNumber = m_PlayerControler.CurrentChannelInfo.LsmSerialNumber;
                // The channel type is always the LSM channel element here; type and number are
                // both narrowed to byte to fit the descriptor.
                m_Channel.ChannelType = (byte)CIPRemoteConstants.LsmElementType.LSM_CHANNEL_ELEM;
                m_Channel.ChannelNum = (byte)m_PlayerControler.CurrentChannelInfo.ChannelNum;
                m_Channel.ChannelName = m_PlayerControler.CurrentChannelInfo.ChannelName;
                m_Channel.RoutageMachineNum = m_PlayerControler.CurrentChannelInfo.RoutageMachineNum;

                // Runs only after every field is set, so the channel-changed handling never sees a
                // half-filled descriptor.
                PerformChannelChanged(m_Channel);
            }
            catch (Exception ex)
            {
                // A failure, for example a null CurrentChannelInfo, is logged and leaves m_Channel
                // holding whatever was assigned before the throw.
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// From here to the end of the region, every player callback except PlayerInfoChanged and
        /// NextClipIDChanged has an empty body, so those player events have no effect on the grid.
        /// </summary>
        public void PlayerStateChanged(PlayerControler.enumStatePlayer _State, IpdDataObject.InfoPlayer _InfoPlayer) { }
        public void PopupLinkedClip(IDLSMEx _IDLsm, string _MenuItem, int _nbitem) { }

        public void PopupNetworkTrain(CChannelInfos _chInfos, string _MenuItem, int _nbchilditem, int _nbparentitem) {  }

        public void PopupTrain(CChannelInfos _chInfos, string _MenuItem, int _nbitem){ }

        public void ProtectInChanged(uint _Fields) { }
        public void ProtectOutChanged(uint _Fields) { }

        public void SecondControlActif() { }

        public void ShowGangedChannels(bool _bShow) {}

        public void ShuttlePro(bool _ShuttleProState)  {   }

        public void SpeedChanged(PlayerControler.enumStatePlayer _State, int _SpeedN, int _SpeedD) { }
        public void SpeedFFLabelChanged(string _Speed) { }
        public void SpeedFRLabelChanged(string _Speed)  { }

        public void TCInChanged(TimeCode _Value, byte _VideoFormat)  {  }
        public void TCOutChanged(TimeCode _Value, byte _VideoFormat) {  }

        public void TimeCodeChanged(TimeCodeGlobalInfo _Tc)  {  }
        public void TimeCodeInFieldChanged(uint _Fields)  {  }

        public void UpdateElemPL(TimeCode _tcIn, TimeCode _tcOut)  {  }

        public void UpdateGC_Infos(List<CChannelInfos> _lChInfos){ }

        public void VideoFormatChanged(byte _VideoFormat){ }

        public void ClipProtectedStatusChanged(short _protectedStatus){}
        public void DisplayTCTypeChanged(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)  {   }

        /// <summary>
        /// Returns at once and moves the work off the calling thread. The two arguments are boxed
        /// into an object array because a parameterized thread start takes a single object.
        /// </summary>
        public void NextClipIDChanged(IDLSMEx _ClipID, byte _MachineNumUser)
        {
            try
            {
                // The array positions are a contract with DoNextClipIDChanged: index 0 holds the
                // clip ID and index 1 the machine number, boxed as a byte.
                object[] Oarg = new object[2];
                Oarg[0] = _ClipID;
                Oarg[1] = _MachineNumUser;
                // Starts a new foreground thread with a 10 * 1024 = 10240 byte maximum stack size.
                // PerformAutoChainNextClipIDChanged then runs off the UI thread, and calls are not
                // ordered against each other or against the caller.
                new Thread(DoNextClipIDChanged, 10 * 1024).Start(Oarg);
            }
            catch (Exception ex)
            {
                // Only failures to create or start the thread are caught here; errors inside the
                // worker are handled in DoNextClipIDChanged.
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Worker body for NextClipIDChanged. It unpacks the object array and forwards both values
        /// to the auto-chain handler.
        /// </summary>
        private void DoNextClipIDChanged(object _param)
        {
            try
            {
                object[] Oarg = (object[])_param;
                // Unboxing with (byte) needs the stored object to be exactly a byte. If the caller
                // boxed an int instead, this line throws InvalidCastException, which is then
                // logged by the catch below.
                PerformAutoChainNextClipIDChanged((IDLSMEx)Oarg[0], (byte)Oarg[1]);//MSU
            }
            catch (Exception ex)
            {
                // Exceptions are caught here because an unhandled exception on a worker thread
                // would not reach the caller's try block.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// End-cue and post-roll notifications are ignored by the grid.
        /// </summary>
        public void EndCueDurationChanged(ushort _duration) { }
        public void EndCueStateChanged(byte _status) { }
        public void PostRollDurationChanged(ushort _duration) { }
        public void PostRollStateChanged(byte _status) { }

        #endregion


        #region IKeywordListener interface realization

        /// <summary>
        /// Makes this grid, or its container m_Modele, the component manager's active keyword
        /// listener, then pushes keywords to the controller. Which object takes the role depends on
        /// AssignModeInternal and on whether the grid shows filters.
        /// </summary>
        public void SetAsActiveKeywordListener()
        {
            try
            {
                if (AssignModeInternal)
                {
                    // If the container currently holds the listener role, it is told it lost that
                    // role before the grid claims it, so the container does not keep acting as
                    // active.
                    if (CComponentManager.componentManager.ActiveIKeywordListener == m_Modele)
                    {
                        // remove active status from container
                        m_Modele.SetAsNonActiveKeywordListener();
                    }

                    // set as active listener
                    CComponentManager.componentManager.ActiveIKeywordListener = this;

                    // A cursor element ID of -1 sends the cursor keywords through
                    // DoSendCursorKeywords. Any other value sends the grid's own assign list.
                    if (Modele.GetCursorIDElem() == -1)
                    {
                        DoSendCursorKeywords();
                    }
                    else
                    {
                        // update controler with our own data
                        CComponentManager.componentManager.SendResetKeywords();
                        // Sent as a reset followed by the full list, so the controller is rebuilt
                        // from m_AssignKeywordList rather than patched.
                        CComponentManager.componentManager.SendSetKeywords(m_AssignKeywordList.ToArray());

                        // This branch tests m_CurrentVirtualPlugin, while the other senders test
                        // m_CurrentRealPlugin. The list stays editable while it holds fewer than 5
                        // keywords (4 gives true, 5 gives false); the log player uses
                        // Log.MAX_KEYWORDS instead.
                        if (m_CurrentVirtualPlugin != CIPRemoteConstants.PluginGridType.LOG_PLAYER)
                            CComponentManager.componentManager.SendSetEditable(m_AssignKeywordList.Count < 5 ? true : false);
                        else
                            CComponentManager.componentManager.SendSetEditable(m_AssignKeywordList.Count < IpdDataObject.Log.MAX_KEYWORDS ? true : false);
                    }
                }
                else
                {
                    // Outside assign mode, when filters are shown the container becomes the
                    // listener and this grid does not register itself.
                    if (m_IpdGrid.ShowFilters == true)
                    {
                        m_Modele.SetAsActiveKeywordListener();
                    }
                    else
                    {
                        // m_Modele is null-checked only on this path; the assign-mode branch and
                        // the filters branch above dereference it directly.
                        if (m_Modele != null)
                        {
                            // remove active status from container
                            m_Modele.SetAsNonActiveKeywordListener();
                        }

                        // set as active listener
                        CComponentManager.componentManager.ActiveIKeywordListener = this;

                        // Do a send Keywords
                        DoSendCursorKeywords();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        
        #endregion

        /// <summary>
        /// Adds a dictionary keyword's value to m_AssignKeywordList when the current real plugin
        /// allows it, then resends the list and editable flag to the controller.
        /// </summary>
        public void AddKeyword(CDictionaryItem _Keyword)
        {
            try
            {
                // Playlist plugins (SEARCH_PLAYLISTS, EDIT_PLAYLIST) accept a keyword only while
                // fewer than 5 are assigned. LOG_PLAYER, SEARCH_CLIP and MULTI_CLIPS_BROWSER have
                // no count limit here. Any other plugin adds nothing, but the controller is still
                // refreshed below.
                if (((m_CurrentRealPlugin == CIPRemoteConstants.PluginGridType.SEARCH_PLAYLISTS ||
                                         m_CurrentRealPlugin == CIPRemoteConstants.PluginGridType.EDIT_PLAYLIST) &&
                                         m_AssignKeywordList.Count < 5) ||
                                         (m_CurrentRealPlugin == CIPRemoteConstants.PluginGridType.LOG_PLAYER ||
                                         m_CurrentRealPlugin == CIPRemoteConstants.PluginGridType.SEARCH_CLIP ||
                                         m_CurrentRealPlugin == CIPRemoteConstants.PluginGridType.MULTI_CLIPS_BROWSER))
                {
                    // Duplicate check by exact value. With the list ["A","B"], adding "A" leaves
                    // the list unchanged, yet the refresh below still runs.
                    if (m_AssignKeywordList.IndexOf(_Keyword.KeywordData.Value) < 0)
                    {
                        m_AssignKeywordList.Add(_Keyword.KeywordData.Value);
                    }
                }


                // update controler with our own data
                CComponentManager.componentManager.SendResetKeywords();
                // The controller always receives the whole list after a reset, so its display
                // mirrors m_AssignKeywordList even when nothing was added.
                CComponentManager.componentManager.SendSetKeywords(m_AssignKeywordList.ToArray());

                // Editable stays true below 5 keywords for non-log-player plugins. At 5 it turns
                // false, which stops the user adding more to a playlist, matching the limit
                // checked above.
                if (m_CurrentRealPlugin != CIPRemoteConstants.PluginGridType.LOG_PLAYER)
                    CComponentManager.componentManager.SendSetEditable(m_AssignKeywordList.Count < 5 ? true : false);
                else
                    CComponentManager.componentManager.SendSetEditable(m_AssignKeywordList.Count < IpdDataObject.Log.MAX_KEYWORDS ? true : false);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// String overload of AddKeyword with the same plugin gating, duplicate check and
        /// controller refresh.
        /// </summary>
        public void AddKeyword(string _Keyword)
        {
            try
            {
                if (((m_CurrentRealPlugin == CIPRemoteConstants.PluginGridType.SEARCH_PLAYLISTS ||
                                      m_CurrentRealPlugin == CIPRemoteConstants.PluginGridType.EDIT_PLAYLIST) &&
                                      m_AssignKeywordList.Count < 5) ||
                                      (m_CurrentRealPlugin == CIPRemoteConstants.PluginGridType.LOG_PLAYER ||
                                      m_CurrentRealPlugin == CIPRemoteConstants.PluginGridType.SEARCH_CLIP ||
                                      m_CurrentRealPlugin == CIPRemoteConstants.PluginGridType.MULTI_CLIPS_BROWSER))
                {
                    if (m_AssignKeywordList.IndexOf(_Keyword) < 0)
                    {
                        m_AssignKeywordList.Add(_Keyword);
                    }
                }

                // update controler with our own data
                CComponentManager.componentManager.SendResetKeywords();
                CComponentManager.componentManager.SendSetKeywords(m_AssignKeywordList.ToArray());

                if (m_CurrentRealPlugin != CIPRemoteConstants.PluginGridType.LOG_PLAYER)
                    CComponentManager.componentManager.SendSetEditable(m_AssignKeywordList.Count < 5 ? true : false);
                else
                    CComponentManager.componentManager.SendSetEditable(m_AssignKeywordList.Count < IpdDataObject.Log.MAX_KEYWORDS ? true : false);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Writes m_AssignKeywordList into the database for every selected row. The kind of record
        /// (clip/asset item, log, playlist or cue) is chosen from the type of the first selected
        /// element only. With no selection nothing is written and the controller is not refreshed.
        /// </summary>
        public void ApplyKeywords()
        {
            {
                int AssetID = -1;

                try
                {
                    if (Modele.Selected != null && Modele.Selected.Count > 0)
                    {
                        // Clip and asset-item branch. Each selected element's own type is checked
                        // again inside the loop, so a mixed selection is handled per row.
                        if (Modele.Selected[0].Type == RenlaNix.CIPRemoteConstants.GridElementType.CLIP ||
                            Modele.Selected[0].Type == RenlaNix.CIPRemoteConstants.GridElementType.ASSETITEM)
                        {
                            for (int i = 0; i < Modele.Selected.Count; i++)
                            {
                                if (Modele.Selected[i].Type == RenlaNix.CIPRemoteConstants.GridElementType.CLIP)
                                {
                                    // A CLIP row is an asset, and its keywords are loaded through
                                    // the first asset item of that asset.
                                    AssetID = m_IPClipManager.GetFirstAssetItemFromAsset(Modele.Selected[i].ID);
                                }
                                else
                                {
                                    // Asset-item rows, and rows of any other type met in this
                                    // loop, use their own ID directly. Rows of other types are
                                    // loaded but never saved, because the save below tests only
                                    // CLIP and ASSETITEM.
                                    AssetID = Modele.Selected[i].ID;
                                }

                                Clip ClipToModify = new Clip();
                                ClipToModify.IPClipID.Value = AssetID;
                                // If loading fails, the row is skipped with no message and nothing
                                // is saved for it.
                                if (ClipToModify.LoadFromDBEx(false)) // CLIP=Asset
                                {
                                    // Every keyword slot is first cleared to null and flagged as
                                    // changed, so slots past the end of the new list are written
                                    // back empty rather than keeping their old values.
                                    for (int i1 = 0; i1 < ClipToModify.Keywords.Length; i1++)
                                    {
                                        ClipToModify.Keywords[i1].Value = "";
                                        ClipToModify.Keywords[i1].IsNull = true;
                                        ClipToModify.Keywords[i1].WasChanged = true;
                                    }

                                    // Copies min(slots, list count) values in order. With 5 slots
                                    // and 2 assigned keywords, slots 0 and 1 get the values and
                                    // slots 2 to 4 stay cleared; keywords beyond the slot count
                                    // are dropped.
                                    for (int i1 = 0; i1 < ClipToModify.Keywords.Length && i1 < m_AssignKeywordList.Count; i1++)
                                    {
                                        ClipToModify.Keywords[i1].Value = m_AssignKeywordList[i1];
                                    }

                                    // Save new keywords to DB
                                    if (Modele.Selected[i].Type == RenlaNix.CIPRemoteConstants.GridElementType.CLIP)
                                    {
                                        // An asset is saved against the selected asset ID, not
                                        // against the asset item ID used for loading.
                                        m_IPClipManager.updateAsset(Modele.Selected[i].ID, ClipToModify);
                                    }
                                    else if (Modele.Selected[i].Type == RenlaNix.CIPRemoteConstants.GridElementType.ASSETITEM)
                                    {
                                        // Resets IPClipID to the selected asset-item ID before
                                        // updateAssetItem, so the update targets that row.
                                        ClipToModify.IPClipID.Value = Modele.Selected[i].ID;
                                        m_IPClipManager.updateAssetItem(ClipToModify);
                                    }
                                }
                            }
                        }
                        // video list & & & msu logs
                        else if (Modele.Selected[0].Type == RenlaNix.CIPRemoteConstants.GridElementType.LOG)
                        {
                            // Log branch. One Log object carries the keyword change, and all
                            // selected IDs are applied in a single multi-log update.
                            List<int> logIds = new List<int>();

                            IpdDataObject.Log LocalLog = new IpdDataObject.Log();
                            LocalLog.IsKeywordChange = true;
                            for (int i = 0; i < m_AssignKeywordList.Count; i++)
                            {
                                Keyword LocalKeyword = new Keyword();
                                LocalKeyword.Value.Value = m_AssignKeywordList[i];
                                // Each keyword value is resolved against the database. Values not
                                // found are silently left out of the update.
                                if (LocalKeyword.LoadFromDB(true))
                                {
                                    LocalLog.Keywords.Add(LocalKeyword);
                                }
                            }

                            for (int i = 0; i < Modele.Selected.Count; i++)
                            {
                                // Every selected ID is collected without checking its type,
                                // because the branch was chosen from the first element alone.
                                logIds.Add(Modele.Selected[i].ID);
                            }

                            LoggingManager.LoggingManager.Instance.DoUpdateMultiLogWithWaitingForm(LocalLog, logIds);
                        }
                        else if (Modele.Selected[0].Type == RenlaNix.CIPRemoteConstants.GridElementType.PLAYLIST)
                        {
                            // Playlist branch. Each selected ID is a playlist item, and its
                            // Playlist receives up to five keyword IDs.
                            foreach (ManagedDataStatusElement Elem in Modele.Selected)
                            {
                                // load item which contains playlist
                                PlaylistItem PItem = new PlaylistItem();
                                PItem.ID.Value = Elem.ID;
                                if (PItem.LoadFromDB(true))
                                {
                                    Playlist PL = PItem.Playlist;
                                    if (PL != null)
                                    {
                                        // load keywords id from DB by giving value
                                        List<int> KWIDs = new List<int>();
                                        // Values are resolved to keyword IDs in list order.
                                        // Unresolved values are skipped, so later keywords move up
                                        // into earlier slots.
                                        foreach (string kwValue in m_AssignKeywordList)
                                        {
                                            Keyword kw = new Keyword();
                                            kw.Value.Value = kwValue;
                                            if (kw.LoadFromDB(true))
                                            {
                                                KWIDs.Add((int)kw.KWID);
                                            }
                                        }
                                        // set values in playlist
                                        if (KWIDs.Count >= 1)
                                        {
                                            // Fills KWID1 to KWID5 from the resolved IDs and nulls
                                            // the rest. With 3 resolved IDs, KWID1 to KWID3 are
                                            // set and KWID4 and KWID5 become null; a sixth ID is
                                            // never stored.
                                            PL.KWID1.Value = KWIDs[0];
                                        }
                                        else
                                        {
                                            PL.KWID1.SetToNull();
                                        }

                                        if (KWIDs.Count >= 2)
                                        {
                                            PL.KWID2.Value = KWIDs[1];
                                        }
                                        else
                                        {
                                            PL.KWID2.SetToNull();
                                        }

                                        if (KWIDs.Count >= 3)
                                        {
                                            PL.KWID3.Value = KWIDs[2];
                                        }
                                        else
                                        {
                                            PL.KWID3.SetToNull();
                                        }

                                        if (KWIDs.Count >= 4)
                                        {
                                            PL.KWID4.Value = KWIDs[3];
                                        }
                                        else
                                        {
                                            PL.KWID4.SetToNull();
                                        }

                                        if (KWIDs.Count >= 5)
                                        {
                                            PL.KWID5.Value = KWIDs[4];
                                        }
                                        else
                                        {
                                            PL.KWID5.SetToNull();
                                        }

                                        // Save into DB
                                        PL.SaveIntoDB(false);

                                        // Update Ipd Grid
                                        IpNumOpDB dbReturn = new IpNumOpDB();
                                        // A new connection is built for each saved playlist, only
                                        // to broadcast the playlist-updated notice for that item.
                                        IpdConnection.IpdConnection m_IpdConnection = new IpdConnection.IpdConnection(m_LogType);
                                        // Broadcasts with the playlist item ID and a freshly
                                        // created IpNumOpDB result object.
                                        m_IpdConnection.pAVSP.IpClientPlaylistNotify.BroadcastPLUpdated(PItem.ID.Value, dbReturn);
                                    }
                                }
                            }
                        }
                        else if (Modele.Selected[0].Type == RenlaNix.CIPRemoteConstants.GridElementType.CUE)
                        {
                            // Update timeline element in DB
                            foreach (ManagedDataStatusElement Elem in Modele.Selected)
                            {
                                // Cue branch. Each selected ID is a timeline record and gets the
                                // same five-slot keyword mapping as playlists.
                                Timeline TL = new Timeline();
                                TL.ID.Value = Elem.ID;
                                if (TL.LoadFromDB(true))
                                {
                                    // load keywords id from DB by giving value
                                    List<int> KWIDs = new List<int>();
                                    // Same resolution as for playlists: unresolved values drop out
                                    // and the remaining IDs keep their order.
                                    foreach (string kwValue in m_AssignKeywordList)
                                    {
                                        Keyword kw = new Keyword();
                                        kw.Value.Value = kwValue;
                                        if (kw.LoadFromDB(true))
                                        {
                                            KWIDs.Add((int)kw.KWID);
                                        }
                                    }

                                    // KWID1 to KWID5 are filled from the resolved IDs; slots
                                    // without an ID are set to null so old keywords are removed.
                                    if (KWIDs.Count >= 1)
                                    {
                                        TL.KWID1.Value = KWIDs[0];
                                    }
                                    else
                                    {
                                        TL.KWID1.SetToNull();
                                    }

                                    if (KWIDs.Count >= 2)
                                    {
                                        TL.KWID2.Value = KWIDs[1];
                                    }
                                    else
                                    {
                                        TL.KWID2.SetToNull();
                                    }

                                    if (KWIDs.Count >= 3)
                                    {
                                        TL.KWID3.Value = KWIDs[2];
                                    }
                                    else
                                    {
                                        TL.KWID3.SetToNull();
                                    }

                                    if (KWIDs.Count >= 4)
                                    {
                                        TL.KWID4.Value = KWIDs[3];
                                    }
                                    else
                                    {
                                        TL.KWID4.SetToNull();
                                    }

                                    if (KWIDs.Count >= 5)
                                    {
                                        TL.KWID5.Value = KWIDs[4];
                                    }
                                    else
                                    {
                                        TL.KWID5.SetToNull();
                                    }

                                    // Save into DB
                                    TL.SaveIntoDB(false);
                                    // Update IpdGrid
                                    IpdConnection.IpdConnection m_IpdConnection = new IpdConnection.IpdConnection(m_LogType);
                                    // The broadcast identifies the timeline by its LSM serial
                                    // number, its timeline number narrowed to ushort and its
                                    // record ID. The remaining three arguments are passed as zero.
                                    m_IpdConnection.pAVSP.IpClientTimeLineNotify.BroadcastTimelineIPUpdated(new LsmSerialNum(TL.LsmSerialNum.Value),
                                                                                                             (ushort)TL.LsmTimeLineNum.Value,
                                                                                                             TL.ID.Value, 0, 0, 0);
                                }
                            }
                        }
                        
                        // Update Controler
                        CComponentManager.componentManager.SendResetKeywords();
                        // Resends the list after the database writes, using the same reset, set
                        // and editable sequence as the add and remove methods.
                        CComponentManager.componentManager.SendSetKeywords(m_AssignKeywordList.ToArray());
                        // Like the other senders, the log player plugin uses Log.MAX_KEYWORDS.
                        if (m_CurrentRealPlugin != CIPRemoteConstants.PluginGridType.LOG_PLAYER)
                            CComponentManager.componentManager.SendSetEditable(m_AssignKeywordList.Count < 5 ? true : false);
                        else
                            CComponentManager.componentManager.SendSetEditable(m_AssignKeywordList.Count < IpdDataObject.Log.MAX_KEYWORDS ? true : false);
                    }
                }
                catch (Exception ex)
                {
                    // An exception stops processing of the remaining selected rows; rows already
                    // saved stay saved.
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
        /// <summary>
        /// Channel changes requested through the keyword interface are ignored.
        /// </summary>
        public void ChangeChannel() { }

        /// <summary>
        /// Answers a controller that asks for keywords directly, sending to that sender rather than
        /// through the component manager.
        /// </summary>
        public void GiveMeKeywords(IKeywordControler _Sender)
        {
            try
            {
                _Sender.SetKeywords(m_AssignKeywordList.ToArray());
                // The editable flag is sent only when m_AssignMode is set. Otherwise the sender
                // gets the keyword list alone and keeps its current editable state.
                if (m_AssignMode == true)
                {
                    if (m_CurrentRealPlugin != CIPRemoteConstants.PluginGridType.LOG_PLAYER)
                        _Sender.SetEditable(m_AssignKeywordList.Count < 5 ? true : false);
                    else
                        _Sender.SetEditable(m_AssignKeywordList.Count < IpdDataObject.Log.MAX_KEYWORDS ? true : false);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Removes the dictionary keyword's value from the list. Removing a value that is not
        /// present changes nothing, but the controller is still refreshed.
        /// </summary>
        public void RemoveKeyword(CDictionaryItem _Keyword)
        {
            try
            {
                // Remove deletes only the first matching entry; the add methods never store
                // duplicates.
                m_AssignKeywordList.Remove(_Keyword.KeywordData.Value);
                // update controler with our own data
                CComponentManager.componentManager.SendResetKeywords();
                CComponentManager.componentManager.SendSetKeywords(m_AssignKeywordList.ToArray());

                // Removing a keyword can bring the count back under the limit, so editable may
                // switch from false to true here.
                if (m_CurrentRealPlugin != CIPRemoteConstants.PluginGridType.LOG_PLAYER)
                    CComponentManager.componentManager.SendSetEditable(m_AssignKeywordList.Count < 5 ? true : false);
                else
                    CComponentManager.componentManager.SendSetEditable(m_AssignKeywordList.Count < IpdDataObject.Log.MAX_KEYWORDS ? true : false);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// String overload of RemoveKeyword. No plugin check applies to removal, unlike adding.
        /// </summary>
        public void RemoveKeyword(string _Keyword)
        {
            try
            {
                m_AssignKeywordList.Remove(_Keyword);
                // update controler with our own data
                CComponentManager.componentManager.SendResetKeywords();
                CComponentManager.componentManager.SendSetKeywords(m_AssignKeywordList.ToArray());
                if (m_CurrentRealPlugin != CIPRemoteConstants.PluginGridType.LOG_PLAYER)
                    CComponentManager.componentManager.SendSetEditable(m_AssignKeywordList.Count < 5 ? true : false);
                else
                    CComponentManager.componentManager.SendSetEditable(m_AssignKeywordList.Count < IpdDataObject.Log.MAX_KEYWORDS ? true : false);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Reads an asset's keyword values through a table function, ordered by Num and trimmed. A
        /// non-OK select returns an empty list. An exception while reading is logged, and the
        /// values read so far are returned.
        /// </summary>
        private List<string> GetKeywordsFromAsset(int _AssetId)
        {
            List<string> KeywordList = new List<string>();
            CIpRemoteDb.CIpRemoteDb DB = null;
            SqlDataReader ReadResult = null;
            string sQueryBuild = "";
            try
            {

                // The first constructor argument is a label for this query; the DB object is
                // released with Destroy in the finally block.
                DB = new CIpRemoteDb.CIpRemoteDb("GetKeywordsFromAsset", m_LogType);
                // The asset ID is bound to @1 as a parameter rather than written into the SQL
                // text.
                sQueryBuild = "SELECT [Value] FROM [dbo].[TorbetorFct_GetAllAssetKWs](@1) ORDER BY [Num]";
                if (DB.Select(ref ReadResult, sQueryBuild, _AssetId) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    while (ReadResult.Read())
                    {
                        // GetString throws on a NULL value, which ends the loop through the catch
                        // block.
                        KeywordList.Add(ReadResult.GetString(0).Trim());
                    }
                    // Closed and set to null here so that the finally block does not close the
                    // reader a second time.
                    ReadResult.Close();
                    ReadResult = null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup has its own try so that a failure while closing or destroying is logged
                // instead of escaping from the finally block.
                try
                {
                    if (ReadResult != null)
                    {
                        ReadResult.Close();
                        ReadResult = null;
                    }
                    if (DB != null)
                    {
                        DB.Destroy();
                        DB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return KeywordList;
        }

        /// <summary>
        /// Same pattern as GetKeywordsFromAsset for one asset item. The query has no ORDER BY, so
        /// values come in whatever order the function returns.
        /// </summary>
        private List<string> GetKeywordsFromAssetItem(int _AssetItemId)
        {
            List<string> KeywordList = new List<string>();
            CIpRemoteDb.CIpRemoteDb DB = null;
            SqlDataReader ReadResult = null;
            string sQueryBuild = "";
            try
            {

                DB = new CIpRemoteDb.CIpRemoteDb("GetKeywordsFromAssetItem", m_LogType);
                sQueryBuild = "SELECT [Value] FROM [dbo].[TorbetorFct_GetAssetItemKWs](@1)";
                if (DB.Select(ref ReadResult, sQueryBuild, _AssetItemId) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    while (ReadResult.Read())
                    {
                        KeywordList.Add(ReadResult.GetString(0).Trim());
                    }
                    ReadResult.Close();
                    ReadResult = null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ReadResult != null)
                    {
                        ReadResult.Close();
                        ReadResult = null;
                    }
                    if (DB != null)
                    {
                        DB.Destroy();
                        DB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return KeywordList;
        }

        /// <summary>
        /// Same pattern for a log. Keywords are found by joining LogKeyWord to Keyword on KWID,
        /// filtered by LogID; there is no ordering clause.
        /// </summary>
        private List<string> GetKeywordsFromLog(int _LogId)
        {
            List<string> KeywordList = new List<string>();
            CIpRemoteDb.CIpRemoteDb DB = null;
            SqlDataReader ReadResult = null;
            string sQueryBuild = "";
            try
            {

                DB = new CIpRemoteDb.CIpRemoteDb("GetKeywordsFromLog", m_LogType);
                sQueryBuild = "SELECT [Value] FROM LogKeyWord, Keyword WHERE KWID=Keyword.ID AND LogID=@1";
                if (DB.Select(ref ReadResult, sQueryBuild, _LogId) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    while (ReadResult.Read())
                    {
                        KeywordList.Add(ReadResult.GetString(0).Trim());
                    }
                    ReadResult.Close();
                    ReadResult = null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ReadResult != null)
                    {
                        ReadResult.Close();
                        ReadResult = null;
                    }
                    if (DB != null)
                    {
                        DB.Destroy();
                        DB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            return KeywordList;
        }

        /// <summary>
        /// Loads the playlist item through the object model instead of SQL. Values are returned
        /// without trimming, unlike the SQL readers.
        /// </summary>
        private List<string> GetKeywordsFromPlaylistItem(int _playlistItemId)
        {
            try
            {
                PlaylistItem pItem = new PlaylistItem();
                pItem.ID.Value = _playlistItemId;
                // Load failures are raised as ApplicationException only to reach the catch block,
                // which logs them and returns an empty list.
                if (!pItem.LoadFromDB(false))
                {
                    throw new ApplicationException("Can't load playlist item");
                }

                Playlist PL = pItem.Playlist;
                // A playlist item without a loadable Playlist is handled the same way as a failed
                // item load.
                if (PL == null)
                {
                    throw new ApplicationException("Can't load playlist");
                }

                List<string> sout = new List<string>();
                foreach (Keyword kw in PL.Keywords)
                {
                    sout.Add(kw.Value.Value);
                }
                return sout;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return new List<string>();
            }
        }
        /// <summary>
        /// Object-model reader for a timeline, with the same rule: any failure is logged and yields
        /// an empty list.
        /// </summary>
        private List<string> GetKeywordsFromTimeLine(int _timelineId)
        {
            try
            {
                Timeline TL = new Timeline();
                TL.ID.Value = _timelineId;
                if (!TL.LoadFromDB(false))
                {
                    throw new ApplicationException("Can't load timeline");
                }

                List<string> sout = new List<string>();
                foreach (Keyword kw in TL.Keywords)
                {
                    sout.Add(kw.Value.Value);
                }
                return sout;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return new List<string>();
            }
        }
        /// <summary>
        /// Forwards a keyword-filter refresh to the inner grid and logs any exception instead of
        /// passing it on.
        /// </summary>
        internal void RefreshKeywordFilter()
        {
            try
            {
                m_IpdGrid.RefreshKeywordFilter();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region IPlaylistView
        /// <summary>
        /// Playlist-view members the grid does not use: the methods have empty bodies and the
        /// explicit properties always return 0.
        /// </summary>
        public void CheckPlaylistAtThisPosition(int _PlaylistItemID, int _IpdPosition){}
        public void EnterEditModeGoToTC(){}
        public void EnterEditModeTimeUntilTransition(){}
        public void WaitingIconeSatusChanged(bool _Running){}
        int IPlaylistView.MachineID { get { return 0; } }

        int IPlaylistView.ScrollValue { get { return 0; } }

        int IPlaylistView.PlayerIndex { get { return 0; } }
        #endregion

        #region Public interface methode for PlaylistControler

        #region Interface methods
        /// <summary>
        /// From here to the end of the class, every member has an empty body or returns a fixed
        /// value: null, -1, false, Point.Empty or DialogResult.None. Callers that reach this grid
        /// through the playlist interfaces must handle those defaults.
        /// </summary>
        public void AddItemToLinkedClipMenu(int _IpClipID, string _LinkedClip, int nbChildItem) { }
        public void AddItemToPopupChannel(List<ToolStripItem> _Items){}
        public void CancelEditDatagrid() { }
        public void NewPlaylistLinked(PlaylistItem _playlistItem) { }
        public void PlaylistUpdated(PlaylistItem _playlistItem) { }
        public void ChangeCreationDate(DateTime _DateTime){ }
        public void ChangeDuration(int _DurationValue, byte _VideoFormat){}
        public void ChangeEffectMenuStrip(bool _PGMPRV){}
        public void ChangeEndTime(TimeCode _TC, byte _videoFormat){}
        public void ChangeImgMode(CIPRemoteConstants.LsmChannelImgMode _ImgMode){}
        public void ChangeLoopButtonState(byte _LoopMode){}
        public void ChangePasteState(bool _PasteState){}
        public void ChangeStartTime(TimeCode _TC, byte _videoFormat){}
        public void ChangeStateGotoButtons(bool _GotoSate){}
        public void ChangeStatePauseButton(bool _PauseState, CIPRemoteConstants.LsmChannelImgMode _ImgMode){}
        public void ChangeStatePlayButton(bool _PlayState){}
        public void ChangeStatePreviewTransitionButton(bool _PreviewState){}
        public void ChangeStateSkipButton(bool _SkipSate){}
        public void CheckLockState(){}
        public void ClearAllPopupChannel(){}
        public void ClearClipBoard(){}
        public void ClearLinkedClips(){}
        /// <summary>
        /// Always null, so any caller must check for null before using the returned grid.
        /// </summary>
        public LorviDor.IpdDataGridView ClipListDataGrid { get { return null; } }
        public void DisableEffectButton(){ }
        public void EffectIsEnable(bool _EffectSate){}
        public void EnableEffectButton(){}
        public void EnableOnAirClipList(){  }
        public void ForceRedrawLockForm(){  }
        public bool GetLicencePlActivate() { return false; }
        public Point GetMousePosition(){ return Point.Empty; }
        public bool IsActiveControl(){ return false; }
        public bool IsLinkedToShuttle { get { return false; } set { } }
        public void LockClipListDataGrid(bool _status){ }
        public void LockClipListPanel(bool _LockState){ }
        /// <summary>
        /// Explicit interface implementation, reachable only through an IPlaylistView reference; it
        /// never shows a message box and returns DialogResult.None.
        /// </summary>
        DialogResult IPlaylistView.MessageBoxShowQuestion(string _texte, string _caption, MessageBoxButtons _button, MessageBoxIcon _Icon, MessageBoxDefaultButton _DefaultButton) { return DialogResult.None; }
        public DialogResult MessageBoxYesNo(string _texte, string _caption, MessageBoxButtons _button){ return DialogResult.None; }
        public void OnAirChanged(bool _OnAirState){  }
        public DataGridView OnAirDataGrid { get { return null; } }
        public void PlaylistDeleted(){}
        public void RefreshClipStatus(List<PlaylistCtrlPlaylistElem> _Items){}
        public void Reinit(bool _AlsoChannelName){}
        public void RemoveOldOnAirRow(uint _ElemId){ }
        /// <summary>
        /// Returns null rather than the reordered list.
        /// </summary>
        public List<int> ReorderSelectedItems(List<int> _Selectedrows) { return null; }
        public void ResetPlaylistTransition(){  }

        public void SetAsActivePlaylistTitleBar(){  }
        public void SetAsInActivePlaylistTitleBar(){  }
        public bool UnlinkchannelForSpecificTab(int _TabIndex, Control _parent){ return false; }
        /// <summary>
        /// Always -1, whatever channel is passed.
        /// </summary>
        public int VerifyChannel(int _ChannelNum, int _ChannelType, int _LsmSerialNumber) { return -1; }
        #endregion

        #region Public methods for MultiLayout need

        /// <summary>
        /// Members for the multi-layout view. Getters return -1 or null, and setters do nothing.
        /// </summary>
        public void changeWindowName(string _Text){ }
        public void clipListNameChanged(string _ClipListName, string _LsmID){ }
        public void doCalculateGroupsTime() { }
        public int getClipListSelectedRow() { return -1; }
        public List<int> getClipListSelectedRows() { return null; }
        public PlaylistControler.ChannelInfos getSelectedChannel() { return null; }
        public int getSelectedChannelID() { return -1; }
        public HightLightTracker m_HightLightTracker { get { return null; } }
        public void refreshAuxClip(string _clipinfo) { }

        public void repaintClipList(PlaylistItem _playlistItem){}
        public void resetAllClipListItemsColors(){}
        public void resetMenu(int _columnIndex, bool _DisplayInsertLive){}
        public void resetOnAirTimes(){}
        public void setClipListItemsColor(int _Index, int _ItemPosition){}
        public void setConnectedChannel(string _Channel){}
        public void setOnAIRItemsColor(uint _IdElem, int _ItemPosition){}
        public void setOnlineProgressBar(int _percentage){}
        public void setProgressBarVisible(bool _State){}
        public void setTcBreakBox(TimeCode _value){}
        public void setTcCurtransitionBox(TimeCode _Value){}
        public void setTcNexttranstionBox(TimeCode _Value){}
        public void updateValueModeEdit(bool _EditMode){}
        #endregion
        /// <summary>
        /// End-cue, post-roll, loop and as-run members have empty bodies. ChangeStateMenuPostRoll
        /// has two overloads, one with a duration and one without.
        /// </summary>
        public void ChangeStateEndCueZone(byte _status, string _duration){}
        public void ChangeStateMenuEndCue(bool _activated){}
        public void ChangeStateMenuPostRoll(bool _activated, string _duration){}
        public void ChangeStatePostRollZone(byte _status, string _duration){}
        public void SetLoopMenu() { }
        public void MaximiseMinimiseLoop(int _rowIndex) { }
        public void ChangeStateMenuPostRoll(bool _activated) { }
        public void DisableEndCueMenu() { }
        public void DisablePostRollMenu() { }
        public void FocusOnPlaylistPanel(){}
        public void playingPostRoll(bool _isPlayingPostRoll) { }
        public void setAsRunLog(bool statusAsRunLog) { }
        #endregion
    }
}
