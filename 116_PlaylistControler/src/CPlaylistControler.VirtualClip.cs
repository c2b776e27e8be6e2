/*
 * Creates and edits virtual clips: playlist elements defined only by a name, time-code in and out
 * points and a VarID. Each finished element goes to m_PlaylistsXT, which inserts or updates it
 * across the gang of linked playlists. The dialog-driven InsertVirtualClip() uses the selected row
 * to choose between edit and insert, works out the target index and any group or loop to join,
 * then calls the public insert or update overloads. The API entry points wrap those same overloads
 * between AddTicketOpPending and TreatOperationSucceed, both keyed by uint.MaxValue. Insert and
 * update derive bounds from time codes with identical code, so a change to that rule belongs in
 * both.
 */
namespace PlaylistControler
{     
    using CLog = Log.CLog;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using LorviDor;
    using RemoteManager;
    using ControlPanel;
    using KeywordOperations;
    using QuickFilterManager;
    using LicenceMgr;
    using Settings;
    using RenlaNix;
    using MagicManager;
    using TimeLineObjects;
    using XFileManager;
    using IpdContextMenu;
    using IpdDataObject;
    using VideoPanel;
    using UserManager;
    using ScreenManager;
    using Log.CLog;
    using MacroCommandes;
    using MonitoringManager;
	
    using IpdConnection;
    using MacroCommandes;
    using IpdUtilities;
    using IPClipManager;
    using StatusPollingII;
    using MetadataUI;
    using MacroCommandes;
    using IpdDataObject;
    using static RenlaNix.CIPRemoteConstants;
    using MacroCommandes;
    using IpdUtilities;
    using BinManager;
    using MetadataII;
    using TORVOLINMessageBox;
    using PlayerControler;
    using EdlManager;
    using CIpRemoteCom;

    public partial class CPlaylistControler : IMonitorable, IChannelView
    {

        #region  Virtual Clip Management

