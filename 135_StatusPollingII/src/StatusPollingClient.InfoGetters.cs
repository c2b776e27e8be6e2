/*
 * Serves per-machine status out of a shared polling cache and converts between timecodes and field
 * numbers by asking a remote machine. The simple getters read s_XtInfoPolling under its lock, and
 * the two Is…Updated checks test channel bitmasks in s_XtConfiguration. GetTcToField first tries
 * GetField's in-memory cache, which is loaded once from the TC2Field table. On a miss it checks
 * TcExistInTrain, then sends a request and blocks for up to 2.5 s until
 * Event_MulticamSystemRespond matches the reply ticket, stores the value in a static field and
 * signals a ManualResetEvent. Handlers are added before each request and removed in finally, and
 * uint.MaxValue is cached as a "known missing" marker.
 */
#region

using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Threading;
using CAVSP;
using RenlaNix;
using CIpRemoteCom;
using CIpRemoteDb;
using CLog = Log.CLog.Log;
using MonitoringManager;
using JalreDor;

#endregion

namespace StatusPollingII
{
    public partial class StatusPollingClient : MonitoringManager.IMonitorable
    {
        /// <summary>
        /// s_Tc2FieldInitLock guards the one-time creation and load of s_Tc2FieldDictionary in
        /// GetField. The other two locks keep only one GetTcToField and one GetFieldToTc request in
        /// flight at a time, because each request shares a single static ticket, result value and
        /// reset event with the response handler.
        /// </summary>
        private static readonly object s_Tc2FieldInitLock = new object();
        private static readonly object s_TcToFieldLock = new object();
        private static readonly object s_FieldToTcLock = new object();

