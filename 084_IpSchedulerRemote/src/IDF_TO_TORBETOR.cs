/*
 * Polls an input folder for zipped and XML start-list feeds and turns each start list of athletes
 * or teams into keyword-grid XML files in an output folder. It then archives each source file and
 * records job history and scheduling in a database. Start reads the three folder paths from the
 * job's database settings and launches a worker thread running Proceed. Each cycle, Proceed
 * unpacks one zip, passes every XML file to ProceedFile, then calls UpdateLastExec and sleeps
 * until the next run, or ends after one cycle for a non-permanent job. ProceedFile builds Keyword
 * lists through ProceedTeam and ProceedAthlete, writes them with CreateXmlFile, then calls
 * ReportError and MoveFile, which share m_ArchiveXmlFileName to choose the archive name. Stop
 * interrupts the sleep and waits, and both normal exits of Proceed release the database object and
 * notify the parent scheduler.
 */
using General = TorvoLinReturnCode.General;
using CLog = Log.CLog;
using System;
using System.IO;
using System.Threading;
using System.Xml;
using System.Globalization;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using CAVSP;
using TorvoLinReturnCode;
using RenlaNix;

using ThirdPartyMetadataManager;

using Log;

using IpdDataObject;

namespace IpSchedulerRemote
{
    /// <summary>
    /// Scheduled job that unpacks zipped feeds from the IDF to-do folder and turns each start-list
    /// message into a keyword-grid file in the TORBETOR to-do folder. Each source file is then archived
    /// in the treated folder and a history entry is recorded. Start, Stop and Dispose control one
    /// worker thread, which runs Proceed.
    /// </summary>
    [Serializable()]
    public class IDF_TO_TORBETOR : IJob
    {

        /// <summary>
        /// Used as the job's row ID in every SQL statement, in the thread name, in job-history
        /// entries and in the parent's JobFinished call.
        /// </summary>
        public int JobID { get { return m_JobID; } }
        #region Variable Declaration
        
        //required for Log manager
        private int m_LogType = 48;

        /// <summary>
        /// Rows per tab page. ProceedFile sets each grid's NumberOfRows to this before building it,
        /// and CreateXmlFile uses it as the largest keyword count that still fits on a single tab.
        /// </summary>
        const byte MaxNbRows = 25;
        /// <summary>
        /// Smallest row count CreateXmlFile writes: a grid with fewer keywords is still written
        /// with this many rows and one tab.
        /// </summary>
        const byte MinNbRows = 10;

        //Properties variable
        private string m_DatabaseName;
        /// <summary>
        /// Connection settings kept from the constructor; Start passes the primary server, database
        /// name, credentials and version to CIpRemoteDb.
        /// </summary>
        private string m_PrimaryServer;
        private string m_UserName;
        private string m_Password;
        private bool m_UseSecondaryServer;
        private string m_SecondaryServer;
        private string m_DatabaseVersion;

        private CAVSP.CAVSP m_AVSP;
        /// <summary>
        /// Database access object. Start creates it, every call in UpdateLastExec goes through it,
        /// and it is destroyed and set to null when Proceed ends, or by Stop or Dispose if it is
        /// still set.
        /// </summary>
        private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb;

        /// <summary>
        /// Worker thread running Proceed; null before the first Start and after Stop has joined it.
        /// </summary>
        private Thread m_Thread = null;
        /// <summary>
        /// True means the worker is not running or has been told to end. Start only acts while it
        /// is true and clears it, Stop and Dispose set it again, and Proceed checks it before each
        /// cycle, each zip step and each file.
        /// </summary>
        private bool m_StopThread = true;

        //Specific to IDF_TO_TORBETOR
        private string m_TORBETOR_TO_TODO;
        /// <summary>
        /// Folder paths read in Start from the job's settings: output to-do, input to-do and input
        /// archive. They are joined by plain concatenation and Replace, so the input to-do value
        /// must be the exact prefix of the listed file paths, and the output value must end with a
        /// separator for the KG_ file to land inside that folder.
        /// </summary>
        private string m_TORBETOR_IDF_TODO;
        private string m_TORBETOR_IDF_TREATED;

        private int m_JobID;
        /// <summary>
        /// When false, Proceed runs a single cycle and then ends.
        /// </summary>
        private bool m_IsPermanent;
        /// <summary>
        /// Period unit and count. The constructor turns them into m_SleepTime, and UpdateLastExec
        /// converts them again to step NextExec forward.
        /// </summary>
        private string m_PeriodUnit;
        private int m_PeriodValue;
        /// <summary>
        /// Milliseconds from the start of one cycle to the start of the next; Proceed subtracts the
        /// time a cycle took before sleeping.
        /// </summary>
        private int m_SleepTime;
        /// <summary>
        /// Cleared at the start of each cycle and set by any file that fails, then written to the
        /// job's Error column by UpdateLastExec, so one failed file marks the whole cycle.
        /// </summary>
        private bool m_TerminateWithError;
        /// <summary>
        /// Archive path for the file being processed, shared by ProceedFile, ReportError and
        /// MoveFile. ReportError may add a numbered suffix and MoveFile moves the source to
        /// whatever value it then holds, so for each file these calls must run in that order.
        /// </summary>
        private String m_ArchiveXmlFileName;

        /// <summary>
        /// Scheduler that owns this job; it is told through JobFinished when Proceed ends and
        /// supplies MachineID when the schedule is written.
        /// </summary>
        private CIpScheduler parent;

        #endregion

