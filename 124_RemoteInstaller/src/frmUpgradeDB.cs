/*
 * Upgrades a SQL Server database by choosing and running a chain of upgrade scripts, in a dialog
 * with an information panel and a progress panel. Load reads the current and target versions and
 * opens one shared connection. Pressing Upgrade starts a close with OK, and FormClosing then
 * builds the plan: either one script covering the whole range, or the shortest chain of scripts
 * linked by matching From and To versions, which may include an external release upgrade tool.
 * After the user confirms, FormClosing starts a worker thread running doUpgrade and a thread that
 * animates the progress bar, and it cancels the close. The worker runs each batch on the shared
 * connection or launches the tool, then posts EndProcess or EndUpgradeR4ToR5 to the UI thread,
 * which stops the progress thread, shows the result and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading;
using System.IO;
using CLog = Log.CLog;

using RemoteProtocol;
using Evnetro;
using LorviDor;
using RenlaNix;

using static RenlaNix.CUtilities;

using TORVOLINMessageBox;
using static RenlaNix.CPing;

namespace Remote_Installer
{
    public partial class frmUpgradeDB : System.Windows.Forms.Form
    {
        #region Members
        /// <summary>
        /// Passed as the first argument to every CLog call made by this form.
        /// </summary>
        private int m_LogType = 55;
        /// <summary>
        /// Target server, database name and credentials, set through the DataBase property before
        /// the form is shown; Load, the worker thread and the Media restore all read it.
        /// </summary>
        private DataBase m_DataBase;
        /// <summary>
        /// Target version parsed in Load; doUpgrade overwrites it with the tool's To version when
        /// the release upgrade tool runs, so the end message reports the version actually reached.
        /// </summary>
        private System.Version m_NewVersion;
        /// <summary>
        /// Current database version, parsed in Load from the second space-separated word of the
        /// version string the database reports.
        /// </summary>
        private System.Version m_OldVersion;
        private string m_PackageVersion = "";
        private string m_IpDirectorDatabaseVersion = "";
        /// <summary>
        /// Ordered plan built on the UI thread in FormClosing and then read by the worker thread;
        /// entries run strictly in list order.
        /// </summary>
        List<ScriptFile> m_listToProceed = new List<ScriptFile>();
        private string m_DbVersion = "";
        /// <summary>
        /// Opened in Load and used by the worker thread for every batch and for the Media existence
        /// check; it is closed only when a close of the form is allowed to proceed.
        /// </summary>
        private SqlConnection m_Connection;
        private SqlCommand m_Command;
        /// <summary>
        /// Error text written by the worker thread and shown by EndProcess on failure.
        /// </summary>
        private string m_ErrorMsg = "";
        /// <summary>
        /// Informational messages raised on m_Connection, one per line; a non-empty value keeps the
        /// form open and shows them in tbReturnInfo instead of hiding the form.
        /// </summary>
        private string m_PrintMsg = "";
        private Thread m_ThreadUpdatePb;
        private Thread m_ThreadDoingClean;
        /// <summary>
        /// Argument string for the release upgrade tool: the target's server, database, user and
        /// password, then the same server and credentials with the database fixed as Media; it
        /// begins with a space.
        /// </summary>
        private string m_CommandParameters = "";
        /// <summary>
        /// Standard output captured from the release upgrade tool; EndUpgradeR4ToR5 reports any
        /// non-empty output as a failure.
        /// </summary>
        private string m_UpgradeR4toR5_standardOutput = "";
        #endregion

        #region Accessors
        /// <summary>
        /// Write-only properties; all three must be set before the form is shown, because Load
        /// reads them at once.
        /// </summary>
        public DataBase DataBase
        {
            set
            {
                m_DataBase = value;
            }
        }

        public string PackageVersion
        {
            set
            {
                m_PackageVersion = value;
            }
        }

        public string IpDirectorDatabaseVersion
        {
            set
            {
                m_IpDirectorDatabaseVersion = value;
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// An exception from InitializeComponent is logged and not rethrown.
        /// </summary>
        public frmUpgradeDB()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Form Events

        /// <summary>
        /// Fills the labels, parses both versions and opens the shared connection. Each version
        /// string needs a word after its first space; a string with no space, an unparsable version
        /// or an unreachable server throws, and the exception is only logged, so the form still
        /// opens with fields left blank.
        /// </summary>
        private void frmUpgradeDB_Load(object sender, EventArgs e)
        {
            try
            {
                lVersion.Text = m_DataBase.GetDatabaseVersion().Split(' ')[1];
                // Version accepts leading zeros, so a second word of 05.16.40 becomes 5.16.40 and
                // compares part by part with the target.
                m_OldVersion = new System.Version(lVersion.Text);

                lServer.Text = m_DataBase.Server;
                lDatabase.Text = m_DataBase.DataBaseName;

                lPackage.Text = m_PackageVersion;
                lNewDbVersion.Text = m_IpDirectorDatabaseVersion.Split(' ')[1];
                m_NewVersion = new System.Version(lNewDbVersion.Text);
                
                // SQL Server authentication with the DataBase fields; doUpgrade builds the Media
                // probe string the same way.
                m_Connection = new SqlConnection("Server=" + m_DataBase.Server + ";Database=" + m_DataBase.DataBaseName + ";User ID=" + m_DataBase.UserName + ";Password=" + m_DataBase.Password);

                m_CommandParameters = " " + m_DataBase.Server + " " + m_DataBase.DataBaseName + " " + m_DataBase.UserName + " " + m_DataBase.Password + " " + m_DataBase.Server + " Media " + m_DataBase.UserName + " " + m_DataBase.Password;

                m_Connection.Open();
                // The handler is attached after Open, so only messages raised by later commands
                // are collected.
                m_Connection.InfoMessage += new SqlInfoMessageEventHandler(conn_InfoMessage);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs on whichever thread executes the command, which during an upgrade is the worker
        /// thread; the end handlers read m_PrintMsg only after the worker has posted its end call.
        /// </summary>
        private void conn_InfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            try
            {
                m_PrintMsg += e.Message + "\r\n";
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Acts as the Upgrade action: bUpgrade carries DialogResult.OK, so pressing it starts a
        /// close that lands here. On OK it checks the versions, builds the plan, asks for
        /// confirmation and, on Yes, starts the threads and cancels the close so the progress panel
        /// can show. Every earlier return lets the close go ahead. For any other result it blocks
        /// the close only while the upgrade thread is running.
        /// </summary>
        private void frmUpgradeDB_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (this.DialogResult == DialogResult.OK)
                {
                    string sMsg = "";

                    #region All verification
                    // Equal versions are rejected as well; returning without setting e.Cancel
                    // closes the form.
                    if (m_NewVersion <= m_OldVersion)
                    {
                        sMsg = "You cannot downgrade the database from version '" + m_OldVersion.ToString() + "' to version '" + m_NewVersion.ToString() + "'.";
                        CLog.Log.AddLog(m_LogType, sMsg);
                        ZensaRo.MessageBox.Show(this, sMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        this.m_listToProceed.Clear();

                        #region Get files in the script directory
                        DirectoryInfo dirScript = new DirectoryInfo(RemoteProtocol.Paths.ScriptDir.FullName);

                        // Only files named Upgrade_*.SQL in the script folder are candidates;
                        // ScriptFile supplies each file's From and To versions.
                        FileInfo[] aFiles = dirScript.GetFiles("Upgrade_*.SQL");
                        List<ScriptFile> listCommon = new List<ScriptFile>();
                        ScriptFile script;
                        string sFilesToProcceed = "";
                        string sFilesTmp = "";
                        int index = 0;
                        int i = 0;
                        int j = 0;

                        sFilesToProcceed += "From" + m_OldVersion.ToString() + " to " + m_NewVersion.ToString() + "\r\n";
                        #endregion

                        #region check the existence of scripts to upgrade from db's old version to db's new version
                        for (i = 0; i < aFiles.Length; i++)
                        {
                            script = new ScriptFile(aFiles[i]);

                            if (script.From == m_OldVersion && script.To == m_NewVersion)
                            {
                                this.m_listToProceed.Add(script);
                            }

                            // Chain candidates are all scripts whose range lies inside old to new,
                            // including any exact match found just above.
                            if (script.From >= m_OldVersion && script.To <= m_NewVersion)
                            {
                                listCommon.Add(script);
                            }
                        }

                        // The release upgrade tool, if its file exists, joins the candidates as a
                        // fixed 4.40.70 to 5.16.40 step, but only when the target is at least
                        // 5.16.40; it is never taken as an exact match, so only the chain search
                        // can choose it.
                        string sAppName = RemoteProtocol.Paths.PluginsDir.FullName + "\\UpgradeR4ToR5\\UpgradeR4ToR5.exe";
                        script = new ScriptFile();
                        script.IsUpgradeApplication = true;
                        script.FileInfo = new FileInfo(sAppName);
                        if (script.FileInfo.Exists)
                        {
                            script.From = new Version("04.40.70");
                            script.To = new Version("05.16.40");
                            if (m_NewVersion >= script.To)
                            {
                                listCommon.Add(script);
                            }
                        }
                        #endregion

                        // The chain search runs only when no single script covers the whole range.
                        if (m_listToProceed.Count == 0)
                        {
                            #region link scripts
                            // Links each candidate to every candidate that ends where it starts,
                            // recording the earlier script as a parent of the later one and the
                            // later one as its child. ChildPathCounts grows together with Childs,
                            // so index j of both refers to the same child, and -1 marks a child
                            // with no known route to the target yet. Scripts starting at the old
                            // version get no parents, which ends the backward walk there.
                            for (index = 0; index < listCommon.Count; index++)
                            {
                                if (listCommon[index].From != m_OldVersion)
                                {
                                    for (i = 0; i < listCommon.Count; i++)
                                    {
                                        if (i != index)
                                        {
                                            if (listCommon[index].From == listCommon[i].To)
                                            {
                                                listCommon[index].Parents.Add(listCommon[i]);
                                                listCommon[i].Childs.Add(listCommon[index]);
                                                listCommon[i].ChildPathCounts.Add(-1);
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion

                            this.m_listToProceed.Clear();

                            #region define path counts to m_NewVersion
                            // Seeds a backward walk from each script that ends at the target; each
                            // walk stores on the parents how many scripts remain from a child to
                            // the target, keeping the smallest count seen.
                            for (index = listCommon.Count - 1; index >= 0; index--)
                            {
                                int currentCount = 0;
                                if (listCommon[index].To == m_NewVersion)
                                {
                                    DefinePathCountThroughScripts(listCommon[index], currentCount);
                                }
                            }
                            #endregion

                            #region Construct string to print
                            // The candidates and their links go to the log only; the user sees the
                            // summary built later.
                            sFilesToProcceed = "\r\nNumber of scripts found =" + listCommon.Count.ToString() + "\r\n";
                            CLog.Log.AddLog(m_LogType, sFilesToProcceed);
                            for (index = 0; index < listCommon.Count; index++)
                            {
                                CLog.Log.AddLog(m_LogType, "\r\n-----------Script #" + (index + 1).ToString() + "------------");
                                CLog.Log.AddLog(m_LogType, listCommon[index].ToString(true, true));
                            }
                            #endregion

                            #region searching the path between m_OldVersion and m_NewVersion
                            // Walks forward from the old version. Each round looks at every script
                            // starting at tmp, picks the one whose child has the smallest positive
                            // count (the first found on ties), adds both and moves tmp to that
                            // child's end. Example: with A 1.0 to 1.1, B 1.1 to 1.2, old 1.0 and
                            // new 1.2, A's count for B is 1, so the first round adds A and B and
                            // sets tmp to 1.2, ending the loop.
                            int shortestPath = int.MaxValue;
                            ScriptFile currentParent = null;
                            ScriptFile nextChild = null;
                            ScriptFile selectedChild = null;
                            System.Version tmp = m_OldVersion;
                            bool pathFound = true;
                            while (tmp != m_NewVersion && pathFound != false)
                            {
                                pathFound = false;
                                selectedChild = null;
                                shortestPath = int.MaxValue;
                                for (index = 0; index < listCommon.Count; index++)
                                {
                                    if (listCommon[index].From == tmp)
                                    {
                                        currentParent = listCommon[index];
                                        // A childless script that ends at the target finishes the
                                        // walk by itself, for instance the release upgrade tool
                                        // when the database is at 4.40.70 and the target is
                                        // 5.16.40.
                                        if (currentParent.Childs.Count == 0 && currentParent.To == m_NewVersion)
                                        {
                                            nextChild = currentParent;
                                            selectedChild = null;
                                            tmp = m_NewVersion;
                                            break;
                                        }
                                        else
                                        {
                                            for (j = 0; j < currentParent.Childs.Count; j++)
                                            {
                                                bool isFound = false;
                                                // Children whose count is still -1 cannot reach the
                                                // target and are skipped; the strict less-than keeps
                                                // the first child found at the lowest count.
                                                if (currentParent.ChildPathCounts[j] > 0 && currentParent.ChildPathCounts[j] < shortestPath)
                                                {
                                                    isFound = true;
                                                    shortestPath = currentParent.ChildPathCounts[j];
                                                }

                                                if (isFound == true)
                                                {
                                                    nextChild = currentParent;
                                                    selectedChild = currentParent.Childs[j];
                                                }
                                            }
                                        }
                                    }
                                }

                                // The first time
                                if (m_listToProceed.Count == 0 && nextChild != null && selectedChild != null)
                                {
                                    m_listToProceed.Add(nextChild);
                                    m_listToProceed.Add(selectedChild);
                                    tmp = selectedChild.To;
                                    pathFound = true;
                                }
                                else
                                {
                                    // Later rounds add the parent and then the chosen child, each
                                    // only if no entry with the same file name is already in the
                                    // list.
                                    int j5 = 0;
                                    if (nextChild != null)
                                    {
                                        pathFound = true;
                                        for (j5 = 0; j5 < m_listToProceed.Count; j5++)
                                        {
                                            if (m_listToProceed[j5].FileInfo.Name == nextChild.FileInfo.Name)
                                            {
                                                break;
                                            }
                                        }

                                        if (j5 == m_listToProceed.Count)
                                        {
                                            m_listToProceed.Add(nextChild);
                                        }
                                    }

                                    if (selectedChild != null)
                                    {
                                        tmp = selectedChild.To;
                                        for (j5 = 0; j5 < m_listToProceed.Count; j5++)
                                        {
                                            if (m_listToProceed[j5].FileInfo.Name == selectedChild.FileInfo.Name)
                                            {
                                                break;
                                            }
                                        }

                                        if (j5 == m_listToProceed.Count)
                                        {
                                            m_listToProceed.Add(selectedChild);
                                        }
                                    }
                                }
                            }
                            #endregion
                        }

                        // With no exact script and no chain the user is told, and the close goes
                        // ahead because e.Cancel is not set.
                        if (m_listToProceed == null || m_listToProceed.Count == 0)
                        {
                            sMsg = "Some scripts are missing to upgrade from version " + m_OldVersion.ToString() + " to version " + m_NewVersion.ToString() + ".\r\nPlease check your local script folder.";
                            CLog.Log.AddLog(m_LogType, sMsg);
                            ZensaRo.MessageBox.Show(this, sMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        else
                        {
                            #region Construct the string to print
                            // count1 counts the entries before the first release upgrade tool;
                            // with no tool it equals the list length. Example: [S1, S2, tool, S3]
                            // gives count1 = 2.
                            bool bContainsIsUpgradeApplication = false;
                            int count1 = 0;
                            for (i = 0; i < m_listToProceed.Count; i++)
                            {
                                if (m_listToProceed[i].IsUpgradeApplication)
                                {
                                    bContainsIsUpgradeApplication = true;
                                    break;
                                }
                                count1++;
                            }

                            if (bContainsIsUpgradeApplication)
                            {
                                if (count1 > 1)
                                {
                                    sFilesToProcceed = "Number of scripts found for the upgrade : " + count1.ToString() + "\r\n";
                                }
                                else if (count1 == 1)
                                {
                                    sFilesToProcceed = "One script has been found for the upgrade.\r\n";
                                }
                                sFilesToProcceed += "Attention ! The TORBETOR R4 to R5 Upgrade Application will be called.";

                                if (count1 > 1)
                                {
                                    sFilesToProcceed += "\r\n";
                                    sFilesTmp = "\r\nList of script files:\r\n";
                                }
                                else if (count1 == 1)
                                {
                                    sFilesToProcceed += "\r\n";
                                    sFilesTmp = "\r\nScript file :\r\n";
                                }
                            }
                            else
                            {
                                if (m_listToProceed.Count > 1)
                                {
                                    sFilesToProcceed = "Number of scripts found for the upgrade : " + m_listToProceed.Count.ToString() + "\r\n";
                                    sFilesTmp = "\r\nList of script files:\r\n";
                                }
                                else
                                {
                                    sFilesToProcceed = "One script has been found for the upgrade.\r\n";
                                    sFilesTmp = "\r\nScript file :\r\n";
                                }
                            }

                            // Lists only the scripts before the tool and the tool itself (when
                            // count1 is above zero), numbered only when count1 exceeds 1, and each
                            // pass adds a line break even when nothing is listed. For [S1, S2,
                            // tool, S3] the lines are 01. S1, 02. S2 and 03. tool; S3 is not
                            // shown, as doUpgrade stops after the tool.
                            for (i = 0; i < m_listToProceed.Count; i++)
                            {
                                if (!m_listToProceed[i].IsUpgradeApplication && (!bContainsIsUpgradeApplication || i < count1))
                                {
                                    if(count1 > 1)
                                        sFilesTmp += (i + 1).ToString("00") + ". ";
                                    sFilesTmp += m_listToProceed[i].FileInfo.Name;
                                }

                                if (m_listToProceed[i].IsUpgradeApplication && count1 > 0)
                                {
                                    if(count1 > 1)
                                        sFilesTmp += (i + 1).ToString("00") + ". ";
                                    sFilesTmp += m_listToProceed[i].FileInfo.Name + " ===> is the TORBETOR R4 to R5 Upgrade Application. From Release4 (" + m_listToProceed[i].From.ToString() + ") to Release5  (" + m_listToProceed[i].To.ToString() + ") <====";
                                }
                                sFilesTmp += "\r\n";
                            }

                            CLog.Log.AddLog(m_LogType, sFilesToProcceed + sFilesTmp);
                            if (bContainsIsUpgradeApplication)
                            {
                                if (count1 > 1)
                                {
                                    sFilesToProcceed += "\r\nDo you want to apply the scripts and launch the TORBETOR R4 to R5 Upgrade Application ?";
                                }
                                else if (count1 == 1)
                                {
                                    sFilesToProcceed += "\r\nDo you want to apply the script and launch the TORBETOR R4 to R5 Upgrade Application ?";
                                }
                                else
                                {
                                    sFilesToProcceed += "\r\nDo you want to launch that application ?";
                                }
                            }
                            else if (m_listToProceed.Count == 1)
                            {
                                sFilesToProcceed += "\r\nDo you want to apply it ?";
                            }
                            else
                            {
                                sFilesToProcceed += "\r\nDo you want to apply them ?";
                            }
                            #endregion

                            // On Yes both threads start with a maximum stack of 10240 bytes, the
                            // progress panel replaces the information panel, and e.Cancel keeps
                            // the form open, which also keeps the shared connection open for the
                            // worker. On No the close goes ahead.
                            if (ZensaRo.MessageBox.Show(this, sFilesToProcceed, this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                #region Apply scripts
                                m_ThreadDoingClean = new Thread(new ThreadStart(doUpgrade), 10240);
                                m_ThreadDoingClean.Start();

                                m_ThreadUpdatePb = new Thread(new ThreadStart(ThreadUpdateProgressBar), 10240);
                                m_ThreadUpdatePb.Start();

                                pInformation.Visible = false;
                                pProgress.Visible = true;
                                tbReturnInfo.Visible = false;
                                bClose.Visible = false;
                                e.Cancel = true;
                                #endregion
                            }
                        }
                    }
                    #endregion
                }
                else if (m_ThreadDoingClean != null && m_ThreadDoingClean.IsAlive)
                {
                    // Blocks any other close, such as the window's close box or the Cancel button,
                    // while the upgrade thread is still running.
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The connection is closed only when the form really closes; after a cancelled
                // close the worker thread may still be using it.
                if (!e.Cancel)
                {
                    if (m_Connection != null)
                    {
                        m_Connection.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. The designer leaves the bar at its default 0 to 100 range, so
        /// stepping by one and wrapping from 100 to 0 gives 101 ticks per sweep, about 10.1 seconds
        /// at one tick every 100 ms.
        /// </summary>
        private void DoUpdateProgressBar()
        {
            try
            {
                if (progressBar1.Value == 100)
                {
                    progressBar1.Value = 0;
                }
                else
                {
                    progressBar1.Value += 1;
                }

                Application.DoEvents();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Posts one DoUpdateProgressBar call every 100 ms. The loop has no exit of its own: it
        /// ends only through an exception, a ThreadAbortException ends it quietly and any other
        /// exception is logged. BeginInvoke does not wait, so while the UI thread is busy the calls
        /// queue up.
        /// </summary>
        private void ThreadUpdateProgressBar()
        {
            try
            {
                while (true)
                {
                    this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(DoUpdateProgressBar));
                    Thread.Sleep(100);
                }
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs on m_ThreadDoingClean and processes m_listToProceed in order. It ends by posting an
        /// end call to the UI thread: EndUpgradeR4ToR5 after the release upgrade tool,
        /// EndProcess(true) when every script ran, or EndProcess(false) on an error, on an absent
        /// file or on an empty list, where the error text stays empty.
        /// </summary>
        private void doUpgrade()
        {
            SqlDataReader reader = null;
            string sSql = "";

            // Both messages are cleared so the end handlers see only this run's output.
            m_ErrorMsg = "";
            m_PrintMsg = "";

            try
            {
                #region Version 4 to version 5
                if (m_listToProceed != null && m_listToProceed.Count > 0)
                {
                    for (int i = 0; i < m_listToProceed.Count; i++)
                    {
                        if (m_listToProceed[i].FileInfo.Exists)
                        {
                            string line;
                            sSql = "";
                            // Controls belong to the UI thread, so the label update is posted with
                            // BeginInvoke.
                            this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDoWithString(ShowFileName), new object[] { "Processing " + m_listToProceed[i].FileInfo.Name });

                            if (m_listToProceed[i].IsUpgradeApplication)
                            {
                                #region Upgrade Application. Exemple: From version 04.40.70 to version 05.16.40
                                string sNameMediaBak = "";
                                object version = null;
                                bool bMediaOpened = false;
                                SqlConnection connection = null;
                                // Probes the Media database. Any failure (no database, no
                                // function, no connection) leaves version null, and null triggers
                                // the restore of the empty Media backup before the tool runs,
                                // unless the check below finds a Media that could not be opened.
                                try
                                {
                                    connection = new SqlConnection("Server=" + m_DataBase.Server + ";Database=Media;User ID=" + m_DataBase.UserName +
                                       ";Password=" + m_DataBase.Password);
                                    connection.Open();
                                    bMediaOpened = true;

                                    SqlCommand cmd = new SqlCommand("SELECT dbo.TorbetorFct_GetVersionDB()", connection);
                                    // A function returning SQL NULL yields DBNull.Value rather
                                    // than null, which counts as a readable version and skips the
                                    // restore.
                                    version = cmd.ExecuteScalar();
                                    cmd.Dispose();
                                }
                                catch
                                { }
                                finally
                                {
                                    if(connection != null)
                                        connection.Close();
                                }

                                // When Media could not be opened, the restore only goes ahead if
                                // the server reports that no Media database exists.
                                if (version == null && !bMediaOpened)
                                {
                                    SqlCommand cmdExists = new SqlCommand("SELECT DB_ID('Media')", m_Connection);
                                    // DB_ID yields DBNull.Value when no database of that name
                                    // exists; any id means Media exists but could not be opened
                                    // with these credentials.
                                    object mediaId = cmdExists.ExecuteScalar();
                                    cmdExists.Dispose();
                                    if (mediaId != null && mediaId != DBNull.Value)
                                    {
                                        m_ErrorMsg = "Unable to read the version of the existing Media Database";
                                        this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDoWithBool(EndProcess), new object[] { false });
                                        return;
                                    }
                                }

                                if (version == null)
                                {
                                    DirectoryInfo[] listDir = RemoteProtocol.Paths.DBDir.GetDirectories();
                                    DirectoryInfo dir = null;
                                    string sDir = "";
                                    FileInfo fiSource = null;
                                    // The backup folder is named after the tool's To version with
                                    // two-digit parts, so 5.16.40 looks for a folder named exactly
                                    // 05.16.40 under DBDir.
                                    sDir = m_listToProceed[i].To.Major.ToString("00") + "." + m_listToProceed[i].To.Minor.ToString("00") + "." + m_listToProceed[i].To.Build.ToString("00");
                                    foreach (DirectoryInfo aDir in listDir)
                                    {
                                        if (aDir.Name == sDir)
                                        {
                                            dir = aDir;
                                            break;
                                        }
                                    }

                                    if (dir != null)
                                    {
                                        FileInfo[] aListMediaBak = null;
                                        // The pattern has no wildcard, so only a file with exactly
                                        // this name matches.
                                        aListMediaBak = dir.GetFiles("Media_05_16_40_081128");
                                        foreach (FileInfo fi in aListMediaBak)
                                        {
                                            fiSource = fi;
                                            sNameMediaBak = fi.FullName;
                                        }
                                    }

                                    if (sNameMediaBak.Length == 0)
                                    {
                                        m_ErrorMsg = "Empty Media Database backup file not found";
                                        this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDoWithBool(EndProcess), new object[] { false });
                                        return;
                                    }

                                    #region copy media.bak in the database server
                                    bool bIsExist = false;
                                    string sDestinationFile = "";
                                    string sFileDbServer = "";

                                    // The restore reads the backup from the database server's own
                                    // disk, so the file is copied through the machine's c$ share,
                                    // or else its DB_BACKUPS share, and sFileDbServer holds the
                                    // same file's path as that machine sees it. The code takes the
                                    // DB_BACKUPS share to be c:\DB_BACKUPS on that machine.
                                    if (Ping.DirectoryExist("\\\\" + m_DataBase.MachineName + "\\c$\\", false, false))
                                    {
                                        bIsExist = true;
                                    }

                                    if (bIsExist)
                                    {
                                        sDestinationFile = "\\\\" + m_DataBase.MachineName + "\\c$\\" + fiSource.Name;
                                        sFileDbServer = "c:\\" + fiSource.Name;

                                        if (Ping.FileExist(sDestinationFile))
                                        {
                                            // An earlier copy is deleted first because File.Copy
                                            // without the overwrite flag throws when the
                                            // destination exists.
                                            File.Delete(sDestinationFile);
                                        }

                                        File.Copy(fiSource.FullName, sDestinationFile);
                                    }
                                    else if (Ping.DirectoryExist("\\\\" + m_DataBase.MachineName + "\\DB_BACKUPS\\", false, false))
                                    {
                                        sDestinationFile = "\\\\" + m_DataBase.MachineName + "\\DB_BACKUPS\\" + fiSource.Name;
                                        sFileDbServer = "c:\\DB_BACKUPS\\" + fiSource.Name;

                                        if (Ping.FileExist(sDestinationFile))
                                        {
                                            File.Delete(sDestinationFile);
                                        }

                                        File.Copy(fiSource.FullName, sDestinationFile);
                                    }
                                    else
                                    {
                                        m_ErrorMsg = "Empty Media Database could not be restored";
                                        this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDoWithBool(EndProcess), new object[] { false });
                                        return;
                                    }
                                    #endregion

                                    #region restore media.bak in the database
                                    // The restore targets a database named Media on the same
                                    // server with the target's credentials, reading the
                                    // server-side path.
                                    DataBase db = new DataBase();
                                    db.Server = m_DataBase.Server;
                                    db.Password = m_DataBase.Password;
                                    db.UserName = m_DataBase.UserName;
                                    db.DataBaseName = "Media";
                                    try
                                    {
                                        frmRestoreDB.DoTheRestore(db, sFileDbServer);
                                    }
                                    catch(Exception ex)
                                    {
                                        m_ErrorMsg = "Failed to restore the Media Database (" + ex.Message + ")";
                                        this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDoWithBool(EndProcess), new object[] { false });
                                        return;
                                    }
                                    #endregion
                                }

                                Process p = new Process();
                                // The tool runs from its own folder with the target and Media
                                // connection details as arguments.
                                p.StartInfo.FileName = m_listToProceed[i].FileInfo.FullName;
                                p.StartInfo.Arguments = m_CommandParameters;
                                p.StartInfo.UseShellExecute = false;
                                p.StartInfo.RedirectStandardOutput = true;
                                p.StartInfo.WorkingDirectory = m_listToProceed[i].FileInfo.DirectoryName;
                                p.Start();

                                // Reading standard output to the end before WaitForExit keeps the
                                // tool from blocking on a full output pipe; ReadToEnd returns only
                                // once the tool closes its output.
                                m_UpgradeR4toR5_standardOutput = p.StandardOutput.ReadToEnd();
                                p.WaitForExit();

                                // Records the version reached so the end message can report it.
                                m_NewVersion = m_listToProceed[i].To;

                                // The run stops after the tool even if scripts follow it in the
                                // list; the flag tells EndUpgradeR4ToR5 whether the tool was the
                                // last step, which decides whether the user is asked to repoint
                                // the workgroup database and run the rest.
                                this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDoWithBool(EndUpgradeR4ToR5), new object[] { (i == m_listToProceed.Count - 1) });
                                return;
                                #endregion
                            }
                            else
                            {
                                #region Perform each script in m_listToProceed
                                // Batches are built line by line: each trimmed line is appended
                                // with a trailing space, and a line reading GO in any letter case
                                // runs the batch. Because the lines are joined into one line, a --
                                // comment left in place would hide the rest of the batch, which is
                                // why comments are cut off below. Empty lines and lines starting
                                // with -- go to SearchForSpecialString, and a false result ends
                                // the run with failure.
                                using (System.IO.StreamReader file = m_listToProceed[i].FileInfo.OpenText())
                                {
                                    {
                                        while ((file.EndOfStream) == false)
                                        {
                                            line = file.ReadLine().Trim();
                                            int indexDoubleSlash;
                                            int firstIndexSimpleQuote;
                                            int nextIndexSimpleQuote;
                                            if (line.ToUpper().Trim() == "GO")
                                            {
                                                // Each batch passes through
                                                // ReplaceMediaDBNameByRealDbName with the target
                                                // database name before it runs.
                                                sSql = DBScriptUtils.ReplaceMediaDBNameByRealDbName(sSql, m_DataBase.DataBaseName);
                                                m_Command = new SqlCommand(sSql, m_Connection);
                                                // CommandTimeout is in seconds, so 5,000,000 allows
                                                // about 57.9 days per batch.
                                                m_Command.CommandTimeout = 5000000;
                                                // An error here jumps to the catch block, so no
                                                // later batch or script runs; this code opens no
                                                // transaction around the batches.
                                                m_Command.ExecuteNonQuery();
                                                m_Command.Dispose();
                                                sSql = "";
                                            }
                                            else if (line != "" && !line.StartsWith("--"))
                                            {
                                                // Strips a trailing "--" comment unless the "--" may
                                                // sit inside a string literal. The line is cut when
                                                // it has no quote, when its first quote comes after
                                                // "--", or at the first "--" lying outside every
                                                // quote pair. Example: "SET @a = 'x' -- note" becomes "SET
                                                // @a = 'x' ", while "PRINT 'a--b'" is kept whole.
                                                if (line.Contains("--"))
                                                {
                                                    if (line.Contains("'"))
                                                    {
                                                        indexDoubleSlash = line.IndexOf("--");
                                                        firstIndexSimpleQuote = line.IndexOf("'");

                                                        if (firstIndexSimpleQuote < indexDoubleSlash)
                                                        {
                                                            // When no -- lies outside the quotes, for instance
                                                            // after an unclosed quote, the line is kept whole.
                                                            nextIndexSimpleQuote = IndexOfCommentOutsideQuotes(line);
                                                            if (nextIndexSimpleQuote != -1)
                                                            {
                                                                line = line.Substring(0, nextIndexSimpleQuote);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            line = line.Substring(0, line.IndexOf("--"));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        line = line.Substring(0, line.IndexOf("--"));
                                                    }
                                                }
                                                sSql += line + " ";
                                            }
                                            else if (!DBScriptUtils.SearchForSpecialString(this, line, m_DataBase))
                                            {
                                                this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDoWithBool(EndProcess), new object[] { false });
                                                return;
                                            }
                                        }

                                        #region execute line without GO at the end of the script
                                        // A final batch with no closing GO is run here as well.
                                        file.Close();
                                        if (sSql != "")
                                        {
                                            sSql = DBScriptUtils.ReplaceMediaDBNameByRealDbName(sSql, m_DataBase.DataBaseName);
                                            m_Command = new SqlCommand(sSql, m_Connection);
                                            m_Command.CommandTimeout = 5000000;
                                            m_Command.ExecuteNonQuery();
                                        }
                                        #endregion
                                    }
                                }
                                #endregion
                            }
                        }
                        else
                        {
                            // A listed file that no longer exists stops the run before any later
                            // script.
                            m_ErrorMsg = "Clean script not found";
                            this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDoWithBool(EndProcess), new object[] { false });
                            return;
                        }
                    }
                    this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDoWithBool(EndProcess), new object[] { true });
                    return;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The full exception text, including its stack trace, becomes the error EndProcess
                // shows.
                m_ErrorMsg = ex.ToString();
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }

            this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDoWithBool(EndProcess), new object[] { false });
        }

        /// <summary>
        /// Returns the index of the first -- outside single quotes, or -1. Each quote flips the
        /// state, so a doubled quote inside a literal flips twice and leaves it unchanged, and the
        /// loop stops one character early so _line[k + 1] stays in range. Example: in SELECT 'a--b'
        /// -- c the -- at index 9 lies inside quotes and 14 is returned.
        /// </summary>
        internal static int IndexOfCommentOutsideQuotes(string _line)
        {
            bool inQuote = false;
            for (int k = 0; k < _line.Length - 1; k++)
            {
                if (_line[k] == '\'')
                {
                    inQuote = !inQuote;
                }
                else if (!inQuote && _line[k] == '-' && _line[k + 1] == '-')
                {
                    return k;
                }
            }
            return -1;
        }

        /// <summary>
        /// Runs on the UI thread, posted by the worker.
        /// </summary>
        private void ShowFileName(string _mess)
        {
            try
            {
                lbFileProcessed.Text = _mess;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread after the release upgrade tool. It stops and joins the progress
        /// thread, then hides the form when no server messages arrived or shows them with the Close
        /// button. Any standard output from the tool is reported as a failure; otherwise _Finished
        /// chooses between the success message and a request to repoint the workgroup database and
        /// apply the remaining scripts.
        /// </summary>
        private void EndUpgradeR4ToR5(bool _Finished)
        {
            try
            {
                CUtil.StopThread(m_ThreadUpdatePb);
                // After the join no new progress calls are posted, though calls already queued may
                // still run.
                m_ThreadUpdatePb.Join();

                if (m_PrintMsg == "")
                {
                    this.Visible = false;
                }
                else
                {
                    progressBar1.Visible = false;
                    lbFileProcessed.Visible = false;
                    tbReturnInfo.Visible = true;
                    tbReturnInfo.Text = m_PrintMsg;
                    bClose.Visible = true;
                }
                #region Message
                if (m_UpgradeR4toR5_standardOutput.Length > 0)
                {
                    ZensaRo.MessageBox.Show(this, "Failed to upgrade from Release 4 to Release 5.\r\n\r\n" + m_UpgradeR4toR5_standardOutput, "Upgrade database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (_Finished == true)
                {
                    ZensaRo.MessageBox.Show(this, "Upgrade successfully processed", "Upgrade database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    ZensaRo.MessageBox.Show(this, "Upgrade from Version 4 to Version 5 successfully processed.\r\nYour database is now at version " + m_NewVersion.ToString() + "\r\nPlease change the workgroup database in the remote installer to point to the version 5 database and apply tthe remaining upgrade scripts.", "Upgrade database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                
                // Resetting DialogResult keeps a later close from taking the OK branch of
                // FormClosing, which would build and offer the plan again.
                DialogResult = DialogResult.None;
                if (m_PrintMsg == "")
                {
                    // Joining the worker first makes IsAlive false, so FormClosing lets this close
                    // through; when messages are shown, the form instead stays open until Close is
                    // pressed.
                    m_ThreadDoingClean.Join();
                    this.Close();
                }
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Ends a script run the same way EndUpgradeR4ToR5 ends a tool run; _Success chooses
        /// between the success box and one that shows m_ErrorMsg.
        /// </summary>
        private void EndProcess(bool _Success)
        {
            try
            {
                CUtil.StopThread(m_ThreadUpdatePb);
                m_ThreadUpdatePb.Join();

                if (m_PrintMsg == "")
                {
                    this.Visible = false;
                }
                else
                {
                    progressBar1.Visible = false;
                    lbFileProcessed.Visible = false;
                    tbReturnInfo.Visible = true;
                    tbReturnInfo.Text = m_PrintMsg;
                    bClose.Visible = true;
                }

                #region Message
                if (_Success == true)
                {
                    ZensaRo.MessageBox.Show(this, "Upgrade successfully processed", "Upgrade database", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    ZensaRo.MessageBox.Show(this, "Failed to execute the script : \r\n" + m_ErrorMsg, "Upgrade database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                DialogResult = DialogResult.None;
                if (m_PrintMsg == "")
                {
                    m_ThreadDoingClean.Join();
                    this.Close();
                }
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Walks backward from a script toward the old version. currentCount is the number of
        /// scripts from _current to the target, counting _current, and on each parent the entry for
        /// _current in ChildPathCounts takes that number when it is still -1 or larger. Example:
        /// for A 1.0 to 1.1, B 1.1 to 1.2 and target 1.2, the call for B with 0 sets A's count for
        /// B to 1, then the call for A stops because A starts at 1.0.
        /// </summary>
        private void DefinePathCountThroughScripts(ScriptFile _current, int _currentCount)
        {
            try
            {
                int currentCount = _currentCount;

                if (_current != null)
                {
                    currentCount++;

                    if (_current.From != m_OldVersion)
                    {
                        for (int i = 0; i < _current.Parents.Count; i++)
                        {
                            for (int j = 0; j < _current.Parents[i].Childs.Count; j++)
                            {
                                if (_current.Parents[i].Childs[j].FileInfo.Name == _current.FileInfo.Name)
                                {
                                    if (_current.Parents[i].ChildPathCounts[j] < 0 || _current.Parents[i].ChildPathCounts[j] > currentCount)
                                    {
                                        _current.Parents[i].ChildPathCounts[j] = currentCount;
                                    }
                                }

                                // The recursion sits inside the child loop, so it runs once for
                                // each child entry of that parent, each time with the same count;
                                // a script with no parents ends the walk.
                                DefinePathCountThroughScripts(_current.Parents[i], currentCount);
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

        #region Cotnrol events
        /// <summary>
        /// Serves both Cancel and Close; Close raises FormClosing, which lets the form close for
        /// any result but OK unless the upgrade thread is still running.
        /// </summary>
        private void bClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
    }
}