        /// <summary>
        /// Returns the machine's cached entry from s_XtInfoPolling, read under the dictionary's
        /// lock, or null when the machine has no entry. It also returns null after a thread abort,
        /// which the runtime re-raises at the end of the catch block, and after any other
        /// exception, which is logged.
        /// </summary>
        public static IpdDataObject.ConfigMulticam GetConfigMulticam(uint MachineID)
        {
            try
            {
                lock (s_XtInfoPolling)
                {
                    if (s_XtInfoPolling.ContainsKey(MachineID))
                        return s_XtInfoPolling[MachineID].ConfigMulticam;

                    return null;
                }
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception e)
            {
                CLog.AddException(s_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// Same lookup pattern as GetConfigMulticam: returns the cached IPDirectorZalneVels for the
        /// machine, or null if the machine is absent or the read fails.
        /// </summary>
        public static IpdDataObject.IPDirectorZalneVels GetIpDirectorZalneVels(uint MachineID)
        {
            try
            {
                lock (s_XtInfoPolling)
                {
                    if (s_XtInfoPolling.ContainsKey(MachineID))
                        return s_XtInfoPolling[MachineID].IPDirectorZalneVels;

                    return null;
                }
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception e)
            {
                CLog.AddException(s_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// Returns the cached GPI input information for the machine, or null when there is no entry
        /// or an error occurs.
        /// </summary>
        public static IpdDataObject.InfoGPIIns GetInfoGpiIns(uint MachineID)
        {
            try
            {
                lock (s_XtInfoPolling)
                {
                    if (s_XtInfoPolling.ContainsKey(MachineID))
                        return s_XtInfoPolling[MachineID].InfoGpiIns;

                    return null;
                }
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception e)
            {
                CLog.AddException(s_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// Returns the cached GPI output information for the machine, or null when there is no
        /// entry or an error occurs.
        /// </summary>
        public static IpdDataObject.InfoGPIOuts GetInfoGpiOuts(uint MachineID)
        {
            try
            {
                lock (s_XtInfoPolling)
                {
                    if (s_XtInfoPolling.ContainsKey(MachineID))
                        return s_XtInfoPolling[MachineID].InfoGpiOuts;

                    return null;
                }
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception e)
            {
                CLog.AddException(s_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// Returns the cached MulticamInformation. It gives null both for an unknown machine and
        /// for a known machine whose MulticamInformation is still null, so callers cannot tell
        /// those two cases apart.
        /// </summary>
        public static IpdDataObject.MulticamInformation GetMulticamInformation(uint MachineID)
        {
            try
            {
                lock (s_XtInfoPolling)
                {
                    if (s_XtInfoPolling.ContainsKey(MachineID) && s_XtInfoPolling[MachineID].MulticamInformation != null)
                        return s_XtInfoPolling[MachineID].MulticamInformation;

                    return null;
                }
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception e)
            {
                CLog.AddException(s_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// Returns the cached timeline information for the machine, or null when there is no entry
        /// or an error occurs.
        /// </summary>
        public static IpdDataObject.InfoTimeLine GetInfoTimeLine(uint MachineID)
        {
            try
            {
                lock (s_XtInfoPolling)
                {
                    if (s_XtInfoPolling.ContainsKey(MachineID))
                        return s_XtInfoPolling[MachineID].InfoTimeLine;

                    return null;
                }
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception e)
            {
                CLog.AddException(s_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// Returns the cached capacity information for the machine, or null when there is no entry
        /// or an error occurs.
        /// </summary>
        public static IpdDataObject.MulticamCapacity GetMulticamCapacity(uint MachineID)
        {
            try
            {
                lock (s_XtInfoPolling)
                {
                    if (s_XtInfoPolling.ContainsKey(MachineID))
                        return s_XtInfoPolling[MachineID].MulticamCapacity;

                    return null;
                }
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception e)
            {
                CLog.AddException(s_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// Returns the cached recorder information for the machine, or null when there is no entry
        /// or an error occurs.
        /// </summary>
        public static IpdDataObject.InfoRecorders GetInfoRecorders(uint MachineID)
        {
            try
            {
                lock (s_XtInfoPolling)
                {
                    if (s_XtInfoPolling.ContainsKey(MachineID))
                        return s_XtInfoPolling[MachineID].InfoRecorders;

                    return null;
                }
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception e)
            {
                CLog.AddException(s_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// Reports whether any bit of Maskplayer is set in the machine's
        /// ablnPlayChannelRegistering, scanning every configuration group under the
        /// s_XtConfiguration lock. Example: with mask 0x4 and registering 0x6, 0x6 &amp; 0x4 = 0x4,
        /// so the result is true; with registering 0x3 the AND is 0. An unknown machine gives
        /// false, and an exception is logged and gives false.
        /// </summary>
        public static bool IsInfoPlayEventUpdated(uint Maskplayer, uint MachineID)
        {
            try
            {
                bool blnIsUpdated = false;

                lock (s_XtConfiguration)
                {
                    foreach (XtCConfigurationStatusPoolings xtCPoolings in s_XtConfiguration)
                    {
                        foreach (XtCConfigurationStatusPooling xtCPooling in xtCPoolings.aMachine)
                        {
                            if (xtCPooling.IdMachine == MachineID)
                            {
                                // A zero AND only stops the scan of the current group; the outer
                                // loop goes on, so the same machine listed in a later group can
                                // still produce true.
                                if ((xtCPooling.ablnPlayChannelRegistering & Maskplayer) == 0)
                                    break;
                                else
                                {
                                    blnIsUpdated = true;
                                    break;
                                }
                            }
                        }

                        // Stops scanning further groups after the first group that yields a match.
                        if (blnIsUpdated)
                            break;
                    }

                    return blnIsUpdated;
                }
            }
            catch (Exception e)
            {
                CLog.AddException(s_LogType, e);
                return false;
            }
        }

        /// <summary>
        /// Same scan as IsInfoPlayEventUpdated, but it tests MaskRecorder against
        /// ablnRecChannelRegistering; the first set bit found in any group gives true.
        /// </summary>
        public static bool IsInfoRecEventUpdated(ushort MaskRecorder, uint MachineID)
        {
            try
            {
                bool blnIsUpdated = false;

                lock (s_XtConfiguration)
                {
                    foreach (XtCConfigurationStatusPoolings xtCPoolings in s_XtConfiguration)
                    {
                        foreach (XtCConfigurationStatusPooling xtCPooling in xtCPoolings.aMachine)
                        {
                            if (xtCPooling.IdMachine == MachineID)
                            {
                                if ((xtCPooling.ablnRecChannelRegistering & MaskRecorder) == 0)
                                    break;
                                else
                                {
                                    blnIsUpdated = true;
                                    break;
                                }
                            }
                        }

                        if (blnIsUpdated)
                            break;
                    }

                    return blnIsUpdated;
                }
            }
            catch (Exception e)
            {
                CLog.AddException(s_LogType, e);
                return false;
            }
        }

        /// <summary>
        /// Returns the cached VTR information for the machine, or null when there is no entry or an
        /// error occurs.
        /// </summary>
        public static IpdDataObject.VtrInfos GetInfoVtrs(uint MachineID)
        {
            try
            {
                lock (s_XtInfoPolling)
                {
                    if (s_XtInfoPolling.ContainsKey(MachineID))
                        return s_XtInfoPolling[MachineID].InfoVtrs;

                    return null;
                }
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception e)
            {
                CLog.AddException(s_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// Cache lookup for GetTcToField. The first call loads every TC2Field row into
        /// s_Tc2FieldDictionary, grouped by Key. Each later call searches the list for this serial
        /// and camera for an entry with the same timecode and type. It returns true with that
        /// entry's Field on a hit, even when Field is the uint.MaxValue marker. A miss or an
        /// exception gives false with _Field 0.
        /// </summary>
        private static bool GetField(IpdDataObject.IDLSMEx _IdLsmEx, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Tc,
                                     CIPRemoteConstants.TC_PRIMARY _Type, out uint _Field)
        {
            bool blnReturn = false;
            _Field = 0;

            try
            {
                // This lock covers the whole following if statement, so the dictionary is created
                // and filled while other threads wait. A thread that then sees a non-null
                // dictionary gets a fully loaded one. If the SELECT fails, the dictionary stays
                // empty and is never reloaded.
                lock (s_Tc2FieldInitLock)
                if (s_Tc2FieldDictionary == null)
                {
                    s_Tc2FieldDictionary = new Dictionary<string, List<IpdDataObject.TC2Field>>();
                    lock (s_Tc2FieldDictionary)
                    {
                        IpdDataObject.TC2Field objTC2Field = new IpdDataObject.TC2Field();
                        List<IpdDataObject.TC2Field> objList = new List<IpdDataObject.TC2Field>();
                        if (
                            objTC2Field.SelectFromDB<IpdDataObject.TC2Field>("SELECT * FROM TC2Field", new object[] { },
                                                                             false, out objList) == TorvoLinReturnCode.General.Default.OK)
                        {
                            // Rows whose timecode date is 1 January 1970 are skipped. GetTcToField
                            // applies the same date check before every cache add, so timecodes
                            // with that date are never cached.
                            foreach (IpdDataObject.TC2Field objTc in objList)
                                if (objTc.TC.Value.Day != 1 || objTc.TC.Value.Month != 1 || objTc.TC.Value.Year != 1970)
                                {
                                    if (!s_Tc2FieldDictionary.ContainsKey(objTc.Key))
                                        s_Tc2FieldDictionary.Add(objTc.Key, new List<IpdDataObject.TC2Field>());

                                    s_Tc2FieldDictionary[objTc.Key].Add(objTc);
                                }
                        }
                    }
                }

                lock (s_Tc2FieldDictionary)
                {
                    // The lookup key is the serial number text followed by the camera text.
                    // Entries are stored under TC2Field.Key, so the two must give the same string
                    // for a hit.
                    if (s_Tc2FieldDictionary.ContainsKey(_IdLsmEx.LsmSerialNum.Value.ToString() + _IdLsmEx.Camera.Value.ToString()))
                    {
                        foreach (
                            IpdDataObject.TC2Field objTC2Field in
                                s_Tc2FieldDictionary[
                                    _IdLsmEx.LsmSerialNum.Value.ToString() + _IdLsmEx.Camera.Value.ToString()])
                            if (objTC2Field.TC.Value == _Tc && objTC2Field.TcType.Value == _Type)
                            {
                                // The first matching entry wins, and the scan stops there.
                                _Field = objTC2Field.Field.Value;
                                blnReturn = true;
                                break;
                            }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.AddException(s_LogType, e);
            }

            return blnReturn;
        }

        /// <summary>
        /// Returns false only when it can show the timecode is absent. That requires an ASSET
        /// timecode not dated 1 January 1970 and a successful AssetItem query that finds no online
        /// row for this serial and camera whose start limit is at or before the timecode. Every
        /// other case returns true, including other types, the 1970 date, a failed query and an
        /// exception, so the caller goes on to ask the machine.
        /// </summary>
        private static bool TcExistInTrain(IpdDataObject.IDLSMEx _IdLsmEx, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Tc,
                                           CIPRemoteConstants.TC_PRIMARY _Type)
        {
            CIpRemoteDb.CIpRemoteDb objIpRemoteDb = null;
            bool blnReturn = true;

            object res = null;

            try
            {
                if (_Type == CIPRemoteConstants.TC_PRIMARY.ASSET)
                {
                    if (!(_Tc.Day == 1 && _Tc.Month == 1 && _Tc.Year == 1970))
                    {
                        // A database connection is created for this single query and is always
                        // released in the finally block.
                        objIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("TcExistInTrain", s_LogType);

                        if (objIpRemoteDb.Scalar(ref res,
                                                 "SELECT ID FROM AssetItem WHERE Type=@1 AND LsmSerialNum=@2 AND Camera=@3 AND AssetItemTodLimitIn<=@4 AND LSMID = 0 AND Online=@5",
                                                 new object[]
                                                     {
                                                         (byte) CPlayerConfigJrt.enumTorbetorPlayType.CasTorbetorPlayAsset,
                                                         _IdLsmEx.LsmSerialNum.Value,
                                                         _IdLsmEx.Camera.Value.ToString(),
                                                         (long) _Tc.ToDB(),
                                                         (byte) 1
                                                     }) == TorvoLinReturnCode.General.Default.OK)
                        {
                            // A successful query with no row gives a null or DBNull scalar, which
                            // is the only path to false.
                            if (res == null || res == DBNull.Value)
                                blnReturn = false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.AddException(s_LogType, e);
            }
            finally
            {
                // Keeps a failure in Destroy inside the method: it is logged and blnReturn is
                // still returned.
                try
                {
                    if (objIpRemoteDb != null)
                    {
                        objIpRemoteDb.Destroy();
                        objIpRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.AddException(s_LogType, e);
                }
            }

            return blnReturn;
        }

        /// <summary>
        /// Converts a timecode to a field number. An empty timecode gives false with _Field 0. A
        /// cache hit gives true, unless the cached field is uint.MaxValue. A miss that
        /// TcExistInTrain rejects caches the marker and gives false with _Field uint.MaxValue.
        /// Otherwise a request is sent to the resolved machine and the reply is awaited for up to
        /// 2.5 s. A positive reply is saved to the database and the cache; a zero reply is cached
        /// as missing.
        /// </summary>
        public static bool GetTcToField(IpdDataObject.IDLSMEx _IdLsmEx, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Tc,
                                        CIPRemoteConstants.TC_PRIMARY _Type, out uint _Field)
        {
            try
            {
                _Field = 0;
                bool blnReturn = false;

                uint MachineID = 0;

                if (!_Tc.Equals(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty))
                {
                    if (GetField(_IdLsmEx, _Tc, _Type, out _Field))
                    {
                        // A cached uint.MaxValue means the timecode is known to be missing. The
                        // method returns false but leaves _Field at uint.MaxValue, which lets
                        // callers tell this apart from 0, meaning no answer.
                        if (_Field != uint.MaxValue)
                            blnReturn = true;
                    }
                    else
                    {
                        if (TcExistInTrain(_IdLsmEx, _Tc, _Type))
                        {
                            // The serial number is first mapped to its routing machine number by
                            // GetPasserelleMachineID, then to a machine id. MachineID is unsigned,
                            // so the <= 0 test below is really a test for zero.
                            MachineID =
                                s_AVSP.GetMachineIDFromSerialNumber(GetPasserelleMachineID((int)_IdLsmEx.LsmSerialNum));

                            if (MachineID <= 0)
                            {
                                // Fallback: takes the first SDTI application that is on the same
                                // physical network as the serial number. The list is copied with
                                // ToArray so the loop does not iterate the live collection.
                                object[] socketArray = s_AVSP.InfoApplicationList.ToArray();

                                foreach (CInfoApplication InfoApp in socketArray)
                                    if (InfoApp.IdSocketStatic == CIPRemoteConstants.Location.SDTI && SdtiNetworkClient.Instance.IsOnSamePhysicalNetwork((uint)_IdLsmEx.LsmSerialNum.Value, InfoApp.IdMachine))
                                    {
                                        MachineID = InfoApp.IdMachine;
                                        break;
                                    }
                            }

                            // If no machine is found, no request is sent, nothing is cached, and
                            // the call returns false with _Field 0.
                            if (MachineID > 0)
                            {
                                // The lock covers the whole try/catch/finally. Handlers are added
                                // and the shared value and event are reset before the send, so a
                                // fast reply is neither missed nor confused with the previous
                                // result.
                                lock (s_TcToFieldLock)
                                try
                                {
                                    CAVSP.MulticamSystemRespond.Event_DataReceived +=
                                        Event_MulticamSystemRespond;
                                    CAVSP.MulticamSystemRespond.Event_DataReceivedError += Event_MulticamError;
                                    CAVSP.NACKRespond.Event_DataReceived += Event_Nack;
                                    s_ValueTcToField = 0;
                                    s_ManualResetEventTcToField.Reset();
                                    // The ticket returned here is stored in s_TicketTcToField. The
                                    // handler only accepts a reply that carries this ticket.
                                    s_AVSP.MulticamSystemCommand.GetTcToField(MachineID,
                                                                              (byte)CIPRemoteConstants.Priority.AUTO, 0, 0,
                                                                              new IpdDataObject.LsmSerialNum((int)_IdLsmEx.LsmSerialNum),
                                                                              CUtilities.GetCameraIndex(
                                                                                  (char)_IdLsmEx.Camera), _Tc, _Type, out s_TicketTcToField);

                                    // The wait lasts at most 2500 ms. On timeout, only an error is
                                    // logged and nothing is cached, so a later call sends the
                                    // request again.
                                    if (s_ManualResetEventTcToField.WaitOne(2500, true))
                                    {
                                        // The handler turns a uint.MaxValue reply into 0, and the
                                        // value was reset to 0 before sending. A positive value is
                                        // therefore a real field number and the only success path.
                                        if (s_ValueTcToField != uint.MaxValue && s_ValueTcToField > 0)
                                        {
                                            _Field = s_ValueTcToField;
                                            IpdDataObject.TC2Field objTC2Field = new IpdDataObject.TC2Field();
                                            objTC2Field.LsmSerialNum.Value = _IdLsmEx.LsmSerialNum.Value;
                                            objTC2Field.Camera.Value = _IdLsmEx.Camera.Value;
                                            objTC2Field.TC.Value = _Tc;
                                            objTC2Field.TcType.Value = _Type;
                                            objTC2Field.Field.Value = _Field;
                                            if (!(_Tc.Day == 1 && _Tc.Month == 1 && _Tc.Year == 1970))
                                            {
                                                // Only a successful mapping is written to the
                                                // database. The uint.MaxValue markers below live in
                                                // memory only, so they are lost on restart.
                                                objTC2Field.SaveIntoDB(false);
                                                lock (s_Tc2FieldDictionary)
                                                {
                                                    if (!s_Tc2FieldDictionary.ContainsKey(objTC2Field.Key))
                                                        s_Tc2FieldDictionary.Add(objTC2Field.Key,
                                                                                 new List<IpdDataObject.TC2Field>());

                                                    s_Tc2FieldDictionary[objTC2Field.Key].Add(objTC2Field);
                                                }
                                            }
                                            blnReturn = true;
                                        }
                                        else //Reponse par zero
                                        {
                                            // The TC no longer exists
                                            CLog.AddError(s_LogType,
                                                          "GetTcToField : TC (" + _Tc.ToString() +
                                                          ") + no more exist on XT " +
                                                          _IdLsmEx.LsmSerialNum.Value.ToString());

                                            // The caller receives the raw reply value here. The
                                            // cache entry records uint.MaxValue, so later calls
                                            // for this timecode hit the cache and return false
                                            // without sending another request.
                                            _Field = s_ValueTcToField;
                                            IpdDataObject.TC2Field objTC2Field = new IpdDataObject.TC2Field();
                                            objTC2Field.LsmSerialNum.Value = _IdLsmEx.LsmSerialNum.Value;
                                            objTC2Field.Camera.Value = _IdLsmEx.Camera.Value;
                                            objTC2Field.TC.Value = _Tc;
                                            objTC2Field.TcType.Value = _Type;
                                            objTC2Field.Field.Value = uint.MaxValue;
                                            if (!(_Tc.Day == 1 && _Tc.Month == 1 && _Tc.Year == 1970))
                                            {
                                                lock (s_Tc2FieldDictionary)
                                                {
                                                    if (!s_Tc2FieldDictionary.ContainsKey(objTC2Field.Key))
                                                        s_Tc2FieldDictionary.Add(objTC2Field.Key,
                                                                                 new List<IpdDataObject.TC2Field>());

                                                    s_Tc2FieldDictionary[objTC2Field.Key].Add(objTC2Field);
                                                }
                                            }
                                        }
                                    }
                                    else //Timeout de reponse de machine
                                    {
                                        // Timeout while waiting a respond --> Error
                                        CLog.AddError(s_LogType,
                                                      "GetTcToField : TC (" + _Tc.ToString() +
                                                      ") + no reply under 2.5 seconds on XT " +
                                                      _IdLsmEx.LsmSerialNum.Value.ToString());
                                    }
                                }
                                catch (Exception e)
                                {
                                    CLog.AddException(s_LogType, e);
                                }
                                finally
                                {
                                    CAVSP.MulticamSystemRespond.Event_DataReceived -=
                                        Event_MulticamSystemRespond;
                                    CAVSP.MulticamSystemRespond.Event_DataReceivedError -= Event_MulticamError;
                                    CAVSP.NACKRespond.Event_DataReceived -= Event_Nack;
                                }
                            }
                        }
                        else
                        {
                            // The TC really not exist in train
                            CLog.AddError(s_LogType,
                                          "GetTcToField : TC (" + _Tc.ToString() + ") + not in train on XT " +
                                          _IdLsmEx.LsmSerialNum.Value.ToString());

                            // _Field gets the uint.MaxValue "known missing" marker. No request
                            // was made in this branch.
                            _Field = uint.MaxValue;
                            // The record built here carries the uint.MaxValue marker. It is added
                            // to the in-memory cache only, not saved to the database.
                            IpdDataObject.TC2Field objTC2Field = new IpdDataObject.TC2Field();
                            objTC2Field.LsmSerialNum.Value = _IdLsmEx.LsmSerialNum.Value;
                            objTC2Field.Camera.Value = _IdLsmEx.Camera.Value;
                            objTC2Field.TC.Value = _Tc;
                            objTC2Field.TcType.Value = _Type;
                            objTC2Field.Field.Value = uint.MaxValue;
                            if (!(_Tc.Day == 1 && _Tc.Month == 1 && _Tc.Year == 1970))
                            {
                                lock (s_Tc2FieldDictionary)
                                {
                                    if (!s_Tc2FieldDictionary.ContainsKey(objTC2Field.Key))
                                        s_Tc2FieldDictionary.Add(objTC2Field.Key,
                                                                 new List<IpdDataObject.TC2Field>());

                                    s_Tc2FieldDictionary[objTC2Field.Key].Add(objTC2Field);
                                }
                            }
                        }
                    }
                }

                // blnReturn is true only for a cache hit holding a real field, or for a positive
                // reply from the machine.
                return blnReturn;
            }
            catch (Exception e)
            {
                // Any exception escaping the branches above resets _Field to 0 and returns false.
                CLog.AddException(s_LogType, e);
                _Field = 0;
                return false;
            }
        }

        /// <summary>
        /// Looks up the storage record of type XSTORE with this serial number and returns its
        /// RoutageMachineNum. If the record does not load, or an exception is logged, the serial
        /// number itself is returned; for example, serial 42 with no record gives 42.
        /// </summary>
        public static int GetPasserelleMachineID(int _lsmserialnum)
        {
            try
            {
                IpdDataObject.Storage objStorage = new IpdDataObject.Storage();
                objStorage.SerialNumber.Value = _lsmserialnum;
                objStorage.Type.Value = CIPRemoteConstants.StorageType.XSTORE;
                if (objStorage.LoadFromDB(false))
                    return (int)objStorage.RoutageMachineNum.Value;
            }
            catch (Exception e)
            {
                CLog.AddException(s_LogType, e);
            }

            return _lsmserialnum;
        }

        /// <summary>
        /// Converts a field number back to its time-of-day and user timecodes by asking the
        /// resolved machine, waiting up to 2.5 s. Results are never cached. On no machine, timeout,
        /// a null reply or an exception, it returns false with two newly constructed timecodes.
        /// </summary>
        public static bool GetFieldToTc(IpdDataObject.IDLSMEx _IdLsmEx, uint _Field,
                                        out TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TcTod, out TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TcUsr)
        {
            try
            {
                _TcTod = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                _TcUsr = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                bool blnReturn = false;

                uint MachineID = 0;

                MachineID = s_AVSP.GetMachineIDFromSerialNumber(GetPasserelleMachineID((int)_IdLsmEx.LsmSerialNum));
                // This fallback takes the first SDTI application with no same-network check,
                // unlike the one in GetTcToField.
                if (MachineID <= 0)
                {
                    object[] socketArray = s_AVSP.InfoApplicationList.ToArray();

                    foreach (CInfoApplication InfoApp in socketArray)
                        if (InfoApp.IdSocketStatic == CIPRemoteConstants.Location.SDTI)
                        {
                            MachineID = InfoApp.IdMachine;
                            break;
                        }
                }

                if (MachineID > 0)
                {
                    lock (s_FieldToTcLock)
                    try
                    {
                        CAVSP.MulticamSystemRespond.Event_DataReceived += Event_MulticamSystemRespond;
                        CAVSP.MulticamSystemRespond.Event_DataReceivedError += Event_MulticamError;
                        CAVSP.NACKRespond.Event_DataReceived += Event_Nack;
                        // Both result fields are replaced with new timecodes before sending.
                        // Success is then judged by whether the handler stored a non-null
                        // time-of-day timecode.
                        s_ValueFieldToTCTod = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                        s_ValueFieldToTCUsr = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                        s_ManualResetEventFieldToTC.Reset();
                        s_AVSP.MulticamSystemCommand.GetFieldToTc(MachineID, (byte)CIPRemoteConstants.Priority.AUTO, 0, 0,
                                                                  new IpdDataObject.LsmSerialNum((int)_IdLsmEx.LsmSerialNum),
                                                                  CUtilities.GetCameraIndex((char)_IdLsmEx.Camera), _Field,
                                                                  out s_TicketFieldToTC);

                        // If the event is not set within 2500 ms, the call logs a timeout and
                        // returns false.
                        if (s_ManualResetEventFieldToTC.WaitOne(2500, true))
                        {
                            if (!s_ValueFieldToTCTod.IsNull)
                            {
                                // The results are cloned because the static fields are overwritten
                                // by the next request's reply.
                                _TcTod = (TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode) s_ValueFieldToTCTod.Clone();
                                _TcUsr = (TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode) s_ValueFieldToTCUsr.Clone();
                                blnReturn = true;
                            }
                            else
                            {
                                CLog.AddError(s_LogType,
                                              "GetFieldToTc : Field (" + _Field.ToString() +
                                              ") + no more exist on XT " + _IdLsmEx.LsmSerialNum.Value.ToString());
                            }
                        }
                        else
                        {
                            CLog.AddError(s_LogType,
                                          "GetFieldToTc : Field (" + _Field.ToString() +
                                          ") + no reply under 2.5 seconds on XT " +
                                          _IdLsmEx.LsmSerialNum.Value.ToString());
                        }
                    }
                    catch (Exception e)
                    {
                        CLog.AddException(s_LogType, e);
                    }
                    finally
                    {
                        CAVSP.MulticamSystemRespond.Event_DataReceived -= Event_MulticamSystemRespond;
                        CAVSP.MulticamSystemRespond.Event_DataReceivedError -= Event_MulticamError;
                        CAVSP.NACKRespond.Event_DataReceived -= Event_Nack;
                    }
                }

                return blnReturn;
            }
            catch (Exception e)
            {
                CLog.AddException(s_LogType, e);
                _TcTod = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                _TcUsr = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
                return false;
            }
        }

        /// <summary>
        /// Returns the cached last-train array itself, not a copy, or null. A thread abort is
        /// handled by the general catch and logged.
        /// </summary>
        public static IpdDataObject.IDLSMEx[] GetLastTrain(uint MachineID)
        {
            try
            {
                lock (s_XtInfoPolling)
                {
                    if (s_XtInfoPolling.ContainsKey(MachineID))
                        return s_XtInfoPolling[MachineID].aLastTrain;

                    return null;
                }
            }
            catch (Exception e)
            {
                CLog.AddException(s_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// Returns the cached snap-to-live array itself, or null when the machine has no entry or
        /// an error occurs.
        /// </summary>
        public static SnapToLiveInfo[] GetSnapToLive(uint MachineID)
        {
            try
            {
                lock (s_XtInfoPolling)
                {
                    if (s_XtInfoPolling.ContainsKey(MachineID))
                        return s_XtInfoPolling[MachineID].aSnapToLiveInfo;

                    return null;
                }
            }
            catch (Exception e)
            {
                CLog.AddException(s_LogType, e);
                return null;
            }
        }

        /// <summary>
        /// Shared response handler for the synchronous requests. Element 0 of the parameters is the
        /// message header with the ticket; element 1 is the reply payload array. It dispatches on
        /// the command code, stores the payload value in the matching static field, and sets that
        /// request's event. Replies to codes 0x0A, 0x09 and 0x08 are accepted only when their
        /// ticket matches the pending one.
        /// </summary>
        private static void Event_MulticamSystemRespond(object sender, EventArgs e)
        {
            try
            {
                CEventData objEventData = (CEventData)e;
                uint MachineID = ((CMsgInfo)((object[])objEventData.objParameters)[0]).MachineID;
                uint ApplicationID = ((CMsgInfo)((object[])objEventData.objParameters)[0]).ApplicationID;
                bool HasTimeStamp = ((CMsgInfo)((object[])objEventData.objParameters)[0]).HasTimeStamp;
                IpdDataObject.TimeStamp TimeStamp = ((CMsgInfo)((object[])objEventData.objParameters)[0]).TimeStamp;
                // Comparing the ticket stops a late reply to an earlier, timed-out request from
                // being taken as the answer to the current one.
                uint Ticket = ((CMsgInfo)((object[])objEventData.objParameters)[0]).Ticket;

                // Convert.ToInt32(0x05) is simply 5; the 0x0A and 0x09 branches compare against 10
                // and 9 the same way.
                if (objEventData.intCommande == System.Convert.ToInt32(0x05))
                {
                    // This branch has no ticket check, so any code 0x05 reply overwrites
                    // s_ValueTcIn and signals its event.
                    s_ValueTcIn = (TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode) ((object[]) ((object[]) objEventData.objParameters)[1])[0];
                    s_ManualResetEventTcIn.Set();
                }
                else if (objEventData.intCommande == System.Convert.ToInt32(0x0A))
                {
                    if (Ticket == s_TicketTcToField)
                    {
                        // The field number is element 6 of the payload. A uint.MaxValue reply
                        // becomes 0, which GetTcToField treats as "no longer exists" and caches as
                        // the marker.
                        s_ValueTcToField = (uint) ((object[]) ((object[]) objEventData.objParameters)[1])[6];
                        if (s_ValueTcToField == uint.MaxValue)
                            s_ValueTcToField = 0;

                        s_ManualResetEventTcToField.Set();
                    }
                }
                else if (objEventData.intCommande == System.Convert.ToInt32(0x09))
                {
                    if (Ticket == s_TicketFieldToTC)
                    {
                        // The time-of-day timecode is payload element 5 and the user timecode is
                        // element 6; GetFieldToTc tests the former for null.
                        s_ValueFieldToTCTod = (TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode)((object[])((object[])objEventData.objParameters)[1])[5];
                        s_ValueFieldToTCUsr = (TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode)((object[])((object[])objEventData.objParameters)[1])[6];

                        s_ManualResetEventFieldToTC.Set();
                    }
                }
                else if (objEventData.intCommande == 0x08) //IsPlayerOnAir
                {
                    if (Ticket == s_TicketIsPlayerOnAir)
                    {
                        // Reads the OnAir flag of the entry at s_PlayerIndexIsPlayerOnAir, which
                        // must be set before the request is sent. An index outside the list
                        // throws, and the event stays unset.
                        s_ValueIsPlayerOnAir =
                            (bool)((IpdDataObject.IPDirectorZalneVels)((object[])((object[])objEventData.objParameters)[1])[0]).IPDirecorZalneVelList[
                                s_PlayerIndexIsPlayerOnAir].Value.OnAir;
                        s_ManualResetEventsPlayerOnAir.Set();
                    }
                }
            }
            catch (Exception exc)
            {
                // A malformed payload is logged here and its event is not set, so a waiting
                // GetTcToField or GetFieldToTc runs on to its 2.5 s timeout.
                CLog.AddException(s_LogType, exc);
            }
        }
    }
}
