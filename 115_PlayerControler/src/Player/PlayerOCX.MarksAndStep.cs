/*
 * Turns mark, playlist-navigation, limit, frame-step and preload requests into commands for the
 * OCX player held in m_PlayerOCX. Each public method builds a list of CommandToSend objects that
 * wrap a delegate, usually to an m_PlayerOCX method, together with its arguments. It hands the
 * list to EnqeueCommand rather than calling the player directly, and catches and logs any
 * exception through CLog. Step and the DoNextFrame/DoPreviousFrame wrappers share the
 * m_StepYetSent flag, and DoPreloadPlaylist runs from the queue and queues further commands of its
 * own. CheckLimit turns the current position against the In/Out marks into field limits for
 * SetLimit.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using ShuttlePro;
using MonitoringManager;
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using RemoteBInterface;
using Log.CLog;
using ChannelManager;
using ComponentManager;
using ErrorManager;
using IpdSPWrapper;
using IpdDataObject;

namespace PlayerControler.Player
{
    /// <summary>
    /// Classe permettant la gestion de la player en mode OCX
    /// </summary>
    partial class PlayerOCX : PlayerBase, IShuttleProCommandHandler, IMonitorable, RemoteBInterface.IRemoteBCommandHandler
    {
        #region IPlayer Members
        /// <summary>
        /// set the in, with the TC industry TC, the source idCount the dropframe or not and the timecode to find the user bit to calculate the date of the TC
        /// </summary>
        public override void setIn(LsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef,TimeCode _TimeCodeIn, byte _Extended, byte _Format, TC_PRIMARY _TCType)
        {
            try
            {
                List<CommandToSend> LstCommand = new List<CommandToSend>();
                // Stamps the incoming timecode with the date taken from the current TOD timecode,
                // so the comparison below and the value sent to the OCX carry that date.
                _TimeCodeIn.SetDate(TCCalculated.TOD.Value.ToDateTime());
                // Marking In exactly at the asset's own LimitIn is treated as clearing the In
                // mark: mask 1 makes ResetInOut queue only Clip_ClearIn.
                if (_TimeCodeIn == CurrentAsset.LimitIn.Value)
                {
                    ResetInOut(1);
                }
                else
                {
                    // Clip_SetIn receives the timecode packed by ToUInt64ForOCX and the kind
                    // derived from _TCType by GetTimeCodeKind.
                    LstCommand.Add(new CommandToSend(new DelegateInt32UInt64UInt32(m_PlayerOCX.Clip_SetIn), new object[] { _TimeCodeIn.ToUInt64ForOCX(), GetTimeCodeKind(_TCType) }));
                    EnqeueCommand(LstCommand);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Definie la TCOut de la clip courante
        /// </summary>
        public override void MarkOut()
        {
            try
            {
                List<CommandToSend> LstCommand = new List<CommandToSend>();
                // Marks Out at the current calculated position with that position's own timecode
                // type; unlike setIn there is no comparison with the asset limit, so a SetOut is
                // always queued.
                LstCommand.Add(new CommandToSend(new DelegateInt32UInt64UInt32(m_PlayerOCX.Clip_SetOut), new object[] { TCCalculated.PrimaryTc.Value.ToUInt64ForOCX(), GetTimeCodeKind(TCCalculated.PrimaryTcType.Value) }));
                EnqeueCommand(LstCommand);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Definie la TCIn de la clip courante
        /// </summary>
        public override void MarkIn()
        {
            try
            {
                List<CommandToSend> LstCommand = new List<CommandToSend>();
                // Same as MarkOut but for Clip_SetIn, using the current calculated primary
                // timecode and its type.
                LstCommand.Add(new CommandToSend(new DelegateInt32UInt64UInt32(m_PlayerOCX.Clip_SetIn), new object[] { TCCalculated.PrimaryTc.Value.ToUInt64ForOCX(), GetTimeCodeKind(TCCalculated.PrimaryTcType.Value) }));
                EnqeueCommand(LstCommand);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Passe au prochain élément de la playlist
        /// </summary>
        public override void Next()
        {
            try
            {
                List<CommandToSend> LstCommand = new List<CommandToSend>();
                // Advances by exactly one element; the single argument of PL_NextElement is the
                // step count.
                LstCommand.Add(new CommandToSend(new DelegateInt32Int32(m_PlayerOCX.PL_NextElement), 1));
                EnqeueCommand(LstCommand);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Passe au prochain élément de la playlist
        /// </summary>
        public override void Next(int _step)
        {
            try
            {
                List<CommandToSend> LstCommand = new List<CommandToSend>();
                // _step is passed through unchanged, with no check on zero or sign.
                LstCommand.Add(new CommandToSend(new DelegateInt32Int32(m_PlayerOCX.PL_NextElement), _step));
                EnqeueCommand(LstCommand);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Passe a l'élément suivant
        /// </summary>
        public override void Next(PlaylistElem _Elem)
        {
        }

        /// <summary>
        /// Passe à l'élément précédent de la playlist
        /// </summary>
        public override void Previous()
        {
            try
            {
                List<CommandToSend> LstCommand = new List<CommandToSend>();
                // Moves back by exactly one element through PL_PreviousElement.
                LstCommand.Add(new CommandToSend(new DelegateInt32Int32(m_PlayerOCX.PL_PreviousElement), 1));
                EnqeueCommand(LstCommand);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Passe à l'élément précédent de la playlist
        /// </summary>
        public override void Previous(int _step)
        {
            try
            {
                List<CommandToSend> LstCommand = new List<CommandToSend>();
                // _step is passed through unchanged, as in Next(int).
                LstCommand.Add(new CommandToSend(new DelegateInt32Int32(m_PlayerOCX.PL_PreviousElement), _step));
                EnqeueCommand(LstCommand);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Remet le player en etat initial
        /// </summary>
        public override void Resync()
        {

        }

        /// <summary>
        /// Test if play is equal to limitIn or limitOut
        /// </summary>
        private void CheckLimit(bool _Forward)
        {
            // Decides whether the current position has crossed the In or Out mark for the given
            // direction, then sends the resulting field limits as a source limit. A crossed mark
            // falls back to the asset's own limit.
            TimeCodeGlobalInfo CurrentTc;
            bool ResetIn = false;
            bool ResetOut = false;

            try
            {
                // Works on a clone of TCCalculated so every comparison below uses the same
                // position.
                CurrentTc = (TimeCodeGlobalInfo)TCCalculated.Clone();
                int secondOutDec = 0;
                // Offset added to the current TOD before it is compared with Out. It is 3 for
                // 1080i and 2 otherwise, so ResetOut triggers that many timecode units before Out
                // is actually reached.
                if (m_TCOut.TOD.Value.VideoFormat == LSM_Video.LSM_VIDEO_1080i) secondOutDec = 3;
                else secondOutDec = 2; 
                
                // Forward uses IsS for In and IsGE for Out, while backward uses IsSE and IsG, so
                // equality at a mark is handled differently by direction. Because of the else-if,
                // at most one of ResetIn and ResetOut becomes true.
                if (_Forward)
                {
                    if (TimeCode.IsS(CurrentTc.TOD.Value, m_TCIn.TOD.Value))
                        ResetIn = true;
                    else if (TimeCode.IsGE(CurrentTc.TOD.Value + secondOutDec, m_TCOut.TOD.Value))
                        ResetOut = true;
                }
                else
                {
                    if (TimeCode.IsSE(CurrentTc.TOD.Value, m_TCIn.TOD.Value))
                        ResetIn = true;
                    else if (TimeCode.IsG(CurrentTc.TOD.Value + secondOutDec, m_TCOut.TOD.Value))
                        ResetOut = true;
                }

                // Uses the asset's LimitIn when In was reset or m_TCIn has no primary timecode,
                // otherwise the In mark itself, converted to a field number by TcToField. The Out
                // bound follows the same rule on the next line.
                uint borneIn = ResetIn || m_TCIn.PrimaryTc.IsNull ? TcToField(m_LoadManagement.CurrentAsset.LimitIn.Value): TcToField(m_TCIn.PrimaryTc.Value);
                uint borneOut = ResetOut || m_TCOut.PrimaryTc.IsNull ? TcToField(m_LoadManagement.CurrentAsset.LimitOut.Value): TcToField(m_TCOut.PrimaryTc.Value);

                // Goes through the three-argument SetLimit overload with BORNE_SOURCE as the bound
                // type.
                SetLimit(Convert.ToByte(BorneType.BORNE_SOURCE), borneIn, borneOut);

                // Keeps the field values just sent in m_OldBorneIn and m_OldBorneOut.
                m_OldBorneIn = borneIn;
                m_OldBorneOut = borneOut;

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }
        #endregion
        
        /// <summary>
        /// définie les limites
        /// </summary>
        /// <param name="_borneType">0 IN OUT, 1 CONTEXTE</param>
        /// <param name="_borneIn">tc in</param>
        /// <param name="_borneOut">tc out</param>
        /// <param name="_EditMode">0 en skip element, 1 en mode goto element</param>
        public override void SetLimit(byte _borneType, uint _borneIn, uint _borneOut, bool _EditMode)
        {
            // Builds one SetLimits command from two field numbers, where a field of 0 means "use
            // the asset's own limit". For example, SetLimit(t, 0, 500, m) sends the asset LimitIn
            // and FieldToTc(500) as Out. _borneType and _EditMode do not change what is sent.
            try
            {
                List<CommandToSend> LstCommand = new List<CommandToSend>();
                // The uint fields are cast to int, so a value above int.MaxValue becomes negative
                // and takes the FieldToTc branch. The (uint) cast there restores the original
                // value.
                int borneIn = (int)_borneIn;
                int borneOut = (int)_borneOut;
                // Limits are only built when the current asset item has a non-zero LsmID or is a
                // TimeLineObject; otherwise the list stays empty.
                if (m_LoadManagement.CurrentAssetItem.LsmID.Value != 0 || m_LoadManagement.CurrentAssetItem.Type.Value == AssetItemType.TimeLineObject)
                {
                    ulong ulBorneIn;
                    ulong ulBorneOut;

                    if (borneIn == 0)
                    {
                        borneIn = -1;
                        // A zero In field is replaced by the asset's LimitIn, already packed for
                        // the OCX.
                        ulBorneIn = m_LoadManagement.CurrentAsset.LimitIn.Value.ToUInt64ForOCX();
                    }
                    else
                    {
                        TimeCode tcIn = FieldToTc((uint)borneIn);
                        ulBorneIn = tcIn.ToUInt64ForOCX();
                    }

                    if (borneOut == 0)
                    {
                        borneOut = -1;
                        // A zero Out field is replaced by the asset's LimitOut.
                        ulBorneOut = m_LoadManagement.CurrentAsset.LimitOut.Value.ToUInt64ForOCX();
                    }
                    else
                    {
                        TimeCode tcOut = FieldToTc((uint)borneOut);
                        ulBorneOut = tcOut.ToUInt64ForOCX();
                    }

                    // Tagged as CommandType.SetLimit. The timecode kind comes from the asset's
                    // PrimaryType, not from the current position's type.
                    LstCommand.Add(new CommandToSend(CommandToSend.CommandType.SetLimit, new DelegateInt32UInt64UInt64UInt32(m_PlayerOCX.SetLimits), 
                    new object[] { ulBorneIn, ulBorneOut, GetTimeCodeKind(m_LoadManagement.CurrentAsset.PrimaryType.Value) }));
                }
                // Reached even when the condition above failed, in which case an empty list is
                // enqueued.
                EnqeueCommand(LstCommand);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Has no effect in this player; loop requests are ignored.
        /// </summary>
        public override void SetLoopClip(byte _loop)
        {
        }

        public override void SetLoop(byte _loop)
        {
        }
        
        /// <summary>
        /// Passe a l'élément suivant
        /// </summary>
        public override void Skip()
        {
            try
            {
                List<CommandToSend> LstCommand = new List<CommandToSend>();
                // Skips the next element through PL_SkipNextElement with a count of 1.
                LstCommand.Add(new CommandToSend(new DelegateInt32Int32(m_PlayerOCX.PL_SkipNextElement), 1));
                EnqeueCommand(LstCommand);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public override void Skip(PlaylistElem _Elem)
        {
        }

        /// <summary>
        /// set the step mode off the player to _inc frame
        /// </summary>
        public override void Step(int _inc)
        {
            // Queues a frame step; the sign picks the direction and the magnitude is reduced
            // before sending.
            try
            {
                // Set before queuing and cleared in the finally of DoNextFrame/DoPreviousFrame, so
                // it stays true while a step is pending or running.
                m_StepYetSent = true;
                List<CommandToSend> LstCommand = new List<CommandToSend>();
                // ±1 is sent as is; any other value is halved with integer division that truncates
                // toward zero. For example 5 becomes 2, -4 becomes -2 and 3 becomes 1. 0 stays 0
                // and, not being positive, is sent to DoPreviousFrame as 0.
                if ((_inc == 1) || (_inc == -1))
                {
                }
                else
                {
                    _inc = _inc / 2;
                }
                // Positive steps go through DoNextFrame and negative ones through DoPreviousFrame
                // with the absolute value. Both pass via the wrappers so m_StepYetSent is cleared
                // after the OCX call.
                if (_inc > 0)
                    LstCommand.Add(new CommandToSend(CommandToSend.CommandType.Step, new DelegateInt32UInt32(DoNextFrame), (uint)_inc));
                else
                    LstCommand.Add(new CommandToSend(CommandToSend.CommandType.Step, new DelegateInt32UInt32(DoPreviousFrame), (uint)Math.Abs(_inc)));

                EnqeueCommand(LstCommand);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Permet l'appel de la méthode Player_NextFrame d'un player. <para />
        /// Cette méthode est necessaire pour executer la méthode réèlle sous forme "asynchrone" grace aux threads.
        /// </summary>
        /// <param name="_inc">Valeur d'incrémentation à envoyer.</param>
        private int DoNextFrame(uint _inc)
        {
            try
            {
                // Runs from the command queue; any exception is logged, the flag is cleared in
                // finally, and 0 is returned in every case.
                m_PlayerOCX.NextFrame(_inc);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                m_StepYetSent = false;
            }
            return 0;
        }

        /// <summary>
        /// Permet l'appel de la méthode Player_PreviousFrame d'un player. <para />
        /// Cette méthode est necessaire pour executer la méthode réèlle sous forme "asynchrone" grace aux threads.
        /// </summary>
        /// <param name="_inc">Valeur d'incrémentation à envoyer.</param>
        private int DoPreviousFrame(uint _inc)
        {
            try
            {
                // Mirror of DoNextFrame for backward steps, with the same logging, flag reset and
                // constant 0 result.
                m_PlayerOCX.PreviousFrame(_inc);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                m_StepYetSent = false;
            }
            return 0;
        }

        /// <summary>
        /// Met le player à zero
        /// </summary>
        /// <param name="_VerifyOnAir">Indique si il faut verifier la safety onair ou non. 
        /// Si l'utilisateur a appuyer quatre fois sur le bouton Stop il faut verifier la safety.</param>
        public override void StopPlay(bool _VerifyOnAir)
        {
        }

        /// <summary>
        /// _maskReset is read as 1 for In only, 2 for Out only and 3 for both. Any other value,
        /// including 0, queues nothing but still enqueues an empty list.
        /// </summary>
        public override void ResetInOut(byte _maskReset)
        {
            try
            {
                List<CommandToSend> LstCommand = new List<CommandToSend>();

                if (_maskReset == 3 || _maskReset == 1)
                {
                    // When both are cleared, Clip_ClearIn is queued before Clip_ClearOut.
                    LstCommand.Add(new CommandToSend(new DelegateVoidVoid(m_PlayerOCX.Clip_ClearIn)));
                }

                if (_maskReset == 3 || _maskReset == 2)
                {
                    LstCommand.Add(new CommandToSend(new DelegateVoidVoid(m_PlayerOCX.Clip_ClearOut)));
                }

                EnqeueCommand(LstCommand);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Envoi le type d'image pour l'image de repli
        /// </summary>
        /// <param name="_ImgMode">Types d'img</param>
        public override void SetImgMode(LsmChannelImgMode _ImgMode)
        {
        }

        /// <summary>
        /// Take element on air
        /// </summary>
        /// <param name="_TakeInfos">Object that permit to take </param>
        public override void Take(TakeInfos _TakeInfos)
        {
        }

        /// <summary>
        /// Set the source in chanell
        /// </summary>
        /// <param name="_IdLSM">idcount channel</param>
        /// <param name="_field">source field</param>
        /// <param name="_speedN">speed numerator</param>
        /// <param name="_speedD">speed denominator</param>
        /// <param name="_borneType">type limit</param>
        /// <param name="_borneIn">Field Limit in</param>
        /// <param name="_borneOut">Field Limit Out</param>
        public override void Chain(IDLSMEx _IdLSM, uint _field, ushort _speedN, ushort _speedD, byte _borneType, uint _borneIn, uint _borneOut)
        {
        }

        /// <summary>
        /// Only playlists with a positive ID are handled. The actual work is deferred by queuing
        /// DoPreloadPlaylist with all arguments packed into an object array, whose order must match
        /// the DoPreloadPlaylist parameter list.
        /// </summary>
        public override void PreloadPlaylist(PlaylistItem _PlaylistItem, ushort _position, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, byte _Play, short _speedN, ushort _speedD, bool _IsAGotoPrevious, TimeCode _TC,
            bool _CueIn, bool _CueOUt, Guid _ElemGuid)
        {
            try
            {
                if (_PlaylistItem.ID.Value > 0)
                {
                    List<CommandToSend> LstCommand = new List<CommandToSend>();
                    LstCommand.Add(new CommandToSend(new DelegateDoPreloadPlaylist(DoPreloadPlaylist), new object[] { _PlaylistItem, _position, _field, _modeSwitch2Diff, _modeEdit, _modeDiff, _Play, _speedN, _speedD, _IsAGotoPrevious, _TC, _CueIn, _CueOUt, _ElemGuid }));
                    EnqeueCommand(LstCommand);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Runs from the command queue and builds a second command list. An empty playlist unloads
        /// the player if it was in a playlist state. Otherwise it sends the EDL, goes to the
        /// selected element and optional timecode, and starts playback or pauses.
        /// </summary>
        private void DoPreloadPlaylist(PlaylistItem _PlaylistItem, ushort _position, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, byte _Play, short _speedN, ushort _speedD, bool _IsAGotoPrevious, TimeCode _TC,
            bool _CueIn, bool _CueOUt, Guid _ElemGuid)
        {
            try
            {
                // Every preload forgets the previous asset item ID and the live flag, whichever
                // branch follows.
                m_OldAssetItemID = -1;
                m_IsLive = false;
                List<CommandToSend> LstCommand = new List<CommandToSend>();
                if (_PlaylistItem.PlaylistElems.Count == 0)
                {
                    // Unloading only happens when the last known state was READY_PLST or
                    // PLAYING_PLST; in any other state an empty playlist queues nothing.
                    if (m_OldStatePlayer == enumStatePlayer.READY_PLST || m_OldStatePlayer == enumStatePlayer.PLAYING_PLST)
                    {
                        m_OldStatePlayer = enumStatePlayer.PLAY_IDLE;
                        // Each part of the load state is reset only if present, and every
                        // current/next element ID is set to -1 so that none refers to the old
                        // playlist.
                        if (m_LoadManagement != null)
                        {
                            if (m_LoadManagement.CurrentAsset != null)
                            {
                                m_LoadManagement.CurrentAsset.Reset(true);
                            }

                            if (m_LoadManagement.CurrentAssetItem != null)
                            {
                                m_LoadManagement.CurrentAssetItem.Reset(true);
                            }

                            if (m_LoadManagement.CurrentPlaylistElem != null)
                            {
                                m_LoadManagement.CurrentPlaylistElem.Reset(true);
                            }
                            m_LoadManagement.CurrentElemIDONAIR = -1;
                            m_LoadManagement.CurrentElemPlaylist_PlaylistID = -1;
                            m_LoadManagement.CurrentElemPlaylistID = -1;
                            m_LoadManagement.NextElemIDONAIR = -1;
                            m_LoadManagement.NextElemPlaylistID = -1;
                        }
                        // Clears the OCX playlist, then closes the file, in that order within the
                        // queued list.
                        LstCommand.Add(new CommandToSend(new DelegateVoidVoid(m_PlayerOCX.PL_ClearPlaylist)));
                        LstCommand.Add(new CommandToSend(new DelegateVoidVoid(m_PlayerOCX.CloseFile)));
                        // Called directly, so the controller is unlinked before the clear and
                        // close commands are even enqueued.
                        m_PlaylistControler.Unlink();
                    }
                }
                else
                {
                    if (_PlaylistItem.PlaylistElems.Count > 0)
                    {
                        CLog.Log.AddLog(m_LogType, string.Format("[PreloadPlaylist] Send EDL"));
                        // The EDL commands are added first so the OCX has the elements before
                        // PL_GotoStart selects one.
                        LstCommand.AddRange(SendEDLToOCX(_PlaylistItem));
                        CLog.Log.AddLog(m_LogType, string.Format("[PreloadPlaylist] EDL sended..."));
                        string g_Str_SelectGUID = "";

                        // Finds the first video element whose Position equals _position and takes
                        // its GUID and primary timecode type. If none matches, the GUID stays
                        // empty and the type stays TCToDisplay.
                        TC_PRIMARY TcType = TCToDisplay;
                        for (int i = 0; i < _PlaylistItem.PlaylistElems.Count; i++)
                        {
                            if (_PlaylistItem.PlaylistElems[i].Value.ElemType.Value == ElemPlsType.ELEM_VIDEO && _PlaylistItem.PlaylistElems[i].Value.Position.Value == _position)
                            {
                                g_Str_SelectGUID = _PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value.ToString();
                                TcType = _PlaylistItem.PlaylistElems[i].Value.AssetItemPrimaryType.Value;
                                break;
                            }
                        }
                        // PL_GotoStart receives the GUID chosen above as a string.
                        LstCommand.Add(new CommandToSend(new DelegateInt32String(m_PlayerOCX.PL_GotoStart), g_Str_SelectGUID));

                        // A seek is queued only when a timecode was supplied; its kind follows the
                        // selected element's primary type.
                        if (!_TC.IsNull)
                        {
                            LstCommand.Add(new CommandToSend(CommandToSend.CommandType.GotoTC, new DelegateInt32UInt64UInt32(m_PlayerOCX.GotoTimeCode), _TC.ToUInt64ForOCX(), GetTimeCodeKind(TcType)));
                        }
                        // Current and next playlist element IDs are cleared on every non-empty
                        // preload.
                        m_LoadManagement.CurrentElemPlaylistID = -1;
                        m_LoadManagement.NextElemPlaylistID = -1;

                        // With _Play non-zero, equal numerator and denominator queue Play. A zero
                        // numerator with any other denominator queues Pause, and any other unequal
                        // speed queues Play. For example 0/1 gives Pause while 1/1 and 2/1 both
                        // give Play; the speed values themselves are not sent.
                        if (_Play != 0)
                        {
                            if (_speedN != _speedD)
                            {
                                if (_speedN == 0)
                                {
                                    LstCommand.Add(new CommandToSend(CommandToSend.CommandType.Play, new DelegateInt32Void(m_PlayerOCX.Pause)));
                                }
                                else
                                {
                                    LstCommand.Add(new CommandToSend(CommandToSend.CommandType.Play, new DelegateInt32Void(m_PlayerOCX.Play)));
                                }
                            }
                            else
                            {
                                LstCommand.Add(new CommandToSend(CommandToSend.CommandType.Play, new DelegateInt32Void(m_PlayerOCX.Play)));
                            }
                        }
                    }
                }

                // One enqueue for the whole list keeps the order: EDL, GotoStart, optional
                // GotoTimeCode, then Play or Pause, or clear and close when unloading.
                EnqeueCommand(LstCommand);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Has no effect in this player; timeline preload requests are ignored.
        /// </summary>
        public override void PreloadTimeLine(byte _numTL, ushort _position, uint _field, byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff, byte _Play, short _speedN, ushort _speedD, byte _instance, bool _insFIFO)
        {

        }
    }
}
