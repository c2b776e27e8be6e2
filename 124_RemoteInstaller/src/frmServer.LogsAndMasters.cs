/*
 * Partial form code that acts on the connected client machines one workgroup at a time and keeps
 * track of which machine holds each master role. The toolbar handlers read a workgroup name from
 * the clicked button's Tag and call the same action on every ucClient in m_alUCClient whose
 * workgroup matches, ignoring case. Every pass over that shared list runs under a lock on it.
 * Upgrade requests are queued by AddClientToListOfRIToUpgrade and sent in one multicast batch by
 * ShouldWeStartToSendAVersion once no new request has come in for six seconds. Two endless worker
 * loops run alongside: doRefreshMaster polls each workgroup's database for its master machines and
 * uses AreMasterDefined to pick its sleep time, and DoWriteMachineListInFile rewrites a text list
 * of machines each time its event is signalled.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using LorviDor;
using System.IO;
using System.Data;
using System.Data.SqlClient;

using RemoteProtocol;
using UserManager;
using CLog = Log.CLog;
using Microsoft.Win32;
using IpdDataObject;
using RemotingManager;
using System.Runtime.Remoting;
using Evnetro;
using System.ServiceProcess;
using TORVOLINMessageBox;
#endregion

namespace Remote_Installer
{
    public partial class frmServer : Form
    {
        #region ALL WorkGroup Methods
        // Call when you click on Get All TORBETOR Logs in a Max / Min workgroup
        private void tsmiGetAllTORBETORLogs_Click(object sender, EventArgs e)
        {
            try
            {
                // Only toolbar buttons are handled, because the workgroup name is read from the
                // button's Tag; any other sender does nothing.
                if (sender != null && sender is ToolStripButton)
                {
                    string strWorkGroup = (string)((ToolStripButton)sender).Tag;
                    string strTORBETORLogPath = "";
                    // Ask the destination folder
                    FolderBrowserDialog dlg = new FolderBrowserDialog();
                    dlg.Description = "TORBETOR Log Destination Folder";
                    // If the folder dialog is cancelled, no client is asked for logs.
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        strTORBETORLogPath = dlg.SelectedPath;
                        // The lock is held for the whole loop, so other code that locks
                        // m_alUCClient waits until every matching client has been called.
                        lock (m_alUCClient)
                        {
                            for (int i = 0; i < m_alUCClient.Count; i++)
                            {
                                // Both sides are lowercased, so "WG1" and "wg1" count as the same
                                // workgroup.
                                if (m_alUCClient[i].WorkGroup.ToLower() == strWorkGroup.ToLower())
                                {
                                    // Every matching client gets the same destination folder, so
                                    // all their logs are collected in one place.
                                    m_alUCClient[i].GetTORBETORLogs(strTORBETORLogPath);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        // Call when you click on Get All IPDirector Logs in a Max / Min workgroup
        private void tsmiGetAllIPDirectorLogs_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender != null && sender is ToolStripButton)
                {
                    string strWorkGroup = (string)((ToolStripButton)sender).Tag;
                    string strIpdLogPath = "";
                    // Ask the destination folder
                    FolderBrowserDialog dlg = new FolderBrowserDialog();
                    dlg.Description = "IPDirector Log Destination Folder";
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        strIpdLogPath = dlg.SelectedPath;
                        // Same fan-out as the TORBETOR log handler; only the dialog text and the
                        // log call on each client differ.
                        lock (m_alUCClient)
                        {
                            for (int i = 0; i < m_alUCClient.Count; i++)
                            {
                                if (m_alUCClient[i].WorkGroup.ToLower() == strWorkGroup.ToLower())
                                {
                                    m_alUCClient[i].GetIPDirectorLogs(strIpdLogPath);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        // Call when you click on RestartAllMachine in a Max / Min workgroup
        private void tsmiRestartAllMachine_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender != null && sender is ToolStripButton)
                {
                    string strWorkGroup = (string)((ToolStripButton)sender).Tag;
                    // Restart only goes ahead on Yes; No leaves every machine untouched.
                    if (ZensaRo.MessageBox.Show(this, "Are you sure to want to restart all machine ?", "Restart All", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        lock (m_alUCClient)
                        {
                            for (int i = 0; i < m_alUCClient.Count; i++)
                            {
                                if (m_alUCClient[i].WorkGroup.ToLower() == strWorkGroup.ToLower())
                                {
                                    // Each machine in the workgroup is restarted in turn while the
                                    // client list stays locked.
                                    m_alUCClient[i].RestartMachine();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        // Call when you click on ReInstallAllServices in a Max / Min workgroup
        private void ReInstallAllServices(string _WorkGroup)
        {
            try
            {
                // Unlike the click handlers, the workgroup name comes in as an argument, so the
                // caller must supply it.
                lock (m_alUCClient)
                {
                    for (int i = 0; i < m_alUCClient.Count; i++)
                    {
                        // The match ignores case, the same as in the toolbar handlers.
                        if (m_alUCClient[i].WorkGroup.ToLower() == _WorkGroup.ToLower())
                        {
                            m_alUCClient[i].ReInstallAllServices();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }


        // Call when you click on Plopulate Hosts file in a Max / Min workgroup
        private void tsPopulateHostFile_Click(object sender, EventArgs e)
        {
            try
            {
                string strMsg = "You will use Hosts files as name resolution reference.\r\n";
                strMsg += "The file will be deployed to all the [IP] Director and targets in your workgroup.\r\n";
                strMsg += "This process could take a few minutes to complete.\r\n";
                strMsg += "\r\n";
                strMsg += "Please be aware that this file is static and will not reflect any IP address or Computer name modification.\r\n";
                strMsg += "Please populate your Hosts files with the Remote Installer again if you change you workgroup configuration \r\n(add/remove [IP] Director or target, change IP address or computer name)\r\n";
                strMsg += "Incorrect information in the Hosts file could have major impact on [IP] Director performances";

                // This warning has only an OK button, so the process always continues after it is
                // closed.
                ZensaRo.MessageBox.Show(this, strMsg, "Populate Hosts files (network without DNS server)", MessageBoxButtons.OK, MessageBoxIcon.Warning); 

                string strWorkGroup = (string)((ToolStripButton)sender).Tag;
                HostFileEntryList aeHostFileEntries = new HostFileEntryList();
                // The list starts from the entries already in the local hosts file, so the dialog
                // shows them together with the workgroup's machines.
                aeHostFileEntries.ReadFromHostFile();
                HostFileEntry aHostFileEntry;

                // Holds the first database found in the workgroup; later clients are checked
                // against it.
                DataBase        aDatabase = null;
                lock (m_alUCClient)
                {
                    for (int i = 0; i < m_alUCClient.Count; i++)
                    {
                        if (m_alUCClient[i].WorkGroup.ToLower() == strWorkGroup.ToLower())
                        {
                            // The first matching client sets the reference database; each later
                            // client must report an equal one.
                            if (aDatabase == null)
                            {
                                aDatabase = m_alUCClient[i].DataBase;
                            }
                            else
                            {
                                if (!aDatabase.Equals(m_alUCClient[i].DataBase))
                                {
                                    // If two machines in the workgroup report different databases,
                                    // the user is told and the method returns before any dialog
                                    // opens or any file is sent.
                                    ZensaRo.MessageBox.Show(this, "Database conflict on the workgroup", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                            // One entry is built per matching machine from its IP address and
                            // machine name.
                            aHostFileEntry = new HostFileEntry(m_alUCClient[i].MachineIP, m_alUCClient[i].MachineName);
                            // Entries already in the list, whether read from the hosts file or
                            // added for an earlier client, are not added a second time.
                            if (!aeHostFileEntries.Contains(aHostFileEntry))
                            {
                                aeHostFileEntries.Add(aHostFileEntry);
                            }
                        }
                    }
                }
                // The user can edit the gathered entries here; if the dialog is closed with
                // anything but OK, nothing is sent.
                frmConfigureHostFile frmHostFile = new frmConfigureHostFile(this, strWorkGroup, aDatabase, aeHostFileEntries);
                if (frmHostFile.ShowDialog(this) == DialogResult.OK)
                {
                    lock (m_alUCClient)
                    {
                        for (int i = 0; i < m_alUCClient.Count; i++)
                        {
                            if (m_alUCClient[i].WorkGroup.ToLower() == strWorkGroup.ToLower())
                            {
                                // Every machine in the workgroup receives the edited list taken
                                // from the dialog, not the list gathered above.
                                m_alUCClient[i].DoSendHostFile(frmHostFile.HostFileEntries);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        // Call when you click on Clear Hosts file in a Max / Min workgroup
        private void tsCleanHostFile_Click(object sender, EventArgs e)
        {
            try
            {
                string strMsg = "You have chosen to clear the Hosts files in the workgroup.\r\n";
                strMsg += "Only the information added in the Hosts files by Remote Installer will be removed.\r\n";
                strMsg += "These changes will be applied to all the [IP] Director and targets in you workgroup.\r\n";
                strMsg += "This process could take a few minutes to complete.\r\n";
                strMsg += "As you will not have name resolution information in the Hosts file anymore\r\nwe advise you to use another name resolution system (i.e. DNS server)\r\n";
                strMsg += "Please be sure that all the computers in your workgroup are correctly configured with a DNS server.\r\n";
                strMsg += "Incorrect configuration could have major impact on [IP] Director performances";
                strMsg += "\r\n";
                strMsg += "\r\n";
                strMsg += "Continue ?";
                // Nothing is changed unless the user answers Yes to the warning.
                if (ZensaRo.MessageBox.Show(this, strMsg, "Clear Hosts file (network with DNS Server)", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    string strWorkGroup = (string)((ToolStripButton)sender).Tag;
                    // A new, empty entry list; sending it is how this handler requests the
                    // clearing described in the warning.
                    HostFileEntryList aeHostFileEntries = new HostFileEntryList();
                    lock (m_alUCClient)
                    {
                        for (int i = 0; i < m_alUCClient.Count; i++)
                        {
                            if (m_alUCClient[i].WorkGroup.ToLower() == strWorkGroup.ToLower())
                            {
                                // The same empty list is sent to every matching client.
                                m_alUCClient[i].DoSendHostFile(aeHostFileEntries);
                            }
                        }
                    }
                }                
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Automatic Install thread

        /// <summary>
        /// Queues a client for a batched multicast upgrade, or starts a direct install on it if a
        /// multicast send to it was already tried.
        /// </summary>
        public void AddClientToListOfRIToUpgrade(ucClient _Client)
        {
            Log.CLog.Log.AddLog(m_LogType, String.Format("AddClientToListOfRIToUpgrade : {0}", _Client.NumUser));

            try
            {
                // A request is ignored while a multicast send is running, if the client is already
                // queued, or if it is already receiving a version by multicast, by unicast or
                // otherwise.
                if(m_SendVersionWithMulticastThread == null && !m_ListOfRemoteInstallerToUpgrade.Contains(_Client) && !_Client.ISUpdatingRIMulticast && !_Client.ISUpdatingRIUnicast && !_Client.ReceivingVersion)
                {
                    // The first request from a client joins the multicast batch; once a batch has
                    // included it, any later request falls back to AutoInstall on that client
                    // alone.
                    if (!_Client.AlreadyTryToSendRIByMulticast)
                    {
                        m_ListOfRemoteInstallerToUpgrade.Add(_Client);
                        // Each new request pushes back the batch start time, so the six-second
                        // wait in ShouldWeStartToSendAVersion counts from the latest request.
                        m_LastTimeSomeOneWantsToBeUpgraded = DateTime.Now;
                    }
                    else
                    {
                        _Client.AutoInstall();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        // Method called by T_AutomaticInstall
        // This Thread will send the good version to the client connected to 
        // Remote Installer
        private void ShouldWeStartToSendAVersion()
        {
            try
            {
                // A new batch can only start when no multicast send thread exists and at least one
                // client is queued.
                if (m_SendVersionWithMulticastThread == null && m_ListOfRemoteInstallerToUpgrade.Count > 0)
                {
                    DateTime TimeStamp = DateTime.Now;
                    TimeSpan Diff = TimeStamp - m_LastTimeSomeOneWantsToBeUpgraded;
                    // Requests are grouped this way: with requests at 0 s and 4 s, the batch
                    // starts on the first check more than 6 s after the 4 s request, so both
                    // clients go in one send.
                    if (Diff.TotalSeconds > 6)
                    {
                        List<ucClient> ListOfRIToUpgrade = new List<ucClient>();
                        for (int j = 0; j < m_ListOfRemoteInstallerToUpgrade.Count; j++)
                        {
                            // Queued clients that are no longer in m_alUCClient are left out of
                            // the batch.
                            if (m_alUCClient.Contains(m_ListOfRemoteInstallerToUpgrade[j]))
                            {
                                ListOfRIToUpgrade.Add(m_ListOfRemoteInstallerToUpgrade[j]);
                                // Marking the client makes its next upgrade request go to
                                // AutoInstall instead of another multicast attempt.
                                m_ListOfRemoteInstallerToUpgrade[j].AlreadyTryToSendRIByMulticast = true;
                            }
                        }
                        // The queue is cleared even for dropped clients, so they must ask again to
                        // be upgraded.
                        m_ListOfRemoteInstallerToUpgrade.Clear();
                        // The field stays set while the thread exists, and that blocks both new
                        // batches here and new queue entries in AddClientToListOfRIToUpgrade.
                        m_SendVersionWithMulticastThread = new Thread(DoSendVersionWithMulticast);
                        // The send runs on its own thread with the batch and the upgrade action;
                        // the empty first argument is passed as it stands.
                        m_SendVersionWithMulticastThread.Start(new SendVersionParams("", ListOfRIToUpgrade, SendVersionTypes.SEND_VERSION_UPGRADE_ACTION));
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion


        #region Manage the WorkGroup Master

        // Thread to call to Refresh WorkGroup master
        private void doRefreshMaster()
        {
            // Endless worker loop; each pass reads the master machines of every workgroup
            // database, then updates the flags on each client.
            try {
                SqlConnection oSqlConnection;
                SqlCommand oSqlCommand;
                Dictionary<string, uint> ProcessMasters;
                Dictionary<string, uint> WatchdogMasters;
                Dictionary<string, string> DBConnectionStrings;
				Dictionary<string, uint> APIMasters;
				Dictionary<string, string> DBVersions;
                // By default the Interval is set to 30 sec
                int MasterCheckInterval = 30;
                string strMasterCheckInterval = "";

                // Counts passes so the configuration is only read on some of them.
                int CountLoopConfig = 0;

                while (true)
                {
					// Call the MasterCheckInterval from the configuration file every 10 loops
					// => Allows the user to change this value without having to stop RI				
					try{
	                        // Count 0 reads the setting and moves to 1; passes then count up to
	                        // 10, which resets to 0, so passes 1, 11, 21 and so on reread the
	                        // value.
	                        if( CountLoopConfig == 0)
	                        {
                              CountLoopConfig++;
                              strMasterCheckInterval = System.Configuration.ConfigurationManager.AppSettings["MasterCheckInterval"];                       
                              // A missing or non-numeric value falls back to 30 seconds and logs
                              // an error.
                              if (!Int32.TryParse(strMasterCheckInterval, out MasterCheckInterval))
                              {
                                  MasterCheckInterval = 30;
                                  Log.CLog.Log.AddError(m_LogType, String.Format("Unable to parse MasterCheckInterval config tag : {0} using '30' instead", strMasterCheckInterval));
                              }
                              // A value of 0 is turned into 1 second, so the wait below is 1000 ms
                              // rather than zero.
                              if (MasterCheckInterval == 0)
                              {
                                    MasterCheckInterval = 1; // To avoid crash in "Thread.Sleep"
                                    Log.CLog.Log.AddError(m_LogType, String.Format("Invalid MasterCheckInterval value : {0} using '1' instead", strMasterCheckInterval));
                              }
	                        }
	                        else
	                        {
	                            CountLoopConfig++;
	                            if (CountLoopConfig == 10)
	                            {
	                                CountLoopConfig = 0;
	                            }
	                        }
                    
                        // Create all the qqueries connection strings
                        DBConnectionStrings = new Dictionary<string,string>();
                        // New dictionaries each pass, so a workgroup whose database cannot be read
                        // this time has no entry, and its clients lose their master flags below.
                        ProcessMasters = new Dictionary<string,uint>();
                        WatchdogMasters = new Dictionary<string, uint>();
                        DBVersions = new Dictionary<string, string>();
						APIMasters = new Dictionary<string, uint>();
                        lock (m_alUCClient)
                        {
                            foreach (ucClient client in m_alUCClient)
                            {
                                // One connection string per lowercased workgroup, taken from the
                                // first client in it that has a database; clients without one add
                                // nothing.
                                if (!DBConnectionStrings.ContainsKey(client.WorkGroup.ToLower()) && client.DataBase != null)
                                {
                                    // Connect Timeout=10 limits each connection attempt to 10
                                    // seconds, so one database that cannot be reached does not
                                    // stall the loop for long.
                                    DBConnectionStrings.Add(client.WorkGroup.ToLower(), string.Format("Server={0};Database={1};User ID={2};Password={3};Connect Timeout=10", client.DataBase.Server, client.DataBase.DataBaseName, client.DataBase.UserName, client.DataBase.Password));
                                }
                            }
                        }
                        foreach (KeyValuePair<string,string> keyval in DBConnectionStrings)
                        {
                            // Each workgroup has its own try, so a failure on one database is
                            // logged and the others are still read.
                            try
                            {
                                using (oSqlConnection = new SqlConnection(keyval.Value))
                                {
                                    oSqlConnection.Open();
                                    if (oSqlConnection.State == ConnectionState.Open)
                                    {
                                        object oRes = null;

                                        #region Get DBVersion
                                        using (oSqlCommand = new SqlCommand())
                                        {
                                            oSqlCommand.Connection = oSqlConnection;
                                            // The version is stored only when the scalar result is
                                            // a non-null string; any other result leaves the
                                            // workgroup without a version entry.
                                            oSqlCommand.CommandText = "SELECT dbo.TorbetorFct_GetVersionDB()";
                                            oRes = oSqlCommand.ExecuteScalar();
                                            if (oRes != null && oRes != DBNull.Value && oRes is string)
                                            {
                                                DBVersions.Add(keyval.Key, ((string)oRes));
                                            }
                                        }
                                        #endregion

                                        // Synchro BD ?
                                        using (oSqlCommand = new SqlCommand())
                                        {
                                            oSqlCommand.Connection = oSqlConnection;
                                            oSqlCommand.CommandText = "SELECT NumRoutage FROM SynchroDBWatchDog WHERE MasterStatus=1";
                                            oSqlCommand.CommandType = CommandType.Text;
                                            // Only the first row returned is used; with no row the
                                            // workgroup has no synchro master entry.
                                            SqlDataReader dr = oSqlCommand.ExecuteReader();
                                            if (dr.Read())
                                            {
                                                // The mask clears the sign bit before the cast to
                                                // uint, for example -1 (0xFFFFFFFF) becomes
                                                // 0x7FFFFFFF, which is 2147483647.
                                                ProcessMasters.Add(keyval.Key.ToLower(), (uint)(dr.GetInt32(0) & 0x7fffffff));
                                            }
                                            dr.Close();
                                        }
                                        // IPScheduler ?
                                        using (oSqlCommand = new SqlCommand())
                                        {
                                            oSqlCommand.Connection = oSqlConnection;
                                            // Same single-row read and sign-bit mask, here for the
                                            // IPScheduler master.
                                            oSqlCommand.CommandText = "SELECT NumRoutage FROM WatchDog WHERE Status=1";
                                            oSqlCommand.CommandType = CommandType.Text;
                                            SqlDataReader dr = oSqlCommand.ExecuteReader();
                                            if (dr.Read())
                                            {
                                                WatchdogMasters.Add(keyval.Key.ToLower(), (uint)(dr.GetInt32(0) & 0x7fffffff));
                                            }
                                            dr.Close();
                                        }
                                        
                                        #region API Server
                                        using (oSqlCommand = new SqlCommand())
                                        {
                                            oSqlCommand.Connection = oSqlConnection;
                                            // The mode value is the enum's byte value, written
                                            // into the query text.
                                            oSqlCommand.CommandText = "SELECT RoutageNum FROM WSState WHERE Mode=" + ((byte)enumWSType.WST_LocalPC);
                                            oSqlCommand.CommandType = CommandType.Text;
                                            SqlDataReader dr = oSqlCommand.ExecuteReader();
                                            if (dr.Read())
                                            {
                                                APIMasters.Add(keyval.Key.ToLower(), (uint)(dr.GetInt32(0) & 0x7fffffff));
                                            }
                                            dr.Close();
                                        }
                                        #endregion
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // The workgroup key is logged with the exception so the failing
                                // database can be identified.
                                CLog.Log.AddException(m_LogType, ex, keyval.Key);
                            }
                        }

                        // The lock is taken again only after all database reads have finished, so
                        // the client list is not held locked during SQL calls.
                        lock (m_alUCClient)
                        {
                            foreach(ucClient client in m_alUCClient)
                            {
                                if (ProcessMasters.ContainsKey(client.WorkGroup.ToLower()))
                                {
                                    // A client is master only if the number read for its workgroup
                                    // equals its NumUser; both are widened to long before
                                    // comparing.
                                    client.IsSynchroDBMaster = ((long)ProcessMasters[client.WorkGroup.ToLower()] == client.NumUser);
                                }
                                else
                                {
                                    // No entry for the workgroup means no client in it is synchro
                                    // master this pass.
                                    client.IsSynchroDBMaster = false;
                                }
                                if (WatchdogMasters.ContainsKey(client.WorkGroup.ToLower()))
                                {
                                    client.IsIPSchedulerMaster = ((long)WatchdogMasters[client.WorkGroup.ToLower()] == client.NumUser);
                                }
                                else
                                {
                                    client.IsIPSchedulerMaster = false;
                                }
                                if (APIMasters.ContainsKey(client.WorkGroup.ToLower()))
                                {
                                    client.IsAPIMaster = ((long)APIMasters[client.WorkGroup.ToLower()] == client.NumUser);
                                }
                                else
                                {
                                    client.IsAPIMaster = false;
                                }
                                // If no version was read this pass, the client keeps whatever
                                // database version it already had.
                                if (DBVersions.ContainsKey(client.WorkGroup.ToLower()))
                                {
                                    client.RealServerDataBaseVersion = DBVersions[client.WorkGroup.ToLower()];
                                }
                            }
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        // An abort inside a pass ends the thread at once instead of sleeping
                        // again.
                        return;
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                    // A 5-second wait is used until every known workgroup has all three masters;
                    // after that the configured interval applies, 30 s giving a 30000 ms sleep.
                    if(!AreMasterDefined())
                    {
                        Thread.Sleep((UInt16)5000);
                    }
                    else
                    {
                        // Wait only if all the station have chosen their masters
                        Thread.Sleep(MasterCheckInterval * 1000);
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        // This method should return TRUE if a master is defines for each workgroup and if each workgroup has
        // A sychrodb master and an IPScheduler Master, and an API Master
        // This method will allow us to refresh the Masters as fast as needed when connecting to
        // the required databases but it will not do it all the time
        private bool AreMasterDefined()
        {
            // Stays false if the workgroup list is empty or an exception is caught.
            bool res = false;
            try
            {
                // The flags on every WorkgroupMasters entry are cleared first, so only what the
                // current client flags show can set them again.
                lock (m_WorkgroupMasters)
                {
                    //foreach client reset bools
                    foreach (WorkgroupMasters Masters in m_WorkgroupMasters)
                    {
                        Masters.Reset();
                    }
                    //Check whether there are machines that declared themselves as masters
                    lock (m_alUCClient)
                    {
                        foreach (ucClient client in m_alUCClient)
                        {
                            // A client's flag marks only the first entry whose workgroup matches,
                            // ignoring case; clients whose workgroup has no entry add nothing.
                            if (client.IsSynchroDBMaster)
                            {
                                foreach (WorkgroupMasters Masters in m_WorkgroupMasters)
                                {
                                    if (Masters.Workgroup.ToLower() == client.WorkGroup.ToLower())
                                    {
                                        Masters.SynchroMaster = true;
                                        break;
                                    }
                                }
                            }
                            if (client.IsIPSchedulerMaster)
                            {
                                foreach (WorkgroupMasters Masters in m_WorkgroupMasters)
                                {
                                    if (Masters.Workgroup.ToLower() == client.WorkGroup.ToLower())
                                    {
                                        Masters.SchedulerMaster = true;
                                        break;
                                    }
                                }
                            }
							if (client.IsAPIMaster)
                            {
                                foreach (WorkgroupMasters Masters in m_WorkgroupMasters)
                                {
                                    if (Masters.Workgroup.ToLower() == client.WorkGroup.ToLower())
                                    {
                                        Masters.APIMaster = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // With no workgroup entries the result stays false, which keeps doRefreshMaster on
                // its 5-second wait.
                if (m_WorkgroupMasters.Count > 0)
                {
                    res = true;
                    foreach (WorkgroupMasters Masters in m_WorkgroupMasters)
                    {
                        // One workgroup missing any of the three masters makes the whole result
                        // false.
                        if (!Masters.APIMaster || !Masters.SchedulerMaster || !Masters.SynchroMaster)
                        {
                            res = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return res;
        }
        #endregion

        #region Menu
        private void ToolStripMenuItemMonitoringInfo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The checked state of the menu item is copied straight to DebugMode each time it
                // changes.
                DebugMode = ToolStripMenuItemMonitoringInfo.Checked;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Database
        private void toolStripMenuItemDBUpgradeDatabase_Click(object sender, EventArgs e)
        {
            try
            {
                // The context menu's Tag holds the label it was opened on, and that label's Tag
                // holds the workgroup name.
                IpdLabel LabelBase = (IpdLabel)contextMenuStripDataBase.Tag;
                string strWorkGroup = ((string)LabelBase.Tag).ToLower();
                // The dialog opens only when no operation is recorded for the workgroup or its
                // recorded value is false.
                if (!m_WorkgroupOp.ContainsKey(strWorkGroup.ToLower()) || !m_WorkgroupOp[strWorkGroup.ToLower()])
                {
                    // The upgrade also requires AreClientStopped to return true for the workgroup.
                    if (AreClientStopped(strWorkGroup.ToLower()))
                    {
                        // The form is kept in m_OpenedForm; if no client in the workgroup has a
                        // database, it opens without the values set below.
                        m_OpenedForm = new frmUpgradeDB();
                        lock (m_alUCClient)
                        {
                        for (int i = 0; i < m_alUCClient.Count; i++)
                        {
                            // Le reaffectation d'une base de donnee se fait a travers les master, par consequent, tous les masters ont la meme base de donnee
                            if (strWorkGroup.ToLower() == m_alUCClient[i].WorkGroup.ToLower() && m_alUCClient[i].DataBase != null)
                            {
                                ((frmUpgradeDB)m_OpenedForm).DataBase = m_alUCClient[i].DataBase.Clone();
                                ((frmUpgradeDB)m_OpenedForm).IpDirectorDatabaseVersion = m_alUCClient[i].IpDirectorConfigDatabaseVersion;
                                ((frmUpgradeDB)m_OpenedForm).PackageVersion = m_alUCClient[i].IPDirectorVersion;
                                break;
                            }
                        }
                        }
                        // Shown as a modal dialog without an owner, after the client-list lock has
                        // been released.
                        m_OpenedForm.ShowDialog();
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region SP Version
        private void tsmiShowSPVersion_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The checked state of the menu item is copied into m_ShowSPVersion each time it
                // changes.
                m_ShowSPVersion = tsmiShowSPVersion.Checked;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }
        #endregion


        /// <summary>
        /// Endless worker loop that rewrites Workstations.txt in the plugins folder each time
        /// m_mreWriteMachineList is signalled.
        /// </summary>
        private void DoWriteMachineListInFile()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        m_mreWriteMachineList.WaitOne();
                        // The event is reset right after waking, so a signal that arrives while
                        // the file is being written causes one more write afterwards.
                        m_mreWriteMachineList.Reset();
                        string FilePath = Paths.PluginsDir.FullName + "\\Workstations.txt";
                        // The second argument false overwrites the file instead of appending to
                        // it.
                        using (StreamWriter FS = new StreamWriter(FilePath, false))
                        {
                            lock (m_alUCClient)
                            {
                                // The shared list is sorted in place, so its order changes for all
                                // other users of m_alUCClient.
                                m_alUCClient.Sort();
                                // The start value contains uppercase letters, so it can never
                                // equal a lowercased workgroup name, and the first client always
                                // writes a header.
                                string currentWG = "#@#@#@#@___@#@#@#@#@#@#@_NOT_YET_INIT";
                                bool firstTimeEver = true;
                                for (int i = 0; i < m_alUCClient.Count; i++)
                                {
                                    // A new header is written whenever the lowercased workgroup
                                    // differs from the previous client's, so a workgroup gets one
                                    // section only if the sort keeps its clients together.
                                    if (m_alUCClient[i].WorkGroup.ToLower() != currentWG)
                                    {
                                        // A blank line separates sections but is not written
                                        // before the first header.
                                        if (firstTimeEver == false)
                                        {
                                            FS.WriteLine("");
                                        }
                                        else
                                        {
                                            firstTimeEver = false;
                                        }
                                        currentWG = m_alUCClient[i].WorkGroup.ToLower();
                                        // The header keeps the workgroup's original case, for
                                        // example "[WG1]" followed by one machine name per line.
                                        FS.WriteLine("[" + m_alUCClient[i].WorkGroup + "]");
                                    }
                                    FS.WriteLine(m_alUCClient[i].MachineName);
                                }
                            }
                            FS.Flush();
                            FS.Close();
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        // Stop this thread, we are closing RI
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // Stop this thread, we are closing RI
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, not from a finalizer
            // call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
