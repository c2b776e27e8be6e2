/*
 * Runs a job scheduler that polls a remote SQL database on a background thread through the
 * TorbetorSp_WatchDog stored procedure. When the procedure reports status 1, the scheduler sets
 * its role to MASTER and launches each due row of the Job table as an IJob. It stops all jobs on
 * status 2 or when its connection checks fail. The constructor reads the connection settings,
 * builds the database and AVSP clients, and starts the ConnexionManager thread. ServiceStart then
 * starts CheckDB, which upserts fixed JobType and JobTypeCaract rows. Changes to m_Jobs and
 * m_JobIDLaunched are made under a lock on m_Jobs.
 */
using CLog = Log.CLog;
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Text;
using System.Xml;
using System.Configuration;
using System.Threading;
using System.IO;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using TorvoLinReturnCode;
using RenlaNix;
using CIpRemoteDb;
using CAVSP;
using Log;
using IpdDataObject;
using IPClipManager;
using CIpDbParamManager;
using Evnetro;
using LoggingManager;
using UserManager;
using MonitoringManager;

namespace IpSchedulerRemote
{
    /// <summary>
    /// Summary description for CIpScheduler.
    /// </summary>
    /// 
    [Serializable]
    public class CIpScheduler : IMonitorable
    {
        public const char RECORD_SEPARATOR = (char)0xB3;
        public const char FIELD_SEPARATOR = (char)0xC4;
        #region variables
        /// <summary>
        /// Status polling client built on the AVSP instance. It is passed to the Evnetro and
        /// GetCleanEditEDL jobs and is disposed early in Dispose(true).
        /// </summary>
        private StatusPollingII.StatusPollingClient m_Polling;

        /// <summary>
        /// Log category passed to every log call in this class and to each CIpRemoteDb instance it
        /// creates.
        /// </summary>
        private int m_LogType = 48;
        /// <summary>
        /// Scheduler state shown by GetData. The constructor and StartJobs assign only "IDLE" and
        /// "WORKING": StartJobs sets "WORKING" on entry and "IDLE" when it returns.
        /// </summary>
        private string m_state;
        /// <summary>
        /// AVSP client. DisposeAVSP sets it to null, after which MachineID returns uint.MaxValue
        /// and both AVSP connection properties return false.
        /// </summary>
        private CAVSP.CAVSP m_AVSP;
        IpdDataObject.Version m_Version;
        /// <summary>
        /// Role last derived from the watchdog procedure, or NOT_DEFINED while ConnexionManager's
        /// connection checks fail. After construction, only the connexion thread writes it.
        /// </summary>
        private ApplicationTypeEnum m_ApplicationType;
        /// <summary>
        /// Background thread running ConnexionManager. The constructor starts it and Dispose(true)
        /// stops it.
        /// </summary>
        private System.Threading.Thread m_ConnexionThread;
        /// <summary>
        /// Master ID returned by the watchdog procedure on each call that returns OK. It stays 0
        /// until the first such call.
        /// </summary>
        private uint m_MasterID;

        private string m_ApplicationName;
        /// <summary>
        /// Kept from the constructor argument. The constructor also uses the same path to find
        /// Version.config.
        /// </summary>
        private string m_ApplicationExecutablePath;
        /// <summary>
        /// Restart request flag. Restart or a true RestartIPScheduler parameter sets it, and
        /// ConnexionManager clears it after stopping all jobs.
        /// </summary>
        private bool m_RestartJob;
        private bool m_StatusPoolingDone = false;
        //**************************************
        // parametre de connection remote Db
        //**************************************
        private string m_DatabaseName;
        /// <summary>
        /// The server, credentials, secondary-server settings and database version are kept so
        /// StartJobs can hand them to each IDF_TO_TORBETOR job. The version comes from
        /// Version.config, or stays empty.
        /// </summary>
        private string m_PrimaryServer;
        private string m_UserName;
        private string m_Password;
        private bool m_UseSecondaryServer;
        private string m_SecondaryServer;
        private string m_DatabaseVersion;
        //**************************************

        private List<IJob> m_Jobs;
        /// <summary>
        /// IDs of launched jobs, kept in step with m_Jobs. It holds boxed ints, so Contains and
        /// Remove match by value. An ID is added with its job and removed when the job is found
        /// stopped, finishes or is stopped.
        /// </summary>
        private ArrayList m_JobIDLaunched;
        /// <summary>
        /// Main database instance. It reads due jobs in StartJobs, drives IsConnectedToDatabase,
        /// runs the WatchDog delete in Dispose and supplies the server name shown by monitoring.
        /// </summary>
        private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb;
        private CIpRemoteDb.CIpRemoteDb m_IpRemoteDbEventClipMaked;
        private CIpRemoteDb.CIpRemoteDb m_IpRemoteDbEventClipMakedError;
        /// <summary>
        /// Instance used only by the CheckDB thread, which polls it until its status becomes 1.
        /// </summary>
        private CIpRemoteDb.CIpRemoteDb m_IpRemoteDbThreadCheckDB;
        /// <summary>
        /// Instance used by ConnexionManager for the restart parameter, the watchdog procedure and
        /// the WatchDog status updates.
        /// </summary>
        private CIpRemoteDb.CIpRemoteDb m_IpRemoteDbThreadConnectionManager;
        private CIPClipManager m_IPClipManager;
        #endregion
        #region propriete
        /// <summary>
        /// Returns the current AVSP client, which is null after DisposeAVSP or if AVSP construction
        /// failed.
        /// </summary>
        public CAVSP.CAVSP AVSP { get { return m_AVSP; } }
        /// <summary>
        /// Returns the live list, not a copy. This class changes it under a lock on the list
        /// itself.
        /// </summary>
        public List<IJob> RunningJobs { get { return m_Jobs; } }

