/*
 * Stores and reads per-machine status rows in the WSState table: CPU, free memory, routing number,
 * mode and a validity timestamp. SetStatistic is the write path: it inserts a row for a new
 * IP/machine-name pair with mode API_ONLINE, or updates the existing row, and stamps
 * LastMajValidity ten seconds ahead. The three readers run raw SQL that drops rows whose
 * LastMajValidity plus GetWatchDogAPITimeOut() seconds lies before the database clock.
 * DeleteExpiredMachine now and then purges those same rows, so a machine stays listed only while
 * it keeps reporting. Each static method opens its own CIpRemoteDb, logs exceptions instead of
 * throwing them, and signals failure through null, false or -1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using CIpRemoteDb;
using RenlaNix;
using TorvoLinReturnCode;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    [TableDBName("WSState")]
    public class WSStatus : DataObjectBase
    {
        /// <summary>
        /// Backed by a static field, so a binding map assigned through any one instance is shared
        /// by every WSStatus.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return WSStatus.s_PropertiesBinding; }
            set { WSStatus.s_PropertiesBinding = value; }
        }
        /// <summary>
        /// Like PropertiesBinding, this reads and writes one static dictionary, so all instances
        /// see the same value.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return WSStatus.s_DBPropertiesBinding; }
            set { WSStatus.s_DBPropertiesBinding = value;}
        }

        /// <summary>
        /// Static and shared by every instance; the setter on TableName replaces it for all
        /// WSStatus objects at once.
        /// </summary>
        private static string s_TableName = "";
        public override string TableName
        {
            get { return WSStatus.s_TableName; }
            set { WSStatus.s_TableName = value; }
        }

        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }
        [FieldDBName(true, "RoutageNum", false, true, false, false, true)]
        public DataPrimitif<int> RoutageNum
        {
            get { return m_RoutageNum; }
        }
        [FieldDBName(true, "Mode", false, true, false, false, true)]
        public DataEnum<RenlaNix.CIPRemoteConstants.IPWSState, byte> Mode
        {
            get { return m_Mode; }
        }
        [FieldDBName(true, "AVGCpu", false, true, false, false, true)]
        public DataPrimitif<int> AVGCpu
        {
            get { return m_AVGCpu; }
        }
        [FieldDBName(true, "CurCpu", false, true, false, false, true)]
        public DataPrimitif<int> CurCpu
        {
            get { return m_CurCpu; }
        }
        [FieldDBName(true, "AVGFreeMemory", false, true, false, false, true)]
        public DataPrimitif<int> AVGFreeMemory
        {
            get { return m_AVGFreeMemory; }
        }
        [FieldDBName(true, "CurFreeMemory", false, true, false, false, true)]
        public DataPrimitif<int> CurFreeMemory
        {
            get { return m_CurFreeMemory; }
        }
        [FieldDBName(true, "TotalMemory", false, true, false, false, true)]
        public DataPrimitif<int> TotalMemory
        {
            get { return m_TotalMemory; }
        }
        [FieldDBName(true, "LastMajValidity", false, true, false, false, true)]
        public DataPrimitif<DateTime> LastMajValidity
        {
            get { return m_LastMajValidity; }
        }
        [FieldDBName(true, "IPAddress", false, true, false, false, true)]
        public DataPrimitif<string> IPAddress
        {
            get { return m_IPAddress; }
        }
        [FieldDBName(true, "MachineName", false, true, false, false, true)]
        public DataPrimitif<string> MachineName
        {
            get { return m_MachineName; }
        }
        /// <summary>
        /// OperationCounter and LastPerfIndice are not selected by any query below; the readers set
        /// them to 0 and -1 on each loaded object.
        /// </summary>
        [FieldDBName(false, "OperationCounter", false, false, false, false, false)]
        public DataPrimitif<int> OperationCounter
        {
            get { return m_OperationCounter; }
        }
        [FieldDBName(false, "LastPerfIndice", false, false, false, false, false)]
        public DataPrimitif<int> LastPerfIndice
        {
            get { return m_LastPerfIndice; }
        }

        /// <summary>
        /// Each property above returns one of these fields, created once per instance, so callers
        /// change values through .Value rather than by replacing the wrapper.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_RoutageNum = new DataPrimitif<int>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.IPWSState, byte> m_Mode = new DataEnum<RenlaNix.CIPRemoteConstants.IPWSState, byte>();
        protected DataPrimitif<int> m_AVGCpu = new DataPrimitif<int>();
        protected DataPrimitif<int> m_CurCpu = new DataPrimitif<int>();
        protected DataPrimitif<int> m_AVGFreeMemory = new DataPrimitif<int>();
        protected DataPrimitif<int> m_CurFreeMemory = new DataPrimitif<int>();
        protected DataPrimitif<int> m_TotalMemory = new DataPrimitif<int>();
        protected DataPrimitif<DateTime> m_LastMajValidity = new DataPrimitif<DateTime>();
        protected DataPrimitif<string> m_IPAddress = new DataPrimitif<string>();
        protected DataPrimitif<string> m_MachineName = new DataPrimitif<string>();
        protected DataPrimitif<int> m_OperationCounter = new DataPrimitif<int>();
        protected DataPrimitif<int> m_LastPerfIndice = new DataPrimitif<int>();

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;


        /// <summary>
        /// Passes the table name directly to the base constructor, independent of the static
        /// s_TableName.
        /// </summary>
        public WSStatus()
            : base("WSState", 0, 0)
        {
        }

        #region base method

        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region static util

        /// <summary>
        /// Returns true only when the chosen InsertInDB or UpdateInDB call returns true; an empty
        /// IP or name, or an exception (which is logged), yields false.
        /// </summary>
        public static bool SetStatistic(string _IPAddress, string _MachineName, int _RoutageNum,
                                        int _AVGCpu, int _CurCpu,
                                        int _AVGFreeMemory, int _CurFreeMemory, int _TotalMemory)
        {
            bool l_Result = false;
            WSStatus s = null;
            List<WSStatus> l_ListResult = null;
            // Seconds added to the current local time to form LastMajValidity; the listing queries
            // add the watchdog timeout on top of this.
            int l_LastMajValidity = 10;

            try
            {
                // The guard compares only against the empty string; DeleteMachine, by contrast,
                // also checks for null and trims before testing the length.
                if (_IPAddress != string.Empty && _MachineName != string.Empty)
                {
                    s = new WSStatus();
                    s.IPAddress.Value = _IPAddress;
                    s.MachineName.Value = _MachineName;

                    // s has only IPAddress and MachineName assigned at this point when it is
                    // passed to SelectFromDB.
                    l_ListResult = s.SelectFromDB<WSStatus>(false);

                    if (l_ListResult != null && l_ListResult.Count > 0)
                    {
                        // Only the first returned row is used. Its ID is copied into s before
                        // UpdateInDB, and Mode is left unassigned on this path, so the update
                        // gives no new mode.
                        s.ID.Value = l_ListResult[0].ID.Value;
                        s.AVGCpu.Value = _AVGCpu;
                        s.AVGFreeMemory.Value = _AVGFreeMemory;
                        s.CurCpu.Value = _CurCpu;
                        s.CurFreeMemory.Value = _CurFreeMemory;
                        s.RoutageNum.Value = _RoutageNum;
                        // Example: a report at time T gives LastMajValidity T+10s; if
                        // GetWatchDogAPITimeOut() returned 30, the listing queries keep the row
                        // until the database clock passes T+40s. DateTime.Now is this process's
                        // clock, while GETDATE() is the database server's.
                        s.LastMajValidity.Value = DateTime.Now.AddSeconds(l_LastMajValidity);
                        s.TotalMemory.Value = _TotalMemory;
                        l_Result = s.UpdateInDB(false);
                    }
                    else
                    {
                        // A new machine starts as API_ONLINE, a mode that GetAllAPIMachineServers
                        // does not return; it only appears there once its Mode becomes API_AUTO or
                        // API_MANUAL.
                        s.Mode.Value = CIPRemoteConstants.IPWSState.API_ONLINE;
                        s.AVGCpu.Value = _AVGCpu;
                        s.AVGFreeMemory.Value = _AVGFreeMemory;
                        s.CurCpu.Value = _CurCpu;
                        s.CurFreeMemory.Value = _CurFreeMemory;
                        s.RoutageNum.Value = _RoutageNum;
                        s.LastMajValidity.Value = DateTime.Now.AddSeconds(l_LastMajValidity);
                        s.TotalMemory.Value = _TotalMemory;
                        l_Result = s.InsertInDB(false);
                    }
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            return l_Result;
        }

        /// <summary>
        /// Returns null if the connection is not CONNECTED, if Select does not return OK, or if an
        /// exception is thrown before the list is made; returns an empty list when no live rows
        /// exist.
        /// </summary>
        public static List<WSStatus> GetAllAPIMachine()
        {
            List<WSStatus> m_Result = null;
            String l_sqlSelect = String.Empty;
            CIpRemoteDb.CIpRemoteDb l_Db = null;
            SqlDataReader l_Reader = null;
            try
            {
                // The NOT IN subquery removes expired rows. For a row with NULL LastMajValidity,
                // DATEADD yields NULL and the comparison is unknown, so the subquery skips it and
                // the outer query still lists it.
                l_sqlSelect = "SELECT ID, IPAddress, MachineName, RoutageNum, Mode, AVGCpu, CurCpu,AVGFreeMemory,CurFreeMemory,TotalMemory,LastMajValidity FROM WSState WHERE ID NOT IN (SELECT ID FROM WSState WHERE DATEADD(second,[dbo].[GetWatchDogAPITimeOut](),LastMajValidity)<GETDATE());";

                l_Db = new CIpRemoteDb.CIpRemoteDb("GetAllAPIMachine", DataObjectBase.m_LogType);
                if (l_Db.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    if (l_Db.Select(ref l_Reader, l_sqlSelect) == TorvoLinReturnCode.General.Default.OK)
                    {
                        m_Result = new List<WSStatus>();
                        // If a read throws partway through, the catch logs it and the rows added
                        // so far are still returned.
                        while (l_Reader.Read())
                        {
                            WSStatus l_DataObject = new WSStatus();
                            // These two fields have no column in the query, so each loaded object
                            // gets the fixed starting values -1 and 0.
                            l_DataObject.m_LastPerfIndice.Value = -1;
                            l_DataObject.m_OperationCounter.Value = 0;
                            // Ordinals follow the SELECT column order; changing the column list
                            // means renumbering every Get call here. A NULL column leaves the
                            // wrapper's default value in place.
                            if (!l_Reader.IsDBNull(0)) { l_DataObject.ID.Value = l_Reader.GetInt32(0); }
                            if (!l_Reader.IsDBNull(1)) { l_DataObject.IPAddress.Value = l_Reader.GetString(1); }
                            if (!l_Reader.IsDBNull(2)) { l_DataObject.MachineName.Value = l_Reader.GetString(2); }
                            if (!l_Reader.IsDBNull(3)) { l_DataObject.RoutageNum.Value = l_Reader.GetInt32(3); }
                            // GetByte requires the Mode column to come back as a byte-sized SQL
                            // type; otherwise SqlDataReader throws an invalid cast and the catch
                            // above takes over.
                            if (!l_Reader.IsDBNull(4)) { l_DataObject.Mode.Value = (RenlaNix.CIPRemoteConstants.IPWSState)l_Reader.GetByte(4); }
                            if (!l_Reader.IsDBNull(5)) { l_DataObject.AVGCpu.Value = l_Reader.GetInt32(5); }
                            if (!l_Reader.IsDBNull(6)) { l_DataObject.CurCpu.Value = l_Reader.GetInt32(6); }
                            if (!l_Reader.IsDBNull(7)) { l_DataObject.AVGFreeMemory.Value = l_Reader.GetInt32(7); }
                            if (!l_Reader.IsDBNull(8)) { l_DataObject.CurFreeMemory.Value = l_Reader.GetInt32(8); }
                            if (!l_Reader.IsDBNull(9)) { l_DataObject.TotalMemory.Value = l_Reader.GetInt32(9); }
                            if (!l_Reader.IsDBNull(10)) { l_DataObject.LastMajValidity.Value = l_Reader.GetDateTime(10); }
                            m_Result.Add(l_DataObject);
                        }

                    }
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            finally
            {
                // The reader is closed before the connection object is destroyed, because an open
                // SqlDataReader keeps its connection busy. The inner catch keeps a cleanup
                // exception from replacing the return value.
                try
                {
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader.Dispose();
                        l_Reader = null;
                    }
                    if (l_Db != null)
                    {
                        
                        l_Db.Destroy();
                        l_Db = null;
                    }
                }
                catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            }
            return m_Result;
        }

        /// <summary>
        /// Same shape as GetAllAPIMachine, including the null and empty-list outcomes, but it
        /// returns only live rows whose Mode is API_AUTO or API_MANUAL.
        /// </summary>
        public static List<WSStatus> GetAllAPIMachineServers()
        {
            List<WSStatus> m_Result = null;
            String l_sqlSelect = String.Empty;
            CIpRemoteDb.CIpRemoteDb l_Db = null;
            SqlDataReader l_Reader = null;
            try
            {
                // @1 and @2 are bound in order to the two byte values passed to Select below; rows
                // in any other mode, such as API_ONLINE, are excluded.
                l_sqlSelect = "SELECT ID, IPAddress, MachineName, RoutageNum, Mode, AVGCpu, CurCpu,AVGFreeMemory,CurFreeMemory,TotalMemory,LastMajValidity FROM WSState WHERE (Mode = @1 OR Mode = @2) AND ID NOT IN (SELECT ID FROM WSState WHERE DATEADD(second,[dbo].[GetWatchDogAPITimeOut](),LastMajValidity)<GETDATE());";
                                l_Db = new CIpRemoteDb.CIpRemoteDb("GetAllAPIMachine", DataObjectBase.m_LogType);
                if (l_Db.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    // The enum values are cast to byte so that the parameters match the byte type
                    // that the readers use for the Mode column.
                    if (l_Db.Select(ref l_Reader, l_sqlSelect,(byte)CIPRemoteConstants.IPWSState.API_AUTO,(byte)CIPRemoteConstants.IPWSState.API_MANUAL) == TorvoLinReturnCode.General.Default.OK)
                    {
                        m_Result = new List<WSStatus>();
                        while (l_Reader.Read())
                        {
                            WSStatus l_DataObject = new WSStatus();
                            // As in GetAllAPIMachine, these non-column fields start at -1 and 0
                            // for every loaded row.
                            l_DataObject.m_LastPerfIndice.Value = -1;
                            l_DataObject.m_OperationCounter.Value = 0;
                            if (!l_Reader.IsDBNull(0)) { l_DataObject.ID.Value = l_Reader.GetInt32(0); }
                            if (!l_Reader.IsDBNull(1)) { l_DataObject.IPAddress.Value = l_Reader.GetString(1); }
                            if (!l_Reader.IsDBNull(2)) { l_DataObject.MachineName.Value = l_Reader.GetString(2); }
                            if (!l_Reader.IsDBNull(3)) { l_DataObject.RoutageNum.Value = l_Reader.GetInt32(3); }
                            if (!l_Reader.IsDBNull(4)) { l_DataObject.Mode.Value = (RenlaNix.CIPRemoteConstants.IPWSState)l_Reader.GetByte(4); }
                            if (!l_Reader.IsDBNull(5)) { l_DataObject.AVGCpu.Value = l_Reader.GetInt32(5); }
                            if (!l_Reader.IsDBNull(6)) { l_DataObject.CurCpu.Value = l_Reader.GetInt32(6); }
                            if (!l_Reader.IsDBNull(7)) { l_DataObject.AVGFreeMemory.Value = l_Reader.GetInt32(7); }
                            if (!l_Reader.IsDBNull(8)) { l_DataObject.CurFreeMemory.Value = l_Reader.GetInt32(8); }
                            if (!l_Reader.IsDBNull(9)) { l_DataObject.TotalMemory.Value = l_Reader.GetInt32(9); }
                            if (!l_Reader.IsDBNull(10)) { l_DataObject.LastMajValidity.Value = l_Reader.GetDateTime(10); }
                            m_Result.Add(l_DataObject);
                        }

                    }
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            finally
            {
                // Same cleanup order as the other readers: reader first, then Destroy on the
                // database object, with cleanup errors logged and swallowed.
                try
                {
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader.Dispose();
                        l_Reader = null;
                    }
                    if (l_Db != null)
                    {

                        l_Db.Destroy();
                        l_Db = null;
                    }
                }
                catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            }
            return m_Result;
        }

        /// <summary>
        /// Returns null when no live row has this routing number, when the connection or Select
        /// fails, or when an exception is thrown before the first row is read.
        /// </summary>
        public static WSStatus GetMachineFromNumRoutage(int _RoutageNum)
        {
            WSStatus m_Result = null;
            String l_sqlSelect = String.Empty;
            CIpRemoteDb.CIpRemoteDb l_Db = null;
            SqlDataReader l_Reader = null;
            try
            {
                // The routing number is bound as @1; the same expiry subquery as the other readers
                // hides rows past LastMajValidity plus the watchdog timeout.
                l_sqlSelect = "SELECT ID, IPAddress, MachineName, RoutageNum, Mode, AVGCpu, CurCpu,AVGFreeMemory,CurFreeMemory,TotalMemory,LastMajValidity FROM WSState WHERE RoutageNum = @1 AND ID NOT IN (SELECT ID FROM WSState WHERE DATEADD(second,[dbo].[GetWatchDogAPITimeOut](),LastMajValidity)<GETDATE());";
                l_Db = new CIpRemoteDb.CIpRemoteDb("GetAllAPIMachine", DataObjectBase.m_LogType);
                if (l_Db.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    if (l_Db.Select(ref l_Reader, l_sqlSelect, _RoutageNum) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // Each row replaces m_Result, so if several live rows share the routing
                        // number, the last one read is returned; the query has no ORDER BY, so
                        // which one comes last is not fixed.
                        while (l_Reader.Read())
                        {
                            WSStatus l_DataObject = new WSStatus();
                            // m_Result is set before the columns are filled, so an exception
                            // during one row's reads returns that partly filled object.
                            m_Result = l_DataObject;
                            l_DataObject.m_LastPerfIndice.Value = -1;
                            l_DataObject.m_OperationCounter.Value = 0;
                            if (!l_Reader.IsDBNull(0)) { l_DataObject.ID.Value = l_Reader.GetInt32(0); }
                            if (!l_Reader.IsDBNull(1)) { l_DataObject.IPAddress.Value = l_Reader.GetString(1); }
                            if (!l_Reader.IsDBNull(2)) { l_DataObject.MachineName.Value = l_Reader.GetString(2); }
                            if (!l_Reader.IsDBNull(3)) { l_DataObject.RoutageNum.Value = l_Reader.GetInt32(3); }
                            if (!l_Reader.IsDBNull(4)) { l_DataObject.Mode.Value = (RenlaNix.CIPRemoteConstants.IPWSState)l_Reader.GetByte(4); }
                            if (!l_Reader.IsDBNull(5)) { l_DataObject.AVGCpu.Value = l_Reader.GetInt32(5); }
                            if (!l_Reader.IsDBNull(6)) { l_DataObject.CurCpu.Value = l_Reader.GetInt32(6); }
                            if (!l_Reader.IsDBNull(7)) { l_DataObject.AVGFreeMemory.Value = l_Reader.GetInt32(7); }
                            if (!l_Reader.IsDBNull(8)) { l_DataObject.CurFreeMemory.Value = l_Reader.GetInt32(8); }
                            if (!l_Reader.IsDBNull(9)) { l_DataObject.TotalMemory.Value = l_Reader.GetInt32(9); }
                            if (!l_Reader.IsDBNull(10)) { l_DataObject.LastMajValidity.Value = l_Reader.GetDateTime(10); }
                        }

                    }
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            finally
            {
                // Cleanup mirrors the list readers, so the reader is released even when m_Result
                // is returned null.
                try
                {
                    if (l_Reader != null)
                    {
                        l_Reader.Close();
                        l_Reader.Dispose();
                        l_Reader = null;
                    }
                    if (l_Db != null)
                    {

                        l_Db.Destroy();
                        l_Db = null;
                    }
                }
                catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            }
            return m_Result;
        }

        /// <summary>
        /// Returns -1 when the purge is skipped or when the connection is not CONNECTED; otherwise
        /// returns the row count that Delete reports through its out parameter.
        /// </summary>
        public static int DeleteExpiredMachine()
        {
            int l_DeletedLinesCounter = -1;
            String l_sqlDelete = String.Empty;
            CIpRemoteDb.CIpRemoteDb l_Db = null;

            try
            {
                // Next(100) yields 0 to 99, and only the value 1 triggers the purge, so about one
                // call in a hundred touches the database and the rest return -1 at once.
                Random rand = new Random();
                if (rand.Next(100) == 1)
                {
                    // This purge compares against LastMajValidity plus the watchdog timeout, the
                    // same test as the listing queries, so only rows they no longer report as
                    // live are deleted.
                    l_sqlDelete = "DELETE FROM WSState WHERE DATEADD(second,[dbo].[GetWatchDogAPITimeOut](),LastMajValidity) < GETDATE();";
                    // The connection is created only inside the sampled branch, so the finally
                    // block finds l_Db null on skipped calls and does nothing.
                    l_Db = new CIpRemoteDb.CIpRemoteDb("DeleteExpiredMachine", DataObjectBase.m_LogType);
                    if (l_Db.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                    {
                        if (l_Db.Delete(out l_DeletedLinesCounter, l_sqlDelete) == TorvoLinReturnCode.General.Default.OK)
                        {
                            // Log entries are written only when at least one row was removed; a
                            // purge that deletes nothing writes no log entry.
                            if (l_DeletedLinesCounter > 0)
                            {
                                CLog.Log.AddLog(166, "Delete expired Machine : " + l_DeletedLinesCounter.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            finally
            {
                try
                {
                    // Destroy runs whether Delete succeeded, failed or threw, and its own
                    // exception is logged, not rethrown.
                    if (l_Db != null)
                    {
                        l_Db.Destroy();
                        l_Db = null;
                    }
                }
                catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            }
            return l_DeletedLinesCounter;
        }

        /// <summary>
        /// Returns true only when DeleteFromDB reports success and a positive deleted-row count; no
        /// matching row, blank input or a logged exception all give false.
        /// </summary>
        public static bool DeleteMachine(string _IPAddress, string _MachineName, int _RoutageNum)
        {
            bool m_Result = false;
            WSStatus s = null;
            int l_DeleteResult;

            try
            {
                // Null or whitespace-only IP address or machine name values skip the delete
                // entirely; the untrimmed values are what get stored into s.
                if (_IPAddress != null && _IPAddress.Trim().Length > 0 &&
                    _MachineName != null && _MachineName.Trim().Length > 0)
                {
                    s = new WSStatus();
                    s.IPAddress.Value = _IPAddress;
                    s.MachineName.Value = _MachineName;
                    // s carries IPAddress, MachineName and RoutageNum, and these are the values
                    // handed to DeleteFromDB; ID is not assigned.
                    s.RoutageNum.Value = _RoutageNum;
                    m_Result = s.DeleteFromDB(out l_DeleteResult);
                    // The success flag and the row count are combined here, so a call that reports
                    // success but deletes 0 rows still yields false.
                    if (m_Result && l_DeleteResult > 0)
                    {
                        m_Result = true;
                    }
                    else
                    {
                        m_Result = false;
                    }
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }

            return m_Result;
        }
        #endregion
    }
}
