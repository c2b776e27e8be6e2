/*
 * Implements several playlist-controller features, plus the channel-view callbacks. InsertFreeze
 * splits a playlist element into a first piece, a freeze piece and an optional remainder, then
 * submits every insert, update and removal to m_PlaylistsXT under one operation GUID. Its finally
 * block settles the pending ticket and runs the queued operations. GotoPreviousFromRemote and
 * GotoNextFromRemote push browse requests into m_QueueBrowseRemoteB under a lock and signal
 * m_ManualResetEventBrowseRemoteB; doDequeueBrowse, run as a loop, wakes on that event, merges the
 * queued steps and moves the selection. LinkedChannelChanged reacts to channel linking and starts
 * a GPI check thread; DoCheckGPIs, serialized by lockGPI, keeps m_LoopGPINum and the clip list
 * repaint in step with the channel's loop GPI.
 */
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using RenlaNix;
using Log.CLog;
using IpdDataObject;
using IpdContextMenu;
using static ErrorManager.CErrorManager;
using UndoManager;
using ControlPanel;
using ScreenManager;
using IpdUtilities;
using PlaylistControler.GUI;
using TORVOLINMessageBox;
using LicenceMgr;
using EdlManager;
using RollControler;
using MetadataII;
using MetadataUI;
using QuickFilterManager;
using BinManager;
using UserManager;
using XFileManager;
using KeywordOperations;
using IPClipManager;
using CIpRemoteDb;
using CIpRemoteCom;
using System.Runtime.InteropServices;
using PlayerControler;
using MonitoringManager;
using MacroCommandes;
using MagicManager;
using IpdConnection;
using DragDropManager;
using System.Data.SqlClient;

