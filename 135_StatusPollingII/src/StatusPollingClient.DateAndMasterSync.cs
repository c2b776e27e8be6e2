/*
 * Runs two background loops and a set of database helpers for status polling. DoVerifyDate reads
 * the SDTI timecode, sleeping ten seconds between reads, and fires the shared date-changed
 * delegate whenever the calendar day moves. DoSendMasterRequest drives the master synchronisation
 * server every 125 ms; on every 21st pass it re-registers silent machines, using the gateway ID
 * and channel masks returned by GetMachineParameters. The database helpers each open their own
 * CIpRemoteDb connection and destroy it in a finally block. Shared static dictionaries are guarded
 * by locking the dictionary object itself, and exceptions are logged through CLog, not rethrown,
 * so callers get default results on failure.
 */
using System;
using MonitoringManager;
using System.Collections.Generic;
using System.Data;
using CIpDbParamManager;
using CIpRemoteDb;
using CIpRemoteCom;
using RenlaNix;
using ErrorManager;

using TorvoLinReturnCode;
using CAVSP;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Threading;
using IpdDataObject;

using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace StatusPollingII
{
    #region StatusPollingClient

    /// <summary>
    /// Bundles an object, an event data item and the handler to call with them, so the three travel
    /// together as one value; the constructor only stores them and the properties read and replace
    /// them freely.
    /// </summary>
    internal class CStatusPollingEventData
    {
        #region private attributes
        private object m_instance = null;
        private RenlaNix.CEventData m_evData = null;
        private EventHandler m_evHandler = null;
        #endregion
        #region public properties
        public object instance { get { return m_instance; } set { m_instance = value; } }
        public RenlaNix.CEventData evData { get { return m_evData; } set { m_evData = value; } }
        public EventHandler evHandler { get { return m_evHandler; } set { m_evHandler = value; } }
        #endregion

        #region constructor
        internal CStatusPollingEventData(object _instance, RenlaNix.CEventData _evData, EventHandler _evHandler)
        {
            m_instance = _instance;
            m_evData = _evData;
            m_evHandler = _evHandler;
        }
        #endregion
    }

    public partial class StatusPollingClient : IMonitorable
    {
        #region Events
        /// <summary>
        /// Signature of the callback DoVerifyDate invokes with the timecode it read when the day
        /// changed.
        /// </summary>
        public delegate void DateChangedHandler(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _NewTC);

        /// <summary>
        /// DoNotCheck is pinned to 0 and every later member takes the next integer, so
        /// SRC_XTendStatus is 14; inserting or reordering members shifts the numbers of all that
        /// follow.
        /// </summary>
        public enum CommandType
        {
            DoNotCheck = 0,
            IpClientVtrNotify_AcceptMsg_CMD_NOTIFY_INFO_V1,
            IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_TC_IN_V1, //The SPT has a TC-in to display
            IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V1,
            IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1,
            IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1,
            IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1,//The SPT has a TC-Out
            IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_REC_V1,//The SPT has a REC/PLAY status change, so TC-In might need an update
            IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1,//The SPT has a REC/PLAY status change, so TC-In might need an update
            IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1,
            IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1,
            IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1,
            IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1,
            IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CAPACITY_V1,
            SRC_XTendStatus
        }
        #endregion

        /// <summary>
        /// Returns true if the machine is connected via LTC, false otherwise
        /// </summary>
        /// <param name="_MachineID">Machine ID to test</param>
        /// <returns></returns>
        private bool IsMachineWithSerialLink(UInt32 _MachineID)
        {
            bool lblnRes = false;
            try
            {
                // Linear scan of the remote-com application list: the first entry whose IdMachine
                // equals the ID sets the result and ends the loop. An empty list, no match, or an
                // exception while reading all leave the result false.
                for (int i = 0; i < s_AVSP.IpRemoteCom.r_CInfoApplicationList.Count; i++)
                {
                    if (((CIpRemoteCom.CInfoApplication)s_AVSP.IpRemoteCom.r_CInfoApplicationList[i]).IdMachine == _MachineID)
                    {
                        lblnRes = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
            return lblnRes;
        }

        /// <summary>
        /// Runs forever on its own thread and calls the date-changed delegate m_DateChanged with the new
        /// timecode each time the day changes. A null timecode is skipped.
        /// </summary>
        private static void DoVerifyDate()
        {
            // ldtTime starts at DateTime.MinValue, so the first readable timecode fires the
            // delegate once, unless that timecode's date is 1 January of year 1.
            TimeCode lTC = null;
            DateTime ldtTime = DateTime.MinValue; //Date about that we are
            DateTime ldtNewTime = DateTime.MinValue;

            try
            {
                while (true)
                {
                    try
                    {
                        // A null timecode leaves ldtTime untouched, so the comparison resumes
                        // against the last day seen once reads succeed again.
                        lTC = GetSDTITcIn();
                        if (lTC != null)
                        {
                            ldtNewTime = lTC.ToDateTime();
                            // Only the Date parts are compared, so changes within one day are
                            // ignored; a read at 23:59:55 followed by one at 00:00:05 the next day
                            // fires exactly once.
                            if (ldtTime.Date != ldtNewTime.Date)
                            {
                                if (m_DateChanged != null)
                                {
                                    m_DateChanged.Invoke(lTC);
                                }
                                // Recorded even when no delegate is attached, so a subscriber
                                // added later is not told about a change that already happened
                                // that day.
                                ldtTime = ldtNewTime;
                            }
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        // Aborting the thread is how this loop ends; returning here keeps the
                        // abort from being logged as an error.
                        return;
                    }
                    catch (Exception ex)
                    {
                        // Any other failure is logged and the loop carries on after the normal
                        // sleep, so one bad read does not stop date tracking.
                        CLog.Log.AddException(s_LogType, ex);
                    }

                    // Ten-second pause between reads, so a day change is noticed up to about ten
                    // seconds late.
                    Thread.Sleep(10000);
                }
            }
            catch (ThreadAbortException)
            {
                //Ok, since the thread has been aborted
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Appends to _badLtcNetworks the distinct network storage names of the given machines. It
        /// queries the database only for serial numbers not yet in the static s_NetworkBySerialNum
        /// cache.
        /// </summary>
        private void GetNetworkFromXTSerialNums(List<UInt32> _badLtcMachines, List<string> _badLtcNetworks)
        {
            CIpRemoteDb.CIpRemoteDb dbConnection = null;
            SqlDataReader pSqlReader = null;
            string strRequest = "";
            bool lblInsert = false;

            try
            {
                // Builds the SQL IN list from uncached IDs only; for machines 5, 7 and 9 with 7
                // already cached, strIn becomes "IN (5, 9)". lblInsert decides both whether a
                // comma is needed and whether a query is needed at all.
                string strIn = "IN (";
                int i;
                // The cache check, the query and the read-back all run under the cache lock, so
                // concurrent callers neither query the same IDs twice nor read a half-filled
                // cache.
                lock (s_NetworkBySerialNum)
                {
                    for (i = 0; i < _badLtcMachines.Count; i++)
                    {
                        if (!s_NetworkBySerialNum.ContainsKey(_badLtcMachines[i]))
                        {
                            if (lblInsert)
                            {
                                strIn += ", ";
                            }
                            strIn += _badLtcMachines[i].ToString();
                            lblInsert = true;
                        }
                    }

                    if (lblInsert)
                    {
                        dbConnection = new CIpRemoteDb.CIpRemoteDb("GetNetworkFromXTSerialNums", s_LogType);

                        strIn += ")";
                        strRequest = "SELECT SerialNumber,NetworkStorage.Name FROM NetworkStorage, Storage WHERE NetworkStorage.ID =NetworkID AND SerialNumber " + strIn + " AND Type=@1 ORDER BY NetworkStorage.Name";


                        // The single parameter binds @1 to Type 1; on a non-OK result nothing is
                        // cached and the second loop reports only machines cached earlier.
                        if (dbConnection.Select(ref pSqlReader, strRequest, (byte)1) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            while (pSqlReader.Read())
                            {
                                // Skips a serial number that is already present, since
                                // Dictionary.Add would throw on it; the first row in network-name
                                // order wins.
                                if (!s_NetworkBySerialNum.ContainsKey((uint)pSqlReader.GetInt32(0)))
                                {
                                    if (!pSqlReader.IsDBNull(1))
                                    {
                                        s_NetworkBySerialNum.Add((uint)pSqlReader.GetInt32(0), pSqlReader.GetString(1).Trim());
                                    }
                                    else
                                    {
                                        // A NULL network name is cached as an empty string, so
                                        // that machine contributes "" to the output and is not
                                        // queried again.
                                        s_NetworkBySerialNum.Add((uint)pSqlReader.GetInt32(0), "");
                                    }
                                }
                            }
                            pSqlReader.Close();
                            pSqlReader = null;
                        }
                    }

                    // Machines with no matching row stay uncached and are left out of the output,
                    // then get queried again on the next call. Contains keeps each name at most
                    // once in _badLtcNetworks, including names already there before the call.
                    for (i = 0; i < _badLtcMachines.Count; i++)
                    {
                        if (s_NetworkBySerialNum.ContainsKey(_badLtcMachines[i]))
                        {
                            if (!_badLtcNetworks.Contains(s_NetworkBySerialNum[_badLtcMachines[i]]))
                            {
                                _badLtcNetworks.Add(s_NetworkBySerialNum[_badLtcMachines[i]]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
            finally
            {
                // Cleanup has its own try, so a failing close or destroy is logged and never
                // thrown out of the finally block.
                try
                {
                    if (pSqlReader != null)
                    {
                        pSqlReader.Close();
                        pSqlReader = null;
                    }

                    if (dbConnection != null)
                    {
                        dbConnection.Destroy();
                        dbConnection = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(s_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Writes to SDTIParams the difference between the database server clock and the given
        /// timecode, plus its video format. It updates the existing row, or inserts one when the
        /// update touches none.
        /// </summary>
        private void UpdateOffsetInDB(TimeCode _TimeCode)
        {
            CIpRemoteDb.CIpRemoteDb dbConnection = null;
            SqlDataReader pSqlReader = null;
            string strRequest = "";
            int iNbRowsAffected = -1;
            try
            {
                dbConnection = new CIpRemoteDb.CIpRemoteDb("UpdateOffsetInDB", s_LogType);
                // GetDate() - @1 is evaluated on the server, so the offset is measured against the
                // database clock; a server time of 10:00:05 and a timecode of 10:00:00 store a
                // 5-second difference.
                strRequest = "UPDATE SDTIParams SET SDTI_Date_Offset= (GetDate() - @1), VideoFormat=@2; IF @@rowcount=0 BEGIN INSERT INTO SDTIParams(SDTI_Date_Offset, VideoFormat) VALUES(GetDate() - @1, @2) END";
                // The timecode is bound to @1 as a DateTime and its video format to @2 as a byte.
                dbConnection.Update(out iNbRowsAffected, strRequest, _TimeCode.ToDateTime(), (byte)_TimeCode.VideoFormat);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
            finally
            {
                try
                {
                    if (pSqlReader != null)
                    {
                        pSqlReader.Close();
                        pSqlReader = null;
                    }

                    if (dbConnection != null)
                    {
                        dbConnection.Destroy();
                        dbConnection = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(s_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Runs until the thread is aborted. Each pass first asks the master synchronisation server
        /// to send its request, then counts toward the periodic liveness check.
        /// </summary>
        private void DoSendMasterRequest()
        {
            int liCount = 0;

            try
            {
                while (true)
                {
                    try
                    {
                        if (s_MasterStatusPollingSynchroDBServer != null)
                        {
                            // Skipped while no master server exists; the call is tried again on
                            // the next pass.
                            s_MasterStatusPollingSynchroDBServer.DoSendRequest(false);
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        break;
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(s_LogType, ex);
                    }

                    try
                    {
                        liCount++;
                        // liCount has to reach 21 to exceed 20, so the liveness check runs on
                        // every 21st pass: about every 2.6 seconds (21 × 125 ms) plus the time the
                        // work itself takes.
                        if (liCount > 20)
                        {
                            liCount = 0;
                            if (s_MasterStatusPollingSynchroDBServer != null)
                            {
                                // A client counts as silent when its last is-alive time is more
                                // than 5 seconds old; only silent machines not yet registered with
                                // the master are added.
                                foreach (KeyValuePair<uint, XtInfoPollingClient> kvp in s_XtInfoPolling)
                                {
                                    //Verify if isalive
                                    if (kvp.Value.lastReceivedIsAlive < DateTime.Now.AddSeconds(-5))
                                    {
                                        if (!s_MasterStatusPollingSynchroDBServer.IsMachineRegistered(kvp.Key))
                                        {
                                            UInt32 huiPasserelleId = 0;
                                            byte lbMaskPlay;
                                            byte lbMaskRec;
                                            // If the database read fails, zeros come back and the
                                            // machine is still added, with empty masks.
                                            GetMachineParameters(kvp.Key, out huiPasserelleId, out lbMaskPlay, out lbMaskRec);
                                            // The last argument is true when the gateway ID
                                            // differs from the machine's own ID, which includes
                                            // the default 0 when no row was found; SetMode then
                                            // switches the new entry on.
                                            s_MasterStatusPollingSynchroDBServer.AddMachine(kvp.Key, lbMaskPlay, lbMaskRec, huiPasserelleId, (kvp.Key != huiPasserelleId));
                                            s_MasterStatusPollingSynchroDBServer.SetMode(kvp.Key, true);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        break;
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(s_LogType, ex);
                    }

                    // This pause sets the base period for both sending requests and the 21-pass
                    // liveness counter.
                    Thread.Sleep(125);
                }
            }
            catch (ThreadAbortException)
            {
                //Ok, since the thread has been aborted
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Reads the gateway machine number of a Storage row with State 2. Play and record masks
        /// come from counts of online player items and of online source items of type 2. All
        /// outputs stay 0 if no row matches or the query fails.
        /// </summary>
        private void GetMachineParameters(UInt32 _MachineID, out UInt32 _PasserelleMachineID, out byte _MaskPlay, out byte _MaskRec)
        {
            CIpRemoteDb.CIpRemoteDb dbConnection = null;
            SqlDataReader pSqlReader = null;
            string strRequest = "";
            _PasserelleMachineID = 0;
            _MaskPlay = 0;
            _MaskRec = 0;

            try
            {
                dbConnection = new CIpRemoteDb.CIpRemoteDb("GetMachineParameters", s_LogType);
                strRequest = "SELECT RoutageMachineNum, (SELECT Count(0) FROM PlayerItem WHERE LsmSerialNum=@1 AND Online=@2),  (SELECT Count(0) FROM SourceItem WHERE LsmSerialNum=@1 AND Online=@2 AND Type=@3)  FROM Storage WHERE SerialNumber=@1 AND State=@4";
                // Bind order is @1 machine ID, @2 Online = 1, @3 Type = 2, @4 State = 2; the
                // subqueries reuse @1 and @2.
                if (dbConnection.Select(ref pSqlReader, strRequest, _MachineID, (byte)1, (byte)2, (byte)2) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    if (pSqlReader.Read())
                    {
                        _PasserelleMachineID = (uint)pSqlReader.GetInt32(0);
                        int liNum = pSqlReader.GetInt32(1);
                        if (liNum > 0)
                        {
                            // 2^n − 1 sets the low n bits, one per channel; 3 online players give
                            // 7 (binary 111).
                            _MaskPlay = (byte)(Math.Pow(2, liNum) - 1);
                        }

                        liNum = pSqlReader.GetInt32(2);
                        if (liNum > 0)
                        {
                            _MaskRec = (byte)(Math.Pow(2, liNum) - 1);
                        }
                    }
                    // Closed on the success path too, and nulled so the finally block does not
                    // close it a second time.
                    pSqlReader.Close();
                    pSqlReader = null;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
            finally
            {
                try
                {
                    if (pSqlReader != null)
                    {
                        pSqlReader.Close();
                        pSqlReader = null;
                    }

                    if (dbConnection != null)
                    {
                        dbConnection.Destroy();
                        dbConnection = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(s_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Takes the machine ID boxed as an object; anything but a uint makes the cast throw, which
        /// is logged. For each channel letter it looks up the key made of machine ID plus letter
        /// (12 and C give "12C") and removes the first entry whose Field value is UInt32.MaxValue.
        /// The break means at most one entry is removed per channel per call.
        /// </summary>
        static private void DoCleanTc2FieldDictionnary(Object oMachineID)
        {
            try
            {
                if (s_Tc2FieldDictionary != null)
                {
                    uint MachineID = (uint)oMachineID;

                    // Holds the dictionary lock across all six channel lookups, so no list changes
                    // between ContainsKey, indexing and RemoveAt.
                    lock (s_Tc2FieldDictionary)
                    {
                        string strChannel = "A";

                        // Indexes 0 to 5 map one-to-one to letters A to F through the switch;
                        // adding a channel needs both a larger bound and a new case.
                        for (int i = 0; i < 6; i++)
                        {
                            switch (i)
                            {
                                case 0:
                                    strChannel = "A";
                                    break;
                                case 1:
                                    strChannel = "B";
                                    break;
                                case 2:
                                    strChannel = "C";
                                    break;
                                case 3:
                                    strChannel = "D";
                                    break;
                                case 4:
                                    strChannel = "E";
                                    break;
                                case 5:
                                    strChannel = "F";
                                    break;
                            }

                            if (s_Tc2FieldDictionary.ContainsKey(MachineID.ToString() + strChannel.ToString()))
                            {
                                for (int d = 0; d < s_Tc2FieldDictionary[MachineID.ToString() + strChannel.ToString()].Count; d++)
                                {
                                    if (s_Tc2FieldDictionary[MachineID.ToString() + strChannel.ToString()][d].Field.Value == UInt32.MaxValue)
                                    {
                                        s_Tc2FieldDictionary[MachineID.ToString() + strChannel.ToString()].RemoveAt(d);
                                        d--;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }

    }
    #endregion
}
