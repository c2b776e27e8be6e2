/*
 * Watches a "to do" folder for XML edit lists and turns each one into a row in CleanEditTimeline.
 * Start reads the folder paths from the job's settings and launches Proceed on a worker thread.
 * Proceed first registers every application whose static socket ID is 1 with status polling, then
 * loops. Each pass lists the XML files, deserializes each into an EVSEDL, inserts the timeline and
 * broadcasts its new ID, and moves each successful file to the "treated" folder. After each pass
 * it calls UpdateLastExec and then either sleeps or exits, and Stop unregisters the machines it
 * recorded.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Threading;
using System.Xml.Serialization;
using System.IO;
using System.Data.SqlClient;

using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using CLog = Log.CLog;
using CIpCom = CIpRemoteCom.CIpRemoteCom;
using Evnetro;
using StatusPollingII;

namespace IpSchedulerRemote
{
    using CAVSP = CAVSP.CAVSP;
    using CIpRemoteDb = CIpRemoteDb.CIpRemoteDb;
    [Serializable()]
    public class GET_CE_EDL_JOB : CJob
    {
        /// <summary>
        /// Supplies the application list read in Proceed and the notifier used after each insert.
        /// </summary>
        private CAVSP m_AVSP;
        private StatusPollingClient m_StatusPolling;
        /// <summary>
        /// Folder scanned for XML files; its path text is also replaced by m_CE_EDL_TREATED to
        /// build the archive path for each file.
        /// </summary>
        private string m_CE_EDL_TODO = "";
        private string m_CE_EDL_TREATED = "";
        private string[] m_FilesToImport;
        /// <summary>
        /// Machine IDs registered in Proceed, kept so that Stop can unregister each one; every run
        /// of Proceed appends to it again.
        /// </summary>
        private System.Collections.ArrayList MachineIDs;

        public string[] FilesToImport
        {
            get { return m_FilesToImport; }
            set { m_FilesToImport = value; }
        }

        /// <summary>
        /// _DEPRECATED is accepted but not stored. The class number is set after the base
        /// constructor has run.
        /// </summary>
        public GET_CE_EDL_JOB(CIpScheduler _parent, int _JobID, bool _IsPermanent, string _PeriodUnit, int _PeriodValue, int _DEPRECATED, CAVSP _AVSP, StatusPollingClient _StatusPolling)
            : base(_parent, _JobID, _IsPermanent, _PeriodUnit, _PeriodValue)
        {
            try
            {
                DEBUG_CLASS_ID = 52;

                MachineIDs = new System.Collections.ArrayList();
                m_AVSP = _AVSP;
                m_StatusPolling = _StatusPolling;


            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(DEBUG_CLASS_ID, _Exception);
            }
        }

        public override void Start()
        {
            SqlDataReader _DataReader = null;

            try
            {
                if (m_StopThread == true)
                {
                    if (m_IpRemoteDb == null)
                    {
                        m_IpRemoteDb = new CIpRemoteDb("GET_CE_EDL_JOB", DEBUG_CLASS_ID);
                    }

                    string strQuery = "SELECT [Key],[Value] FROM JobCaract, JobTypeCaract WHERE CaractID=ID AND JobID=@1";
                    string key;

                    if (m_IpRemoteDb.Select(ref _DataReader, strQuery, JobID) == TorvoLinReturnDefinition.TorvoLinCode.OK)
                    {

                        while (_DataReader.Read())
                        {
                            key = _DataReader.GetString(0);
                            if (key == "GET_CE_EDL_TODO")
                            {
                                m_CE_EDL_TODO = _DataReader.GetString(1);
                            }
                            else if (key == "GET_CE_EDL_TREATED")
                            {
                                m_CE_EDL_TREATED = _DataReader.GetString(1);
                            }
                        }
                        _DataReader.Close();
                        _DataReader = null;
                    }
                    else
                    {
                        CLog.Log.AddError(DEBUG_CLASS_ID, "Error during retreiving the job caract " + strQuery);
                    }
                    // Cleared before the thread starts so that Proceed's loop condition is already
                    // false when it is first checked.
                    m_StopThread = false;

                    // The second argument is the thread's maximum stack size in bytes.
                    m_Thread = new Thread(Proceed, 10240);
                    m_Thread.Name = "GET_CE_EDL_JOB - ID : " + JobID;
                    m_Thread.Start();
                }
            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(DEBUG_CLASS_ID, _Exception);
            }
            finally
            {
                if (_DataReader != null)
                {
                    CLog.Log.AddError(DEBUG_CLASS_ID, "_DataReader was still opened!! It has been closed.");
                    _DataReader.Close();
                    _DataReader = null;
                }
            }
        }
        /// <summary>
        /// Unregisters the recorded machines before the base Stop ends the thread; any exception
        /// from unregistering skips base.Stop, because both calls share one catch.
        /// </summary>
        public override void Stop()
        {
            try
            {
                foreach (uint item in MachineIDs)
                {
                    m_StatusPolling.UnregisterPlayChannel((byte)CIpRemoteCom.SocketStaticType.IPDirector, item);
                }

                base.Stop();
            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(DEBUG_CLASS_ID, _Exception);
            }
        }
        #region Thread Mehods

        /// <summary>
        /// Worker body. It returns after one pass when the job is not permanent, when m_StopThread
        /// is set, or when a sleep is interrupted. On return it destroys the database wrapper and
        /// tells the parent the job ended through JobFinished.
        /// </summary>
        void Proceed()
        {
            try
            {
                CLog.Log.AddLog(DEBUG_CLASS_ID, "Begin Proceed");

                m_Message = "registering connected LSMs";

                uint tmpMachineID;
                for (int i = 0; i < m_AVSP.InfoApplicationList.Count; i++)
                {
                    // Only entries with a static socket ID of 1 are registered; each one's machine
                    // ID is narrowed to a byte for RegisterPlayChannel.
                    if (((CIpRemoteCom.CInfoApplication)m_AVSP.InfoApplicationList[i]).IdSocketStatic != 1)
                        continue;

                    tmpMachineID = ((CIpRemoteCom.CInfoApplication)m_AVSP.InfoApplicationList[i]).IdMachine;

                    MachineIDs.Add(tmpMachineID);

                    if (m_StatusPolling.RegisterPlayChannel((byte)CIpRemoteCom.SocketStaticType.IPDirector, (byte)tmpMachineID) != TorvoLinReturnDefinition.TorvoLinCode.OK)
                        CLog.Log.AddError(DEBUG_CLASS_ID, "EVNETROJOB failed to register statuspolling");
                }

                string sTemp = System.IO.Directory.GetParent(m_CE_EDL_TODO).FullName;
                sTemp = System.IO.Directory.GetParent(sTemp).FullName;

                string[] sTmpFile = System.IO.Directory.GetDirectories(sTemp);

                FileInfo[] ControlRoomXmlFiles;

                while (m_StopThread == false)
                {
                    // Reset at the start of each pass, so the Error column written by
                    // UpdateLastExec reflects only that pass's files.
                    m_TerminateWithError = false;

                    m_Message = "Getting File List in " + m_CE_EDL_TODO;
                    ControlRoomXmlFiles = GetFilesToTreat();

                    for (int i = 0; i < ControlRoomXmlFiles.Length; i++)
                    {
                        // Checked between files, so a Stop takes effect after the current file
                        // instead of after the whole list.
                        if (m_StopThread == true)
                        {
                            break;
                        }
                        m_Message = "Processing file " + (i + 1) + "/" + ControlRoomXmlFiles.Length;
                        ProceedFile(ControlRoomXmlFiles[i].FullName);
                        Thread.Sleep(500);
                    }
                    m_Message = "UpdateLastExec";
                    // Runs after every pass, including one with no files, so LastExec, NextExec
                    // and the next sleep length are refreshed each time.
                    UpdateLastExec();

                    if (m_IsPermanent == true)
                    {
                        try
                        {
                            m_Message = "Sleeping";
                            // Stop's Interrupt lands here as ThreadInterruptedException, which
                            // ends the loop.
                            Thread.Sleep(m_SleepTime);
                        }
                        catch (ThreadInterruptedException)
                        {
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }

                m_Message = "Closing";

                m_IpRemoteDb.Destroy();
                m_IpRemoteDb = null;
                m_parent.JobFinished(m_JobID);

                CLog.Log.AddLog(DEBUG_CLASS_ID, "End Proceed");

            }
            catch (ThreadAbortException)
            {

            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(DEBUG_CLASS_ID, _Exception);
            }
        }

        void TreatedFile(string _filePath)
        {
            try
            {
                if (File.Exists(_filePath) == true)
                {                  
                    string _pathTreatedFile = "";
                    if (_filePath.Contains(m_CE_EDL_TODO) == true)
                    {
                        _pathTreatedFile = _filePath.Replace(m_CE_EDL_TODO, m_CE_EDL_TREATED);

                    }
                    else
                    {
                        throw new ApplicationException("Cannot archive file " + _filePath);
                    }

                    // Removes an earlier copy first, because File.Move throws when the destination
                    // already exists.
                    if (File.Exists(_pathTreatedFile) == true)
                    {
                        File.Delete(_pathTreatedFile);
                    }

                    File.Move(_filePath, _pathTreatedFile);
                }
            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(DEBUG_CLASS_ID, _Exception);
            }

        }

        void ProceedFile(string FilePath)
        {
            try
            {
                if(DoGetCleanEditEDL(FilePath) == true)
                {
                    CLog.Log.AddLog(DEBUG_CLASS_ID, "DoGetCleanEditEDL " + FilePath);
                    this.TreatedFile(FilePath);
                }
                else
                {
                    m_TerminateWithError = true;

                    CLog.Log.AddError(DEBUG_CLASS_ID, FilePath + " is not recognized as a meaningful XML file (CE Timeline) and is discarded by ProceedFile(string FilePath)");
                }
            }
            catch (Exception _Exception)
            {
                CLog.Log.AddException(DEBUG_CLASS_ID, _Exception);
                m_TerminateWithError = true;
            }
        }

        /// <summary>
        /// Returns false when the file is missing or when deserialization, the cast or the insert
        /// throws. The EVSEDL instance is passed by ref, so the deserializer fills or replaces it.
        /// </summary>
        internal bool DoGetCleanEditEDL(string _filePath)
        {
            
            bool _return = false;

            try
            {
                if (File.Exists(_filePath) == true)
                {

                    object evnetroTimeLine = new EVSEDL();
                    Evnetro.XML_SERIAL.DeSerialize(_filePath, ref evnetroTimeLine);

                    _return = this.CreateCleanEditTimeline((EVSEDL)evnetroTimeLine);
                }
            }
            catch (Exception _exception)
            {
                CLog.Log.AddException(DEBUG_CLASS_ID, _exception);
            }
            return _return;
        }
     
         #endregion Thread Methods

        /// <summary>
        /// Builds a CeTimeline from the parsed EVSEDL and inserts one CleanEditTimeline row from
        /// its fields. Only after a successful insert does it broadcast the identifier returned
        /// through Insert's out parameter and return true. A failed insert logs
        /// m_IpRemoteDb.QueryForDebug.
        /// </summary>
        internal bool CreateCleanEditTimeline(EVSEDL _dataCeTL)
        {          
            bool _returnResult = false;
            try
            {
                Evnetro.CeTimeline cleanedit = new CeTimeline(_dataCeTL);

                if (cleanedit != null)
                {
                    Int32 invalidIdentifier;
                    string strInsert = "INSERT INTO CleanEditTimeline (Name, Description, CreationDate, VideoFormat, Duration, Class, PlstFile) VALUES(@1, @2, @3, @4, @5, @6, @7)";

                    if (m_IpRemoteDb.Insert(out invalidIdentifier, strInsert, cleanedit.Name, cleanedit.Description, cleanedit.CreationDate, cleanedit.VideoFormat, cleanedit.Duration, cleanedit.TLClass, cleanedit.PlstFile) == TorvoLinReturnCode.General.Default.OK)
                    {                        
                        m_AVSP.IpClientEvnetroNotify.BroadCastCETimelineUpdated(invalidIdentifier);

                        _returnResult = true;
                    }
                    else
                    {
                        CLog.Log.AddError(DEBUG_CLASS_ID, m_IpRemoteDb.QueryForDebug);
                    }
                }

            }
            catch (Exception _exception)
            {
                CLog.Log.AddException(DEBUG_CLASS_ID, _exception);
            }

            return _returnResult;
        }

      

        #region Private Methods

        private FileInfo[] GetFilesToTreat()
        {
            return RenlaNix.BinaryHeap.Sort(m_CE_EDL_TODO, "*.xml");
        }

        #endregion Private Methods


        #region Constants

        enum ColumnWidth
        {
            ID               = 24,
            Status           = 04,
            StartedOn        = 08,
            Numero_Production= 14,
            Titre_Emission   = 24,
            Acronyme_Emission= 04,
            Commentaire      = 128,
            Nom_Sujet        = 24,
            ClipLouth        = 08
        }

        #endregion Constants
    }
}
