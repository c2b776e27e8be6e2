/*
 * Saves edits to a single playlist element, either straight into the local database when the
 * playlist has no LSM serial number (offline) or as a remote ModifyElemPlaylist command (online).
 * Command_UpdateElem picks the path. The offline path writes the row, moves or deletes the
 * element's tags to fit its new bounds, saves identifiers, refreshes and broadcasts.
 * checkEffectDuration moves the boundary shared with the previous element when an effect duration
 * changes and saves that element through UpdateElem. A separate GUID path renames an element GUID
 * in the database and in the undo history, then reloads the playlist. Every method catches and
 * logs exceptions through m_LogType instead of throwing.
 */
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using static RenlaNix.CIPRemoteConstants;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.ComponentModel;
using TorvoLinReturnCode;
using TORVOLINMessageBox;
using RenlaNix;
using Log.CLog;
using static ErrorManager.CErrorManager;
using IpdDataObject;
using XFileManager;
using VirtuelPlaylistElemManager;
using TimeLineObjects;
using CIpRemoteDb;
using CIpRemoteCom;
using UserManager;
using QuickFilterManager;
using MacroCommandes;
using MonitoringManager;
using JalreDor;
using ControlPanel;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using EdlManager;
using PlayerControler;
using ZaltaRel;

namespace PlaylistControler
{
    public partial class PlaylistXT
    {
        #region Private Methods

