/*
 * Handles a play-information response for one machine. It unpacks the player list from the event
 * payload and selects each player whose bit is set in both the message's field selector and the
 * machine's configured change mask. For each selected player it stores the new values in the
 * shared s_XtInfoPolling cache, feeds the time-code and remaining-time calculators, and records
 * last-clip and snap-to-live data. It then compares the previously cached player with the incoming
 * one, and fields that differ raise dedicated playerPropertyChanged events carrying a 1-based
 * channel descriptor. Exceptions are logged and swallowed, so a failure part way leaves earlier
 * players already updated.
 */
using System;
using CLog = Log.CLog;
using System.Windows.Forms;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;


namespace StatusPollingII
{
    using CAVSP;
    using RenlaNix;
    using static RenlaNix.CIPRemoteConstants;
    using IpdDataObject;

    /// <summary>
    /// Main client status polling for Polling II messages
    /// </summary>
    public partial class StatusPollingClient : MonitoringManager.IMonitorable
    {
        /// <summary>
        /// Receives the response as plain EventArgs. objParameters must be an object array whose
        /// element 0 is a CMsgInfo and whose element 1 is itself an object array holding the
        /// machine id (uint) at index 0 and the InfoPlayers message at index 1. Any other shape
        /// throws inside the try and ends in the log.
        /// </summary>
        private void IpClientPlayRespond(EventArgs e)
        {
            // The cast through object lets the EventArgs be treated as CEventData. If the argument
            // is not a CEventData, an InvalidCastException is thrown here, before the try block,
            // so it reaches the caller instead of the log.
            CEventData oEvent = (CEventData)(object)e;
            try
            {
                // Reading this value also checks that element 0 is a CMsgInfo. The machine used
                // for every cache lookup below comes from the nested payload, not from this value.
                uint _machineID = ((global::CAVSP.CMsgInfo)((object[])oEvent.objParameters)[0]).MachineID;

                // Only the play-information command is handled. Any other command code leaves the
                // cache, the counter and the events untouched.
                if (oEvent.intCommande == (int)CIPRemoteConstants.Cmd_Operation_V1._EGET_PLAY)  // Reception Info Player
                {
                    // This id indexes s_XtInfoPolling everywhere below, and it is also written
                    // into each event's channel descriptor as RoutageMachineNum.
                    uint idMachine = (uint)((object[])((object[])oEvent.objParameters)[1])[0];
                    InfoPlayers oInfosPlayer = (InfoPlayers)((object[])((object[])oEvent.objParameters)[1])[1];
                    byte byteChangedFieldSelector, byteFieldSelectorTimeCode, byteFieldSelectorTimeCodeGlobal;
                    ushort ushFieldSelectorIdClip, ushFieldSelectorTimeCodeGlobalNoBug;
                    // The lookup supplies the per-machine bit masks. This method uses
                    // byteChangedFieldSelector to choose players and
                    // byteFieldSelectorTimeCodeGlobal for the calculator flag. When the lookup
                    // returns false, nothing is processed and s_CounterReceivePlayer is not
                    // incremented.
                    if (GetGlobalConfigForMachine(idMachine, out byteChangedFieldSelector, out ushFieldSelectorIdClip, out byteFieldSelectorTimeCode, out byteFieldSelectorTimeCodeGlobal, out ushFieldSelectorTimeCodeGlobalNoBug, CommandType.DoNotCheck))
                    {
                        // The bound comes from the cached player list for this machine. The
                        // incoming InfoPlayerList is read with the same index, so it must have at
                        // least as many entries, otherwise an IndexOutOfRangeException ends the
                        // handler in the catch.
                        for (int i = 0; i < s_XtInfoPolling[idMachine].InfoPlayers.InfoPlayerList.Length; i++)
                        {
                            // Bit i must be set in both the message's selector and the configured
                            // mask. For example, with FieldSelector[0] = 0b0101 and a mask of
                            // 0b0111, players 0 and 2 are processed and player 1 is skipped
                            // entirely, including its events.
                            if ((oInfosPlayer.FieldSelector[0] & byteChangedFieldSelector & (1 << i)) != 0)
                            {
                                // The previous cached player is taken before the cache is
                                // overwritten on the next step. Every change check below compares
                                // this snapshot with the incoming value, so moving this line after
                                // the overwrite would compare the new value with itself.
                                InfoPlayer oCached = s_XtInfoPolling[idMachine].InfoPlayers.InfoPlayerList[i].Value;

                                // The cache now holds the incoming player.
                                s_XtInfoPolling[idMachine].InfoPlayers.InfoPlayerList[i].ForceValue = oInfosPlayer.InfoPlayerList[i].Value;

                                // The calculator array can be shorter than the player list.
                                // Players past its end simply get no time-code calculation.
                                if (s_XtInfoPolling[idMachine].aInfoPlayerCalculcated.Length > i)
                                {
                                    // Passes the current time code and the speed as a
                                    // numerator/denominator pair. The final flag is true only when
                                    // bit i is also set in the machine's global time-code mask.
                                    s_XtInfoPolling[idMachine].aInfoPlayerCalculcated[i].SetValue(oInfosPlayer.InfoPlayerList[i].Value.Tc.Value,
                                        (short)oInfosPlayer.InfoPlayerList[i].Value.SpeedN,
                                        (short)oInfosPlayer.InfoPlayerList[i].Value.SpeedD,
                                        ((oInfosPlayer.FieldSelector[0] & byteFieldSelectorTimeCodeGlobal & (1 << i)) != 0));
                                }

                                // The remaining-time calculator array has its own length guard,
                                // independent of the time-code calculator array.
                                if (s_XtInfoPolling[idMachine].aInfoPlayerCalculcated_RemainingTime.Length > i)
                                {
                                    // The remaining-time calculator gets the speed with its
                                    // numerator negated and the same denominator. For example,
                                    // SpeedN = 2 and SpeedD = 1 become -2/1. A SpeedN of -32768
                                    // negates to 32768, which Convert.ToInt16 rejects with an
                                    // OverflowException that ends in the catch.
                                    short newSpeedN = (Convert.ToInt16(-((short)oInfosPlayer.InfoPlayerList[i].Value.SpeedN)));
                                    short newSpeedD = Convert.ToInt16(((short)oInfosPlayer.InfoPlayerList[i].Value.SpeedD));

                                    // A non-null remaining time is wrapped with an empty secondary
                                    // time code and the primary marked as not available. A null
                                    // remaining time resets the calculator with a default
                                    // TimeCodeGlobalInfo. In both cases the final flag is false.
                                    if (!oInfosPlayer.InfoPlayerList[i].Value.RemainingTime.Value.IsNull)
                                        s_XtInfoPolling[idMachine].aInfoPlayerCalculcated_RemainingTime[i].SetValue(
                                            new TimeCodeGlobalInfo(oInfosPlayer.InfoPlayerList[i].Value.RemainingTime.Value, TimeCode.Empty, TC_PRIMARY.TC_PRIMARY_NOT_AVAILABLE),
                                            newSpeedN, newSpeedD, false);
                                    else
                                        s_XtInfoPolling[idMachine].aInfoPlayerCalculcated_RemainingTime[i].SetValue(new TimeCodeGlobalInfo(), newSpeedN, newSpeedD, false);
                                }

                                // The clip identity is copied into aLastTrain only when the
                                // incoming LsmID is 0, so the LsmID stored there is then always 0.
                                // For any non-zero LsmID, aLastTrain keeps whatever it held
                                // before.
                                if (oInfosPlayer.InfoPlayerList[i].Value.IdClip.Value.LsmID.Value == 0)
                                {
                                    s_XtInfoPolling[idMachine].aLastTrain[i].LsmID.ForceValue = oInfosPlayer.InfoPlayerList[i].Value.IdClip.Value.LsmID.Value;
                                    s_XtInfoPolling[idMachine].aLastTrain[i].Camera.ForceValue = oInfosPlayer.InfoPlayerList[i].Value.IdClip.Value.Camera.Value;
                                    s_XtInfoPolling[idMachine].aLastTrain[i].LsmSerialNum.ForceValue = oInfosPlayer.InfoPlayerList[i].Value.IdClip.Value.LsmSerialNum.Value;
                                }

                                // The player status is reduced to a byte. Bit 7 and the low nibble
                                // are tested separately on the next line.
                                byte byteSnapToLive = (byte)oInfosPlayer.InfoPlayerList[i].Value.Status;
                                // For example, a status of 0x01 or 0x11 qualifies. A status of
                                // 0x81 fails because bit 7 is set, and 0x02 fails because the low
                                // nibble is not 1.
                                if ((byteSnapToLive & 0x80) == 0        // NA bit = 0
                                    && Convert.ToByte(byteSnapToLive & 0xF) == 1)   // Event mode = snapToLive
                                {
                                    // The snap-to-live record takes the clip identity from IdClip
                                    // and its time code from TcClip, not from the current position
                                    // Tc.
                                    s_XtInfoPolling[idMachine].aSnapToLiveInfo[i].Train.LsmID.ForceValue = oInfosPlayer.InfoPlayerList[i].Value.IdClip.Value.LsmID.Value;
                                    s_XtInfoPolling[idMachine].aSnapToLiveInfo[i].Train.Camera.ForceValue = oInfosPlayer.InfoPlayerList[i].Value.IdClip.Value.Camera.Value;
                                    s_XtInfoPolling[idMachine].aSnapToLiveInfo[i].Train.LsmSerialNum.ForceValue = oInfosPlayer.InfoPlayerList[i].Value.IdClip.Value.LsmSerialNum.Value;
                                    // The stored time code is a Clone of the message's primary
                                    // clip time code rather than the message's own instance.
                                    s_XtInfoPolling[idMachine].aSnapToLiveInfo[i].TC = (TimeCode)oInfosPlayer.InfoPlayerList[i].Value.TcClip.Value.PrimaryTc.Value.Clone();
                                    s_XtInfoPolling[idMachine].aSnapToLiveInfo[i].TCType = oInfosPlayer.InfoPlayerList[i].Value.TcClip.Value.PrimaryTcType.Value;
                                }

                                #region TraceMulticam/TC0
                                // This only logs the case where the primary time code is null
                                // while Field is non-zero. Processing of the player continues
                                // normally after the log.
                                if ((oInfosPlayer.InfoPlayerList[i].Value.Tc.Value.PrimaryTc.Value.IsNull) && (oInfosPlayer.InfoPlayerList[i].Value.Field != 0))
                                {
                                    CLog.Log.AddLog(s_LogType, "CStatusPolling --- Multicam Error - TC value = 0 on Machine " + idMachine + "on player " + i + " on field " + oInfosPlayer.InfoPlayerList[i].Value.Field);
                                }
                                #endregion

                                // A clip counts as changed when any of Camera, LsmID or
                                // LsmSerialNum differs. The event payload is the channel
                                // descriptor, then the old clip id, then the new clip id.
                                if ((oCached.IdClip.Value.Camera.Value != oInfosPlayer.InfoPlayerList[i].Value.IdClip.Value.Camera.Value) ||
                                    (oCached.IdClip.Value.LsmID.Value != oInfosPlayer.InfoPlayerList[i].Value.IdClip.Value.LsmID.Value) ||
                                    (oCached.IdClip.Value.LsmSerialNum.Value != oInfosPlayer.InfoPlayerList[i].Value.IdClip.Value.LsmSerialNum.Value))
                                {
                                    // Every event in this loop uses the same descriptor: the
                                    // machine id, a 1-based channel number (player 0 becomes
                                    // channel 1) and channel type 1. Convert.ToByte throws if i +
                                    // 1 exceeds 255.
                                    DragDropChannel oDDInfo = new DragDropChannel();
                                    oDDInfo.RoutageMachineNum = idMachine;
                                    oDDInfo.ChannelNum = Convert.ToByte(((int)(i) + 1));
                                    oDDInfo.ChannelType = (byte)1;
                                    // Every event raised here uses command code 0. Subscribers
                                    // tell events apart by which Raise method fired, not by this
                                    // code.
                                    int iEvent = 0x0000;
                                    object[] oParams = { oDDInfo, oCached.IdClip.Value, oInfosPlayer.InfoPlayerList[i].Value.IdClip.Value };

                                    this.RaiseEvent_playerPropertyChanged_IDClip(new CEventData(iEvent, oParams));
                                }

                                // This applies the same three-part identity comparison as above,
                                // but to the next clip. The payload is the descriptor, then the
                                // old next-clip id, then the new next-clip id.
                                if ((oCached.IdNextClip.Value.Camera.Value != oInfosPlayer.InfoPlayerList[i].Value.IdNextClip.Value.Camera.Value) ||
                                    (oCached.IdNextClip.Value.LsmID.Value != oInfosPlayer.InfoPlayerList[i].Value.IdNextClip.Value.LsmID.Value) ||
                                    (oCached.IdNextClip.Value.LsmSerialNum.Value != oInfosPlayer.InfoPlayerList[i].Value.IdNextClip.Value.LsmSerialNum.Value))
                                {
                                    DragDropChannel oDDInfo = new DragDropChannel();
                                    oDDInfo.RoutageMachineNum = idMachine;
                                    oDDInfo.ChannelNum = Convert.ToByte(((int)(i) + 1));
                                    oDDInfo.ChannelType = (byte)1;
                                    int iEvent = 0x0000;
                                    object[] oParams = { oDDInfo, oCached.IdNextClip.Value, oInfosPlayer.InfoPlayerList[i].Value.IdNextClip.Value };

                                    this.RaiseEvent_playerPropertyChanged_IDNextClip(new CEventData(iEvent, oParams));
                                }

                                // The payload is the descriptor, then the old playlist number,
                                // then the new one.
                                if (oCached.NumPLst.Value != oInfosPlayer.InfoPlayerList[i].Value.NumPLst.Value)
                                {
                                    DragDropChannel oDDInfo = new DragDropChannel();
                                    oDDInfo.RoutageMachineNum = idMachine;
                                    oDDInfo.ChannelNum = Convert.ToByte(((int)(i) + 1));
                                    oDDInfo.ChannelType = (byte)1;
                                    int iEvent = 0x0000;
                                    object[] oParams = { oDDInfo, oCached.NumPLst.Value, oInfosPlayer.InfoPlayerList[i].Value.NumPLst.Value };

                                    this.RaiseEvent_playerPropertyChanged_numPLst(new CEventData(iEvent, oParams));
                                }

                                // This event fires on an idElem change and also on a NumPLst
                                // change. Even when only the playlist changed, the payload carries
                                // only the old and new idElem values, which may then be equal.
                                if ((oCached.idElem.Value != oInfosPlayer.InfoPlayerList[i].Value.idElem.Value) ||
                                     (oCached.NumPLst.Value != oInfosPlayer.InfoPlayerList[i].Value.NumPLst.Value))
                                {
                                    DragDropChannel oDDInfo = new DragDropChannel();
                                    oDDInfo.RoutageMachineNum = idMachine;
                                    oDDInfo.ChannelNum = Convert.ToByte(i + 1);
                                    oDDInfo.ChannelType = (byte)1;

                                    int iEvent = 0x0000;
                                    object[] oParams = { oDDInfo, oCached.idElem.Value, oInfosPlayer.InfoPlayerList[i].Value.idElem.Value };

                                    this.RaiseEvent_playerPropertyChanged_idElem(new CEventData(iEvent, oParams));
                                }


                                // The payload is the descriptor, then the old ForceMode, then the
                                // new ForceMode.
                                if (oCached.ForceMode.Value != oInfosPlayer.InfoPlayerList[i].Value.ForceMode.Value)
                                {
                                    DragDropChannel oDDInfo = new DragDropChannel();
                                    oDDInfo.RoutageMachineNum = idMachine;
                                    oDDInfo.ChannelNum = Convert.ToByte(((int)(i) + 1));
                                    oDDInfo.ChannelType = (byte)1;
                                    int iEvent = 0x0000;
                                    object[] oParams = { oDDInfo, oCached.ForceMode.Value, oInfosPlayer.InfoPlayerList[i].Value.ForceMode.Value };

                                    this.RaiseEvent_playerPropertyChanged_ForceMode(new CEventData(iEvent, oParams));
                                }

                                // The payload is the descriptor, then the old audio element id,
                                // then the new one.
                                if (oCached.idElemAudio.Value != oInfosPlayer.InfoPlayerList[i].Value.idElemAudio.Value)
                                {
                                    DragDropChannel oDDInfo = new DragDropChannel();
                                    oDDInfo.RoutageMachineNum = idMachine;
                                    oDDInfo.ChannelNum = Convert.ToByte(((int)(i) + 1));
                                    oDDInfo.ChannelType = (byte)1;
                                    int iEvent = 0x0000;
                                    object[] oParams = { oDDInfo, oCached.idElemAudio.Value, oInfosPlayer.InfoPlayerList[i].Value.idElemAudio.Value };

                                    this.RaiseEvent_playerPropertyChanged_idElemAudio(new CEventData(iEvent, oParams));
                                }

                                // The payload is the descriptor, then the old idElemPrv, then the
                                // new one.
                                if (oCached.idElemPrv.Value != oInfosPlayer.InfoPlayerList[i].Value.idElemPrv.Value)
                                {
                                    DragDropChannel oDDInfo = new DragDropChannel();
                                    oDDInfo.RoutageMachineNum = idMachine;
                                    oDDInfo.ChannelNum = Convert.ToByte(((int)(i) + 1));
                                    oDDInfo.ChannelType = (byte)1;
                                    int iEvent = 0x0000;
                                    object[] oParams = { oDDInfo, oCached.idElemPrv.Value, oInfosPlayer.InfoPlayerList[i].Value.idElemPrv.Value };

                                    this.RaiseEvent_playerPropertyChanged_idElemPrev(new CEventData(iEvent, oParams));
                                }

                                // The payload is the descriptor, then the old InSetByUserField
                                // value, then the new one.
                                if (oCached.InSetByUserField.Value != oInfosPlayer.InfoPlayerList[i].Value.InSetByUserField.Value)
                                {
                                    DragDropChannel oDDInfo = new DragDropChannel();
                                    oDDInfo.RoutageMachineNum = idMachine;
                                    oDDInfo.ChannelNum = Convert.ToByte(((int)(i) + 1));
                                    oDDInfo.ChannelType = (byte)1;
                                    int iEvent = 0x0000;
                                    object[] oParams = { oDDInfo, oCached.InSetByUserField.Value, oInfosPlayer.InfoPlayerList[i].Value.InSetByUserField.Value };

                                    this.RaiseEvent_playerPropertyChanged_InSetByUserField(new CEventData(iEvent, oParams));
                                }

                                // The payload is the descriptor, then the old OutSetByUserField
                                // value, then the new one.
                                if (oCached.OutSetByUserField.Value != oInfosPlayer.InfoPlayerList[i].Value.OutSetByUserField.Value)
                                {
                                    DragDropChannel oDDInfo = new DragDropChannel();
                                    oDDInfo.RoutageMachineNum = idMachine;
                                    oDDInfo.ChannelNum = Convert.ToByte(((int)(i) + 1));
                                    oDDInfo.ChannelType = (byte)1;
                                    int iEvent = 0x0000;
                                    object[] oParams = { oDDInfo, oCached.OutSetByUserField.Value, oInfosPlayer.InfoPlayerList[i].Value.OutSetByUserField.Value };

                                    this.RaiseEvent_playerPropertyChanged_OutSetByUserField(new CEventData(iEvent, oParams));
                                }

                                // Only InSetByUser is compared. The incoming InSetByUserTOD and
                                // InSetByUserUSR values ride along as the fourth and fifth payload
                                // entries, so a change in those two alone raises nothing.
                                if (oCached.InSetByUser.Value != oInfosPlayer.InfoPlayerList[i].Value.InSetByUser.Value)
                                {
                                    DragDropChannel oDDInfo = new DragDropChannel();
                                    oDDInfo.RoutageMachineNum = idMachine;
                                    oDDInfo.ChannelNum = Convert.ToByte(((int)(i) + 1));
                                    oDDInfo.ChannelType = (byte)1;
                                    int iEvent = 0x0000;
                                    object[] oParams = { oDDInfo, oCached.InSetByUser.Value, oInfosPlayer.InfoPlayerList[i].Value.InSetByUser.Value, oInfosPlayer.InfoPlayerList[i].Value.InSetByUserTOD.Value, oInfosPlayer.InfoPlayerList[i].Value.InSetByUserUSR.Value };

                                    this.RaiseEvent_playerPropertyChanged_InSetByUser(new CEventData(iEvent, oParams));
                                }

                                // This mirrors the In point check. A change in OutSetByUser alone
                                // triggers the event, and the incoming TOD and USR values are
                                // appended after the old and new values.
                                if (oCached.OutSetByUser.Value != oInfosPlayer.InfoPlayerList[i].Value.OutSetByUser.Value)
                                {
                                    DragDropChannel oDDInfo = new DragDropChannel();
                                    oDDInfo.RoutageMachineNum = idMachine;
                                    oDDInfo.ChannelNum = Convert.ToByte(((int)(i) + 1));
                                    oDDInfo.ChannelType = (byte)1;
                                    int iEvent = 0x0000;
                                    object[] oParams = { oDDInfo, oCached.OutSetByUser.Value, oInfosPlayer.InfoPlayerList[i].Value.OutSetByUser.Value, oInfosPlayer.InfoPlayerList[i].Value.OutSetByUserTOD.Value, oInfosPlayer.InfoPlayerList[i].Value.OutSetByUserUSR.Value };

                                    this.RaiseEvent_playerPropertyChanged_OutSetByUser(new CEventData(iEvent, oParams));
                                }



                                // Any of six fields can trigger this event: the current and
                                // previous element ids and the four last-playlist-command fields.
                                // Its payload is only the descriptor, so subscribers must read the
                                // new state from elsewhere.
                                if ((oCached.idElem.Value != oInfosPlayer.InfoPlayerList[i].Value.idElem.Value) ||
                                    (oCached.idElemPrv.Value != oInfosPlayer.InfoPlayerList[i].Value.idElemPrv.Value) ||
                                    (oCached.LastPlayListCommandIdElem.Value != oInfosPlayer.InfoPlayerList[i].Value.LastPlayListCommandIdElem.Value) ||
                                    (oCached.LastPlayListCommandOnAirField.Value != oInfosPlayer.InfoPlayerList[i].Value.LastPlayListCommandOnAirField.Value) ||
                                    (oCached.LastPlayListCommandOnAirTime.Value != oInfosPlayer.InfoPlayerList[i].Value.LastPlayListCommandOnAirTime.Value) ||
                                    (oCached.LastPlayListCommandType.Value != oInfosPlayer.InfoPlayerList[i].Value.LastPlayListCommandType.Value))
                                {
                                    DragDropChannel oDDInfo = new DragDropChannel();
                                    oDDInfo.RoutageMachineNum = idMachine;
                                    oDDInfo.ChannelNum = Convert.ToByte(((int)(i) + 1));
                                    oDDInfo.ChannelType = (byte)1;
                                    int iEvent = 0x0000;
                                    // The descriptor is the only payload entry here; no old or new
                                    // values are included.
                                    object[] oParams = { oDDInfo };

                                    this.RaiseEvent_playerPropertyChanged_OnAirChanged(new CEventData(iEvent, oParams));
                                }
                                // The roll events carry the incoming roll state rather than
                                // old/new pairs. For this event and the next, the entries after
                                // the descriptor are player number, element number, playing flag
                                // and next element number.
                                if (oCached.RollElemPlNum.Value != oInfosPlayer.InfoPlayerList[i].Value.RollElemPlNum.Value)
                                {
                                    DragDropChannel oDDInfo = new DragDropChannel();
                                    oDDInfo.RoutageMachineNum = idMachine;
                                    oDDInfo.ChannelNum = Convert.ToByte(((int)(i) + 1));
                                    oDDInfo.ChannelType = (byte)1;
                                    int iEvent = 0x0000;
                                    // Entries are read by position: descriptor, RollPlayerNum,
                                    // RollElemPlNum, RollModeIsPlaying, RollNextElemPlNum.
                                    object[] oParams = { oDDInfo,
                                                            oInfosPlayer.InfoPlayerList[i].Value.RollPlayerNum.Value,
                                                            oInfosPlayer.InfoPlayerList[i].Value.RollElemPlNum.Value,
                                                            oInfosPlayer.InfoPlayerList[i].Value.RollModeIsPlaying.Value,
                                                            oInfosPlayer.InfoPlayerList[i].Value.RollNextElemPlNum.Value
                                                            };
                                    this.RaiseEvent_playerPropertyChanged_RollElemPlNumChanged(new CEventData(iEvent, oParams));
                                }
                                // The payload has the same four-value layout as the RollElemPlNum
                                // event just above.
                                if (oCached.RollModeIsPlaying.Value != oInfosPlayer.InfoPlayerList[i].Value.RollModeIsPlaying.Value)
                                {
                                    DragDropChannel oDDInfo = new DragDropChannel();
                                    oDDInfo.RoutageMachineNum = idMachine;
                                    oDDInfo.ChannelNum = Convert.ToByte(((int)(i) + 1));
                                    oDDInfo.ChannelType = (byte)1;
                                    int iEvent = 0x0000;
                                    object[] oParams = { oDDInfo,
                                                            oInfosPlayer.InfoPlayerList[i].Value.RollPlayerNum.Value,
                                                            oInfosPlayer.InfoPlayerList[i].Value.RollElemPlNum.Value,
                                                            oInfosPlayer.InfoPlayerList[i].Value.RollModeIsPlaying.Value,
                                                            oInfosPlayer.InfoPlayerList[i].Value.RollNextElemPlNum.Value
                                                            };
                                    this.RaiseEvent_playerPropertyChanged_RollModePlayingChanged(new CEventData(iEvent, oParams));
                                }
                                // This event and the next one insert RollPaylistNum before the
                                // other roll values. A subscriber reading by position must use the
                                // longer, six-entry layout here.
                                if (oCached.RollPaylistNum.Value != oInfosPlayer.InfoPlayerList[i].Value.RollPaylistNum.Value)
                                {
                                    DragDropChannel oDDInfo = new DragDropChannel();
                                    oDDInfo.RoutageMachineNum = idMachine;
                                    oDDInfo.ChannelNum = Convert.ToByte(((int)(i) + 1));
                                    oDDInfo.ChannelType = (byte)1;
                                    int iEvent = 0x0000;
                                    // Entries are read by position: descriptor, RollPaylistNum,
                                    // RollPlayerNum, RollElemPlNum, RollModeIsPlaying,
                                    // RollNextElemPlNum.
                                    object[] oParams = { oDDInfo,
                                                            oInfosPlayer.InfoPlayerList[i].Value.RollPaylistNum.Value,
                                                            oInfosPlayer.InfoPlayerList[i].Value.RollPlayerNum.Value,
                                                            oInfosPlayer.InfoPlayerList[i].Value.RollElemPlNum.Value,
                                                            oInfosPlayer.InfoPlayerList[i].Value.RollModeIsPlaying.Value,
                                                            oInfosPlayer.InfoPlayerList[i].Value.RollNextElemPlNum.Value
                                                            };
                                    this.RaiseEvent_playerPropertyChanged_RollPaylistNumChanged(new CEventData(iEvent, oParams));
                                }
                                // The payload uses the same six-entry layout as the RollPaylistNum
                                // event.
                                if (oCached.RollNextElemPlNum.Value != oInfosPlayer.InfoPlayerList[i].Value.RollNextElemPlNum.Value)
                                {
                                    DragDropChannel oDDInfo = new DragDropChannel();
                                    oDDInfo.RoutageMachineNum = idMachine;
                                    oDDInfo.ChannelNum = Convert.ToByte(((int)(i) + 1));
                                    oDDInfo.ChannelType = (byte)1;
                                    int iEvent = 0x0000;
                                    // The payload uses the same order as the RollPaylistNum event,
                                    // with RollPaylistNum first after the descriptor.
                                    object[] oParams = { oDDInfo,
                                                            oInfosPlayer.InfoPlayerList[i].Value.RollPaylistNum.Value,
                                                            oInfosPlayer.InfoPlayerList[i].Value.RollPlayerNum.Value,
                                                            oInfosPlayer.InfoPlayerList[i].Value.RollElemPlNum.Value,
                                                            oInfosPlayer.InfoPlayerList[i].Value.RollModeIsPlaying.Value,
                                                            oInfosPlayer.InfoPlayerList[i].Value.RollNextElemPlNum.Value
                                                            };
                                    this.RaiseEvent_playerPropertyChanged_RollNextElemPlNumChanged(new CEventData(iEvent, oParams));
                                }
                            }
                        }

                        // The counter increments once per message whose configuration lookup
                        // succeeded, even when no player bit matched. It is skipped if an
                        // exception occurred earlier in the loop.
                        s_CounterReceivePlayer++;
                    }
                }
            }
            catch (Exception Exc)
            {
                // The exception is logged and not rethrown. Cache writes and events already done
                // for earlier players, or for earlier steps of the current player, stay in effect.
                CLog.Log.AddException(s_LogType, Exc);
            }
        }
    }
}
