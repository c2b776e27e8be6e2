/*
 * Loads the key/value rows of the database Parameter table, plus storage priorities and a
 * thumbnail path, into one shared CIpDbParameter object that a static singleton holds. The static
 * constructor only creates the singleton. A caller must then call Init, which creates a
 * CIpRemoteDb connection, subscribes to its StatusChanged event and attempts a first load.
 * LoadDbParameters queries only while the connection status is 1 and only until one load
 * completes, so a later status change to 1 retries a load that could not run earlier. Priorities
 * come from the StoragePriority table through LoadPriority, or from the fixed table in
 * LoadDefaultPriority when that fails, and Dispose detaches the event and destroys the connection.
 */
using System;
using System.Data.SqlClient;

namespace CIpDbParamManager
{
    /// <summary>
    /// Loader class to get the content of the Parameter table
    /// </summary>
    public class CIpDbParamManager
    {
    /// <summary>
        /// default constructor
        /// </summary>
        public CIpDbParamManager()
        {
        }

    /// <summary>
        /// static constructor
        /// </summary>
        static CIpDbParamManager()
        {
            // Runs once, before the first use of any static member of the class, and its only job
            // is to build the shared instance.
            try
            {
                // Only the instance is created here and no database work happens until Init is
                // called. Instance field initializers run now, so the singleton starts with a
                // default CIpDbParameter and DbParametersLoaded set to false.
                DbParamManager = new CIpDbParamManager();
            }
            catch(Exception e)
            {
                // If construction throws, the exception is only logged and DbParamManager stays
                // null, so any caller that dereferences it will fail. m_LogType already holds 90
                // here, because static field initializers run before the body of the static
                // constructor.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }


    // Members
        private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb = null;
        /// <summary>
        /// Holds every loaded value. Init replaces this instance before the first load, so a
        /// reference obtained from IpDbParameter before that replacement keeps pointing at the
        /// older object.
        /// </summary>
        private CIpDbParameter          m_IpDbParameter  = new CIpDbParameter();

        /// <summary>
        /// Manager of all database parameters
        /// </summary>
        public static CIpDbParamManager DbParamManager;
        /// <summary>
        /// Category number passed to every Log call in this class, and also handed to the
        /// CIpRemoteDb constructor in Init.
        /// </summary>
        private static int     m_LogType                  = 90;
        /// <summary>
        /// Guards only the body of Init. LoadDbParameters locks on the m_IpRemoteDb instance
        /// instead, so the two locks protect different sections. A load started from Init holds
        /// both locks, while one started from the StatusChanged handler holds only the connection
        /// lock.
        /// </summary>
        private object oLock = new object();


        /// <summary>
        /// Gets the database parameters
        /// </summary>
        /// <value>
        /// returns wanted parameters
        /// </value>
        public CIpDbParameter IpDbParameter
        {
            // Returns the live object that LoadDbParameters writes into. Callers reading it before
            // IsDbParametersLoaded turns true may see defaults or a partly filled object.
            get { return m_IpDbParameter; }
        }


        /// <summary>
        /// database parameter already loaded
        /// </summary>
        private bool DbParametersLoaded = false;

        /// <summary>
        /// Returns if the database parameters are loaded
        /// </summary>
        public bool IsDbParametersLoaded
        {
            // Becomes true only at the end of a LoadDbParameters pass that ran both queries
            // without an exception. Nothing in this class sets it back to false, so no further
            // load runs after that.
            get { return DbParametersLoaded; }
        }

        /// <summary>
        /// Initialize DbParameter 
        /// </summary>
        public void Init()
        {
            try
            {
                lock (oLock)
                {
                    // A new connection object is created on every call, named for this loader and
                    // logging under the same category. The handler is attached before the first
                    // load attempt, so a later status change to 1 can still trigger a load if this
                    // attempt finds the status not yet at 1.
                    m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("DBParamManager", m_LogType);
                    m_IpRemoteDb.StatusChanged += new EventHandler(IpRemoteDb_StatusChanged);

                    // On a repeated Init after a completed load, nothing is queried and the
                    // existing values stay. Only the new connection and its handler are set up.
                    if (!DbParametersLoaded)
                    {
                        // A fresh object drops any values left by an earlier attempt that stopped
                        // part way, so the load starts again from the defaults of CIpDbParameter.
                        m_IpDbParameter = new CIpDbParameter();
                        // Passing true makes the load write each stored value, plus a start banner
                        // and an end banner, to the log.
                        LoadDbParameters(true);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including one while creating the connection, is logged and
                // swallowed. Init therefore returns normally even when nothing was loaded, and
                // IsDbParametersLoaded is the only way to tell.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Handles the database statut changed
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void IpRemoteDb_StatusChanged(object sender, EventArgs e)
        {
            try
            {
                // Status 1 is the same condition that LoadDbParameters checks before querying, and
                // other values are ignored. The load returns at once when DbParametersLoaded is
                // already true, so this handler only does work while no load has completed, for
                // example when Init ran while the status was not 1.
                if (m_IpRemoteDb.Status == 1)
                {
                    LoadDbParameters(true);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so they do not propagate back into the
                // code that raised StatusChanged.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }



        /// <summary>
        /// Loads all parameters from the database
        /// </summary>
        private void LoadDbParameters(bool _withLog)
        {
            try
            {
                // Checked before the lock is taken. Once a load has completed, the method returns
                // without touching the database.
                if (!DbParametersLoaded)
                {
                    string sqlCmd = "";
                    string paramKey = "";
                    string paramValue = "";

                    // Scratch values reused for every row. A field is assigned only when its
                    // TryParse succeeds, so a failed parse never copies a leftover value from an
                    // earlier row.
                    int iValue = 0;
                    byte bValue = 0;
                    bool boolValue = false;

                    // One variable is shared by the Parameter query and the Thumbnail query. The
                    // finally block inspects it to detect a reader that was left open.
                    SqlDataReader dataReader = null;

                    // Locking on the connection object serialises loads started from Init and from
                    // the status handler, and every database call below runs under this lock.
                    lock (m_IpRemoteDb)
                    {
                        // When the status is not 1, nothing is loaded and DbParametersLoaded stays
                        // false, which leaves a later status change to 1 free to retry.
                        if (m_IpRemoteDb.Status == 1)
                        {
                            //try to load priority for this storage
                            if (!LoadPriority())
                            {
                                // Priorities are settled before the Parameter table is read. When
                                // LoadPriority returns false, the partial dictionary it may have
                                // built is replaced by the fixed defaults.
                                LoadDefaultPriority();
                            }

                            // Read Table Parameter 
                            sqlCmd = "select ParameterKey, ParameterValue from Parameter order by ParameterKey";

                            // This try covers both queries. Its finally block closes any reader
                            // still open, whichever way control leaves.
                            try
                            {
                                // Only a return code equal to the OK code counts as success. Any
                                // other code skips the whole parameter loop, but the Thumbnail
                                // query further down still runs.
                                if (m_IpRemoteDb.Select(ref dataReader, sqlCmd) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                {
                                    if (_withLog)
                                    { Log.CLog.Log.AddLog(m_LogType, "--------------------------------------------------------------------"); }

                                    if (_withLog)
                                    { Log.CLog.Log.AddLog(m_LogType, "Started loading the database Parameter Table in CIpDbParameter class"); }


                                    // Rows arrive sorted by ParameterKey. If a key appears on more
                                    // than one row, the row that comes last in that order decides
                                    // the value.
                                    while (dataReader.Read())
                                    {
                                        // Reset for each row, so a NULL column yields an empty
                                        // string instead of text carried over from the previous
                                        // row.
                                        paramKey = "";
                                        paramValue = "";

                                        // Whitespace around both key and value is trimmed. The
                                        // switch below compares the key exactly and
                                        // case-sensitively, so a key such as maxlogger would reach
                                        // the default branch and be reported as unknown.
                                        if (!dataReader.IsDBNull(0))
                                        { paramKey = dataReader.GetString(0).Trim(); }

                                        if (!dataReader.IsDBNull(1))
                                        { paramValue = dataReader.GetString(1).Trim(); }

                                        // Each row is handled inside its own try, so an exception
                                        // on one row is logged and the loop goes on with the next
                                        // row.
                                        try
                                        {
                                            switch (paramKey)
                                            {
                                                // This key and the other Net_ keys down to
                                                // Net_RoutageMulticastAddress are recognised so they
                                                // are not reported as unknown. Their values are only
                                                // written to the log, and only when _withLog is
                                                // true; nothing is stored in CIpDbParameter.
                                                case "NextClipMSListID":
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, "Valid parameter but not loaded in the CIpDbParamManager class: " + paramKey + " = " + paramValue); }
                                                    break;
                                                case "Net_IpdCommPort":
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, "Valid parameter but not loaded in the CIpDbParamManager class: " + paramKey + " = " + paramValue); }
                                                    break;
                                                case "Net_IpDirctorCloseAppPort":
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, "Valid parameter but not loaded in the CIpDbParamManager class: " + paramKey + " = " + paramValue); }
                                                    break;
                                                case "Net_IpSchedulerRemotePort":
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, "Valid parameter but not loaded in the CIpDbParamManager class: " + paramKey + " = " + paramValue); }
                                                    break;
                                                // Both remote installer port keys follow the same
                                                // log-only rule. Removing one of these cases would
                                                // move that key to the unknown-parameter error
                                                // instead.
                                                case "Net_RemoteInstallerClientPort":
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, "Valid parameter but not loaded in the CIpDbParamManager class: " + paramKey + " = " + paramValue); }
                                                    break;
                                                case "Net_RemoteInstallerServerPort":
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, "Valid parameter but not loaded in the CIpDbParamManager class: " + paramKey + " = " + paramValue); }
                                                    break;
                                                case "Net_RoutagePort":
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, "Valid parameter but not loaded in the CIpDbParamManager class: " + paramKey + " = " + paramValue); }
                                                    break;
                                                case "Net_RoutageRemotePort":
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, "Valid parameter but not loaded in the CIpDbParamManager class: " + paramKey + " = " + paramValue); }
                                                    break;
                                                case "Net_RoutageUdpServerPort":
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, "Valid parameter but not loaded in the CIpDbParamManager class: " + paramKey + " = " + paramValue); }
                                                    break;
                                                case "Net_SynchroDBRemotePort":
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, "Valid parameter but not loaded in the CIpDbParamManager class: " + paramKey + " = " + paramValue); }
                                                    break;
                                                case "Net_VtrEngineRemotePort":
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, "Valid parameter but not loaded in the CIpDbParamManager class: " + paramKey + " = " + paramValue); }
                                                    break;
                                                // The two multicast address keys are handled exactly
                                                // like the port keys above: logged when _withLog is
                                                // true and otherwise ignored.
                                                case "Net_RemoteInstallerMulticastAddress":
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, "Valid parameter but not loaded in the CIpDbParamManager class: " + paramKey + " = " + paramValue); }
                                                    break;
                                                case "Net_RoutageMulticastAddress":
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, "Valid parameter but not loaded in the CIpDbParamManager class: " + paramKey + " = " + paramValue); }
                                                    break;


                                                // Integer parameters use int.TryParse to decide
                                                // whether the field changes. A value of 30 sets
                                                // AutoDisconnectTime to 30 and logs it. Text such as
                                                // 30s, an empty string or a number beyond the int
                                                // range makes TryParse return false, so the field
                                                // keeps its earlier value and no log line is written
                                                // for that row.
                                                case "AutoDisconnectTime":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.AutoDisconnectTime = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.AutoDisconnectTime.ToString()); }
                                                    }
                                                    break;
                                                // Same integer pattern. A value that fails to parse
                                                // leaves MaxClipHistory at whatever CIpDbParameter
                                                // or an earlier row set, with no error reported.
                                                case "MaxClipHistory":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.MaxClipHistory = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.MaxClipHistory.ToString()); }
                                                    }
                                                    break;
                                                case "MaxNumberItems":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.MaxNumberItems = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.MaxNumberItems.ToString()); }
                                                    }
                                                    break;
                                                // The database key starts with a lower-case n. Only
                                                // that exact spelling reaches NbClientIP, and a row
                                                // spelled NbClientIP would fall to the default
                                                // branch.
                                                case "nbClientIP":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.NbClientIP = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.NbClientIP.ToString()); }
                                                    }
                                                    break;
                                                // Also lower-case in the table and mapped to NbXT.
                                                // The casing of the key in the table must match this
                                                // case label exactly.
                                                case "nbXT":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.NbXT = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.NbXT.ToString()); }
                                                    }
                                                    break;
                                                case "SendToInterval":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.SendToInterval = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.SendToInterval.ToString()); }
                                                    }
                                                    break;
                                                case "HourHistory":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.HourHistory = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.HourHistory.ToString()); }
                                                    }
                                                    break;
                                                // The Percent keys are stored as parsed, with no
                                                // check that they lie between 0 and 100 or that they
                                                // add up to any total. A value such as 150 is
                                                // accepted unchanged.
                                                case "PercentXTToManaged":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.PercentXTToManaged = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.PercentXTToManaged.ToString()); }
                                                    }
                                                    break;
                                                case "PercentCydaRiaToManaged":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.PercentCydaRiaToManaged = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.PercentCydaRiaToManaged.ToString()); }
                                                    }
                                                    break;
                                                case "PercentDirectoryToManaged":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.PercentDirectoryToManaged = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.PercentDirectoryToManaged.ToString()); }
                                                    }
                                                    break;
                                                // TimePeriod and TimePeriodSynchro are separate rows
                                                // and separate fields. Neither one is derived from
                                                // the other here.
                                                case "TimePeriod":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.TimePeriod = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.TimePeriod.ToString()); }
                                                    }
                                                    break;
                                                case "MaxClientDB":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.MaxClientDB = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.MaxClientDB.ToString()); }
                                                    }
                                                    break;
                                                case "MaxLogger":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.MaxLogger = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.MaxLogger.ToString()); }
                                                    }
                                                    break;
                                                // Only stored. This class does not apply the value
                                                // to m_IpRemoteDb, which already exists and reports
                                                // status 1 by the time this row is read.
                                                case "ConnectDBTimeOut":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.ConnectDBTimeOut = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.ConnectDBTimeOut.ToString()); }
                                                    }
                                                    break;
                                                case "TimePeriodSynchro":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.TimePeriodSynchro = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.TimePeriodSynchro.ToString()); }
                                                    }
                                                    break;
                                                // Stored as a plain integer. Neither a unit nor a
                                                // lower bound is applied here, so zero or a negative
                                                // number is kept as given.
                                                case "TimeoutBeforeXMLUnitOffline":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.TimeoutBeforeXMLUnitOffline = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.TimeoutBeforeXMLUnitOffline.ToString()); }
                                                    }
                                                    break;
                                                case "PingTimeout":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.PingTimeout = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.PingTimeout.ToString()); }
                                                    }
                                                    break;
                                                // The table key NbOfPingBeforeFailure feeds a
                                                // property with a longer name,
                                                // NumberOfPingBeforeFailure, so a search for the
                                                // property name will not find this key.
                                                case "NbOfPingBeforeFailure":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.NumberOfPingBeforeFailure = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.NumberOfPingBeforeFailure.ToString()); }
                                                    }
                                                    break;
                                                // The two BinRules keys and Tempo_RefreshDB are
                                                // independent integers. A bad value in one does not
                                                // affect the others.
                                                case "Bin_MaxBinRules":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.Bin_MaxBinRules = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.Bin_MaxBinRules.ToString()); }
                                                    }
                                                    break;
                                                case "Tempo_BinRules":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.Tempo_BinRules = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.Tempo_BinRules.ToString()); }
                                                    }
                                                    break;
                                                case "Tempo_RefreshDB":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.Tempo_RefreshDB = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.Tempo_RefreshDB.ToString()); }
                                                    }
                                                    break;
                                                case "Roll_IRQDelay":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.Roll_IRQDelay = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.Roll_IRQDelay.ToString()); }
                                                    }
                                                    break;
                                                // Parsed as an int, so a serial number stored with
                                                // leading zeros, such as 0042, becomes 42 and is
                                                // logged as 42.
                                                case "DefaultMachineSerialNum":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.DefaultMachineSerialNum = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.DefaultMachineSerialNum.ToString()); }
                                                    }
                                                    break;
                                                // The three APIProxy weights are independent
                                                // integers. Nothing here normalises them, so values
                                                // of 1, 1 and 2 stay 1, 1 and 2.
                                                case "APIProxyCpuPonderation":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.APIProxyCpuPonderation = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.APIProxyCpuPonderation.ToString()); }
                                                    }
                                                    break;
                                                case "APIProxyMemoryPonderation":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.APIProxyMemoryPonderation = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.APIProxyMemoryPonderation.ToString()); }
                                                    }
                                                    break;
                                                case "APIProxyOperationPonderation":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.APIProxyOperationPonderation = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.APIProxyOperationPonderation.ToString()); }
                                                    }
                                                    break;
                                                // The three ManagingDuplicateChecker keys each set a
                                                // property of exactly the same name. A failed parse
                                                // leaves only that one property unchanged.
                                                case "ManagingDuplicateCheckerTimerUpdateLiveBit":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.ManagingDuplicateCheckerTimerUpdateLiveBit = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.ManagingDuplicateCheckerTimerUpdateLiveBit.ToString()); }
                                                    }
                                                    break;
                                                case "ManagingDuplicateCheckerTimerCheckManagingDuplicate":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.ManagingDuplicateCheckerTimerCheckManagingDuplicate = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.ManagingDuplicateCheckerTimerCheckManagingDuplicate.ToString()); }
                                                    }
                                                    break;
                                                case "ManagingDuplicateCheckerTimeoutForOldFiles":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.ManagingDuplicateCheckerTimeoutForOldFiles = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.ManagingDuplicateCheckerTimeoutForOldFiles.ToString()); }
                                                    }
                                                    break;
                                                // Any integer text is accepted. A negative number
                                                // such as -5 also parses and is stored.
                                                case "PostProcessDelayInSecond":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.PostProcessDelayInSecond = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.PostProcessDelayInSecond.ToString()); }
                                                    }
                                                    break;

                                                #region Timeline Speed nudging

                                                // Increment and decrement are separate keys, each
                                                // stored as given. Negative text also parses, so the
                                                // sign is whatever the table holds.
                                                case "TimelineSpeedNudgingSpeedInc":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.TimelineSpeedNudgingSpeedInc = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.TimelineSpeedNudgingSpeedInc.ToString()); }
                                                    }
                                                    break;
                                                case "TimelineSpeedNudgingSpeedDec":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.TimelineSpeedNudgingSpeedDec = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.TimelineSpeedNudgingSpeedDec.ToString()); }
                                                    }
                                                    break;
                                                // The duration is stored independently of the two
                                                // speed steps, and no check ties it to them.
                                                case "TimelineSpeedNudgingDuration":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.TimelineSpeedNudgingDuration = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.TimelineSpeedNudgingDuration.ToString()); }
                                                    }
                                                    break;


                                                #endregion Timeline Speed nudging

                                                #region BellaJog maps

                                                // There are fourteen BellaJog keys, Right1 to Right7
                                                // and Left1 to Left7, and each one maps to the
                                                // property of the same name.
                                                case "BellaJogRight1":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.BellaJogRight1 = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.BellaJogRight1.ToString()); }
                                                    }
                                                    break;
                                                case "BellaJogRight2":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.BellaJogRight2 = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.BellaJogRight2.ToString()); }
                                                    }
                                                    break;
                                                case "BellaJogRight3":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.BellaJogRight3 = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.BellaJogRight3.ToString()); }
                                                    }
                                                    break;
                                                case "BellaJogRight4":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.BellaJogRight4 = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.BellaJogRight4.ToString()); }
                                                    }
                                                    break;
                                                case "BellaJogRight5":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.BellaJogRight5 = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.BellaJogRight5.ToString()); }
                                                    }
                                                    break;
                                                case "BellaJogRight6":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.BellaJogRight6 = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.BellaJogRight6.ToString()); }
                                                    }
                                                    break;
                                                case "BellaJogRight7":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.BellaJogRight7 = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.BellaJogRight7.ToString()); }
                                                    }
                                                    break;
                                                // The Left entries follow the same rule as the Right
                                                // ones. When a row is missing, the property keeps
                                                // whatever default CIpDbParameter provides.
                                                case "BellaJogLeft1":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.BellaJogLeft1 = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.BellaJogLeft1.ToString()); }
                                                    }
                                                    break;
                                                case "BellaJogLeft2":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.BellaJogLeft2 = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.BellaJogLeft2.ToString()); }
                                                    }
                                                    break;
                                                case "BellaJogLeft3":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.BellaJogLeft3 = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.BellaJogLeft3.ToString()); }
                                                    }
                                                    break;
                                                case "BellaJogLeft4":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.BellaJogLeft4 = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.BellaJogLeft4.ToString()); }
                                                    }
                                                    break;
                                                case "BellaJogLeft5":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.BellaJogLeft5 = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.BellaJogLeft5.ToString()); }
                                                    }
                                                    break;
                                                case "BellaJogLeft6":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.BellaJogLeft6 = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.BellaJogLeft6.ToString()); }
                                                    }
                                                    break;
                                                case "BellaJogLeft7":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.BellaJogLeft7 = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.BellaJogLeft7.ToString()); }
                                                    }
                                                    break;

                                                #endregion BellaJog maps

                                                // A plain integer parameter, handled like the
                                                // others: it is stored only when int.TryParse
                                                // succeeds.
                                                case "MaxNLToManaged":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.MaxNLToManaged = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.MaxNLToManaged.ToString()); }
                                                    }
                                                    break;
                                                // String parameters are stored without parsing. A
                                                // NULL or blank value becomes an empty string and
                                                // still overwrites the field, whereas in the numeric
                                                // cases a bad value leaves the field alone.
                                                case "CharCaseForKeywords":
                                                    m_IpDbParameter.CharCaseForKeywords = paramValue;
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.CharCaseForKeywords); }
                                                    break;
                                                // An empty value is skipped entirely and the
                                                // previous delimiter stays. Any other value is
                                                // mapped from a name to a character. For example,
                                                // COMMA gives a comma and TAB gives a tab character.
                                                case "CSVDelimiter":
                                                    if (paramValue.Length > 0)
                                                    {
                                                        switch (paramValue)
                                                        {
                                                            case "SEMICOLON":
                                                                m_IpDbParameter.CSVDelimiter = ";";
                                                                break;
                                                            case "COMMA":
                                                                m_IpDbParameter.CSVDelimiter = ",";
                                                                break;
                                                            case "TAB":
                                                                m_IpDbParameter.CSVDelimiter = "\t";
                                                                break;
                                                            case "SPACE":
                                                                m_IpDbParameter.CSVDelimiter = " ";
                                                                break;
                                                            // Any other non-empty text falls back to a
                                                            // semicolon. This includes lower-case names such as
                                                            // comma, because the match is exact.
                                                            default:
                                                                m_IpDbParameter.CSVDelimiter = ";";
                                                                break;
                                                        }

                                                        // What is logged is the resolved character, not the
                                                        // name. A TAB setting therefore shows as an
                                                        // invisible tab in the log line.
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.CSVDelimiter); }
                                                    }
                                                    break;
                                                // Copied verbatim. An empty value clears any login
                                                // set before.
                                                case "ServiceLogin":
                                                    m_IpDbParameter.ServiceLogin = paramValue;
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.ServiceLogin); }
                                                    break;
                                                // The value is stored in clear text in the parameter
                                                // object. The log line prints a fixed mask in its
                                                // place, so the value itself is not written by this
                                                // case.
                                                case "ServicePassword":
                                                    m_IpDbParameter.ServicePassword = paramValue;
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, paramKey + " = xxxxxxxxxxxxx"); }
                                                    break;
                                                // This value is provisional. After the loop, the
                                                // first non-NULL Path from the Thumbnail table
                                                // overwrites ThumbnailsPath, so this row's value
                                                // survives only when that query does not return OK
                                                // or yields no such path.
                                                case "ThumbnailsPath":
                                                    m_IpDbParameter.ThumbnailsPath = paramValue;
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.ThumbnailsPath); }
                                                    break;
                                                // Stored as plain text. This code does not check
                                                // that the path exists or is reachable.
                                                case "PerformanceCounterPath":
                                                    m_IpDbParameter.PerformanceCounterPath = paramValue;
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.PerformanceCounterPath); }
                                                    break;
                                                case "PlaylistLiveBitFolder":
                                                    m_IpDbParameter.PlaylistLiveBitFolder = paramValue;
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.PlaylistLiveBitFolder); }
                                                    break;
                                                // Stored as given, with no check of the folder and
                                                // no trailing separator added.
                                                case "XMLFileHistoryFolder":
                                                    m_IpDbParameter.XMLFileHistoryFolder = paramValue;
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.XMLFileHistoryFolder); }
                                                    break;
                                                // CustomField1 to CustomField6 are plain strings
                                                // copied verbatim. An empty value clears any text an
                                                // earlier row had set.
                                                case "CustomField1":
                                                    m_IpDbParameter.CustomField1 = paramValue;
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.CustomField1); }
                                                    break;
                                                case "CustomField2":
                                                    m_IpDbParameter.CustomField2 = paramValue;
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.CustomField2); }
                                                    break;
                                                case "CustomField3":
                                                    m_IpDbParameter.CustomField3 = paramValue;
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.CustomField3); }
                                                    break;
                                                case "CustomField4":
                                                    m_IpDbParameter.CustomField4 = paramValue;
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.CustomField4); }
                                                    break;
                                                case "CustomField5":
                                                    m_IpDbParameter.CustomField5 = paramValue;
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.CustomField5); }
                                                    break;
                                                case "CustomField6":
                                                    m_IpDbParameter.CustomField6 = paramValue;
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.CustomField6); }
                                                    break;
                                                // Kept as raw text and not parsed or validated as an
                                                // address here.
                                                case "APIProxyAddress":
                                                    m_IpDbParameter.APIProxyAddress = paramValue;
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.APIProxyAddress); }
                                                    break;

                                                #region CydaRia parameters

                                                // The first three CydaRia port keys are kept as
                                                // strings, not numbers, so their values are not
                                                // range-checked.
                                                case "CydaRiaPortChan1":
                                                    m_IpDbParameter.CydaRiaPortChan1 = paramValue;
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.CydaRiaPortChan1); }
                                                    break;
                                                case "CydaRiaPortChan2":
                                                    m_IpDbParameter.CydaRiaPortChan2 = paramValue;
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.CydaRiaPortChan2); }
                                                    break;
                                                case "CydaRiaPortChan3":
                                                    m_IpDbParameter.CydaRiaPortChan3 = paramValue;
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.CydaRiaPortChan3); }
                                                    break;
                                                // Unlike the other three CydaRia port keys, this one
                                                // is parsed as a byte and stored in
                                                // MultiplicatorCydaRiaRec. Text outside 0 to 255
                                                // leaves that field unchanged.
                                                case "CydaRiaPortChan4":
                                                    if (byte.TryParse(paramValue, out bValue))
                                                    {
                                                        m_IpDbParameter.MultiplicatorCydaRiaRec = bValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.MultiplicatorCydaRiaRec); }
                                                    }
                                                    break;
                                                case "CydaRiaAPIPath":
                                                    m_IpDbParameter.CydaRiaAPIPath = paramValue;
                                                    if (_withLog)
                                                    { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.CydaRiaAPIPath); }
                                                    break;

                                                #endregion CydaRia parameters

                                                // Byte parameters use byte.TryParse, which accepts
                                                // only 0 to 255. A value of 7 sets
                                                // AssociationClipElemType to 7, while 256 or -1
                                                // fails and leaves the field unchanged.
                                                case "AssociationClipElem":
                                                    if (byte.TryParse(paramValue, out bValue))
                                                    {
                                                        m_IpDbParameter.AssociationClipElemType = bValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.AssociationClipElemType); }
                                                    }
                                                    break;
                                                // An integer field, even though the surrounding keys
                                                // are bytes. Negative offsets such as -2 parse and
                                                // are stored.
                                                case "TimeStampCommandOffsetInField":
                                                    if (int.TryParse(paramValue, out iValue))
                                                    {
                                                        m_IpDbParameter.TimeStampCommandOffsetInField = iValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.TimeStampCommandOffsetInField); }
                                                    }
                                                    break;

                                                // The Multiplicator keys from here to
                                                // MultiplicatorMulticamInformation share one
                                                // pattern. Each is a byte, so a value above 255 is
                                                // dropped without any log line rather than clamped.
                                                case "MultiplicatorCapacity":
                                                    if (byte.TryParse(paramValue, out bValue))
                                                    {
                                                        m_IpDbParameter.MultiplicatorCapacity = bValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.MultiplicatorCapacity.ToString()); }
                                                    }
                                                    break;
                                                case "MultiplicatorConfig":
                                                    if (byte.TryParse(paramValue, out bValue))
                                                    {
                                                        m_IpDbParameter.MultiplicatorConfig = bValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.MultiplicatorConfig.ToString()); }
                                                    }
                                                    break;
                                                case "MultiplicatorInfoDB":
                                                    if (byte.TryParse(paramValue, out bValue))
                                                    {
                                                        m_IpDbParameter.MultiplicatorInfoDB = bValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.MultiplicatorInfoDB.ToString()); }
                                                    }
                                                    break;
                                                case "MultiplicatorPlay":
                                                    if (byte.TryParse(paramValue, out bValue))
                                                    {
                                                        m_IpDbParameter.MultiplicatorPlay = bValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.MultiplicatorPlay.ToString()); }
                                                    }
                                                    break;
                                                case "MultiplicatorRec":
                                                    if (byte.TryParse(paramValue, out bValue))
                                                    {
                                                        m_IpDbParameter.MultiplicatorRec = bValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.MultiplicatorRec.ToString()); }
                                                    }
                                                    break;
                                                case "MultiplicatorTcIn":
                                                    if (byte.TryParse(paramValue, out bValue))
                                                    {
                                                        m_IpDbParameter.MultiplicatorTcIn = bValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.MultiplicatorTcIn.ToString()); }
                                                    }
                                                    break;
                                                case "MultiplicatorTimeLine":
                                                    if (byte.TryParse(paramValue, out bValue))
                                                    {
                                                        m_IpDbParameter.MultiplicatorTimeLine = bValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.MultiplicatorTimeLine.ToString()); }
                                                    }
                                                    break;
                                                case "MultiplicatorVtr":
                                                    if (byte.TryParse(paramValue, out bValue))
                                                    {
                                                        m_IpDbParameter.MultiplicatorVtr = bValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.MultiplicatorVtr.ToString()); }
                                                    }
                                                    break;
                                                // Both Cdm2 keys are independent bytes. A value of
                                                // 300 in either one fails to parse and leaves that
                                                // field at its previous value.
                                                case "MultiplicatorCdm2ServerStatus":
                                                    if (byte.TryParse(paramValue, out bValue))
                                                    {
                                                        m_IpDbParameter.MultiplicatorCdm2ServerStatus = bValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.MultiplicatorCdm2ServerStatus.ToString()); }
                                                    }
                                                    break;
                                                case "MultiplicatorCdm2EncoderStatus":
                                                    if (byte.TryParse(paramValue, out bValue))
                                                    {
                                                        m_IpDbParameter.MultiplicatorCdm2EncoderStatus = bValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.MultiplicatorCdm2EncoderStatus.ToString()); }
                                                    }
                                                    break;
                                                case "MultiplicatorXStream":
                                                    if (byte.TryParse(paramValue, out bValue))
                                                    {
                                                        m_IpDbParameter.MultiplicatorXStream = bValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.MultiplicatorXStream.ToString()); }
                                                    }
                                                    break;
                                                case "MultiplicatorGpiIn":
                                                    if (byte.TryParse(paramValue, out bValue))
                                                    {
                                                        m_IpDbParameter.MultiplicatorGpiIn = bValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.MultiplicatorGpiIn.ToString()); }
                                                    }
                                                    break;
                                                case "MultiplicatorGpiOut":
                                                    if (byte.TryParse(paramValue, out bValue))
                                                    {
                                                        m_IpDbParameter.MultiplicatorGpiOut = bValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.MultiplicatorGpiOut.ToString()); }
                                                    }
                                                    break;
                                                // The key and property names match character for
                                                // character, so any rename has to change both the
                                                // table row and this case label.
                                                case "MultiplicatorIpDirectorZalneVels":
                                                    if (byte.TryParse(paramValue, out bValue))
                                                    {
                                                        m_IpDbParameter.MultiplicatorIpDirectorZalneVels = bValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.MultiplicatorIpDirectorZalneVels.ToString()); }
                                                    }
                                                    break;
                                                case "MultiplicatorMulticamInformation":
                                                    if (byte.TryParse(paramValue, out bValue))
                                                    {
                                                        m_IpDbParameter.MultiplicatorMulticamInformation = bValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.MultiplicatorMulticamInformation.ToString()); }
                                                    }
                                                    break;
                                                // Boolean parameters go through bool.TryParse, which
                                                // accepts only the words true or false in any letter
                                                // case, with surrounding whitespace allowed. A value
                                                // of True sets SaveHistory, but 1, yes or 0 fail and
                                                // leave it unchanged without any log line.
                                                case "SaveHistory":
                                                    if (bool.TryParse(paramValue, out boolValue))
                                                    {
                                                        m_IpDbParameter.SaveHistory = boolValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.SaveHistory.ToString()); }
                                                    }
                                                    break;
                                                case "AutoArchiveProtectMedia":
                                                    if (bool.TryParse(paramValue, out boolValue))
                                                    {
                                                        m_IpDbParameter.AutoArchiveProtectMedia = boolValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.AutoArchiveProtectMedia.ToString()); }
                                                    }
                                                    break;
                                                case "AutoAssociatedClipAtStartUp":
                                                    if (bool.TryParse(paramValue, out boolValue))
                                                    {
                                                        m_IpDbParameter.AutoAssociatedClipAtStartUp = boolValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.AutoAssociatedClipAtStartUp.ToString()); }
                                                    }
                                                    break;
                                                case "AutoClipToLog":
                                                    if (bool.TryParse(paramValue, out boolValue))
                                                    {
                                                        m_IpDbParameter.AutoClipToLog = boolValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.AutoClipToLog.ToString()); }
                                                    }
                                                    break;
                                                // Same boolean rule: when the table holds 1 instead
                                                // of true, AutoCreateUser keeps its prior value.
                                                case "AutoCreateUser":
                                                    if (bool.TryParse(paramValue, out boolValue))
                                                    {
                                                        m_IpDbParameter.AutoCreateUser = boolValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.AutoCreateUser.ToString()); }
                                                    }
                                                    break;
                                                case "AutoDisconnect":
                                                    if (bool.TryParse(paramValue, out boolValue))
                                                    {
                                                        m_IpDbParameter.AutoDisconnect = boolValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.AutoDisconnect.ToString()); }
                                                    }
                                                    break;
                                                case "AutoKeywordsToClip":
                                                    if (bool.TryParse(paramValue, out boolValue))
                                                    {
                                                        m_IpDbParameter.AutoKeywordsToClip = boolValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.AutoKeywordsToClip.ToString()); }
                                                    }
                                                    break;
                                                case "AutoLevelToClip":
                                                    if (bool.TryParse(paramValue, out boolValue))
                                                    {
                                                        m_IpDbParameter.AutoLevelToClip = boolValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.AutoLevelToClip.ToString()); }
                                                    }
                                                    break;
                                                case "AutoRefreshFilter":
                                                    if (bool.TryParse(paramValue, out boolValue))
                                                    {
                                                        m_IpDbParameter.AutoRefreshFilter = boolValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.AutoRefreshFilter.ToString()); }
                                                    }
                                                    break;
                                                case "AutoRefreshTree":
                                                    if (bool.TryParse(paramValue, out boolValue))
                                                    {
                                                        m_IpDbParameter.AutoRefreshTree = boolValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.AutoRefreshTree.ToString()); }
                                                    }
                                                    break;
                                                case "HiLoMode":
                                                    if (bool.TryParse(paramValue, out boolValue))
                                                    {
                                                        m_IpDbParameter.HiLoMode = boolValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.HiLoMode.ToString()); }
                                                    }
                                                    break;
                                                // The table uses the short key kw64, which is stored
                                                // in Keyword64.
                                                case "kw64":
                                                    if (bool.TryParse(paramValue, out boolValue))
                                                    {
                                                        m_IpDbParameter.Keyword64 = boolValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.Keyword64.ToString()); }
                                                    }
                                                    break;
                                                case "NotifyAssociation":
                                                    if (bool.TryParse(paramValue, out boolValue))
                                                    {
                                                        m_IpDbParameter.NotifyAssociation = boolValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.NotifyAssociation.ToString()); }
                                                    }
                                                    break;
                                                case "UseDefault":
                                                    if (bool.TryParse(paramValue, out boolValue))
                                                    {
                                                        m_IpDbParameter.UseDefault = boolValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.UseDefault.ToString()); }
                                                    }
                                                    break;
                                                case "UseTextSearchBinRules":
                                                    if (bool.TryParse(paramValue, out boolValue))
                                                    {
                                                        m_IpDbParameter.UseTextSearchBinRules = boolValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.UseTextSearchBinRules.ToString()); }
                                                    }
                                                    break;
                                                case "ActivatePlaylistLiveBit":
                                                    if (bool.TryParse(paramValue, out boolValue))
                                                    {
                                                        m_IpDbParameter.ActivatePlaylistLiveBit = boolValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.ActivatePlaylistLiveBit.ToString()); }
                                                    }
                                                    break;
                                                // Only this exact spelling sets
                                                // SystemChoseMultiplicator. The ignore list further
                                                // down holds a differently spelled key,
                                                // SystemChooseMultiplicator, which is accepted but
                                                // has no effect.
                                                case "SystemChoseMultiplicator":
                                                    if (bool.TryParse(paramValue, out boolValue))
                                                    {
                                                        m_IpDbParameter.SystemChoseMultiplicator = boolValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.SystemChoseMultiplicator.ToString()); }
                                                    }
                                                    break;
                                                case "ExcludeGrowingFilesFromTransfers":
                                                    if (bool.TryParse(paramValue, out boolValue))
                                                    {
                                                        m_IpDbParameter.ExcludeGrowingFilesFromTransfers = boolValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.ExcludeGrowingFilesFromTransfers.ToString()); }
                                                    }
                                                    break;

                                                // Same boolean pattern. Concatenating the bool
                                                // directly gives the same log text as calling
                                                // ToString.
                                                case "ActivateIngestJobTimeout":
                                                    if (bool.TryParse(paramValue, out boolValue))
                                                    {
                                                        m_IpDbParameter.ActivateIngestJobTimeout = boolValue;
                                                        if (_withLog)
                                                        { Log.CLog.Log.AddLog(m_LogType, paramKey + " = " + m_IpDbParameter.ActivateIngestJobTimeout); }
                                                    }
                                                    break;

                                                // Known parameters that are silently ignored
                                                case "MultiplicatorCapacitySynchro":
                                                // Each key in this fall-through list is accepted
                                                // with no storage and no log line, even when
                                                // _withLog is true. Listing a key here is what keeps
                                                // it out of the unknown-parameter error below.
                                                case "MultiplicatorCleaning":
                                                case "MultiplicatorCleaningSynchro":
                                                case "MultiplicatorConfigSynchro":
                                                case "MultiplicatorInfoDBSynchro":
                                                case "MultiplicatorPlaySynchro":
                                                case "MultiplicatorRecSynchro":
                                                case "MultiplicatorTcInSynchro":
                                                case "MultiplicatorTimeLineSynchro":
                                                case "AutomaticExportLog":
                                                case "DefaultPageForClipRestore":
                                                case "LoResAutoGenMode":
                                                case "LoResAutoGenPath":
                                                case "LoResAutoGenProfile":
                                                case "LoResDefaultPath":
                                                case "LoResDefaultProfile":
                                                case "NearLineChanged":
                                                case "Net_RemoteInstallerInstallMultiCastAdr":
                                                case "SynchroMaximumNonSDTI":
                                                case "SynchroMaximumSDTI":
                                                case "SynchroOptimumNonSDTI":
                                                case "DB_GUID":
                                                case "DefaultStreamID":
                                                case "DefaultStreamType":
                                                // The match is exact, so only this spelling is
                                                // silenced. A key spelled differently goes to the
                                                // default branch.
                                                case "MultiplicatorCapacityo":
                                                case "Net_DriveDetectorPort":
                                                case "Net_IPWSServicePort":
                                                case "Net_IPWSServicePortClient":
                                                case "Net_SoftwarePlayerPort":
                                                case "Net_MonitoringServerPortEnd":
                                                case "Net_MonitoringServerPortStart":
                                                case "Net_RemoteInstallerClientInstallPort":
                                                case "Net_RemoteInstallerServerPortEnd":
                                                case "Net_RemoteInstallerServerPortStart":
                                                case "NextClipFillAndKeyID":
                                                case "NextPLMSListFillKeyID":
                                                case "NextPLMSListID":
                                                case "RestartIPScheduler":
                                                case "SystemChooseMultiplicator":
                                                case "XMLUnitHistoryFileFolder":
                                                    // The shared break for the whole list above. Adding
                                                    // a key here is enough to silence it.
                                                    break;

                                                // Any key not matched above is reported through
                                                // AddError whatever _withLog says, and the loop
                                                // continues. This includes the empty key produced by
                                                // a NULL ParameterKey column.
                                                default:
                                                    Log.CLog.Log.AddError(m_LogType, "Unknown parameter : " + paramKey + " = " + paramValue);
                                                    break;

                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            // Logs the row's failure and lets the while loop move
                                            // to the next row.
                                            Log.CLog.Log.AddException(m_LogType, e);
                                        }
                                    }  // parameter loop 

                                    // Closing here, before the Thumbnail query, lets the same
                                    // variable be reused. Setting it to null tells the finally
                                    // block that nothing was left open.
                                    if (dataReader != null)
                                    {
                                        dataReader.Close();
                                        dataReader = null;
                                    }

                                    if (_withLog)
                                    { Log.CLog.Log.AddLog(m_LogType, "Finished loading the database Parameter Table in CIpDbParameter class"); }

                                    if (_withLog)
                                    { Log.CLog.Log.AddLog(m_LogType, "---------------------------------------------------------------------"); }

                                }
                                // Runs whenever control gets this far, whether or not the
                                // Parameter query returned OK. Rows are ordered by GrabType and
                                // the loop stops at the first non-NULL Path. With rows (GrabType
                                // 1, NULL) and (GrabType 2, X), ThumbnailsPath becomes X.
                                if (m_IpRemoteDb.Select(ref dataReader, @"SELECT Path FROM Thumbnail order by GrabType") == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                {
                                    while (dataReader.Read())
                                    {
                                        if (!dataReader.IsDBNull(0))
                                        {
                                            // Unlike Parameter table values, this path is not
                                            // trimmed.
                                            m_IpDbParameter.ThumbnailsPath = dataReader.GetString(0);
                                            break;
                                        }
                                    }
                                    // Closed and reset so that the finally block finds nothing
                                    // open after a normal pass.
                                    dataReader.Close();
                                    dataReader = null;
                                }

                                // Reached only when neither query threw. A non-OK return code from
                                // either Select still counts as loaded, and from then on Init and
                                // the status handler no longer reload.
                                DbParametersLoaded = true;
                            }
                            catch (Exception e)
                            {
                                // An exception here skips the flag, so a later Init or a status
                                // change to 1 retries the whole load, starting again from the
                                // priorities.
                                Log.CLog.Log.AddException(m_LogType, e);
                            }
                            finally
                            {
                                try
                                {
                                    // A reader still assigned here was not closed by the normal
                                    // path above, for instance after an exception while reading.
                                    // It is reported as an error and then closed.
                                    if (dataReader != null)
                                    {
                                        Log.CLog.Log.AddError(m_LogType, "CIpDbParamManager, LoadDbParameters: A DATA READER WAS NOT CLOSED WHEN LEAVING THE METHOD");
                                        dataReader.Close();
                                        dataReader = null;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Failures while closing are only logged, so the finally block
                                    // does not throw out of the method.
                                    Log.CLog.Log.AddException(m_LogType, ex);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Catches anything outside the inner try, such as an exception from
                // LoadDefaultPriority's caller path or from the status check, and only logs it.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Load priorities from database
        /// </summary>
        /// <returns>true if priorities were loaded from the database</returns>
        private bool LoadPriority()
        {
            // Starts as true. Each failure path below sets it to false so that LoadDbParameters
            // falls back to the defaults.
            bool ret = true;
            SqlDataReader dataReader = null;

            // The dictionary is replaced before any query. If this method fails part way, the
            // object briefly holds a partial map until LoadDefaultPriority replaces it.
            m_IpDbParameter.PriorityDictionnary = new System.Collections.Generic.Dictionary<byte, System.Collections.Generic.List<IpdDataObject.StoragePriority>>();

            try
            {
                // The first pass collects the distinct ActionType values. GetByte needs the column
                // to read as a byte, and any other type throws, which sends control to the catch
                // and makes the result false.
                System.Collections.Generic.List<byte> atypes = new System.Collections.Generic.List<byte>();
                string sqlCmd = "Select distinct ActionType from StoragePriority";
                // If this Select does not return OK, atypes stays empty and the count check below
                // makes the result false.
                if (m_IpRemoteDb.Select(ref dataReader, sqlCmd) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // A null reader together with an OK code returns false at once. The finally
                    // block still runs before the method leaves.
                    if (dataReader != null)
                    {
                        while (dataReader.Read())
                        {
                            if (!dataReader.IsDBNull(0))
                            {
                                atypes.Add(dataReader.GetByte(0));
                            }
                        }
                        dataReader.Close();
                    }
                    else
                    {
                        return false;
                    }
                }

                // The @1 placeholder is paired with the atype argument passed to Select inside the
                // loop.
                sqlCmd = "Select Priority, StorageType, Mode from StoragePriority where ActionType = @1";

                // An empty StoragePriority table or a failed first query ends here with false,
                // which triggers the defaults.
                if (atypes != null && atypes.Count > 0)
                {
                    foreach (byte atype in atypes)
                    {
                        // A non-OK result for one action type just skips that type. The method can
                        // still return true with that key missing from the dictionary.
                        if (m_IpRemoteDb.Select(ref dataReader, sqlCmd, atype) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            System.Collections.Generic.List<IpdDataObject.StoragePriority> priorityList = new System.Collections.Generic.List<IpdDataObject.StoragePriority>();
                            if (dataReader != null)
                            {
                                while (dataReader.Read())
                                {
                                    // Only Priority, Storage and Mode are read, and the dictionary
                                    // key stands for ActionType. The query has no ORDER BY, so the
                                    // order of the list is the order the server returns the rows,
                                    // not necessarily the Priority order.
                                    IpdDataObject.StoragePriority sp = new IpdDataObject.StoragePriority();
                                    // There are no IsDBNull checks. A NULL in any of the three
                                    // columns throws, the catch turns that into a false return,
                                    // and LoadDbParameters then uses the default priorities.
                                    sp.Priority.Value = dataReader.GetInt32(0);
                                    sp.Storage.Value = dataReader.GetByte(1);
                                    sp.Mode.Value = dataReader.GetByte(2);
                                    priorityList.Add(sp);
                                }
                                dataReader.Close();
                            }
                            // Dictionary.Add throws on a repeated key, but DISTINCT in the first
                            // query means each action type is visited once.
                            m_IpDbParameter.PriorityDictionnary.Add(atype, priorityList);
                        }
                    }
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception e)
            {
                // Logged. The false result makes the caller replace the partial dictionary with
                // the defaults.
                Log.CLog.Log.AddException(m_LogType, e);
                ret = false;
            }
            finally
            {
                try
                {
                    // Covers the early return and the exception paths, where the last reader may
                    // still be open.
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                    // A failure while closing also counts as a failed load and leads to the
                    // defaults.
                    ret = false;
                }
            }
            // True only when at least one action type was found and nothing threw.
            return ret;
        }
        /// <summary>
        /// If not loaded the priorities are created with all values
        /// </summary>
        private void LoadDefaultPriority()
        {
            // One template object is rewritten field by field before each entry. Each entry is
            // added through Clone() rather than as sp itself, because sp is changed again for the
            // next entry.
            IpdDataObject.StoragePriority sp = new IpdDataObject.StoragePriority();
            try
            {
                // Four action types, 0 to 3, receive fixed lists. Within each list the priority
                // numbers run from 1 upward in the order the entries are added.
                m_IpDbParameter.PriorityDictionnary = new System.Collections.Generic.Dictionary<byte, System.Collections.Generic.List<IpdDataObject.StoragePriority>>();
                //Action Type = BroadcastUserClipNewMedia = 0
                System.Collections.Generic.List<IpdDataObject.StoragePriority> priorityList = new System.Collections.Generic.List<IpdDataObject.StoragePriority>();

                // For action type 0, storages 1, 0 and 2 get priorities 1 to 3 with mode 0. The
                // same three storages then repeat with mode 1 at priorities 4 to 6.
                sp.Mode.Value = 0;
                sp.ActionType.Value = (byte)0;
                sp.Storage.Value = 1; // Sdtix = 1
                sp.Priority.Value = 1;
                priorityList.Add((IpdDataObject.StoragePriority)sp.Clone());

                sp.Mode.Value = 0;
                sp.ActionType.Value = (byte)0;
                sp.Storage.Value = 0; // nonSdti = 0
                sp.Priority.Value = 2;
                priorityList.Add((IpdDataObject.StoragePriority)sp.Clone());

                sp.Mode.Value = 0;
                sp.ActionType.Value = (byte)0;
                sp.Storage.Value = 2; // Local = 2
                sp.Priority.Value = 3;

                priorityList.Add((IpdDataObject.StoragePriority)sp.Clone());

                // Here the second half of the type 0 list begins: mode switches to 1 while the
                // storage order restarts at 1.
                sp.Mode.Value = 1; // auto = 1
                sp.ActionType.Value = (byte)0;
                sp.Storage.Value = 1; // Sdtix = 1
                sp.Priority.Value = 4;
                priorityList.Add((IpdDataObject.StoragePriority)sp.Clone());

                sp.Mode.Value = 1; // auto = 1
                sp.ActionType.Value = (byte)0;
                sp.Storage.Value = 0; // nonSdti = 0
                sp.Priority.Value = 5;
                priorityList.Add((IpdDataObject.StoragePriority)sp.Clone());

                sp.Mode.Value = 1; // auto = 1
                sp.ActionType.Value = (byte)0;
                sp.Storage.Value = 2; // Local = 2
                sp.Priority.Value = 6;

                priorityList.Add((IpdDataObject.StoragePriority)sp.Clone());

                //Add with key = 0
                m_IpDbParameter.PriorityDictionnary.Add(0, priorityList);

                //Action Type = BroadcastUserClipPreview = 1
                System.Collections.Generic.List<IpdDataObject.StoragePriority> priorityList1 = new System.Collections.Generic.List<IpdDataObject.StoragePriority>();

                // Action type 1 reverses the mode order of type 0. Its mode 1 entries take
                // priorities 1 to 3 and its mode 0 entries take 4 to 6, with storages again in the
                // order 1, 0, 2.
                sp.Mode.Value = 1;
                sp.ActionType.Value = (byte)1;
                sp.Storage.Value = 1; // Sdtix = 1
                sp.Priority.Value = 1;
                priorityList1.Add((IpdDataObject.StoragePriority)sp.Clone());

                sp.Mode.Value = 1;
                sp.ActionType.Value = (byte)1;
                sp.Storage.Value = 0; // nonSdti = 0
                sp.Priority.Value = 2;
                priorityList1.Add((IpdDataObject.StoragePriority)sp.Clone());

                sp.Mode.Value = 1;
                sp.ActionType.Value = (byte)1;
                sp.Storage.Value = 2; // Local = 2
                sp.Priority.Value = 3;
                priorityList1.Add((IpdDataObject.StoragePriority)sp.Clone());

                // The mode 0 half of the type 1 list is added after the mode 1 half, so these
                // entries rank lower.
                sp.Mode.Value = 0;
                sp.ActionType.Value = (byte)1;
                sp.Storage.Value = 1; // Sdtix = 1
                sp.Priority.Value = 4;
                priorityList1.Add((IpdDataObject.StoragePriority)sp.Clone());

                sp.Mode.Value = 0;
                sp.ActionType.Value = (byte)1;
                sp.Storage.Value = 0; // nonSdti = 0
                sp.Priority.Value = 5;
                priorityList1.Add((IpdDataObject.StoragePriority)sp.Clone());

                sp.Mode.Value = 0;
                sp.ActionType.Value = (byte)1;
                sp.Storage.Value = 2; // Local = 2
                sp.Priority.Value = 6;
                priorityList1.Add((IpdDataObject.StoragePriority)sp.Clone());

                //Add with key = 1
                m_IpDbParameter.PriorityDictionnary.Add(1, priorityList1);

                //Action Type = BroadcastUserClipLowResMediaOvertos = 2
                System.Collections.Generic.List<IpdDataObject.StoragePriority> priorityList2 = new System.Collections.Generic.List<IpdDataObject.StoragePriority>();

                // Action type 2 has only three entries, all with mode 0, so its list holds no mode
                // 1 entry at all.
                sp.Mode.Value = 0;
                sp.ActionType.Value = (byte)2;
                sp.Storage.Value = 1; // Sdtix = 1
                sp.Priority.Value = 1;
                priorityList2.Add((IpdDataObject.StoragePriority)sp.Clone());

                sp.Mode.Value = 0;
                sp.ActionType.Value = (byte)2;
                sp.Storage.Value = 0; // nonSdti = 0
                sp.Priority.Value = 2;
                priorityList2.Add((IpdDataObject.StoragePriority)sp.Clone());

                sp.Mode.Value = 0;
                sp.ActionType.Value = (byte)2;
                sp.Storage.Value = 2; // Local = 2
                sp.Priority.Value = 3;
                priorityList2.Add((IpdDataObject.StoragePriority)sp.Clone());

                //Add with key = 2
                m_IpDbParameter.PriorityDictionnary.Add(2, priorityList2);

                //Action Type = BroadcastUserClipLowResMediaMpeg4 = 3 - Mode is auto
                System.Collections.Generic.List<IpdDataObject.StoragePriority> priorityList3 = new System.Collections.Generic.List<IpdDataObject.StoragePriority>();

                // Action type 3 has only mode 1 entries, with storages 1, 0 and 2 at priorities 1
                // to 3.
                sp.Mode.Value = 1;
                sp.ActionType.Value = (byte)3;
                sp.Storage.Value = 1; // Sdtix = 1
                sp.Priority.Value = 1;
                priorityList3.Add((IpdDataObject.StoragePriority)sp.Clone());

                sp.Mode.Value = 1;
                sp.ActionType.Value = (byte)3;
                sp.Storage.Value = 0; // nonSdti = 0
                sp.Priority.Value = 2;
                priorityList3.Add((IpdDataObject.StoragePriority)sp.Clone());

                sp.Mode.Value = 1;
                sp.ActionType.Value = (byte)3;
                sp.Storage.Value = 2; // Local = 2
                sp.Priority.Value = 3;
                priorityList3.Add((IpdDataObject.StoragePriority)sp.Clone());

                //Add with key = 3
                m_IpDbParameter.PriorityDictionnary.Add(3, priorityList3);
            }
            catch (Exception e)
            {
                // If anything throws, the dictionary keeps the keys added before the failure. The
                // error is logged and is not reported to LoadDbParameters.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Destroys object
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Checked so that a Dispose before Init, or a second Dispose, does nothing.
                if (m_IpRemoteDb != null)
                {
                    // A new delegate for the same instance method and target compares equal to the
                    // one added in Init, so this removes that handler.
                    m_IpRemoteDb.StatusChanged -= new EventHandler(IpRemoteDb_StatusChanged);
                    // The loaded parameters and DbParametersLoaded are left as they are. A later
                    // Init creates a new connection but does not reload, because the flag is still
                    // true.
                    m_IpRemoteDb.Destroy();
                    m_IpRemoteDb = null;
                }
            }
            catch (Exception e)
            {
                // Failures while detaching or destroying the connection are logged and not
                // rethrown.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
    }
}
