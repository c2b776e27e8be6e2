/*
 * Moves an OCX-driven player to timecodes, to clip in and out points, to playlist elements and to
 * neighbouring ganged assets, and converts between the OCX field counter and timecodes. Seeks are
 * not called on the OCX directly: they are wrapped as CommandToSend objects around OCX delegates
 * and handed to EnqeueCommand, usually after a SetLimit call. Playlist and asset loads read
 * records from the database, choose in and out timecodes from the element type, and then go
 * through PreloadPlaylist, PreloadClipOnAssetItem or Chain. State shared across methods lives in
 * m_LoadManagement, which holds the current asset item and asset plus the current and next
 * playlist element IDs. PreloadElemPlaylist sets those IDs, and RefreshIDLsmFromInfoPlayer
 * promotes them once the loaded asset item changes. Most methods catch exceptions and log them
 * with m_LogType instead of throwing.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;

using DragDropManager;
using IpdDataObject;
using IpdSPWrapper;
using MagicManager;
using MetadataII;
using ShuttlePro;
using UserManager;
using ErrorManager;
using StatusPollingII;
using MonitoringManager;
using RenlaNix;

namespace PlayerControler.Player
{
    partial class PlayerOCX : PlayerBase, ShuttlePro.IShuttleProCommandHandler, IMonitorable, RemoteBInterface.IRemoteBCommandHandler
    {
        #region methodes

        /// <summary>
        /// Recalcul les valeurs de la LSM ID etant donnée que l'on a plus le nom du fichier (Codage MINE sur 27 bits) et les infos sur le clip (nom, id LSM)
        /// </summary>
        private void RefreshIDLsmFromInfoPlayer()
        {
            try
            {
                // Acts only once player info exists (m_OldInfoPlayer set) and the loaded asset
                // item differs from the cached m_CurrentAssetItemID, so repeated calls for the
                // same clip change nothing.
                if ((m_OldInfoPlayer != null) && (m_CurrentAssetItemID != m_LoadManagement.CurrentAssetItem.ID.Value))
                {
                    // Caches the new asset item ID, so later calls for the same item skip this
                    // block until another clip is loaded.
                    this.m_CurrentAssetItemID = m_LoadManagement.CurrentAssetItem.ID.Value;

                    // Promotes the pending next element to current only when a playlist element is
                    // loaded and the pending ID differs, and also records the ID of the playlist
                    // that owns it.
                    if ((m_LoadManagement.CurrentPlaylistElem != null) && (m_LoadManagement.CurrentElemPlaylistID != m_LoadManagement.NextElemPlaylistID))
                    {
                        m_LoadManagement.CurrentElemPlaylistID = m_LoadManagement.NextElemPlaylistID;
                        m_LoadManagement.CurrentElemPlaylist_PlaylistID = m_LoadManagement.CurrentPlaylistElem.PlaylistItemID.Value;
                    }
                    // The pending ID is cleared to -1 whenever the asset item changed, whether or
                    // not a promotion happened just above.
                    m_LoadManagement.NextElemPlaylistID = -1;
                }
            }
            catch (System.Exception aEx)
            {
                Log.CLog.Log.AddException(m_LogType, aEx);
            }
        }

        /// <summary>
        /// Seeks the OCX to _TC, encoded with ToUInt64ForOCX and tagged with the OCX timecode kind
        /// mapped from _TCType. With no loaded asset item (ID 0 or less) the buffer stays empty,
        /// yet EnqeueCommand is still called with it.
        /// </summary>
        public override void GotoTC(TimeCode _TC, int _Pos, CIPRemoteConstants.TC_PRIMARY _TCType)
        {
            try
            {
                List<CommandToSend> aBuffer = new List<CommandToSend>();

                if (m_LoadManagement.CurrentAssetItem.ID.Value > 0)
                {
                    // Limits are set before the seek is added to the buffer; Recue and GotoOut use
                    // SetLimit(0, 0, 0) instead.
                    SetLimit(255, 0, 0);

                    // Unlike the Recue and GotoOut commands, this one carries the GotoTC command
                    // type.
                    aBuffer.Add(new CommandToSend(CommandToSend.CommandType.GotoTC, new DelegateInt32UInt64UInt32(m_PlayerOCX.GotoTimeCode), _TC.ToUInt64ForOCX(), GetTimeCodeKind(_TCType)));
                }

                EnqeueCommand(aBuffer);
            }
            catch (System.Exception aEx)
            {
                Log.CLog.Log.AddException(m_LogType, aEx);
            }
        }

        public override void GotoElement(PlaylistCtrlPlaylistElem _elem)
        {
            try
            {
                // On va chercher l'objet complet à cause de l'IN point timeCode
                PlaylistItem playlistitem = new PlaylistItem();
                // Only the playlist ID is taken from _elem here; the full record, including its
                // elements, comes from LoadFromDBEx.
                playlistitem.ID.Value = _elem.PlaylistItemID.Value;
                playlistitem.LoadFromDBEx();
                // Passes the element's IpdPosition, VideoBorneIn, VideoTCInPrimary and ElemGuid,
                // along with fixed 0 and 255 values, so loading starts on this element rather than
                // on the playlist's first one.
                this.PreloadPlaylist(playlistitem, (ushort)_elem.IpdPosition.Value, _elem.VideoBorneIn.Value, 0, (byte)255, 255, _elem.VideoTCInPrimary.Value,true, false, _elem.ElemGuid.Value);
            }
            catch (System.Exception aEx)
            {
                Log.CLog.Log.AddException(m_LogType, aEx);
            }
        }

        /// <summary>
        /// Recue le clip sur le Loop Mode (boucle sur le In)
        /// </summary>
        public override void Recue()
        {
            try
            {
                List<CommandToSend> aBuffer = new List<CommandToSend>();

                // Limits are set to zero before the seek is queued, the same as in GotoOut.
                SetLimit(0, 0, 0);
                // The target is the In that the OCX itself reports through Clip_GetIn, read in the
                // current asset's primary timecode kind, not a value stored in the database.
                aBuffer.Add(new CommandToSend(new DelegateInt32UInt64UInt32(m_PlayerOCX.GotoTimeCode), m_PlayerOCX.Clip_GetIn(GetTimeCodeKind(m_LoadManagement.CurrentAsset.PrimaryType.Value)), GetTimeCodeKind(m_LoadManagement.CurrentAsset.PrimaryType.Value)));

                EnqeueCommand(aBuffer);
            }
            catch (System.Exception aEx)
            {
                Log.CLog.Log.AddException(m_LogType, aEx);
            }
        }

        /// <summary>
        /// Find out (OUT-XXXX)
        /// </summary>
        public override void GotoOut()
        {
            try
            {
                List<CommandToSend> aBuffer = new List<CommandToSend>();

                SetLimit(0, 0, 0);
                // Seeks two units before the Out reported by the OCX: an Out of 1000 gives a seek
                // to 998. The kind used for reading and for seeking is the current asset's primary
                // type.
                aBuffer.Add(new CommandToSend(new DelegateInt32UInt64UInt32(m_PlayerOCX.GotoTimeCode), m_PlayerOCX.Clip_GetOut(GetTimeCodeKind(m_LoadManagement.CurrentAsset.PrimaryType.Value)) - 2, GetTimeCodeKind(m_LoadManagement.CurrentAsset.PrimaryType.Value)));

                EnqeueCommand(aBuffer);
            }
            catch (System.Exception aEx)
            {
                Log.CLog.Log.AddException(m_LogType, aEx);
            }
        }

        public override void NextGangedAsset()
        {
            try
            {
                // The ganged group is rebuilt from the database on every call, keyed by the
                // current asset item ID; if it does not load, nothing happens.
                GangedAssets aGangedAssets = new GangedAssets();

                if (aGangedAssets.LoadFromDB(this.CurrentAssetItem.ID.Value))
                {
                    // Next(true) moves to the following member of the group. If it fails, no clip
                    // is loaded and no error is reported.
                    if (aGangedAssets.Next(true))
                    {
                        AssetItem aAssetItem = new AssetItem();
                        // The group's main element is an asset, so it is first resolved to an
                        // asset item ID through sGetAssetItemID.
                        aAssetItem.ID.Value = CPlayerControler.sGetAssetItemID(aGangedAssets.MainElement.Value.AssetID.Value,true, 0);

                        if (aAssetItem.LoadFromDB(true))
                        {
                            // Keeps the current time of day when it falls within the new item's
                            // TOD limits. Example: at 10:00:05:00 with limits 10:00:00:00 to
                            // 10:01:00:00 the position is kept; at 09:59:00:00 the start becomes
                            // AssetItemTodTCIn.
                            TimeCode aTCIn = this.TCCalculated.TOD.Value;

                            // Si le TimeCode est en dehors de limit In/OUT on passe le TC.In
                            if ((this.TCCalculated.TOD.Value < aAssetItem.AssetItemTodLimitIn.Value) ||
                                (this.TCCalculated.TOD.Value > aAssetItem.AssetItemTodLimitOut.Value))
                            {
                                aTCIn = aAssetItem.AssetItemTodTCIn.Value;
                            }

                            // Always preloads in TIMECODE_TOD, whatever the display mode is,
                            // because the start point was computed from TOD values.
                            this.PreloadClipOnAssetItem(aAssetItem.ID.Value, false, false,
                                                        aTCIn,
                                                        CIPRemoteConstants.TC_PRIMARY.TIMECODE_TOD,
                                                        false);
                        }
                    }
                }
            }
            catch (System.Exception aEx)
            {
                Log.CLog.Log.AddException(m_LogType, aEx);
            }
        }

        /// <summary>
        /// Mirrors NextGangedAsset step for step except for the Previous(true) call, so a change to
        /// one normally belongs in the other as well.
        /// </summary>
        public override void PreviousGangedAsset()
        {
            try
            {
                GangedAssets aGangedAssets = new GangedAssets();

                if (aGangedAssets.LoadFromDB(this.CurrentAssetItem.ID.Value))
                {
                    if (aGangedAssets.Previous(true))
                    {
                        AssetItem aAssetItem = new AssetItem();
                        aAssetItem.ID.Value = CPlayerControler.sGetAssetItemID(aGangedAssets.MainElement.Value.AssetID.Value,true, 0);

                        if (aAssetItem.LoadFromDB(true))
                        {
                            TimeCode aTCIn = this.TCCalculated.TOD.Value;

                            // Si le TimeCode est en dehors de limit In/OUT on passe le TC.In
                            if ((this.TCCalculated.TOD.Value < aAssetItem.AssetItemTodLimitIn.Value) ||
                                (this.TCCalculated.TOD.Value > aAssetItem.AssetItemTodLimitOut.Value))
                            {
                                aTCIn = aAssetItem.AssetItemTodTCIn.Value;
                            }

                            this.PreloadClipOnAssetItem(aAssetItem.ID.Value, false, false,
                                                        aTCIn,
                                                        CIPRemoteConstants.TC_PRIMARY.TIMECODE_TOD,
                                                        false);
                        }
                    }
                }
            }
            catch (System.Exception aEx)
            {
                Log.CLog.Log.AddException(m_LogType, aEx);
            }
        }

        public override void NextAvailableTrain()
        {
        }

        public override void PreviousAvailableTrain()
        {
        }

        /// <summary>
        /// Returns true with no condition, so SnapToLive is reported as available in every state.
        /// </summary>
        public override bool IsSnapToLiveAvailable()
        {
            return true;
        }

        public override void RefreshGangedChannels()
        {
        }

        public override void SnapToLive()
        {
            // Created outside the try block; only the loading below is covered by the catch.
            TimeCode aSnapTc = new TimeCode();

            try
            {
                // The TOD snap value is used only when the display mode is TOD; every other mode
                // takes the USR value and loads in TIMECODE_USR.
                if (this.m_TCDisplayMode == CIPRemoteConstants.TC_PRIMARY.TIMECODE_TOD)
                {
                    aSnapTc.FromUInt64ForOCX(this.m_SnapTcTOD);
                    // Both snap paths load m_SnapAssetItem with the same true, true flags and
                    // differ only in the stored timecode and its kind.
                    this.PreloadClipOnAssetItem(m_SnapAssetItem, true, true, aSnapTc, CIPRemoteConstants.TC_PRIMARY.TIMECODE_TOD, false);
                }
                else
                {
                    aSnapTc.FromUInt64ForOCX(this.m_SnapTcUSR);
                    this.PreloadClipOnAssetItem(m_SnapAssetItem, true, true, aSnapTc, CIPRemoteConstants.TC_PRIMARY.TIMECODE_USR, false);
                }
            }
            catch (System.Exception aEx)
            {
                Log.CLog.Log.AddException(m_LogType, aEx);
            }
        }

        public override void LoadPlaylist(PlaylistCtrlPlaylistElem _Elem)
        {
            try
            {
                // Delegates with _InPlay set to true, so this overload starts playback after
                // loading.
                LoadPlaylist(_Elem, true);
            }
            catch (System.Exception aEx)
            {
                Log.CLog.Log.AddException(m_LogType, aEx);
            }
        }

        /// <summary>
        /// Loads the playlist that owns _Elem, starting at its first video element whose in-bound
        /// type is not ELEM_TRAIN; apart from its playlist ID, _Elem plays no part.
        /// </summary>
        public override void LoadPlaylist(PlaylistCtrlPlaylistElem _Elem, bool _InPlay)
        {
            try
            {
                byte aLoopMode = 0;
                byte aSpeedN = Convert.ToByte(255);
                byte aSpeedD = Convert.ToByte(255); ;
                // Convert.ToByte(bool) gives 1 for true and 0 for false.
                byte aPlay = Convert.ToByte(_InPlay);
                PlaylistItem aPlaylistItem = new PlaylistItem();

                // -1 marks that no eligible element was found.
                int aFirstElemToLoadPosition = -1;

                aPlaylistItem.ID.Value = _Elem.PlaylistItemID.Value;
                aPlaylistItem.LoadFromDBEx();

                for (int i = 0; i < aPlaylistItem.PlaylistElems.Count; i++)
                {
                    // The break keeps the first match. Example: for elements [non-video, video
                    // with ELEM_TRAIN, plain video], index 2 is chosen.
                    if ((aPlaylistItem.PlaylistElems[i].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.ELEM_VIDEO) &&
                        (aPlaylistItem.PlaylistElems[i].Value.TypeBorneIn.Value != CIPRemoteConstants.ElemPlsTypeBorneIn.ELEM_TRAIN))
                    {
                        aFirstElemToLoadPosition = i;

                        break;
                    }
                }

                // When no element qualifies, nothing is loaded and no error is shown.
                if (aFirstElemToLoadPosition > -1)
                {
                    // Uses the element's Position here, where GotoElement uses IpdPosition,
                    // together with the element's own speed and GUID, loop mode 0 and speed values
                    // of 255.
                    this.PreloadPlaylist(aPlaylistItem, (ushort)aPlaylistItem.PlaylistElems[aFirstElemToLoadPosition].Value.Position.Value, aPlaylistItem.PlaylistElems[aFirstElemToLoadPosition].Value.VideoBorneIn.Value, aLoopMode, aSpeedN, aSpeedD, aPlay, aPlaylistItem.PlaylistElems[aFirstElemToLoadPosition].Value.SpeedN.Value, (ushort)aPlaylistItem.PlaylistElems[aFirstElemToLoadPosition].Value.SpeedD.Value,false,false, aPlaylistItem.PlaylistElems[aFirstElemToLoadPosition].Value.ElemGuid.Value);
                }
            }
            catch (System.Exception aEx)
            {
                Log.CLog.Log.AddException(m_LogType, aEx);
            }
        }

        /// <summary>
        /// Forwards to m_LoadManagement; only the setter catches and logs exceptions.
        /// </summary>
        public override int NextElemPlaylistID
        {
            get { return m_LoadManagement.NextElemPlaylistID; }
            set
            {
                try
                {
                    m_LoadManagement.NextElemPlaylistID = value;
                }
                catch (System.Exception aEx)
                {
                    Log.CLog.Log.AddException(m_LogType, aEx);
                }
            }
        }

        public override int CurrentElemPlaylistID
        {
            get { return m_LoadManagement.CurrentElemPlaylistID; }
        }

        /// <summary>
        /// The ON AIR IDs are read-only through this class and are never set in this file.
        /// </summary>
        public override int CurrentElemIDONAIR
        {
            get { return m_LoadManagement.CurrentElemIDONAIR; }
        }

        public override int NextElemIDONAIR
        {
            get { return m_LoadManagement.NextElemIDONAIR; }
        }

        public override void PreloadElemPlaylist(int _ElemPlID, bool _chain, bool _Play)
        {
            try
            {
                // Live mode is cleared and m_OldAssetItemID reset before any lookup, so they stay
                // reset even when the element later fails to load.
                this.m_IsLive = false;
                this.m_OldAssetItemID = -1;
                
                // The pending ID is set before loading and again after a successful load, so it
                // already holds the requested element while the load runs.
                m_LoadManagement.NextElemPlaylistID = _ElemPlID;

                PlaylistCtrlPlaylistElem aElemPlaylist = new PlaylistCtrlPlaylistElem();
                aElemPlaylist.ID.Value = _ElemPlID;
                CIPRemoteConstants.TC_PRIMARY aTCtype = CIPRemoteConstants.TC_PRIMARY.TIMECODE_TOD;
                

                // If the element is not found, the method returns with no error message.
                if (aElemPlaylist.LoadFromDBEx())
                {
                    AssetItem aAssetItem = new AssetItem();
                    int AssetItemID = CPlayerControler.sGetAssetItemID(aElemPlaylist.AssetID.Value,true, 0);
                    aAssetItem.ID.Value = AssetItemID;

                    // Loaded with LoadFromDB(false), where the ganged navigation uses true.
                    if (aAssetItem.LoadFromDB(false))
                    {
                        IDLSMEx Idlsm = new IDLSMEx();
                        Idlsm.LsmSerialNum.Value = Convert.ToInt32(aAssetItem.LsmSerialNum.Value);
                        // If LsmID does not fit in a short, Convert throws OverflowException, and
                        // the outer catch logs it and ends the load.
                        Idlsm.LsmID.Value = Convert.ToInt16(aAssetItem.LsmID.Value);
                        Idlsm.Camera.Value = Convert.ToChar(aAssetItem.Camera.Value);

                        // The LOADCLIP permission is checked against the playlist that owns the
                        // element; a refusal shows GENERAL_ERROR_LOADCLIPDENIED and loads nothing.
                        if (UserManager.CUserManager.UserManager.CanI(PLAYLIST._OPERATE_FEATURE_LOADCLIP, new int[] { aElemPlaylist.PlaylistItemID.Value }))
                        {
                            if (_chain)
                            {
                                this.m_ParentPlayerControler.CheckIfAnUpdateWasNotInProgress();
                                // Chains with hard bounds on the element's video in and out when
                                // the clip has an LSM ID, and otherwise with soft bounds of 0 and
                                // 0, both at SPEED_DENOMI over SPEED_DENOMI.
                                if (Idlsm.LsmID.Value != 0)
                                {
                                    this.Chain(Idlsm, aElemPlaylist.VideoBorneIn.Value, (ushort)CIPRemoteConstants.SPEED_DENOMI, (ushort)CIPRemoteConstants.SPEED_DENOMI,
                                             (byte)CIPRemoteConstants.BorneType.BORNES_DUR, aElemPlaylist.VideoBorneIn.Value, aElemPlaylist.VideoBorneOut.Value);
                                }
                                else
                                {
                                    this.Chain(Idlsm, aElemPlaylist.VideoBorneIn.Value, (ushort)CIPRemoteConstants.SPEED_DENOMI, (ushort)CIPRemoteConstants.SPEED_DENOMI,
                                            (byte)CIPRemoteConstants.BorneType.BORNES_SOFT, 0, 0);
                                }
                            }
                            else
                            {
                                this.m_ParentPlayerControler.CheckIfAnUpdateWasNotInProgress();
                                aTCtype = CIPRemoteConstants.TC_PRIMARY.TIMECODE_TOD;
                                // A non-train element takes the asset item's primary timecode type
                                // when it is set, or TOD otherwise, and loads between
                                // VideoTCInPrimary and VideoTCOutPrimary.
                                if (false == aElemPlaylist.isTrain.Value)
                                {
                                    aTCtype = CIPRemoteConstants.TC_PRIMARY.TIMECODE_TOD;
                                    if (aElemPlaylist.AssetItemPrimaryType.IsNull == false)
                                    {
                                        aTCtype = aElemPlaylist.AssetItemPrimaryType.Value;
                                    }

                                    PreloadClipOnAssetItem(AssetItemID, _chain, _Play, aElemPlaylist.VideoTCInPrimary.Value, aTCtype, true, false, aElemPlaylist.VideoTCInPrimary.Value, aElemPlaylist.VideoTCOutPrimary.Value, true);
                                }
                                else if (aElemPlaylist.TypeBorneIn.Value == CIPRemoteConstants.ElemPlsTypeBorneIn.ELEM_TRAIN_DELAY)
                                {
                                    if (aElemPlaylist.AssetItemPrimaryType.IsNull == false)
                                    {
                                        aTCtype = aElemPlaylist.AssetItemPrimaryType.Value;
                                    }

                                    if (aElemPlaylist.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.ELEM_TRAIN)
                                    {
                                        PreloadClipOnAssetItem(AssetItemID, _chain, _Play, aElemPlaylist.TrainVideoTCINPrimary.Value, aTCtype, true, false, aElemPlaylist.TrainVideoTCINPrimary.Value, aElemPlaylist.TrainVideoTCOUTPrimary.Value, true);
                                    }
                                    else if (aElemPlaylist.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.ELEM_TRAIN_TIME_MARGIN)
                                    {
                                        // The out point is computed as in plus TrainDelayDuration:
                                        // an in of 10:00:00:00 with a duration of 00:00:30:00
                                        // gives 10:00:30:00.
                                        PreloadClipOnAssetItem(AssetItemID, _chain, _Play, aElemPlaylist.TrainVideoTCINPrimary.Value, aTCtype, true, false, aElemPlaylist.TrainVideoTCINPrimary.Value, aElemPlaylist.TrainVideoTCINPrimary.Value + aElemPlaylist.TrainDelayDuration.Value, true);
                                    }
                                    else if (aElemPlaylist.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.ELEM_OUT)
                                    {
                                        // TimeCode.Empty is passed as the out point, giving the
                                        // load no out value.
                                        PreloadClipOnAssetItem(AssetItemID, _chain, _Play, aElemPlaylist.TrainVideoTCINPrimary.Value, aTCtype, true, false, aElemPlaylist.TrainVideoTCINPrimary.Value, TimeCode.Empty, true);
                                    }
                                }
                                else
                                {
                                    // For other train elements, the start is the SDTI in timecode
                                    // from status polling minus TrainDelay. Example: 12:00:10:00
                                    // minus 00:00:10:00 gives 12:00:00:00. The primary type is not
                                    // consulted here, so aTCtype stays TOD, and only the
                                    // ELEM_TRAIN and ELEM_OUT out types load.
                                    if (aElemPlaylist.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.ELEM_TRAIN)
                                    {
                                        PreloadClipOnAssetItem(AssetItemID, _chain, _Play, StatusPollingClient.GetSDTITcIn() - aElemPlaylist.TrainDelay.Value, aTCtype, true, false, StatusPollingClient.GetSDTITcIn() - aElemPlaylist.TrainDelay.Value, aElemPlaylist.TrainVideoTCOUTPrimary.Value, true);
                                    }
                                    else if (aElemPlaylist.TypeBorneOut.Value == CIPRemoteConstants.ElemPlsTypeBorneOut.ELEM_OUT)
                                    {
                                        PreloadClipOnAssetItem(AssetItemID, _chain, _Play, StatusPollingClient.GetSDTITcIn() - aElemPlaylist.TrainDelay.Value, aTCtype, true, false, StatusPollingClient.GetSDTITcIn() - aElemPlaylist.TrainDelay.Value, TimeCode.Empty, true);
                                    }
                                }
                            }

                            m_LoadManagement.NextElemPlaylistID = _ElemPlID;

                            // When the element resolves to the asset item already loaded, it is
                            // promoted at once, because RefreshIDLsmFromInfoPlayer promotes only
                            // when the asset item ID changes.
                            if (AssetItemID == m_CurrentAssetItemID)
                            {
                                m_LoadManagement.CurrentElemPlaylistID = _ElemPlID;
                                m_LoadManagement.CurrentElemPlaylist_PlaylistID = aElemPlaylist.PlaylistItemID.Value;
                                m_LoadManagement.NextElemPlaylistID = -1;
                            }
                        }
                        else
                        {
                            ErrorManager.CErrorManager.ErrorManager.AddError(this.m_ParentPlayerControler.GetParentForm(), "GENERAL_ERROR_LOADCLIPDENIED");
                        }
                    }
                    else
                    {
                        // When the asset item cannot be loaded, the error key depends on whether
                        // the clip has an LSM ID, and the failure is also written to the log.
                        if (aAssetItem.LsmID.IsNull || (aAssetItem.LsmID.Value == 0))
                        {
					        ErrorManager.CErrorManager.ErrorManager.AddError(this.m_ParentPlayerControler.GetParentForm(), "CONTROLPANEL_ERROR_CANTLOADCLIPNOCLIP");
                        }
                        else
                        {
                            ErrorManager.CErrorManager.ErrorManager.AddError(this.m_ParentPlayerControler.GetParentForm(), "CONTROLPANEL_ERROR_CANTLOADCLIPNOCLIPWITHLSMID", aAssetItem.LsmID.ToString());
                        }

                        Log.CLog.Log.AddError(m_LogType, "CPlayerControler :PreoladElemPlByTc = Cannot load the Clip :Clip not found " + aAssetItem.LsmID.ToString());
                    }
                }
            }
            catch (System.Exception aEx)
            {
                Log.CLog.Log.AddException(m_LogType, aEx);
            }
        }

        /// <summary>
        /// Prechargement de clip a partir d'un clip
        /// </summary>
        /// <param name="_clip">Clip a precharger</param>
        /// <param name="_field">In Field du clip</param>
        /// <param name="_borneType">Type de borne</param>
        /// <param name="_borneIn">In Borne</param>
        /// <param name="_borneOut">Out Borne</param>
        /// <param name="_play">Démarrage en play ou pas</param>
        public void DoPreloadClip(IDLSMEx _clip, uint _field, byte _borneType, uint _borneIn, uint _borneOut, bool _play, bool _ResetInOutSetByUser)
        {
            // Loop mode is forced to MODE_LOOP_OFF for a clip whose LSM ID is 0; every other clip
            // reuses m_OldLoopMode.
            DoPreloadClip(_clip, _field, _borneType, _borneIn, _borneOut, _play, _ResetInOutSetByUser, _clip.LsmID.Value == 0 ? (byte)CIPRemoteConstants.LoopMode.MODE_LOOP_OFF : this.m_OldLoopMode);
        }

        public void DoPreloadClip(IDLSMEx _clip, uint _field, byte _borneType, uint _borneIn, uint _borneOut, bool _play, bool _ResetInOutSetByUser, byte _loopMode)
        {
            try
            {
                if (_play)
                {
                    short SpeedN = CIPRemoteConstants.SPEED_DENOMI;
                    ushort SpeedD = (ushort)CIPRemoteConstants.SPEED_DENOMI;

                    // The current player speed is kept only when its numerator is non-zero.
                    // Example: with SpeedN at 0, both numerator and denominator become
                    // SPEED_DENOMI.
                    if (InfoPlayer.SpeedN.Value != 0)
                    {
                        SpeedN = (short)InfoPlayer.SpeedN.Value;
                        SpeedD = (ushort)InfoPlayer.SpeedD.Value;
                    }

                    PreloadClip(_clip,
                                _field,
                                _borneType,
                                _borneIn,
                                _borneOut,
                                _loopMode,
                                (byte)CIPRemoteConstants.EtatDefile.Defile_OPERATION,
                                SpeedN,
                                SpeedD,
                                _ResetInOutSetByUser);
                }
                else
                {
                    // The flag starts as false before the user setting is read, and the setting
                    // picks between the two idle preload variants.
                    bool ActivateSpecialStandstill = false;
                    UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.PARAMETER_ACTIVATE_STANDSTILL, ref ActivateSpecialStandstill);

                    if (ActivateSpecialStandstill)
                    {
                        // This eight-argument overload passes state 255 and no speed values.
                        PreloadClip(_clip,
                                    _field,
                                    _borneType,
                                    _borneIn,
                                    _borneOut,
                                    _loopMode,
                                    (byte)255,
                                    _ResetInOutSetByUser);
                    }
                    else
                    {
                        // Without the setting, the clip is preloaded in Defile_IDLE state with
                        // speed 0 over 0.
                        PreloadClip(_clip,
                                    _field,
                                    _borneType,
                                    _borneIn,
                                    _borneOut,
                                    _loopMode,
                                    (byte)CIPRemoteConstants.EtatDefile.Defile_IDLE,
                                    0,
                                    0,
                                    _ResetInOutSetByUser);
                    }
                }
            }
            catch (System.Exception aEx)
            {
                Log.CLog.Log.AddException(m_LogType, aEx);
            }
        }

        public ShuttleProCommand GetShuttleProCommand()
        {
            // Returns the stored m_ShuttleProCommand field as it is.
            return m_ShuttleProCommand;
        }

        public override void SetBlackScreen(bool _SetToIdle, PlayerControler.XTCommands.SetBlackScreenColor _SetBlackScreenColor)
        {
           // Not Applicable on this OCX
        }

        public override void ResetBlackScreen()
        {
            // Not Applicable on this OCX
        }

        #endregion methodes


        #region IControlCommandOCX_Members

        public override void SetNext(IDLSMEx _IdLSM)
        {
        }

        public override  void SetNext(PlaylistElem _ple, uint _videoBorneOut)
        {
        }

        public override  void ClearNext()
        {
        }

        /// <summary>
        /// Returns false with no condition.
        /// </summary>
        public override bool LockTimeline
        {
            get
            {
                return false;
            }
        }

        public override void SetCurrent(IDLSMEx _IdLSM, bool _Play)
        {
        }


        #endregion IControlCommandOCX_Members


        #region MethodesPrivees

        /// <summary>
        /// Convertit le field de l'OCX en TC
        /// </summary>
        /// <param name="_Field">Field à convertir</param>
        /// <returns></returns>
        private TimeCode FieldToTc(uint _Field)
        {
            // On every failure path, the result stays this freshly constructed TimeCode, not
            // TimeCode.Empty.
            TimeCode aTC = new TimeCode();
            TimeCode aTcPrimary = new TimeCode();
            TimeCode aTcSecondary = new TimeCode();

            System.DateTime aStartTime = System.DateTime.Now;
            System.DateTime aEndTime = System.DateTime.Now;

            try
            {
                aStartTime = System.DateTime.Now;
                // Fields 0 and 0xFFFFFFFF map to TimeCode.Empty before any asset lookup.
                if ((_Field == 0) || (_Field == 0xFFFFFFFF))
                {
                    aTC = TimeCode.Empty;
                }
                else if (m_LoadManagement.CurrentAssetItem.ID.Value > 0)
                {
                    // A non-standard item, or a standard item with an LSM ID, is converted locally
                    // as LimitIn + (field - ProtectIn). Example: with ProtectIn at 100, field 150
                    // gives LimitIn plus 50 units. The sum is built on a clone of LimitIn.
                    if ((m_LoadManagement.CurrentAssetItem.Type.Value != CIPRemoteConstants.AssetItemType.LSM_ASSET_ITEM_STANDARD) ||
                        (m_LoadManagement.CurrentAssetItem.LsmID.Value != 0))
                    {
                        aTC = (TimeCode)m_LoadManagement.CurrentAsset.LimitIn.Value.Clone();
                        aTC += (_Field - (m_LoadManagement.CurrentAssetItem.ProtectIn.Value));
                    }
                    else
                    {
                        // A standard item with LSM ID 0 is converted by status polling instead; if
                        // that call returns false, the default timecode is returned.
                        if (StatusPollingClient.GetFieldToTc(m_LoadManagement.CurrentAssetItem.GetIDLSMEx(), _Field, out aTcPrimary, out aTcSecondary))
                        {
                            aTC = aTcPrimary;
                        }
                    }
                }

                aEndTime = System.DateTime.Now;

                // Call timing is reported to the monitor and the log only when full logging is
                // enabled.
                if (m_ActivateFullLog)
                {
                    string aText = "After Asking FieldToTc (" + m_OCXState.ToString() + ")---- " + "Call Duration : " + (aEndTime - aStartTime).TotalMilliseconds + "ms";

                    new Message(0, System.DateTime.Now, aText, System.Drawing.Color.White);

                    MonitoringManager.MonitorManager.Instance.SendMessage(this, aText);
                    Log.CLog.Log.AddLog(m_LogType, aText);
                }
            }
            catch (System.Exception aEx)
            {
                Log.CLog.Log.AddException(m_LogType, aEx);
            }

            return aTC;
        }

        /// <summary>
        /// Transforme un TimeCode en Field pour l'OCX
        /// </summary>
        /// <param name="_Tc">TimeCode a transformer en field OCX</param>
        /// <returns></returns>
        private uint TcToField(TimeCode _Tc)
        {
            // Stays 0 when no asset item is loaded or when an exception is caught.
            uint aR = 0;

            System.DateTime aStartTime = System.DateTime.Now;
            System.DateTime aEndTime = System.DateTime.Now;

            try
            {
                aStartTime = System.DateTime.Now;

                // The conversion runs under a lock on the current asset object, which other code
                // can take to keep the asset steady while converting.
                lock (m_LoadManagement.CurrentAsset)
                {
                    if (m_LoadManagement.CurrentAssetItem.ID.Value > 0)
                    {
                        if ((m_LoadManagement.CurrentAssetItem.Type.Value != CIPRemoteConstants.AssetItemType.LSM_ASSET_ITEM_STANDARD) ||
                            (m_LoadManagement.CurrentAssetItem.LsmID.Value != 0))
                        {
                            // The inverse of FieldToTc: (TC - LimitIn) + ProtectIn. Example:
                            // LimitIn plus 50 units with ProtectIn at 100 gives field 150.
                            aR = (uint)(_Tc - (TimeCode)m_LoadManagement.CurrentAsset.LimitIn.Value.Clone());
                            aR += m_LoadManagement.CurrentAssetItem.ProtectIn.Value;
                        }
                        else
                        {
                            // The status polling conversion is always requested in TIMECODE_TOD,
                            // whatever the display mode.
                            StatusPollingClient.GetTcToField(m_LoadManagement.CurrentAssetItem.GetIDLSMEx(), _Tc, CIPRemoteConstants.TC_PRIMARY.TIMECODE_TOD, out aR);
                        }
                    }
                }

                aEndTime = System.DateTime.Now;

                if (m_ActivateFullLog)
                {
                    string aText = "After Asking TcToField (" + m_OCXState.ToString() + ")---- " + "Call Duration : " + (aEndTime - aStartTime).TotalMilliseconds + "ms";

                    new Message(0, System.DateTime.Now, aText, System.Drawing.Color.White);

                    MonitoringManager.MonitorManager.Instance.SendMessage(this, aText);
                    Log.CLog.Log.AddLog(m_LogType, aText);
                }
            }
            catch (System.Exception aEx)
            {
                Log.CLog.Log.AddException(m_LogType, aEx);
            }

            return aR;
        }

        private void SetTimeCodeKind()
        {
            try
            {
                List<CommandToSend> aBuffer = new List<CommandToSend>();

                // Queues the OCX timecode kind that matches the display mode: TOD for TOD, and USR
                // for any other mode.
                if (this.m_TCDisplayMode == CIPRemoteConstants.TC_PRIMARY.TIMECODE_TOD)
                {
                    aBuffer.Add(new CommandToSend(new DelegateUInt32UInt32(m_PlayerOCX.SetTimeCodeKind), (uint)ClipTimeCodeType.PPT_CLIP_TIMECODE_TOD));
                }
                else
                {
                    aBuffer.Add(new CommandToSend(new DelegateUInt32UInt32(m_PlayerOCX.SetTimeCodeKind), (uint)ClipTimeCodeType.PPT_CLIP_TIMECODE_USR));
                }

                EnqeueCommand(aBuffer);
            }
            catch (System.Exception aEx)
            {
                Log.CLog.Log.AddException(m_LogType, aEx);
            }
        }

        private void PerformAssetItemUpdated(int _AssetItemID, int _AssetID)
        {
            try
            {
                // Reacts only when the player is ready and the updated item is the one currently
                // loaded. The item info is reloaded first, and then the current asset's TC in and
                // out are updated from m_LoadManagement.
                if (this.IsPlayerReady && (m_LoadManagement.CurrentAssetItem.ID.Value == _AssetItemID))
                {
                    this.LoadAssetItemInfo(m_LoadManagement.CurrentAssetItem.ID.Value);

                    UpdateCurrentAssetTcInTcOutWithLoadManagement();
                }
            }
            catch (System.Exception aEx)
            {
                Log.CLog.Log.AddException(m_LogType, aEx);
            }
        }

        #endregion methodes

    }
}
