/*
 * Applies user edits to playlist elements through a PlaylistsXT object that each method creates,
 * links to the playlist holding the elements, drives with update, tag or insert calls and then
 * unlinks and destroys. Within one call, a single freshly generated Guid goes with every edit
 * call. SetSpeed, ResetTransition and InsertTag edit selected elements, and InsertTag first
 * collects its tags from a modal dialog. Publish publishes the first playlist of a list on the
 * calling thread and hands the rest to thPublishPl on a new thread. SendMacroCommand looks up a
 * macro command and, by its type, inserts a tag, rewrites start mode or effects, resets the
 * transition, or splits a video element around an inserted freeze element. Exceptions are logged
 * through CLog and not rethrown.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using ErrorManager;
using IpdDataObject;
using TORVOLINMessageBox;
using CLog = Log.CLog;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using UserManager;
using StatusPollingII;
using PlayerControler;

namespace PlaylistControler
{
    public partial class PlaylistElemManager
    {
        #region Public fonction
        public void SetSpeed(short _Speed, List<PlaylistCtrlPlaylistElem> _elemList, Control _view, CPlayerControler _playerControler)
        {
            // One Guid for the whole call, passed to UpdateAllElem or to every UpdateElem below.
            Guid g = Guid.NewGuid();
            try
            {
                int i;
                short speedn;
                short speedD;
                // A speed of -1 is stored as numerator 255 over denominator 0. The values 33 and
                // 66 map straight to numerators 100 and 200 without scaling. Any other speed is
                // multiplied by PLAYLIST_SPEED_DENOM / 100, and every non -1 case uses
                // PLAYLIST_SPEED_DENOM as the denominator. For example, 50 becomes 50 *
                // (PLAYLIST_SPEED_DENOM / 100) over PLAYLIST_SPEED_DENOM.
                if (_Speed == -1)
                {
                    speedn = 255;
                    speedD = 0;
                }
                else
                {
                    speedn = _Speed;
                    if (_Speed == 33)
                    {
                        speedn = 100;
                    }
                    else if (_Speed == 66)
                    {
                        speedn = 200;
                    }
                    else
                    {
                        speedn = (short)(speedn * (this.PLAYLIST_SPEED_DENOM / 100));
                    }
                    speedD = (short)this.PLAYLIST_SPEED_DENOM;
                }
                // The clone of the first element is the template for the bulk update. Its change
                // flags are cleared, then only ID, SpeedN and SpeedD are flagged. An empty
                // _elemList throws at this indexer, and the exception is only logged.
                PlaylistCtrlPlaylistElem elemSelected = ((PlaylistCtrlPlaylistElem)_elemList[0].Clone());
                elemSelected.ResetAllWasChanged();
                elemSelected.ID.WasChanged = true;

                elemSelected.SpeedN.Value = speedn;
                elemSelected.SpeedN.WasChanged = true;
                elemSelected.SpeedD.Value = speedD;
                elemSelected.SpeedD.WasChanged = true;

                // The playlist is found from the first element's PlaylistItemID, so every element
                // in _elemList is taken to belong to that same playlist.
                PlaylistsXT playlists = new PlaylistsXT(null);
                playlists.LinkToPlaylist(false, elemSelected.PlaylistItemID.Value, new List<int>());
                // A single UpdateAllElem call is made only when the selection count equals the
                // playlist's element count, holds more than one element, and the playlist has no
                // split audio. In every other case, including a one-element playlist, each element
                // is updated on its own.
                if (_elemList.Count == playlists.MainPlaylist.PlaylistItem.PlaylistElems.Count
                    && _elemList.Count > 1 
                    && playlists.MainPlaylist.PlaylistItem.HasSplitAudio.Value == false)
                //Etant le nombre d'élement sélectionné
                {
                    // Dans le cas ou l'on a sélectionné tous les éléments de la playlist
                    //on appelle la fct pour tous les éléments d'un coup
                    playlists.UpdateAllElem(elemSelected, (PlaylistCtrlPlaylistElem)_elemList[0], g);
                }
                else
                {
                    // Each element gets its own clone with the same flag pattern as the template,
                    // so the template above is not used on this path.
                    for (i = 0; i < _elemList.Count; i++)
                    {
                        elemSelected = ((PlaylistCtrlPlaylistElem)_elemList[i].Clone());
                        elemSelected.ResetAllWasChanged();
                        elemSelected.ID.WasChanged = true;
                        elemSelected.SpeedN.Value = speedn;
                        elemSelected.SpeedN.WasChanged = true;
                        elemSelected.SpeedD.Value = speedD;
                        elemSelected.SpeedD.WasChanged = true;
                        playlists.UpdateElem(elemSelected, (PlaylistCtrlPlaylistElem)_elemList[i], g);
                    }
                }
                // Unlink comes before Destroy here and in the other methods. These lines run only
                // when no exception was thrown earlier in the try.
                if (playlists != null)
                {
                    playlists.Unlink();
                    playlists.Destroy();
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }


        /// <summary>
        /// Resets the transition of every given element, using the playlist of the first element.
        /// </summary>
        public void ResetTransition(List<PlaylistCtrlPlaylistElem> _listElem, Control _View, CPlayerControler _playerControler)
        {
            Guid g = Guid.NewGuid();
            try
            {
                PlaylistsXT playlists = new PlaylistsXT(null);
                playlists.LinkToPlaylist(false, _listElem[0].PlaylistItemID.Value, new List<int>());
                // Each clone has all change flags cleared except ID. It is passed together with
                // the original element, so PlaylistsXT gets both the edited and the current state.
                for (int i = 0; i < _listElem.Count; i++)
                {
                    PlaylistCtrlPlaylistElem elemSelected = ((PlaylistCtrlPlaylistElem)_listElem[i].Clone());
                    elemSelected.ResetAllWasChanged();
                    elemSelected.ID.WasChanged = true;
                    playlists.ResetTransition(elemSelected, (PlaylistCtrlPlaylistElem)_listElem[i], g);
                }
                if (playlists != null)
                {
                    playlists.Unlink();
                    playlists.Destroy();
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }


        #region InsertTag 

        /// <summary>
        /// Opens the tag dialog for the first element at the player's current field and timecode.
        /// If the user confirms, the dialog's tag insertions, removals and modifications are
        /// applied to every element in _elemList.
        /// </summary>
        public void InsertTag(List<PlaylistCtrlPlaylistElem> _elemList, int _indexFirstClip, Control _view, CPlayerControler _playerControler)
        {
            Tag formTag = null;
            PlaylistsXT playlists = null;

            try
            {
                // Created before the dialog so that the finally block can clean it up on every
                // exit, including a cancelled dialog where LinkToPlaylist was never called.
                playlists = new PlaylistsXT(null);

                uint currentField = uint.MaxValue;
                // The field and timecode come from the player control at the time the dialog
                // opens, so the form starts at the current play position.
                currentField = CPlaylistControler.GrabCurrentFields(_playerControler, _elemList[0]);
                //Grabbing Current TC
                TimeCode currentTC = (TimeCode)CPlaylistControler.GrabCurrentTC(_playerControler).PrimaryTc.Value.Clone();
                formTag = new Tag(_elemList[0],
                                                currentTC,
                                                _playerControler.MachineID,
                                                _playerControler.CurrentChannelInfo.ChannelIndex,
                                                currentField,
                                                _indexFirstClip,
                                                new PlaylistTag());
                // A manual start position lets ScreenManager place the form relative to _view
                // before it is shown modally.
                formTag.StartPosition = FormStartPosition.Manual;
                ScreenManager.ScreenManager.SetFormLocation(formTag, _view);
                DialogResult dlgResult = formTag.ShowDialog(_view);
                if (dlgResult == DialogResult.OK)
                {
                    Guid g = Guid.NewGuid();
                    // The link is made only after OK. On cancel, no playlist edit is made.
                    playlists.LinkToPlaylist(false, _elemList[0].PlaylistItemID.Value, new List<int>());
                    // For each element, the order is inserts, then deletions, then modifications.
                    // All of them share Guid g.
                    for (int i = 0; i < _elemList.Count; i++)
                    {
                        foreach (DataObject<PlaylistTag> tag in formTag.Tags)
                        {
                            // The element is given by its ElemGuid for insert and remove, while
                            // ModifyTag below receives the whole element object.
                            playlists.InsertTag(_elemList[i].ElemGuid.Value, tag, g);
                        }
                        foreach (DataObject<PlaylistTag> tag in formTag.TagsTodelete)
                        {
                            playlists.RemoveTag(_elemList[i].ElemGuid.Value, tag, g);
                        }
                        foreach (DataObject<PlaylistTag> tag in formTag.TagsToModify)
                        {
                            playlists.ModifyTag(_elemList[i], tag, g);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
            finally
            {
                // The inner try keeps a failure in Dispose, Unlink or Destroy from escaping the
                // method, and logs it instead.
                try
                {
                    if (formTag != null)
                    {
                        formTag.Dispose();
                        formTag = null;
                    }
                    if (playlists != null)
                    {
                        playlists.Unlink();
                        playlists.Destroy();
                    }
                }
                catch (Exception exp)
                {
                    CLog.Log.AddException(m_LogType, exp);
                }
            }
        }

        #endregion

        /// <summary>
        /// Publishes the playlists in _playlistIdList. The first is done synchronously through
        /// Publish, which receives _sender. The rest are published on a new thread by thPublishPl,
        /// and only when the first succeeds.
        /// </summary>
        public void Publish(Control _sender, List<int> _playlistIdList)
        {
            PlaylistsXT playlists = new PlaylistsXT(null);
            int[] groupIds = null;
            bool atLeastOneFail = false;
            try
            {
                // A null or empty list publishes nothing.
                if (_playlistIdList != null && _playlistIdList.Count > 0)
                {
                    playlists.LinkToPlaylist(false, _playlistIdList[0], new List<int>());
                    // Publish fills groupIds by reference. Those group IDs are then reused for the
                    // remaining playlists.
                    if (!playlists.Publish(_sender, ref groupIds))
                    {
                        atLeastOneFail = true;
                    }
                    playlists.Unlink();

                    // The worker thread starts only when the first publish succeeded and produced
                    // group IDs. Otherwise the remaining playlists are not published.
                    if (atLeastOneFail == false && groupIds != null)
                    {
                        // This removes the first ID from the caller's own list. For example, [12,
                        // 15, 20] publishes 12 here and leaves [15, 20] for the thread.
                        _playlistIdList.RemoveAt(0);

                        ThreadPublishPlObject th = new ThreadPublishPlObject(_playlistIdList, groupIds, _sender);
                        // A thread created this way is a foreground thread by default, and it runs
                        // thPublishPl with the ThreadPublishPlObject as its argument.
                        Thread thread = new Thread(new ParameterizedThreadStart(thPublishPl));
                        thread.Start(th);
                    }
                    if (playlists != null)
                    {
                        playlists.Unlink();
                        playlists.Destroy();
                    }
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Entry point of the publish thread. Any argument that is not a ThreadPublishPlObject does
        /// nothing.
        /// </summary>
        public void thPublishPl(object parameters)
        {
            try
            {
                PlaylistsXT playlists = new PlaylistsXT(null);

                if (parameters is ThreadPublishPlObject)
                {
                    List<int> _playlistItemIDs = ((ThreadPublishPlObject)parameters).m_playlistItemIDs;
                    int[] _groupIds = ((ThreadPublishPlObject)parameters).m_groupIds;
                    Control _sender = ((ThreadPublishPlObject)parameters).m_sender;

                    if (_playlistItemIDs != null)
                    {
                        bool atLeastOneFail = false;
                        // The playlists are published in list order, one link at a time. The loop
                        // stops at the first failure, so the playlists after a failed one are
                        // skipped.
                        for (int i = 0; i < _playlistItemIDs.Count; i++)
                        {
                            playlists.LinkToPlaylist(false, _playlistItemIDs[i], new List<int>());
                            // PublishWithoutForm receives _groupIds by reference, so any change it
                            // makes is carried into the next iteration.
                            if (!playlists.PublishWithoutForm(_sender, ref _groupIds))
                            {
                                atLeastOneFail = true;
                            }

                            playlists.Unlink();

                            // The Unlink above runs before the break, so a failed playlist is
                            // still unlinked.
                            if (atLeastOneFail)
                            {
                                break;
                            }
                        }
                    }
                    if (playlists != null)
                    {
                        playlists.Unlink();
                        playlists.Destroy();
                    }
                }
            }
            catch (Exception exp)
            {
                CLog.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Runs macro command _cmdNum against one playlist element. The command's type decides the
        /// action: a timed tag, a start-mode change, an effects change, a transition reset, or a
        /// freeze that splits the element. Early returns leave the playlist unchanged, and the
        /// finally block still unlinks and destroys.
        /// </summary>
        public void SendMacroCommand(int _cmdNum, PlaylistCtrlPlaylistElem _playlistElem, CPlayerControler _playerControler)
        {
            PlaylistsXT playlists = null;
            // The command is read by number from UserMacroCommand.CommandesDico and is then tested
            // against each known MacroCommandes type. A type not listed below is ignored.
            try
            {
                //Get the macro command from its id
                object command = StaticMatrixFunction.matrix.UserMacroCommand.CommandesDico[_cmdNum];
                Guid g = Guid.NewGuid();
                playlists = new PlaylistsXT(null);
                // The link is made before the type test, so every branch, including those that
                // return early, goes through the cleanup in finally.
                playlists.LinkToPlaylist(false, _playlistElem.PlaylistItemID.Value, new List<int>());
                //If this a tag command
                if (command is MacroCommandes.IpdTag)
                {
                    MacroCommandes.IpdTag macroCommandTag = (MacroCommandes.IpdTag)command;
                    // The tag value is the macro's XTTag. Only its TcField is filled in below,
                    // before insertion.
                    DataObject<PlaylistTag> plTag = new DataObject<PlaylistTag>();
                    plTag.Value = macroCommandTag.XTTag;

                    // The output check applies only to tag command 1 on a playlist whose
                    // LsmSerialNum is positive.
                    if (playlists.MainPlaylist.PlaylistItem.LsmSerialNum.Value > 0
                        && macroCommandTag.XTTag.Command == 1)
                    {//Check the GPO number with the number configured on the server
                        InfoGPIOuts infoExch = new InfoGPIOuts();
                        infoExch = StatusPollingClient.GetInfoGpiOuts((uint)playlists.MainPlaylist.PlaylistItem.LsmSerialNum.Value);
                        // Counts the outputs whose Enabled equals 1. When GetInfoGpiOuts returns
                        // null, the count stays 0.
                        int NbGpoConfigured = 0;
                        if (infoExch != null)
                        {
                            foreach (DataObject<InfoGPIOut> gpiOut in infoExch.InfoGPIOutList)
                            {
                                InfoGPIOut infogpiOut = (InfoGPIOut)gpiOut;
                                if (infogpiOut.Enabled == 1)
                                {
                                    NbGpoConfigured++;
                                }
                            }
                        }
                        // The code of the first character of Param is compared with the enabled
                        // count. For example, a code of 3 with two enabled outputs gives 3 > 2, so
                        // the error is reported and no tag is inserted. An empty Param would throw
                        // at [0], and the exception is logged.
                        if ((byte)macroCommandTag.XTTag.Param.Value.ToCharArray()[0] > NbGpoConfigured)
                        {
                            CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_GPIISNOTCONFIGURED", ((byte)macroCommandTag.XTTag.Param.Value.ToCharArray()[0]).ToString(), CPlaylistControler.GetDisplayLsmSerialNum(playlists.MainPlaylist.PlaylistItem.LsmSerialNum.Value));
                            return;
                        }
                    }

                    // uint.MaxValue remains the value only if no branch below assigns a field.
                    // Every branch either assigns one or returns.
                    uint field = uint.MaxValue;
                    // A black clip accepts only tag command 1; any other tag command logs an error
                    // and nothing is inserted.
                    if (_playlistElem.IsBlackClip.Value == true && macroCommandTag.XTTag.Command != 1)
                    {
                        CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_BADMACROCOMMANDEONBLACKCLIP", _cmdNum);
                        return;
                    }
                    else if (macroCommandTag.XTTag.LinkTo == 1)
                    {
                        // LinkTo 1 anchors the tag at the video in point. AdvanceDelay 1 moves it
                        // later by AdvanceDelayDuration.
                        field = _playlistElem.VideoBorneIn.Value;
                        if (macroCommandTag.XTTag.AdvanceDelay == 1)
                        {
                            field = field + unchecked((uint)macroCommandTag.XTTag.AdvanceDelayDuration);
                        }
                    }
                    else if (macroCommandTag.XTTag.LinkTo == 2)
                    {
                        // LinkTo 2 anchors the tag before the video out point:
                        // AdvanceDelayDuration fields before it when AdvanceDelay is 2, otherwise
                        // one field before. For example, out 1000 with no delay gives 999.
                        field = _playlistElem.VideoBorneOut.Value;
                        if (macroCommandTag.XTTag.AdvanceDelay == 2)
                        {
                            field = field - unchecked((uint)macroCommandTag.XTTag.AdvanceDelayDuration);
                        }
                        else
                        {
                            field -= 1;
                        }
                    }
                    else// LinkToProgram
                    {
                        // Any other LinkTo value uses the player's live field, moved earlier with
                        // AdvanceDelay 2 or later with AdvanceDelay 1. That needs a link to
                        // program output, so without one nothing is inserted.
                        if (_playerControler.IsLinkedToPGM)
                        {
                            field = unchecked((uint)_playerControler.InfoPlayer.Field);
                            if (macroCommandTag.XTTag.AdvanceDelay == 2)
                            {
                                field = field - unchecked((uint)macroCommandTag.XTTag.AdvanceDelayDuration);
                            }
                            else if (macroCommandTag.XTTag.AdvanceDelay == 1)
                            {
                                field = field + unchecked((uint)macroCommandTag.XTTag.AdvanceDelayDuration);
                            }
                            // The resulting field must fall in [ProtectIn, ProtectOut). For
                            // example, ProtectIn 100 and ProtectOut 500 accept 100 through 499. A
                            // field outside that range returns silently, with no error reported.
                            if (!(field >= _playlistElem.ProtectIn.Value && field < _playlistElem.ProtectOut.Value))
                            {
                                return;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }

                    plTag.Value.TcField.Value = field;
                    playlists.InsertTag(_playlistElem.ElemGuid.Value, plTag, g);
                }

                else if (command is MacroCommandes.IpdStartMode)
                {
                    MacroCommandes.IpdStartMode macroCommandStartmode = (MacroCommandes.IpdStartMode)command;
                    // The clone keeps only ID flagged before its start-mode fields are
                    // overwritten. UpdateElem then receives it together with the unchanged
                    // original.
                    PlaylistCtrlPlaylistElem plElem = ((PlaylistCtrlPlaylistElem)_playlistElem.Clone());
                    plElem.ResetAllWasChanged();
                    plElem.ID.WasChanged = true;
                    // Any start mode other than cut forces cut video and audio effects with zero
                    // durations. The start mode, still mode, timer and start time are then copied
                    // from the macro.
                    if (macroCommandStartmode.StartMode != ElemPlsStartMode.StartModeCut)
                    {
                        plElem.VideoEffectType.Value = Convert.ToByte(VideoFX.CutVideo);
                        plElem.AudioEffectType.Value = Convert.ToByte(AudioFX.CutAudio);
                        plElem.VideoEffectDuration.Value = 0;
                        plElem.AudioEffectDuration.Value = 0;
                    }
                    plElem.StillMode.Value = macroCommandStartmode.StillMode;
                    plElem.TransitionTimer.Value = (short)macroCommandStartmode.TransitionTimer;
                    plElem.StartMode.Value = macroCommandStartmode.StartMode;
                    plElem.StartModeTime.Value = macroCommandStartmode.StartModeTC;
                    playlists.UpdateElem(plElem, _playlistElem, g);
                }
                else if (command is MacroCommandes.IpdEffects)
                {
                    // Effects are applied only to elements whose start mode is cut or InMid. For
                    // elements in any other start mode the command does nothing, and no error is
                    // reported.
                    MacroCommandes.IpdEffects macroCommandEffects = (MacroCommandes.IpdEffects)command;
                    //Si le start mode est en CUT sinon on ne recupere pas la macro commande
                    if (_playlistElem.StartMode.Value == ElemPlsStartMode.StartModeCut ||
                        _playlistElem.StartMode.Value == ElemPlsStartMode.StartModeInMid)
                    {
                        PlaylistCtrlPlaylistElem plElem = ((PlaylistCtrlPlaylistElem)_playlistElem.Clone());
                        plElem.ResetAllWasChanged();
                        plElem.ID.WasChanged = true;
                        plElem.VideoEffectType.Value = (Byte)macroCommandEffects.VideoFX;
                        plElem.AudioEffectType.Value = (Byte)macroCommandEffects.AudioFx;
                        // An effect type of 1 gets duration 0. Every other type takes the macro's
                        // duration, cast to short. The audio effect follows the same rule.
                        if (plElem.VideoEffectType.Value == 1)
                        {
                            plElem.VideoEffectDuration.Value = 0;
                        }
                        else
                        {
                            plElem.VideoEffectDuration.Value = (short)macroCommandEffects.VideoFxDuration;
                        }
                        if (plElem.AudioEffectType.Value == 1)
                        {
                            plElem.AudioEffectDuration.Value = 0;
                        }
                        else
                        {
                            plElem.AudioEffectDuration.Value = (short)macroCommandEffects.AudioFxDuration;
                        }
                        playlists.UpdateElem(plElem, _playlistElem, g);
                    }
                }
                else if (command is MacroCommandes.IpdDefaultTransition)
                {
                    // Same reset as ResetTransition, for this single element and its Guid g.
                    PlaylistCtrlPlaylistElem plElem = ((PlaylistCtrlPlaylistElem)_playlistElem.Clone());
                    plElem.ResetAllWasChanged();
                    plElem.ID.WasChanged = true;
                    playlists.ResetTransition(plElem, _playlistElem, g);
                }
                else if (command is MacroCommandes.IpdFreeze)
                {
                    // Freeze applies only to video elements in a playlist whose MSListID and
                    // FillKeyID are both 0 or less. Any other element returns without a change.
                    if (_playlistElem.ElemType.Value != ElemPlsType.IpdElemTypeVideo ||
                        playlists.MainPlaylist.PlaylistItem.Playlist.MSListID.Value > 0 ||
                        playlists.MainPlaylist.PlaylistItem.Playlist.FillKeyID.Value > 0)
                    {
                        return;
                    }
                    else
                    {
                        #region creation du plElem pour la pause 2
                        // Only elements with no freeze mode, or with FreezeBoth, can be split.
                        // Others fall through without a change.
                        if (_playlistElem.FreezeMode.IsNull || _playlistElem.FreezeMode.Value == ElemFreezeMode.FreezeBoth)
                        {
                            // Group and loop membership are read from the original element further
                            // down and passed to both insertions.
                            int groupId = 0;
                            bool isLooped = false;
                            int loopId = 0;
                            // Every edit made by the freeze (the removal or trim, and both
                            // insertions) shares g2 rather than g.
                            Guid g2 = Guid.NewGuid();
                            MacroCommandes.IpdFreeze macroCommandFreeze = (MacroCommandes.IpdFreeze)command;

                            PlaylistItem currentPlaylist = new PlaylistItem();
                            currentPlaylist.ID.Value = _playlistElem.PlaylistItemID.Value;

                            // The playlist item is reloaded from the database by ID so that the
                            // element count and the next element's ElemGuid are read from stored
                            // data.
                            currentPlaylist.LoadFromDBEx(false);

                            Dictionary<int, Guid> dicoPlaylistItemIDAndElemGuid = new Dictionary<int, Guid>();
                            uint field = 0;

                            // The GangManager mapping is built for the position after this
                            // element, using that element's ElemGuid. For the last element, -1 and
                            // Guid.Empty are used instead. The same dictionary is passed to both
                            // InsertElemPlaylist calls.
                            if ((_playlistElem.IpdPosition.Value + 1) < currentPlaylist.PlaylistElems.Count)
                            {
                                dicoPlaylistItemIDAndElemGuid = playlists.GangManager.GetCorrespondingGUIDForAllPlaylist(currentPlaylist, (_playlistElem.IpdPosition.Value + 1), ((PlaylistElem)currentPlaylist.PlaylistElems[_playlistElem.IpdPosition.Value + 1].Value).ElemGuid.Value);
                            }
                            else
                            {
                                dicoPlaylistItemIDAndElemGuid = playlists.GangManager.GetCorrespondingGUIDForAllPlaylist(currentPlaylist, -1, Guid.Empty);
                            }

                            // LinkToClip freezes at the video in point. Other link types use the
                            // live program field.
                            if (macroCommandFreeze.LinkTo == MacroCommandeLinkType.LinkToClip)
                            {
                                field = _playlistElem.VideoBorneIn.Value;
                            }
                            else
                            {
                                // When not linked to the program output, there is no live field,
                                // so nothing is inserted.
                                if (_playerControler.IsLinkedToPGM)
                                {
                                    field = unchecked((uint)_playerControler.InfoPlayer.Field);
                                }
                                else
                                {
                                    return;
                                }
                            }
                            // The freeze must end within the element. For example, out 500 with
                            // field 480 and duration 50 gives 530 > 500, so an error is reported
                            // and nothing changes.
                            if (field + macroCommandFreeze.Duration > _playlistElem.VideoBorneOut.Value)
                            {
                                CErrorManager.ErrorManager.AddError(null, "PLAYLIST_ERROR_MACROCOMMAND_FREEZE");
                            }
                            else
                            {
                                // plElem starts as a copy of the original. When the trim below
                                // happens, its out point becomes the in point of the freeze
                                // element.
                                PlaylistCtrlPlaylistElem plElem = ((PlaylistCtrlPlaylistElem)_playlistElem.Clone());

                                // A freeze that starts exactly at the audio in point keeps no part
                                // of the original before it, so the original element is removed
                                // across the ganged playlists instead of being trimmed.
                                if (field == _playlistElem.AudioBorneIn.Value)
                                {
                                    Dictionary<int, Guid> dicoToRemove = playlists.GangManager.GetCorrespondingGUIDForAllPlaylist(currentPlaylist, -1, _playlistElem.ElemGuid.Value);
                                    playlists.RemoveAssetItem(dicoToRemove, dicoToRemove, g2);
                                }
                                else
                                {
                                    // Only a user with update rights on this playlist gets the
                                    // original trimmed; without them nothing is inserted.
                                    if (CUserManager.UserManager.CanI(PLAYLIST.UPDATE, _playlistElem.PlaylistItemID.Value) == true)
                                    {
                                        plElem.ResetAllWasChanged();
                                        // The original is trimmed to end at the freeze field only
                                        // for a field that is positive and not uint.MaxValue. A
                                        // positive TrainDelayDuration is cleared, the out point
                                        // becomes a frame type, and ProtectOut is raised to the
                                        // field when it was below it.
                                        if (field > 0 && field != uint.MaxValue)
                                        {
                                            if (plElem.TrainDelayDuration.Value > 0)
                                            {
                                                plElem.TrainDelayDuration.SetToNull();
                                            }
                                            plElem.VideoBorneOut.Value = field;
                                            plElem.AudioBorneOut.Value = field;
                                            plElem.TypeBorneOut.Value = ElemPlsTypeBorneOut.OutFrame;
                                            if (plElem.ProtectOut.Value < plElem.AudioBorneOut.Value)
                                            {
                                                plElem.ProtectOut.Value = field;
                                            }
                                        }
                                        plElem.ID.WasChanged = true;

                                        // The virtual in is LimitInPrimary shifted by VideoBorneIn
                                        // minus ProtectIn. The virtual out uses the new
                                        // VideoBorneOut, and it is recomputed only when
                                        // LimitOutPrimary is not empty.
                                        plElem.INVirtual.Value = plElem.LimitInPrimary.Value + (long)plElem.VideoBorneIn.Value - (long)plElem.ProtectIn.Value;
                                        if (plElem.LimitOutPrimary.Value != TimeCode.Empty)
                                        {
                                            plElem.OUTVirtual.Value = plElem.LimitInPrimary.Value + (long)plElem.VideoBorneOut.Value - (long)plElem.ProtectIn.Value;
                                        }
                                        // FreeMode clears the dates of both virtual points. Any
                                        // other mode is switched to ForceMouv.
                                        if (plElem.BoundariesMode.Value == BoundariesMode.FreeMode)
                                        {
                                            plElem.INVirtual.Value.SetDateToNull();
                                            plElem.OUTVirtual.Value.SetDateToNull();
                                        }
                                        else
                                        {
                                            plElem.BoundariesMode.Value = BoundariesMode.ForceMouv;
                                        }

                                        playlists.UpdateElem(plElem, _playlistElem, g2);
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                // Only positive IDLoop and IsInGroupID values carry loop and group
                                // membership into the inserted elements. Otherwise those stay
                                // false and 0.
                                if (_playlistElem.IDLoop.Value > 0)
                                {
                                    isLooped = true;
                                    loopId = (int)_playlistElem.IDLoop.Value;
                                }
                                if (_playlistElem.IsInGroupID.Value > 0)
                                {
                                    groupId = _playlistElem.IsInGroupID.Value;
                                }
                                // nouvelle insertion a partir du plElem
                                PlaylistCtrlPlaylistElem plElemToInsert = ((PlaylistCtrlPlaylistElem)_playlistElem.Clone());
                                // The freeze element is a clone with a null ID, new ElemGuid and
                                // Guid, and the macro's freeze type.
                                plElemToInsert.ID.SetToNull();
                                plElemToInsert.ElemGuid.Value = Guid.NewGuid();
                                plElemToInsert.Guid.Value = Guid.NewGuid();
                                plElemToInsert.FreezeMode.Value = macroCommandFreeze.FreezeType;
                                // The freeze starts at the field when the original was removed,
                                // and otherwise at the trimmed out point. For example, an original
                                // of 100 to 500 with field 200 is trimmed to 100 to 200, and the
                                // freeze element runs from 200 to 200 + Duration.
                                if (field == _playlistElem.AudioBorneIn.Value)
                                {
                                    plElemToInsert.AudioBorneIn.Value = field;
                                    plElemToInsert.VideoBorneIn.Value = field;
                                }
                                else
                                {
                                    plElemToInsert.AudioBorneIn.Value = plElem.AudioBorneOut.Value;
                                    plElemToInsert.VideoBorneIn.Value = plElem.VideoBorneOut.Value;
                                }
                                plElemToInsert.AudioBorneOut.Value = plElemToInsert.AudioBorneIn.Value + macroCommandFreeze.Duration;
                                plElemToInsert.VideoBorneOut.Value = plElemToInsert.VideoBorneIn.Value + macroCommandFreeze.Duration;

                                // Est ce que je rajoute le 3e elem
                                PlaylistCtrlPlaylistElem plElemToInsert2 = null;
                                // A tail element, holding the rest of the original after the
                                // freeze, is added by default. InsertModeAfter omits it when the
                                // freeze length equals everything left of the original.
                                bool needToInsertNewElem = true;
                                if (macroCommandFreeze.InsertMode == RenlaNix.CIPRemoteConstants.InsertMode.InsertModeAfter)
                                {
                                    // With the freeze at the video in point, the tail is omitted
                                    // when the original's length equals Duration. For example, 100
                                    // to 500 with Duration 400 needs no tail.
                                    if (field == _playlistElem.VideoBorneIn.Value)
                                    {
                                        if (_playlistElem.VideoBorneOut.Value - _playlistElem.VideoBorneIn.Value == macroCommandFreeze.Duration)
                                        {
                                            needToInsertNewElem = false;
                                        }
                                    }
                                    else
                                    {
                                        // After a trim, the tail is omitted when the kept part
                                        // plus Duration equals the original length. For example,
                                        // 100 to 500 trimmed at 200 with Duration 300 gives 100 +
                                        // 300 = 400, so there is no tail; with Duration 50 it
                                        // gives 150, and a tail is inserted.
                                        if (plElem.VideoBorneOut.Value - plElem.VideoBorneIn.Value + macroCommandFreeze.Duration
                                                                        == _playlistElem.VideoBorneOut.Value - _playlistElem.VideoBorneIn.Value)
                                        {
                                            needToInsertNewElem = false;
                                        }
                                    }
                                }
                                if (needToInsertNewElem) // Si je rajoute l'elem de fin
                                {
                                    // The tail keeps the original's out points from the clone and
                                    // gets new identifiers.
                                    plElemToInsert2 = ((PlaylistCtrlPlaylistElem)_playlistElem.Clone());
                                    plElemToInsert2.ID.SetToNull();
                                    plElemToInsert2.ElemGuid.Value = Guid.NewGuid();
                                    plElemToInsert2.Guid.Value = Guid.NewGuid();
                                    // InsertModeOnPause starts the tail at the freeze's in point.
                                    // Every other mode starts it at the freeze's out point. With a
                                    // freeze of 200 to 250 and an original out of 500, that gives
                                    // 200 to 500 or 250 to 500.
                                    if (macroCommandFreeze.InsertMode == InsertMode.InsertModeOnPause)
                                    {
                                        plElemToInsert2.AudioBorneIn.Value = plElemToInsert.AudioBorneIn.Value;
                                        plElemToInsert2.VideoBorneIn.Value = plElemToInsert.VideoBorneIn.Value;
                                    }
                                    else
                                    {
                                        plElemToInsert2.AudioBorneIn.Value = plElemToInsert.AudioBorneOut.Value;
                                        plElemToInsert2.VideoBorneIn.Value = plElemToInsert.VideoBorneOut.Value;
                                    }
                                }
                                /*              Insertion de l'element               */
                                playlists.InsertElemPlaylist(plElemToInsert, dicoPlaylistItemIDAndElemGuid, groupId, isLooped, loopId, true, g2, false, ActionRestoreForElemPlaylist.None);
                                // The freeze element is inserted first, then the tail if there is
                                // one, with the same dictionary, group, loop settings and g2.
                                if (plElemToInsert2 != null)
                                {
                                    playlists.InsertElemPlaylist(plElemToInsert2, dicoPlaylistItemIDAndElemGuid, groupId, isLooped, loopId, true, g2, false, ActionRestoreForElemPlaylist.None);
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception exp)
            {
                // A failure in any branch is logged here. Edits already sent before the failure
                // are not undone in this method.
                CLog.Log.AddException(m_LogType, exp);
            }
            finally
            {
                // This cleanup also runs after the early returns above, so the link made at the
                // start of the method is always released.
                try
                {
                    if (playlists != null)
                    {
                        playlists.Unlink();
                        playlists.Destroy();
                    }
                }
                catch (Exception exp)
                {
                    CLog.Log.AddException(m_LogType, exp);
                }
            }
        }
        #endregion
    }
}
