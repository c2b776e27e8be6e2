/*
 * Maps a timecode to a field number for one LSM serial number and camera, and a field back to its
 * time-of-day and user timecodes, by sending a command to a gateway machine over the IPDP TCP
 * socket and waiting for the reply event. TC-to-field results are kept in a static dictionary that
 * is loaded once from the database and then extended. Found fields are also saved to the database,
 * while TCs the device reports as missing are kept in memory only, as UInt32.MaxValue entries.
 * Each request resets a shared static value and ManualResetEvent, sends a command that returns a
 * ticket, and blocks for up to 2.5 s. Meanwhile Event_MulticamSystemRespond stores the value of a
 * reply whose ticket matches and sets the event. The file also reads last-train and snap-to-live
 * data from per-machine polling clients.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    internal partial class StatusPollingClient : IInfraMonitorable, ILogicStatusPollingClientInternal, ILogicStatusPollingClient
    {
        /// <summary>
        /// Guards the null test and first load of s_Tc2FieldDictionary; after that the dictionary
        /// object itself is the lock for every read and addition.
        /// </summary>
        private static readonly object s_Tc2FieldInitLock = new object();
        /// <summary>
        /// Makes GetTcToField requests run one at a time, because they share s_ValueTcToField,
        /// s_TicketTcToField and s_ManualResetEventTcToField.
        /// </summary>
        private static readonly object s_TcToFieldLock = new object();
        /// <summary>
        /// Makes GetFieldToTc requests run one at a time over their own shared value, ticket and
        /// event statics. It is separate from s_TcToFieldLock, so one request of each kind can be
        /// waiting at once.
        /// </summary>
        private static readonly object s_FieldToTcLock = new object();

        /// <summary>
        /// Looks up the cached field for a TC and TC type of one serial/camera, loading the cache
        /// on the first call. A hit returns true even when the cached field is UInt32.MaxValue, the
        /// marker GetTcToField stores for a TC the device reported missing, so callers must test
        /// for it. A miss, or a logged exception, returns false with _Field 0.
        /// </summary>
        private bool GetField(IDAIDLSMEx _IdLsmEx, TimeCode _Tc, CIPRemoteConstants.TC_PRIMARY _Type, out uint _Field)
        {
            bool ReturnValue = false;
            _Field = 0;

            try
            {
                // The cache is built lazily on first use, under one lock for the null test, the
                // assignment and the fill, so no other thread sees it empty or half filled.
                lock (s_Tc2FieldInitLock)
                if (s_Tc2FieldDictionary == null)
                {
                    // If SelectFromDB does not return OK, the dictionary stays empty and, no
                    // longer being null, is not loaded again.
                    s_Tc2FieldDictionary = new Dictionary<string, List<IDATC2Field>>();

                    lock (s_Tc2FieldDictionary)
                    {
                        IDATC2Field Tc2Field = DAFactory.Instance.CreateIDATC2Field("GetField");
                        ReturnCodeGeneric<List<IDATC2Field>> Result = Tc2Field.SelectFromDB(false);
                        if (Result == ReturnCode.OK)
                        {
                            foreach (IDATC2Field TcToField in Result.ReturnValue)
                            {
                                // Rows whose TC date is 1 January 1970 are left out; GetTcToField
                                // likewise never caches or saves such TCs, so they are always
                                // asked of the device.
                                if ((TcToField.TC.Value.Day != 1) || (TcToField.TC.Value.Month != 1) || (TcToField.TC.Value.Year != 1970))
                                {
                                    // Rows are grouped into one list per Key, in the order
                                    // SelectFromDB returns them.
                                    if (!s_Tc2FieldDictionary.ContainsKey(TcToField.Key))
                                    {
                                        s_Tc2FieldDictionary.Add(TcToField.Key, new List<IDATC2Field>());
                                    }

                                    s_Tc2FieldDictionary[TcToField.Key].Add(TcToField);
                                }
                            }
                        }
                    }
                }
                

                lock (s_Tc2FieldDictionary)
                {
                    // The lookup key is the serial number text followed directly by the camera
                    // text. It must equal the Key that IDATC2Field builds for the same pair, or no
                    // entry is found.
                    if (s_Tc2FieldDictionary.ContainsKey(_IdLsmEx.LsmSerialNum.Value.ToString() + _IdLsmEx.Camera.Value.ToString()))
                        {
                            foreach (IDATC2Field TcToField in s_Tc2FieldDictionary[_IdLsmEx.LsmSerialNum.Value.ToString() + _IdLsmEx.Camera.Value.ToString()])
                            {
                                // The first entry that matches both TC and type wins, so a later
                                // duplicate for the same pair is never returned.
                                if ((TcToField.TC.Value == _Tc) && (TcToField.TcType.Value == _Type))
                                {
                                    _Field = TcToField.Field.Value;
                                    ReturnValue = true;
                                    break;
                                }
                            }
                        }   
                }
                
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }


            return ReturnValue;
        }

        /// <summary>
        /// Tells whether a TC is worth asking the device about. Only time-of-day TCs with a date
        /// other than 1 January 1970 are checked through SDTIParamsStatic. Any other type or date,
        /// a non-OK result, or a logged exception yields true, so the request goes ahead.
        /// </summary>
        private bool TcExistInTrain(IDAIDLSMEx _IdLsmEx, TimeCode _Tc, CIPRemoteConstants.TC_PRIMARY _Type)
        {
            bool ReturnValue = true;

            try
            {
                if (_Type == CIPRemoteConstants.TC_PRIMARY.TCIP_TIME_OF_DAY)
                {
                    if ((_Tc.Day != 1) || (_Tc.Month != 1) || (_Tc.Year != 1970))
                    {
                        ReturnCodeGeneric<bool> Result = DAStatic.Instance.SDTIParamsStatic.TcExistInTrain(_IdLsmEx, _Tc);

                        if (Result == ReturnCode.OK)
                        {
                            ReturnValue = Result.ReturnValue;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }

            return ReturnValue;
        }

        /// <summary>
        /// Returns true and the field when a TC maps to one, trying the cache first and the device
        /// second. An empty TC returns false with 0, as do a timeout and no gateway. A cached
        /// MaxValue marker, or a TC not in train, returns false with MaxValue. A device reply of 0
        /// returns false with 0 and adds a MaxValue entry to the cache.
        /// </summary>
        public bool GetTcToField(IDAIDLSMEx _IdLsmEx, TimeCode _Tc, CIPRemoteConstants.TC_PRIMARY _Type, out uint _Field)
        {
            bool ReturnValue = false;

            try
            {
                uint PasserelleMachineID = 0;
                ILogicInfoApplication[] MsgInfo;
                _Field = 0;
                ReturnValue = false;
                PasserelleMachineID = 0;

                // TimeCode.Empty is never looked up or sent; the call returns false with _Field 0.
                if (!_Tc.Equals(TimeCode.Empty))
                {
                    if (GetField(_IdLsmEx, _Tc, _Type, out _Field))
                    {
                        // A cached MaxValue marks a TC already known to be absent, so the call
                        // fails without asking the device again and _Field keeps that MaxValue.
                        if (_Field != UInt32.MaxValue)
                        {
                            ReturnValue = true;
                        }
                    }
                    else
                    {
                        if (TcExistInTrain(_IdLsmEx, _Tc, _Type))
                        {
                            // The gateway is found in two steps. GetPasserelleMachineID maps the
                            // serial to its passerelle routing machine number, or to the serial
                            // itself. GetMachineIDFromSerialNumber then turns that number into a
                            // machine ID, where 0 means none.
                            PasserelleMachineID = LogicStaticInternal.Instance.IpdpStatic.GetMachineIDFromSerialNumber(GetPasserelleMachineID((uint)_IdLsmEx.LsmSerialNum));

                            // For a uint, <= 0 only matches 0. The fallback takes the first IPDP
                            // TCP application that is on the same physical network as the serial,
                            // reading a copied array so the list is walked as a snapshot.
                            if (PasserelleMachineID <= 0)
                            {
                                MsgInfo = new List<ILogicInfoApplication>(LogicStaticInternal.Instance.IpdpStatic.InfoApplicationList).ToArray();
                                foreach (ILogicInfoApplication appInfo in MsgInfo)
                                {
                                    if (appInfo.IdSocketStatic == LogicSocketStaticType.IPDP_TCP)
                                    {
                                        if (LogicStaticInternal.Instance.NetworkClient.IsOnSamePhysicalNetwork(_IdLsmEx.LsmSerialNum.Value, appInfo.IdMachine))
                                        {
                                            PasserelleMachineID = appInfo.IdMachine;
                                            break;
                                        }
                                    }
                                }
                            }

                            // If no machine was found, nothing is sent and _Field stays at the 0
                            // that GetField left.
                            if (PasserelleMachineID > 0)
                            {
                                // The lock covers the whole try/catch/finally, so subscribe, send,
                                // wait and unsubscribe happen for one request at a time. Handlers
                                // are removed in finally, even after an exception, so they hear
                                // replies only while a request waits.
                                lock (s_TcToFieldLock)
                                try
                                {
                                    //subscribe event
                                    LogicStaticInternal.Instance.MulticamSystemRespondStatic.Event_DataReceived += Event_MulticamSystemRespond;
                                    LogicStaticInternal.Instance.MulticamSystemRespondStatic.Event_DataReceivedError += Event_MulticamError;
                                    LogicStaticInternal.Instance.NACKRespondStatic.Event_DataReceived += Event_Nack;

                                    // The reply slot and event are shared statics keyed only by
                                    // the latest ticket. Resetting them before sending keeps a
                                    // stale reply from being read. Calls run one at a time under
                                    // s_TcToFieldLock, so none overwrites another's ticket.
                                    s_ValueTcToField = 0;
                                    s_ManualResetEventTcToField.Reset();

                                    // The command writes its ticket directly into
                                    // s_TicketTcToField, which the reply handler compares against
                                    // to ignore replies for other requests. The camera value is
                                    // passed as a char and converted to an index by
                                    // MulticamUtilities.GetCameraIndex.
                                    LogicStaticInternal.Instance.IpdpStatic.MulticamSystemCommand.GetTcToField(PasserelleMachineID, LogicSocketStaticType.IPDP_TCP, 0, 0, DAFactory.Instance.CreateIDALsmSerialNum("GetFieldToTc", (uint)_IdLsmEx.LsmSerialNum), MulticamUtilities.GetCameraIndex((char)_IdLsmEx.Camera), _Tc, _Type, out s_TicketTcToField);
                                    // Blocks the calling thread for up to 2500 ms. Among the shown
                                    // code, only a reply with a matching ticket sets this event.
                                    if (s_ManualResetEventTcToField.WaitOne(2500, true))
                                    {
                                        // The handler turns a MaxValue reply into 0, so 0 is how
                                        // "no field" arrives; only a nonzero value counts as
                                        // found.
                                        if ((s_ValueTcToField != UInt32.MaxValue) && (s_ValueTcToField > 0))
                                        {
                                            _Field = s_ValueTcToField;

                                            IDATC2Field Tc2Field = DAFactory.Instance.CreateIDATC2Field("GetTcToField");
                                            Tc2Field.LsmSerialNum.Value = _IdLsmEx.LsmSerialNum.Value;
                                            Tc2Field.Camera.Value = _IdLsmEx.Camera.Value;
                                            Tc2Field.TC.Value = _Tc;
                                            Tc2Field.TcType.Value = _Type;
                                            Tc2Field.Field.Value = _Field;

                                            // A found field goes to both the database and the
                                            // cache, except for 1970 TCs, matching the filter
                                            // applied when loading.
                                            if ((_Tc.Day != 1) || (_Tc.Month != 1) || (_Tc.Year != 1970))
                                            {
                                                Tc2Field.SaveIntoDB(false);

                                                lock (s_Tc2FieldDictionary)
                                                {
                                                    if (!s_Tc2FieldDictionary.ContainsKey(Tc2Field.Key))
                                                    {
                                                        s_Tc2FieldDictionary.Add(Tc2Field.Key, new List<IDATC2Field>());
                                                    }

                                                    s_Tc2FieldDictionary[Tc2Field.Key].Add(Tc2Field);
                                                }
                                            }

                                            ReturnValue = true;
                                        }
                                        else
                                        {
                                            // Here _Field is the reply value, normally 0, while
                                            // the cache entry built below holds MaxValue.
                                            InfraStaticPublic.Instance.Log.AddError(s_LogType, "GetTcToField : TC (" + _Tc.ToString() + ") + no more exist on XT " + _IdLsmEx.LsmSerialNum.Value.ToString());
                                            _Field = s_ValueTcToField;

                                            IDATC2Field Tc2Field = DAFactory.Instance.CreateIDATC2Field("GetTcToField");
                                            Tc2Field.LsmSerialNum.Value = _IdLsmEx.LsmSerialNum.Value;
                                            Tc2Field.Camera.Value = _IdLsmEx.Camera.Value;
                                            Tc2Field.TC.Value = _Tc;
                                            Tc2Field.TcType.Value = _Type;
                                            // This not-found marker is kept in memory only, with
                                            // no SaveIntoDB, so after a restart the device is
                                            // asked about this TC again.
                                            Tc2Field.Field.Value = UInt32.MaxValue;

                                            if ((_Tc.Day != 1) || (_Tc.Month != 1) || (_Tc.Year != 1970))
                                            {
                                                lock (s_Tc2FieldDictionary)
                                                {
                                                    if (!s_Tc2FieldDictionary.ContainsKey(Tc2Field.Key))
                                                    {
                                                        s_Tc2FieldDictionary.Add(Tc2Field.Key, new List<IDATC2Field>());
                                                    }

                                                    s_Tc2FieldDictionary[Tc2Field.Key].Add(Tc2Field);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // On a timeout nothing is cached and _Field stays 0, so
                                        // the next call asks the device again.
                                        InfraStaticPublic.Instance.Log.AddError(s_LogType, "GetTcToField : TC (" + _Tc.ToString() + ") + no reply under 2.5 seconds on XT " + _IdLsmEx.LsmSerialNum.Value.ToString());
                                    }
                                }
                                catch (Exception e)
                                {
                                    InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                                }
                                finally
                                {
                                    //unsubscribe event
                                    LogicStaticInternal.Instance.MulticamSystemRespondStatic.Event_DataReceived -= Event_MulticamSystemRespond;
                                    LogicStaticInternal.Instance.MulticamSystemRespondStatic.Event_DataReceivedError -= Event_MulticamError;
                                    LogicStaticInternal.Instance.NACKRespondStatic.Event_DataReceived -= Event_Nack;
                                }
                            }
                        }
                        else
                        {
                            InfraStaticPublic.Instance.Log.AddError(s_LogType, "GetTcToField : TC (" + _Tc.ToString() + ") + not in train on XT " + _IdLsmEx.LsmSerialNum.Value.ToString());
                            // A TC not in train sets _Field to MaxValue but caches nothing, so
                            // TcExistInTrain is consulted again on the next call.
                            _Field = UInt32.MaxValue;
                        }

                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                // Any exception outside the inner try resets the result to false with field 0.
                _Field = 0;
                ReturnValue = false;
            }


            return ReturnValue;
        }

        /// <summary>
        /// Returns the RoutageMachineNum of the ST_PASSERELLE storage record with this serial
        /// number. When no such record loads, or on a logged exception, it returns the serial
        /// unchanged; for example, serial 1234 with no record gives 1234.
        /// </summary>
        public uint GetPasserelleMachineID(uint _lsmserialnum)
        {
            try
            {
                IDAStorage PasserelleStorage = DAFactory.Instance.CreateIDAStorage("GetPasserelleMachineID");
                PasserelleStorage.SerialNumber.Value = _lsmserialnum;
                PasserelleStorage.Type.Value = CIPRemoteConstants.StorageType.ST_PASSERELLE;

                if (PasserelleStorage.LoadFromDB(false) == ReturnCode.OK)
                    return PasserelleStorage.RoutageMachineNum.Value;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return _lsmserialnum;
        }
        
        /// <summary>
        /// Asks the device for the time-of-day and user TCs of a field; nothing is cached. It
        /// returns true with copies of both only when the reply's time-of-day TC is not null.
        /// Otherwise it returns false with fresh TimeCode instances.
        /// </summary>
        public bool GetFieldToTc(IDAIDLSMEx _IdLsmEx, uint _Field, out TimeCode _TcTod, out TimeCode _TcUsr)
        {
            bool ReturnValue = false;

            try
            {
                _TcTod = new TimeCode();
                _TcUsr = new TimeCode();
                

                ReturnValue = false;
                uint PasserelleMachineID = 0;
                PasserelleMachineID = LogicStaticInternal.Instance.IpdpStatic.GetMachineIDFromSerialNumber(GetPasserelleMachineID((uint)_IdLsmEx.LsmSerialNum));

                // Unlike GetTcToField, this fallback takes the first IPDP TCP application without
                // checking that it is on the same physical network.
                if (PasserelleMachineID <= 0)
                {
                    ILogicInfoApplication[] MsgInfo = new List<ILogicInfoApplication>(LogicStaticInternal.Instance.IpdpStatic.InfoApplicationList).ToArray();
                    foreach (ILogicInfoApplication appInfo in MsgInfo)
                    {
                        if (appInfo.IdSocketStatic == LogicSocketStaticType.IPDP_TCP)
                        {
                            PasserelleMachineID = appInfo.IdMachine;
                            break;
                        }
                    }
                }

                if (PasserelleMachineID > 0)
                {
                    // Handlers are added inside the lock and removed in finally, so they are
                    // attached only while this request waits.
                    lock (s_FieldToTcLock)
                    try
                    {
                        //subscribe event
                        LogicStaticInternal.Instance.MulticamSystemRespondStatic.Event_DataReceived += Event_MulticamSystemRespond;
                        LogicStaticInternal.Instance.MulticamSystemRespondStatic.Event_DataReceivedError += Event_MulticamError;
                        LogicStaticInternal.Instance.NACKRespondStatic.Event_DataReceived += Event_Nack;

                        // Fresh TimeCodes are set so that a reply never received reads as null.
                        // Success is judged on the time-of-day value alone.
                        s_ValueFieldToTCTod = new TimeCode();
                        s_ValueFieldToTCUsr = new TimeCode();
                        s_ManualResetEventFieldToTC.Reset();

                        // The ticket is written into s_TicketFieldToTC, which the handler matches
                        // before storing the two TCs.
                        LogicStaticInternal.Instance.IpdpStatic.MulticamSystemCommand.GetFieldToTc(PasserelleMachineID, LogicSocketStaticType.IPDP_TCP, 0, 0, DAFactory.Instance.CreateIDALsmSerialNum("GetFieldToTc", (uint)_IdLsmEx.LsmSerialNum), MulticamUtilities.GetCameraIndex((char)_IdLsmEx.Camera), _Field, out s_TicketFieldToTC);
                        if (s_ManualResetEventFieldToTC.WaitOne(2500, true))
                        {
                            if (!s_ValueFieldToTCTod.IsNull)
                            {
                                // The values are cloned so the caller does not share the static
                                // instances that the next request replaces.
                                _TcTod = (TimeCode)s_ValueFieldToTCTod.Clone();
                                _TcUsr = (TimeCode)s_ValueFieldToTCUsr.Clone();
                                ReturnValue = true;
                            }
                            else
                            {
                                InfraStaticPublic.Instance.Log.AddError(s_LogType, "GetFieldToTc : Field (" + _Field.ToString() + ") + no more exist on XT " + _IdLsmEx.LsmSerialNum.Value.ToString());
                            }
                        }
                        else
                        {
                            InfraStaticPublic.Instance.Log.AddError(s_LogType, "GetFieldToTc : Field (" + _Field.ToString() + ") + no reply under 2.5 seconds on XT " + _IdLsmEx.LsmSerialNum.Value.ToString());
                        }
                    }
                    catch (Exception e)
                    {
                        InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                    }
                    finally
                    {
                        //unsubscribe event
                        LogicStaticInternal.Instance.MulticamSystemRespondStatic.Event_DataReceived -= Event_MulticamSystemRespond;
                        LogicStaticInternal.Instance.MulticamSystemRespondStatic.Event_DataReceivedError -= Event_MulticamError;
                        LogicStaticInternal.Instance.NACKRespondStatic.Event_DataReceived -= Event_Nack;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                _TcTod = new TimeCode();
                _TcUsr = new TimeCode();
                ReturnValue = false;
            }


            return ReturnValue;
        }

        /// <summary>
        /// GetLastTrain
        /// </summary>
        public IDAIDLSMEx[] GetLastTrain(uint MachineID)
        {
            try
            {
                ILogicXtInfoPollingClient InfoPollingClient;
                // Returns the polling client's LastTrain as it is. Null comes back when no client
                // is registered for MachineID, or after a logged exception.
                if (s_XtInfoPolling.TryGetValue(MachineID, out InfoPollingClient))
                {
                    return InfoPollingClient.LastTrain;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// GetSnapToLive
        /// </summary>
        public ILogicSnapToLiveInfo[] GetSnapToLive(uint MachineID)
        {
            try
            {
                ILogicXtInfoPollingClient InfoPollingClient;
                // Returns the polling client's SnapToLiveInfo. Null comes back when no client is
                // registered for MachineID, or after a logged exception.
                if (s_XtInfoPolling.TryGetValue(MachineID, out InfoPollingClient))
                {
                    return InfoPollingClient.SnapToLiveInfo;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// Parameters is an object[]: element 0 is an ILogicMsgInfo carrying the ticket, and
        /// element 1 is an object[] payload whose layout depends on the command. A bad cast throws,
        /// the exception is logged, the event stays unset, and the waiting request times out.
        /// </summary>
        private void Event_MulticamSystemRespond(object sender, ILogicEventData e)
        {
            try
            {
                uint MachineID = 0;
                LogicSocketStaticType ApplicationID = 0;
                bool bTimeStamp = false;
                ILogicTimeStamp TimeStamp = null;
                uint Ticket = 0;
                MachineID = ((ILogicMsgInfo)((object[])e.Parameters)[0]).MachineID;
                ApplicationID = ((ILogicMsgInfo)((object[])e.Parameters)[0]).ApplicationID;
                bTimeStamp = ((ILogicMsgInfo)((object[])e.Parameters)[0]).HasTimeStamp;
                TimeStamp = ((ILogicMsgInfo)((object[])e.Parameters)[0]).TimeStamp;
                Ticket = ((ILogicMsgInfo)((object[])e.Parameters)[0]).Ticket;

                //ValueIn
                if (e.Commande == System.Convert.ToInt32(LogicMulticamSystemRespond.MCS_GET_TC_IN))
                {
                    // TC-in replies are stored and signalled without any ticket check, unlike the
                    // branches below.
                    s_ValueTcIn = (TimeCode)((object[])((object[])e.Parameters)[1])[0];
                    s_ManualResetEventTcIn.Set();
                }
                //GetTcToField
                else if (e.Commande == System.Convert.ToInt32(LogicMulticamSystemRespond.MCS_GET_TC_TO_FIELD))
                {
                    if (Ticket == s_TicketTcToField)
                    {
                        // Payload index 6 holds the field. MaxValue is turned into 0 before
                        // GetTcToField is woken, so that caller sees 0 for a field that does not
                        // exist.
                        s_ValueTcToField = (UInt32)((object[])((object[])e.Parameters)[1])[6];
                        if (s_ValueTcToField == UInt32.MaxValue)
                        {
                            s_ValueTcToField = 0;
                        }
                        s_ManualResetEventTcToField.Set();
                    }
                }
                //GetFieldToTc
                else if (e.Commande == System.Convert.ToInt32(LogicMulticamSystemRespond.MCS_GET_FIELD_TO_TC))
                {
                    if (Ticket == s_TicketFieldToTC)
                    {
                        // Payload indices 5 and 6 hold the time-of-day and user TCs that
                        // GetFieldToTc clones after the event is set.
                        s_ValueFieldToTCTod = (TimeCode)((object[])((object[])e.Parameters)[1])[5];
                        s_ValueFieldToTCUsr = (TimeCode)((object[])((object[])e.Parameters)[1])[6];
                        s_ManualResetEventFieldToTC.Set();
                    }
                }
                //Player OnAir
                else if (e.Commande == 8)
                {
                    if (Ticket == s_TicketIsPlayerOnAir)
                    {
                        // Reads OnAir from the list entry at s_PlayerIndexIsPlayerOnAir in the
                        // object at payload index 0; an index out of range throws and is logged
                        // like any other cast failure.
                        s_ValueIsPlayerOnAir = (bool)((DataPrimitif<IDAIPDirectorZalneVel>)((IDAIPDirectorZalneVels)((object[])((object[])e.Parameters)[1])[0]).IPDirecorZalneVelList[s_PlayerIndexIsPlayerOnAir]).Value.OnAir;
                        s_ManualResetEventsPlayerOnAir.Set();
                    }
                }
           
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, err);
            }
        }
        
    }
}
