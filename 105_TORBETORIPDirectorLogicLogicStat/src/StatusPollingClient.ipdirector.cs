/*
 * Handles one player-status reply for a polled machine. It unpacks the event parameters, reads the
 * machine's field-selector configuration, and for each player slot selected by both the reply and
 * the configuration it overwrites the cached player state held in s_XtInfoPolling. While doing so
 * it keeps derived per-player data in step: calculated timecode, remaining time, last train and
 * snap-to-live position. It then compares the previous cached values with the new ones and raises
 * one property-changed event per differing field, so subscribers receive only deltas. Any
 * exception is logged and swallowed.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicIpdp ;
using TORBETOR.IPDirector.Logic.LogicStatusPollingServer;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    internal partial class StatusPollingClient 
        : IInfraMonitorable, ILogicStatusPollingClientInternal, ILogicStatusPollingClient
    {
        #region Private members
        /// <summary>
        /// Event handler for a status-polling reply. Parameters must be an object[] whose element 0
        /// is the ILogicMsgInfo header and whose element 1 is a nested object[] indexed by
        /// ParamServerGetData. A reply with any other shape throws an invalid-cast or index
        /// exception, which the catch below only logs.
        /// </summary>
        private void IpClientPlayRespond(ILogicEventData e)
        {
            // The whole body sits in one try, so a failure part way through leaves earlier player
            // slots already updated and skips the rest of this reply; nothing is rolled back.
            try
            {
                // The header is unpacked before the command is checked, so even replies that are
                // ignored below must carry an ILogicMsgInfo at index 0.
                ILogicMsgInfo evtMsgInfo = (ILogicMsgInfo)((object[])e.Parameters)[0];
                uint nMachineId = evtMsgInfo.MachineID;
                LogicSocketStaticType nApplicationId = evtMsgInfo.ApplicationID;
                Boolean bHasTimeStamp = evtMsgInfo.HasTimeStamp;
                ILogicTimeStamp ulTimeStamp = evtMsgInfo.TimeStamp;
                uint nTicket = evtMsgInfo.Ticket;

                // Only the ServerGetDatasInfoPlayers command is processed; every other command
                // falls through without logging and without touching the counter.
                if (e.Commande == Convert.ToInt32(LogicIpClientGetDataNotify.ServerGetDatasInfoPlayers))
                {
                    // The machine number comes from the payload rather than from the header's
                    // MachineID, and it keys both the configuration lookup and the s_XtInfoPolling
                    // cache.
                    uint nMachineNum = (uint)((object[])((object[])e.Parameters)[1])[(int)ParamServerGetData.MACHINE_NUM];
                    // REQUEST_RESULT holds the freshly polled player list, which is compared below
                    // against the cached copy.
                    IDAInfoPlayers infoPlayers = (IDAInfoPlayers)((object[])((object[])e.Parameters)[1])[(int)ParamServerGetData.REQUEST_RESULT];
                    Byte nFieldSelector;
                    UInt16 nFieldSelectorChanged;
                    Byte nFieldSelectorTc;
                    Byte nFieldSelectorRef;
                    UInt16 nFieldSelectorSpeed;
                    // If no configuration exists for this machine under STATUS_POLLING, the reply
                    // is dropped completely and s_CounterReceivePlayer is not incremented.
                    if (GetGlobalConfigForMachine(nMachineNum, out nFieldSelector, out nFieldSelectorChanged, out nFieldSelectorTc, out nFieldSelectorRef, out nFieldSelectorSpeed, LogicStatusPollingClientCommandType.STATUS_POLLING))
                    {
                        ILogicXtInfoPollingClient xtInfoPolling;
                        // Machines not in the cache are skipped, but the receive counter below is
                        // still incremented because it sits outside this block.
                        if (s_XtInfoPolling.TryGetValue(nMachineNum, out xtInfoPolling))
                        {
                            // The loop is bounded by the cached list length and indexes the
                            // incoming list with the same i, so an incoming list shorter than the
                            // cache throws, and the remaining slots are abandoned.
                            for (int i = 0; i < xtInfoPolling.InfoPlayers.InfoPlayerList.Length; i++)
                            {
                                // Player i is processed only when bit i is set in both the reply's
                                // FieldSelector[0] and the configured selector. Example: reply
                                // 0b0101 and configuration 0b0111 give players 0 and 2; player 1
                                // is skipped because its bit is missing from the reply.
                                if ((infoPlayers.FieldSelector[0] & nFieldSelector & (1 << i)) != 0)
                                {
                                    // The previous cached player is read before the slot is
                                    // overwritten on the next line, and every change comparison
                                    // below uses it as the old value.
                                    IDAInfoPlayer infoPlayer = xtInfoPolling.InfoPlayers.InfoPlayerList[i].Value;
                                    // ForceValue stores the new player unconditionally, so the
                                    // cache reflects the reply even when no field differs.
                                    xtInfoPolling.InfoPlayers.InfoPlayerList[i].ForceValue = infoPlayers.InfoPlayerList[i].Value;
                                    // Calculated arrays may be shorter than the player list, hence
                                    // the length guard. The last argument is true only when bit i
                                    // is also set in the configured reference selector. For
                                    // example, with reply 0b0101 and reference 0b0001, player 0
                                    // gets true and player 2 gets false.
                                    if (xtInfoPolling.InfoPlayerCalculcated.Length > i)
                                        xtInfoPolling.InfoPlayerCalculcated[i].SetValue(infoPlayers.InfoPlayerList[i].Value.Tc.Value, (Int16)infoPlayers.InfoPlayerList[i].Value.SpeedN, (Int16)infoPlayers.InfoPlayerList[i].Value.SpeedD, (infoPlayers.FieldSelector[0] & nFieldSelectorRef & (1 << i)) != 0);
                                    // Remaining time is fed with the speed ratio's numerator
                                    // negated, which makes it run opposite to the playback
                                    // timecode.
                                    if (xtInfoPolling.InfoPlayerCalculcated_RemainingTime.Length > i)
                                    {
                                        //DIRECTOR-1756 we calculate the remaining time if this one is present only
                                        Int16 nNumerator = Convert.ToInt16(-(Int16)infoPlayers.InfoPlayerList[i].Value.SpeedN);
                                        // Example: SpeedN 50 and SpeedD 100 give numerator -50 and
                                        // denominator 100. A SpeedN of Int16.MinValue cannot be
                                        // negated into Int16, so Convert.ToInt16 throws and the
                                        // catch ends processing of this reply.
                                        Int16 nDenominator = Convert.ToInt16((Int16)infoPlayers.InfoPlayerList[i].Value.SpeedD);                                        
                                        // A null remaining time still updates the slot, using a
                                        // default TimeCodeGlobalInfo, so speed changes are applied
                                        // even without a time value.
                                        if (!infoPlayers.InfoPlayerList[i].Value.RemainingTime.IsNull) 
                                            xtInfoPolling.InfoPlayerCalculcated_RemainingTime[i].SetValue(new TimeCodeGlobalInfo(infoPlayers.InfoPlayerList[i].Value.RemainingTime.Value, TimeCode.Empty, CIPRemoteConstants.TC_PRIMARY.TC1), nNumerator, nDenominator, false);
                                        else
                                            xtInfoPolling.InfoPlayerCalculcated_RemainingTime[i].SetValue(new TimeCodeGlobalInfo(), nNumerator, nDenominator, false);
                                    }
                                    //Save last train
                                    if (infoPlayers.InfoPlayerList[i].Value.IdClip.Value.LsmID.Value == 0)
                                    {
                                        // A zero LsmID overwrites the saved last train with the
                                        // incoming identity directly, with no family check, so the
                                        // saved train reads as empty.
                                        xtInfoPolling.LastTrain[i].LsmID.ForceValue = infoPlayers.InfoPlayerList[i].Value.IdClip.Value.LsmID.Value;
                                        xtInfoPolling.LastTrain[i].Camera.ForceValue = infoPlayers.InfoPlayerList[i].Value.IdClip.Value.Camera.Value;
                                        xtInfoPolling.LastTrain[i].LsmSerialNum.ForceValue = infoPlayers.InfoPlayerList[i].Value.IdClip.Value.LsmSerialNum.Value;                                                                                   
                                    }
                                    else
                                    {
                                        //DIRECTOR-1409 - Pb : Storage Machine timeline does not stop
                                        if (infoPlayer.IdClip.Value.LsmID.Value != infoPlayers.InfoPlayerList[i].Value.IdClip.Value.LsmID.Value || infoPlayer.IdClip.Value.Camera.Value != infoPlayers.InfoPlayerList[i].Value.IdClip.Value.Camera.Value || infoPlayer.IdClip.Value.LsmSerialNum.Value != infoPlayers.InfoPlayerList[i].Value.IdClip.Value.LsmSerialNum.Value)
                                        {
                                            //Check the content family
                                            //DIRECTOR-1409
                                            ReturnCodeGeneric<Boolean> rCodeIsAssetItemXTGrowing = DAStatic.Instance.AssetItemStatic.IsAssetItemXTGrowing(infoPlayers.InfoPlayerList[i].Value.IdClip.Value);
                                            // The cast to ReturnCode tests that the lookup
                                            // succeeded. Both success and a true result are
                                            // required, so a failed lookup leaves the last train
                                            // unchanged, just as a clip that is not growing does.
                                            if ((ReturnCode)rCodeIsAssetItemXTGrowing && rCodeIsAssetItemXTGrowing.ReturnValue)
                                            {
                                                // The last train moves to a new clip only when that
                                                // clip differs from the previous one and is reported
                                                // as growing. Otherwise the previous last train is
                                                // kept, and the snap-to-live block below stops
                                                // following it.
                                                xtInfoPolling.LastTrain[i].LsmID.ForceValue = infoPlayers.InfoPlayerList[i].Value.IdClip.Value.LsmID.Value;
                                                xtInfoPolling.LastTrain[i].Camera.ForceValue = infoPlayers.InfoPlayerList[i].Value.IdClip.Value.Camera.Value;
                                                xtInfoPolling.LastTrain[i].LsmSerialNum.ForceValue = infoPlayers.InfoPlayerList[i].Value.IdClip.Value.LsmSerialNum.Value;
                                            }
                                        }
                                        //Save SnapToLive Info
                                        if (xtInfoPolling.LastTrain[i].LsmID.Value == infoPlayers.InfoPlayerList[i].Value.IdClip.Value.LsmID.Value && xtInfoPolling.LastTrain[i].Camera.Value == infoPlayers.InfoPlayerList[i].Value.IdClip.Value.Camera.Value && xtInfoPolling.LastTrain[i].LsmSerialNum.Value == infoPlayers.InfoPlayerList[i].Value.IdClip.Value.LsmSerialNum.Value)
                                        {
                                            //Always refresh if the train is the same
                                            xtInfoPolling.SnapToLiveInfo[i].Train.LsmID.ForceValue = infoPlayers.InfoPlayerList[i].Value.IdClip.Value.LsmID.Value;
                                            // This runs after the last-train update above, so a
                                            // growing clip that was just recorded as the last
                                            // train is also captured as the snap-to-live position
                                            // in the same reply.
                                            xtInfoPolling.SnapToLiveInfo[i].Train.Camera.ForceValue = infoPlayers.InfoPlayerList[i].Value.IdClip.Value.Camera.Value;
                                            xtInfoPolling.SnapToLiveInfo[i].Train.LsmSerialNum.ForceValue = infoPlayers.InfoPlayerList[i].Value.IdClip.Value.LsmSerialNum.Value;
                                            // The primary timecode is stored through Clone cast
                                            // back to TimeCode, and its type is stored alongside
                                            // so the two stay paired.
                                            xtInfoPolling.SnapToLiveInfo[i].TC = (TimeCode)infoPlayers.InfoPlayerList[i].Value.TcClip.Value.PrimaryTc.Clone();
                                            xtInfoPolling.SnapToLiveInfo[i].TCType = infoPlayers.InfoPlayerList[i].Value.TcClip.Value.PrimaryTcType;
                                        }
                                    }
                                    // Status is narrowed to a byte before the bit tests, so only
                                    // its low eight bits matter.
                                    Byte bNewXtStatus = (Byte)infoPlayers.InfoPlayerList[i].Value.Status;
                                    // The test needs bit 7 clear and the low nibble equal to 1.
                                    // Example: 0x01 and 0x11 pass, while 0x81 (bit 7 set) and 0x02
                                    // (nibble 2) fail.
                                    if ((bNewXtStatus & 0x80) == 0 && Convert.ToByte(bNewXtStatus & 0x0F) == 1)
                                    {
                                        // When the status test passes, snap-to-live is overwritten
                                        // with the current clip and timecode even if the clip
                                        // differs from the saved last train, which overrides the
                                        // match rule above.
                                        xtInfoPolling.SnapToLiveInfo[i].Train.LsmID.ForceValue = infoPlayers.InfoPlayerList[i].Value.IdClip.Value.LsmID.Value;
                                        xtInfoPolling.SnapToLiveInfo[i].Train.Camera.ForceValue = infoPlayers.InfoPlayerList[i].Value.IdClip.Value.Camera.Value;
                                        xtInfoPolling.SnapToLiveInfo[i].Train.LsmSerialNum.ForceValue = infoPlayers.InfoPlayerList[i].Value.IdClip.Value.LsmSerialNum.Value;
                                        xtInfoPolling.SnapToLiveInfo[i].TC = (TimeCode)infoPlayers.InfoPlayerList[i].Value.TcClip.Value.PrimaryTc.Clone();
                                        xtInfoPolling.SnapToLiveInfo[i].TCType = infoPlayers.InfoPlayerList[i].Value.TcClip.Value.PrimaryTcType;
                                    }

                                    //EDL-2091 EVO14 Lite : addition TC 0 - no replay on field 2
                                    if (infoPlayers.InfoPlayerList[i].Value.Tc.Value.PrimaryTc.IsNull && infoPlayers.InfoPlayerList[i].Value.Field != 0)
                                        InfraStaticPublic.Instance.Log.AddLog(s_LogType, "CStatusPolling --- Multicam Error - TC value = 0 on Machine " + nMachineNum + "on player " + i + " on field " + infoPlayers.InfoPlayerList[i].Value.Field);

                                    //Raise player's property changed event if there is a change
                                    if (infoPlayer.IdClip.Value.Camera.Value != infoPlayers.InfoPlayerList[i].Value.IdClip.Value.Camera.Value || infoPlayer.IdClip.Value.LsmID.Value != infoPlayers.InfoPlayerList[i].Value.IdClip.Value.LsmID.Value || infoPlayer.IdClip.Value.LsmSerialNum.Value != infoPlayers.InfoPlayerList[i].Value.IdClip.Value.LsmSerialNum.Value)
                                    {
                                        // Each event gets its own new channel descriptor.
                                        // ChannelNum is the 1-based player number, so index 0
                                        // becomes channel 1, and an index above 254 would make
                                        // Convert.ToByte throw.
                                        ILogicEventChannel logicEventChannelinfo = LogicFactoryInternal.Instance.CreateILogicEventChannel("IpClientPlayRespond");
                                        logicEventChannelinfo.RoutageMachineNum = nMachineNum;
                                        logicEventChannelinfo.ChannelNum = Convert.ToByte(i + 1);
                                        logicEventChannelinfo.ChannelType = CIPRemoteConstants.LsmChannelType.IP_PLAYER;
                                        // The clip event fires when any of camera, LsmID or serial
                                        // number differs, and it carries the whole old and new
                                        // identities.
                                        RaiseEvent_playerPropertyChanged_IDClip(LogicFactoryInternal.Instance.CreateILogicStatusPollingChannelValueEventData<IDAIDLSMEx>("IpClientPlayRespond", logicEventChannelinfo, infoPlayer.IdClip.Value, infoPlayers.InfoPlayerList[i].Value.IdClip.Value));
                                    }
                                    // The next-clip identity is compared on the same three parts
                                    // as the current clip and raises its own separate event.
                                    if (infoPlayer.IdNextClip.Value.Camera.Value != infoPlayers.InfoPlayerList[i].Value.IdNextClip.Value.Camera.Value || infoPlayer.IdNextClip.Value.LsmID.Value != infoPlayers.InfoPlayerList[i].Value.IdNextClip.Value.LsmID.Value || infoPlayer.IdNextClip.Value.LsmSerialNum.Value != infoPlayers.InfoPlayerList[i].Value.IdNextClip.Value.LsmSerialNum.Value)
                                    {
                                        ILogicEventChannel logicEventChannelinfo = LogicFactoryInternal.Instance.CreateILogicEventChannel("IpClientPlayRespond");
                                        logicEventChannelinfo.RoutageMachineNum = nMachineNum;
                                        logicEventChannelinfo.ChannelNum = Convert.ToByte(i + 1);
                                        logicEventChannelinfo.ChannelType = CIPRemoteConstants.LsmChannelType.IP_PLAYER;
                                        RaiseEvent_playerPropertyChanged_IDNextClip(LogicFactoryInternal.Instance.CreateILogicStatusPollingChannelValueEventData<IDAIDLSMEx>("IpClientPlayRespond", logicEventChannelinfo, infoPlayer.IdNextClip.Value, infoPlayers.InfoPlayerList[i].Value.IdNextClip.Value));
                                    }
                                    // The playlist number is widened to int for the event payload;
                                    // the old and new values come from the cached and incoming
                                    // players.
                                    if (infoPlayer.NumPLst.Value != infoPlayers.InfoPlayerList[i].Value.NumPLst.Value)
                                    {
                                        ILogicEventChannel logicEventChannelinfo = LogicFactoryInternal.Instance.CreateILogicEventChannel("IpClientPlayRespond");
                                        logicEventChannelinfo.RoutageMachineNum = nMachineNum;
                                        logicEventChannelinfo.ChannelNum = Convert.ToByte(i + 1);
                                        logicEventChannelinfo.ChannelType = CIPRemoteConstants.LsmChannelType.IP_PLAYER;
                                        RaiseEvent_playerPropertyChanged_numPLst(LogicFactoryInternal.Instance.CreateILogicStatusPollingChannelValueEventData<int>("IpClientPlayRespond", logicEventChannelinfo, (int)infoPlayer.NumPLst.Value, (int)infoPlayers.InfoPlayerList[i].Value.NumPLst.Value));
                                    }
                                    // This event fires on an element change or on a
                                    // playlist-number change. A playlist change therefore raises
                                    // both this event and the numPLst event above, in that order.
                                    if (infoPlayer.idElem.Value != infoPlayers.InfoPlayerList[i].Value.idElem.Value || infoPlayer.NumPLst.Value != infoPlayers.InfoPlayerList[i].Value.NumPLst.Value)
                                    {
                                        ILogicEventChannel logicEventChannelinfo = LogicFactoryInternal.Instance.CreateILogicEventChannel("IpClientPlayRespond");
                                        logicEventChannelinfo.RoutageMachineNum = nMachineNum;
                                        logicEventChannelinfo.ChannelNum = Convert.ToByte(i + 1);
                                        logicEventChannelinfo.ChannelType = CIPRemoteConstants.LsmChannelType.IP_PLAYER;
                                        RaiseEvent_playerPropertyChanged_idElem(LogicFactoryInternal.Instance.CreateILogicStatusPollingChannelValueEventData<uint>("IpClientPlayRespond", logicEventChannelinfo, infoPlayer.idElem.Value, infoPlayers.InfoPlayerList[i].Value.idElem.Value));
                                    }
                                    // ForceMode values are cast to int for the event payload, as
                                    // NumPLst is.
                                    if (infoPlayer.ForceMode.Value != infoPlayers.InfoPlayerList[i].Value.ForceMode.Value)
                                    {
                                        ILogicEventChannel logicEventChannelinfo = LogicFactoryInternal.Instance.CreateILogicEventChannel("IpClientPlayRespond");
                                        logicEventChannelinfo.RoutageMachineNum = nMachineNum;
                                        logicEventChannelinfo.ChannelNum = Convert.ToByte(i + 1);
                                        logicEventChannelinfo.ChannelType = CIPRemoteConstants.LsmChannelType.IP_PLAYER;
                                        RaiseEvent_playerPropertyChanged_ForceMode(LogicFactoryInternal.Instance.CreateILogicStatusPollingChannelValueEventData<int>("IpClientPlayRespond", logicEventChannelinfo, (int)infoPlayer.ForceMode.Value, (int)infoPlayers.InfoPlayerList[i].Value.ForceMode.Value));
                                    }
                                    // The audio element is tracked separately from the video
                                    // element, so either one can change alone.
                                    if (infoPlayer.idElemAudio.Value != infoPlayers.InfoPlayerList[i].Value.idElemAudio.Value)
                                    {
                                        ILogicEventChannel logicEventChannelinfo = LogicFactoryInternal.Instance.CreateILogicEventChannel("IpClientPlayRespond");
                                        logicEventChannelinfo.RoutageMachineNum = nMachineNum;
                                        logicEventChannelinfo.ChannelNum = Convert.ToByte(i + 1);
                                        logicEventChannelinfo.ChannelType = CIPRemoteConstants.LsmChannelType.IP_PLAYER;
                                        RaiseEvent_playerPropertyChanged_idElemAudio(LogicFactoryInternal.Instance.CreateILogicStatusPollingChannelValueEventData<uint>("IpClientPlayRespond", logicEventChannelinfo, infoPlayer.idElemAudio.Value, infoPlayers.InfoPlayerList[i].Value.idElemAudio.Value));
                                    }
                                    // The previous-element field idElemPrv is reported through
                                    // RaiseEvent_playerPropertyChanged_idElemPrev with its old and
                                    // new values.
                                    if (infoPlayer.idElemPrv.Value != infoPlayers.InfoPlayerList[i].Value.idElemPrv.Value)
                                    {
                                        ILogicEventChannel logicEventChannelinfo = LogicFactoryInternal.Instance.CreateILogicEventChannel("IpClientPlayRespond");
                                        logicEventChannelinfo.RoutageMachineNum = nMachineNum;
                                        logicEventChannelinfo.ChannelNum = Convert.ToByte(i + 1);
                                        logicEventChannelinfo.ChannelType = CIPRemoteConstants.LsmChannelType.IP_PLAYER;
                                        RaiseEvent_playerPropertyChanged_idElemPrev(LogicFactoryInternal.Instance.CreateILogicStatusPollingChannelValueEventData<uint>("IpClientPlayRespond", logicEventChannelinfo, infoPlayer.idElemPrv.Value, infoPlayers.InfoPlayerList[i].Value.idElemPrv.Value));
                                    }
                                    // The in-point field value set by the user is compared on its
                                    // own; a change to the in-point timecode is handled by the
                                    // InSetByUser check further down.
                                    if (infoPlayer.InSetByUserField.Value != infoPlayers.InfoPlayerList[i].Value.InSetByUserField.Value)
                                    {
                                        ILogicEventChannel logicEventChannelinfo = LogicFactoryInternal.Instance.CreateILogicEventChannel("IpClientPlayRespond");
                                        logicEventChannelinfo.RoutageMachineNum = nMachineNum;
                                        logicEventChannelinfo.ChannelNum = Convert.ToByte(i + 1);
                                        logicEventChannelinfo.ChannelType = CIPRemoteConstants.LsmChannelType.IP_PLAYER;
                                        RaiseEvent_playerPropertyChanged_InSetByUserField(LogicFactoryInternal.Instance.CreateILogicStatusPollingChannelValueEventData<uint>("IpClientPlayRespond", logicEventChannelinfo, infoPlayer.InSetByUserField.Value, infoPlayers.InfoPlayerList[i].Value.InSetByUserField.Value));
                                    }
                                    // The out-point counterpart of the in-point field check above,
                                    // raised as its own event.
                                    if (infoPlayer.OutSetByUserField.Value != infoPlayers.InfoPlayerList[i].Value.OutSetByUserField.Value)
                                    {
                                        ILogicEventChannel logicEventChannelinfo = LogicFactoryInternal.Instance.CreateILogicEventChannel("IpClientPlayRespond");
                                        logicEventChannelinfo.RoutageMachineNum = nMachineNum;
                                        logicEventChannelinfo.ChannelNum = Convert.ToByte(i + 1);
                                        logicEventChannelinfo.ChannelType = CIPRemoteConstants.LsmChannelType.IP_PLAYER;
                                        RaiseEvent_playerPropertyChanged_OutSetByUserField(LogicFactoryInternal.Instance.CreateILogicStatusPollingChannelValueEventData<uint>("IpClientPlayRespond", logicEventChannelinfo, infoPlayer.OutSetByUserField.Value, infoPlayers.InfoPlayerList[i].Value.OutSetByUserField.Value));
                                    }
                                    // This payload comes from FactoryPrivate and carries the old
                                    // and new in-point plus the new TOD and USR values. Changes to
                                    // TOD or USR alone do not trigger it.
                                    if (infoPlayer.InSetByUser.Value != infoPlayers.InfoPlayerList[i].Value.InSetByUser.Value)
                                    {
                                        ILogicEventChannel logicEventChannelinfo = LogicFactoryInternal.Instance.CreateILogicEventChannel("IpClientPlayRespond");
                                        logicEventChannelinfo.RoutageMachineNum = nMachineNum;
                                        logicEventChannelinfo.ChannelNum = Convert.ToByte(i + 1);
                                        logicEventChannelinfo.ChannelType = CIPRemoteConstants.LsmChannelType.IP_PLAYER;
                                        RaiseEvent_playerPropertyChanged_InSetByUser(FactoryPrivate.Instance.CreateILogicStatusPollingTimeCodeEventData(logicEventChannelinfo, infoPlayer.InSetByUser.Value, infoPlayers.InfoPlayerList[i].Value.InSetByUser.Value, infoPlayers.InfoPlayerList[i].Value.InSetByUserTOD.Value, infoPlayers.InfoPlayerList[i].Value.InSetByUserUSR.Value));
                                    }
                                    // The out-point version of the check above, built the same way
                                    // with the new OutSetByUserTOD and OutSetByUserUSR values.
                                    if (infoPlayer.OutSetByUser.Value != infoPlayers.InfoPlayerList[i].Value.OutSetByUser.Value)
                                    {
                                        ILogicEventChannel logicEventChannelinfo = LogicFactoryInternal.Instance.CreateILogicEventChannel("IpClientPlayRespond");
                                        logicEventChannelinfo.RoutageMachineNum = nMachineNum;
                                        logicEventChannelinfo.ChannelNum = Convert.ToByte(i + 1);
                                        logicEventChannelinfo.ChannelType = CIPRemoteConstants.LsmChannelType.IP_PLAYER;
                                        RaiseEvent_playerPropertyChanged_OutSetByUser(FactoryPrivate.Instance.CreateILogicStatusPollingTimeCodeEventData(logicEventChannelinfo, infoPlayer.OutSetByUser.Value, infoPlayers.InfoPlayerList[i].Value.OutSetByUser.Value, infoPlayers.InfoPlayerList[i].Value.OutSetByUserTOD.Value, infoPlayers.InfoPlayerList[i].Value.OutSetByUserUSR.Value));
                                    }
                                    // A single on-air event, carrying only the channel, fires when
                                    // any of six fields differs: element, previous element, or the
                                    // last playlist command's element, on-air field, on-air time
                                    // or type. Subscribers must read the new values themselves.
                                    if (infoPlayer.idElem.Value != infoPlayers.InfoPlayerList[i].Value.idElem.Value || infoPlayer.idElemPrv.Value != infoPlayers.InfoPlayerList[i].Value.idElemPrv.Value || infoPlayer.LastPlayListCommandIdElem.Value != infoPlayers.InfoPlayerList[i].Value.LastPlayListCommandIdElem.Value || infoPlayer.LastPlayListCommandOnAirField.Value != infoPlayers.InfoPlayerList[i].Value.LastPlayListCommandOnAirField.Value || infoPlayer.LastPlayListCommandOnAirTime.Value != infoPlayers.InfoPlayerList[i].Value.LastPlayListCommandOnAirTime.Value || infoPlayer.LastPlayListCommandType.Value != infoPlayers.InfoPlayerList[i].Value.LastPlayListCommandType.Value)
                                    {
                                        ILogicEventChannel logicEventChannelinfo = LogicFactoryInternal.Instance.CreateILogicEventChannel("IpClientPlayRespond");
                                        logicEventChannelinfo.RoutageMachineNum = nMachineNum;
                                        logicEventChannelinfo.ChannelNum = Convert.ToByte(i + 1);
                                        logicEventChannelinfo.ChannelType = CIPRemoteConstants.LsmChannelType.IP_PLAYER;
                                        RaiseEvent_playerPropertyChanged_OnAirChanged(logicEventChannelinfo);
                                    }
                                    // Roll events carry only the new roll state (player, element,
                                    // playing flag, next element), not the old values. The
                                    // element-number change triggers this one.
                                    if (infoPlayer.RollElemPlNum.Value != infoPlayers.InfoPlayerList[i].Value.RollElemPlNum.Value)
                                    {
                                        ILogicEventChannel logicEventChannelinfo = LogicFactoryInternal.Instance.CreateILogicEventChannel("IpClientPlayRespond");
                                        logicEventChannelinfo.RoutageMachineNum = nMachineNum;
                                        logicEventChannelinfo.ChannelNum = Convert.ToByte(i + 1);
                                        logicEventChannelinfo.ChannelType = CIPRemoteConstants.LsmChannelType.IP_PLAYER;
                                        RaiseEvent_playerPropertyChanged_RollElemPlNumChanged(FactoryPrivate.Instance.CreateILogicStatusPollingRollEventData(logicEventChannelinfo, infoPlayers.InfoPlayerList[i].Value.RollPlayerNum.Value, infoPlayers.InfoPlayerList[i].Value.RollElemPlNum.Value, infoPlayers.InfoPlayerList[i].Value.RollModeIsPlaying.Value, infoPlayers.InfoPlayerList[i].Value.RollNextElemPlNum.Value));
                                    }
                                    // This uses the same payload as the event above but fires on a
                                    // change of the playing flag; both fire if both values change.
                                    if (infoPlayer.RollModeIsPlaying.Value != infoPlayers.InfoPlayerList[i].Value.RollModeIsPlaying.Value)
                                    {
                                        ILogicEventChannel logicEventChannelinfo = LogicFactoryInternal.Instance.CreateILogicEventChannel("IpClientPlayRespond");
                                        logicEventChannelinfo.RoutageMachineNum = nMachineNum;
                                        logicEventChannelinfo.ChannelNum = Convert.ToByte(i + 1);
                                        logicEventChannelinfo.ChannelType = CIPRemoteConstants.LsmChannelType.IP_PLAYER;
                                        RaiseEvent_playerPropertyChanged_RollModePlayingChanged(FactoryPrivate.Instance.CreateILogicStatusPollingRollEventData(logicEventChannelinfo, infoPlayers.InfoPlayerList[i].Value.RollPlayerNum.Value, infoPlayers.InfoPlayerList[i].Value.RollElemPlNum.Value, infoPlayers.InfoPlayerList[i].Value.RollModeIsPlaying.Value, infoPlayers.InfoPlayerList[i].Value.RollNextElemPlNum.Value));
                                    }

                                    // This payload adds the new playlist number to the roll state
                                    // and fires when RollPaylistNum differs.
                                    if (infoPlayer.RollPaylistNum.Value != infoPlayers.InfoPlayerList[i].Value.RollPaylistNum.Value)
                                    {
                                        ILogicEventChannel logicEventChannelinfo = LogicFactoryInternal.Instance.CreateILogicEventChannel("IpClientPlayRespond");
                                        logicEventChannelinfo.RoutageMachineNum = nMachineNum;
                                        logicEventChannelinfo.ChannelNum = Convert.ToByte(i + 1);
                                        logicEventChannelinfo.ChannelType = CIPRemoteConstants.LsmChannelType.IP_PLAYER;
                                        RaiseEvent_playerPropertyChanged_RollPaylistNumChanged(FactoryPrivate.Instance.CreateILogicStatusPollingRollPlayListEventData(logicEventChannelinfo, infoPlayers.InfoPlayerList[i].Value.RollPaylistNum.Value, infoPlayers.InfoPlayerList[i].Value.RollPlayerNum.Value, infoPlayers.InfoPlayerList[i].Value.RollElemPlNum.Value, infoPlayers.InfoPlayerList[i].Value.RollModeIsPlaying.Value, infoPlayers.InfoPlayerList[i].Value.RollNextElemPlNum.Value));
                                    }

                                    // This fires on a next-element change with the same playlist
                                    // payload. One reply can raise up to four roll events for a
                                    // player.
                                    if (infoPlayer.RollNextElemPlNum.Value != infoPlayers.InfoPlayerList[i].Value.RollNextElemPlNum.Value)
                                    {
                                        ILogicEventChannel logicEventChannelinfo = LogicFactoryInternal.Instance.CreateILogicEventChannel("IpClientPlayRespond");
                                        logicEventChannelinfo.RoutageMachineNum = nMachineNum;
                                        logicEventChannelinfo.ChannelNum = Convert.ToByte(i + 1);
                                        logicEventChannelinfo.ChannelType = CIPRemoteConstants.LsmChannelType.IP_PLAYER;
                                        RaiseEvent_playerPropertyChanged_RollNextElemPlNumChanged(FactoryPrivate.Instance.CreateILogicStatusPollingRollPlayListEventData(logicEventChannelinfo, infoPlayers.InfoPlayerList[i].Value.RollPaylistNum.Value, infoPlayers.InfoPlayerList[i].Value.RollPlayerNum.Value, infoPlayers.InfoPlayerList[i].Value.RollElemPlNum.Value, infoPlayers.InfoPlayerList[i].Value.RollModeIsPlaying.Value, infoPlayers.InfoPlayerList[i].Value.RollNextElemPlNum.Value));
                                    }
                                }
                            }
                        }
                        // This counts replies whose machine has a configuration, whether or not
                        // the machine was in the cache or any player bit was selected. A reply
                        // that throws earlier is not counted.
                        ++s_CounterReceivePlayer;
                    }
                }
            }
            catch (Exception exception)
            {
                // The exception is logged under s_LogType and not rethrown, so the caller never
                // sees a failure and the cache may be left partly updated for this machine.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exception);
            }
        }
        #endregion
    }
}
