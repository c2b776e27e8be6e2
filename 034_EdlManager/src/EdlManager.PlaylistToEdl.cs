/*
 * Converts one playlist item into an EDL edit. It first copies identity and descriptive metadata,
 * and reads bin and publish-group data unless the mode is EXTONLY. It takes the video format and
 * aspect ratio from the first real clip and builds default transitions from user settings. It then
 * walks the playlist elements, turning loops and rundown groups into composite items and plain
 * elements into single items. It ends with one main track and, if one is configured, an auxiliary
 * track. Any exception is logged, and the partly filled edit is still returned.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using CLog = Log.CLog;
using TimeLineObjects;
using MonitoringManager;
using RenlaNix;
using IpdDataObject;
using Settings;


namespace EdlManager
{
    /// <summary>
    /// EDL manager done in order to manage the EDLs
    /// </summary>
    public partial class EdlManager
    {
        /// <summary>
        /// Conversion of the Playlist object to EdlEdit
        /// </summary>
        /// <param name="_pl">Playlist to be converted</param>
        /// <returns>return Edl edit</returns>
        public static CEdlEdit PlaylistToCEdlEdit(PlaylistItem _pl, CIPRemoteConstants.EdlExportMode _exportMode, TimeCode _tcRef)
        {
            // Created before the try block so the caller always gets an object back, even when a
            // later step throws and is only logged.
            CEdlEdit l_Edl = new CEdlEdit();
            // Holds the loop ID of the first clip after a rundown. It is read only on the path
            // where the rundown check assigned it during the same iteration.
            int iIndex = 0;
            try
            {
                List<int> _BinIDs;
                Bin _b;
                //metadata
                l_Edl.Tracks = new List<CEdlTrack>();
                l_Edl.Type = EdlTypeEnum.playlist;

                l_Edl.Duration = _pl.Duration.Value;
                l_Edl.TCRef = _tcRef;
                l_Edl.EditInfo = new CEdlEditInfo();
                l_Edl.EditInfo.ApplicationName = Application.ProductName;
                l_Edl.EditInfo.ApplicationVersion = Application.ProductVersion;
                l_Edl.EditInfo.Cameras = new List<string>();
                l_Edl.EditInfo.CreationDate = _pl.creationDate.Value;
                l_Edl.EditInfo.Description = (string)_pl.Description;
                l_Edl.EditInfo.Guid = _pl.Guid.Value;
                l_Edl.EditInfo.Id = _pl.ID.Value;
                l_Edl.EditInfo.Metadata = new CEdlEditInfoMetadata();
                l_Edl.EditInfo.Metadata.PlaylistID = _pl.PlaylistID.Value;
                l_Edl.EditInfo.Metadata.ExportMode = _exportMode;
                // Bin membership and publish groups are looked up only when the export mode is not
                // EXTONLY; otherwise these database and user-manager calls are skipped.
                if (_exportMode != CIPRemoteConstants.EdlExportMode.EXTONLY)
                {
                    // Returns the IDs of the bins that contain this playlist, queried by playlist
                    // ID and element type PLAYLIST.
                    _BinIDs = BinManager.BinManager.Instance.GetBins(_pl.ID.Value, CIPRemoteConstants.BinElemType.PLAYLIST);
                    l_Edl.EditInfo.Metadata.Bins = new List<Bin>();
                    if (_BinIDs != null && _BinIDs.Count > 0)
                    {
                        _b = new Bin();
                        foreach (int _bID in _BinIDs)
                        {
                            // A new Bin per ID keeps each list entry a separate object; only its
                            // ID is set before loading the rest from the database.
                            _b = new Bin();
                            _b.ID.ForceValue=_bID;
                            // The load result is not checked, so the bin is added to the list
                            // whether or not it loaded.
                            _b.LoadFromDB(false);
                            l_Edl.EditInfo.Metadata.Bins.Add(_b);
                        }
                    }
                    int[] _GroupsIDs = UserManager.CUserManager.UserManager.GetPublishedGroupIDs(UserManager.Elements.PLAYLIST, _pl.ID.Value);
                    foreach (int _gID in _GroupsIDs)
                    {
                        // Each published group ID is turned into a display name through
                        // GetGroupName before being stored.
                        l_Edl.EditInfo.Metadata.PublishGroupNames.Add(GetGroupName(_gID));
                    }
                }
                Playlist l_Playlist = _pl.Playlist;
                l_Edl.EditInfo.Metadata.FillAndKeyGuid = l_Playlist.FillKeyGuid.Value;
                l_Edl.EditInfo.Metadata.FillAndKeyType = (CIPRemoteConstants.FillAndKeyType)l_Playlist.FillKeyType.Value;
                l_Edl.EditInfo.Metadata.GangGuid = l_Playlist.GangGuid.Value;
                l_Edl.EditInfo.Metadata.GangPosition = l_Playlist.MSListPos.Value;
                l_Edl.EditInfo.Metadata.KeywordList = l_Playlist.Keywords.ToList();
                l_Edl.EditInfo.Metadata.Owner = _pl.Owner.Value;
                l_Edl.EditInfo.Metadata.ProfileID = l_Playlist.ProfileID.Value;
                l_Edl.EditInfo.Metadata.TapeId = (string)l_Playlist.TapeID;
                l_Edl.EditInfo.Name = (string)_pl.Name;
                l_Edl.EditInfo.UmId = _pl.UmID.Value;
                l_Edl.EditInfo.VarId = (string)_pl.VarID;
                // Starting value taken from the polling client's current video format; the clip
                // scan below replaces it when a suitable clip exists.
                l_Edl.EditInfo.VideoSystem = (byte)StatusPollingII.StatusPollingClient.GetSDTIDate().VideoFormat;
                // Stays 0 when no clip qualifies, for example in a playlist made only of
                // transitions or black clips.
                l_Edl.EditInfo.VideoRatio = 0;
                l_Edl.EditInfo.VideoType = "highres";
                //get the first video clip in order to get video format
                if (_pl.PlaylistElems != null && _pl.PlaylistElems.Count > 0)
                {
                    // Stops at the first element that is not a transition, not black, not virtual
                    // and has a positive video format. That clip's format and its asset's aspect
                    // ratio describe the whole edit.
                    for (int l_Index = 0; l_Index < _pl.PlaylistElems.Count; l_Index++)
                    {
                        if (_pl.PlaylistElems[l_Index].Value.ElemType.Value != CIPRemoteConstants.ElemPlsType.TRANSITION && !(_pl.PlaylistElems[l_Index].Value.IsBlackClip) && !(_pl.PlaylistElems[l_Index].Value.IsVirtualClip) && _pl.PlaylistElems[l_Index].Value.VideoFormat.Value > 0)
                        {
                            l_Edl.EditInfo.VideoSystem = _pl.PlaylistElems[l_Index].Value.VideoFormat.Value;
                            AssetItem l_asset = new AssetItem();
                            l_asset.ID.ForceValue=_pl.PlaylistElems[l_Index].Value.AssetItemID.Value;
                            l_asset.LoadFromDB(false);
                            l_Edl.EditInfo.VideoRatio = l_asset.AspectRatio.Value;
                            break;
                        }
                    }
                }
                List<CEdlTransition> _DefTransitions = new List<CEdlTransition>();
                Effects l_Effect = new Effects();
                // Interval used as the duration of both default transitions. It gets a starting
                // value here, and the user setting below may overwrite it.
                TimeCode l_tcIRQ = new TimeCode();
                l_tcIRQ.SetDateTime(0, 0, 1, 0, false);
				// Passed by ref, so the user's auto interval replaces the starting value when the
				// setting supplies one.
				UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_VIDEO_INTERVAL_AUTO, ref l_tcIRQ);
                // l_Effect is reused for the audio setting below. Because it is passed by ref, the
                // audio branch sees whatever the second call leaves in the variable.
                UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_MAIN_VIDEO_TRANS, ref l_Effect);
                if (l_Effect != null)
                {
                    // The video default is added before the audio default, so _DefTransitions
                    // holds at most two entries, in that order.
                    CEdlTransition _defVideoTransition = ConvertVideoTransitionToEdlTransition((CIPRemoteConstants.VideoFX)l_Effect.m_VideoFX, (short)l_tcIRQ.ToIRQ());
                    _DefTransitions.Add(_defVideoTransition);
                }
				UserManager.CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.PLAYLIST_AUDIO_TRANS, ref l_Effect);
                if (l_Effect != null)
                {
                    CEdlTransition _defAudioTransition = ConvertAudioTransitionToEdlTransition((CIPRemoteConstants.AudioFX)l_Effect.m_AudioFx, (short)l_tcIRQ.ToIRQ());
                    _DefTransitions.Add(_defAudioTransition);
                }
                // Collects every item of the main track in playlist order.
                List<CEdlItem> _EditItemList = new List<CEdlItem>();
                //process the playlist
                if (_pl.PlaylistElems != null && _pl.PlaylistElems.Count > 0)
                {
                        // Branches may consume several elements by advancing Index themselves.
                        // They then step back one so this loop's increment lands on the first
                        // element not yet used.
                        for (int Index = 0; Index < _pl.PlaylistElems.Count; Index++)
                        {
                            TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<PlaylistCtrlPlaylistElem> WorkingElemDO =_pl.PlaylistElems[Index];
                            // An element with a positive IDLoop starts a loop, and the whole run
                            // of that loop becomes one EDL item.
                            if (WorkingElemDO.Value.IDLoop.Value > 0)
                            {
                                // Manage Loop Case
                                uint IDLoopPlayed = WorkingElemDO.Value.IDLoop.Value;
                                List<TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<PlaylistCtrlPlaylistElem>> ElemInLoop = new List<TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<PlaylistCtrlPlaylistElem>>();
                                // Extract All Playlist Elem in this Loop
                                while (Index < _pl.PlaylistElems.Count && _pl.PlaylistElems[Index].Value.IDLoop.Value == IDLoopPlayed) // Stop when End Of Loop or End of Playlist
                                {
                                    // Example with elements A(loop 5), R(rundown), B(loop 5), C(no
                                    // loop): A is added and R is seen next. B is still in loop 5,
                                    // so R is added too, then B. C ends the run and the item holds
                                    // A, R, B.
                                    ElemInLoop.Add(_pl.PlaylistElems[Index]);
                                    Index++; // Move to Next Playlist Element
                                    if (Index < _pl.PlaylistElems.Count && _pl.PlaylistElems[Index].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.RUNDOWN)
                                    {
                                        // A rundown is kept inside the loop only if the element
                                        // after it stays in the same loop. Otherwise the run stops
                                        // and the outer loop handles the rundown as its own group.
                                        if (Index + 1 >= _pl.PlaylistElems.Count || _pl.PlaylistElems[Index+1].Value.IDLoop != IDLoopPlayed)
                                            break;
                                        ElemInLoop.Add(_pl.PlaylistElems[Index]);
                                        Index++; // Move to Next Playlist Element
                                    }
                                } // While Building Loop List
                                // The collected run, default transitions and export mode go to
                                // PlEltListToEdlItem, which produces a single composite item.
                                _EditItemList.Add(PlEltListToEdlItem(ElemInLoop, _exportMode, _DefTransitions));
                                // Example: a loop over indices 2 to 4 leaves Index at 5. It is
                                // moved back to 4, so the for increment resumes at 5.
                                if (ElemInLoop != null && ElemInLoop.Count > 0)
                                    Index--; // Move Back to Last Elem
                            }
                            else if (WorkingElemDO.Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.RUNDOWN)
                            {// CASE RUNDOWN
                                // True when the rundown and all its group members share the loop
                                // of the first following clip. In that case they are sent as one
                                // loop item rather than as a plain group.
                                bool FirstClipWithoutLoopTransitionIfEnd = true;
                                int RundownID = WorkingElemDO.Value.ID.Value;
                                // Scans forward past non-clip elements to the first CLIP after the
                                // rundown.
                                int NextNotRundownIndex = Index + 1;
                                // Get Next First Element After Rundown without Loop
                                while (NextNotRundownIndex < _pl.PlaylistElems.Count && _pl.PlaylistElems[NextNotRundownIndex].Value.ElemType.Value != CIPRemoteConstants.ElemPlsType.CLIP)
                                    NextNotRundownIndex++;
                                // Only a looped first clip can make the rundown a loop. A clip
                                // without a loop, or no clip at all, falls back to group mode.
                                if (NextNotRundownIndex < _pl.PlaylistElems.Count && _pl.PlaylistElems[NextNotRundownIndex].Value.IDLoop.Value > 0)
                                {
                                    iIndex = (int)_pl.PlaylistElems[NextNotRundownIndex].Value.IDLoop.Value;
                                    // Assert if All Elem form Rundown Start are IN Loop or not
                                    for(int C = NextNotRundownIndex;C<_pl.PlaylistElems.Count;C++)
                                    {
                                        // Every later element in the playlist is checked, not only
                                        // adjacent ones. Any member of this rundown's group with a
                                        // different loop ID switches to group mode.
                                        PlaylistCtrlPlaylistElem OtherElem = _pl.PlaylistElems[C];
                                        if (OtherElem.IsInGroupID == RundownID) // Same Group ?
                                        {
                                            if (OtherElem.IDLoop.Value != iIndex)
                                            {
                                                FirstClipWithoutLoopTransitionIfEnd = false;
                                                break; // As One is not in Loop send all on each own
                                            }                                            
                                        }
                                    }
                                }
                                else
                                    FirstClipWithoutLoopTransitionIfEnd = false;
                                if (FirstClipWithoutLoopTransitionIfEnd)
                                {
                                    // Manage Loop Case
                                    int IDLoopPlayed = iIndex;
                                    List<TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<PlaylistCtrlPlaylistElem>> ElemInLoop = new List<TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<PlaylistCtrlPlaylistElem>>();
                                    // Add the Elements preceding the First Clip
                                    while (Index < _pl.PlaylistElems.Count && _pl.PlaylistElems[Index].Value.ElemType.Value != CIPRemoteConstants.ElemPlsType.CLIP)
                                    {
                                        // The rundown and any other non-clip elements before the
                                        // first clip are put at the front of the loop item, even
                                        // though they carry no loop ID themselves.
                                        ElemInLoop.Add(_pl.PlaylistElems[Index]);
                                        Index++;
                                    }
                                    // Extract All Playlist Elem in this Loop
                                    while (Index < _pl.PlaylistElems.Count && _pl.PlaylistElems[Index].Value.IDLoop.Value == IDLoopPlayed) // Stop when End Of Loop or End of Playlist
                                    {
                                        // Same run collection as the plain loop case, including
                                        // the rule that keeps an inner rundown only when the loop
                                        // continues after it.
                                        ElemInLoop.Add(_pl.PlaylistElems[Index]);
                                        Index++; // Move to Next Playlist Element
                                        if (Index < _pl.PlaylistElems.Count && _pl.PlaylistElems[Index].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.RUNDOWN)
                                        {
                                            if (Index + 1 >= _pl.PlaylistElems.Count || _pl.PlaylistElems[Index + 1].Value.IDLoop != IDLoopPlayed)
                                                break;
                                            ElemInLoop.Add(_pl.PlaylistElems[Index]);
                                            Index++; // Move to Next Playlist Element
                                        }
                                    } // While Building Loop List
                                    // The rundown header and the loop run together become one
                                    // composite item.
                                    _EditItemList.Add(PlEltListToEdlItem(ElemInLoop, _exportMode, _DefTransitions));
                                    if (ElemInLoop != null && ElemInLoop.Count > 0)
                                        Index--; // Move Back to Last Elem
                                }
                                else
                                {// No Loop Found On Rundown Elem Case : Play Rundown As Group
                                    // Group mode: the rundown plus the contiguous elements whose
                                    // IsInGroupID equals the rundown's ID.
                                    List<TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<PlaylistCtrlPlaylistElem>> ElemInGroup = new List<TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataObject<PlaylistCtrlPlaylistElem>>();
                                    // Restart At Index = Rundown
                                    ElemInGroup.Add(WorkingElemDO);
                                    Index++;
                                    // Stops at the first element outside the group, so a member
                                    // that appears later in the playlist is handled on its own.
                                    while (Index < _pl.PlaylistElems.Count && _pl.PlaylistElems[Index].Value.IsInGroupID.Value == RundownID)
                                    {
                                        ElemInGroup.Add(_pl.PlaylistElems[Index]);
                                        Index++;
                                    }
                                    _EditItemList.Add(PlEltListToEdlItem(ElemInGroup, _exportMode, _DefTransitions));
                                    // The list always holds at least the rundown, so the step back
                                    // always happens and the next iteration starts after the last
                                    // group member.
                                    if (ElemInGroup != null && ElemInGroup.Count > 0)
                                        Index--; // Move Back to Last Elem           
                                }
                            }
                            else
                            {
                                // A plain clip first gets its transition items, built from the
                                // element and the default transitions, placed before the clip item
                                // itself.
                                if (_pl.PlaylistElems[Index].Value.ElemType.Value == CIPRemoteConstants.ElemPlsType.CLIP)
                                {
                                    List<CEdlTransition> l_PlayItemList = PlElemToEdlTransition(_pl.PlaylistElems[Index], _DefTransitions);
                                    if (l_PlayItemList != null && l_PlayItemList.Count > 0)
                                    {
                                        foreach (CEdlTransition _edit in l_PlayItemList)
                                        {
                                            _EditItemList.Add(_edit);
                                        }
                                    }
                                }
                                // Every non-loop, non-rundown element is converted; a null result
                                // is skipped rather than added.
                                CEdlItem _PlayItem=PlElemToEdlItem(_pl.PlaylistElems[Index],_exportMode);
                                if (_PlayItem != null)
                                {
                                    _EditItemList.Add(_PlayItem);
                                }
                            }
                        }
                }
                // All items go on a single track, with no track effect.
                CEdlTrack l_track = new CEdlTrack();
                l_track.ItemList = _EditItemList;
                l_track.TrackEffect = null;
                // Default transitions are attached only when at least one was built; otherwise
                // TrackInfo is left unset.
                if (_DefTransitions != null && _DefTransitions.Count > 0)
                {
                    l_track.TrackInfo = new CEdlTrackInfo();
                    l_track.TrackInfo.DefaultTransition = _DefTransitions;
                }
                l_Edl.Tracks.Add(l_track);
                //Add the auxuliary track is not empty
                if (_pl.AuxTrackID.Value != null && _pl.AuxTrackID.Value.Trim() != "")
                {
                    // Built only when the aux track ID is not blank and resolves to a positive
                    // asset item ID. Otherwise AuxTrack is never assigned.
                    CEdlAuxTrack l_auxtrack = new CEdlAuxTrack();
                    int id = PlaylistControler.CPlaylistControler.GetAssetItemID(_pl.AuxTrackID.Value.Trim());
                    if (id > 0)
                    {
                        //get the asset item
                        AssetItem asset = new AssetItem();
                        asset.ID.Value = id;
                        l_auxtrack.Element = new CEdlElement();
                        l_auxtrack.Element.EltInfo = null;
                        // Media is built from the asset ID alone, with no playlist element behind
                        // it.
                        l_auxtrack.Element.Media = PlElemToEdlMedia(null, id, _exportMode);
                        // Duration and In are set only if the asset loads. Otherwise the element
                        // keeps just its media.
                        if (asset.LoadFromDB(false))
                        {
                            // Duration is the asset's time-of-day TC out minus TC in, cast to
                            // uint.
                            l_auxtrack.Element.Duration = (uint)(asset.AssetItemTodTCOut.Value - asset.AssetItemTodTCIn.Value);
                            try
                            {
                                // In is the offset from TC in to the limit-in point, expressed
                                // with ToIRQ. A failure here is logged on its own so the aux track
                                // is still attached.
                                l_auxtrack.Element.In = TimeCode.GetDuration(asset.AssetItemTodTCIn.Value, asset.AssetItemTodLimitIn.Value).ToIRQ();
                            }
                            catch (Exception ex1)
                            {
                                CLog.Log.AddException(m_LogType, ex1);
                            }
                        }
                        l_Edl.AuxTrack = l_auxtrack;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the steps above ends up here. The edit is returned as filled so
                // far, so its tracks and metadata may be incomplete.
                CLog.Log.AddException(m_LogType, ex);
            }
            return l_Edl;
        }
    }
}