        public IDF_TO_TORBETOR(CIpScheduler _parent,
                        int _JobID,
                        bool _IsPermanent,
                        string _PeriodUnit,
                        int _PeriodValue,
                        string _PrimaryServer,
                        string _DatabaseName,
                        string _UserName,
                        string _Password,
                        bool _UseSecondaryServer,
                        string _SecondaryServer,
                        string _DatabaseVersion,
                        int _LogType,
                        CAVSP.CAVSP _AVSP
            )
        {
            try
            {
                m_LogType = _LogType;
                m_Message = "";

                //keep _AVSP into current class
                m_AVSP = _AVSP;

                parent = _parent;
                m_JobID = _JobID;
                m_IsPermanent = _IsPermanent;
                m_PeriodUnit = _PeriodUnit;
                m_PeriodValue = _PeriodValue;
                m_DatabaseName = _DatabaseName;
                m_PrimaryServer = _PrimaryServer;
                m_UserName = _UserName;
                m_Password = _Password;
                m_UseSecondaryServer = _UseSecondaryServer;
                m_SecondaryServer = _SecondaryServer;
                m_DatabaseVersion = _DatabaseVersion;

                m_IpRemoteDb = null;

                // The job starts stopped; Start must be called to launch the worker.
                m_Thread = null;
                m_StopThread = true;

                TimeSpan tmpSpan = TimeSpan.MinValue;
                // Converts the period to milliseconds, e.g. 5 minutes gives 5 * 60 * 1000 =
                // 300000. Any other unit, including hour and day, gives 0 here. The first cycle's
                // UpdateLastExec replaces the value when it can read both schedule dates;
                // otherwise Proceed does not sleep between cycles.
                if (m_PeriodUnit == "millisecond")
                { m_SleepTime = m_PeriodValue; }
                else
                if (m_PeriodUnit == "second")
                { m_SleepTime = m_PeriodValue * 1000; }
                else
                if (m_PeriodUnit == "minute")
                { m_SleepTime = m_PeriodValue * 60 * 1000; }
                else
                { m_SleepTime = 0; }
                // in other case it is not possible, because of multiple or other wrong settings

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #region IJob Members
        private String m_Message;
        /// <summary>
        /// Progress text set by Proceed as it moves through a cycle, e.g. Processing file 3/10, for
        /// callers to poll.
        /// </summary>
        public String Message { get { return m_Message; } }
        /// <summary>
        /// Reports the worker's state as text, or Stopped when there is no thread; a failure while
        /// reading the state is logged and also reports Stopped.
        /// </summary>
        public String ThreadState
        {
            get
            {
                try
                {
                    if (m_Thread != null)
                    { return m_Thread.ThreadState.ToString(); }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
                return System.Threading.ThreadState.Stopped.ToString();
            }
        }
        /// <summary>
        /// Does nothing while the worker is already running. Otherwise it opens a new database
        /// object, loads the folder settings and starts the thread. The thread is started even if
        /// the settings query fails, in which case the folder fields keep their earlier values,
        /// which are null on a first start.
        /// </summary>
        public void Start()
        {
            SqlDataReader _DataReader=null;
            try
            {
                if (m_StopThread)
                {
                    m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("IDF_TO_TORBETOR", m_PrimaryServer, m_DatabaseName, m_UserName, m_Password, 5, m_DatabaseVersion, 2500, m_LogType);
                    String _SelectSQLCommand, _Key;

                    //specific to IDF_TO_TORBETOR
                    _SelectSQLCommand = "SELECT [Key],[Value] FROM JobCaract, JobTypeCaract WHERE CaractID=ID AND JobID=@1";
                    // Each row pairs a setting key with its value. Only the three folder keys are
                    // kept and any other key is ignored; if a key appears twice, the last row's
                    // value wins.
                    if (m_IpRemoteDb.Select(ref _DataReader, _SelectSQLCommand, m_JobID) == (Int32)General.Default.OK)
                    {
                        while (_DataReader.Read())
                        {
                            _Key = _DataReader.GetString(0);
                            if (_Key == "TORBETOR_TO_TODO")
                            { m_TORBETOR_TO_TODO = _DataReader.GetString(1); }
                            else
                                if (_Key == "TORBETOR_IDF_TODO")
                                { m_TORBETOR_IDF_TODO = _DataReader.GetString(1); }
                                else
                                    if (_Key == "TORBETOR_IDF_TREATED")
                                    { m_TORBETOR_IDF_TREATED = _DataReader.GetString(1); }
                        }
                        // Closing and clearing the reader here means the check after the try block
                        // only fires when an exception left it open.
                        _DataReader.Close();
                        _DataReader = null;
                    }
                    else
                    { CLog.Log.AddError(m_LogType, "Error during retreiving the job caract " + _SelectSQLCommand); }


                    // Cleared before the thread starts; otherwise Proceed would see the stop flag
                    // and exit at once.
                    m_StopThread = false;
                    // The second argument is the thread's maximum stack size in bytes.
                    m_Thread = new Thread(this.Proceed, 10240);
                    m_Thread.Name = "IDF_TO_TORBETOR - ID : " + JobID;
                    m_Thread.Start();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            // Reached after an exception between Select and Close; closes the reader left open.
            if (_DataReader != null)
            {
                CLog.Log.AddError(m_LogType, "_DataReader was still opened!! It has been closed.");
                _DataReader.Close();
                _DataReader = null;

            }

        }
        /// <summary>
        /// Only acts while the worker runs. The interrupt wakes Proceed from its sleep, after which
        /// Proceed releases the database object, calls JobFinished and returns; while it is
        /// processing, the loop checks the flag before each file and each cycle. Join blocks the
        /// caller until Proceed has ended.
        /// </summary>
        public void Stop()
        {
            try
            {
                if (!m_StopThread)
                {
                    m_StopThread = true;
                    m_Thread.Interrupt();
                    m_Thread.Join();
                    // Proceed's normal and interrupted exits both destroy and clear m_IpRemoteDb,
                    // so this only finds it set when Proceed ended through an exception or abort.
                    if (m_IpRemoteDb != null)
                    {
                        m_IpRemoteDb.Destroy();
                        m_IpRemoteDb = null;
                    }
                    m_Thread = null;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }
        /// <summary>
        /// Worker loop. Each cycle unpacks at most one zip file, processes every XML file in the
        /// input to-do folder in turn, records the run with UpdateLastExec and, for a permanent
        /// job, sleeps for the rest of the period. On both normal ends it destroys the database
        /// object and calls the parent's JobFinished.
        /// </summary>
        private void Proceed()
        {
            try
            {
                CLog.Log.AddLog(m_LogType, "IDF_TO_TORBETOR - Begin Proceed");
                m_Message = "Starting";

                while (!m_StopThread)
                {
                    DateTime _StartDate = System.DateTime.Now;
                    // Cleared per cycle so the Error column reflects only this cycle's files.
                    m_TerminateWithError = false;
                    FileInfo[] _FileInfo = GetZipFilesToTreat();
                    // Only the first zip in the list is passed to ZipFiles.DoUnZipFile in a cycle;
                    // the others wait for later cycles.
                    if (_FileInfo.Length > 0)
                    {
                        if (m_StopThread) break;
                        m_Message = "Processing zip file";
                        ZipFiles.DoUnZipFile(_FileInfo[0]);
                    }
                    m_Message = "Getting File List";
                    // The XML list is read after the unzip step, so it reflects the folder's
                    // contents at that point.
                    _FileInfo = GetFilesToTreat();
                    for (int i = 0; i < _FileInfo.Length; i++)
                    {
                        // Checked before each file so a stop does not wait for the whole list;
                        // files not reached stay in the to-do folder for the next start.
                        if (m_StopThread) break;
                        m_Message = "Processing file "+(i+1)+"/"+_FileInfo.Length;
                        ProceedFile(_FileInfo[i].FullName);
                    }
                    m_Message = "UpdateLastExec";
                    // Runs even when the file loop broke early for a stop, and can replace
                    // m_SleepTime before the sleep below.
                    UpdateLastExec();
                     
                    DateTime _EndDate = System.DateTime.Now;

                    if (m_IsPermanent)
                    {
                        try
                        {
                            m_Message = "Sleeping";
                            // Sleeps only for the rest of the period: with m_SleepTime 300000 and
                            // a cycle of 12000 ms it sleeps 288000 ms, and a cycle longer than the
                            // period starts the next one at once.
                            int _TimeToTreat = (int)(_EndDate - _StartDate).TotalMilliseconds;
                            if (m_SleepTime - _TimeToTreat > 0)
                            { Thread.Sleep(m_SleepTime - _TimeToTreat); }
                        }
                        catch (ThreadInterruptedException)
                        {
                            // Stop's Interrupt lands here during the sleep. The job releases the
                            // database object, reports completion and returns from inside the
                            // catch, so the closing steps below are not run a second time.
                            m_IpRemoteDb.Destroy();
                            m_IpRemoteDb = null;

                            parent.JobFinished(m_JobID);

                            CLog.Log.AddLog(m_LogType, "IDF_TO_TORBETOR - End Proceed");
                            return;
                        }
                    }
                    else
                    {
                        // A non-permanent job leaves after its one cycle and goes on to the
                        // closing steps.
                        break;
                    }
                }
                m_Message = "Closing";

                // Reached when the loop sees the stop flag or a non-permanent cycle ends.
                m_IpRemoteDb.Destroy();
                m_IpRemoteDb = null;

                parent.JobFinished(m_JobID);

                CLog.Log.AddLog(m_LogType, "End Proceed");



            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception e)
            {
                // Any other exception ends the worker after logging, without destroying the
                // database object or calling JobFinished; Stop or Dispose then releases the
                // database object.
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        #region Xml File Management
        /// <summary>
        /// Treat one XML File
        /// </summary>
        /// <param name="FilePath">Path of the Xml file</param>
        private void ProceedFile(string FilePath)
        {
            // Only a root element named message (in any letter case) whose Type is X44, or that
            // has no Type, is converted. Each competitor_list in a start_list produces grid files
            // through CreateXmlFile and a history entry through ReportError, and the source is
            // then archived. Files with another root or Type are left unmoved in the to-do folder.
            String _TeamName = "";
            try
            {
                // Default archive path: the same path with the input to-do prefix swapped for the
                // archive folder. ReportError may change it before MoveFile uses it.
                m_ArchiveXmlFileName = FilePath.Replace(m_TORBETOR_IDF_TODO, m_TORBETOR_IDF_TREATED);
                XmlDocument d = new XmlDocument();
                // With no resolver set, external resources referenced by the file, such as a DTD,
                // are not fetched during Load.
                d.XmlResolver = null;
                // Holds the event_unit text alone, so a competitor summary can later replace
                // whatever else was appended to Description.
                String _description ="";

                // LastChild is the document's last top-level node, so the root element is only
                // tested if nothing, such as a trailing comment, follows it.
                d.Load(FilePath);
                //first we must verify if it is a message that we must treat
                if (d.LastChild.Name.ToLower() == "message")
                {
                    XmlElement _message = (XmlElement)d.LastChild;
                    KeywordGrid _keywordGrid = new KeywordGrid();
                    _keywordGrid.NumberOfColumns = 1;
                    // Each grid starts as one column of 25 rows; the head-to-head layout below and
                    // CreateXmlFile's tab numbering rely on this row count.
                    _keywordGrid.NumberOfRows = MaxNbRows;
                    if (_message.HasAttribute("Type"))
                    {
                        // A Type other than X44 makes the method return, so the file is neither
                        // converted nor moved.
                        if (_message.GetAttribute("Type") != "X44")
                            return;
                    }
                    bool bIsTeam = false;
                    if (_message.HasAttribute("RSC"))
                    {
                        // RSC becomes the grid's third-party ID; ProceedTeam may append an
                        // underscore and the team order to it.
                        _keywordGrid.ThirdParty_ID = _message.GetAttribute("RSC");
                    }
                    if (_message.HasAttribute("Discipline"))
                    {
                        // The name is the Discipline plus a space, to which event_desc is appended
                        // later, e.g. ABC and Final give ABC Final.
                        _keywordGrid.Name = _message.GetAttribute("Discipline");
                        _keywordGrid.Name += " ";
                    }
                    // Only children named start_list are read; any other child of the message is
                    // ignored.
                    foreach (XmlElement _node in _message.ChildNodes)
                    {
                        if (_node != null)
                        {
                            if (_node.Name.ToLower() == "start_list")
                            {
                                //we parse the children to look for the event
                                foreach (XmlNode _startListChild in _node.ChildNodes)
                                {
                                    // Event and competitor_list children are handled in document
                                    // order, so when a competitor_list comes before the event, its
                                    // file is written before the name, date and description are
                                    // filled.
                                    if (_startListChild is XmlElement)
                                    {
                                        XmlElement _startListElement = (XmlElement)_startListChild;
                                        if (_startListElement != null)
                                        {
                                            if (_startListElement.Name.ToLower() == "event")
                                            {
                                                foreach (XmlElement _event in _startListElement.ChildNodes)
                                                {
                                                    if (_event != null)
                                                    {
                                                        if (_event.Name.ToLower() == "event_unit")
                                                        {
                                                            // event_unit sets the description and is also kept
                                                            // in _description. event_unit_venue appends to
                                                            // Description, so the venue only survives if it
                                                            // follows event_unit.
                                                            _keywordGrid.Description = _event.InnerText;
                                                            _description = _keywordGrid.Description;
                                                        }
                                                        else
                                                        {
                                                            if (_event.Name.ToLower() == "event_desc")
                                                            {
                                                                _keywordGrid.Name += _event.InnerText;
                                                            }
                                                            else
                                                            {
                                                                if (_event.Name.ToLower() == "event_unit_date")
                                                                {
                                                                    try
                                                                    {
                                                                        // An eight-digit year-month-day value is rewritten
                                                                        // as month/day/year with invariant culture; a value
                                                                        // that does not parse leaves Date unset.
                                                                        _keywordGrid.Date = DateTime.ParseExact(_event.InnerText, "yyyyMMdd", DateTimeFormatInfo.InvariantInfo).ToString("MM/dd/yyyy", DateTimeFormatInfo.InvariantInfo);
                                                                    }
                                                                    catch
                                                                    {
                                                                        //don't take the value in attribute
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (_event.Name.ToLower() == "event_unit_venue")
                                                                    {
                                                                        _keywordGrid.Description = _keywordGrid.Description + " " + _event.InnerText;
                                                                    }
                                                                    
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (_startListElement.Name.ToLower() == "competitor_list")
                                                {
                                                    // A competitor_list with no child nodes is reported
                                                    // as an empty start list with error status. Only
                                                    // Type A (athletes) and Type T (teams) lists produce
                                                    // files.
                                                    if (_startListElement.ChildNodes.Count > 0)
                                                    {
                                                        if (_startListElement.GetAttribute("Type") == "A") //athlete
                                                        {
                                                            //there will be only one round so we create only one file
                                                            _TeamName = ProceedAthlete(_keywordGrid, _startListElement.ChildNodes, null, false);
                                                            // For an athlete list, ProceedAthlete returns a
                                                            // summary such as X vs Y built from organizations.
                                                            // When it is non-empty, the description becomes the
                                                            // event_unit text plus that summary, which drops any
                                                            // venue appended earlier.
                                                            if (_TeamName.Length > 0)
                                                            {
                                                                _keywordGrid.Description = _description+" "+_TeamName;
                                                            }
                                                            CreateXmlFile(_keywordGrid, FilePath);
                                                            // Recorded as a non-team file, so the archive name
                                                            // is derived from the source path without any suffix
                                                            // stripping.
                                                            ReportError(FilePath, CIPRemoteConstants.operationType.Transformation_of_a_xml_file, false, false, "Transformation of a xml file");
                                                        }
                                                        else
                                                        {
                                                            if (_startListElement.GetAttribute("Type") == "T") //team
                                                            {
                                                                // Exactly one team yields a single file holding that
                                                                // team's heading keyword and its athletes.
                                                                if (_startListElement.ChildNodes.Count == 1)
                                                                {
                                                                    //we have one team so we create only one file
                                                                    ProceedTeam((XmlElement)(_startListElement.ChildNodes[0]), _keywordGrid, bIsTeam, out _TeamName);
                                                                    CreateXmlFile(_keywordGrid, FilePath);
                                                                    // Recorded as a team file, so ReportError strips any
                                                                    // trailing _0 to _49 numbering from the path when
                                                                    // choosing the archive name.
                                                                    ReportError(FilePath, CIPRemoteConstants.operationType.Transformation_of_a_xml_file, true, false, "Transformation of a xml file");
                                                                }
                                                                else
                                                                {
                                                                    if (bIsTeam)
                                                                    {
                                                                        //each team must create one file
                                                                        for (int index = 0; index < _startListElement.ChildNodes.Count; index++)
                                                                        {
                                                                            KeywordGrid _kwg = new KeywordGrid();
                                                                            _kwg.ThirdParty_ID = _keywordGrid.ThirdParty_ID;
                                                                            _kwg.Name = _keywordGrid.Name;
                                                                            _kwg.Description = _keywordGrid.Description;
                                                                            _kwg.Date = _keywordGrid.Date;

                                                                            ProceedTeam((XmlElement)(_startListElement.ChildNodes[index]), _kwg, bIsTeam, out _TeamName);
                                                                            CreateXmlFile(_kwg, FilePath.Replace(".xml", "_" + (index + 1) + ".xml"));
                                                                            ReportError(FilePath.Replace(".xml", "_" + (index + 1) + ".xml"), CIPRemoteConstants.operationType.Transformation_of_a_xml_file, true, false, "Transformation of a xml file : Team " + (index + 1));
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        //we have more than one team but we must create one file (we have head to head)
                                                                        int _index = 1;
                                                                        // Several teams are merged into one grid laid out
                                                                        // team by team. _index is the next position,
                                                                        // starting at 1, and _dTab is the next tab number to
                                                                        // name.
                                                                        int _dTab = 1;
                                                                        List<KeywordGrid> ListKwg = new List<KeywordGrid>();

                                                                        // Each team is built into its own grid that copies
                                                                        // the ID, name, description and date, so
                                                                        // ProceedTeam's suffixes and keywords stay separate
                                                                        // per team before merging.
                                                                        for (int index = 0; index < _startListElement.ChildNodes.Count; index++)
                                                                        {
                                                                            KeywordGrid _kwg = new KeywordGrid();
                                                                            _kwg.ThirdParty_ID = _keywordGrid.ThirdParty_ID;
                                                                            _kwg.Name = _keywordGrid.Name;
                                                                            _kwg.Description = _keywordGrid.Description;
                                                                            _kwg.Date = _keywordGrid.Date;
                                                                            ProceedTeam((XmlElement)(_startListElement.ChildNodes[index]), _kwg, bIsTeam, out _TeamName);
                                                                            ListKwg.Add(_kwg);
                                                                        }

                                                                        // If any team has order 0, meaning neither
                                                                        // H2H_Team_order nor order was given, every team is
                                                                        // renumbered 1, 2, ... in list order; otherwise the
                                                                        // orders from the file are kept.
                                                                        bool _TeamOrderFilled = false;
                                                                        for (int index = 0; index < ListKwg.Count; index++)
                                                                        {
                                                                            if (ListKwg[index].TeamOrder == 0)
                                                                            {
                                                                                _TeamOrderFilled = true;
                                                                                break;
                                                                            }
                                                                        }

                                                                        if (_TeamOrderFilled)
                                                                        {
                                                                            for (int index = 0; index < ListKwg.Count; index++)
                                                                            {
                                                                                ListKwg[index].TeamOrder = (index + 1);
                                                                            }
                                                                        }

                                                                        Keyword _keyword = new Keyword();
                                                                        String _NOC = "";

                                                                        // Teams are placed by ascending order: pass n takes
                                                                        // the first team whose TeamOrder is n+1. A team
                                                                        // whose order matches no pass number, e.g. orders 1
                                                                        // and 3 with two teams, is not placed.
                                                                        for (Int32 _team = 0; _team < ListKwg.Count; _team++)
                                                                        {
                                                                            for (int index = 0; index < ListKwg.Count; index++)
                                                                            {
                                                                                if (ListKwg[index].TeamOrder == _team + 1)
                                                                                {
                                                                                    // A head-to-head team adds its H2H_OID to the vs
                                                                                    // summary and names the next tab after it; teams
                                                                                    // ordered only by order add neither.
                                                                                    if (ListKwg[index].H2H_Team_order)
                                                                                    {
                                                                                        if (_NOC.Length > 0)
                                                                                        { _NOC += " vs "; }
                                                                                        _NOC += ListKwg[index].H2H_OID;

                                                                                        _keywordGrid.TabPagesName.Add(_dTab, ListKwg[index].H2H_OID);
                                                                                        _dTab++;
                                                                                    }

                                                                                    // A team that would not fit in the rest of the
                                                                                    // current page, or any head-to-head team after the
                                                                                    // first, starts a new page when it has fewer
                                                                                    // keywords than a page holds. With 25 rows: team 1
                                                                                    // fills positions 1 to 12, so _index is 13; team 2
                                                                                    // is head-to-head, so filler takes 13 to 25 and team
                                                                                    // 2 starts at 26, row one of tab 2.
                                                                                    if (((_team > 0) && (ListKwg[index].H2H_Team_order) && (ListKwg[index].Keywords.Count < _keywordGrid.NumberOfRows))
                                                                                        || (((_index % _keywordGrid.NumberOfRows) + ListKwg[index].Keywords.Count) / _keywordGrid.NumberOfRows > 0 && (ListKwg[index].Keywords.Count < _keywordGrid.NumberOfRows)))
                                                                                    {
                                                                                        // Filling happens only when the page already holds
                                                                                        // more than one entry. Filler entries are blank
                                                                                        // keywords that CreateXmlFile counts toward the page
                                                                                        // but does not write while their label is empty.
                                                                                        if (_index % _keywordGrid.NumberOfRows > 1)
                                                                                        {
                                                                                            //we must fill the end of the page to 
                                                                                            for (Int32 _fill = _index % _keywordGrid.NumberOfRows; _fill <= _keywordGrid.NumberOfRows; _fill++)
                                                                                            {
                                                                                                _keyword.Position = _index;
                                                                                                _index++;
                                                                                                _keywordGrid.Keywords.Add(_keyword);
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    //we do an offset if it is not the begining of a page
                                                                                    if (((_index - 1) % _keywordGrid.NumberOfRows) > 0)
                                                                                    {
                                                                                        // Adds one blank entry as a separator when the team
                                                                                        // does not begin on a page's first row.
                                                                                        _keyword.Position = _index;
                                                                                        _index++;
                                                                                        _keywordGrid.Keywords.Add(_keyword);
                                                                                    }
                                                                                    // Positions stop at 200, so any keywords beyond that
                                                                                    // are dropped.
                                                                                    for (int _key = 0; (_key < ListKwg[index].Keywords.Count) && (_index<201); _key++)
                                                                                    {
                                                                                        ((Keyword)ListKwg[index].Keywords[_key]).Position = _index;
                                                                                        _keywordGrid.Keywords.Add(((Keyword)ListKwg[index].Keywords[_key]));
                                                                                        // When a head-to-head team's keywords run onto a
                                                                                        // further page, that page gets a tab named after the
                                                                                        // same team.
                                                                                        if (ListKwg[index].H2H_Team_order)
                                                                                            if ((_key > 0) && (_index % _keywordGrid.NumberOfRows == 1))
                                                                                            {
                                                                                                _keywordGrid.TabPagesName.Add(_dTab, ListKwg[index].H2H_OID);
                                                                                                _dTab++;
                                                                                            }
                                                                                        _index++;
                                                                                    }
                                                                                    // Only the first team with the matching order is
                                                                                    // used in each pass.
                                                                                    break;
                                                                                }
                                                                            }
                                                                        }

                                                                        // The description becomes the event_unit text plus
                                                                        // the summary, e.g. Final A vs B.
                                                                        if (_NOC.Length > 0)
                                                                        {
                                                                            _keywordGrid.Description = _description + " " + _NOC;
                                                                        }

                                                                        // The merged grid is written once, under the source
                                                                        // file's own name.
                                                                        CreateXmlFile(_keywordGrid, FilePath);
                                                                        ReportError(FilePath, CIPRemoteConstants.operationType.Transformation_of_a_xml_file, true, false, "Transformation of a xml file");

                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The empty list is logged and recorded as an error
                                                        // with no output file; the source is still archived
                                                        // after the loop.
                                                        CLog.Log.AddLog(m_LogType, "Starting list empty");
                                                        ReportError(FilePath, CIPRemoteConstants.operationType.Empty_start_list_error, false, true, "Empty start list");
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A root other than message leaves the file in the to-do folder, where it is
                    // listed again in the next cycle.
                    return;
                }

                //when treatment ended
                //  we move the file into another directory
                MoveFile(FilePath);

            }
            catch (XmlException oX)
            {
                // A file that is not well-formed XML is archived anyway so it is not read again,
                // and the cycle is marked failed. The archive name is recomputed because
                // ReportError may not have run.
                CLog.Log.AddException(m_LogType, oX);
                m_TerminateWithError = true;
                m_ArchiveXmlFileName = FilePath.Replace(m_TORBETOR_IDF_TODO, m_TORBETOR_IDF_TREATED);
                MoveFile(FilePath);
            }
            catch (Exception e)
            {
                // Other failures, such as a non-numeric order, mark the cycle failed but leave the
                // source in the to-do folder.
                CLog.Log.AddException(m_LogType, e);
                m_TerminateWithError = true;
            }
        }

        /// <param name="Team_Name">the team name if there is one</param>
        private void ProceedTeam(XmlElement _TeamNode, KeywordGrid _kwg, bool _TeamFormat, out String Team_Name)
        {
            // we replace the ID by the NOC
            String _strOrder = "";
            // Fills a per-team grid from one team element. An H2H_Team_order or order attribute
            // suffixes the ID and sets TeamOrder, but only H2H_Team_order marks the grid
            // head-to-head. The name gains the team name or order, a TEAM heading keyword is added
            // from NOC or Team_Name, and each athlete_list goes to ProceedAthlete with the team's
            // NOC.
            String _NOC = "";
            Team_Name = "";
            if (_TeamNode.HasAttribute("H2H_Team_order"))
            {
                // Setting the local _TeamFormat makes a team with a NOC record it as H2H_OID below
                // and makes ProceedAthlete ignore bib numbers in its labels.
                _TeamFormat = true;
                _strOrder = _TeamNode.GetAttribute("H2H_Team_order");
                // E.g. RSC X with order 2 gives ThirdParty_ID X_2. Int32.Parse throws on a
                // non-numeric order, which sends ProceedFile to its general catch.
                _kwg.ThirdParty_ID = _kwg.ThirdParty_ID + "_" + _strOrder;
                _kwg.TeamOrder = Int32.Parse(_strOrder);
                _kwg.H2H_Team_order = true;
                
            }
            else
            {
                if (_TeamNode.HasAttribute("order"))
                {
                    _strOrder = _TeamNode.GetAttribute("order");
                    _kwg.ThirdParty_ID = _kwg.ThirdParty_ID + "_" + _strOrder;
                    _kwg.TeamOrder = Int32.Parse(_strOrder);
                }
            }
                
            if (_TeamNode.HasAttribute("Team_Name"))
            {
                Team_Name = _TeamNode.GetAttribute("Team_Name");
                // The name ends with a dash and the team name, or with a dash and the order when
                // there is no Team_Name.
                _kwg.Name = _kwg.Name + " - " + Team_Name;
            }
            else
            {
                if (_strOrder != "")
                {
                    _kwg.Name = _kwg.Name + " - " + _strOrder;
                }
            }
            if (_TeamNode.HasAttribute("NOC"))
            {
                
                Keyword _keyword = new Keyword();
                _NOC = _TeamNode.GetAttribute("NOC");
                // The heading is written by CreateXmlFile with Type Keyword rather than
                // Participant.
                _keyword.Label = "TEAM (" + _NOC + ")";
                _keyword.Position = -1; 
                _keyword.Participant = false; 
                
                _kwg.Keywords.Add(_keyword);

                //we are in head to head we add a OID
                if (_TeamFormat)
                {
                    // Only a head-to-head team with a NOC gets H2H_OID, which ProceedFile uses for
                    // tab names and the vs summary.
                    _kwg.H2H_OID = _NOC;
                }
            }
            else
            {
                if (_TeamNode.HasAttribute("Team_Name"))
                {

                    Keyword _keyword = new Keyword();
                    // Without NOC, the Team_Name heading is added and the athletes receive an
                    // empty NOC, so their labels fall back to Organization_ID.
                    Team_Name = _TeamNode.GetAttribute("Team_Name");
                    _keyword.Label = "TEAM (" + Team_Name + ")";
                    _keyword.Position = -1;
                    _keyword.Participant = false;

                    _kwg.Keywords.Add(_keyword);
                }
                
            }
            
            String _Description;
            foreach (XmlElement _node in _TeamNode.ChildNodes)
            {
                if (_node != null)
                {
                    if (_node.Name.ToLower() == "athlete_list")
                    {
                        // The athletes' head-to-head summary is not used for teams.
                        _Description= ProceedAthlete(_kwg, _node.ChildNodes, _NOC, _TeamFormat);
                    }
                }
            }
        }

        /// <summary>
        /// Adds one Keyword per athlete element to the grid. Each label is built from the bib (not
        /// in team format) or shirt number, the upper-case family name, the title-case given name
        /// and the NOC or organization, e.g. n° 7 FAMILY, Given (ABC). Without a NOC it also
        /// returns a vs summary built from Organization_ID.
        /// </summary>
        private String ProceedAthlete(KeywordGrid _kwg, XmlNodeList _ChildNodes, String _NOC, bool _TeamList)
        {
            Keyword _keyword;
            int _Pos = 1;
            int _iPos = 0;
            int _iH2HTeamOrder = 0;
            String _Description = "";
            String org="";
            foreach (XmlElement _node in _ChildNodes)
            {
                if (_node != null)
                {
                    // Reset per athlete, so an athlete without H2H_Team_order counts as order 0.
                    _iH2HTeamOrder = 0;
                    _iPos++;
                    if (_node.Name.ToLower() == "athlete")
                    {
                        _keyword = new Keyword();
                        // In team format the bib is ignored and the shirt number is used when
                        // present.
                        if (!_TeamList && _node.HasAttribute("Bib_Number"))
                        {
                            _keyword.Label = _keyword.Label + "n° " + _node.GetAttribute("Bib_Number") + " ";
                        }
                        else
                        {
                            if (_node.HasAttribute("Shirt_Number"))
                            {
                                _keyword.Label = _keyword.Label + "n° " + _node.GetAttribute("Shirt_Number") + " ";
                            }
                        }
                        if (_node.HasAttribute("H2H_Team_order"))
                        {
                            _iH2HTeamOrder = int.Parse(_node.GetAttribute("H2H_Team_order"));
                        }
                        if (_node.HasAttribute("Family_Name"))
                        {
                            _keyword.Label = _keyword.Label + _node.GetAttribute("Family_Name").ToUpper() + ",";
                        }
                        if (_node.HasAttribute("Given_Name"))
                        {
                            // Given names are lower-cased, then title-cased with the current
                            // culture, e.g. MARIA becomes Maria.
                            _keyword.Label = _keyword.Label + " " + CultureInfo.CurrentCulture.TextInfo.ToTitleCase(_node.GetAttribute("Given_Name").ToLower());
                        }
                        if (_NOC != null && _NOC != "")
                        {
                            _keyword.Label = _keyword.Label + " (" + _NOC + ")";
                        }
                        else
                        {
                            if (_node.HasAttribute("Organization_ID"))
                            {
                                org = _node.GetAttribute("Organization_ID").ToUpper();
                                _keyword.Label = _keyword.Label + " (" + org + ")";
                                // Order 1 is put in front with vs and order 2 is appended, so
                                // organizations X (order 1) and Y (order 2) give X vs Y in either
                                // document order. An athlete with any other order clears the
                                // summary.
                                switch (_iH2HTeamOrder)
                                {
                                    case 1:
                                        _Description = org + " vs " + _Description;
                                        break;
                                    case 2:
                                        _Description += org;
                                        break;
                                    default:
                                        _Description = "";
                                        break;
                                }
                            }
                        }
                        // Position comes from order, then Bib_Number, then Shirt_Number, then
                        // H2H_Team_order, and otherwise from a counter 1, 2, ... that only counts
                        // athletes reaching this fallback. Non-numeric values make int.Parse
                        // throw.
                        if (_node.HasAttribute("order"))
                        {
                            _keyword.Position = int.Parse(_node.GetAttribute("order"));
                        }
                        else
                        {
                            if (_node.HasAttribute("Bib_Number"))
                            {
                                _keyword.Position = int.Parse(_node.GetAttribute("Bib_Number"));
                            }
                            else
                            {
                                if (_node.HasAttribute("Shirt_Number"))
                                {
                                    _keyword.Position = int.Parse(_node.GetAttribute("Shirt_Number"));
                                }
                                else
                                {
                                    if (_iH2HTeamOrder > 0)
                                    {
                                         _keyword.Position = _iH2HTeamOrder;
                                        
                                    }
                                    else
                                    {
                                        _keyword.Position = _Pos;
                                        _Pos++;
                                    }
                                }
                            }
                        }

                        // An athlete whose label is still empty is not added.
                        if (_keyword.Label != "")
                        {
                            _kwg.Keywords.Add(_keyword);
                        }
                    }
                }
                // The grid's whole keyword list is sorted by Keyword's own ordering after each
                // child node, so it is in order when the method returns.
                _kwg.Keywords.Sort();
            }
            return _Description;
        }

        /// <summary>
        /// Writes the grid to the TORBETOR to-do folder under "KG_" plus the source path without the IDF
        /// to-do prefix. Any existing file with that name is replaced.
        /// </summary>
        private void CreateXmlFile(KeywordGrid _kwg, string FilePath)
        {
            try
            {
                // Tracks the highest in-page position written; used below as the row count of
                // multi-tab grids.
                int _Row = 0;

                XmlDocument newDoc = new XmlDocument();
                XmlElement _keywordGridNode = newDoc.CreateElement("KeywordGrid");
                _keywordGridNode.SetAttribute("ThirdParty_ID", _kwg.ThirdParty_ID);
                newDoc.AppendChild(_keywordGridNode);

                XmlElement _NameNode = newDoc.CreateElement("Name");
                _NameNode.InnerText = _kwg.Name;
                _keywordGridNode.AppendChild(_NameNode);

                _NameNode = newDoc.CreateElement("Description");
                _NameNode.InnerText = _kwg.Description;
                _keywordGridNode.AppendChild(_NameNode);

                _NameNode = newDoc.CreateElement("Date");
                _NameNode.InnerText = _kwg.Date;
                _keywordGridNode.AppendChild(_NameNode);

                _NameNode = newDoc.CreateElement("NumberOfColumns");
                _NameNode.InnerText = _kwg.NumberOfColumns.ToString();
                _keywordGridNode.AppendChild(_NameNode);

                XmlElement _tabPageNode;
                // Tab pages are only written when at least two names exist. TabNum runs from 1 to
                // Count and each name is looked up by that number, matching the keys ProceedFile
                // assigns from 1.
                if (_kwg.TabPagesName.Count > 1)
                {
                    _tabPageNode = newDoc.CreateElement("TabPages");
                    for (int i = 0; i < _kwg.TabPagesName.Count; i++)
                    {
                        string _TabName = "";
                        _NameNode = newDoc.CreateElement("TabPage");
                        _NameNode.SetAttribute("TabNum", (i + 1).ToString());
                        _kwg.TabPagesName.TryGetValue(i + 1, out _TabName);
                        _NameNode.SetAttribute("TabName", _TabName);
                        _tabPageNode.AppendChild(_NameNode);
                     }
                    _keywordGridNode.AppendChild(_tabPageNode);
                }

                XmlElement _KeywordsNode = newDoc.CreateElement("Keywords");
                _keywordGridNode.AppendChild(_KeywordsNode);

                Keyword _kw;
                int _i = 0; int page = 1; int tb = 1;
                XmlElement _InnerNode;
                // The position restarts at 1 and the tab number rises every
                // NumberOfColumns*NumberOfRows list entries: with 1 column and 25 rows, index 24
                // is tab 1 position 25 and index 25 is tab 2 position 1. Entries with empty labels
                // are not written but still use up a position.
                for (; _i < _kwg.Keywords.Count; _i++, page++)
                {
                    if (page > (_kwg.NumberOfColumns * _kwg.NumberOfRows))
                    {
                        page = 1;
                        tb++;
                    }

                    _kw = (Keyword)_kwg.Keywords[_i];
                    if (_kw.Label.Length > 0)
                    {
                        _NameNode = newDoc.CreateElement("Keyword");
                        // index is the entry's place in the whole list, counting unwritten blank
                        // entries.
                        _NameNode.SetAttribute("index", _i.ToString());
                        _NameNode.SetAttribute("TabNumber", tb.ToString());
                        _NameNode.SetAttribute("Position", page.ToString());
                        if (page > _Row)
                        {
                            _Row = page;
                        }
                        // Participant entries are typed Participant; others, such as team
                        // headings, are typed Keyword.
                        if (_kw.Participant)
                        {
                            _NameNode.SetAttribute("Type", "Participant");
                        }
                        else
                        {
                            _NameNode.SetAttribute("Type", "Keyword");
                        }
                     
                        _InnerNode = newDoc.CreateElement("Label");
                        _InnerNode.InnerText = _kw.Label;
                        _NameNode.AppendChild(_InnerNode);
                   
                        _KeywordsNode.AppendChild(_NameNode);
                    }
                }

                // The row and tab counts are written after the keywords, because they depend on
                // how many keywords there are. For example, 40 keywords with 25 rows give 2 tabs,
                // and rows are set from _Row, which is 25.
                if (_kwg.Keywords.Count < MinNbRows)
                {
                    _kwg.NumberOfRows = MinNbRows;
                    _kwg.NumberOfTabs = 1;
                }
                else
                    if (_kwg.Keywords.Count <= MaxNbRows)
                    {
                        _kwg.NumberOfRows = (byte)(_kwg.Keywords.Count);
                        _kwg.NumberOfTabs = 1;
                    }
                    else
                    {
                        // The tab count uses the list size including blank filler entries. Rows
                        // fall back to 10 when no written entry reached row 10.
                        _kwg.NumberOfTabs = (byte)((_kwg.Keywords.Count + _kwg.NumberOfColumns * _kwg.NumberOfRows - 1) / (_kwg.NumberOfColumns * _kwg.NumberOfRows));
                        if ((byte)_Row < 10)
                        {
                            _kwg.NumberOfRows = 10;
                        }
                        else
                        { _kwg.NumberOfRows = (byte)_Row; }
                    }

                _NameNode = newDoc.CreateElement("NumberOfRows");
                _NameNode.InnerText = _kwg.NumberOfRows.ToString();
                _keywordGridNode.AppendChild(_NameNode);

                _NameNode = newDoc.CreateElement("NumberOfTabs");
                _NameNode.InnerText = _kwg.NumberOfTabs.ToString();
                _keywordGridNode.AppendChild(_NameNode);

                if (CPing.Ping.FileExist(m_TORBETOR_TO_TODO + "KG_" + FilePath.Replace(m_TORBETOR_IDF_TODO, "")))
                    File.Delete(m_TORBETOR_TO_TODO + "KG_" + FilePath.Replace(m_TORBETOR_IDF_TODO, ""));
                newDoc.Save(m_TORBETOR_TO_TODO + "KG_" + FilePath.Replace(m_TORBETOR_IDF_TODO, ""));
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                // Rethrown so ProceedFile's catch handles it; no history entry or move follows for
                // that file.
                throw;
            }
        }
        #endregion

        #region DataBase Access Methods
        /// <summary>
        /// Stamps LastExec with the server's time, reads back LastExec and NextExec, and steps
        /// NextExec forward by whole periods until it is not earlier than LastExec. The gap becomes
        /// the next sleep: with a 5-minute period, LastExec 10:07 and NextExec 10:00, NextExec
        /// steps to 10:05, then 10:10, and m_SleepTime becomes 180000. The new NextExec, machine ID
        /// and error flag are then written back.
        /// </summary>
        private void UpdateLastExec()
        {
            SqlDataReader _DataReader = null;
            String _SelectSQLCommand;
            Int32 _Result = default(Int32);
            try
            {
                _SelectSQLCommand = "Update Job set LastExec=GetDate() WHERE ID=@1";
                DateTime _LastExec = DateTime.MinValue;
                DateTime _NextExec = DateTime.MinValue;
                if (m_IpRemoteDb.Update(out _Result, _SelectSQLCommand, JobID) == (Int32)General.Default.OK)
                {
                    _SelectSQLCommand = "SELECT LastExec, NextExec FROM Job WHERE ID=@1";
                    if (m_IpRemoteDb.Select(ref _DataReader, _SelectSQLCommand, JobID) == (Int32)General.Default.OK)
                    {
                        // If no job row exists, both dates stay MinValue and the schedule update
                        // below is skipped. A NULL in either column makes GetDateTime throw, which
                        // the catch logs.
                        if (_DataReader.Read())
                        {
                            _LastExec = _DataReader.GetDateTime(0);
                            _NextExec = _DataReader.GetDateTime(1);
                        }
                        _DataReader.Close();
                        _DataReader = null;

                    }
                    else
                    { CLog.Log.AddError(m_LogType, "Fail to retreive LastExec, NextExec " + _SelectSQLCommand); }
                }
                else
                { CLog.Log.AddError(m_LogType, "Fail to update LastExec " + _SelectSQLCommand); }

                if (_LastExec != DateTime.MinValue && _NextExec != DateTime.MinValue)
                {
                    // Unlike the constructor, hour and day are converted here, and the day value
                    // is multiplied in double.
                    Double PeriodInMilliSecond = Double.MaxValue;
                    if (m_PeriodUnit == "millisecond")
                    { PeriodInMilliSecond = m_PeriodValue; }
                    else
                        if (m_PeriodUnit == "second")
                        { PeriodInMilliSecond = m_PeriodValue * 1000; }
                        else
                            if (m_PeriodUnit == "minute")
                            { PeriodInMilliSecond = m_PeriodValue * 60000; }
                            else
                                if (m_PeriodUnit == "hour")
                                { PeriodInMilliSecond = m_PeriodValue * 3600000; }
                                else
                                    if (m_PeriodUnit == "day")
                                    { PeriodInMilliSecond = (double)m_PeriodValue * 24 * 3600000; }
                    while (_NextExec < _LastExec)
                    { _NextExec = _NextExec.AddMilliseconds(PeriodInMilliSecond); }

                    // Sets the sleep used by Proceed, which still subtracts the cycle's own
                    // duration from it.
                    m_SleepTime = Convert.ToInt32((_NextExec - _LastExec).TotalMilliseconds);

                    _SelectSQLCommand = "Update Job set NextExec=@1, ExecBy=@2,Error=@3 WHERE ID=@4";
                    // ExecBy gets the parent's machine ID and Error gets this cycle's failure
                    // flag.
                    if (m_IpRemoteDb.Update(out _Result, _SelectSQLCommand, _NextExec, (int)parent.MachineID, m_TerminateWithError, JobID) != (Int32)General.Default.OK)
                    {
                        CLog.Log.AddError(m_LogType, "Fail to update nextexec, NextExec " + _SelectSQLCommand);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            // Closes a reader left open by an exception after Select.
            if (_DataReader != null)
            {
                CLog.Log.AddError(m_LogType, "_DataReader was still opened!! It has been closed.");
                _DataReader.Close();
                _DataReader = null;

            }

        }
        #endregion

        #region File Functions
        /// <summary>
        /// Returns the .xml files of the input to-do folder in the order BinaryHeap.Sort gives,
        /// which is the order Proceed processes them in.
        /// </summary>
        private FileInfo[] GetFilesToTreat()
        {
            return BinaryHeap.Sort(m_TORBETOR_IDF_TODO, "*.xml");
        }

        /// <summary>
        /// The same listing for .zip files; Proceed only unpacks the first one in each cycle.
        /// </summary>
        private FileInfo[] GetZipFilesToTreat()
        {
            return BinaryHeap.Sort(m_TORBETOR_IDF_TODO, "*.zip");
        }

        /// <summary>
        /// Moves the source to m_ArchiveXmlFileName, first adding the lowest free numeric suffix if
        /// that name is taken: with a.xml and a_1.xml already archived, the file becomes a_2.xml.
        /// If the move fails, the source is deleted so it is not read again, and the error is
        /// logged.
        /// </summary>
        private void MoveFile(String FilePath)
        {
            try
            {
                //here me must verify if we would not erase the file 
                // we need one because we can have more than one name
                if (CPing.Ping.FileExist(m_ArchiveXmlFileName))
                {
                    int i = 1;
                    while (CPing.Ping.FileExist(m_ArchiveXmlFileName.Replace(".xml", "_" + i + ".xml")))
                    {
                        i++;
                    }
                    m_ArchiveXmlFileName = m_ArchiveXmlFileName.Replace(".xml", "_" + i + ".xml");
                }
                File.Move(FilePath, m_ArchiveXmlFileName);
            }
            catch (Exception e)
            {
                File.Delete(FilePath);
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Records a job-history entry for a processed file and sets the archive name MoveFile will
        /// use. Status is Error when _Error is set and Successful otherwise. On success the entry
        /// gives the output KG_ path as destination; on error the destination is empty.
        /// </summary>
        private void ReportError(String _FilePath, CIPRemoteConstants.operationType _Operation, bool _TeamFile, bool _Error, String _Description)
        {
            try
            {
                ///////////SAVING HISTORY INFO
                CIPRemoteConstants.JobHistoryStatus _Status = CIPRemoteConstants.JobHistoryStatus.Successful;

                if (_Error)
                { _Status = CIPRemoteConstants.JobHistoryStatus.Error; }

                // For team files, any trailing _0 to _49 numbering is removed, so a path ending in
                // _2.xml gives one ending in .xml. Only the first matching number is removed.
                if (_TeamFile)
                {
                    m_ArchiveXmlFileName = _FilePath.Replace(m_TORBETOR_IDF_TODO, m_TORBETOR_IDF_TREATED);
                    for (int i = 0; i < 50; i++)
                    {
                        if (m_ArchiveXmlFileName.EndsWith("_" + i + ".xml", StringComparison.Ordinal))
                        {
                            m_ArchiveXmlFileName = m_ArchiveXmlFileName.Substring(0, m_ArchiveXmlFileName.Length - ("_" + i + ".xml").Length) + ".xml";
                            break;
                        }
                    }
                }
                else
                {
                    m_ArchiveXmlFileName = _FilePath.Replace(m_TORBETOR_IDF_TODO, m_TORBETOR_IDF_TREATED);
                }
                // The same free-suffix search as MoveFile. Because this runs first, the name
                // chosen here is the one the file is moved to, and MoveFile's own check then finds
                // it free.
                if (CPing.Ping.FileExist(m_ArchiveXmlFileName))
                {
                    int i = 1;
                    while (CPing.Ping.FileExist(m_ArchiveXmlFileName.Replace(".xml", "_" + i + ".xml")))
                    {
                        i++;
                    }
                    m_ArchiveXmlFileName = m_ArchiveXmlFileName.Replace(".xml", "_" + i + ".xml");
                }
                string _SrcFile = m_ArchiveXmlFileName;
                string _DestFile = "";
                if (!_Error)
                {
                    _DestFile = m_TORBETOR_TO_TODO + "KG_" + _FilePath.Replace(m_TORBETOR_IDF_TODO, "");
                    // Both paths are cut to 128 characters before being passed to
                    // JobHistory.CopyToDirectory.
                    if (_SrcFile.Length > 128)
                    {
                        _SrcFile = _SrcFile.Substring(0, 128);
                    }
                    if (_DestFile.Length > 128)
                    {
                        _DestFile = _DestFile.Substring(0, 128);
                    }
                }
                else
                {
                    _DestFile = "";
                }
                JobHistory.CopyToDirectory(_DestFile, m_TORBETOR_IDF_TREATED, _SrcFile, _Operation, _Status, _Description, m_JobID);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion
        #region IDisposable Members

        /// <summary>
        /// Unlike Stop, a running worker is not interrupted: Join waits until Proceed finishes its
        /// current cycle and sleep and then sees the flag, which for a permanent job can take up to
        /// a full period. The database object is destroyed if it is still set.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (!m_StopThread && m_Thread != null)
                {
                    m_StopThread = true;
                    m_Thread.Join();
                    m_Thread = null;
                }
                else
                {
                    // Reached when the flag already says stopped but a thread object remains; that
                    // thread is handed to CUtilities.CUtil.StopThread.
                    if(m_Thread !=null)
                    CUtilities.CUtil.StopThread(m_Thread);
                }
                if (m_IpRemoteDb != null)
                {
                    m_IpRemoteDb.Destroy();
                    m_IpRemoteDb = null;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }

        #endregion
    }
}
