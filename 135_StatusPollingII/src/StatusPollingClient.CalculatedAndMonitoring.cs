/*
 * Serves a status-polling client's machine and timecode state to callers and to a monitoring
 * screen. Most getters read the shared per-machine polling dictionary s_XtInfoPolling or the
 * configuration tables under a lock on that collection, and return a default TimeCode, null or
 * false when the machine is absent or a call throws. IsPlayerOnAir falls back to a live request
 * through s_AVSP when no polled data exists: it subscribes the reply handlers, records the ticket
 * and waits up to one second. Event_Nack and Event_MulticamError match a reply's ticket against
 * the pending request tickets, store fallback values and release the waiter. IsMachineFound and
 * GetGlobalConfigForMachine share a per-machine, per-command counter that lets only some calls
 * through while master polling is active. The IMonitorable members build the diagnostics grid and
 * lists, and rotate the machine that supplies the LTC.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net.Sockets;

using MonitoringManager;
using ErrorManager;
using CLog = Log.CLog;
using System.Data.SqlClient;
using System.Data;

using System.Drawing;
using JalreDor;

using CAVSP;                               // Multicam AVSP-IP

namespace StatusPollingII
{
    public partial class StatusPollingClient : IMonitorable
    {        

        #region Private member Event

        // -----------------------------------------------------------------------
        // Nack Event
        // -----------------------------------------------------------------------
        private static void Event_Nack(object sender, EventArgs e)
        {
            // Handles a negative acknowledgement by matching its ticket against each pending
            // request and releasing that request's waiter. The Tc-to-field and field-to-TC slots
            // are reset to zero or a default TimeCode first, so the waiter reads a fallback value
            // instead of a stale one. The objParameters array must hold a CMsgInfo at index 0. If
            // any cast fails, the exception is logged and no waiter is set, so the waiting call
            // only ends through its own timeout.
            try
            {
                RenlaNix.CEventData CEventData = (RenlaNix.CEventData)e;
                // Each field is read by casting the same first parameter again. The ticket is the
                // only value that steers what happens next.
                UInt32 MachineID = ((CMsgInfo)(((Object[])CEventData.objParameters)[0])).MachineID;
                byte ApplicationID = ((CMsgInfo)(((Object[])CEventData.objParameters)[0])).ApplicationID;
                bool HasTimeStamp = ((CMsgInfo)(((Object[])CEventData.objParameters)[0])).HasTimeStamp;
                IpdDataObject.TimeStamp TimeStamp = ((CMsgInfo)(((Object[])CEventData.objParameters)[0])).TimeStamp;
                uint Ticket = ((CMsgInfo)(((Object[])CEventData.objParameters)[0])).Ticket;
                // Each check is a separate if rather than an else-if, so one ticket that equals
                // several pending tickets releases all of those waiters.
                if (Ticket == s_TicketTcIn)
                {
                    s_ManualResetEventTcIn.Set();
                }
                if (Ticket == s_TicketTcToField)  // GetTimeCodeMulticamTc2Field
                {
                    s_ValueTcToField = 0;
                    s_ManualResetEventTcToField.Set();
                }
                if (Ticket == s_TicketFieldToTC)  // GetFieldMulticamTc2Tod // GetFieldMulticamTc2Usr 
                {
                    s_ValueFieldToTCTod = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                    s_ValueFieldToTCUsr = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                    s_ManualResetEventFieldToTC.Set();
                }
                // Only the event is set here. s_ValueIsPlayerOnAir keeps the false that
                // IsPlayerOnAir stored before sending, so a refused request reads as not on air.
                if (Ticket == s_TicketIsPlayerOnAir)
                {
                    s_ManualResetEventsPlayerOnAir.Set();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Handles a receive error from the multicam response channel exactly like a negative
        /// acknowledgement. The pending request whose ticket matches is released with the same zero
        /// or default fallback values, and a failed cast is logged without setting any waiter.
        /// </summary>
        private static void Event_MulticamError(object sender, EventArgs e)
        {
            try
            {
                RenlaNix.CEventData CEventData = (RenlaNix.CEventData)e;
                UInt32 MachineID = ((CMsgInfo)(((Object[])CEventData.objParameters)[0])).MachineID;
                byte ApplicationID = ((CMsgInfo)(((Object[])CEventData.objParameters)[0])).ApplicationID;
                bool HasTimeStamp = ((CMsgInfo)(((Object[])CEventData.objParameters)[0])).HasTimeStamp;
                IpdDataObject.TimeStamp TimeStamp = ((CMsgInfo)(((Object[])CEventData.objParameters)[0])).TimeStamp;
                uint Ticket = ((CMsgInfo)(((Object[])CEventData.objParameters)[0])).Ticket;
                if (Ticket == s_TicketTcIn)
                {
                    s_ManualResetEventTcIn.Set();
                }
                if (Ticket == s_TicketTcToField)  // GetTimeCodeMulticamTc2Field
                {
                    s_ValueTcToField = 0;
                    s_ManualResetEventTcToField.Set();
                }
                if (Ticket == s_TicketFieldToTC)  // GetFieldMulticamTc2Tod // GetFieldMulticamTc2Usr 
                {
                    s_ValueFieldToTCTod = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                    s_ValueFieldToTCUsr = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                    s_ManualResetEventFieldToTC.Set();
                }
                if (Ticket == s_TicketIsPlayerOnAir)
                {
                    s_ManualResetEventsPlayerOnAir.Set();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }

        #endregion

        /// <summary>
        /// Reports whether player _PlayerIndex of a machine is on air. Polled data is used first.
        /// When the machine is not in the polling dictionary, one synchronous request is sent
        /// through s_AVSP and the reply is awaited for up to one second. The method returns false
        /// when no data exists, when the request times out or when anything throws.
        /// </summary>
        public static bool IsPlayerOnAir(UInt32 _MachineID, byte _PlayerIndex)
        {
            try
            {
                // The lock covers only the cache lookup and is released before any network
                // request, so a slow machine never holds up other readers of s_XtInfoPolling.
                lock (s_XtInfoPolling)
                {
                    if (s_XtInfoPolling.ContainsKey(_MachineID))
                    {
                        // The player index is used directly as a list position. An index past the
                        // list end throws, is logged by the outer catch and yields false. The cast
                        // to bool also throws, again giving false, if OnAir holds no value.
                        return (bool)s_XtInfoPolling[_MachineID].IPDirectorZalneVels.IPDirecorZalneVelList[_PlayerIndex].Value.OnAir;
                    }  
                }
                // With no s_AVSP connection and no polled entry, no request can be made and the
                // method falls through to return false.
                if (s_AVSP != null)
                {
                    try
                    {
                        // The handlers are attached only for the duration of this request and
                        // detached in the finally block. Removing a new delegate works because
                        // delegates to the same static method compare equal.
                        MulticamSystemRespond.Event_DataReceived += new EventHandler(Event_MulticamSystemRespond);
                        MulticamSystemRespond.Event_DataReceivedError += new EventHandler(Event_MulticamError);
                        NACKRespond.Event_DataReceived += new EventHandler(Event_Nack);

                        // These statics carry the request state between this thread and the reply
                        // handlers, which run on another thread and find the request by its
                        // ticket.
                        s_PlayerIndexIsPlayerOnAir = _PlayerIndex;                        
                        s_ValueIsPlayerOnAir = false;
                        // The event is reset before the request is sent, so a Set left over from
                        // an earlier request cannot end this wait at once.
                        s_ManualResetEventsPlayerOnAir.Reset();
                        // The request's ticket is written to s_TicketIsPlayerOnAir through the out
                        // parameter. The handlers compare each reply's ticket with that value.
                        s_AVSP.MulticamSystemCommand.GetIPDirectorZalneVel(_MachineID, 1, 0xFF, 0xFFFF, out s_TicketIsPlayerOnAir);
                        // The wait is 1000 ms. A true result means a handler set the event, and
                        // the answer is whatever the handlers left in s_ValueIsPlayerOnAir.
                        if (s_ManualResetEventsPlayerOnAir.WaitOne(1000, true))
                        {
                            return s_ValueIsPlayerOnAir;
                        }
                        else
                        {
                            CLog.Log.AddError(s_LogType, "GetIpDirectorZalneVel : XT don't respond under 1 second");
                        }
                    }
                    catch(Exception ex)
                    {
                        CLog.Log.AddException(s_LogType, ex);
                    }
                    finally
                    {
                        // Detaching in finally guarantees the handlers are removed after a timeout
                        // or an exception, so replies to later requests are not handled twice.
                        MulticamSystemRespond.Event_DataReceived -= new EventHandler(Event_MulticamSystemRespond);
                        MulticamSystemRespond.Event_DataReceivedError -= new EventHandler(Event_MulticamError);
                        NACKRespond.Event_DataReceived -= new EventHandler(Event_Nack);
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // On an abort the runtime raises ThreadAbortException again at the end of this
                // catch unless the abort is reset. The catch only keeps the abort from being
                // logged as an error.
                return false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
            return false;
        }
        public static IpdDataObject.Cdm2EncoderStatus GetCdm2EncoderStatus(int SourceItem)
        {
            try
            {
                lock (s_CdmInfoPolling)
                {
                    return null;
                }
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
                return null;
            }
        }

        public static IpdDataObject.Cdm2ServerStatus GetCdm2ServerStatus(int SourceItem)
        {
            try
            {
                lock (s_CdmInfoPolling)
                {
                    return null;
                }
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the time-of-day part of the shared calculated LTC. Any exception, such as a null
        /// part of the chain, is logged and gives a default TimeCode.
        /// </summary>
        public static TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode GetLTCCalculated(UInt32 MachineID)
        {
            try
            {
                return s_LTCCalculcated.TC_Calculated.TOD.Value;
            }
            catch (ThreadAbortException)
            {
                return new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
                return new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
            }
        }

        /// <summary>
        /// Returns the calculated now-line of a machine's timeline. A default TimeCode comes back
        /// when the machine is not polled or its timeline has not yet been calculated.
        /// </summary>
        public static TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode GetTimeLineNowLineCalculcated(UInt32 MachineID)
        {
            try
            {
                lock (s_XtInfoPolling)
                {
                    if (s_XtInfoPolling.ContainsKey(MachineID))
                    {
                        // The null check separates a machine that is polled but has no timeline
                        // calculation yet from one whose value can be read.
                        if (s_XtInfoPolling[MachineID].TimeLineNowLineCalculcated != null)
                        {
                            return s_XtInfoPolling[MachineID].TimeLineNowLineCalculcated.TC_Calculated.TOD.Value;
                        }
                        else
                        {
                            return new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                        }
                    }
                    return new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                }
            }
            catch (ThreadAbortException)
            {
                return new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
                return new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
            }
        }

        /// <summary>
        /// Returns the calculated player array held in the machine's polling entry, or null when
        /// the machine is not polled. The lock covers only the lookup, so the caller gets the same
        /// array object the polling record holds.
        /// </summary>
        public static InfoPlayerCalculcated[] GetInfoPlayersCalculated(UInt32 MachineID)
        {
            try
            {
                lock (s_XtInfoPolling)
                {
                    if (s_XtInfoPolling.ContainsKey(MachineID))
                    {
                        // This is a reference to the array stored in the polling record. Callers
                        // that change its elements change the shared state.
                        return s_XtInfoPolling[MachineID].aInfoPlayerCalculcated;
                    }
                    return null;
                }

            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
                return null;
            }
        }

        /// <summary>
        /// Same lookup as GetInfoPlayersCalculated but returns the remaining-time array. A thread
        /// abort here is caught by the general catch and logged, and the method returns null.
        /// </summary>
        public static InfoPlayerCalculcated[] GetInfoPlayersCalculated_RemainingTime(UInt32 MachineID)
        {
            try
            {
                lock (s_XtInfoPolling)
                {
                    if (s_XtInfoPolling.ContainsKey(MachineID))
                    {
                        return s_XtInfoPolling[MachineID].aInfoPlayerCalculcated_RemainingTime;
                    }
                    return null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the machine's calculated recorder array, or null when the machine is not polled
        /// or the lookup throws.
        /// </summary>
        public static InfoRecorderCalculcated[] GetInfoRecordersCalculated(UInt32 MachineID)
        {
            try
            {
                lock (s_XtInfoPolling)
                {
                    if (s_XtInfoPolling.ContainsKey(MachineID))
                    {
                        return s_XtInfoPolling[MachineID].aInfoRecorderCalculcated;
                    }
                    return null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
                return null;
            }
        }

        public static void ViewDebugWnd()
        {
        }
        /// <summary>
        /// Checks whether any CydaRia configuration group holds an entry with the given source item
        /// id. The method returns false on an empty configuration or on an exception.
        /// </summary>
        private static bool IsSourceItemFoundOC(Int32 _SourceItemID)
        {
            Boolean blnResponse = false;
            try
            {
                lock (s_OCConfiguration)
                {
                    foreach (CydaRiaCConfigurationStatusPoolings l_CydaRiaCConfigurationStatusPooling in s_OCConfiguration)
                    {
                        foreach (CydaRiaCConfigurationStatusPooling l_CydaRiaCConfigurationStatusPoolingSession in l_CydaRiaCConfigurationStatusPooling.aOC)
                        {
                            if (l_CydaRiaCConfigurationStatusPoolingSession.SourceItemId == _SourceItemID)
                            {
                                blnResponse = true;
                                // The break leaves only the inner loop, so the remaining groups
                                // are still scanned. The flag stays true, so the result does not
                                // change.
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
            return blnResponse;
        }
        /// <summary>
        /// Checks whether any Cdm configuration group holds an entry with the given source item id.
        /// The method returns false when none matches or when the scan throws.
        /// </summary>
        private static bool IsSourceItemFound(Int32 _SourceItemID)
        {
            Boolean blnResponse = false;
            try
            {
                lock (s_XtConfiguration)
                {
                    foreach (CdmCConfigurationStatusPoolings l_CdmCConfigurationStatusPooling in s_CdmConfiguration)
                    {
                        foreach (CdmCConfigurationStatusPooling l_CdmCConfigurationStatusPoolingSession in l_CdmCConfigurationStatusPooling.aCdm)
                        {
                            if (l_CdmCConfigurationStatusPoolingSession.SourceItemId == _SourceItemID)
                            {
                                blnResponse = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
            return blnResponse;
        }

        // IsMachineFound
        private static bool IsMachineFound(UInt32 _MachineID, CommandType _CommandType)
        {
            // Reports whether a machine appears in the XT configuration and also has a polling
            // entry. While master polling is active, only some calls per machine and command type
            // are allowed through, and the others return false straight away.
            Boolean blnResponse = false;
            Boolean blnValidateMaster = true;
            try
            {
                // Validation du fait que ce tot sera le seul a faire les positionnement
                if (s_MasterStatusPoolingActiated)
                {

                    // first time that the MachineID is accept the request
                    if (!s_MasterAcceptMessage.ContainsKey(_MachineID))
                    {
                        // Counters are created on the first call for each machine and command
                        // type. The first call stores 0 and is therefore rejected.
                        s_MasterAcceptMessage.Add(_MachineID, new Dictionary<StatusPollingClient.CommandType, byte>());
                    }
                    if (!s_MasterAcceptMessage[_MachineID].ContainsKey(_CommandType))
                    {
                        s_MasterAcceptMessage[_MachineID].Add(_CommandType, 0);
                    }
                    else
                    {
                        s_MasterAcceptMessage[_MachineID][_CommandType]++;
                    }
                    // Trace: calls 1 to 5 leave the counter at 0, 1, 2, 3 and 4 and are rejected.
                    // Call 6 makes it 5, which passes, and the counter is reset to 0. After that,
                    // one call in every five passes. The byte never goes above 5.
                    if (s_MasterAcceptMessage[_MachineID][_CommandType] > 4)
                    {
                        s_MasterAcceptMessage[_MachineID][_CommandType] = 0;
                    }
                    else
                    {
                        blnValidateMaster = false;
                    }

                }
                                
                // The configuration scan runs only for calls the master gate let through, or for
                // every call when master polling is off.
                if (blnValidateMaster)
                {
                    lock (s_XtConfiguration)
                    {
                        foreach (XtCConfigurationStatusPoolings l_XtCConfigurationStatusPooling in s_XtConfiguration)
                        {
                            foreach (XtCConfigurationStatusPooling l_XtCConfigurationStatusPoolingSession in l_XtCConfigurationStatusPooling.aMachine)
                            {
                                if (l_XtCConfigurationStatusPoolingSession.IdMachine == _MachineID)
                                {
                                    blnResponse = true;
                                    break;
                                }
                            }
                        }
                    }

                    // A configured machine still counts as not found until the polling dictionary
                    // holds an entry for it, so callers never act on a machine that has no polled
                    // state.
                    if (blnResponse)
                    {
                        lock (s_XtInfoPolling)
                        {
                            if (!s_XtInfoPolling.ContainsKey(_MachineID))
                            {
                                blnResponse = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
            return blnResponse;
        }

        /// <summary>
        /// Reports whether play channel _PlayNum of a machine is registered in any XT configuration
        /// entry. _PlayNum is 1-based and tested as one bit of the byte mask
        /// ablnPlayChannelRegistering.
        /// </summary>
        public static bool IsRegistredPlay(UInt32 _MachineID, byte _PlayNum)
        {
            Boolean blnResponse = false;
            byte abln = 0;
            try
            {

                // Example: _PlayNum 3 gives 1 << 2 = 4, which tests bit 2. Values outside 1 to 8
                // give a mask that truncates to 0 in the byte cast, so they never match.
                abln = (byte)(1 << (_PlayNum - 1));
                lock (s_XtConfiguration)
                {
                    foreach (XtCConfigurationStatusPoolings l_XtCConfigurationStatusPooling in s_XtConfiguration)
                    {
                        foreach (XtCConfigurationStatusPooling l_XtCConfigurationStatusPoolingSession in l_XtCConfigurationStatusPooling.aMachine)
                        {
                            // A match needs both the machine id and the channel bit. An entry for
                            // the same machine without that bit does not stop the scan, so another
                            // entry for the same machine can still match.
                            if (l_XtCConfigurationStatusPoolingSession.IdMachine == _MachineID && (l_XtCConfigurationStatusPoolingSession.ablnPlayChannelRegistering & abln) != 0 )
                            {
                                blnResponse = true;
                                break;
                            }
                        }
                        // The inner break only leaves the entries of one group. This check stops
                        // the scan of the remaining groups once a match is found.
                        if (blnResponse)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
            return blnResponse;
        }
        public static bool IsRegistredRec(UInt32 _MachineID, byte _PlayNum)
        {
            Boolean blnResponse = false;
            ushort abln = 0;
            try
            {
                // The same 1-based bit mapping as IsRegistredPlay, applied to the recorder mask.
                // The mask is built as a ushort, as wide as the recorder mask elsewhere, so
                // recorders 1 to 16 can match.
                abln = (ushort)(1 << (_PlayNum - 1));
                lock (s_XtConfiguration)
                {
                    foreach (XtCConfigurationStatusPoolings l_XtCConfigurationStatusPooling in s_XtConfiguration)
                    {
                        foreach (XtCConfigurationStatusPooling l_XtCConfigurationStatusPoolingSession in l_XtCConfigurationStatusPooling.aMachine)
                        {
                            // Like the play check, a match needs both the machine id and the
                            // recorder bit. _PlayNum 0 or above 16 gives a mask of 0 after the
                            // cast and never matches.
                            if (l_XtCConfigurationStatusPoolingSession.IdMachine == _MachineID && (l_XtCConfigurationStatusPoolingSession.ablnRecChannelRegistering  & abln) != 0)
                            {
                                blnResponse = true;
                                break;
                            }
                        }
                        if (blnResponse)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
            return blnResponse;
        }

        /// <summary>
        /// Collects a machine's registration masks for play, record, VTR and both to-calculate
        /// sets. The masks of every XT configuration entry for the machine are combined with
        /// bitwise OR. The method returns true only when the master gate lets the call through, the
        /// machine is configured and it has a polling entry.
        /// </summary>
        public static bool GetGlobalConfigForMachine(UInt32 _MachineID, out byte _MaskPlay, out UInt16 _MaskRec, out byte _MaskVtr, out byte _MaskPlayToCalulate, out UInt16 _MaskRecToCalulate, CommandType _CommandType)
        {
            Boolean blnResponse = false;
            Boolean blnValidateMaster = true;
            // The out masks are zeroed before anything can fail, so callers always get defined
            // values. A rejected or failed call leaves all of them at 0.
            _MaskPlay = 0;
            _MaskRec = 0;
            _MaskVtr = 0;
            _MaskPlayToCalulate = 0;
            _MaskRecToCalulate = 0;
            try
            {
                // Validation du fait que ce tot sera le seul a faire les positionnement
                if (s_MasterStatusPoolingActiated && _CommandType != CommandType.SRC_XTendStatus)
                {

                    // first time that the MachineID is accept the request
                    if (!s_MasterAcceptMessage.ContainsKey(_MachineID))
                    {
                        // This uses the same counter as IsMachineFound, keyed by machine and
                        // command type: calls 1 to 5 are rejected, call 6 passes, then one in
                        // every five. Commands of type SRC_XTendStatus skip this gate and are
                        // always checked.
                        s_MasterAcceptMessage.Add(_MachineID, new Dictionary<StatusPollingClient.CommandType, byte>());
                    }
                    if (!s_MasterAcceptMessage[_MachineID].ContainsKey(_CommandType))
                    {
                        s_MasterAcceptMessage[_MachineID].Add(_CommandType, 0);
                    }
                    else
                    {
                        s_MasterAcceptMessage[_MachineID][_CommandType]++;
                    }
                    if (s_MasterAcceptMessage[_MachineID][_CommandType] > 4)
                    {
                        s_MasterAcceptMessage[_MachineID][_CommandType] = 0;
                    }
                    else
                    {
                        blnValidateMaster = false;
                    }

                }

                // When the gate rejects the call, the masks stay 0 and the method returns false
                // without reading the configuration.
                if (blnValidateMaster)
                {
                    lock (s_XtConfiguration)
                    {
                        foreach (XtCConfigurationStatusPoolings l_XtCConfigurationStatusPooling in s_XtConfiguration)
                        {
                            foreach (XtCConfigurationStatusPooling l_XtCConfigurationStatusPoolingSession in l_XtCConfigurationStatusPooling.aMachine)
                            {
                                if (l_XtCConfigurationStatusPoolingSession.IdMachine == _MachineID)
                                {
                                    blnResponse = true;
                                    // No break follows a match, because several entries can exist
                                    // for one machine. Example: play masks 0x03 and 0x04 in two
                                    // entries combine to 0x07.
                                    _MaskPlay |= l_XtCConfigurationStatusPoolingSession.ablnPlayChannelRegistering;
                                    _MaskRec |= l_XtCConfigurationStatusPoolingSession.ablnRecChannelRegistering;
                                    _MaskVtr |= l_XtCConfigurationStatusPoolingSession.ablnVtrChannelRegistering;
                                    _MaskPlayToCalulate |= l_XtCConfigurationStatusPoolingSession.ablnPlayChannelRegisteringToCalculate;
                                    _MaskRecToCalulate |= l_XtCConfigurationStatusPoolingSession.ablnRecChannelRegisteringToCalculate;
                                }
                            }
                        }
                    }

                    // The OR-ed masks are still returned when the machine has no polling entry,
                    // but the return value becomes false.
                    if (blnResponse)
                    {
                        lock (s_XtInfoPolling)
                        {
                            if (!s_XtInfoPolling.ContainsKey(_MachineID))
                            {
                                blnResponse = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
            return blnResponse;
        }
       
        #region IMonitorable Members

        /// <summary>
        /// Handles monitoring command 0 of the General type, which GetData offers as "Change
        /// Machine For LTC" on a master. It drops zero ids from s_ManagedMachine, moves the first
        /// machine to the end and makes the new first machine the LTC source. Any other command is
        /// ignored.
        /// </summary>
        public void ExecuteCommand(int _IDSession, MonitoringManager.ICommand _Command)
        {
            try
            {
                if (_Command.Type == MonitoringManager.ValueType.General && _Command.NumCommand == 0)
                {
                    int i;
                    // Zero ids are removed in place so that they can never become the LTC machine.
                    for (i = 0; i < s_ManagedMachine.Count; i++)
                    {
                        if (s_ManagedMachine[i] == 0)
                        {
                            s_ManagedMachine.RemoveAt(i);
                            // After RemoveAt the next element moves down into index i, so i is
                            // stepped back to test that element too.
                            i--;
                        }
                    }
                    UInt32 idmachine;
                    // If the list is empty after the removal, reading index 0 throws. The
                    // exception is logged and no state changes.
                    idmachine = s_ManagedMachine[0];
                    s_ManagedMachine.RemoveAt(0);
                    // Rotation example: [5, 0, 7, 9] becomes [5, 7, 9] after the removal, then [7,
                    // 9, 5], so machine 7 supplies the LTC. With only one machine the same one
                    // stays selected.
                    s_ManagedMachine.Add(idmachine);
                    // The master-TC response time is reset to now, giving the newly chosen machine
                    // a fresh starting point.
                    s_LastRespondGetMasterTCIn = DateTime.Now;
                    s_LTCMachineID = s_ManagedMachine[0];
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }

        }

        /// <summary>
        /// Fills the monitoring page. The grid gets receive counters, LTC state, instance counts
        /// and the number of calculated items that are flagged for calculation. The lists get one
        /// table for the XT configuration, one for CydaRia and one per non-empty TC-to-field list.
        /// Any exception is logged, and the grid and lists keep whatever was added before the
        /// failure.
        /// </summary>
        public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
        {
            Boolean blnValue = true;
            Int32 NumberTcConst = 0;
            try
            {
                _Grid.AddValue("Receive Player", s_CounterReceivePlayer.ToString());
                _Grid.AddValue("Receive Recorder", s_CounterReceiveRecorder.ToString());
                _Grid.AddValue("Receive Config", s_CounterReceiveConfig.ToString());
                _Grid.AddValue("Receive TcIn", s_CounterReceiveTcIn.ToString());
                _Grid.AddValue("Receive IpDirectorZalneVels", s_CounterReceiveIpDirectorZalneVels.ToString());
                _Grid.AddValue("Receive GpiIn", s_CounterReceiveGpiIn.ToString());
                _Grid.AddValue("Receive GpiOu", s_CounterReceiveGpiOut.ToString());
                _Grid.AddValue("Receive Capacity", s_CounterReceiveCapacity.ToString());
                _Grid.AddValue("Receive TimeLine", s_CounterReceiveTimeLine.ToString());
                _Grid.AddValue("Receive Vtr", s_CounterReceiveVtr.ToString());

                _Grid.AddValue("Receive Cdm", s_CounterReceiveCdm.ToString());
                _Grid.AddValue("Receive XStream", s_CounterReceiveXStream.ToString());

                _Grid.AddValue("Receive Cdm2EncoderStatus", s_CounterReceiveCdm2EncoderStatus.ToString());
                _Grid.AddValue("Receive Cdm2ServerStatus", s_CounterReceiveCdm2ServerStatus.ToString());

                _Grid.AddValue("Receive MulticamInformation", s_CounterReceiveMulticamInformation.ToString());

                // An empty name and value pair serves as a visual separator between the counters
                // and the LTC section.
                _Grid.AddValue("", "");

                _Grid.AddValue("LTC", s_LTC.ToStringWithDate());
                _Grid.AddValue("LTC Calculated", s_LTCCalculcated.TC_Calculated.TOD.Value.ToStringWithDate());                
                _Grid.AddValue("LTC From Machine : ", s_LTCMachineID.ToString());
                // The bad-LTC flag is shown with the same label in both branches. Only the colour
                // changes: red when bad, yellow-green otherwise.
                if (s_BadLTCOnNetwork)
                {
                    _Grid.AddValue("BadLTCOnNetwork : ", s_BadLTCOnNetwork.ToString(), System.Drawing.Color.Red);
                }
                else
                {
                    _Grid.AddValue("BadLTCOnNetwork : ", s_BadLTCOnNetwork.ToString(), System.Drawing.Color.YellowGreen);
                }
                _Grid.AddValue("InfoRecorderCalculcated Count : ", InfoRecorderCalculcated.s_CInfoRecorderCalculcateds.Count.ToString());
                _Grid.AddValue("InfoPlayerCalculcated Count : ", InfoPlayerCalculcated.s_InfoPlayerCalculcateds.Count.ToString());

                _Grid.AddValue("Instance Count : ", s_Instances.Count.ToString());

                // Counts the player, then recorder, calculation objects whose m_PerformCalculated
                // flag is set, out of the totals shown just above.
                Int32 NumberOfInfoToCalculate  = 0;
                Int32 nId ;
                for(nId = 0 ; nId < InfoPlayerCalculcated.s_InfoPlayerCalculcateds.Count; nId ++ )
                {
                    if(InfoPlayerCalculcated.s_InfoPlayerCalculcateds[nId].m_PerformCalculated)
                        NumberOfInfoToCalculate ++;
                }
                _Grid.AddValue("Number of infoplay to Calculate : ", NumberOfInfoToCalculate.ToString());
                NumberOfInfoToCalculate  = 0;
                for(nId = 0 ; nId < InfoRecorderCalculcated.s_CInfoRecorderCalculcateds.Count; nId ++ )
                {
                    if(InfoRecorderCalculcated.s_CInfoRecorderCalculcateds[nId].m_PerformCalculated)
                        NumberOfInfoToCalculate ++;
                }
                _Grid.AddValue("Number of inforec to Calculate : ", NumberOfInfoToCalculate.ToString());

                // Configuration XT
                List l_List = new List(0, "Configuration XT");
                l_List.AddColumn("SqlID");
                l_List.AddColumn("IdMachine");
                l_List.AddColumn("Player");
                l_List.AddColumn("Recorder");
                l_List.AddColumn("Vtr");
                blnValue = true;
                // The CydaRia and TC-to-field tables are also built while the XT configuration
                // lock is held. The CydaRia lock is therefore always taken inside the XT lock
                // here.
                lock (s_XtConfiguration)
                {
                    foreach (XtCConfigurationStatusPoolings l_XtCConfigurationStatusPooling in s_XtConfiguration)
                    {
                        foreach (XtCConfigurationStatusPooling l_XtCConfigurationStatusPoolingData in l_XtCConfigurationStatusPooling.aMachine )
                        {
                            // blnValue is toggled before each row, so rows alternate in colour
                            // starting with light grey, then white.
                            blnValue = !blnValue;
                            if (blnValue)
                                l_List.AddRow(System.Drawing.Color.White,
                                              l_XtCConfigurationStatusPoolingData.SqlID.ToString(),
                                              l_XtCConfigurationStatusPoolingData.IdMachine.ToString(),
                                              l_XtCConfigurationStatusPoolingData.ablnPlayChannelRegistering.ToString(),
                                              l_XtCConfigurationStatusPoolingData.ablnRecChannelRegistering.ToString(),
                                              l_XtCConfigurationStatusPoolingData.ablnVtrChannelRegistering.ToString());
                            else
                                l_List.AddRow(System.Drawing.Color.LightGray,
                                              l_XtCConfigurationStatusPoolingData.SqlID.ToString(),
                                              l_XtCConfigurationStatusPoolingData.IdMachine.ToString(),
                                              l_XtCConfigurationStatusPoolingData.ablnPlayChannelRegistering.ToString(),
                                              l_XtCConfigurationStatusPoolingData.ablnRecChannelRegistering.ToString(),
                                              l_XtCConfigurationStatusPoolingData.ablnVtrChannelRegistering.ToString());
                        }
                    }

                    _List.AddList(l_List);

                    // Configuration CydaRia
                    List l_ListOC = new List(0, "Configuration CydaRia");
                    l_ListOC.AddColumn("SqlID");
                    l_ListOC.AddColumn("SourceItemId");
                    blnValue = true;
                    lock (s_OCConfiguration)
                    {
                        foreach (CydaRiaCConfigurationStatusPoolings l_CydaRiaCConfigurationStatusPooling in s_OCConfiguration)
                        {
                            foreach (CydaRiaCConfigurationStatusPooling l_CydaRiaCConfigurationStatusPoolingData in l_CydaRiaCConfigurationStatusPooling.aOC)
                            {
                                blnValue = !blnValue;
                                if (blnValue)
                                    l_ListOC.AddRow(System.Drawing.Color.White,
                                                    l_CydaRiaCConfigurationStatusPoolingData.SqlID.ToString(),
                                                    l_CydaRiaCConfigurationStatusPoolingData.SourceItemId.ToString());
                                else
                                    l_ListOC.AddRow(System.Drawing.Color.LightGray,
                                                    l_CydaRiaCConfigurationStatusPoolingData.SqlID.ToString(),
                                                    l_CydaRiaCConfigurationStatusPoolingData.SourceItemId.ToString());
                            }
                        }
                    }
                    _List.AddList(l_ListOC);

                    
                    blnValue = true;
                    
                    // The if governs the whole lock statement, so a null dictionary skips the
                    // TC-to-field tables and the count stays 0.
                    if (s_Tc2FieldDictionary != null)
                    lock (s_Tc2FieldDictionary)
                    {
                        // blnValue was reset once before this loop rather than per list, so the
                        // colour alternation continues across all TC-to-field tables.
                        foreach (List<IpdDataObject.TC2Field> ltc2Field in s_Tc2FieldDictionary.Values)
                        {
                            // Empty lists are skipped, because the table title comes from the
                            // first entry's Key and an empty list has no first entry.
                            if (ltc2Field.Count > 0)
                            {
                                NumberTcConst += ltc2Field.Count;
                                // Each table is titled by its first entry's Key, and NumberTcConst
                                // sums the entries of every table for the grid line added after
                                // the lock.
                                List lList = new List(0, ltc2Field[0].Key);
                                lList.AddColumn("TC");
                                lList.AddColumn("TcType");
                                lList.AddColumn("Field");
                                foreach (IpdDataObject.TC2Field tc2field in ltc2Field)
                                {
                                    blnValue = !blnValue;
                                    if (blnValue)
                                        lList.AddRow(System.Drawing.Color.White,
                                                     tc2field.TC.ToString(),
                                                     tc2field.TcType.Value.ToString(),
                                                     tc2field.Field.Value.ToString());
                                    else
                                        lList.AddRow(System.Drawing.Color.LightGray,
                                                     tc2field.TC.ToString(),
                                                     tc2field.TcType.Value.ToString(),
                                                     tc2field.Field.Value.ToString());
                                }
                                _List.AddList(lList);
                            }
                        }
                    }
                }
                // This count is the total number of TC-to-field entries across all lists, not the
                // number of lists.
                _Grid.AddValue("tc2Field Dictionary Count", NumberTcConst.ToString());
                // Si c'est un IP a plusieurs clients on ajoute les boutons de commandes
                if (m_MasterStatusPooling)
                {
                    _Grid.AddCommand(0, "Change Machine For LTC");
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }

        }

        /// <summary>
        /// The display name depends on the instance's m_MasterStatusPooling flag, the same flag
        /// that decides whether GetData offers the LTC command.
        /// </summary>
        public string GetName()
        {
            if (!m_MasterStatusPooling)
                return "StatusPollingClient";
            else
                return "Master StatusPolling";
        }

        #endregion
        /// <summary>
        /// Returns the result of Clone on the LTC stored in a machine's polling entry. An unknown
        /// machine id throws KeyNotFoundException, which is logged, and the default TimeCode
        /// created at the start is returned.
        /// </summary>
        public static TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode GetMasterLTCOfMachine(UInt32 _MachineID)
        {
            TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode l_TcResponse = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
            try
            {
                // The dictionary is indexed directly, not through ContainsKey, so a missing
                // machine leads to the logged exception path and not to a null result.
                l_TcResponse = (TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode)s_XtInfoPolling[_MachineID].LTC.Clone();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }

            return l_TcResponse;
        }
    }
}