        public bool IsConnectedToSynchroDB
        {
            get
            {
                if (m_AVSP != null)
                {
                    // Queries AVSP for this machine's status with the selector 4 and counts only
                    // the value 7 as connected. Any other value, or a missing AVSP, gives false.
                    if (m_AVSP.GetStatus(m_AVSP.MyMachineID, (byte)4) == 7)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
        }

        public ApplicationTypeEnum ApplicationType { get { return m_ApplicationType; } }
        /// <summary>
        /// Reports AVSP's own connection flag, or false when no AVSP client exists.
        /// </summary>
        public bool IsConnectedToAVSP
        {
            get
            {
                if (m_AVSP != null)
                    return m_AVSP.IsConnected;
                else
                    return false;
            }
        }

        public CIpRemoteDb.CIpRemoteDb IpRemoteDb { get { return m_IpRemoteDb; } }

        /// <summary>
        /// Status 1 is the value this class treats as connected everywhere. The property reads
        /// m_IpRemoteDb directly, so that instance must have been created.
        /// </summary>
        public bool IsConnectedToDatabase { get { return this.m_IpRemoteDb.Status == 1; } }
        /// <summary>
        /// Falls back to uint.MaxValue without AVSP. GetData masks the value with int.MaxValue, so
        /// it then shows as 2147483647.
        /// </summary>
        public uint MachineID
        {
            get
            {
                if (m_AVSP != null)
                    return this.m_AVSP.MyMachineID;
                else
                    return uint.MaxValue;
            }
        }
        public uint MasterID { get { return m_MasterID; } }
        public string State { get { return m_state; } }
        #endregion
        #region Constructor
        /// <summary>
        /// Each setup stage has its own try block. A failure while reading the database settings or
        /// building AVSP is logged and construction carries on with the next stage. The outer block
        /// catches failures in the remaining steps.
        /// </summary>
        public CIpScheduler(string _ApplicationName, string _ApplicationExecutablePath)
        {
            NameValueCollection ParameterDB;
            try
            {
                m_state = "IDLE";
                m_ApplicationExecutablePath = _ApplicationExecutablePath;
                m_ApplicationName = _ApplicationName;

                Log.CLog.Log.AddLog(m_LogType
                    , " ************************* STARTING IpScheduler ************************* ");
                //**********************************************************
                // lecture des parametres de connection a la remplication DB
                //**********************************************************
                try
                {
                    // Reads the "Database" section of the application config as a name/value
                    // collection. Keys missing from it give null strings.
                    ParameterDB = (NameValueCollection)ConfigurationSettings.GetConfig("Database");
                    m_DatabaseName = ParameterDB["DatabaseName"];
                    m_PrimaryServer = ParameterDB["PrimaryServer"];
                    m_UserName = ParameterDB["UserName"];
                    m_Password = ParameterDB["Password"];
                    // Only the exact string "1" turns the secondary server on. "true", "yes" or a
                    // missing key leave it off.
                    if (ParameterDB["UseSecondaryServer"] == "1")
                        m_UseSecondaryServer = true;
                    else
                        m_UseSecondaryServer = false;
                    m_SecondaryServer = ParameterDB["SecondaryServer"];

                    // Stays empty unless Version.config supplies a database version.
                    m_DatabaseVersion = "";
                    // Version.config is looked up in the executable's folder, joined to the path
                    // with a backslash.
                    if (File.Exists(_ApplicationExecutablePath + "\\Version.config"))
                    {
                        XmlDocument VersionConfig = new XmlDocument();

                        VersionConfig.Load(_ApplicationExecutablePath + "\\Version.config");

                        // The document's LastChild is taken as the root, and only its direct
                        // children are scanned. Element names match case-insensitively. If several
                        // database/version elements exist, the last one read wins.
                        XmlNodeList xChild = VersionConfig.LastChild.ChildNodes;
                        foreach (XmlNode xn in xChild)
                        {
                            if (xn.Name.ToLower() == "database")
                            {
                                foreach (XmlNode databaseChildNode in xn.ChildNodes)
                                {
                                    if (databaseChildNode.Name.ToLower() == "version")
                                    {
                                        m_DatabaseVersion = databaseChildNode.InnerText;
                                    }
                                }
                            }
                        }
                    }

                    m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("IpScheduler", m_PrimaryServer, m_DatabaseName, m_UserName, m_Password
                        , 5, m_DatabaseVersion, 2500
                        , m_LogType);
                    this.m_IpRemoteDb.StatusChanged += new EventHandler(this.m_IpRemoteDb_StatusChanged);

                    // Four more instances, each built only from a name and the log type. CheckDB
                    // and ConnexionManager each use their own rather than sharing m_IpRemoteDb.
                    m_IpRemoteDbEventClipMaked = new CIpRemoteDb.CIpRemoteDb("", m_LogType);
                    m_IpRemoteDbEventClipMakedError = new CIpRemoteDb.CIpRemoteDb("", m_LogType);
                    m_IpRemoteDbThreadCheckDB = new CIpRemoteDb.CIpRemoteDb("", m_LogType);
                    m_IpRemoteDbThreadConnectionManager = new CIpRemoteDb.CIpRemoteDb("", m_LogType);

                    // Runs the status handler once directly. It reads only m_IpRemoteDb, so a null
                    // sender and null event arguments are acceptable.
                    this.m_IpRemoteDb_StatusChanged(null, null);

                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
                //**********************************************************
                try
                {
                    // Version 1.1.1 is handed to AVSP as this application's version.
                    m_Version = new IpdDataObject.Version(1,1,1);

                    m_AVSP = new CAVSP.CAVSP(
                        m_Version
                        , false
                        , (byte)5
                        , new int[] { 1, 4, 6 }
                        );

                    // A negative socket number leaves the AVSP application name unchanged. With
                    // socket 3 and the name "IpScheduler", the name becomes "IpScheduler (3)".
                    if (m_AVSP.MyCurrentSocketStatic >= 0)
                    {
                        m_AVSP.ApplicationName = _ApplicationName + " (" + m_AVSP.MyCurrentSocketStatic.ToString() + ")";
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
                //**********************************************************
                m_Polling = new StatusPollingII.StatusPollingClient((AVSP), false);

                // DB parameters are loaded only if nothing has loaded them yet. The loop then
                // waits up to 20 × 100 ms = 2 s for the load to finish. When tempo reaches 20, an
                // error is logged and construction continues.
                if (CIpDbParamManager.CIpDbParamManager.DbParamManager.IsDbParametersLoaded == false)
                {
                    CIpDbParamManager.CIpDbParamManager.DbParamManager.Init();
                    int tempo = 0;
                    while (CIpDbParamManager.CIpDbParamManager.DbParamManager.IsDbParametersLoaded == false && tempo<20)
                    { 
                        tempo++;
                        Thread.Sleep(100);
                    }

                    if (tempo == 20)
                    {
                        CLog.Log.AddError(this.m_LogType, "Failed to retreive Parameters");
                    }
                }


                // Sets the static Keyword length limit for every Keyword user: 64 when the
                // Keyword64 parameter is set, otherwise 12.
                if (CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.Keyword64)
                    Keyword.MaxLength = 64;
                else
                    Keyword.MaxLength = 12;
                // init m_RestartJob
                m_RestartJob = false;
                // init ApplicationType as NOT_DEFINED;
                m_ApplicationType = ApplicationTypeEnum.NOT_DEFINED;
                // init m_MasterId to 0 as NOT_DEFINED
                m_MasterID = 0;
                // init m_Jobs
                m_Jobs = new List<IJob>();
                // init m_JobIDLaunched
                m_JobIDLaunched = new ArrayList();


                //**********************************************************
                //* Creation du thread de connexion SRS                  *
                //**********************************************************
                this.m_ConnexionThread = new Thread(new ThreadStart(this.ConnexionManager), 10240);
                // The thread gets a 10240-byte maximum stack size and starts here.
                // ConnexionManager can therefore already be running before the clip manager and
                // the monitor registration below are set up.
                m_ConnexionThread.Name = "Connexion Manager";
                this.m_ConnexionThread.Start();
                // The C# literal "\\\\" puts two backslash characters between the computer name
                // and the product name. For computer HOST and product App, the name is HOST, two
                // backslashes, then App.
                this.m_IPClipManager = new IPClipManager.CIPClipManager(null, SystemInformation.ComputerName + "\\\\" + Application.ProductName, "");


                // Registers this object as an IMonitorable with the monitoring manager.
                // Dispose(true) unregisters it first.
                MonitorManager.Instance.RegisterMe(this);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion
        #region methode
        /// <summary>
        /// Starts CheckDB on its own named thread with a 10240-byte stack. The thread is not kept,
        /// so Dispose does not stop it. It ends after one pass of upserts, or keeps waiting while
        /// its database status is not 1.
        /// </summary>
        public void ServiceStart()
        {
            try
            {
                Thread m_CheckDB = new Thread(new ThreadStart(this.CheckDB), 10240);
                m_CheckDB.Name = "CheckDB";
                m_CheckDB.Start();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            }

        /// <summary>
        /// Does nothing unless disposing is true. The connexion thread is stopped before StopJobs,
        /// and only it calls StartJobs, so no new job can start once the jobs are stopped. The
        /// database instances are destroyed last, after the WatchDog delete that still needs
        /// m_IpRemoteDb.
        /// </summary>
        public void Dispose(bool disposing)
        {
            Exception ex;
            int DbCode = 0;

            try
            {
                if (disposing)
                {
                    try
                    {
                        // Has its own try block, so an unregister failure is logged without
                        // skipping the rest of the teardown.
                        MonitorManager.Instance.UnRegisterMe(this);
                    }
                    catch (Exception e)
                    {
                        ex = e;
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                    // Polling is disposed before AVSP, the instance it was built on.
                    this.m_Polling.Dispose(true);
                    this.DisposeAVSP();
                    RenlaNix.CUtilities.CUtil.StopThread(m_ConnexionThread);
                    this.StopJobs();

                    try
                    {
                        // The WatchDog delete runs only when the main instance reports status 1. A
                        // non-OK result is logged and teardown goes on.
                        if (this.m_IpRemoteDb.Status == 1)
                        {
                            if (this.m_IpRemoteDb.Delete(out DbCode, "DELETE FROM WatchDog WHERE NumRoutage=@1", this.MachineID) != TorvoLinReturnCode.General.Default.OK)
                                Log.CLog.Log.AddError(m_LogType, "delete error for NumRoutage = " + this.MachineID.ToString());
                        }
                    }
                    catch (Exception e)
                    {
                        ex = e;
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                    // Destroys all five instances. An exception here skips the remaining Destroy
                    // calls and is logged by the outer catch.
                    this.m_IpRemoteDb.Destroy();
                    this.m_IpRemoteDbEventClipMaked.Destroy();
                    this.m_IpRemoteDbEventClipMakedError.Destroy();
                    this.m_IpRemoteDbThreadCheckDB.Destroy();
                    this.m_IpRemoteDbThreadConnectionManager.Destroy();

                }
            }
            catch (Exception e)
            {
                ex = e;
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Clearing m_AVSP after Dispose makes a second call do nothing. It also switches MachineID
        /// and the AVSP connection properties to their no-AVSP values.
        /// </summary>
        public void DisposeAVSP()
        {
            try
            {
                if (m_AVSP != null)
                {
                    m_AVSP.Dispose();
                    m_AVSP = null;
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Makes sure fixed JobType and JobTypeCaract rows hold the expected values. Each block
        /// first tries an UPDATE by ID; if that is not OK or reports DbCode 0, it INSERTs the row.
        /// Insert results of duplicate key or duplicate unique index are accepted without a log.
        /// Other insert failures are logged, and the next block still runs.
        /// </summary>
        private void CheckDB()
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Code;

            int DbCode = 0;

            try
            {
                // Polls once a second, with no limit, until this thread's own database instance
                // reports status 1.
                while (this.m_IpRemoteDbThreadCheckDB.Status != 1)
                {
                    Thread.Sleep(1000);
                }
                /****************/
                string Requete = "UPDATE JobType SET Name = 'TORBETOR_TO_DB', Description = 'TORBETOR Logging System' WHERE ID = 1";
                // The name written here, "TORBETOR_TO_DB", is the string StartJobs switches on, so
                // renaming it in one place needs the other too. If no row 1 exists and the UPDATE
                // reports DbCode 0, the INSERT below creates it. Once the row exists, later runs
                // only rewrite its name and description.
                if (m_IpRemoteDbThreadCheckDB.Update(out DbCode, Requete) != TorvoLinReturnCode.General.Default.OK || DbCode == 0)
                {
                    Requete = "INSERT INTO JobType(ID,Name,Description) VALUES (1,'TORBETOR_TO_DB','TORBETOR Logging System')";
                    Code = m_IpRemoteDbThreadCheckDB.Insert(out DbCode, Requete);
                    if ((Code != TorvoLinReturnCode.General.Default.OK)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                    {
                        Log.CLog.Log.AddError(m_LogType, "Failed to add TORBETOR_TO_DB Job type");
                    }
                    
                }
                /****************/
                Requete = "UPDATE JobType SET Name = 'IDF_TO_TORBETOR', Description = 'Convert Start List to Keyword Grid' WHERE ID = 2";
                // The name "IDF_TO_TORBETOR" must match the StartJobs case that builds an
                // IDF_TO_TORBETOR job.
                if (m_IpRemoteDbThreadCheckDB.Update(out DbCode, Requete) != TorvoLinReturnCode.General.Default.OK || DbCode==0)
                {
                    Requete = "INSERT INTO JobType(ID,Name,Description) VALUES (2,'IDF_TO_TORBETOR','Convert Start List to Keyword Grid')";
                    Code = m_IpRemoteDbThreadCheckDB.Insert(out DbCode, Requete);
                    if ((Code != TorvoLinReturnCode.General.Default.OK)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                    {
                        Log.CLog.Log.AddError(m_LogType, "Failed to add IDF_TO_TORBETOR Job type");
                    }
                    
                }
                /****************/
                Requete = "UPDATE JobType SET Name = 'Evnetro', Description = 'Handles communication with the XML engine service' WHERE ID = 5";
                // JobType 5 carries the name "Evnetro", which StartJobs matches to build an
                // EVNETRO_JOB.
                if (m_IpRemoteDbThreadCheckDB.Update(out DbCode, Requete) != TorvoLinReturnCode.General.Default.OK || DbCode == 0)
                {
                    Requete = "INSERT INTO JobType(ID,Name,Description) VALUES (5,'Evnetro','Handles communication with the XML engine service')";
                    Code = m_IpRemoteDbThreadCheckDB.Insert(out DbCode, Requete);
                    if ((Code != TorvoLinReturnCode.General.Default.OK)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                    {
                        Log.CLog.Log.AddError(m_LogType, "Failed to add Evnetro Job type");
                    }

                }
                /****************/
                Requete = "UPDATE JobType SET Name = 'GetCleanEditEDL', Description = 'Receives the CleanEdit edit timelines' WHERE ID = 6";
                // JobType 6 carries the name "GetCleanEditEDL", which StartJobs matches to build a
                // GET_CE_EDL_JOB.
                if (m_IpRemoteDbThreadCheckDB.Update(out DbCode, Requete) != TorvoLinReturnCode.General.Default.OK || DbCode == 0)
                {
                    Requete = "INSERT INTO JobType(ID,Name,Description) VALUES (6,'GetCleanEditEDL','Receives the CleanEdit edit timelines')";
                    Code = m_IpRemoteDbThreadCheckDB.Insert(out DbCode, Requete);
                    if ((Code != TorvoLinReturnCode.General.Default.OK)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                    {
                        Log.CLog.Log.AddError(m_LogType, "Failed to add GetCleanEditEDL Job type");
                    }

                }
                /****************/
                Requete = "UPDATE JobTypeCaract SET TypeID = 1, [Key] = 'TORBETOR_TO_TODO', isDirectory = 1  WHERE ID = 1";
                // JobTypeCaract rows 1 to 4 tie directory keys (isDirectory = 1) to type 1. Rows 5
                // to 7 below tie keys to type 2.
                if (m_IpRemoteDbThreadCheckDB.Update(out DbCode, Requete) != TorvoLinReturnCode.General.Default.OK || DbCode == 0)
                {
                    Requete = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (1,1,'TORBETOR_TO_TODO',1)";
                    Code = m_IpRemoteDbThreadCheckDB.Insert(out DbCode, Requete);
                    if ((Code != TorvoLinReturnCode.General.Default.OK)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                    {
                        Log.CLog.Log.AddError(m_LogType, "Failed while chekingDB");
                    }

                }
                /****************/
                Requete = "UPDATE JobTypeCaract SET TypeID = 1, [Key] = 'TORBETOR_TO_TREATED', isDirectory = 1  WHERE ID = 2";
                if (m_IpRemoteDbThreadCheckDB.Update(out DbCode, Requete) != TorvoLinReturnCode.General.Default.OK || DbCode == 0)
                {
                    Requete = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (2,1,'TORBETOR_TO_TREATED',1)";
                    Code = m_IpRemoteDbThreadCheckDB.Insert(out DbCode, Requete);
                    if ((Code != TorvoLinReturnCode.General.Default.OK)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                    {
                        Log.CLog.Log.AddError(m_LogType, "Failed while chekingDB");
                    }

                }
                /****************/
                Requete = "UPDATE JobTypeCaract SET TypeID = 1, [Key] = 'TORBETOR_FROM_TODO', isDirectory = 1  WHERE ID = 3";
                if (m_IpRemoteDbThreadCheckDB.Update(out DbCode, Requete) != TorvoLinReturnCode.General.Default.OK || DbCode == 0)
                {
                    Requete = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (3,1,'TORBETOR_FROM_TODO',1)";
                    Code = m_IpRemoteDbThreadCheckDB.Insert(out DbCode, Requete);
                    if ((Code != TorvoLinReturnCode.General.Default.OK)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                    {
                        Log.CLog.Log.AddError(m_LogType, "Failed while chekingDB");
                    }

                }
                /****************/
                Requete = "UPDATE JobTypeCaract SET TypeID = 1, [Key] = 'TORBETOR_FROM_TREATED', isDirectory = 1  WHERE ID = 4";
                if (m_IpRemoteDbThreadCheckDB.Update(out DbCode, Requete) != TorvoLinReturnCode.General.Default.OK || DbCode == 0)
                {
                    Requete = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (4,1,'TORBETOR_FROM_TREATED',1)";
                    Code = m_IpRemoteDbThreadCheckDB.Insert(out DbCode, Requete);
                    if ((Code != TorvoLinReturnCode.General.Default.OK)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                    {
                        Log.CLog.Log.AddError(m_LogType, "Failed while chekingDB");
                    }

                }
                /****************/
                Requete = "UPDATE JobTypeCaract SET TypeID = 2, [Key] = 'TORBETOR_IDF_TODO', isDirectory = 1  WHERE ID = 5";
                if (m_IpRemoteDbThreadCheckDB.Update(out DbCode, Requete) != TorvoLinReturnCode.General.Default.OK || DbCode == 0)
                {
                    Requete = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (5,2,'TORBETOR_IDF_TODO',1)";
                    Code = m_IpRemoteDbThreadCheckDB.Insert(out DbCode, Requete);
                    if ((Code != TorvoLinReturnCode.General.Default.OK)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                    {
                        Log.CLog.Log.AddError(m_LogType, "Failed while chekingDB");
                    }

                }
                /****************/
                Requete = "UPDATE JobTypeCaract SET TypeID = 2, [Key] = 'TORBETOR_IDF_TREATED', isDirectory = 1  WHERE ID = 6";
                if (m_IpRemoteDbThreadCheckDB.Update(out DbCode, Requete) != TorvoLinReturnCode.General.Default.OK || DbCode == 0)
                {
                    Requete = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (6,2,'TORBETOR_IDF_TREATED',1)";
                    Code = m_IpRemoteDbThreadCheckDB.Insert(out DbCode, Requete);
                    if ((Code != TorvoLinReturnCode.General.Default.OK)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                    {
                        Log.CLog.Log.AddError(m_LogType, "Failed while chekingDB");
                    }

                }
                /****************/
                Requete = "UPDATE JobTypeCaract SET TypeID = 2, [Key] = 'TORBETOR_TO_TODO', isDirectory = 1  WHERE ID = 7";
                // Row 7 reuses the key TORBETOR_TO_TODO from row 1, this time under type 2.
                if (m_IpRemoteDbThreadCheckDB.Update(out DbCode, Requete) != TorvoLinReturnCode.General.Default.OK || DbCode == 0)
                {
                    Requete = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (7,2,'TORBETOR_TO_TODO',1)";
                    Code = m_IpRemoteDbThreadCheckDB.Insert(out DbCode, Requete);
                    if ((Code != TorvoLinReturnCode.General.Default.OK)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                    {
                        Log.CLog.Log.AddError(m_LogType, "Failed while chekingDB");
                    }

                }

                // From here on the IDs come from Evnetro.JobCaract constants passed as @1, not
                // from literals, so these rows follow whatever values those constants hold.
                Requete = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'IP.IN', isDirectory = 1  WHERE ID = @1";
                if (m_IpRemoteDbThreadCheckDB.Update(out DbCode, Requete, Evnetro.JobCaract.IP_IN) != TorvoLinReturnCode.General.Default.OK || DbCode == 0)
                {
                    Requete = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'IP.IN',1)";
                    Code = m_IpRemoteDbThreadCheckDB.Insert(out DbCode, Requete, Evnetro.JobCaract.IP_IN);
                    if ((Code != TorvoLinReturnCode.General.Default.OK)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                    {
                        Log.CLog.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                    }

                }

                /****************/
                Requete = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'IP.OUT', isDirectory = 1  WHERE ID = @1";
                if (m_IpRemoteDbThreadCheckDB.Update(out DbCode, Requete, Evnetro.JobCaract.IP_OUT) != TorvoLinReturnCode.General.Default.OK || DbCode == 0)
                {
                    Requete = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'IP.OUT',1)";
                    Code = m_IpRemoteDbThreadCheckDB.Insert(out DbCode, Requete, Evnetro.JobCaract.IP_OUT);
                    if ((Code != TorvoLinReturnCode.General.Default.OK)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                    {
                        Log.CLog.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                    }

                }
                /****************/
                Requete = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'ARCHIVE', isDirectory = 1  WHERE ID = @1";
                if (m_IpRemoteDbThreadCheckDB.Update(out DbCode, Requete, Evnetro.JobCaract.ARCHIVE) != TorvoLinReturnCode.General.Default.OK || DbCode == 0)
                {
                    Requete = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'ARCHIVE',1)";
                    Code = m_IpRemoteDbThreadCheckDB.Insert(out DbCode, Requete, Evnetro.JobCaract.ARCHIVE);
                    if ((Code != TorvoLinReturnCode.General.Default.OK)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                    {
                        Log.CLog.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                    }

                }
                /****************/
                Requete = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'ARCHIVE.ERROR', isDirectory = 1  WHERE ID = @1";
                if (m_IpRemoteDbThreadCheckDB.Update(out DbCode, Requete, Evnetro.JobCaract.ARCHIVE_ERROR) != TorvoLinReturnCode.General.Default.OK || DbCode == 0)
                {
                    Requete = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'ARCHIVE.ERROR',1)";
                    Code = m_IpRemoteDbThreadCheckDB.Insert(out DbCode, Requete, Evnetro.JobCaract.ARCHIVE_ERROR);
                    if ((Code != TorvoLinReturnCode.General.Default.OK)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                    {
                        Log.CLog.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                    }

                }
                /****************/
                Requete = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'IP.MON.IN', isDirectory = 1  WHERE ID = @1";
                if (m_IpRemoteDbThreadCheckDB.Update(out DbCode, Requete, Evnetro.JobCaract.IP_MON_IN) != TorvoLinReturnCode.General.Default.OK || DbCode == 0)
                {
                    Requete = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'IP.MON.IN',1)";
                    Code = m_IpRemoteDbThreadCheckDB.Insert(out DbCode, Requete, Evnetro.JobCaract.IP_MON_IN);
                    if ((Code != TorvoLinReturnCode.General.Default.OK)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                    {
                        Log.CLog.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                    }

                }
                /****************/
                Requete = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'IP.MON.OUT', isDirectory = 1  WHERE ID = @1";
                if (m_IpRemoteDbThreadCheckDB.Update(out DbCode, Requete, Evnetro.JobCaract.IP_MON_OUT) != TorvoLinReturnCode.General.Default.OK || DbCode == 0)
                {
                    Requete = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'IP.MON.OUT',1)";
                    Code = m_IpRemoteDbThreadCheckDB.Insert(out DbCode, Requete, Evnetro.JobCaract.IP_MON_OUT);
                    if ((Code != TorvoLinReturnCode.General.Default.OK)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                    {
                        Log.CLog.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                    }

                }
                /****************/
                Requete = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'PurgeInDays', isDirectory = 0  WHERE ID = @1";
                // PurgeInDays, StudioID and StudioMembers are stored with isDirectory = 0, unlike
                // the folder keys above.
                if (m_IpRemoteDbThreadCheckDB.Update(out DbCode, Requete, Evnetro.JobCaract.PurgeInDays) != TorvoLinReturnCode.General.Default.OK || DbCode == 0)
                {
                    Requete = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'PurgeInDays',0)";
                    Code = m_IpRemoteDbThreadCheckDB.Insert(out DbCode, Requete, Evnetro.JobCaract.PurgeInDays);
                    if ((Code != TorvoLinReturnCode.General.Default.OK)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                    {
                        Log.CLog.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                    }

                }
                /****************/
                Requete = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'StudioID', isDirectory = 0  WHERE ID = @1";
                // The StudioID key is filed under the ID held in the Evnetro.JobCaract.Studio
                // constant.
                if (m_IpRemoteDbThreadCheckDB.Update(out DbCode, Requete, Evnetro.JobCaract.Studio) != TorvoLinReturnCode.General.Default.OK || DbCode == 0)
                {
                    Requete = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'StudioID',0)";
                    Code = m_IpRemoteDbThreadCheckDB.Insert(out DbCode, Requete, Evnetro.JobCaract.Studio);
                    if ((Code != TorvoLinReturnCode.General.Default.OK)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                    {
                        Log.CLog.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                    }

                }
                /****************/
                Requete = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'StudioMembers', isDirectory = 0  WHERE ID = @1";
                if (m_IpRemoteDbThreadCheckDB.Update(out DbCode, Requete, Evnetro.JobCaract.StudioMembers) != TorvoLinReturnCode.General.Default.OK || DbCode == 0)
                {
                    Requete = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'StudioMembers',0)";
                    Code = m_IpRemoteDbThreadCheckDB.Insert(out DbCode, Requete, Evnetro.JobCaract.StudioMembers);
                    if ((Code != TorvoLinReturnCode.General.Default.OK)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                    {
                        Log.CLog.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                    }

                }

                /**************** Clean Edit ****************/
                Requete = "UPDATE JobTypeCaract SET TypeID = 6, [Key] = 'GET_CE_EDL_TODO', isDirectory = 1  WHERE ID = @1";
                // The two keys for type 6 also take their IDs from Evnetro.JobCaract constants.
                if (m_IpRemoteDbThreadCheckDB.Update(out DbCode, Requete, Evnetro.JobCaract.GET_CE_EDL_TODO) != TorvoLinReturnCode.General.Default.OK || DbCode == 0)
                {
                    Requete = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,6,'GET_CE_EDL_TODO',1)";
                    Code = m_IpRemoteDbThreadCheckDB.Insert(out DbCode, Requete, Evnetro.JobCaract.GET_CE_EDL_TODO);
                    if ((Code != TorvoLinReturnCode.General.Default.OK)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                    {
                        Log.CLog.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                    }

                }
                /****************/
                Requete = "UPDATE JobTypeCaract SET TypeID = 6, [Key] = 'GET_CE_EDL_TREATED', isDirectory = 1  WHERE ID = @1";
                if (m_IpRemoteDbThreadCheckDB.Update(out DbCode, Requete, Evnetro.JobCaract.GET_CE_EDL_TREATED) != TorvoLinReturnCode.General.Default.OK || DbCode == 0)
                {
                    Requete = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,6,'GET_CE_EDL_TREATED',1)";
                    Code = m_IpRemoteDbThreadCheckDB.Insert(out DbCode, Requete, Evnetro.JobCaract.GET_CE_EDL_TREATED);
                    if ((Code != TorvoLinReturnCode.General.Default.OK)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                        && (Code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX))
                    {
                        Log.CLog.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                    }

                }
            }
            catch (Exception e)
            {
                // An exception stops the remaining upserts. Rows already written stay in place.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// ConnexionManager is callled by thread m_ConnexionThread. This thread connects Ipscheduler to
        /// the SRS and check for new mediacreation request.
        /// </summary>
        private void ConnexionManager()
        {
            // variables used for standard SQL request
            string Status = null;
            // Parsed value of the RestartIPScheduler parameter.
            bool Res;
            int DbCode = 0;
            int OutStatus;
            // The array is reused on every pass, but its three slots get new ParameterData objects
            // each time, so output values from an earlier call are not carried over.
            ParameterData[] Parameters;

            try
            {
                // variables used to execute stored procedures
                Parameters = new ParameterData[3];

                // Runs until the thread is interrupted. A connected pass ends with a 15 s sleep
                // and a disconnected pass with a 3 s sleep. Watchdog status 2 loops straight back
                // without sleeping.
                while (true)
                {
                    // All three conditions must hold: status 1 on this thread's instance, a
                    // non-zero MachineID and the synchro DB check. Without AVSP, MachineID is
                    // uint.MaxValue, which passes the non-zero test, but IsConnectedToSynchroDB is
                    // then false.
                    if (this.m_IpRemoteDbThreadConnectionManager.Status == 1 && this.MachineID != 0 && this.IsConnectedToSynchroDB)
                    {
                        try
                        {
                            // Only a value that bool.TryParse reads as true, in any letter case,
                            // requests a restart. Null, "1" or "false" leave the flag unchanged,
                            // so a restart already set through Restart is not cancelled.
                            this.m_IpRemoteDbThreadConnectionManager.GetParameter("RestartIPScheduler", out Status);
                            if (bool.TryParse(Status, out Res))
                            {
                                if (Res)
                                    this.m_RestartJob = true;
                            }
                            // Stopping all jobs is the whole restart. They are launched again when
                            // the procedure next reports status 1 and StartJobs finds them due.
                            if (m_RestartJob)
                            {
                                this.StopJobs();
                                this.m_RestartJob = false;
                            }
                            // one call check Work/Stop Machine state and create job by events
                            // 1st param = Source Machine

                            Parameters[0] = new ParameterData("@_MachineID", (int)MachineID, ParameterDirection.Input, SqlDbType.Int);
                            // 2nd param = outStatus
                            Parameters[1] = new ParameterData("@_OutStatus", ParameterDirection.Output, SqlDbType.SmallInt);
                            // 3rd param = out ID Master
                            Parameters[2] = new ParameterData("@_OutMasterID", ParameterDirection.Output, SqlDbType.Int);

                            // TorbetorSp_WatchDog receives this machine's ID and returns a status
                            // and a master ID. If the call does not return OK, the role and master
                            // ID keep their old values and the pass just sleeps.
                            if (m_IpRemoteDbThreadConnectionManager.ExecuteProcedure(out DbCode, "TorbetorSp_WatchDog", Parameters) == TorvoLinReturnCode.General.Default.OK)
                            {
                                // analyse outputs
                                // analyse outStatus :  
                                //                      1 : WORK_MASTER_MACHINE (alors ID on envoie les events)
                                //                      2 : masterremplcated DESTROY_MASTER_MACHINE (alors Work off)
                                //                      3 : Stop MACHINE
                                //                      4 : START_WORK_MACHINE
                                OutStatus = Convert.ToInt32(Parameters[1].Value);
                                // The master ID is read as an int and reinterpreted as a uint, so
                                // -1 becomes 4294967295. GetData masks it back with int.MaxValue
                                // and shows 2147483647.
                                m_MasterID = (uint)Convert.ToInt32(Parameters[2].Value);
                                // A status outside 1 to 4 changes nothing, and the pass sleeps 15
                                // s.
                                switch (OutStatus)
                                {
                                    // While master, StartJobs runs on every 15 s pass. Jobs that
                                    // were launched and are still running are skipped there, so
                                    // only due jobs not yet running start.
                                    case 1: // check Machine
                                        this.m_ApplicationType = ApplicationTypeEnum.MASTER;
                                        StartJobs();
                                        break;


                                    // Stops all jobs and writes WatchDog Status = 3 for this
                                    // machine. The continue skips the 15 s sleep, so the procedure
                                    // is called again at once.
                                    case 2: // We Work out
                                        this.m_ApplicationType = ApplicationTypeEnum.STOP_MASTER;

                                        try
                                        {
                                        }
                                        catch
                                        { }
                                        StopJobs();
                                        //Update WatchDog status to 3
                                        m_IpRemoteDbThreadConnectionManager.Update(out DbCode, "UPDATE WatchDog SET Status = 3 WHERE NumRoutage = @1", this.MachineID);

                                        continue;

                                    // Statuses 3 and 4 only change the reported role; running jobs
                                    // keep running.
                                    case 3: // monitoring stop
                                        m_ApplicationType = ApplicationTypeEnum.WAITING;
                                        break;

                                    case 4: // monitoring start
                                        m_ApplicationType = ApplicationTypeEnum.START_MASTER;
                                        break;

                                }
                            }
                        }
                        catch (ThreadAbortException)
                        {
                            // On ThreadAbortException, jobs are stopped and WatchDog Status = 3 is
                            // written before the thread returns.
                            StopJobs();
                            //Update WatchDog status to 3
                            m_IpRemoteDbThreadConnectionManager.Update(out DbCode, "UPDATE WatchDog SET Status = 3 WHERE NumRoutage = @1", this.MachineID);
                            return;
                        }
                        catch (Exception e)
                        {
                            // Any other error is logged, jobs keep running, and the pass continues
                            // to the 15 s sleep.
                            Log.CLog.Log.AddException(m_LogType, e);
                            // not necessary to stop jobs dued to Exception
                        }
                    }
                    else
                    {
                        // If any of the three conditions fails while the role is MASTER, jobs are
                        // stopped and WatchDog Status = 3 is written, as for status 2. In any
                        // other role, the pass only resets the role to NOT_DEFINED.
                        if (m_ApplicationType == ApplicationTypeEnum.MASTER)
                        {
                            this.m_ApplicationType = ApplicationTypeEnum.STOP_MASTER;
                            try
                            {
                            }
                            catch
                            { }
                            StopJobs();
                            //Update WatchDog status to 3
                            m_IpRemoteDbThreadConnectionManager.Update(out DbCode, "UPDATE WatchDog SET Status = 3 WHERE NumRoutage = @1", this.MachineID);
                        }
                        this.m_ApplicationType = ApplicationTypeEnum.NOT_DEFINED;
                        // Retries every 3 s while disconnected, sooner than the 15 s connected
                        // cycle.
                        Thread.Sleep(3000);
                        continue;
                    }

                    Thread.Sleep(15000);
                }
            }
            catch (ThreadAbortException)
            { }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

        }

        /// <summary>
        /// Queries ACTIVE jobs whose next run is due and starts each one not already running,
        /// choosing the IJob class by its JobType name. m_state reads "WORKING" meanwhile. It
        /// returns to "IDLE" even after a failure, because that last assignment sits outside the
        /// try.
        /// </summary>
        private void StartJobs()
        {
            m_state = "WORKING";

            int JobID;
            string FolderPath;
            string PeriodUnit;
            int PeriodValue;
            // Assigned in every case of the switch before use. It is true only for periods shorter
            // than ten minutes.
            bool AutoDelete = false;

            ArrayList JobsIDMissing = new ArrayList();
            SqlDataReader QueryResult = null;

            // main try
            try
            {
                JobID = 0;
                // A job is due when NextExec plus one period lies in the past. Example: unit
                // 'minute', value 5, NextExec 10:00 and now 10:06 give 10:05, and DATEDIFF(second,
                // now, 10:05) = -60 < 0, so the job is selected. A unit other than second, minute,
                // hour or day makes the CASE NULL, so that row is never selected. The oldest
                // NextExec comes first.
                string QueryString = "SELECT Job.ID, Name, PeriodValue, PeriodUnit, DATEDIFF(day,NextExec,GETDATE()) " +
                    "FROM Job,JobType WHERE TypeID=JobType.ID AND Status='ACTIVE' AND " +
                    "DATEDIFF(second,GETDATE(),DATEADD(second ,CASE PeriodUnit WHEN 'second' THEN PeriodValue " +
                    "WHEN 'minute' THEN PeriodValue*60 WHEN 'hour' THEN PeriodValue*3600 WHEN 'day' THEN PeriodValue*86400 END, NextExec))<0" +
                    "ORDER BY NextExec ASC ";

                if (m_IpRemoteDb.Select(ref QueryResult, QueryString) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (QueryResult.Read())
                    {
                        // Column 1 is JobType.Name, which the switch below uses to pick the job
                        // class.
                        JobID = QueryResult.GetInt32(0);
                        FolderPath = QueryResult.GetString(1);
                        PeriodValue = QueryResult.GetInt32(2);
                        PeriodUnit = QueryResult.GetString(3);

                        Log.CLog.Log.AddLog(m_LogType
                            , "Vérification job + " + JobID + " / " + FolderPath);
                        
                        // IsJobStopped changes state. Called here for the log, it already removes
                        // a stopped job from m_Jobs and m_JobIDLaunched, so the Contains checks
                        // that follow find that ID missing.
                        Log.CLog.Log.AddLog(m_LogType, "IsJobStopped = " + (this.IsJobStopped(JobID)));
                        Log.CLog.Log.AddLog(m_LogType, "m_JobIDLaunched.Contains = " + (m_JobIDLaunched.Contains(JobID)));
                        // A job is launched when its ID is not recorded as launched, or when its
                        // recorded job thread has stopped. A due job whose thread still runs is
                        // skipped.
                        if (m_JobIDLaunched.Contains(JobID) == false || this.IsJobStopped(JobID))
                        {
                            IJob Job = null;

                            // Any name other than these five leaves Job null, so nothing is
                            // started or recorded for that row.
                            switch (FolderPath)
                            {
                                case "TORBETOR_TO_DB":

                                    Log.CLog.Log.AddLog(m_LogType
                                        , "Exécution TORBETOR_TO_DB");
                                    // Millisecond periods become whole seconds by integer
                                    // division, with a floor of 1: 2500 ms gives 2 s and 800 ms
                                    // gives 1 s.
                                    if (PeriodUnit == "millisecond")
                                    {
                                        PeriodUnit = "second";
                                        if (PeriodValue > 1000)
                                            PeriodValue = PeriodValue / 1000;
                                        else
                                            PeriodValue = 1;
                                    }

                                    // AutoDelete is true for periods under ten minutes. 2 s and 9
                                    // minutes give true; 10 minutes, or any period in hours or
                                    // days, gives false.
                                    if (((PeriodUnit == "millisecond") && PeriodValue < 600000) || ((PeriodUnit == "second") && (PeriodValue < 600))||((PeriodUnit == "minute")&&(PeriodValue < 10)))
                                        AutoDelete = true;
                                    else
                                        AutoDelete = false;

                                    // The scheduler passes itself in, so the job has access to its
                                    // public members such as JobFinished and UpdateStatus.
                                    Job = new TORBETOR_TO_DB_JOB(this, JobID, AutoDelete, PeriodUnit, PeriodValue, 0,m_AVSP);
                                    Job.Start();
                                    break;
                                case "IDF_TO_TORBETOR":
                                    Log.CLog.Log.AddLog(m_LogType
                                        , "Exécution IDF_TO_TORBETOR");
                                    // Same millisecond-to-second conversion and ten-minute
                                    // AutoDelete rule as the TORBETOR_TO_DB case.
                                    if (PeriodUnit == "millisecond")
                                    {
                                        PeriodUnit = "second";
                                        if (PeriodValue > 1000)
                                            PeriodValue = PeriodValue / 1000;
                                        else
                                            PeriodValue = 1;
                                    }
                                    if (((PeriodUnit == "millisecond") && PeriodValue < 600000) || ((PeriodUnit == "second") && (PeriodValue < 600)) || ((PeriodUnit == "minute") && (PeriodValue < 10)))
                                        AutoDelete = true;
                                    else
                                        AutoDelete = false;

                                    // Besides AVSP, this job also receives the full connection
                                    // settings, including the secondary server and the database
                                    // version.
                                    Job = new IDF_TO_TORBETOR(this, JobID, AutoDelete, PeriodUnit, PeriodValue, m_PrimaryServer, m_DatabaseName, m_UserName, m_Password, m_UseSecondaryServer, m_SecondaryServer, m_DatabaseVersion, 0, m_AVSP);
                                    Job.Start();
                                    break;
                                case "Evnetro":
                                    Log.CLog.Log.AddLog(m_LogType
                                        , "Exécution Evnetro");

                                    // Same millisecond-to-second conversion and ten-minute
                                    // AutoDelete rule as the TORBETOR_TO_DB case.
                                    if (PeriodUnit == "millisecond")
                                    {
                                        PeriodUnit = "second";
                                        if (PeriodValue > 1000)
                                            PeriodValue = PeriodValue / 1000;
                                        else
                                            PeriodValue = 1;
                                    }
                                    if (((PeriodUnit == "millisecond") && PeriodValue < 600000) || ((PeriodUnit == "second") && (PeriodValue < 600)) || ((PeriodUnit == "minute") && (PeriodValue < 10)))
                                        AutoDelete = true;
                                    else
                                        AutoDelete = false;

                                    // The Evnetro and GetCleanEditEDL jobs also receive the
                                    // scheduler's shared status polling client.
                                    Job = new EVNETRO_JOB(this, JobID, AutoDelete, PeriodUnit, PeriodValue, 0, m_AVSP, this.m_Polling);
                                    Job.Start();
                                    break;
                                case "GetCleanEditEDL":
                                    Log.CLog.Log.AddLog(m_LogType
                                        , "Exécution GetCleanEditEDL");

                                    // Same millisecond-to-second conversion and ten-minute
                                    // AutoDelete rule as the TORBETOR_TO_DB case.
                                    if (PeriodUnit == "millisecond")
                                    {
                                        PeriodUnit = "second";
                                        if (PeriodValue > 1000)
                                            PeriodValue = PeriodValue / 1000;
                                        else
                                            PeriodValue = 1;
                                    }

                                    if (((PeriodUnit == "millisecond") && PeriodValue < 600000) || ((PeriodUnit == "second") && (PeriodValue < 600)) || ((PeriodUnit == "minute") && (PeriodValue < 10)))
                                        AutoDelete = true;
                                    else
                                        AutoDelete = false;

                                    Job = new GET_CE_EDL_JOB(this, JobID, AutoDelete, PeriodUnit, PeriodValue, 0, m_AVSP, this.m_Polling);
                                    Job.Start();
                                    break;
                                case "MoveFileTo":
                                    Log.CLog.Log.AddLog(m_LogType
                                        , "Exécution MoveFileTo");

                                    // Same millisecond-to-second conversion and ten-minute
                                    // AutoDelete rule as the TORBETOR_TO_DB case.
                                    if (PeriodUnit == "millisecond")
                                    {
                                        PeriodUnit = "second";
                                        if (PeriodValue > 1000)
                                            PeriodValue = PeriodValue / 1000;
                                        else
                                            PeriodValue = 1;
                                    }

                                    if (((PeriodUnit == "millisecond") && PeriodValue < 600000) || ((PeriodUnit == "second") && (PeriodValue < 600)) || ((PeriodUnit == "minute") && (PeriodValue < 10)))
                                        AutoDelete = true;
                                    else
                                        AutoDelete = false;

                                    Job = new MoveFileTo(this, JobID, AutoDelete, PeriodUnit, PeriodValue, 0, m_AVSP);
                                    Job.Start();
                                    break;
                            }

                            // The job and its ID are recorded together under the list lock, so
                            // IsJobStopped, JobFinished and StopJobs see both lists in step.
                            if (Job != null)
                            {
                                lock (m_Jobs)
                                {
                                    m_Jobs.Add(Job);
                                    m_JobIDLaunched.Add(JobID);
                                }
                            }
                        }
                    }
                    // Closed here on success. The finally block covers the exception path, and
                    // setting the reader to null stops it from being closed a second time there.
                    QueryResult.Close();
                    QueryResult = null;
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, "Error while Looking for jobs in DB " + QueryString);	
                }
            }
            // Main catch
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (QueryResult != null)
                {
                    QueryResult.Close();
                    QueryResult = null;
                }
            }
            m_state = "IDLE";
        }
        /// <summary>
        /// This method check { if _JobID has been stopped : 
        ///                         - remove from m_Jobs thread referenced by _JobID
        ///                         - remove _JobID from m_JobIDLaunched
        /// 
        ///  Parameters : int _JobID : Job ID (SELECT ID FROM Job) of thread of which status is being checked
        ///  
        ///  Return False if thread is not stopped (status != stopped)
        ///         True otherwhise
        /// 
        ///  Usage : 
        ///       - used in check if _JobID need to be launch
        ///       - if _JobID is true there will be checked after for launching
        /// 
        /// }
        ///         
        /// </summary>
        /// <param name="_JobID"></param>
        /// <returns></returns>
        private bool IsJobStopped(int _JobID)
        {
            // Stays false unless a matching job is found with a stopped thread. If the scan
            // throws, the exception is logged and the value reached so far is returned.
            bool Result = false;
            try
            {
                // Returns false when the list is missing, which StartJobs reads as not stopped.
                if (m_Jobs==null)
                {
                    CLog.Log.AddError(m_LogType, "m_Jobs is null!");
                    return false;
                }

                // The lock covers the whole for loop, which it governs as a single statement.
                lock (m_Jobs)
                for (int i = 0; i < m_Jobs.Count; i++)
                {
                    if (m_Jobs[i] == null)
                    {
                        CLog.Log.AddError(m_LogType, "m_Jobs[" +i+"] is null!");
                    }
                    else
                    {
                        // Only the first entry with this ID is examined. The break below ends the
                        // search whether or not its thread has stopped.
                        if (m_Jobs[i].JobID == _JobID)
                        {
                            // Compares the job's ThreadState text with the name of
                            // ThreadState.Stopped, ignoring case. Any other state, such as Running
                            // or WaitSleepJoin, counts as not stopped.
                            if (m_Jobs[i].ThreadState.ToUpper() == System.Threading.ThreadState.Stopped.ToString().ToUpper())
                            {
                                if (m_JobIDLaunched == null)
                                {
                                    CLog.Log.AddError(m_LogType, "m_JobIDLaunched is null!");
                                    continue;
                                }
                                // ArrayList.Remove drops only the first boxed ID equal to _JobID.
                                m_JobIDLaunched.Remove(_JobID);

                                m_Jobs.RemoveAt(i);

                                i--;

                                Result = true;
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return Result;
        }
        /// <summary>
        /// Empties m_Jobs one job at a time. Each job is taken off the list under the lock, then
        /// stopped and disposed outside it. JobFinished or IsJobStopped on another thread can
        /// therefore still take the lock while a job stops.
        /// </summary>
        private void StopJobs()
        {
            try
            {
                while (true)
                {
                    IJob Job;
                    lock (m_Jobs)
                    {
                        if (m_Jobs.Count == 0)
                            break;
                        Job = m_Jobs[0];
                        m_Jobs.RemoveAt(0);
                    }
                    // An exception from Stop or Dispose ends the loop. Jobs still in the list
                    // remain there, and m_JobIDLaunched is not cleared.
                    Job.Stop();
                    Job.Dispose();
                }
                // IDs are cleared only after every job is gone, so StartJobs launches each of
                // those jobs again on its next due pass.
                lock (m_Jobs)
                    m_JobIDLaunched.Clear();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// When new job is created by JobSheduler it register itself on m_Jobs to help to keep trace of what jobs
        /// are running, the JobFinished() remove the job from that table when they are not running anymore
        /// JobFinished is called by a job if it detect its stop order (see IJob implementation)
        /// </summary>
        public void JobFinished(int _JobID)
        {
            // An unknown ID changes nothing. Exceptions are logged rather than passed back to the
            // calling job.
            try
            {
                // The lock covers the loop. The first matching entry is removed from m_Jobs and
                // its ID from m_JobIDLaunched, then the search stops.
                lock (m_Jobs)
                for (int i = 0; i < m_Jobs.Count; i++)
                {
                    if (m_Jobs[i].JobID == _JobID)
                    {
                        this.m_Jobs.RemoveAt(i);
                        this.m_JobIDLaunched.Remove(_JobID);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Only sets the flag. ConnexionManager acts on it on its next connected pass, so while
        /// disconnected the request waits.
        /// </summary>
        public void Restart()
        {
            try
            {
                m_RestartJob = true;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        private void m_IpRemoteDb_StatusChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_IpRemoteDb.Status == 1)
                {
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void UpdateStatus(int _jobID, string _msg, CIpRemoteDb.CIpRemoteDb _db)
        {
            String Requete;
            int Code = 0;

            try
            {
                // LIKE without wildcards matches the key 'CC_ETAT' as a whole. The subquery picks
                // that characteristic's ID.
                Requete = "Update JobCaract set [Value] = @1 WHERE JobID = @2 AND CaractID = (SELECT ID FROM JobTypeCaract WHERE JobTypeCaract.[Key] LIKE 'CC_ETAT')";

                if (_db.Status == 1)
                {
                    if (_db.Update(out Code, Requete, _msg, _jobID) != TorvoLinReturnCode.General.Default.OK)
                        Log.CLog.Log.AddError(m_LogType, "could not update status");
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #region IMonitorable
        public void ExecuteCommand(int _IDSession, ICommand _Command)
        {
            try
            {
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }
        /// <summary>
        /// Fills the monitoring grid with the scheduler state and connection flags, then adds two
        /// lists: running jobs, and all jobs except clip-creation types. The queries use a
        /// temporary database instance, which finally destroys whatever the outcome.
        /// </summary>
        public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader res = null;
            ListItem item = null;
            List l;
            string Sql = "";
            int i;
            int PeriodValue;
            string PeriodUnit;
            int iTmp;
            try
            {
                // Created for this call only, so monitoring queries never share an instance with
                // the scheduler threads.
                db = new CIpRemoteDb.CIpRemoteDb("GetData", m_LogType);
                // The colour is set on the value just added, the last one in ListValue. A state
                // other than IDLE, WORKING or ERROR keeps its default colour.
                _Grid.AddValue(IpSchedulerColumnType.KEY_STATUS_HEADER.ToString(), m_state);
                if (m_state.ToUpper() == "IDLE")
                    _Grid.ListValue[_Grid.ListValue.Count - 1].Color = Color.GreenYellow;
                else if (m_state.ToUpper() == "WORKING")
                    _Grid.ListValue[_Grid.ListValue.Count - 1].Color = Color.Orange;
                else if (m_state.ToUpper() == "ERROR")
                    _Grid.ListValue[_Grid.ListValue.Count - 1].Color = Color.Red;
                _Grid.AddValue(IpSchedulerColumnType.APPLICATION_TYPE.ToString(), m_ApplicationType.ToString());
                // & int.MaxValue clears the sign bit after the int cast, so IDs above int.MaxValue
                // show as non-negative numbers: uint.MaxValue becomes 2147483647.
                _Grid.AddValue(IpSchedulerColumnType.MASTER_ID_MODE.ToString(), ((int)m_MasterID&int.MaxValue).ToString());
                if (IsConnectedToAVSP)
                    _Grid.AddValue(IpSchedulerColumnType.CONNECTED_TO_AVSP.ToString(), "OK", Color.GreenYellow);
                else
                    _Grid.AddValue(IpSchedulerColumnType.CONNECTED_TO_AVSP.ToString(), "NOK", Color.Red);
                // Copies m_AVSP to a local, so a DisposeAVSP on another thread between the null
                // test and the read cannot null it.
                CAVSP.CAVSP avsp = m_AVSP;
                _Grid.AddValue(IpSchedulerColumnType.MY_SOCKET_ID.ToString(), avsp != null ? avsp.MyCurrentSocketStatic.ToString() : "");
                _Grid.AddValue(IpSchedulerColumnType.MY_MACHINE_ID.ToString(), ((int)this.MachineID&int.MaxValue).ToString());
                if (IsConnectedToSynchroDB)
                    _Grid.AddValue(IpSchedulerColumnType.CONNECTED_TO_DB.ToString(), "OK", Color.GreenYellow);
                else
                    _Grid.AddValue(IpSchedulerColumnType.CONNECTED_TO_DB.ToString(), "NOK", Color.Red);

                if (IsConnectedToDatabase)
                    _Grid.AddValue(IpSchedulerColumnType.DATABASE_CONNECTED.ToString(), "OK", Color.GreenYellow);
                else
                    _Grid.AddValue(IpSchedulerColumnType.DATABASE_CONNECTED.ToString(), "NOK", Color.Red);

                _Grid.AddValue(IpSchedulerColumnType.DATABASE_CURRENT_SERVER.ToString(), m_IpRemoteDb.WorkServerName);

                #region Jobs en running
                // Running-jobs list. Its columns are always added; rows are added only when jobs
                // are running and the query succeeds.
                l = new List(0, MonitoringManager.ListType.ListRunningJobs.ToString());

                l.AddColumn(IpSchedulerColumnType.RUN_LIST_JOB_ID.ToString());
                l.AddColumn(IpSchedulerColumnType.RUN_LIST_THREAD_STATE.ToString());
                l.AddColumn(IpSchedulerColumnType.RUN_LIST_OPERATION.ToString());
                l.AddColumn(IpSchedulerColumnType.RUN_LIST_NAME.ToString());
                l.AddColumn(IpSchedulerColumnType.RUN_LIST_DESCRIPTION.ToString());
                l.AddColumn(IpSchedulerColumnType.RUN_LIST_PERIODIC.ToString());
                l.AddColumn(IpSchedulerColumnType.RUN_LIST_LAST_EXEC.ToString());
                l.AddColumn(IpSchedulerColumnType.RUN_LIST_NEXT_EXEC.ToString());
                l.AddColumn(IpSchedulerColumnType.RUN_LIST_EXEC_BY.ToString());
                l.AddColumn(IpSchedulerColumnType.RUN_LIST_ERROR.ToString());


                // With no running jobs the query is skipped, and the list goes out with columns
                // only.
                if (m_Jobs.Count != 0)
                {
                    // faire une requete table jobtype + table jobtypehistory sur les jobs en cour d'execution
                    Sql = "SELECT Name,Description,Job.* FROM Job, JobType WHERE TypeID=JobType.ID AND Job.ID IN(";
                    // Builds an IN list from the job IDs. IDs 3 and 7 give "IN(3,7,", and the
                    // Substring below trims the trailing comma to "IN(3,7)".
                    lock (m_Jobs)
                    for (i = 0; i < m_Jobs.Count; i++)
                    {
                        Sql += m_Jobs[i].JobID.ToString() + ",";
                    }
                    Sql = Sql.Substring(0, Sql.Length - 1);
                    Sql += ")";
                    // Runs through the temporary instance, and only when that instance reports
                    // status 1.
                    if (db.Status == 1)
                    {
                        if (db.Select(ref res, Sql) == TorvoLinReturnCode.General.Default.OK)
                        {
                            while (res.Read())
                            {
                                item = new ListItem();
                                // Column 2, the first column of Job.*, is read as the job ID.
                                // Indices 5 to 10 below depend on the column order of the Job
                                // table.
                                iTmp = res.GetInt32(2);
                                item.AddValue(iTmp.ToString());
                                // The thread state and message come from the live job object. If
                                // the ID is no longer in m_Jobs, those two cells are not added for
                                // this row.
                                lock (m_Jobs)
                                for (i = 0; i < m_Jobs.Count; i++)
                                {
                                    if (m_Jobs[i].JobID == iTmp)
                                    {
                                        item.AddValue(m_Jobs[i].ThreadState.ToString());
                                        item.AddValue(m_Jobs[i].Message.ToString());
                                        break;
                                    }
                                }
                                

                                item.AddValue(res.GetString(0));
                                item.AddValue(res.GetString(1));
                                PeriodValue = res.GetInt32(6);
                                PeriodUnit = res.GetString(5);
                                // Same millisecond-to-second conversion as in StartJobs, so a 2500
                                // ms period shows as "Every 2 second".
                                if (PeriodUnit == "millisecond")
                                {
                                    PeriodUnit = "second";
                                    if (PeriodValue > 1000)
                                        PeriodValue = PeriodValue / 1000;
                                    else
                                        PeriodValue = 1;
                                }
                                item.AddValue("Every " + PeriodValue.ToString() + " " + PeriodUnit);
                                item.AddValue(res.GetDateTime(7).ToString("G"));
                                item.AddValue(res.GetDateTime(8).ToString("G"));
                                // The value under the exec-by column is masked with int.MaxValue,
                                // like the machine and master IDs.
                                item.AddValue((res.GetInt32(9) & int.MaxValue).ToString());
                                item.AddValue(res.GetBoolean(10).ToString());
                                l.AddRow(item);
                            }
                            res.Close();
                            res = null;
                        }
                    }
                }
                _List.AddList(l);
                #endregion

                // All-jobs list, built whether or not any job is running here.
                l = new List(0, MonitoringManager.ListType.ListJobs.ToString());

                l.AddColumn(IpSchedulerColumnType.RUN_LIST_JOB_ID.ToString());
                l.AddColumn(IpSchedulerColumnType.RUN_LIST_THREAD_STATE.ToString());
                l.AddColumn(IpSchedulerColumnType.LIST_STATUS.ToString());
                l.AddColumn(IpSchedulerColumnType.RUN_LIST_DESCRIPTION.ToString());
                l.AddColumn(IpSchedulerColumnType.LIST_PERIODIC.ToString());
                l.AddColumn(IpSchedulerColumnType.LIST_PERIOD_UNIT.ToString());
                l.AddColumn(IpSchedulerColumnType.RUN_LIST_LAST_EXEC.ToString());
                l.AddColumn(IpSchedulerColumnType.RUN_LIST_NEXT_EXEC.ToString());
                l.AddColumn(IpSchedulerColumnType.RUN_LIST_EXEC_BY.ToString());
                l.AddColumn(IpSchedulerColumnType.RUN_LIST_ERROR.ToString());

                // With CONCAT_NULL_YIELDS_NULL OFF, SQL Server treats NULL as an empty string in
                // +. A job without a studio therefore shows its type name followed by a space
                // instead of NULL. The setting is switched back ON in the same batch. Type names
                // containing CLIP_CREATION are left out.
                Sql = @"SET CONCAT_NULL_YIELDS_NULL OFF
SELECT Job.ID, Status, JobType.Name + SPACE(1) + EvnetroStudio.Name  as Name,JobType.Description,PeriodValue,PeriodUnit,LastExec,NextExec,ExecBy,Error 
FROM Job 
JOIN JobType ON TypeID=JobType.ID 
LEFT JOIN EvnetroStudio ON EvnetroStudio.ID = (SELECT [Value] FROM JobCaract WHERE CaractID = 57 AND JobID = Job.ID)
WHERE JobType.Name NOT LIKE '%CLIP_CREATION%'
SET CONCAT_NULL_YIELDS_NULL ON";

				// This test reads the main instance's status, while the query itself runs on the
				// temporary instance.
				if (m_IpRemoteDb.Status == 1)
				{
					if (db.Select(ref res, Sql) == TorvoLinReturnCode.General.Default.OK)
					{
						while (res.Read())
						{
                            item = new ListItem();

                            iTmp = res.GetInt32(0);
                            item.AddValue(iTmp.ToString());

                            item.AddValue(res.GetString(1));
                            item.AddValue(res.GetString(2));
                            item.AddValue(res.GetString(3));
                            PeriodValue = res.GetInt32(4);
                            PeriodUnit = res.GetString(5);
                            if (PeriodUnit == "millisecond")
                            {
                                PeriodUnit = "second";
                                if (PeriodValue > 1000)
                                    PeriodValue = PeriodValue / 1000;
                                else
                                    PeriodValue = 1;
                            }
                            // Unlike the running list, period value and unit go into separate
                            // columns, after the same millisecond conversion.
                            item.AddValue(PeriodValue.ToString());
                            item.AddValue(PeriodUnit);
                            item.AddValue(res.GetDateTime(6).ToString("G"));
                            item.AddValue(res.GetDateTime(7).ToString("G"));
                            item.AddValue((res.GetInt32(8) & int.MaxValue).ToString());
                            item.AddValue(res.GetBoolean(9).ToString());

                            
                            l.AddRow(item);
						}

						res.Close();
						res = null;
					}
				}
				// The list is added even when the query does not return OK, so the monitor still
				// gets its columns with no rows.
				_List.AddList(l);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup has its own try, so a failure while closing the reader or destroying the
                // instance is logged and does not leave GetData.
                try
                {
                    if (res != null)
                    {
                        res.Close();
                        res = null;
                    }
                    if (db != null)
                    {
                        db.Destroy();
                        db = null;
                    }

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Identifies this component to the monitoring manager by the name of the IPScheduler enum
        /// value.
        /// </summary>
        public string GetName()
        {
            return MonitoringManager.ApplicationList.IPScheduler.ToString();
        }
        #endregion
        #endregion
    }
}
