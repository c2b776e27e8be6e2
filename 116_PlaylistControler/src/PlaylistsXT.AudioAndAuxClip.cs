/*
 * Spreads single playlist actions across every playlist linked to the main one: audio level
 * changes, bringing clips online, setting or removing the aux clip, and inserting or updating live
 * elements. Each method asks GangManager for the linked PlaylistItems, resolves each ID to its
 * PlaylistXT through the shared s_PlaylistList with this object as owner, and calls the matching
 * per-playlist operation, skipping IDs that resolve to null. The audio level and aux clip setters
 * make a second pass that pushes a NullCommand onto linked playlists that did not take the
 * operation, so each of them still records an undo entry. Most methods do nothing while
 * GangManager is null; MakeOnline can create it from the main playlist's ID. The methods that do
 * the work catch every exception and log it with m_LogType instead of rethrowing, so callers never
 * see a failure except through a returned false.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using static RenlaNix.CIPRemoteConstants;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


using CLog = Log.CLog;
using UndoManager;
using ZaltaRel;
using RenlaNix;
using ScreenManager;
using PlaylistControler.Properties;

namespace PlaylistControler
{
	//this class replace all playlist objec by a multiple playlist object to manage both playlist at once
	public partial class PlaylistsXT : MonitoringManager.IMonitorable
    {
        #region ManageClipToPlayOut
        /// <summary>
        /// Applies the audio level increment to the linked playlists whose ganging allows
        /// ModifyAudioLevel, passing the same element, increment and operation group to each. Every
        /// other linked playlist then gets a NullCommand under the same _OperationGroupGuid, so all
        /// linked playlists record an entry in that group. Nothing happens while GangManager is
        /// null.
        /// </summary>
        internal void  ModifyAudioLevel(IpdDataObject.PlaylistCtrlPlaylistElem _ElemPl, DataObject<IpdDataObject.PlaylistTag> _tagtomodify, short _increment, Guid _OperationGroupGuid)
	    {
		    try
		    {
		        if (GangManager != null)
		        {
		            GangManager.GetCorrespondingElemForAllPlaylist(m_MainPlaylist.PlaylistItem, _ElemPl.ElemGuid.Value);
		            // This list is filtered by the ModifyAudioLevel operation; the unfiltered list
		            // of all linked playlists is fetched afterwards for the NullCommand pass.
		            var playlistlist = GangManager.GetAllLinkedPlaylistss(MagicManager.GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.ModifyAudioLevel);
		            // Holds the IDs that took the change, so the second pass can tell which linked
		            // playlists still need an undo entry.
		            var idwhereelemgetmodified = new List<int>();
		            if(playlistlist != null)
		            {
		                foreach (IpdDataObject.PlaylistItem item in playlistlist)
		                {
		                    PlaylistXT plxt = s_PlaylistList.GetPlaylist(item.ID.Value, this);
		                    if ( plxt != null)
		                    {
		                        idwhereelemgetmodified.Add(item.ID.Value);
		                        plxt.ModifyAudioLEvel(_ElemPl, _tagtomodify, _increment, _OperationGroupGuid);
		                    }
		                }
		            }
		            // Second pass over every linked playlist, skipping IDs already changed.
		            // Example: linked IDs 1, 2 and 3 with only 1 and 3 allowing the operation
		            // gives the level change on 1 and 3 and a NullCommand on 2.
		            var modifyundo1playlistlist = GangManager.GetAllLinkedPlaylistss();
		            if (modifyundo1playlistlist != null)
		            {
		                foreach (IpdDataObject.PlaylistItem item in modifyundo1playlistlist)
		                {
		                    if (!idwhereelemgetmodified.Contains(item.ID.Value))
		                    {
		                        PlaylistXT plxt = s_PlaylistList.GetPlaylist(item.ID.Value, this);
		                        if (plxt != null)
		                        {
		                            plxt.AddCommandToUndoManager(new NullCommand(_OperationGroupGuid)); 
		                        }
		                    }
		                }
		            }
		        }
		    }
		    catch (Exception e)
		    {
		        // A failure part way through leaves the playlists already handled changed; the
		        // exception is only logged and the method returns normally.
		        CLog.Log.AddException(m_LogType, e);
		    }
	    }
		#region Home Page
		//Add the clip pending from Localhost or Louth server to the playlist play out
		
		/// <summary>
		/// Make online Clip
		/// </summary>
		/// <param name="_lsmSerialNums"></param>
		/// <param name="_LsmPlaylistNum"></param>
		/// <param name="_checkLinkedPl">if true, will check linked playlist as well</param>
		/// <returns>true in no error</returns>
		internal bool MakeOnline(List<int> _lsmSerialNums, int _LsmPlaylistNum, int _OriginalPlayListForMove, CIPRemoteConstants.MakeOnline _MakeOnline, bool _checkLinkedPl, bool _displayRestoreWindow)
        {
            // Forwards with no parent control for any window shown while bringing the clips
            // online.
            return MakeOnline(_lsmSerialNums, _LsmPlaylistNum, _OriginalPlayListForMove, _MakeOnline, _checkLinkedPl, _displayRestoreWindow, null);
        }
        internal bool MakeOnline(List<int> _lsmSerialNums, int _LsmPlaylistNum, int _OriginalPlayListForMove, CIPRemoteConstants.MakeOnline _MakeOnline, bool _checkLinkedPl, bool _displayRestoreWindow, Control _ParentForm)
        {
            // Forwards with _CheckAlreadyOnline false, so every listed playlist with a serial is
            // brought online even if its stored LSM serial already matches.
            return MakeOnline(_lsmSerialNums, _LsmPlaylistNum, _OriginalPlayListForMove, _MakeOnline, _checkLinkedPl, _displayRestoreWindow, _ParentForm, false);
        }
        /// <summary>
        /// Builds the list of playlists to bring online, either every linked one or only the main
        /// playlist, then walks it in step with _lsmSerialNums so serial i belongs to playlist i.
        /// Returns false when any direct MakeOnline returns false or an exception is caught; split
        /// playlists do not affect the result, and an empty list returns true.
        /// </summary>
        internal bool MakeOnline(List<int> _lsmSerialNums, int _LsmPlaylistNum, int _OriginalPlayListForMove, CIPRemoteConstants.MakeOnline _MakeOnline, bool _checkLinkedPl, bool _displayRestoreWindow, Control _ParentForm, bool _CheckAlreadyOnline)
        {
            bool toreturn = true;
            List<IpdDataObject.PlaylistItem> listplaylist = new List<IpdDataObject.PlaylistItem>();
            // Passed by ref to every plxt.MakeOnline call in the loop, so a restore action set
            // during one call is handed on to the following playlists.
            CIPRemoteConstants.ActionRestoreForElemPlaylist restoreAction = CIPRemoteConstants.ActionRestoreForElemPlaylist.None;
            try
            {
                if (_checkLinkedPl)
                {
                    // GangManager is created here on demand from the main playlist's ID; if the
                    // main playlist or its item is null it stays null, the list stays empty and
                    // the method returns true without doing anything.
                    if (GangManager == null && m_MainPlaylist != null && m_MainPlaylist.PlaylistItem != null)
                    {
                        GangManager = new MagicManager.GangedPlaylistManager(m_MainPlaylist.PlaylistItem.ID.Value);
                    }
                    if (GangManager != null)
                    {
                        listplaylist = GangManager.GetAllLinkedPlaylistss();
                    }
                }
                else
                {
                    // Without linked checking only the main playlist is handled, so it pairs with
                    // _lsmSerialNums[0].
                    listplaylist.Add(m_MainPlaylist.PlaylistItem);
                }
                for (int i = 0; i < listplaylist.Count; i++)
                {
                    // The check below skips playlist i only when _CheckAlreadyOnline is set, a
                    // serial exists for index i, and the playlist's stored LSM serial already
                    // equals it. Example: serials [10, 11] with stored serials 10 and 12 skips the
                    // first playlist and brings the second online; a third playlist has no serial
                    // and is not skipped by this check.
                    PlaylistXT plxt = s_PlaylistList.GetPlaylist(listplaylist[i].ID.Value, this);
                    //#20136  during startup phase playlist will be set online, and in the same time a MakeOnline will be received from LSM. If LSM has
                    //made the playlist online we dont need to makeonline again.
                    if (!_CheckAlreadyOnline || i >= _lsmSerialNums.Count || CPlaylistControler.GetPlaylistLsmSerialNum(listplaylist[i].ID.Value) != _lsmSerialNums[i]) // #26483 
                    {
                        if (plxt != null)
                        {
                            // A PlaylistXT shared by more than one PlaylistsXT is split instead of
                            // being brought online directly, with -1 as serial when none exists
                            // for this index. The split receives m_MainPlaylist by ref, so it may
                            // replace the main playlist for the rest of this object.
                            if (plxt.i_PlaylistsXTLinkedToThisPlaylist.Count > 1)//we need to split because this playlist is used by multiple player
                            {
                                if (i < _lsmSerialNums.Count)
                                {
                                    s_PlaylistList.SplitPlaylist(listplaylist[i], this, plxt, listplaylist[i].ID.Value, ref m_MainPlaylist, _lsmSerialNums[i], _LsmPlaylistNum);
                                }
                                else
                                {
                                    s_PlaylistList.SplitPlaylist(listplaylist[i], this, plxt, listplaylist[i].ID.Value, ref m_MainPlaylist, -1, _LsmPlaylistNum);
                                }

                            }
                            else
                            {
                                // Playlists beyond the end of _lsmSerialNums are left as they are.
                                // The LSM playlist number goes only to the first playlist in the
                                // list; every later one gets 0.
                                if (i < _lsmSerialNums.Count)
                                {
                                    // A false from any playlist brought online is kept in the
                                    // returned result; a later true does not overwrite it.
                                    toreturn &= plxt.MakeOnline(_lsmSerialNums[i], (i == 0 ? _LsmPlaylistNum : 0), null, _OriginalPlayListForMove, _MakeOnline, _displayRestoreWindow, ref restoreAction, _ParentForm);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, including one raised for a single playlist, ends the loop and
                // makes the whole call return false.
                CLog.Log.AddException(m_LogType, e);
                toreturn = false;
            }
            return toreturn;

        }
        #endregion

        /// <summary>
        /// Same two-pass pattern as the audio level change, filtered by the SetAuxClip operation.
        /// The NullCommand for each left-out playlist gets a fresh Guid of its own instead of a
        /// shared operation group.
        /// </summary>
        internal void SetAuxClip(int _AssetItemID)
        {
            try
			{
			    if (GangManager != null)
			    {
			        List<int> idwheresetauxClip = new List<int>();
                    // Only playlists whose ganging allows SetAuxClip receive the asset; the rest
                    // are handled by the second pass below.
                    var playlistlist = GangManager.GetAllLinkedPlaylistss(MagicManager.GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.SetAuxClip);
			        if (playlistlist != null)
			        {
			            foreach (IpdDataObject.PlaylistItem item in playlistlist)
			            {
			                PlaylistXT plxt = s_PlaylistList.GetPlaylist(item.ID.Value, this);
			                if ( plxt != null)
			                {
			                    plxt.SetAuxClip(_AssetItemID);
			                    idwheresetauxClip.Add(item.ID.Value);
			                }
			            }
			        }
			        // Every linked playlist not recorded in idwheresetauxClip gets a NullCommand,
			        // so it still records an undo entry for this action.
			        var playetlistelemlistwithnoauxclip = GangManager.GetAllLinkedPlaylistss();
			        if (playetlistelemlistwithnoauxclip != null)
			        {
			            foreach (IpdDataObject.PlaylistItem item in playetlistelemlistwithnoauxclip)
			            {
			                if (!idwheresetauxClip.Contains(item.ID.Value))
			                {
			                    PlaylistXT plxt = s_PlaylistList.GetPlaylist(item.ID.Value, this);
			                    if (plxt != null)
			                    {
			                        plxt.AddCommandToUndoManager(new NullCommand(Guid.NewGuid()));
			                    }
			                }
			            }
			        }
			    }
			}
			catch (Exception e)
			{
                CLog.Log.AddException(m_LogType, e);
			}
        }

        /// <summary>
        /// Removes the aux clip from linked playlists allowed the SetAuxClip operation, reusing
        /// that filter. Unlike SetAuxClip, the other linked playlists get no NullCommand.
        /// </summary>
        internal void RemoveAuxClip()
        {
            try
			{
                if (GangManager != null)
                {
                    var playlistlist = GangManager.GetAllLinkedPlaylistss(MagicManager.GangedPlaylistManager.PlaylistElemAction.PlaylistElemOperation.SetAuxClip);
                    if (playlistlist != null)
                    {
                        foreach (IpdDataObject.PlaylistItem item in playlistlist)
                        {
                            PlaylistXT plxt = s_PlaylistList.GetPlaylist(item.ID.Value, this);
                            if ( plxt != null)
                            {
                                plxt.RemoveAuxClip();
                            }
                        }
                    }
                }
			}
			catch (Exception e)
			{
                CLog.Log.AddException(m_LogType, e);
			}
        }
        #endregion

        #region Live
        /// <summary>
        /// Inserts a live element for serial _SN and camera _Cam into each linked playlist, at the
        /// destination element that _ElemGuidDest gives for that playlist's ID, choosing a loop ID
        /// to attach it to. _ElemGuidDest needs an entry for every linked ID that resolves to a
        /// PlaylistXT; a missing key throws, which is logged and stops the remaining playlists.
        /// </summary>
        internal void InsertLive(int _SN, char _Cam, TimeCode _Delay, TimeCode _DelayDuration, uint _fieldIn, uint _fieldOut, Dictionary<int, Guid> _ElemGuidDest, int _AppendGroupID, bool _appendInLoop, Guid _OperationGroupGuid)
        {
            try
            {
                // One Guid shared by every element inserted in this call across all linked
                // playlists, separate from _OperationGroupGuid.
                var insertPlElelmGroupGuid = Guid.NewGuid();
                if (GangManager != null)
                {
                    // Loop ID given to the new element in the current playlist; it is reset to 0
                    // for each playlist, and 0 means no loop.
                    uint loopidof1el = 0;
                    var playlistlist = GangManager.GetAllLinkedPlaylistss();
                    if (playlistlist != null)
                    {
                        foreach (IpdDataObject.PlaylistItem item in playlistlist)
                        {
                            PlaylistXT plxt = s_PlaylistList.GetPlaylist(item.ID.Value, this);
                            loopidof1el = 0;
                            if ( plxt != null)
                            {
                                bool elemfounddest = false;
                                // The scan does not stop at a match, so if the destination Guid
                                // occurred more than once the last match would decide the loop ID.
                                for (int i = 0; i < plxt.PlaylistItem.PlaylistElems.Count; i++)
                                {
                                    if (_ElemGuidDest[plxt.PlaylistItem.ID.Value] == plxt.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value)
                                    {
                                        elemfounddest = true;
                                        // The new element joins the destination's loop when the
                                        // destination and the element after it are both in a loop.
                                        // Example: loops [0, 3, 3] with the destination at index 1
                                        // gives loop 3 whatever _appendInLoop is.
                                        if (plxt.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value > 0 && i + 1 < plxt.PlaylistItem.PlaylistElems.Count && plxt.PlaylistItem.PlaylistElems[i + 1].Value.IDLoop.Value > 0)
                                        {
                                            loopidof1el = plxt.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value;
                                        }
                                        else if(_appendInLoop)
                                        {
                                            // With _appendInLoop the element takes the
                                            // destination's loop, or else the loop of the element
                                            // just before it. Example: loops [0, 4, 0] with the
                                            // destination at index 2 gives loop 4 from index 1.
                                            if(plxt.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value > 0)
                                            {
                                                loopidof1el = plxt.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value;
                                            }
                                            else if(i>0 && plxt.PlaylistItem.PlaylistElems[i-1].Value.IDLoop.Value > 0)
                                            {
                                                loopidof1el = plxt.PlaylistItem.PlaylistElems[i-1].Value.IDLoop.Value;
                                            }
                                        }
                                    }
                                }
                                if (!elemfounddest)
                                {
                                    // When no element matches, with _appendInLoop the new element
                                    // takes the loop of the last element if it has one; an empty
                                    // playlist keeps loop 0.
                                    if(_appendInLoop && plxt.PlaylistItem.PlaylistElems.Count > 0 && plxt.PlaylistItem.PlaylistElems[plxt.PlaylistItem.PlaylistElems.Count -1].Value.IDLoop.Value > 0)
                                    {
                                        loopidof1el = plxt.PlaylistItem.PlaylistElems[plxt.PlaylistItem.PlaylistElems.Count - 1].Value.IDLoop.Value;//add at the en din case element is not found
                                    }
                                }
                                // The fill/key type decides the insert: Different and Common get a
                                // live element, ExtHot gets a black clip of the live length, and
                                // any other type gets nothing for that playlist.
                                if (plxt.PlaylistItem.Playlist.FillKeyType.Value == (int)eFillKeyType.eFilKeyDifferent ||
                                    plxt.PlaylistItem.Playlist.FillKeyType.Value == (int)eFillKeyType.eFillKeyCommon)
                                {
                                    plxt.InsertLive(_SN, _Cam, _Delay, _DelayDuration, _fieldIn, _fieldOut, _ElemGuidDest[item.ID.Value], insertPlElelmGroupGuid, PlaylistElemManager.PlaylistElemMgr.LicencedPlaylistActivated, _AppendGroupID, loopidof1el, _OperationGroupGuid);
                                }
                                else if (plxt.PlaylistItem.Playlist.FillKeyType.Value == (int)eFillKeyType.eFillKeyExtHot)
                                {
                                    // For ExtHot playlists a black clip is built in place of the
                                    // live element and inserted at the same destination with the
                                    // same group, loop and operation IDs.
                                    IpdDataObject.PlaylistCtrlPlaylistElem elem = new IpdDataObject.PlaylistCtrlPlaylistElem();
                                    PlayListSettings.CSettings settingsForPlIsQ = new PlayListSettings.CSettings();
                                    UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.eSettingsID_PlaylistMediaInfo, ref settingsForPlIsQ);
                                    // The default speeds from the user's media settings are halved
                                    // and truncated to short: a default of 600 gives 300, and 75
                                    // gives 37.
                                    elem.SpeedD.Value = (short)(settingsForPlIsQ.SpeedDDefaultValue / 600d * 300d);
                                    elem.SpeedN.Value = (short)(settingsForPlIsQ.SpeedNDefaultValue / 600d * 300d);
                                    elem.VideoBorneIn.Value = 0;
                                    elem.AudioBorneIn.Value = 0;
                                    // The out bounds come from _DelayDuration in IRQ units when it
                                    // is not empty; otherwise from the field span. Example:
                                    // _fieldIn 100 and _fieldOut 250 give 150 for both audio and
                                    // video, while either field at uint.MaxValue gives the open
                                    // value.
                                    if (_DelayDuration != TimeCode.Empty)
                                    {
                                        elem.AudioBorneOut.Value = _DelayDuration.ToIRQ();
                                        elem.VideoBorneOut.Value = _DelayDuration.ToIRQ();
                                    }
                                    else
                                    {
                                        if (_fieldIn != uint.MaxValue)
                                        {
                                            if (_fieldOut != uint.MaxValue)
                                            {
                                                elem.AudioBorneOut.Value = _fieldOut - _fieldIn;
                                                elem.VideoBorneOut.Value = _fieldOut - _fieldIn;
                                            }
                                            else
                                            {
                                                elem.AudioBorneOut.Value = uint.MaxValue; //infinite
                                                elem.VideoBorneOut.Value = uint.MaxValue; //infinite
                                            }
                                        }
                                        else
                                        {
                                            elem.AudioBorneOut.Value = uint.MaxValue;                    //infinite
                                            elem.VideoBorneOut.Value = uint.MaxValue;                    //infinite
                                        }
                                    }
                                    plxt.InsertBlackClip(elem, insertPlElelmGroupGuid, _ElemGuidDest[item.ID.Value], PlaylistElemManager.PlaylistElemMgr.LicencedPlaylistActivated, _AppendGroupID, loopidof1el, _OperationGroupGuid);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// return if clip RecorderLouthID should be displayed in player current
        /// </summary>
        /// <param name="_RecorderLouthID"></param>
        /// <param name="_Delay"></param>
        /// <param name="_DelayDuration"></param>
        /// <param name="_fieldIn"></param>
        /// <param name="_fieldOut"></param>
        /// <param name="_ElemGuidDestDico"></param>
        /// <returns></returns>
        internal bool InsertLive(string _RecorderLouthID, TimeCode _Delay, TimeCode _DelayDuration, uint _fieldIn, uint _fieldOut, Dictionary<int, Guid> _ElemGuidDestDico, int _AppendGroupID, bool _appendInLoop, Guid _OperationGroupGuid)
        {
            // Forwards with an empty third-party ID and empty custom fields.
            return InsertLive(_RecorderLouthID, _Delay, _DelayDuration, _fieldIn, _fieldOut, _ElemGuidDestDico, _AppendGroupID, _appendInLoop, _OperationGroupGuid, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty); 
        }
        /// <summary>
        /// Same destination lookup, loop choice and fill/key dispatch as the camera-based
        /// InsertLive, but names the source by _RecorderLouthID and passes the third-party ID and
        /// six custom fields to each live insert and into any black clip it builds.
        /// </summary>
        internal bool InsertLive(string _RecorderLouthID, TimeCode _Delay, TimeCode _DelayDuration, uint _fieldIn, uint _fieldOut, Dictionary<int, Guid> _ElemGuidDestDico, int _AppendGroupID, bool _appendInLoop, Guid _OperationGroupGuid, string _ThirdPartyID, string _CustomField1, string _CustomField2, string _CustomField3, string _CustomField4, string _CustomField5, string _CustomField6)
        {
            // The result stays false unless a live element is inserted, and it is then false if
            // any playlist that got one failed; black clip inserts never change it.
            bool toreturn = false;
            // Collects every live insert result, because toreturn is overwritten by each later
            // insert and would otherwise lose an earlier failure.
            bool allInserted = true;
            var insertPlElelmGroupGuid = Guid.NewGuid();
            try
            {
                if (GangManager != null)
                {
                    uint loopidof1el = 0;
                    var playlistlist = GangManager.GetAllLinkedPlaylistss();
                    if (playlistlist != null)
                    {
                        foreach (IpdDataObject.PlaylistItem item in playlistlist)
                        {
                            PlaylistXT plxt = s_PlaylistList.GetPlaylist(item.ID.Value, this);
                            if (plxt != null)
                            {
                                loopidof1el = 0;
                                bool elemfounddest = false;
                                for (int i = 0; i < plxt.PlaylistItem.PlaylistElems.Count; i++)
                                {
                                    if (_ElemGuidDestDico[plxt.PlaylistItem.ID.Value] == plxt.PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value)
                                    {
                                        elemfounddest = true;
                                        if (plxt.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value > 0 && i + 1 < plxt.PlaylistItem.PlaylistElems.Count && plxt.PlaylistItem.PlaylistElems[i + 1].Value.IDLoop.Value > 0)
                                        {
                                            loopidof1el = plxt.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value;
                                        }
                                        else if(_appendInLoop)
                                        {
                                            if(plxt.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value > 0)
                                            {
                                                loopidof1el = plxt.PlaylistItem.PlaylistElems[i].Value.IDLoop.Value;
                                            }
                                            else if(i>0 && plxt.PlaylistItem.PlaylistElems[i-1].Value.IDLoop.Value > 0)
                                            {
                                                loopidof1el = plxt.PlaylistItem.PlaylistElems[i-1].Value.IDLoop.Value;
                                            }
                                        }
                                    }
                                }
                                if (!elemfounddest)
                                {
                                    if(_appendInLoop && plxt.PlaylistItem.PlaylistElems.Count > 0 && plxt.PlaylistItem.PlaylistElems[plxt.PlaylistItem.PlaylistElems.Count - 1].Value.IDLoop.Value > 0)
                                    {
                                        loopidof1el = plxt.PlaylistItem.PlaylistElems[plxt.PlaylistItem.PlaylistElems.Count - 1].Value.IDLoop.Value;//add at the en din case element is not found
                                    }
                                }
                                if (plxt.PlaylistItem.Playlist.FillKeyType.Value == (int)eFillKeyType.eFilKeyDifferent ||
                                    plxt.PlaylistItem.Playlist.FillKeyType.Value == (int)eFillKeyType.eFillKeyCommon)
                                {
                                    // Each Different or Common playlist overwrites toreturn with
                                    // its own result; allInserted keeps the running conjunction.
                                    toreturn = plxt.InsertLive(_RecorderLouthID, _Delay, _DelayDuration, _fieldIn, _fieldOut, _ElemGuidDestDico[item.ID.Value], insertPlElelmGroupGuid, PlaylistElemManager.PlaylistElemMgr.LicencedPlaylistActivated, _AppendGroupID, loopidof1el, _OperationGroupGuid, _ThirdPartyID, _CustomField1, _CustomField2, _CustomField3, _CustomField4, _CustomField5, _CustomField6);
                                    allInserted &= toreturn;
                                }
                                else if (plxt.PlaylistItem.Playlist.FillKeyType.Value == (int)eFillKeyType.eFillKeyExtHot)
                                {
                                    // Black clip for ExtHot playlists, built as in the
                                    // camera-based overload but also carrying the third-party ID
                                    // and custom fields.
                                    IpdDataObject.PlaylistCtrlPlaylistElem tempElemPl = new IpdDataObject.PlaylistCtrlPlaylistElem();
                                    tempElemPl.VideoBorneIn.Value = 0;
                                    tempElemPl.AudioBorneIn.Value = 0;
                                    PlayListSettings.CSettings settingsForPlIsQ = new PlayListSettings.CSettings();
                                    UserManager.CUserManager.UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.eSettingsID_PlaylistMediaInfo, ref settingsForPlIsQ);
                                    // Halves the default speeds as in the camera-based overload:
                                    // 600 becomes 300.
                                    tempElemPl.SpeedD.Value = (short)(settingsForPlIsQ.SpeedDDefaultValue / 600d * 300d);
                                    tempElemPl.SpeedN.Value = (short)(settingsForPlIsQ.SpeedNDefaultValue / 600d * 300d);
                                    // Same bound rule as the camera-based insert: _DelayDuration
                                    // first, then the field span, with uint.MaxValue for an open
                                    // end.
                                    if (_DelayDuration != TimeCode.Empty)
                                    {
                                        tempElemPl.AudioBorneOut.Value = _DelayDuration.ToIRQ();
                                        tempElemPl.VideoBorneOut.Value = _DelayDuration.ToIRQ();
                                    }
                                    else
                                    {
                                        if (_fieldIn != uint.MaxValue)
                                        {
                                            if (_fieldOut != uint.MaxValue)
                                            {
                                                tempElemPl.AudioBorneOut.Value = _fieldOut - _fieldIn;
                                                tempElemPl.VideoBorneOut.Value = _fieldOut - _fieldIn;
                                            }
                                            else
                                            {
                                                tempElemPl.AudioBorneOut.Value = uint.MaxValue; //infinite
                                                tempElemPl.VideoBorneOut.Value = uint.MaxValue; //infinite
                                            }
                                        }
                                        else
                                        {
                                            tempElemPl.AudioBorneOut.Value = uint.MaxValue;                    //infinite
                                            tempElemPl.VideoBorneOut.Value = uint.MaxValue;                    //infinite
                                        }
                                    }
                                    tempElemPl.CustomField1.Value = _CustomField1;
                                    tempElemPl.CustomField2.Value = _CustomField2;
                                    tempElemPl.CustomField3.Value = _CustomField3;
                                    tempElemPl.CustomField4.Value = _CustomField4;
                                    tempElemPl.CustomField5.Value = _CustomField5;
                                    tempElemPl.CustomField6.Value = _CustomField6;
                                    tempElemPl.ThirdPartyID.Value = _ThirdPartyID;
                                    plxt.InsertBlackClip(tempElemPl, insertPlElelmGroupGuid, _ElemGuidDestDico[item.ID.Value], PlaylistElemManager.PlaylistElemMgr.LicencedPlaylistActivated, _AppendGroupID, loopidof1el, _OperationGroupGuid);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception keeps whatever toreturn and allInserted held at that point, so live
                // inserts already done can still give true.
                CLog.Log.AddException(m_LogType, e);
            }

            // Example: two live inserts returning false then true leave toreturn true and
            // allInserted false, so the result is false; with only ExtHot playlists toreturn stays
            // false.
            return toreturn && allInserted;
        }
        /// <summary>
        /// Updates the element matching _oldelem in every linked playlist, using GangManager to map
        /// each playlist ID to its corresponding element. Train elements go to that playlist's
        /// UpdateLive; black clips are rebuilt with new bounds and written back through UpdateElem;
        /// other elements and playlists with no corresponding entry are left as they are.
        /// </summary>
        internal void UpdateLive(IpdDataObject.PlaylistCtrlPlaylistElem _oldelem, int _SN, char _Cam, TimeCode _Delay, TimeCode _DelayDuration, uint _fieldIn, uint _fieldOut, Guid _OperationGroupGuid)
        {
            try
            {
                if (GangManager != null)
                {
                    var playlistlist = GangManager.GetAllLinkedPlaylistss();
                    // Maps each playlist ID to the element ganged with _oldelem, found through the
                    // main playlist's item.
                    var gangedelemlistdico = GangManager.GetCorrespondingElemForAllPlaylist(m_MainPlaylist.PlaylistItem, _oldelem.ElemGuid.Value);
                    IpdDataObject.PlaylistCtrlPlaylistElem gangedelemlist = null;
                    if (playlistlist != null)
                    {
                        foreach (IpdDataObject.PlaylistItem item in playlistlist)
                        {
                            PlaylistXT plxt = s_PlaylistList.GetPlaylist(item.ID.Value, this);
                            if ( plxt != null && gangedelemlistdico.TryGetValue(item.ID.Value, out gangedelemlist))
                            {
                                if (gangedelemlist.isTrain.Value)
                                {
                                    plxt.UpdateLive(gangedelemlist, _SN, _Cam, _Delay, _DelayDuration, _fieldIn, _fieldOut, _OperationGroupGuid);
                                }
                                else if (gangedelemlist.IsBlackClip.Value)
                                {
                                    // newELemPl starts from a Clone of the ganged element, and
                                    // gangedelemlist is later passed to UpdateElem alongside it as
                                    // the element being replaced.
                                    IpdDataObject.PlaylistCtrlPlaylistElem newELemPl = (IpdDataObject.PlaylistCtrlPlaylistElem)gangedelemlist.Clone();
                                    CPlaylistControler.ComparePlaylistElemForUpdate(gangedelemlist, _oldelem, newELemPl, false, true, false);
                                    newELemPl.VideoBorneIn.Value = (uint)0;
                                    // Emptiness is tested here with IsNull, and the field check
                                    // looks at _fieldOut before _fieldIn; the outcome matches the
                                    // inserts: _fieldIn 40 and _fieldOut 90 give 50, and either
                                    // field at uint.MaxValue gives the open value.
                                    if (!_DelayDuration.IsNull)
                                    {
                                        newELemPl.VideoBorneOut.Value = _DelayDuration.ToIRQ();
                                    }
                                    else
                                    {
                                        if (_fieldOut != uint.MaxValue)
                                        {
                                            if (_fieldIn != uint.MaxValue)
                                            {
                                                newELemPl.VideoBorneOut.Value = _fieldOut - _fieldIn;
                                            }
                                            else
                                            {
                                                newELemPl.VideoBorneOut.Value = uint.MaxValue;  //infinite
                                            }
                                        }
                                        else
                                        {
                                            newELemPl.VideoBorneOut.Value = uint.MaxValue;  //infinite
                                        }
                                    }
                                    //in update, always set the same found in and out for audio and video
                                    newELemPl.AudioBorneIn.Value = newELemPl.VideoBorneIn.Value;
                                    newELemPl.AudioBorneOut.Value = newELemPl.VideoBorneOut.Value;
                                    // The update is recorded under the caller's
                                    // _OperationGroupGuid, the same group used for the train
                                    // updates in this call.
                                    plxt.UpdateElem(newELemPl, gangedelemlist, _OperationGroupGuid);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion
    }
}