namespace PlaylistControler
{
    public partial class CPlaylistControler : IMonitorable, IChannelView        
    {
        #region Methods
        #region Freeze
        /*
         * insert freeze from dataGrid
         * */
        private void InsertFreeze(PlaylistCtrlPlaylistElem _plElem, TimeCode _freezeTc, uint _field, uint _duration, RenlaNix.CIPRemoteConstants.ElemFreezeMode _freezeType, RenlaNix.CIPRemoteConstants.InsertMode _insertMode, System.Collections.Generic.Dictionary<int, System.Guid> _destDico)
        {
            // Capsule data stays zero/false unless the element has an IDLoop or IsInGroupID above
            // zero; the same values go to both InsertElemPlaylist calls.
            int capsuleID = 0;
            bool capsule = false;
            int cassetteNumber = 0;

            // The freeze insert, the optional remainder insert, tag removals, updates and GUID
            // commands all carry this one GUID, so they are grouped as one operation.
            Guid operationGUID = Guid.NewGuid();
            try
            {
                // The ticket is opened with uint.MaxValue, and the finally block closes it with
                // TreatOperationSucceed(UInt32.MaxValue) even when an exception was logged,
                // provided MainPlaylist is not null.
                m_PlaylistsXT.AddTicketOpPending(uint.MaxValue, "UpdatePlaylist");

                // insertBefore becomes true only when the freeze field equals the element's
                // VideoBorneIn, that is, the freeze sits on the clip's first field.
                bool insertBefore = false;

                /*
                * 
                *Insertion of the Freeze before the selected clip is called if there is no free marks 
                * (the variable field is equal to videoBorneIn(Freeze Sped before clip)) or if the protect Out = Vbornout 
                * (Freze Stopped before clip)
                * If Insert before is true then the clipPart1 contains the freeze frame and the Video and audio borne In equel the fields of
                * the freeze frame and the Video and audio borne Out equel(VBIN+1,VBOUT+1). We update the selected clip with its guid
                * ------------------------------------------------------------------------------------------------------------------------
                * if INsert before is false then : 
                * We update the selected clip ClipPart1 and set the vborderOut to the fieldClient and bordure out to Bordure out
                * We update the clipPart2 and we set the field of borderIn and the vborder In to the fieldClient, bordure out to Bordure out
                * We create a new clip that will contain the freeze frame. The video and audio borderIn are configured same as the field of the 
                * clip selected and the borderOut is configured same as the first field of the clip selected + 1 frame.
                
                 * */
                if (_field == _plElem.VideoBorneIn.Value)
                {
                    insertBefore = true;
                }

                Dictionary<int, Guid> originalGuids = new Dictionary<int, Guid>();

                if (insertBefore)
                {
                    // Only in the insert-before case, the GUIDs of the elements matching the
                    // original across all ganged playlists are gathered; they are removed later
                    // through RemoveAssetItem.
                    originalGuids = GangManager.GetCorrespondingGUIDForAllPlaylist(this.m_PlaylistItem, -1, _plElem.ElemGuid.Value);
                }

                // Ends up true exactly when the freeze is at the clip start, the same test as
                // insertBefore; it later copies the start commands onto the freeze element.
                bool updateOldClip = false;
                


                /*First element (if caseOut) is the elem with some of its fields updated (piece1) and second containing the freeze frame (piece 2). */
                PlaylistCtrlPlaylistElem firstElem = (PlaylistCtrlPlaylistElem)_plElem.Clone();

                /*if the freeze is not put before the begining of the clip we update the old clip */
                if (!insertBefore && UserManager.CanI(PLAYLIST.UpdatePlaylist, _plElem.PlaylistItemID.Value))
                {
                    // Clears every change flag on the clone, so UpdateElem sees only the fields
                    // flagged below. When the user lacks the UpdatePlaylist right, firstElem stays
                    // an untouched clone, and the freeze piece below then starts at the original
                    // out points.
                    firstElem.ResetAllWasChanged();

                    // A field of 0 or uint.MaxValue leaves the out points as they were; any other
                    // value cuts the first piece there.
                    if (_field > 0 && _field != UInt32.MaxValue)
                    {
                        // A train delay is dropped once the piece is shortened.
                        if (firstElem.TrainDelayDuration.Value > 0)
                        {
                            firstElem.TrainDelayDuration.SetToNull();
                        }

                        // The first piece now ends at the freeze field for both video and audio,
                        // with the out type set to DURO.
                        firstElem.VideoBorneOut.Value = _field;
                        firstElem.AudioBorneOut.Value = _field;
                        firstElem.TypeBorneOut.Value = CIPRemoteConstants.ElemPlsTypeBorneOut.DURO;

                        // Keeps ProtectOut from lying before the new out point; e.g. ProtectOut
                        // 100 and field 150 gives ProtectOut 150, while ProtectOut 400 is kept.
                        if (firstElem.ProtectOut.Value < firstElem.AudioBorneOut.Value)
                        {
                            firstElem.ProtectOut.Value = _field;
                        }


                    }
           
                    // ResetAllWasChanged cleared this flag; setting it again marks ID as changed
                    // so it is part of the update.
                    firstElem.ID.WasChanged = true;
                    // The virtual in is LimitInPrimary shifted by VideoBorneIn minus ProtectIn;
                    // e.g. VideoBorneIn 200 and ProtectIn 150 places it 50 past LimitInPrimary.
                    firstElem.INVirtual.Value = firstElem.LimitInPrimary.Value + (long)firstElem.VideoBorneIn.Value - (long)firstElem.ProtectIn.Value;

                   /*set the Out virtual depending on the Limit out primary*/
                    if (firstElem.LimitOutPrimary.Value != TimeCode.Empty)
                    {
                        // The virtual out uses the same base and the new VideoBorneOut, and only
                        // when a primary out limit exists; e.g. out 250 and ProtectIn 150 gives
                        // LimitInPrimary plus 100.
                        firstElem.OUTVirtual.Value = firstElem.LimitInPrimary.Value + (long)firstElem.VideoBorneOut.Value - (long)firstElem.ProtectIn.Value;
                    }

                    // With UNKNOWN boundaries the dates of both virtual points are nulled; any
                    // other mode is forced to COMPLETE.
                    if (firstElem.BoundariesMode.Value == RenlaNix.CIPRemoteConstants.BoundariesMode.UNKNOWN)
                    {
                        firstElem.INVirtual.Value.SetDateToNull();
                        firstElem.OUTVirtual.Value.SetDateToNull();

                    }
                    else
                    {
                        firstElem.BoundariesMode.Value = RenlaNix.CIPRemoteConstants.BoundariesMode.COMPLETE;
                    }
                }




                // A positive IDLoop makes the inserts part of a capsule, using the loop ID as
                // cassette number.
                if (_plElem.IDLoop.Value > 0)
                {
                    capsule = true;
                    cassetteNumber = (int)_plElem.IDLoop.Value;
                }

                if (_plElem.IsInGroupID.Value > 0)
                {
                    capsuleID = _plElem.IsInGroupID.Value;
                }


                /*
                 * the Half elem is the elem that will be inserted in the update
                 * */

                PlaylistCtrlPlaylistElem freezeElement = (PlaylistCtrlPlaylistElem)_plElem.Clone();
                // in order that no tags are cloned for the new game elem
                freezeElement.tags.SetToNull();
                // A null ID and fresh ElemGuid/Guid make the freeze piece insert as a new element
                // rather than overwrite the original.
                freezeElement.ID.SetToNull();
                freezeElement.ElemGuid.Value = Guid.NewGuid();
                freezeElement.Guid.Value = Guid.NewGuid();

                freezeElement.FreezeMode.Value = _freezeType;
                // At the clip start the freeze begins at the given field; otherwise it begins
                // where firstElem now ends.
                if (_field == _plElem.VideoBorneIn.Value)
                {
                    freezeElement.AudioBorneIn.Value = _field;
                    freezeElement.VideoBorneIn.Value = _field;
                }
                else
                {
                    freezeElement.AudioBorneIn.Value = firstElem.AudioBorneOut.Value;
                    freezeElement.VideoBorneIn.Value = firstElem.VideoBorneOut.Value;
                }

                // The freeze covers _duration fields from its in point; e.g. in 150 and duration
                // 50 gives out 200 for audio and video.
                freezeElement.AudioBorneOut.Value = freezeElement.AudioBorneIn.Value + _duration;
                freezeElement.VideoBorneOut.Value = freezeElement.VideoBorneIn.Value + _duration;

                //the freeze element inserted in the second part (after bt the playout) must not have
                //command play   
                freezeElement.StartMode.SetToNull();
                freezeElement.StartModeGPI.SetToNull();
                freezeElement.StartModeTime.SetToNull();
                freezeElement.StillMode.SetToNull();

                freezeElement.NameVirtual.Value = _plElem.NameVirtual.Value;

                if (_field != _plElem.VideoBorneIn.Value)
                {
                    // A mid-clip freeze enters with a plain cut of zero duration on audio and
                    // video; at the clip start it keeps the original element's effects.
                    freezeElement.AudioEffectType.Value = (byte)RenlaNix.CIPRemoteConstants.ElemPlsAEfType.STACUT;
                    freezeElement.AudioEffectDuration.Value = 0;
                    freezeElement.VideoEffectDuration.Value = 0;
                    freezeElement.VideoEffectType.Value = (byte)RenlaNix.CIPRemoteConstants.ElemPlsAEfType.STACUT;
                    updateOldClip = false;
                }
                else
                {
                    updateOldClip = true;
                }


                // insertClip decides whether a third piece holding the rest of the source clip is
                // created.
                bool insertClip = true;

                // Only overwrite mode can drop the remainder; every other mode always creates it.
                if (_insertMode == CIPRemoteConstants.InsertMode.INSMODE_OVERWRITE)
                {
                    if (_field == _plElem.VideoBorneIn.Value)
                    {
                        // At the clip start, a clip no longer than the freeze is fully covered;
                        // e.g. 100..150 with duration 50 gives 50 <= 50, so no remainder.
                        if (_plElem.VideoBorneOut.Value - _plElem.VideoBorneIn.Value <= _duration)
                        {
                            insertClip = false;
                        }
                    }
                    else if (firstElem.VideoBorneOut.Value - firstElem.VideoBorneIn.Value + _duration >= _plElem.VideoBorneOut.Value - _plElem.VideoBorneIn.Value)
                    {
                        // Mid-clip, no remainder is kept when the first piece plus the freeze
                        // reaches the original length; e.g. original 100..300 (200), cut at 250
                        // gives 150 + 60 = 210 >= 200.
                        insertClip = false;
                    }
                }

                // Stays null when insertClip is false, and the second insert is then skipped.
                PlaylistCtrlPlaylistElem secondElem = null;
                if (insertClip)
                {
                    // The remainder gets its own identity, no tags and no start commands, and
                    // keeps the original out points from the clone.
                    secondElem = (PlaylistCtrlPlaylistElem)_plElem.Clone();
                    secondElem.tags.SetToNull();
                    secondElem.ID.SetToNull();
                    secondElem.ElemGuid.Value = Guid.NewGuid();
                    secondElem.Guid.Value = Guid.NewGuid();
                    secondElem.StartMode.SetToNull();
                    secondElem.StartModeGPI.SetToNull();
                    secondElem.StartModeTime.SetToNull();
                    secondElem.StillMode.SetToNull();
                    secondElem.NameVirtual.Value = _plElem.NameVirtual.Value;


                    // In INSFRAME mode the remainder resumes at the freeze in point, so no source
                    // fields are skipped; otherwise it resumes at the freeze out. E.g. freeze
                    // 150..200 resumes at 150 or at 200.
                    if (_insertMode == CIPRemoteConstants.InsertMode.INSMODE_INSFRAME)
                    {
                        secondElem.AudioBorneIn.Value = freezeElement.AudioBorneIn.Value;
                        secondElem.VideoBorneIn.Value = freezeElement.VideoBorneIn.Value;
                    }
                    else
                    {
                        secondElem.AudioBorneIn.Value = freezeElement.AudioBorneOut.Value;
                        secondElem.VideoBorneIn.Value = freezeElement.VideoBorneOut.Value;
                    }
                    // The remainder also enters with a zero-length cut on video and audio.
                    secondElem.VideoEffectDuration.Value = 0;
                    secondElem.VideoEffectType.Value = (byte)RenlaNix.CIPRemoteConstants.ElemPlsAEfType.STACUT;
                    secondElem.AudioEffectDuration.Value = 0;
                    secondElem.AudioEffectType.Value = (byte)RenlaNix.CIPRemoteConstants.ElemPlsAEfType.STACUT;
                }

                // The freeze piece is submitted before the remainder, with the same destination
                // map, capsule data and operation GUID.
                m_PlaylistsXT.InsertElemPlaylist(freezeElement, _destDico, capsuleID, capsule, cassetteNumber, true, operationGUID, false, default(CIPRemoteConstants.ActionRestoreForElemPlaylist));
                if (secondElem != null)
                {
                    m_PlaylistsXT.InsertElemPlaylist(secondElem, _destDico, capsuleID, capsule, cassetteNumber, true, operationGUID, false, default(CIPRemoteConstants.ActionRestoreForElemPlaylist));
                }

                if (!insertBefore)
                {
                    // Tags at or after the freeze field belong to the part that is cut off and are
                    // removed from the original; e.g. with field 150, a tag at 180 is removed and
                    // one at 120 is kept.
                    if ((_plElem.tags != null) && (_plElem.tags.Count > 0))
                    {
                        for (int i = 0; i < _plElem.tags.Count; ++i)
                        {
                            DataObject<PlaylistTag> plTag = _plElem.tags[i];
                            if (plTag.Value.TcField.Value >= _field)
                            {
                                m_PlaylistsXT.RemoveTag(_plElem.ElemGuid.Value, plTag, operationGUID);
                            }

                        }
                    }

                    // The original is updated in place from its flagged clone, which now ends at
                    // the freeze field.
                    m_PlaylistsXT.UpdateElem(firstElem, _plElem, operationGUID);
                }
                else
                {
                    // When the freeze sits at the clip start, the original and its ganged
                    // counterparts are removed instead of shortened; the same dictionary is passed
                    // for both arguments.
                    m_PlaylistsXT.RemoveAssetItem(originalGuids, originalGuids, operationGUID);
                }

                // playlxt remove le comment propagate 
                // si un effet video a ete applique
                // on assume le comportemnet des freeze :
                // - on remet play voire still de l'elem is modifie
                if (updateOldClip == true)
                {
                    // In this case firstElem is an unmodified clone, so the freeze piece takes
                    // over the original start, start time, still and GPI commands through a
                    // follow-up update.
                    PlaylistCtrlPlaylistElem freezeElementStart = (PlaylistCtrlPlaylistElem)freezeElement.Clone();
                    freezeElementStart.StartMode.Value = firstElem.StartMode.Value;
                    freezeElementStart.StartModeTime.Value = firstElem.StartModeTime.Value;
                    freezeElementStart.StillMode.Value = firstElem.StillMode.Value;
                    freezeElementStart.StartModeGPI.Value = firstElem.StartModeGPI.Value;
                    m_PlaylistsXT.UpdateElem(freezeElementStart, freezeElement, operationGUID);
                }

                if (insertBefore)
                {
                    // GUID update commands from the original to the freeze element are queued on
                    // each concerned playlist; ExecutePendingOperations in the finally block runs
                    // them.
                    List<UpdateGuidCommand> commands = m_PlaylistsXT.BuildUpdateGuidCommand(freezeElement, _plElem, operationGUID);
                    for (int i = 0; i < commands.Count; i++)
                    {
                        commands[i].PlaylistXT.AddPendingOperation(commands[i]);
                    }
                }

            }
            catch (Exception ex)
            {
                // Failures are only logged; the finally block still settles the ticket and runs
                // whatever was queued.
                Log.CLog.Log.AddException(m_LogType,ex);
            }
            finally
            {
                try
                {
                    // The ticket is closed only while a main playlist exists, but pending
                    // operations are executed in every case.
                    if (m_PlaylistsXT.MainPlaylist != null)
                    {
                        m_PlaylistsXT.TreatOperationSucceed(UInt32.MaxValue);
                    }
                    m_PlaylistsXT.ExecutePendingOperations();
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

        }

        /**
         * This method remove a freeze frame element in the playlist
         * it also unroll the freeze 
         * 
         * */
        internal void RemoveFreeze(PlaylistCtrlPlaylistElem _freezeElem)
        {
            try
            {
                /*we remove the fact that the Freeze if enable 
                 * */
                PlaylistCtrlPlaylistElem newtemp = (PlaylistCtrlPlaylistElem)_freezeElem.Clone();
                // Removing a freeze only switches FreezeMode to NONE on a clone and updates the
                // element; the element and its bounds stay in place. WasChanged is set so the
                // update includes the field.
                newtemp.FreezeMode.Value = CIPRemoteConstants.ElemFreezeMode.NONE;
                newtemp.FreezeMode.WasChanged = true;
                m_PlaylistsXT.UpdateElem(newtemp, _freezeElem,Guid.NewGuid());

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType,ex);
            }
        }

        #endregion Freeze

        public void InsertSwapAudio()
        {
            SwapAudio swapAudio = null;

            try
            {
                uint fields = uint.MaxValue;

                // The current player position, in fields, is read for the element at the selected
                // row.
                fields = GrabCurrentFields(m_PlayerControler, PlaylistItem.PlaylistElems[m_View.getClipListSelectedRow()].Value);
                // Retrouver le timecode courant et le mettre a la place de celle de l'element
                TimeCode primaryTC = (TimeCode)GrabCurrentTC(m_PlayerControler).PrimaryTc.Value.Clone();

                // The swap-audio dialog gets the selected clip, a byte value of 1, a copy of the
                // current primary timecode, the fields and true.
                swapAudio = new SwapAudio(PlaylistItem.PlaylistElems[m_View.getClipListSelectedRow()].Value/*clip*/, (byte)1, primaryTC, fields, true);

                ScreenManager.ScreenManager.SetFormLocation(swapAudio, m_View.ParentForm);

                if (swapAudio.ShowDialog() == DialogResult.OK)
                {
                    DataObject<PlaylistTag> tag = new DataObject<PlaylistTag>();

                    // The tag built by the dialog is inserted only when verify_Conflict finds no
                    // clashing tag at its field; the user sees an error otherwise.
                    tag.Value = (PlaylistTag)swapAudio.IpdTag.XTTag;
                    if (verify_Conflict(tag.Value.TcField.Value, m_View.getClipListSelectedRow(), true))
                    {
                        m_PlaylistsXT.InsertTag(PlaylistItem.PlaylistElems[m_View.getClipListSelectedRow()].Value.ElemGuid.Value, tag, System.Guid.NewGuid());
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType,ex);
            }
            finally
            {
                try
                {
                    if (swapAudio != null)
                    {
                        // The dialog is disposed whether it was confirmed, cancelled or failed.
                        swapAudio.Dispose();
                        swapAudio = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType,ex);
                }
            }
        }

        /// <summary>
        /// Returns false when the element at the index already has a tag at the same field whose
        /// Command is 2 or c_LastIndexForEffectInTagParam; returns true otherwise, including when
        /// there are no tags. Any exception, such as a bad index, is logged and yields false.
        /// </summary>
        public bool verify_Conflict(Int64 _tc, int _indexselected, bool displaymessage)
        {
            try
            {
                PlaylistCtrlPlaylistElem ClipList = (PlaylistCtrlPlaylistElem)PlaylistItem.PlaylistElems[_indexselected];

                if ((ClipList.tags != null) && (ClipList.tags.Count > 0))
                {
                    foreach (DataObject<PlaylistTag> dP in ClipList.tags)
                    {
                        PlaylistTag tag = (PlaylistTag)dP;
                        // The field is widened to long before comparison with the requested
                        // timecode.
                        if ((long)tag.TcField.Value == _tc)
                        {
                            if (tag.Command.Value == 2 || tag.Command.Value == c_LastIndexForEffectInTagParam)
                            {
                                if (displaymessage)
                                {
                                    if (m_View != null && m_View.ParentForm != null)
                                    {
                                        ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TAGINVALIDMUTEAUDIOSWAP");
                                    }
                                    else
                                    {
                                        ErrorManager.CErrorManager.ErrorManager.AddError(m_View.ParentForm, "PLAYLIST_ERROR_TAGINVALIDMUTEAUDIOSWAP");
                                    }
                                }
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType,ex);
                return false;
            }
        }

        public void DefineAudioOutput()
        {
            NbAudioOutput nbAudioOutput = null;
            CIpRemoteDb.CIpRemoteDb m_CIpRemoteDB = null;
            SqlDataReader reader = null;

            try
            {
                // A database helper is created for this call only and destroyed in the finally
                // block.
                m_CIpRemoteDB = new CIpRemoteDb.CIpRemoteDb("My Function Name", m_LogType);

                int res = -1;
                // -1 is passed to the dialog when the playlist has no stored audio output count.
                short currentNbAudOutput = -1;
                if (!m_PlaylistItem.NbOutputAudio.IsNull)
                {
                    currentNbAudOutput = m_PlaylistItem.NbOutputAudio.Value;
                }
                
                nbAudioOutput = new NbAudioOutput(currentNbAudOutput);

                ScreenManager.ScreenManager.SetFormLocation(nbAudioOutput, m_View.ParentForm);

                if (nbAudioOutput.ShowDialog() == DialogResult.OK)
                {
                    // The in-memory value is set first, then written to the PlaylistItem row with
                    // a parameterized update keyed by the playlist ID.
                    m_PlaylistItem.NbOutputAudio.Value = nbAudioOutput.NbOutput;
                    string sCommandTextUpdate = "Update PlaylistItem Set NbOutputAudio = @1 where ID = @2";

                    m_CIpRemoteDB.Update(out res, sCommandTextUpdate, nbAudioOutput.NbOutput, m_PlaylistItem.ID.Value);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType,ex);
            }
            finally
            {
                try
                {
                    if (nbAudioOutput != null)
                    {
                        nbAudioOutput.Dispose();
                        nbAudioOutput = null;
                    }
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (m_CIpRemoteDB != null)
                    {
                        m_CIpRemoteDB.Destroy();
                        m_CIpRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType,ex);
                }
            }
        }

        #region Remote B ENG.43768

        /// <summary>
        /// Queues a backward browse step only when VerifyLockAndRight passes and an element is on
        /// air; returns true when queued. The browse itself runs later on the thread running
        /// doDequeueBrowse.
        /// </summary>
        internal bool GotoPreviousFromRemote(bool _BrowseActif, int _step)
        {
            bool retourValue = false;

            try
            {
                if (VerifyLockAndRight(false, false) == true && m_elemOnAir != null)
                {
                    lock (m_QueueBrowseRemoteB)
                    {
                        m_QueueBrowseRemoteB.Enqueue(new BrowseParameters(_BrowseActif, _step, true));
                    }
                    // The event is set after the lock is released, waking doDequeueBrowse.
                    m_ManualResetEventBrowseRemoteB.Set();

                    // When browse is active, the view is activated right away, without waiting for
                    // the queued step.
                    if (_BrowseActif == true)
                    {
                        ActivateView();
                    }
                    retourValue = true;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType,ex);
            }

            return retourValue;
        }

        /// <summary>
        /// An endless loop that consumes queued browse requests; it blocks on the manual reset
        /// event between batches.
        /// </summary>
        public void doDequeueBrowse()
        {
            try
            {
                BrowseParameters parameters;
                int step = 0;
                bool previous = true;

                while (true)
                {
                    try
                    {
                        m_ManualResetEventBrowseRemoteB.WaitOne();
                        // The event is reset right after waking; requests that arrive while a
                        // batch runs set it again, and the inner loop also rechecks Count.
                        m_ManualResetEventBrowseRemoteB.Reset();
                        // Draining stops while there is no main playlist; requests left queued
                        // wait for the next signal.
                        while (m_QueueBrowseRemoteB.Count > 0 && m_PlaylistsXT.MainPlaylist != null)
                        {
                            lock (m_QueueBrowseRemoteB) //thread safe operation
                            {
                                // The first request sets the direction, and the steps of all
                                // queued requests are summed whatever their direction; e.g.
                                // previous 1, next 2, previous 1 gives previous with step 4.
                                parameters = m_QueueBrowseRemoteB.Dequeue();
                                step = parameters.m_Step;
                                previous = parameters.m_Previous;
                                for (int i = m_QueueBrowseRemoteB.Count - 1; i >= 0; i--)
                                {
                                    parameters = m_QueueBrowseRemoteB.Dequeue();
                                    step += parameters.m_Step;
                                }
                            }
                            if (previous == true)
                            {
                                if (step < 0)
                                {
                                    // A negative step is made positive for GotoPrevious; GotoNext
                                    // receives the sum unchanged.
                                    step = -step;
                                }
                                GotoPrevious(step);
                            }
                            else
                            {
                                GotoNext(step);
                            }

                            // Pause between batches: 200 ms for a step of 1 or less, else 300 ms
                            // per step capped at 700; e.g. step 2 gives 600, step 3 gives 700.
                            int sleepTime = 200;
                            if (step > 1)
                            {
                                sleepTime = 300 * step;
                                if (sleepTime > 700)
                                {
                                    sleepTime = 700;
                                }
                            }
                            Thread.Sleep(sleepTime);
                        }

                    }
                    catch (ThreadAbortException)
                    {
                        // A thread abort ends the loop; any other exception is logged and the loop
                        // keeps waiting.
                        return;
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same as GotoPreviousFromRemote, but the queued request is marked as a forward step.
        /// </summary>
        internal bool GotoNextFromRemote(bool _BrowseActif, int _step)
        {
            bool retourValue = false;

            try
            {
                if (VerifyLockAndRight(false, false) == true && m_elemOnAir != null)
                {
                    lock (m_QueueBrowseRemoteB)
                    {
                        m_QueueBrowseRemoteB.Enqueue(new BrowseParameters(_BrowseActif, _step, false));
                    }
                    m_ManualResetEventBrowseRemoteB.Set();

                    if (_BrowseActif == true)
                    {
                        ActivateView();
                    }
                    retourValue = true;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return retourValue;
        }

        #endregion Remote B ENG.43768

        #endregion
        #region IChannelView membres

        public RenlaNix.DragDropComponent DragDropComponent
        {
            // Always reports the Playlist drag-and-drop component.
            get { return DragDropComponent.Playlist; }
        }

        /// <summary>
        /// This and the other IChannelView members with empty bodies ignore their notifications in
        /// this controller.
        /// </summary>
        public void RecStatusChanged(byte _StatusRec)
        {
        }

        public void LinkToPlaylistFromPlayerControler(int _plID)
        {
        }

        public void BorneInChanged(uint _Fields)
        {
        }

        public void BorneOutChanged(uint _Fields)
        {
        }

        public void CapacityChanged(TimeCode _Tc, Byte _RemainingType)
        {
        }

        public void ChangeLoopButtonState(bool _State)
        {
        }

        public void ClearAllPopupLinkedClip()
        {
        }

        public void ClearAllPopupTrain()
        {
        }

        public void ClipIDChanged(IpdDataObject.IDLSMEx _ClipID, byte _MachineNumUser)
        {
            try
            {
                // The new clip ID is forwarded to the view, and any failure is logged.
                m_View.ClipIDChanged(_ClipID, _MachineNumUser);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType,ex);
            }

        }

        public void ClipIPInfoChanged(PlayerControler.CClipIPInfos _ClipIPInfo)
        {
        }

        public void ClipNameChanged(string _ClipName)
        {
        }

        public void ClipProtectedStatusChanged(short _protectedStatus)
        {
        }

        public void ConfigChanged(bool _State)
        {
        }

        public void EmptyGridGC()
        {
        }

        public void EnableMenu(bool _Sate)
        {
        }

        public void FillGridGC(ArrayList _aCh, PlayerControler.CChannelInfos _DDChannel, Int32 _group)
        {
        
        }

        public void GangButtonChange(bool _State)
        {
        }

        public void HighlightCurrentChannel(PlayerControler.CChannelInfos _CurrentChannel)
        {
        }

        public void ImgModeChanged(RenlaNix.CIPRemoteConstants.LsmChannelImgMode _ImgMode)
        {
            try
            {

                // The image mode change is forwarded to the view.
                m_View.ChangeImgMode(_ImgMode);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType,ex);
            }
        }

        public void LatestCreatedClipChanged(PlayerControler.CClipSummary _LatestClip)
        {
        }

        public void LimitInChanged(TimeCode _Value, Byte _VideoFormat)
        {
        }

        public void LimitOutChanged(TimeCode _Value, Byte _VideoFormat)
        {
        }

        public void LinkedChannelChanged()
        {
            try
            {
                m_View.LinkedChannelChanged();
                // When the channel is no longer linked to PGM, the channel-change handler is
                // detached from the matrix remote, if one exists.
                if (m_PlayerControler.IsLinkedToPGM == false)
                {
                    if (StaticMatrixFunction.matrix.GetRemote() != null)
                    {
                        StaticMatrixFunction.matrix.GetRemote().EventChannelChange -= new EventHandler(PlayListController_EventChannelChange);
                    }
                }

                // A PlaylistView only rechecks GPIs; other views are cleaned and relinked first.
                if (m_View is ControlPanelUtils.PlaylistView)
                {
                    CheckGPIs();
                }
                else
                {
                    if (m_PlayerControler != null)
                    {
                        CleanInterface();//CLEAN
                        if (m_PlayerControler.IsLinkedToPGM == false)
                        {
                            // Not linked to PGM: the view is reinitialised.
                            m_View.Reinit(true);
                        }
                        else // = LIVE
                         {
                             // The Live is principaly used for rerun channel. Making Online or offline of the currently linked playlist is a bad idea.

                            if (m_PlayerControler.InfoPlayer != null && m_PlayerControler.InfoPlayer.IsTimeLine.Value == 0 && !m_PlayerControler.InfoPlayer.NumPLst.IsNull && m_PlayerControler.InfoPlayer.NumPLst.Value != 255 && m_PlayerControler.InfoPlayer.NumPLst.Value != 0)
                            {
                                // If the linked playlist is from another machine than the channel, it is unlinked
                                if (m_PlaylistsXT.IsLinkedToPlaylist == true && m_PlaylistsXT.MainPlaylist.PlaylistItem.LsmSerialNum.Value != m_PlayerControler.CurrentChannelInfo.LsmSerialNumber)
                                {
                                    // The player reports a playlist number other than 0 or 255 and
                                    // is not in timeline mode, and the linked playlist belongs to
                                    // a machine whose LSM serial number differs from the
                                    // channel's, so it is unlinked.
                                    Unlink();
                                }
                            }
                            else if(!MakeOnlineTobeDone(m_PlayerControler.CurrentChannelInfo.LsmSerialNumber, m_View.ParentForm))
                            {
                                // Otherwise, if MakeOnlineTobeDone returns false, the channel is
                                // unlinked and the view reinitialised when PGM linking is gone.
                                UnLinkChannel();
                                if (m_PlayerControler.IsLinkedToPGM == false)
                                {
                                    m_View.Reinit(true);
                                }
                            }
                        }

                    }
                    // The GPI check runs after every path through the non-PlaylistView branch.
                    CheckGPIs();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        //check gpi mode on channel
        public void CheckGPIs()
        {
            try
            {
                // Each call starts a new thread with a 10 KB maximum stack; concurrent checks are
                // serialized by lockGPI in DoCheckGPIs.
                Thread threadDoCheckGpi = new Thread(new ThreadStart(DoCheckGPIs), 10 * 1024);
                threadDoCheckGpi.Start();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void DoCheckGPIs() 
        {
            try
            {
                // Only one GPI check updates m_LoopGPINum and repaints at a time.
                lock (lockGPI)
                {

                    if (m_PlayerControler != null && m_PlayerControler.IsLinkedToPGM == true)
                    {
                        bool loopSignal = false;
                        InfoGPIIns inf = new InfoGPIIns();
                        // GPIs are polled only when the channel has a routing machine number above
                        // zero; otherwise loopSignal stays false and the loop marker is reset.
                        if (m_PlayerControler.CurrentChannelInfo.RoutageMachineNum > 0)
                        {
                            inf = StatusPollingII.StatusPollingClient.GetInfoGpiIns(m_PlayerControler.CurrentChannelInfo.RoutageMachineNum);

                            // The 1.7 s wait happens while holding lockGPI, so other queued checks
                            // wait behind it.
                            Thread.Sleep(1700); // ajout temps d'attente


                            for (int i = 0; i < inf.InfoGPIInList.Length; i++)
                            {
                                // The GPI channel value is compared against ChannelNum minus one.
                                if (inf.InfoGPIInList[i].Value.Channel.Value == m_PlayerControler.CurrentChannelInfo.ChannelNum - 1)
                                {
                                    if (inf.InfoGPIInList[i].Value.Action.Value == (int)StatusPollingII.StaticStatusPollingII.ActionType.ACT_LOOP_SET || inf.InfoGPIInList[i].Value.Action.Value == (int)StatusPollingII.StaticStatusPollingII.ActionType.ACT_LOOP_RESET)
                                    {
                                        loopSignal = true;
                                        // m_LoopGPINum holds the one-based index of the first loop
                                        // set/reset GPI on this channel; e.g. index 2 stores 3.
                                        // The clip list is repainted only when that number
                                        // changes.
                                        if (m_LoopGPINum == i + 1)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            m_LoopGPINum = i + 1;
                                            m_View.repaintClipList(m_PlaylistItem);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // With no loop GPI found the marker is set to -1 and the list repainted,
                        // even if it was already -1.
                        if (loopSignal == false)
                        {
                            m_LoopGPINum = -1;
                            m_View.repaintClipList(m_PlaylistItem);
                        }
                    }
                    else
                    {
                        // Off PGM, the marker is cleared and the list repainted only if a loop GPI
                        // was recorded.
                        if (m_LoopGPINum > 0)
                        {
                            m_LoopGPINum = -1;
                            m_View.repaintClipList(m_PlaylistItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void LiveTrainChanged(string _TrainName)
        {
        }
        #endregion
    }
}
