/*
 * Answers status queries for polled machines from per-machine polling clients held in
 * s_XtInfoPolling, and falls back to a live request through the IPDP static for the on-air check.
 * That live path resets shared static fields and a wait handle, then sends a command that yields a
 * ticket. It then blocks for up to one second, while the NACK and multicam-error handlers compare
 * each reply's ticket with the stored tickets and signal the matching wait handles. The
 * registration checks scan the configuration lists under a lock on s_XtConfiguration, and two of
 * them throttle repeated queries per machine and command through counters in
 * s_MasterAcceptMessage. ExecuteCommand rotates the managed-machine list to choose the LTC
 * machine.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.Runtime.CompilerServices;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Logic.LogicStatusPollingClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using DAF = TORBETOR.IPDirector.DataAccess.DAFactory;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    internal partial class StatusPollingClient : IInfraMonitorable, ILogicStatusPollingClientInternal, ILogicStatusPollingClient
    {
        #region Events
        /// <summary>
        /// Handles a NACK reply by reading the message info and comparing its ticket against each
        /// pending request ticket, so one reply releases whichever waiter's stored ticket matches.
        /// </summary>
        private void Event_Nack(object sender, ILogicEventData e)
        {
            try
            {
                ILogicEventData Event = (ILogicEventData)e;

                // Parameters must be an object array whose first element implements ILogicMsgInfo;
                // any other shape throws an invalid cast or index exception, which the catch below
                // logs, and then no wait handle is set.
                uint SenderMachineID = ((ILogicMsgInfo)((object[])Event.Parameters)[0]).MachineID;
                LogicSocketStaticType SenderApplicationID = ((ILogicMsgInfo)((object[])Event.Parameters)[0]).ApplicationID;
                bool HasTimeStamp = ((ILogicMsgInfo)((object[])Event.Parameters)[0]).HasTimeStamp;
                ILogicTimeStamp TimeStamp = ((ILogicMsgInfo)((object[])Event.Parameters)[0]).TimeStamp;
                uint Ticket = ((ILogicMsgInfo)((object[])Event.Parameters)[0]).Ticket;

                if (Ticket == s_TicketTcIn)
                    s_ManualResetEventTcIn.Set();

                if (Ticket == s_TicketTcToField)
                {
                    // The result is set to zero before signalling, so a waiter woken by a NACK
                    // reads 0 rather than a value left from an earlier request.
                    s_ValueTcToField = 0;
                    s_ManualResetEventTcToField.Set();
                }

                if (Ticket == s_TicketFieldToTC)
                {
                    // Both timecodes are replaced with default TimeCode values before the waiter
                    // is released.
                    s_ValueFieldToTCTod = new TimeCode();
                    s_ValueFieldToTCUsr = new TimeCode();
                    s_ManualResetEventFieldToTC.Set();
                }

                if (Ticket == s_TicketIsPlayerOnAir)
                {
                    // No result value is written here, so IsPlayerOnAir returns whatever
                    // s_ValueIsPlayerOnAir holds, which it set to false just before sending the
                    // request.
                    s_ManualResetEventsPlayerOnAir.Set();
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Does the same ticket matching and default-result signalling as Event_Nack, for the error
        /// event of the multicam-system respond source that IsPlayerOnAir subscribes to.
        /// </summary>
        private void Event_MulticamError(object sender, ILogicEventData e)
        {
            try
            {
                ILogicEventData Event = (ILogicEventData)e;

                uint SenderMachineID = ((ILogicMsgInfo)((object[])Event.Parameters)[0]).MachineID;
                LogicSocketStaticType SenderApplicationID = ((ILogicMsgInfo)((object[])Event.Parameters)[0]).ApplicationID;
                bool HasTimeStamp = ((ILogicMsgInfo)((object[])Event.Parameters)[0]).HasTimeStamp;
                ILogicTimeStamp TimeStamp = ((ILogicMsgInfo)((object[])Event.Parameters)[0]).TimeStamp;
                uint Ticket = ((ILogicMsgInfo)((object[])Event.Parameters)[0]).Ticket;

                if (Ticket == s_TicketTcIn)
                    s_ManualResetEventTcIn.Set();

                if (Ticket == s_TicketTcToField)
                {
                    s_ValueTcToField = 0;
                    // The timecode-to-field and field-to-timecode branches set
                    // their own wait handles.
                    s_ManualResetEventTcToField.Set();
                }

                if (Ticket == s_TicketFieldToTC)
                {
                    s_ValueFieldToTCTod = new TimeCode();
                    s_ValueFieldToTCUsr = new TimeCode();
                    s_ManualResetEventFieldToTC.Set();
                }

                if (Ticket == s_TicketIsPlayerOnAir)
                {
                    s_ManualResetEventsPlayerOnAir.Set();
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        #endregion

        #region member functions
        /// <summary>
        /// Returns the on-air flag of one player, first from the machine's cached polling data and
        /// otherwise by a blocking request that waits at most one second; a timeout, an exception
        /// or a missing IPDP static all yield false.
        /// </summary>
        public bool IsPlayerOnAir(uint _MachineID, byte _PlayerIndex)
        {
            try
            {
                ILogicXtInfoPollingClient XtInfoPolling;
                if (s_XtInfoPolling.TryGetValue(_MachineID, out XtInfoPolling))
                {
                    // The list element is cast to DataPrimitif<IDAIPDirectorZalneVel> and its
                    // OnAir value to bool; a failed cast or index lookup lands in the outer catch
                    // and the method returns false.
                    return (bool)((DataPrimitif<IDAIPDirectorZalneVel>)XtInfoPolling.IPDirectorZalneVels.IPDirecorZalneVelList[_PlayerIndex]).Value.OnAir;
                }

                else if (LogicStaticInternal.Instance.IpdpStatic != null)
                {
                    try
                    {

                        // The reply, error and NACK handlers are subscribed before the request is
                        // sent, so a reply that arrives during the wait reaches them.
                        LogicStaticInternal.Instance.MulticamSystemRespondStatic.Event_DataReceived += new TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicMulticamSystemRespond, ILogicEventData>.IPEventEventHandler(Event_MulticamSystemRespond);
                        LogicStaticInternal.Instance.MulticamSystemRespondStatic.Event_DataReceivedError += new TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicMulticamSystemRespond, ILogicEventData>.IPEventEventHandler(Event_MulticamError);
                        LogicStaticInternal.Instance.NACKRespondStatic.Event_DataReceived += new TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicNACKRespond, ILogicEventData>.IPEventEventHandler(Event_Nack);

                        // The player index, the result and the wait handle are shared statics;
                        // resetting the handle before sending stops a signal left by an earlier
                        // request from ending this wait at once.
                        s_PlayerIndexIsPlayerOnAir = _PlayerIndex;
                        s_ValueIsPlayerOnAir = false;
                        s_ManualResetEventsPlayerOnAir.Reset();

                        // The request's ticket is written to s_TicketIsPlayerOnAir, and the
                        // handlers compare against it to decide whether to set the wait handle.
                        LogicStaticInternal.Instance.IpdpStatic.MulticamSystemCommand.GetIPDirectorZalneVel(_MachineID, LogicSocketStaticType.LogicSocketStaticType_GPICommManager, 0xff, UInt16.MaxValue, out s_TicketIsPlayerOnAir);

                        // Waits up to 1000 ms; on timeout the error is logged and control falls
                        // through to the final return false.
                        if (s_ManualResetEventsPlayerOnAir.WaitOne(1000, true))
                            return s_ValueIsPlayerOnAir;
                        else
                            InfraStaticPublic.Instance.Log.AddError(s_LogType, "GetIpDirectorZalneVel : XT don't respond under 1 second");
                    }
                    catch (Exception ex)
                    {
                        InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                    }
                    finally
                    {
                        // Runs on success, timeout and exception alike, removing the three
                        // subscriptions added above.
                        LogicStaticInternal.Instance.MulticamSystemRespondStatic.Event_DataReceived -= new TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicMulticamSystemRespond, ILogicEventData>.IPEventEventHandler(Event_MulticamSystemRespond);
                        LogicStaticInternal.Instance.MulticamSystemRespondStatic.Event_DataReceivedError -= new TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicMulticamSystemRespond, ILogicEventData>.IPEventEventHandler(Event_MulticamError);
                        LogicStaticInternal.Instance.NACKRespondStatic.Event_DataReceived -= new TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPEvent<ILogicNACKRespond, ILogicEventData>.IPEventEventHandler(Event_Nack);

                    }

                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // A thread abort returns false without logging.
                return false;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            return false;

        }

        /// <summary>
        /// Takes the lock on s_CdmInfoPolling and returns null on every path, so callers must treat
        /// null as the normal result.
        /// </summary>
        public IDACdm2EncoderStatus GetCdm2EncoderStatus(int SourceItem)
        {
            try
            {
                lock (s_CdmInfoPolling)
                {
                    return null;
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                return null;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return null;
            }
        }


        /// <summary>
        /// Like GetCdm2EncoderStatus, this returns null on every path after taking the same lock.
        /// </summary>
        public IDACdm2ServerStatus GetCdm2ServerStatus(int SourceItem)
        {
            try
            {
                lock (s_CdmInfoPolling)
                {
                    return null;
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                return null;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return null;
            }
        }

        /// <summary>
        /// Reads the single shared LTC calculation and does not use MachineID; if s_LTCCalculcated
        /// or its TC_Calculated is null, the access throws, is logged, and a default TimeCode is
        /// returned.
        /// </summary>
        public TimeCode GetLTCCalculated(uint MachineID)
        {
            try
            {
                return s_LTCCalculcated.TC_Calculated.TOD;
            }
            catch (System.Threading.ThreadAbortException)
            {
                return new TimeCode();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return new TimeCode();
            }
        }

        /// <summary>
        /// Returns the time-of-day part of the machine's calculated now-line, or a default TimeCode
        /// when the machine has no polling client or no calculation yet.
        /// </summary>
        public TimeCode GetTimeLineNowLineCalculcated(uint MachineID)
        {
            try
            {

                ILogicXtInfoPollingClient XtInfoPolling;
                if (s_XtInfoPolling.TryGetValue(MachineID, out XtInfoPolling))
                {
                    // Only TimeLineNowLineCalculcated is null-checked; a null TC_Calculated
                    // throws, is logged, and a default TimeCode is returned.
                    if (XtInfoPolling.TimeLineNowLineCalculcated != null)
                        return XtInfoPolling.TimeLineNowLineCalculcated.TC_Calculated.TOD;
                }
                return new TimeCode();
            }
            catch (System.Threading.ThreadAbortException)
            {
                return new TimeCode();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return new TimeCode();
            }
        }

        /// <summary>
        /// Returns the per-player calculations of the machine's polling client, or null when
        /// s_XtInfoPolling has no client for that machine, so callers must check for null.
        /// </summary>
        public ILogicInfoPlayerCalculcated[] GetInfoPlayersCalculated(uint MachineID)
        {
            try
            {

                ILogicXtInfoPollingClient XtInfoPolling;
                if (s_XtInfoPolling.TryGetValue(MachineID, out XtInfoPolling))
                {
                    return XtInfoPolling.InfoPlayerCalculcated;
                }
                return null;
            }
            catch (System.Threading.ThreadAbortException)
            {
                return null;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return null;
            }
           
        }

        /// <summary>
        /// Does the same lookup for the remaining-time calculations; with no separate
        /// ThreadAbortException catch, an abort here reaches the general catch and is logged.
        /// </summary>
        public ILogicInfoPlayerCalculcated[] GetInfoPlayersCalculated_RemainingTime(uint MachineID)
        {
            try
            {
                ILogicXtInfoPollingClient XtInfoPolling;
                if (s_XtInfoPolling.TryGetValue(MachineID, out XtInfoPolling))
                {
                    return XtInfoPolling.InfoPlayerCalculcated_RemainingTime;
                }
                return null;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return null;
            }

        }

        /// <summary>
        /// Does the same lookup for recorder calculations, returning null for an unknown machine or
        /// on any exception.
        /// </summary>
        public ILogicInfoRecorderCalculcated[] GetInfoRecordersCalculated(uint MachineID)
        {
            try
            {

                ILogicXtInfoPollingClient XtInfoPolling;
                if (s_XtInfoPolling.TryGetValue(MachineID, out XtInfoPolling))
                {
                     return XtInfoPolling.InfoRecorderCalculcated;
                }
                return null;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                return null;
            }

        }


        public void ViewDebugWnd()
        {
        }


        /// <summary>
        /// Reports whether any CDM configuration entry carries the given source item ID; an
        /// exception is logged and returns false unless a match was already found.
        /// </summary>
        bool IsSourceItemFound(int _SourceItemID)
        {
            bool IsFound = false;

            try
            {
                // The lock is taken on s_XtConfiguration while s_CdmConfiguration is iterated, so
                // this scan is serialised with the XT configuration scans below.
                lock (s_XtConfiguration)
                {
                    foreach (CdmCConfigurationStatusPoolings cdmCConfigurationStatusPoolings in s_CdmConfiguration.Values)
                    {
                        foreach (CdmCConfigurationStatusPooling value in cdmCConfigurationStatusPoolings.aCdm)
                        {
                            if (value.SourceItemId == _SourceItemID)
                            {
                                IsFound = true;
                                // The break leaves only the inner loop; the outer loop goes on
                                // scanning other configurations, but IsFound stays true.
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            return IsFound;
        }

        /// <summary>
        /// Reports whether the machine appears in any XT configuration and also has a polling
        /// client; while master polling is active, most calls return false without searching.
        /// </summary>
        bool IsMachineFound(uint _MachineID, LogicStatusPollingClientCommandType _CommandType)
        {
            bool IsFound = false;
            bool ContinueToSearch = true;

            try
            {
                // Throttle: the counter for this machine and command starts at 0 on the first call
                // and rises by one per call, and the search runs only when it passes 4. Traced:
                // calls 1 to 5 hold 0 to 4 and return false, call 6 reaches 5, resets to 0 and
                // searches, calls 7 to 10 skip, and call 11 searches again.
                if (s_MasterStatusPoolingActivated)
                {
                    if (!s_MasterAcceptMessage.ContainsKey(_MachineID))
                        s_MasterAcceptMessage.Add(_MachineID, new Dictionary<LogicStatusPollingClientCommandType, byte>());

                    if (!s_MasterAcceptMessage[_MachineID].ContainsKey(_CommandType))
                        s_MasterAcceptMessage[_MachineID].Add(_CommandType, 0);
                    else
                        s_MasterAcceptMessage[_MachineID][_CommandType]++;

                    if (s_MasterAcceptMessage[_MachineID][_CommandType] > 4)
                        s_MasterAcceptMessage[_MachineID][_CommandType] = 0;
                    else
                        ContinueToSearch = false;
                }

                if (ContinueToSearch)
                {
                    lock (s_XtConfiguration)
                    {
                        foreach (XtCConfigurationStatusPoolings xtCConfigurationStatusPoolings in s_XtConfiguration.Values)
                        {
                            foreach (ILogicXtConfigurationStatusPooling value in xtCConfigurationStatusPoolings.aMachine)
                            {
                                if (value.IdMachine == _MachineID)
                                {
                                    IsFound = true;
                                    break;
                                }
                            }
                        }
                    }

                    // A machine listed in the configuration but without an entry in
                    // s_XtInfoPolling counts as not found.
                    if (IsFound && !s_XtInfoPolling.ContainsKey(_MachineID))
                        IsFound = false;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            return IsFound;
        }

        /// <summary>
        /// Checks whether any configuration entry for the machine has the bit for play channel
        /// _PlayNum set in its play-registration mask, with channels numbered from 1.
        /// </summary>
        public bool IsRegistredPlay(uint _MachineID, byte _PlayNum)
        {
            bool IsFound = false;
            byte bMask_Play = 0;

            try
            {
                // Channel 1 gives 0x01 and channel 8 gives 0x80. Channel 9 gives 256, which the
                // byte cast turns into 0, and channel 0 shifts by -1, which C# masks to 31, also
                // giving 0 after the cast, so neither matches anything.
                bMask_Play = (byte)(1 << (_PlayNum - 1));

                lock (s_XtConfiguration)
                {
                    foreach (XtCConfigurationStatusPoolings xtCConfigurationStatusPoolings in s_XtConfiguration.Values)
                    {
                        foreach (ILogicXtConfigurationStatusPooling value in xtCConfigurationStatusPoolings.aMachine)
                        {
                            if (value.IdMachine == _MachineID && ((value.ablnPlayChannelRegistering & bMask_Play) != 0))
                            {
                                IsFound = true;
                                break;
                            }
                        }
                        // Stops the outer loop as soon as a match is found, so later
                        // configurations are not scanned.
                        if (IsFound)
                            break;
                    }
                }
            }

            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            return IsFound;
        }

        /// <summary>
        /// Runs the same scan as IsRegistredPlay against the record-registration mask, with
        /// _PlayNum as the record channel number; channel 16 gives 0x8000, while channel 17 gives
        /// 65536, which the ushort cast turns into 0 so it matches nothing.
        /// </summary>
        public bool IsRegistredRec(uint _MachineID, byte _PlayNum)
        {
            bool IsFound = false;
            ushort bMask_Rec = 0;

            try
            {
                // The mask is cast to ushort, so record channels 1 to 16 can match, as
                // GetGlobalConfigForMachine carries record masks as ushort.
                bMask_Rec = (ushort)(1 << (_PlayNum - 1));

                lock (s_XtConfiguration)
                {
                    foreach (XtCConfigurationStatusPoolings xtCConfigurationStatusPoolings in s_XtConfiguration.Values)
                    {
                        foreach (ILogicXtConfigurationStatusPooling value in xtCConfigurationStatusPoolings.aMachine)
                        {
                            if (value.IdMachine == _MachineID && ((value.ablnRecChannelRegistering & bMask_Rec) != 0))
                            {
                                IsFound = true;
                                break;
                            }
                        }
                        if (IsFound)
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);

            }
            return IsFound;
        }

        /// <summary>
        /// Runs the same scan against the VTR-registration mask, with a byte mask as in
        /// IsRegistredPlay, so only VTR channels 1 to 8 can match.
        /// </summary>
        public bool IsRegistredVTR(uint _MachineID, byte _VtrChannelNumber)
        {
            bool IsFound = false;
            byte bMask_Rec = 0;

            try
            {

                bMask_Rec = (byte)(1 << (_VtrChannelNumber - 1));

                lock (s_XtConfiguration)
                {
                    foreach (XtCConfigurationStatusPoolings xtCConfigurationStatusPoolings in s_XtConfiguration.Values)
                    {
                        foreach (ILogicXtConfigurationStatusPooling value in xtCConfigurationStatusPoolings.aMachine)
                        {
                            if (value.IdMachine == _MachineID && ((value.ablnVtrChannelRegistering & bMask_Rec) != 0))
                            {
                                IsFound = true;
                                break;
                            }
                        }
                        if (IsFound)
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);

            }
            return IsFound;
        }


        /// <summary>
        /// ORs together the play, record, VTR and to-calculate masks of every configuration entry
        /// for the machine, across all configurations. It returns true only when at least one entry
        /// exists and the machine has a polling client.
        /// </summary>
        public bool GetGlobalConfigForMachine(uint _MachineID, out byte _MaskPlay, out ushort _MaskRec, out byte _MaskVtr, out byte _MaskPlayToCalulate, out ushort _MaskRecToCalulate, LogicStatusPollingClientCommandType _CommandType)
        {
            bool IsFound = false;
            bool ContinueToSearch = true;

            // All outputs start at zero, so a throttled call or a machine with no configuration
            // entry leaves them 0; a false return can still carry masks when the machine is
            // configured but has no polling client.
            _MaskPlay = 0;
            _MaskRec = 0;
            _MaskVtr = 0;
            _MaskPlayToCalulate = 0;
            _MaskRecToCalulate = 0;

            try
            {
                // The same five-call throttle as in IsMachineFound applies, except that the None
                // command type bypasses it and always searches.
                if (s_MasterStatusPoolingActivated && (_CommandType != LogicStatusPollingClientCommandType.LogicStatusPollingClientCommandType_None))
                {
                    if (!s_MasterAcceptMessage.ContainsKey(_MachineID))
                        s_MasterAcceptMessage.Add(_MachineID, new Dictionary<LogicStatusPollingClientCommandType, byte>());

                    if (!s_MasterAcceptMessage[_MachineID].ContainsKey(_CommandType))
                        s_MasterAcceptMessage[_MachineID].Add(_CommandType, 0);
                    else
                        s_MasterAcceptMessage[_MachineID][_CommandType]++;

                    if (s_MasterAcceptMessage[_MachineID][_CommandType] > 4)
                        s_MasterAcceptMessage[_MachineID][_CommandType] = 0;
                    else
                        ContinueToSearch = false;
                }

                if (ContinueToSearch)
                {
                    lock (s_XtConfiguration)
                    {
                        foreach (XtCConfigurationStatusPoolings xtCConfigurationStatusPoolings in s_XtConfiguration.Values)
                        {
                            foreach (ILogicXtConfigurationStatusPooling value in xtCConfigurationStatusPoolings.aMachine)
                            {
                                // There is no break, so a machine listed in two configurations
                                // gets the union of their masks, for example play masks 0x03 and
                                // 0x04 give 0x07.
                                if (value.IdMachine == _MachineID)
                                {
                                    IsFound = true;
                                    _MaskPlay |= value.ablnPlayChannelRegistering;
                                    _MaskRec |= value.ablnRecChannelRegistering;
                                    _MaskVtr |= value.ablnVtrChannelRegistering;
                                    _MaskPlayToCalulate |= value.ablnPlayChannelRegisteringToCalculate;
                                    _MaskRecToCalulate |= value.ablnRecChannelRegisteringToCalculate;
                                }
                            }
                        }
                    }

                    if (IsFound && !s_XtInfoPolling.ContainsKey(_MachineID))
                        IsFound = false;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
            return IsFound;
        }

        /// <summary>
        /// For the event command numbered 0, rotates s_ManagedMachine and makes its new first entry
        /// the LTC machine; any other command type or number does nothing.
        /// </summary>
        public void ExecuteCommand(Int32 _IDSession, IInfraCommand _Command)
        {
            try
            {
                if (_Command.Type == InfraValueType.InfraValueType_EVENT)
                {
                    if (_Command.NumCommand == 0)
                    {
                        // Removes every zero ID first, stepping the index back after each removal
                        // so the element that slid into the freed slot is checked too.
                        for (int iIndex = 0; iIndex < s_ManagedMachine.Count; iIndex++)
                        {
                            if (s_ManagedMachine[iIndex] == 0)
                            {
                                s_ManagedMachine.RemoveAt(iIndex);
                                iIndex--;
                            }
                        }

                        // Moves the head to the tail; for example, [0, 5, 7, 9] becomes [5, 7, 9]
                        // after the zero pass and then [7, 9, 5], so s_LTCMachineID becomes 7. If
                        // no IDs remain, reading element 0 throws, the catch logs it, and
                        // s_LTCMachineID is left unchanged.
                        uint iMachineID = s_ManagedMachine[0];
                        s_ManagedMachine.RemoveAt(0);
                        s_ManagedMachine.Add(iMachineID);

                        s_LastRespondGetMasterTCIn = System.DateTime.Now;
                        s_LTCMachineID = s_ManagedMachine[0];
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        #endregion
    }
}