        /// <summary>
        /// Compares the edited element with its previous state and, for each of video and audio
        /// whose effect duration changed, moves the cut point between this element and the one
        /// before it by about half the duration. Both BorneOut of the previous element and BorneIn
        /// of this one shift together. If a move would break the protect limits, the new duration
        /// is replaced by the old one and the bounds stay as they were.
        /// </summary>
        private void checkEffectDuration(PlaylistCtrlPlaylistElem _playlistCtrlPlaylistElem, PlaylistCtrlPlaylistElem _oldPlaylistElem)
        {
            bool doUpdate = false;
            PlaylistCtrlPlaylistElem playlistElemPredecessor = new PlaylistCtrlPlaylistElem();
            try
            {
                // Starts as half the new duration, with integer division truncating (25 becomes
                // 12). The transition branch replaces it with half the old duration, and the other
                // branch subtracts half the old duration from it.
                int half = (int)_playlistCtrlPlaylistElem.VideoEffectDuration.Value / 2;
                int halfaudio = (int)_playlistCtrlPlaylistElem.AudioEffectDuration.Value / 2;
                // Position 0 has no previous element, so nothing is moved and the durations are
                // kept as given.
                if ((short)_playlistCtrlPlaylistElem.IpdPosition > 0) //pas le premier
                {
                    if (_oldPlaylistElem.VideoEffectDuration.Value != _playlistCtrlPlaylistElem.VideoEffectDuration.Value)
                    {
                        // Works on a clone so the stored previous element stays unchanged and can
                        // be passed to UpdateElem below as the old value.
                        playlistElemPredecessor = (PlaylistCtrlPlaylistElem)m_PlaylistItem.PlaylistElems[(short)_playlistCtrlPlaylistElem.IpdPosition - 1].Value.Clone();
                        doUpdate = true;
                        // A transition that already had a duration gives back half of the old
                        // duration: the previous element's out point moves earlier and this
                        // element's in point moves later by the same amount.
                        if (_playlistCtrlPlaylistElem.VideoEffectType.Value == (byte)CEffectType.TRANSITION && (short)_oldPlaylistElem.VideoEffectDuration > 0)
                        {
                            half = (int)_oldPlaylistElem.VideoEffectDuration.Value / 2;
                            // Rounds half to an even value: odd positive values go up (old
                            // duration 30 gives 15, then 16), and odd negative values go toward
                            // zero (-3 becomes -2).
                            if (half % 2 != 0)
                            {
                                half++;
                            }
                            playlistElemPredecessor.VideoBorneOut.Value -= (uint)half;
                            _playlistCtrlPlaylistElem.VideoBorneIn.Value += (uint)half;
                        }
                        else
                        {
                            // Shifts by the change in half-durations. For example, new 50 and old
                            // 20 give 25 - 10 = 15, rounded to 16. When the duration shrinks, half
                            // is negative (new 20, old 50 gives -15, then -14), so the checks
                            // below test the move in the opposite direction.
                            half -= (int)_oldPlaylistElem.VideoEffectDuration.Value / 2;
                            if (half % 2 != 0)
                            {
                                half++;
                            }
                            // The bounds are computed in signed long, so subtracting half cannot
                            // wrap below zero before it is compared with ProtectIn.
                            if (((long)_playlistCtrlPlaylistElem.VideoBorneIn - half) >= _playlistCtrlPlaylistElem.ProtectIn)
                            {
                                // The previous element's new out point is checked against this
                                // element's ProtectOut. The shift happens only when both limits
                                // allow it.
                                if (((long)playlistElemPredecessor.VideoBorneOut + half) <= _playlistCtrlPlaylistElem.ProtectOut)
                                {
                                    playlistElemPredecessor.VideoBorneOut.Value += (uint)half;
                                    _playlistCtrlPlaylistElem.VideoBorneIn.Value -= (uint)half;
                                }
                                else
                                {
                                    // Refused moves restore only the duration. doUpdate is already
                                    // true, so the unchanged previous element is still sent to
                                    // UpdateElem.
                                    _playlistCtrlPlaylistElem.VideoEffectDuration.Value = _oldPlaylistElem.VideoEffectDuration.Value;
                                }
                            }
                            else
                            {
                                _playlistCtrlPlaylistElem.VideoEffectDuration.Value = _oldPlaylistElem.VideoEffectDuration.Value;
                            }
                        }
                    }
                    // The audio block mirrors the video block but uses the audio bounds and the
                    // audio effect type.
                    if (_oldPlaylistElem.AudioEffectDuration.Value != _playlistCtrlPlaylistElem.AudioEffectDuration.Value)
                    {
                        // Reuses the clone if the video block already fetched it, so both
                        // adjustments reach the previous element in a single UpdateElem call.
                        if (!doUpdate)
                        {
                            playlistElemPredecessor = (PlaylistCtrlPlaylistElem)m_PlaylistItem.PlaylistElems[(short)_playlistCtrlPlaylistElem.IpdPosition - 1].Value.Clone();
                            doUpdate = true;
                        }
                        if (_playlistCtrlPlaylistElem.AudioEffectType.Value == (byte)CEffectType.TRANSITION && (short)_oldPlaylistElem.AudioEffectDuration > 0)
                        {
                            // Here the old duration is read through a short cast, while the video
                            // branch reads the Value directly.
                            halfaudio = (short)_oldPlaylistElem.AudioEffectDuration / 2;
                            if (halfaudio % 2 != 0)
                            {
                                halfaudio++;
                            }
                            playlistElemPredecessor.AudioBorneOut.Value -= (uint)halfaudio;
                            _playlistCtrlPlaylistElem.AudioBorneIn.Value += (uint)halfaudio;
                        }
                        else
                        {
                            halfaudio -= (int)_oldPlaylistElem.AudioEffectDuration.Value / 2;
                            if (halfaudio % 2 != 0)
                            {
                                halfaudio++;
                            }
                            if (((long)_playlistCtrlPlaylistElem.AudioBorneIn - halfaudio) >= _playlistCtrlPlaylistElem.ProtectIn)
                            {
                                if (((long)playlistElemPredecessor.AudioBorneOut + halfaudio) <= _playlistCtrlPlaylistElem.ProtectOut)
                                {
                                    playlistElemPredecessor.AudioBorneOut.Value += (uint)halfaudio;
                                    _playlistCtrlPlaylistElem.AudioBorneIn.Value -= (uint)halfaudio;
                                }
                                else
                                {
                                    _playlistCtrlPlaylistElem.AudioEffectDuration.Value = _oldPlaylistElem.AudioEffectDuration.Value;
                                }
                            }
                            else
                            {
                                _playlistCtrlPlaylistElem.AudioEffectDuration.Value = _oldPlaylistElem.AudioEffectDuration.Value;
                            }
                        }
                    }
                    // Runs when either duration differed from the old element, even if every move
                    // was refused.
                    if (doUpdate)
                    {
                        // update playlistElemPredecessor not need to do UpdateGuid
                        UpdateElem(playlistElemPredecessor, m_PlaylistItem.PlaylistElems[(short)_playlistCtrlPlaylistElem.IpdPosition - 1].Value, Guid.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Builds an UpdateGuidCommand tied to this playlist, holding the new GUID, the old GUID
        /// and the operation group GUID. Returns null if the constructor throws.
        /// </summary>
        internal UpdateGuidCommand UpdateGuidElemCommand(System.Guid _playlistCtrlPlaylistElemGuid, System.Guid _OldplaylistCtrlPlaylistElemGuid ,System.Guid _OperationGroupGuid)
        {
            UpdateGuidCommand retval = null;
            try
            {

                retval = new UpdateGuidCommand(this, _playlistCtrlPlaylistElemGuid, _OldplaylistCtrlPlaylistElemGuid, _OperationGroupGuid);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return retval;
        }

        /// <summary>
        /// Renames an element GUID in an offline playlist. The ticket is always 0 because no remote
        /// command is sent, and the result is false if the update or any later step fails.
        /// </summary>
        public bool Command_UpdateGuidElem(System.Guid _playlistCtrlPlaylistElemGuid, System.Guid _OldplaylistCtrlPlaylistElemGuid,out uint _ticket)
        {
            bool bResult = false;
            _ticket = 0;
            try
            {
                bResult = UpdateGuidElemInPLOffline(_playlistCtrlPlaylistElemGuid, _OldplaylistCtrlPlaylistElemGuid);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return bResult;
        }

        /// <summary>
        /// Replaces an element's GUID in the current playlist's rows and in the matching undo
        /// entries, then reloads the playlist so the in-memory elements match the database.
        /// </summary>
        private bool UpdateGuidElemInPLOffline(System.Guid _playlistCtrlPlaylistElemGuid, System.Guid _OldplaylistCtrlPlaylistElemGuid)
        {
            int iDBResponse = 0;
            bool bResult = false;
            string sqlStatement = string.Empty;
            CIpRemoteDb.CIpRemoteDb IpRequestor = null;
            try
            {
                IpRequestor = new CIpRemoteDb.CIpRemoteDb("UpdateGuidElemInPLOffline", m_LogType);
                // Parameters bind in call order, so @1 is the first GUID argument, @2 the playlist
                // ID and @3 the second GUID. Rows carrying the first GUID take the second one, the
                // same rename applied to the undo list below.
                sqlStatement = "Update PlaylistElem Set ElemGuid = @3 where PlaylistItemID = @2 and ElemGuid = @1 ";

                // Only the return code is tested. The row count in iDBResponse is not checked, so
                // an update that matches no row still counts as success.
                if (IpRequestor.Update(out iDBResponse, sqlStatement, _playlistCtrlPlaylistElemGuid, m_PlaylistItem.ID.Value, _OldplaylistCtrlPlaylistElemGuid) != TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Error while updating offline ElemPls guid=" + _playlistCtrlPlaylistElemGuid);
                }
                else
                {
                    List<UndoManager.Command> commandList = m_undoManager.GetCommandList();
                    // Runs only when the undo manager points at a valid command, whose operation
                    // group limits which entries are rewritten.
                    if (m_undoManager.CurrentPosition != -1 && m_undoManager.CurrentPosition < commandList.Count)
                    {
                        UndoManager.Command myCommand = commandList[m_undoManager.CurrentPosition];
                        if (myCommand != null)
                        {
                            // Scans the whole history, not just the current entry, and rewrites
                            // every insert command of the same group that still refers to the
                            // first GUID. Undoing such an insert later then targets the renamed
                            // row. The casts to PlaylistCommand throw if an entry is of another
                            // type, and the catch below then logs it and returns false.
                            for (int i = commandList.Count - 1; i >= 0; i--)
                            {
                                if (commandList[i] is InsertAssetItemCommand && ((PlaylistCommand)myCommand).m_OperationGroupGuid == ((PlaylistCommand)commandList[i]).m_OperationGroupGuid && ((InsertAssetItemCommand)commandList[i]).PlaylistElem.ElemGuid.Value == _playlistCtrlPlaylistElemGuid)
                                {
                                    ((InsertAssetItemCommand)commandList[i]).PlaylistElem.ElemGuid.Value = _OldplaylistCtrlPlaylistElemGuid;
                                }
                            }
                        }
                    }
                    // The reload happens only after the database and the undo list agree.
                    LoadPlaylist(-1, -1, false);
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The requestor is destroyed on every path, and a failure while destroying it is
                // logged without changing the result.
                try
                {
                    if (IpRequestor != null)
                    {
                        IpRequestor.Destroy();
                        IpRequestor = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return bResult;
        }

        /// <summary>
        /// Dispatches on the playlist's LSM serial number. Above 0 the element goes to the remote
        /// database and _ticket receives the command ticket. Otherwise it is written locally and
        /// _ticket stays 0.
        /// </summary>
        public bool Command_UpdateElem(PlaylistCtrlPlaylistElem _playlistCtrlPlaylistElem,out uint _ticket)
        {
            bool bResult = false;
            _ticket = 0;
            try
            {
                if (m_PlaylistItem.LsmSerialNum.Value > 0)
                {
                    bResult = UpdateElemInPLOnline(_playlistCtrlPlaylistElem,out _ticket);
                }
                else
                {
                    bResult = UpdateElemInPLOffline(_playlistCtrlPlaylistElem);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return bResult;
        }

        /// <summary>
        /// Writes every editable column of the element in one UPDATE by ID. If that succeeds, it
        /// brings tags, identifiers and listeners in line with the new values. Returns false only
        /// when the UPDATE fails or an exception is thrown before the refresh step.
        /// </summary>
        private bool UpdateElemInPLOffline(PlaylistCtrlPlaylistElem _playlistCtrlPlaylistElem)
        {
            int iDBResponse = 0;
            int iDBResponse2 = -1;
            bool bResult = false;
            string sqlStatement = string.Empty;
            CIpRemoteDb.CIpRemoteDb IpRequestor = null;
            SqlDataReader myReader = null;
            try
            {
                Log.CLog.Log.AddLog(m_LogType, "LOG MARK OUT UpdateElemInPLOffline");
                IpRequestor = new CIpRemoteDb.CIpRemoteDb("UpdateElemInPLOffline", m_LogType);
                // @1 is the element ID and @2 to @33 follow the argument order of the call below.
                // Adding a column means changing both lists in the same order. Time fields go
                // through ToDB and are cast to long.
                sqlStatement = "Update PlaylistElem Set StartMode = @2, SpeedD = @3, SpeedN = @4, VideoEffectType = @5, AudioEffectType = @6, AudioEffectDuration=@7, VideoEffectDuration=@8, StillMode=@9, TransitionTimer=@10, StartModeTime=@11, TypeBorneIn = @12,VideoBorneIn = @13, AudioBorneIn = @14,TypeBorneOut = @15, VideoBorneOut = @16, AudioBorneOut =@17, TrainDelay=@18, TrainDelayDuration=@19, ClipLouthID = @20, INVirtual = @21, OUTVirtual = @22, BoundariesMode = @23, VarID = @24, FreezeMode = @25, ThirdParty_ID = @26, CustomField1 = @27, CustomField2 = @28, CustomField3= @29, CustomField4 = @30, CustomField5 = @31, CustomField6 = @32, NameVirtual = @33 WHERE ID= @1";

                if (IpRequestor.Update(out iDBResponse, sqlStatement, _playlistCtrlPlaylistElem.ID.Value, _playlistCtrlPlaylistElem.StartMode.Value, _playlistCtrlPlaylistElem.SpeedD.Value, _playlistCtrlPlaylistElem.SpeedN.Value, _playlistCtrlPlaylistElem.VideoEffectType.Value, _playlistCtrlPlaylistElem.AudioEffectType.Value, _playlistCtrlPlaylistElem.AudioEffectDuration.Value, _playlistCtrlPlaylistElem.VideoEffectDuration.Value, _playlistCtrlPlaylistElem.StillMode.Value, _playlistCtrlPlaylistElem.TransitionTimer.Value, (long)_playlistCtrlPlaylistElem.StartModeTime.Value.ToDB(), _playlistCtrlPlaylistElem.TypeBorneIn.Value, _playlistCtrlPlaylistElem.VideoBorneIn.Value, _playlistCtrlPlaylistElem.AudioBorneIn.Value, _playlistCtrlPlaylistElem.TypeBorneOut.Value, _playlistCtrlPlaylistElem.VideoBorneOut.Value, _playlistCtrlPlaylistElem.AudioBorneOut.Value, _playlistCtrlPlaylistElem.TrainDelay.Value, _playlistCtrlPlaylistElem.TrainDelayDuration.Value, _playlistCtrlPlaylistElem.ClipLouthID.Value, (long)_playlistCtrlPlaylistElem.INVirtual.Value.ToDB(), (long)_playlistCtrlPlaylistElem.OUTVirtual.Value.ToDB(), _playlistCtrlPlaylistElem.BoundariesMode.Value, _playlistCtrlPlaylistElem.VarID.Value, _playlistCtrlPlaylistElem.FreezeMode.Value, _playlistCtrlPlaylistElem.ThirdPartyID.Value, _playlistCtrlPlaylistElem.CustomField1.Value, _playlistCtrlPlaylistElem.CustomField2.Value, _playlistCtrlPlaylistElem.CustomField3.Value, _playlistCtrlPlaylistElem.CustomField4.Value, _playlistCtrlPlaylistElem.CustomField5.Value, _playlistCtrlPlaylistElem.CustomField6.Value, _playlistCtrlPlaylistElem.NameVirtual.Value) != TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Error while updating offline ElemPls id=" + _playlistCtrlPlaylistElem.ID.Value);
                }
                else
                {
                    // Each tag is first synchronised with the virtual-element values, then checked
                    // against the element's new video bounds. Tags that no longer fit are moved or
                    // deleted.
                    if (_playlistCtrlPlaylistElem.tags.Count > 0)
                    {
                        int indexTag = 0;
                        bool isBorneInTag = true;
                        foreach (DataObject<PlaylistTag> playlistTag in _playlistCtrlPlaylistElem.tags)
                        {
                            PlaylistTag tag = (PlaylistTag)(DataPrimitif<PlaylistTag>)playlistTag;
                            // For virtual clips, the ID and name tags store the element's VarID
                            // and NameVirtual in their Param.
                            if (_playlistCtrlPlaylistElem.ClipLouthID.Value == CUtilities.s_VirtualClipLouthID)
                            {
                                if (tag.Command == (byte)CCommandTag.CtrlPlaylistTagID)
                                {
                                    string sVarID = Convert.ToString(tag.Param.Value);
                                    // NUL characters are turned into spaces because String.Trim
                                    // does not remove NUL, and the padded parameter would
                                    // otherwise never compare equal.
                                    sVarID = sVarID.Replace('\0', ' ');
                                    // The tag is rewritten when the element value is blank but the
                                    // tag is not, or when the element value is set and differs
                                    // from the trimmed tag. A blank element value with a blank tag
                                    // leaves the tag alone.
                                    if ((_playlistCtrlPlaylistElem.VarID.Value.Trim() == "" && sVarID.Trim() != "") || (_playlistCtrlPlaylistElem.VarID.Value.Trim() != "" && _playlistCtrlPlaylistElem.VarID.Value != sVarID.Trim()))
                                    {
                                        tag.Param.Value = _playlistCtrlPlaylistElem.VarID.Value;
                                        tag.UpdateInDB(true);
                                    }
                                }
                                else if (tag.Command == (byte)CCommandTag.CtrlPlaylistTagName)
                                {
                                    string sName = Convert.ToString(tag.Param.Value);
                                    sName = sName.Replace('\0', ' ');
                                    if ((_playlistCtrlPlaylistElem.NameVirtual.Value.Trim() == "" && sName.Trim() != "") || (_playlistCtrlPlaylistElem.NameVirtual.Value.Trim() != "" && _playlistCtrlPlaylistElem.NameVirtual.Value != sName.Trim()))
                                    {
                                        tag.Param.Value = _playlistCtrlPlaylistElem.NameVirtual.Value;
                                        tag.UpdateInDB(true);
                                    }
                                }
                            }
                            // Reset for each tag. It holds the CheckTagConflict result for the
                            // current tag only.
                            isBorneInTag = true;
                            // VIDEO_IN tags follow the video in point. A relative tag sits
                            // AdvanceDelayDuration after it, for example in point 100 and delay 25
                            // give 125. Otherwise the tag sits exactly on the in point.
                            if (tag.LinkTo.Value == (byte)CTagLinkTypes.VIDEO_IN)
                            {
                                if (tag.AdvanceDelay == (byte)CTagPrerollModes.DELAY_TIMECODE)//tag est place en relatif
                                {
                                    if (_playlistCtrlPlaylistElem.VideoBorneIn.Value + tag.AdvanceDelayDuration != (uint)tag.TcField.Value)
                                    {
                                        // indexTag is the tag's position in the element's list,
                                        // and it advances for every tag, including deleted ones.
                                        // When CheckTagConflict returns true, the tag takes the
                                        // new timecode and is saved; otherwise it is deleted from
                                        // the database.
                                        isBorneInTag = CPlaylistControler.CheckTagConflict(_playlistCtrlPlaylistElem, _playlistCtrlPlaylistElem.VideoBorneIn.Value + tag.AdvanceDelayDuration.Value, indexTag);
                                        if (isBorneInTag)
                                        {
                                            tag.TcField.Value = _playlistCtrlPlaylistElem.VideoBorneIn.Value + tag.AdvanceDelayDuration.Value;
                                            tag.UpdateInDB(true);
                                        }
                                        else
                                        {
                                            // Change flags are cleared first and only the ID flag
                                            // is then set, so the reset cannot undo it before
                                            // DeleteFromDB runs. The deleted tag stays in the
                                            // in-memory list.
                                            tag.ResetAllWasChanged();
                                            tag.ID.WasChanged = true;
                                            tag.DeleteFromDB(out iDBResponse2);
                                        }
                                    }
                                }
                                else if (_playlistCtrlPlaylistElem.VideoBorneIn.Value != (uint)tag.TcField.Value)
                                {
                                    // The absolute case follows the same move-or-delete rule,
                                    // using the in point itself as the target.
                                    isBorneInTag = CPlaylistControler.CheckTagConflict(_playlistCtrlPlaylistElem, _playlistCtrlPlaylistElem.VideoBorneIn.Value, indexTag);
                                    if (isBorneInTag)
                                    {
                                        tag.TcField.Value = _playlistCtrlPlaylistElem.VideoBorneIn.Value;
                                        tag.UpdateInDB(true);
                                    }
                                    else
                                    {
                                        tag.ResetAllWasChanged();
                                        tag.ID.WasChanged = true;
                                        tag.DeleteFromDB(out iDBResponse2);
                                    }
                                }
                            }
                            else if (tag.LinkTo.Value == (byte)CTagLinkTypes.PROTECT)//tag est place dans un element protection
                            {
                                // PROTECT tags are never moved. They are deleted once their
                                // timecode falls before the video in point or after the video out
                                // point, and kept otherwise.
                                if (_playlistCtrlPlaylistElem.VideoBorneIn.Value > (uint)tag.TcField.Value)
                                {
                                    tag.ResetAllWasChanged();
                                    tag.ID.WasChanged = true;
                                    tag.DeleteFromDB(out iDBResponse2);
                                }
                                else if (_playlistCtrlPlaylistElem.VideoBorneOut.Value < (uint)tag.TcField.Value)
                                {
                                    tag.ResetAllWasChanged();
                                    tag.ID.WasChanged = true;
                                    tag.DeleteFromDB(out iDBResponse2);
                                }
                            }
                            else if (tag.LinkTo.Value == (byte)CTagLinkTypes.VIDEO_OUT)
                            {
                                // VIDEO_OUT tags follow the video out point. A relative tag sits
                                // AdvanceDelayDuration before it (out 1000, advance 25 gives 975).
                                if (tag.AdvanceDelay == (byte)CTagPrerollModes.ADVANCE_TIMECODE)//tag est place en relatif
                                {
                                    if (_playlistCtrlPlaylistElem.VideoBorneOut.Value - tag.AdvanceDelayDuration != (uint)tag.TcField.Value)
                                    {
                                        isBorneInTag = CPlaylistControler.CheckTagConflict(_playlistCtrlPlaylistElem, _playlistCtrlPlaylistElem.VideoBorneOut.Value - tag.AdvanceDelayDuration, indexTag);
                                        if (isBorneInTag)
                                        {
                                            tag.TcField.Value = _playlistCtrlPlaylistElem.VideoBorneOut.Value - tag.AdvanceDelayDuration;
                                            tag.UpdateInDB(true);
                                        }
                                        else
                                        {
                                            tag.ResetAllWasChanged();
                                            tag.ID.WasChanged = true;
                                            tag.DeleteFromDB(out iDBResponse2);
                                        }
                                    }
                                }
                                else if (_playlistCtrlPlaylistElem.VideoBorneOut.Value - 1 != (uint)tag.TcField.Value)
                                {
                                    // Non-relative out tags sit one unit before VideoBorneOut (out
                                    // 1000 gives 999), with the same move-or-delete rule.
                                    isBorneInTag = CPlaylistControler.CheckTagConflict(_playlistCtrlPlaylistElem, _playlistCtrlPlaylistElem.VideoBorneOut.Value - 1, indexTag);
                                    if (isBorneInTag)
                                    {
                                        tag.TcField.Value = _playlistCtrlPlaylistElem.VideoBorneOut.Value - 1;
                                        tag.UpdateInDB(true);
                                    }
                                    else
                                    {
                                        tag.ResetAllWasChanged();
                                        tag.ID.WasChanged = true;
                                        tag.DeleteFromDB(out iDBResponse2);
                                    }
                                }
                            }
                            indexTag++;
                        }
                    }

                    // Only virtual-clip elements carry identifiers to persist. Each one is saved
                    // with SaveIntoDB(true).
                    if (_playlistCtrlPlaylistElem.ClipLouthID.Value == CUtilities.s_VirtualClipLouthID)
                    {
                        foreach (IdentifiantPlaylistElem identifiantPlaylistElem in _playlistCtrlPlaylistElem.IdentifiantPlaylistElems)
                        {
                            // save it into DB
                            identifiantPlaylistElem.SaveIntoDB(true);
                        }
                    }

                    // From here on the database write has succeeded. bResult is set before
                    // notifying, so an exception in the steps below is logged but the method still
                    // returns true.
                    UpdateCurrentPLaylist();
                    bResult = true;
                    

                    // Train elements are handled by UpdateTrainTC with false, the offline flag;
                    // the online path passes true. Other elements announce both the playlist
                    // change and the element change to clients.
                    if (_playlistCtrlPlaylistElem.isTrain)
                    {
                        UpdateTrainTC(_playlistCtrlPlaylistElem, _playlistCtrlPlaylistElem.ID.Value, false, m_PlaylistItem.ID.Value, m_PlaylistItem.LsmSerialNum.Value);
                    }
                    else
                    {
                        m_AVSP.IpClientPlaylistNotify.BroadcastPLOfflineUpdated(m_PlaylistItem.ID.Value);
                        m_AVSP.IpClientPlaylistNotify.BroadcastPLElemUpdated(_playlistCtrlPlaylistElem.ID.Value, new IpNumOpDB(),0 );
                    }

                    // The local handler receives the playlist item ID and the element ID after the
                    // broadcasts.
                    if (m_PlaylistElemUpdatedHandler != null)
                    {
                        m_PlaylistElemUpdatedHandler(_playlistCtrlPlaylistElem.PlaylistItemID.Value, _playlistCtrlPlaylistElem.ID.Value);
                    }

                    // case of online element with new clip ID inserted by its inpoint
                    if ((uint)_playlistCtrlPlaylistElem.AssetItemID.Value == 0 && _playlistCtrlPlaylistElem.ClipLouthID.Value == CUtilities.s_VirtualClipLouthID)
                    {
                        // Starts at UInt32.MaxValue and is filled by GetNumRoutageSynchroDBMaster
                        // for this machine. checkForTheBest is called only when that lookup
                        // succeeds.
                        uint num_ll_RoutageSynchroDB = UInt32.MaxValue;
                        if (CPlaylistControler.GetNumRoutageSynchroDBMaster(out num_ll_RoutageSynchroDB, m_AVSP.MyMachineID))
                        {
                            if (num_ll_RoutageSynchroDB >= 0)
                            {
                                uint iTicket = 0;
                                m_AVSP.IpClientVirtuelPlaylistElemCommand.checkForTheBest(num_ll_RoutageSynchroDB, (byte)RenlaNix.CIPRemoteConstants.Fields.Playlist, _playlistCtrlPlaylistElem, -1, false, out iTicket);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (myReader != null)
                    {
                        myReader.Close();
                        myReader = null;
                    }
                    if (IpRequestor != null)
                    {
                        IpRequestor.Destroy();
                        IpRequestor = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return bResult;
        }

        /// <summary>
        /// Sends the edited element to the database that manages this playlist's LSM. Success means
        /// the command was accepted and its ticket registered, not that the remote change has been
        /// applied. Train elements go through UpdateTrainTC instead, with no ticket.
        /// </summary>
        private bool UpdateElemInPLOnline(PlaylistCtrlPlaylistElem _playlistCtrlPlaylistElem, out uint _ticket)
        {
            bool bResult = false;
            uint num_net_RoutageSynchroDB = UInt32.MaxValue;
            TorvoLinReturnDefinition.TorvoLinCode iCmdResult = TorvoLinReturnCode.General.Default.NOT_OK;
            _ticket = 0;
            try
            {
                // Without a routing number for this LSM nothing is sent, and the method returns
                // false with _ticket 0.
                if (CPlaylistControler.GetNumRoutageSynchroDBManagingThisLsm(m_PlaylistItem.LsmSerialNum.Value, out num_net_RoutageSynchroDB))
                {
                    if (num_net_RoutageSynchroDB >= 0)
                    {
                        if (_playlistCtrlPlaylistElem.isTrain)
                        {
                            UpdateTrainTC(_playlistCtrlPlaylistElem, _playlistCtrlPlaylistElem.ID.Value, true, m_PlaylistItem.ID.Value, m_PlaylistItem.LsmSerialNum.Value);
                            bResult = true;
                        }
                        else
                        {
                            // afin de pouvoir écraser des valeurs avec 0 en remote DB
                            if (_playlistCtrlPlaylistElem.IsBlackClip || !_playlistCtrlPlaylistElem.ID.WasChanged)
                            {
                                // Setting every change flag has to come before the IDLoop step
                                // below, otherwise it would set the loop flags again.
                                _playlistCtrlPlaylistElem.SetAllWasChanged();
                            }
                            // With no loop (IDLoop 0), the loop ID and run count are left
                            // unflagged.
                            if (_playlistCtrlPlaylistElem.IDLoop.Value == 0)
                            {
                                _playlistCtrlPlaylistElem.IDLoop.WasChanged = false;
                                _playlistCtrlPlaylistElem.NbRunLoop.WasChanged = false;
                            }
                            //force a faire fonctionner sinon ne fonctionne pas si playlist remplie avec valeur de playlistelem reset a 0
                            _playlistCtrlPlaylistElem.ClipLouthID.WasChanged = true;
                            _playlistCtrlPlaylistElem.VideoBorneIn.WasChanged = true;
                            _playlistCtrlPlaylistElem.AudioBorneIn.WasChanged = true;
                            _playlistCtrlPlaylistElem.VideoBorneOut.WasChanged = true;
                            _playlistCtrlPlaylistElem.AudioBorneOut.WasChanged = true;
                            _playlistCtrlPlaylistElem.ThirdPartyID.WasChanged = true;
                            _playlistCtrlPlaylistElem.CustomField1.WasChanged = true;
                            _playlistCtrlPlaylistElem.CustomField2.WasChanged = true;
                            _playlistCtrlPlaylistElem.CustomField3.WasChanged = true;
                            _playlistCtrlPlaylistElem.CustomField4.WasChanged = true;
                            _playlistCtrlPlaylistElem.CustomField5.WasChanged = true;
                            _playlistCtrlPlaylistElem.CustomField6.WasChanged = true;

                            // Keeps this element in _tempElem before the command is sent.
                            _tempElem = _playlistCtrlPlaylistElem;

                            // The playlist ID and the flagged element go out as a Playlist-field
                            // command. _ticket identifies the request.
                            iCmdResult = m_AVSP.IpClientPlaylistCommand.ModifyElemPlaylist(num_net_RoutageSynchroDB, (byte)RenlaNix.CIPRemoteConstants.Fields.Playlist, (uint)m_PlaylistItem.ID.Value, _playlistCtrlPlaylistElem, out _ticket);
                            // Only an OK result records the ticket as pending and saves it for the
                            // API. Any other code leaves bResult false while _ticket keeps
                            // whatever the call returned.
                            if (iCmdResult == TorvoLinReturnCode.General.Default.OK)
                            {
                                AddTicketOpPending(_ticket, "UpdateElemInPLOnline");
                                SaveTicketOperationForAPI(_ticket);
                                bResult = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return bResult;
        }
        #endregion Private Methods
    }
}