        /// <summary>
        /// Dialog entry point: when the selected row is already a virtual clip, the dialog edits a
        /// clone of it; otherwise the dialog creates a new clip. Errors are logged and swallowed,
        /// and the finally block always disposes the dialog and re-enables matrix shortcuts.
        /// </summary>
        internal void InsertVirtualClip()
        {
            // Declared outside the try so the finally block can dispose whatever dialog was
            // created, even after an exception.
            InsertVirtualElem insertClip = null;
            try
            {
                bool lUpdate = false;
                // A value of -1 means no row is selected; that case is handled later by appending
                // at the end of the list.
                int currentIndex = this.m_View.getClipListSelectedRow();

                // The empty element is what the dialog receives in insert mode; it is replaced by
                // a clone when an existing virtual clip is selected.
                PlaylistCtrlPlaylistElem _myVCLip = new PlaylistCtrlPlaylistElem();
                // The && short-circuits, so the list is only indexed when a row is selected.
                bool aVcselected = currentIndex > -1 && PlaylistItem.PlaylistElems[currentIndex].Value.IsVirtualClip;

                Dictionary<int, PlaylistCtrlPlaylistElem> linkedVCLips = new Dictionary<int, PlaylistCtrlPlaylistElem>();
                string _tempaVarIDKeyVC = string.Empty;
                string _tempaVarIDKeyVCUk = string.Empty;

                if (aVcselected)
                {
                    // The dialog works on a clone, so the stored element is unchanged until
                    // UpdateVirtualClip pushes the edit through m_PlaylistsXT.
                    _myVCLip = (PlaylistCtrlPlaylistElem)PlaylistItem.PlaylistElems[currentIndex].Value.Clone();
                    lUpdate = true;
                    #region VARID KEY
                    // When a fill key is configured, the key VarIDs come from the corresponding
                    // element in every linked playlist rather than from this element. A playlist
                    // whose fill-key type is Category supplies _tempaVarIDKeyVC, and one of type
                    // UmID supplies _tempaVarIDKeyVCUk. If several playlists share a type, the
                    // last one iterated wins.
                    if (this.PlaylistItem.Playlist.FillKeyID > 0)
                    {
                        linkedVCLips = this.GangManager.GetCorrespondingElemForAllPlaylist(this.m_PlaylistItem, _myVCLip.ElemGuid.Value);

                        foreach (PlaylistItem aPlaylistItem in GangManager.GetAllLinkedPlaylistss())
                        {
                            //Due to the Gang, the key is the ID in MAM of each playlist
                            if (aPlaylistItem.Playlist.FillKeyType.Value == (byte)FillType.FillKeyType.Category)
                                _tempaVarIDKeyVC = ((PlaylistElem)linkedVCLips[aPlaylistItem.ID.Value]).VarID.Value;
                            else if (aPlaylistItem.Playlist.FillKeyType.Value == (byte)FillType.FillKeyType.UmID)
                                _tempaVarIDKeyVCUk = ((PlaylistElem)linkedVCLips[aPlaylistItem.ID.Value]).VarID.Value;
                        }
                    }
                    else
                        _tempaVarIDKeyVC = _myVCLip.VarID.Value;
                }
                #endregion

                // Matrix shortcuts are turned off while the modal dialog is open; the finally
                // block turns them back on on every exit path.
                RenlaNix.StaticMatrixFunction.matrix.DeactivateShortcut();
                
                // The second argument tells the dialog whether fill-key handling is active, which
                // is the same FillKeyID > 0 test used above.
                insertClip = new InsertVirtualElem(_myVCLip, this.PlaylistItem.Playlist.FillKeyID > 0, _tempaVarIDKeyVC, _tempaVarIDKeyVCUk);
                global::ScreenManager.ScreenManager.SetFormLocation(insertClip, this.m_View.ParentForm);
                if (insertClip.ShowDialog() == DialogResult.OK)
                {
                    bool isFirstElemOfLoopInsert = false;
                    int aGroupID = 0;
                    // Stays at its default when nothing is selected, because the user setting is
                    // only read when a row exists.
                    CSettingList.PlayListInsertMode _PlayListInsertMode = default(CSettingList.PlayListInsertMode);
                    if (currentIndex > -1)
                    {
                        this.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_INSERT_MODE, ref _PlayListInsertMode);
                        // In after-cursor mode the new clip goes below the selection. Example:
                        // with row 2 selected, the index becomes 3; in any other mode it stays at
                        // 2, so the clip lands in front of the selection.
                        if (_PlayListInsertMode == CSettingList.PlayListInsertMode.PLAYLIST_AFTERCURSOR)
                        {
                            currentIndex++;
                        }
                    }
                    else
                    {
                        // With no selection, the clip is appended: the index equals Count, one
                        // past the last element.
                        currentIndex = m_PlaylistItem.PlaylistElems.Count;
                    }
                    
                    // The index points at an existing element, so the new clip joins that
                    // element's group and, where it applies, its loop.
                    if (currentIndex != -1 && currentIndex < m_PlaylistItem.PlaylistElems.Count)
                    {
                        if (((PlaylistElem)PlaylistItem.PlaylistElems[currentIndex].Value).IsInGroupID > 0)
                        {
                            aGroupID = ((PlaylistElem)PlaylistItem.PlaylistElems[currentIndex].Value).IsInGroupID;
                        }
                        else if (this.m_View.m_HightLightTracker.InsertToPosition < PlaylistItem.PlaylistElems.Count && ((PlaylistElem)PlaylistItem.PlaylistElems[currentIndex].Value).IsInGroupID > 0)
                        {
                            aGroupID = ((PlaylistElem)PlaylistItem.PlaylistElems[currentIndex].Value).IsInGroupID;
                        }
                        // Loop rule: when the element at the index is inside a loop but is not its
                        // first element, the clip joins the loop. When the element is the first of
                        // its loop, the clip joins only in after-cursor mode and only if the
                        // element just before is a virtual element. Index - 1 is at least 0 there,
                        // because after-cursor mode has already incremented the index.
                        if (((PlaylistElem)PlaylistItem.PlaylistElems[currentIndex].Value).IDLoop > 0)
                        {
                            if (PlaylistItem.PlaylistElems[currentIndex].Value.IsFirstElemOfLoop==true)
                            {
                                if (_PlayListInsertMode == CSettingList.PlayListInsertMode.PLAYLIST_AFTERCURSOR && ((PlaylistElem)PlaylistItem.PlaylistElems[currentIndex - 1].Value).ElemType==ElemPlsType.VirtualElem)
                                {
                                    isFirstElemOfLoopInsert = true;
                                }
                                else
                                {
                                    isFirstElemOfLoopInsert = false;
                                }
                            }
                            else
                                isFirstElemOfLoopInsert = true;
                        }
                        else if (this.m_View.m_HightLightTracker.InsertToPosition < PlaylistItem.PlaylistElems.Count && ((PlaylistElem)PlaylistItem.PlaylistElems[currentIndex].Value).IDLoop > 0)
                        {
                            if (PlaylistItem.PlaylistElems[currentIndex].Value.IsFirstElemOfLoop == true)
                                isFirstElemOfLoopInsert = false;
                            else
                                isFirstElemOfLoopInsert = true;
                        }
                        
                    }
                    else if (currentIndex > 0 && _PlayListInsertMode == CSettingList.PlayListInsertMode.PLAYLIST_AFTERCURSOR && currentIndex == m_PlaylistItem.PlaylistElems.Count)
                    {
                        if (((PlaylistElem)PlaylistItem.PlaylistElems[currentIndex - 1].Value).IsInGroupID > 0)
                        {
                            aGroupID = ((PlaylistElem)PlaylistItem.PlaylistElems[currentIndex - 1].Value).IsInGroupID;
                        }
                        if (((PlaylistElem)PlaylistItem.PlaylistElems[currentIndex - 1].Value).IDLoop > 0)
                        {
                            isFirstElemOfLoopInsert = true;
                        }
                    }

                        
                    // In edit mode the selected row is read again and passed as the original
                    // element; the original's third-party and custom fields carry over through the
                    // shorter UpdateVirtualClip overload.
                    if (!lUpdate)
                        this.InsertVirtualClip(currentIndex, insertClip.ClipName, insertClip.TCIN, insertClip.TCOut, insertClip.VarID.Trim(), insertClip.VarIDKey.Trim(), insertClip.BoundariesMode, aGroupID, isFirstElemOfLoopInsert);
                    else
                        this.UpdateVirtualClip(PlaylistItem.PlaylistElems[this.m_View.getClipListSelectedRow()].Value, insertClip.ClipName, insertClip.TCIN, insertClip.TCOut, insertClip.VarID.Trim(), insertClip.VarIDKey.Trim(), insertClip.BoundariesMode);

                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Nested try: a failure while disposing the dialog or restoring shortcuts is
                // logged rather than escaping the finally block.
                try
                {
                    if (insertClip != null)
                    {
                        insertClip.Dispose();
                        insertClip = null;
                    }
                    RenlaNix.StaticMatrixFunction.matrix.ActivateShortcut();
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Convenience overload: passes empty strings for the third-party ID and all six custom
        /// fields.
        /// </summary>
        public bool InsertVirtualClip(int _Position, string _Name, TimeCode _In, TimeCode _Out, string _VarID, string _VarIDKey, BoundariesMode _BoundariesMode, int _AppendGroupID, bool _AppendLoop)
        {
            return this.InsertVirtualClip(_Position, _Name, _In, _Out, _VarID, _VarIDKey, _BoundariesMode, _AppendGroupID, _AppendLoop, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
        }
       
        /// <summary>
        /// Insert a Virtual Clip at _Position
        /// </summary>
        /// <param name="_Position"></param>
        /// <returns></returns>
        public bool InsertVirtualClip(int _Position, string _Name, TimeCode _In, TimeCode _Out, string _VarID, string _VarIDKey, BoundariesMode _BoundariesMode, int _AppendGroupID, bool _AppendLoop,
                                        string _ThirdPartyID, string _CustomField1, string _CustomField2, string _CustomField3, string _CustomField4, string _CustomField5, string _CustomField6)
        {
            // Stays false unless m_PlaylistsXT accepts the insert. Exceptions are logged and also
            // give false.
            bool lRet = false;
            Dictionary<int, Guid> lElements = null;
            PlaylistCtrlPlaylistElem tempElem = null;
            try
            {
                lElements = new Dictionary<int, Guid>();
                // For a valid position, the gang manager maps each linked playlist to the GUID of
                // its element that corresponds to this one. Otherwise, including appending at
                // Count, it receives -1 and Guid.Empty.
                if (_Position > -1 && _Position < m_PlaylistItem.PlaylistElems.Count)
                {
                    lElements = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, _Position, m_PlaylistItem.PlaylistElems[_Position].Value.ElemGuid);
                }
                else
                {
                    lElements = GangManager.GetCorrespondingGUIDForAllPlaylist(m_PlaylistItem, -1, Guid.Empty);
                }

                tempElem = new PlaylistCtrlPlaylistElem();
                // The VarID is trimmed once for the element and again where it is passed to
                // m_PlaylistsXT, so both places see the same value.
                tempElem.VarID.Value = _VarID.Trim();
                tempElem.NameVirtual.Value = _Name;
                tempElem.INVirtual.Value = _In;
                tempElem.OUTVirtual.Value = _Out;
                tempElem.BoundariesMode.Value = _BoundariesMode;
                // Every virtual clip gets the shared CUtilities.s_VirtualClipLouthID, and its
                // serial, asset and element numbers are zeroed.
                tempElem.ClipLouthID.Value = CUtilities.s_VirtualClipLouthID;
                tempElem.LsmSerialNum.Value = 0;
                tempElem.AssetItemID.Value = 0;
                tempElem.PlaylistElemNum.Value = 0;
                // Bounds are expressed in IRQ units. The in point always uses ToIRQ, and the out
                // point is chosen by the branches below.
                tempElem.VideoBorneIn.Value = tempElem.INVirtual.Value.ToIRQ();
                // An empty OUT time code gives uint.MaxValue as the video out bound, so the
                // element has no fixed end.
                if (tempElem.OUTVirtual.Value == TimeCode.Empty)
                {
                    tempElem.VideoBorneOut.Value = uint.MaxValue;
                }
                else if (tempElem.OUTVirtual.Value.Day != tempElem.INVirtual.Value.Day)
                {
                    tempElem.VideoBorneOut.Value = tempElem.OUTVirtual.Value.ToIRQWithDate();
                }
                else
                {
                    // Same day but OUT earlier than IN is treated as crossing midnight. Example:
                    // IN 23:59:00:00 with OUT 00:00:30:00 gives an OUT IRQ below the IN IRQ, so
                    // AddDay(1) is called on OUT and the dated value is used.
                    if (tempElem.OUTVirtual.Value.ToIRQ() < tempElem.VideoBorneIn.Value)
                    {
                        tempElem.OUTVirtual.Value.AddDay(1);
                        tempElem.VideoBorneOut.Value = tempElem.OUTVirtual.Value.ToIRQWithDate();
                    }
                    else
                        tempElem.VideoBorneOut.Value = tempElem.OUTVirtual.Value.ToIRQ();
                }
                // Both bounds are typed as time codes, and the audio bounds copy the video bounds,
                // so audio and video share one range.
                tempElem.TypeBorneIn.Value = ElemPlsTypeBorneIn.TC;
                tempElem.TypeBorneOut.Value = ElemPlsTypeBorneOut.TC;
                tempElem.AudioBorneIn.Value = tempElem.VideoBorneIn.Value;
                tempElem.AudioBorneOut.Value = tempElem.VideoBorneOut.Value;
                // A fresh GUID identifies the new element; a second new GUID is passed to
                // m_PlaylistsXT on the call below.
                tempElem.ElemGuid.Value = Guid.NewGuid();
                tempElem.StartMode.Value = ElemPlsStartMode.ByTime;
                tempElem.CustomField1.Value = _CustomField1;
                tempElem.CustomField2.Value = _CustomField2;
                tempElem.CustomField3.Value = _CustomField3;
                tempElem.CustomField4.Value = _CustomField4;
                tempElem.CustomField5.Value = _CustomField5;
                tempElem.CustomField6.Value = _CustomField6;
                tempElem.ThirdPartyID.Value = _ThirdPartyID;
                if (this.m_PlaylistsXT.InsertVirtualClip(tempElem, lElements, _AppendGroupID, _AppendLoop, Guid.NewGuid(), true, _VarID.Trim(), _VarIDKey.Trim(),true))
                {
                    lRet = true;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return lRet;
        }

        /// <summary>
        /// Convenience overload for API callers: passes empty strings for the third-party ID and
        /// the custom fields.
        /// </summary>
        public bool InsertVirtualClipAPI(int _Position, string _Name, TimeCode _In, TimeCode _Out, string _VarID, string _VarIDKey, BoundariesMode _BoundariesMode, bool _AppendGroup, bool _AppendLoop)
        {
            return this.InsertVirtualClipAPI(_Position, _Name, _In, _Out, _VarID, _VarIDKey, _BoundariesMode, _AppendGroup, _AppendLoop, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
        }
       
        /// <summary>
        /// Insert a Virtual Clip For API
        /// </summary>
        /// <param name="_Position"></param>
        /// <param name="_Name"></param>
        /// <param name="_In"></param>
        /// <param name="_Out"></param>
        /// <param name="_VarID"></param>
        /// <param name="_VarIDKey"></param>
        /// <param name="_BoundariesMode"></param>
        /// <param name="_AppendGroup"></param>
        /// <param name="_AppendLoop"></param>
        /// <returns></returns>
        public bool InsertVirtualClipAPI(int _Position, string _Name, TimeCode _In, TimeCode _Out, string _VarID, string _VarIDKey, BoundariesMode _BoundariesMode, bool _AppendGroup, bool _AppendLoop,
                                        string _ThirdPartyID, string _CustomField1, string _CustomField2, string _CustomField3, string _CustomField4, string _CustomField5, string _CustomField6)
        {
            // _GroupID stays 0, meaning no group, unless _AppendGroup finds a group on a
            // neighbouring element.
            bool lRet = false;
            int _GroupID = 0;

            try
            {
                // A pending ticket keyed by uint.MaxValue is opened before the insert and settled
                // by TreatOperationSucceed with the same key in the finally block. The finally
                // block settles it whether the insert succeeds, fails or throws, provided
                // MainPlaylist is not null.
                m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "InsertVirtualClipAPI");
                if (_AppendGroup)
                {
                    // The group comes from the element just before the position and, failing that,
                    // from the element after it. The element at the position itself is not
                    // checked. Example: position 3 checks index 2 and then index 4.
                    if (_Position > 0 && (_Position - 1 < m_PlaylistItem.PlaylistElems.Count))
                    {
                        _GroupID = ((PlaylistElem)m_PlaylistItem.PlaylistElems[_Position - 1].Value).IsInGroupID;
                    }

                    if (_GroupID == 0 && _Position + 1 < m_PlaylistItem.PlaylistElems.Count)
                    {
                        _GroupID = ((PlaylistElem)m_PlaylistItem.PlaylistElems[_Position+1].Value).IsInGroupID;
                    }
                }
                // Loop membership is passed straight through as _AppendLoop; only the group is
                // resolved here.
                lRet = this.InsertVirtualClip(_Position, _Name, _In, _Out, _VarID, _VarIDKey, _BoundariesMode, _GroupID, _AppendLoop, _ThirdPartyID, _CustomField1, _CustomField2, _CustomField3, _CustomField4, _CustomField5, _CustomField6);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null)
                    {
                        m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);                   
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }

            return lRet;
        }
		
         /// <summary>
        /// Update a Virtual Clip
        /// </summary>
        /// <returns></returns>
        public bool UpdateVirtualClip(PlaylistCtrlPlaylistElem _PlaylistCtrlPlaylistElem, string _Name, TimeCode _In, TimeCode _Out, string _VarID, string _VarIDKey, BoundariesMode _BoundariesMode)
        {
            // Keeps the element's current third-party ID and custom fields by reading them from
            // the element and passing them to the full overload.
            return this.UpdateVirtualClip(_PlaylistCtrlPlaylistElem, _Name, _In, _Out, _VarID, _VarIDKey, _BoundariesMode, _PlaylistCtrlPlaylistElem.ThirdPartyID.Value, _PlaylistCtrlPlaylistElem.CustomField1.Value, _PlaylistCtrlPlaylistElem.CustomField2.Value, _PlaylistCtrlPlaylistElem.CustomField3.Value, _PlaylistCtrlPlaylistElem.CustomField4.Value, _PlaylistCtrlPlaylistElem.CustomField5.Value, _PlaylistCtrlPlaylistElem.CustomField6.Value);
        }

        /// <summary>
        /// Update a Virtual Clip
        /// </summary>
        /// <returns></returns>
        public bool UpdateVirtualClip(PlaylistCtrlPlaylistElem _PlaylistCtrlPlaylistElem, string _Name, TimeCode _In, TimeCode _Out, string _VarID, string _VarIDKey, BoundariesMode _BoundariesMode
                                            ,string _ThirdPartyID ,string _CustomField1 ,string _CustomField2 ,string _CustomField3 ,string _CustomField4 ,string _CustomField5 ,string _CustomField6)
        {
            // Returns true only when m_PlaylistsXT.UpdateVirtualElem succeeds; exceptions are
            // logged and give false.
            bool lRet = false;
            PlaylistCtrlPlaylistElem tempElem = null;
            try
            {
                // The edit is made on a clone, and the clone and the original are both handed to
                // UpdateVirtualElem. Unlike insert, no new ElemGuid is assigned here.
                tempElem = (PlaylistCtrlPlaylistElem)_PlaylistCtrlPlaylistElem.Clone();
                tempElem.NameVirtual.Value = _Name;
                tempElem.INVirtual.Value = _In;
                tempElem.OUTVirtual.Value = _Out;
                tempElem.BoundariesMode.Value = _BoundariesMode;
                tempElem.ClipLouthID.Value = CUtilities.s_VirtualClipLouthID;
                tempElem.LsmSerialNum.Value = 0;
                tempElem.AssetItemID.Value = 0;
                tempElem.PlaylistElemNum.Value = 0;
                // This is the same bound derivation as in InsertVirtualClip: an empty OUT gives
                // uint.MaxValue, different days use the dated value, and OUT before IN on the same
                // day calls AddDay(1) first.
                tempElem.VideoBorneIn.Value = tempElem.INVirtual.Value.ToIRQ();
                if (tempElem.OUTVirtual.Value == TimeCode.Empty)
                {
                    tempElem.VideoBorneOut.Value = uint.MaxValue;
                }
                else if (tempElem.OUTVirtual.Value.Day != tempElem.INVirtual.Value.Day)
                {
                    tempElem.VideoBorneOut.Value = tempElem.OUTVirtual.Value.ToIRQWithDate();
                }
                else
                {
                    if (tempElem.OUTVirtual.Value.ToIRQ() < tempElem.VideoBorneIn.Value)
                    {
                        tempElem.OUTVirtual.Value.AddDay(1);
                        tempElem.VideoBorneOut.Value = tempElem.OUTVirtual.Value.ToIRQWithDate();
                    }
                    else
                        tempElem.VideoBorneOut.Value = tempElem.OUTVirtual.Value.ToIRQ();
                }

                tempElem.TypeBorneIn.Value = ElemPlsTypeBorneIn.TC;
                tempElem.TypeBorneOut.Value = ElemPlsTypeBorneOut.TC;
                // The audio bounds mirror the video bounds, as they do on insert.
                tempElem.AudioBorneIn.Value = tempElem.VideoBorneIn.Value;
                tempElem.AudioBorneOut.Value = tempElem.VideoBorneOut.Value;
                tempElem.VarID.Value = _VarID.Trim();
                tempElem.ThirdPartyID.Value = _ThirdPartyID;
                tempElem.CustomField1.Value = _CustomField1;
                tempElem.CustomField2.Value = _CustomField2;
                tempElem.CustomField3.Value = _CustomField3;
                tempElem.CustomField4.Value = _CustomField4;
                tempElem.CustomField5.Value = _CustomField5;
                tempElem.CustomField6.Value = _CustomField6;

                // A fresh GUID is passed for the operation, and the trimmed VarID and VarID key go
                // alongside the rebuilt element.
                if (this.m_PlaylistsXT.UpdateVirtualElem(tempElem, _PlaylistCtrlPlaylistElem, Guid.NewGuid(), true, _VarID.Trim(), _VarIDKey.Trim()))
                {
                    lRet = true;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return lRet;
        }

        /// <summary>
        /// Update a Virtual Clip For API
        /// </summary>
        /// <param name="_Name"></param>
        /// <param name="_In"></param>
        /// <param name="_Out"></param>
        /// <param name="_VarID"></param>
        /// <param name="_VarIDKey"></param>
        /// <param name="_BoundariesMode"></param>
        /// <returns></returns>
        public bool UpdateVirtualClipAPI(System.Guid _PlaylistElem, string _Name, TimeCode _In, TimeCode _Out, string _VarID, string _VarIDKey, BoundariesMode _BoundariesMode)
        {
            // Returns false when the GUID is empty or matches no virtual clip in this playlist;
            // the pending ticket is still settled in finally.
            bool lRet = false;
            PlaylistCtrlPlaylistElem _PlaylistCtrlPlaylistElem = null;

            try
            {
                // Uses the same uint.MaxValue ticket pattern as InsertVirtualClipAPI: opened here
                // and settled by TreatOperationSucceed in the finally block.
                m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "UpdateVirtualClipAPI");
                if (_PlaylistElem != System.Guid.Empty)
                {
                    // A linear scan over the list. The loop condition stops it at the first
                    // element whose Guid matches and which is a virtual clip, so a matching
                    // element that is not virtual is skipped.
                    for (int i = 0; i < m_PlaylistItem.PlaylistElems.Count && _PlaylistCtrlPlaylistElem == null; i++)
                    {
                        if (((PlaylistElem)m_PlaylistItem.PlaylistElems[i].Value).Guid.Value == _PlaylistElem && m_PlaylistItem.PlaylistElems[i].Value.IsVirtualClip)
                        {
                            _PlaylistCtrlPlaylistElem = m_PlaylistItem.PlaylistElems[i].Value;
                        }
                    }
                    if (_PlaylistCtrlPlaylistElem != null)
                    {
                        // The API path passes the caller's VarID key.
                        lRet = this.UpdateVirtualClip(_PlaylistCtrlPlaylistElem, _Name, _In, _Out, _VarID, _VarIDKey, _BoundariesMode);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Settling the ticket has its own try so that a failure there is logged and the
                // return value is kept.
                try
                {
                    if (m_PlaylistsXT != null && m_PlaylistsXT.MainPlaylist != null)
                    {
                        m_PlaylistsXT.TreatOperationSucceed(uint.MaxValue);
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return lRet;
        }
        #endregion
	}
}
