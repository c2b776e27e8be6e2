/*
 * Polls two input folders for XML messages and acts on each one by its file name, updating
 * EvnetroMetaDataProd rows, creating or renaming bins, writing reply files to the matching output
 * folder, then moving the input to ARCHIVE or ARCHIVE.ERROR. Start reads the folder paths and
 * settings from JobCaract and only then starts a worker thread on Proceed, so every path field is
 * set before the thread reads it. Proceed registers LSM machines with status polling, then loops,
 * purging old files and reporting disk use at fixed pass counts before handing each file to
 * ProceedFile. MachineIDs is shared by Proceed, CheckRemainingSpaceOnDisks and Stop, which
 * unregisters those machines. Most methods catch and log their own exceptions under m_ManagerId
 * instead of rethrowing.
 */
using CLog = Log.CLog;
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Collections;
using System.Text;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Windows.Forms;

using CAVSP;
using Evnetro;
using CIpRemoteDb;
using RenlaNix;
using TorvoLinReturnCode;
using IpSchedulerRemote;
using Log;
using CIpRemoteCom;

namespace IpSchedulerRemote
{
    /// <summary>
    /// EVNETRO JOB.
    /// </summary>
    [Serializable()]
    public class EVNETRO_JOB : CJob
    {
        /// <summary>
        /// Column widths; the Acronyme_Emission, Titre_Emission, Numero_Production and Commentaire
        /// values are the same limits TrimData applies as literal numbers.
        /// </summary>
        private enum ColumnWidth
        {
            ID = 24,
            Status = 4,
            StartedOn = 8,
            Numero_Production = 14,
            Titre_Emission = 24,
            Acronyme_Emission = 4,
            Commentaire = 256,
            Nom_Sujet = 24,
            ClipLouth = 8,
        }
        private enum MaxLength
        {
            /// <summary>
            /// Same value as TABLE_BIN_MAX_NAME, the full bin name length including any trailing
            /// xx/yy count.
            /// </summary>
            BinName = 24,
        }

        #region Public Properties
        public string[] FilesToImport
        {
            get
            {
                return m_FilesToImport;
            }
            set
            {
                m_FilesToImport = value;
            }
        }
        #endregion

        #region Private Handlers
        /// <summary>
        /// Subscribed in Start when the database wrapper is not yet connected, and called directly
        /// with null arguments when it already is. It only reads Status against CONNECTED, and any
        /// exception is logged rather than raised back to the wrapper.
        /// </summary>
        private void m_IpRemoteDb_StatusChanged(object sender, EventArgs e)
        {
            try
            {
                #region Initializing
                if (m_IpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                }
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
            }
        }
        #endregion

        #region Hard Coded
        /// <summary>
        /// Full bin name limit; MakeSureBareNameIsNotTooLong lowers it by RIGHT_PART's length for
        /// names that do not yet carry a count suffix.
        /// </summary>
        readonly int TABLE_BIN_MAX_NAME = 24;
        /// <summary>
        /// Proceed purges when its pass counter is a multiple of this, so on passes 0, 100, 200 and
        /// so on, which includes the very first pass.
        /// </summary>
        readonly int PURGE_EVERY = 100;
        /// <summary>
        /// Disk space is checked on passes 0, 10, 20 and so on of the Proceed loop.
        /// </summary>
        readonly int REMAIN_SPACE_EVERY = 10;
        /// <summary>
        /// Only its length (5) is used, to reserve room for the "00/00" suffix appended to bare bin
        /// names.
        /// </summary>
        readonly string RIGHT_PART = "00/00";
        #endregion

        #region Job Attributes
        /// <summary>
        /// Input folder for production messages; it is also the base from which Proceed finds the
        /// volume folders to purge.
        /// </summary>
        private string m_IP_IN = "";
        /// <summary>
        /// Folder that receives replies and acknowledgements for files read from m_IP_IN, and where
        /// INFO_SYS files are written.
        /// </summary>
        private string m_IP_OUT = "";
        /// <summary>
        /// Destination for files that were handled; ArchiveFile builds the target path by replacing
        /// the input folder text with this one.
        /// </summary>
        private string m_ARCHIVE = "";
        /// <summary>
        /// Destination for files that failed or were rejected, built the same way as m_ARCHIVE.
        /// </summary>
        private string m_ARCHIVE_ERROR = "";
        /// <summary>
        /// Second input folder, scanned after m_IP_IN on each pass with the same dispatch rules.
        /// </summary>
        private string m_IP_MON_IN = "";
        /// <summary>
        /// Reply folder for CHECK_ALIVE requests from m_IP_MON_IN and for every LIVE_BIT answer.
        /// </summary>
        private string m_IP_MON_OUT = "";
        /// <summary>
        /// Age limit in days for PurgeDirectory; stays 0 when the PurgeInDays key is absent, in
        /// which case files one day old or more are deleted.
        /// </summary>
        private int m_PURGE_IN_DAYS = 0;
        /// <summary>
        /// Studio that scopes every EvnetroMetaDataProd read and write and the broadcast sent after
        /// each change; stays -1 if the StudioID key is absent.
        /// </summary>
        private int m_StudioID = -1;
        private string m_StudioMembers = "";
        /// <summary>
        /// Last used-space percentage sent in INFO_SYS; a new file is written only when the
        /// computed value differs from this.
        /// </summary>
        private int m_RemainingDiskSpace = 0;
        #endregion

        #region Private Members
        /// <summary>
        /// Integer IDs parsed from the StudioMembers setting; stays null until that key has been
        /// read.
        /// </summary>
        private ArrayList StudioMembers;
        private CAVSP.CAVSP m_AVSP;
        private StatusPollingII.StatusPollingClient m_StatusPolling;
        private ArrayList m_KeywordTypes;
        private string[] m_FilesToImport;
        /// <summary>
        /// Boxed uint machine IDs of the LSM applications registered with status polling, filled by
        /// Proceed or CheckRemainingSpaceOnDisks and walked by Stop to unregister them.
        /// </summary>
        private ArrayList MachineIDs;
        /// <summary>Log category of this job (set by the constructor).</summary>
        internal int m_ManagerId;
        #endregion

        /// <summary>
        /// Only stores references and creates empty lists; the database connection is created later
        /// by Start. m_ManagerId is set first so that any exception here is logged under this job's
        /// category.
        /// </summary>
        public EVNETRO_JOB(CIpScheduler _parent
            , int _JobID
            , bool _IsPermanent
            , string _PeriodUnit
            , int _PeriodValue
            , int _DEPRECATED
            , CAVSP.CAVSP _AVSP, StatusPollingII.StatusPollingClient _StatusPolling)
            : base(_parent, _JobID, _IsPermanent, _PeriodUnit, _PeriodValue)
        {
            try
            {
                #region Document Constructor
                // Log category passed to every CLog call and to the database wrapper.
                m_ManagerId = 52;
                m_KeywordTypes = new ArrayList();
                MachineIDs = new ArrayList();
                //
                m_AVSP = _AVSP;
                // Kept for registering and unregistering play channels; CheckRemainingSpaceOnDisks
                // skips its machines when this is null.
                m_StatusPolling = _StatusPolling;
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
            }
        }

        #region CJob Members
        /// <summary>
        /// Restarts are guarded by m_StopThread: the body runs only while the job is stopped, and
        /// it clears the flag just before starting the thread, so a second call while the thread
        /// runs does nothing.
        /// </summary>
        public override void Start()
        {
            SqlDataReader Dr = null;
            try
            {
                #region Document Method
                if (m_StopThread)
                {
                    #region IpRemoteDb Initialization
                    // The wrapper is created once and reused; Proceed destroys and nulls it at the
                    // end of a normal run, so the next Start builds a fresh one.
                    if (m_IpRemoteDb == null)
                    {
                        m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("EVNETRO_JOB", m_ManagerId);
                        if (m_IpRemoteDb.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)	// not connected
                        {
                            m_IpRemoteDb.StatusChanged += new EventHandler(m_IpRemoteDb_StatusChanged);
                        }
                        else
                        {
                            m_IpRemoteDb_StatusChanged(null, null);
                        }
                    }
                    #endregion

                    #region Retrieving Caracts
                    // Each row is one Key/Value pair for this job. Unknown keys are ignored, and
                    // if a key appears twice the later row overwrites the earlier value.
                    string SQL = "SELECT [Key],[Value] FROM JobCaract, JobTypeCaract WHERE CaractID=ID AND JobID=@1";
                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CEV = TorvoLinReturnCode.General.Default.NOT_OK;
                    // The job ID fills @1; when the select fails the error is logged and the
                    // thread still starts with whatever values the fields already hold.
                    CEV = m_IpRemoteDb.Select(ref Dr, SQL, this.JobID);
                    if (CEV == TorvoLinReturnCode.General.Default.OK)
                    {
                        while (Dr.Read())
                        {
                            string Key = Dr.GetString(0);
                            if (Key == "IP.IN")
                            {
                                m_IP_IN = Dr.GetString(1);
                            }
                            else if (Key == "IP.OUT")
                            {
                                m_IP_OUT = Dr.GetString(1);
                            }
                            else if (Key == "ARCHIVE")
                            {
                                m_ARCHIVE = Dr.GetString(1);
                            }
                            else if (Key == "ARCHIVE.ERROR")
                            {
                                m_ARCHIVE_ERROR = Dr.GetString(1);
                            }
                            else if (Key == "IP.MON.IN")
                            {
                                m_IP_MON_IN = Dr.GetString(1);
                            }
                            else if (Key == "IP.MON.OUT")
                            {
                                m_IP_MON_OUT = Dr.GetString(1);
                            }
                            else if (Key == "PurgeInDays")
                            {
                                // A non-numeric value throws out of the read loop into the catch
                                // below, so the worker thread is not started and the finally block
                                // closes the reader.
                                m_PURGE_IN_DAYS = Convert.ToInt32(Dr.GetString(1).Trim());
                            }
                            else if (Key == "StudioID")
                            {
                                m_StudioID = Convert.ToInt32(Dr.GetString(1).Trim());
                            }
                            else if (Key == "StudioMembers")
                            {
                                m_StudioMembers = Dr.GetString(1).Trim();
                                // The raw text is kept in m_StudioMembers and parsed into the
                                // integer list at the same time.
                                StudioMembers = GetStudioMembers(m_StudioMembers);
                            }
                        }
                        // Nulled after closing so the finally block can tell a normal finish from
                        // a read that ended early.
                        Dr.Close();
                        Dr = null;
                    }
                    else
                    {
                        CLog.Log.AddError(m_ManagerId, "Error during retreiving the job caract " + SQL);
                    }
                    #endregion

                    #region Job Start
                    // Cleared before the thread exists so that Proceed's while condition is
                    // already true when it starts.
                    m_StopThread = false;
                    // The second argument is the thread's maximum stack size in bytes.
                    m_Thread = new Thread(new ThreadStart(this.Proceed), 10240);
                    m_Thread.Name = "EVNETRO_JOB - ID : " + this.JobID;
                    m_Thread.Start();
                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
            }
            finally
            {
                // On the normal path the reader is already closed and null, so a reader still open
                // here means reading stopped early, usually through an exception.
                if (Dr != null)
                {
                    CLog.Log.AddError(this.m_ManagerId, "_DataReader was still opened!! It has been closed.");
                    Dr.Close();
                    Dr = null;
                }
            }
        }

        /// <summary>
        /// Parses a semicolon-separated list of integers, skipping bad entries. For "3;;7;x" the
        /// result is 3 and 7: the empty entry fails the length test and "x" throws inside the inner
        /// try, which drops it. A null argument ends in the outer catch and an empty list.
        /// </summary>
        private ArrayList GetStudioMembers(string strSM)
        {
            try
            {
                ArrayList TmpStudioMembers = new ArrayList();

                string[] candidateIDs = strSM.Split(';');
                foreach (string candidate in candidateIDs)
                {
                    try
                    {
                        if (candidate.Length > 0) // candidateIDs can contain empty entries
                            TmpStudioMembers.Add(Convert.ToInt32(candidate));
                    }
                    catch { }
                }
                return TmpStudioMembers;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
                return new ArrayList();
            }
        }

        /// <summary>
        /// Each machine registered by Proceed or CheckRemainingSpaceOnDisks is unregistered before
        /// the base stop runs. An exception from one unregister call skips the remaining machines
        /// and base.Stop, since both sit in the same try.
        /// </summary>
        public override void Stop()
        {
            try
            {
                #region Document Method


                foreach (uint id in MachineIDs)
                {
                    m_StatusPolling.UnregisterPlayChannel((byte)StatusPollingII.IpuDataDefinitions.IpuApplicationDefinition.IP_STUDIO_ADAPTER_ID, id);

                }

                base.Stop();
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Worker thread body. It runs one pass for a non-permanent job, or repeats passes
        /// separated by m_SleepTime until m_StopThread is set or the sleep is interrupted.
        /// m_Message is updated before each step to show what the job is doing.
        /// </summary>
        private void Proceed()
        {
            try
            {
                #region Document Methode
                CLog.Log.AddLog(m_ManagerId, "Begin Proceed");

                // Only applications whose IdSocketStatic equals LSM_ID are registered; the machine
                // ID is kept even when registration fails, so Stop will still try to unregister
                // it.
                m_Message = "registering connected LSMs";
                uint machineID;
                for (int i = 0; i < m_AVSP.InfoApplicationList.Count; i++)
                {
                    if (((CInfoApplication)m_AVSP.InfoApplicationList[i]).IdSocketStatic != StatusPollingII.IpuDataDefinitions.IpuApplicationDefinition.LSM_ID)
                        continue;
                    machineID = ((CInfoApplication)m_AVSP.InfoApplicationList[i]).IdMachine;
                    MachineIDs.Add(machineID);
                    // The machine ID is narrowed to byte for registration, so only its low eight
                    // bits are sent.
                    if (m_StatusPolling.RegisterPlayChannel
                                (StatusPollingII.IpuDataDefinitions.IpuApplicationDefinition.IP_STUDIO_ADAPTER_ID
                                       , (byte)machineID) != TorvoLinReturnCode.General.Default.OK)
                        CLog.Log.AddError(this.m_ManagerId, "EVNETROJOB failed to register statuspolling");
                }


                // Goes two directory levels above the input folder, and the subfolders found there
                // are the ones purged. For an input folder D:\Data\Vol1\IN this gives D:\Data, and
                // each subfolder of D:\Data is purged. The list is read once per thread, so
                // folders added later are not purged.
                string dirParentFullPath = Directory.GetParent(m_IP_IN).FullName;
                dirParentFullPath = Directory.GetParent(dirParentFullPath).FullName;

                string[] listOfVolumePath = Directory.GetDirectories(dirParentFullPath);

                FileInfo[] FilesToProceed;

                // Starting at -1 makes the first pass number 0, so both the purge and the disk
                // check run on the very first pass.
                int j = -1;
                while (!m_StopThread)
                {
                    ++j;
                    // Reset each pass; ProceedFile sets it when a file is rejected or throws.
                    m_TerminateWithError = false;

                    if (j % PURGE_EVERY == 0)
                    {
                        m_Message = "Purging Directories.";
                        foreach (string item in listOfVolumePath)
                        {
                            PurgeDirectory(item, m_PURGE_IN_DAYS);
                        }
                    }
                    if (j % REMAIN_SPACE_EVERY == 0)
                    {
                        m_Message = "Checking Remaining Space on Disks.";
                        CheckRemainingSpaceOnDisks();
                    }

                    m_Message = "Getting File List in " + m_IP_IN;
                    FilesToProceed = GetFilesToTreat();
                    for (int i = 0; i < FilesToProceed.Length; ++i)
                    {
                        // Checked before each file so that a stop request takes effect between
                        // files instead of after the whole list.
                        if (m_StopThread)
                            break;
                        m_Message = "Processing file " + (i + 1) + "/" + FilesToProceed.Length;
                        ProceedFile(FilesToProceed[i].FullName);
                        // Half a second pause between files in the same folder.
                        Thread.Sleep(500);
                    }

                    m_Message = "Getting File List in " + m_IP_MON_IN;
                    // Monitor files go through the same ProceedFile dispatch; only the reply
                    // folders chosen later depend on which input folder the file came from.
                    FilesToProceed = GetOtherFilesToTreat();
                    for (int i = 0; i < FilesToProceed.Length; ++i)
                    {
                        if (m_StopThread)
                            break;
                        m_Message = "Processing file " + (i + 1) + "/" + FilesToProceed.Length;
                        ProceedFile(FilesToProceed[i].FullName);
                        Thread.Sleep(500);
                    }


                    m_Message = "UpdateLastExec";
                    UpdateLastExec();

                    // Permanent jobs sleep and loop again; an interrupt during the sleep ends the
                    // loop and the normal shutdown steps below still run.
                    if (m_IsPermanent)
                    {
                        try
                        {
                            m_Message = "Sleeping";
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
                // Reached only by leaving the loop; a thread abort or any other exception skips
                // these steps, so the wrapper is not destroyed and the parent is not told the job
                // finished.
                m_IpRemoteDb.Destroy();
                m_IpRemoteDb = null;

                // Tells the scheduler this job's run ended, after the database wrapper has been
                // released.
                m_parent.JobFinished(this.m_JobID);

                CLog.Log.AddLog(this.m_ManagerId, "End Proceed");
                #endregion
            }
            catch (ThreadAbortException)
            {
                return;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
            }
        }

        /// <summary>
        /// Moves a handled input file into m_ARCHIVE, keeping its relative path. With IP.IN
        /// D:\Data\Vol1\IN and ARCHIVE D:\Data\Vol1\ARCH, D:\Data\Vol1\IN\a_new_prod.xml moves to
        /// D:\Data\Vol1\ARCH\a_new_prod.xml. A missing source returns silently, which lets handlers
        /// call archive methods twice without error.
        /// </summary>
        private void ArchiveFile(string _filePath)
        {
            try
            {
                #region Document Method
                if (!System.IO.File.Exists(_filePath)) return;
                string destPath = "";
                // m_IP_IN is tested first, and Replace is case-sensitive and swaps every
                // occurrence of the folder text in the path.
                if (_filePath.Contains(m_IP_IN))
                {
                    destPath = _filePath.Replace(m_IP_IN, m_ARCHIVE);
                }
                else if (_filePath.Contains(m_IP_MON_IN))
                {
                    destPath = _filePath.Replace(m_IP_MON_IN, m_ARCHIVE);
                }
                else
                {
                    throw new ApplicationException("Cannot archive file " + _filePath);
                }
                // File.Move throws when the target exists, so an older archived copy with the same
                // name is deleted first.
                if (System.IO.File.Exists(destPath)) System.IO.File.Delete(destPath);
                System.IO.File.Move(_filePath, destPath);
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
            }
        }

        /// <summary>
        /// moves file which was not properly handled 
        /// </summary>
        /// <param name="_filePath"></param>
        /// <returns></returns>
        private void ArchiveFileError(string _filePath)
        {
            try
            {
                #region Document Method
                // Same path mapping and overwrite rule as ArchiveFile, but into m_ARCHIVE_ERROR;
                // the file is left in place when its path matches neither input folder.
                if (!System.IO.File.Exists(_filePath)) return;
                string destPath = "";
                if (_filePath.Contains(m_IP_IN))
                {
                    destPath = _filePath.Replace(m_IP_IN, m_ARCHIVE_ERROR);
                }
                else if (_filePath.Contains(m_IP_MON_IN))
                {
                    destPath = _filePath.Replace(m_IP_MON_IN, m_ARCHIVE_ERROR);
                }
                else
                {
                    throw new ApplicationException("Cannot error archive file " + _filePath);
                }
                if (System.IO.File.Exists(destPath)) System.IO.File.Delete(destPath);
                System.IO.File.Move(_filePath, destPath);
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
            }
        }

        /// <summary>
        /// Chooses the handler from lower-cased substrings of the full path, folders included,
        /// testing them in a fixed order, so the first match wins. A file whose path contains both
        /// "suppr" and "new_prod.xml" goes to DoNEW_PROD. Unmatched files go to ARCHIVE.ERROR and
        /// set the error flag.
        /// </summary>
        private void ProceedFile(String FilePath)
        {
            try
            {
                #region Document Method
                if (FilePath.ToLower().Contains("check_alive.xml"))
                {
                    #region Proceed File CHECK_ALIVE
                    DoCheckAlive(FilePath);
                    // Logged after the handler returns whether or not it succeeded, since each
                    // handler catches its own exceptions.
                    CLog.Log.AddLog(m_ManagerId, "CheckAlive " + FilePath);
                    #endregion
                }
                else if (FilePath.ToLower().Contains("new_prod.xml"))
                {
                    #region Proceed File NEW_PROD
                    DoNEW_PROD(FilePath);
                    CLog.Log.AddLog(m_ManagerId, "NewProd " + FilePath);
                    #endregion
                }
                else if (FilePath.ToLower().Contains("update_prod_status.xml"))
                {
                    #region Proceed File UPDATE_PROD_STATUS
                    DoUPDATE_PROD_STATUS(FilePath);
                    CLog.Log.AddLog(m_ManagerId, "UpdateProdStatus " + FilePath);
                    #endregion
                }
                else if (FilePath.ToLower().Contains("populate_bin.xml"))
                {
                    #region Proceed File POPULATE_BIN
                    DoPOPULATE_BIN(FilePath);
                    CLog.Log.AddLog(m_ManagerId, "PopulateBin " + FilePath);
                    #endregion
                }
                else if (FilePath.ToLower().Contains("live_bit.xml"))
                {
                    #region Proceed File live_Bit
                    DoLIVE_BIT(FilePath);
                    CLog.Log.AddLog(m_ManagerId, "LiveBit " + FilePath);
                    #endregion
                }
                else if (FilePath.ToLower().Contains("suppr"))
                {
                    #region Proceed File Suppr
                    DoSUPP_ENR(FilePath);
                    CLog.Log.AddLog(m_ManagerId, "SuppEnr " + FilePath);
                    #endregion
                }
                else
                {
                    #region ignore Random Extra XML File
                    ArchiveFileError(FilePath);
                    m_TerminateWithError = true;
                    CLog.Log.AddError(m_ManagerId, FilePath + " is not recognized as a meaningful XML file and is discarded by ProceedFile(string FilePath)");
                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Handlers log their own failures, so this catch only sees exceptions raised
                // outside their try blocks.
                CLog.Log.AddException(m_ManagerId, ex);
                m_TerminateWithError = true;
            }
        }

        /// <summary>
        /// Get the capacity of the disks of the registered machines and calculate the used percentage
        /// = 100 - (total space remaining / total capacity)
        /// </summary>
        internal void CheckRemainingSpaceOnDisks()
        {
            try
            {
                #region Document Method
                // Running sums of total and free capacity over all registered machines, in the
                // units GetMulticamCapacity reports.
                int maxDisk = 0;
                int remainDisk = 0;
                int remainingDiskSpace;


                // With no machines registered yet, registration is attempted and the method
                // returns without measuring; a later call does the measurement. If no LSM
                // application is known, this branch runs on every call.
                if (MachineIDs.Count == 0)
                {
                    for (int i = 0; i < m_AVSP.InfoApplicationList.Count; i++)
                    {
                        if (((CInfoApplication)m_AVSP.InfoApplicationList[i]).IdSocketStatic != StatusPollingII.IpuDataDefinitions.IpuApplicationDefinition.LSM_ID)
                            continue;
                        uint machineID = ((CInfoApplication)m_AVSP.InfoApplicationList[i]).IdMachine;
                        MachineIDs.Add(machineID);
                        if (m_StatusPolling.RegisterPlayChannel
                                    (StatusPollingII.IpuDataDefinitions.IpuApplicationDefinition.IP_STUDIO_ADAPTER_ID,
                                           (byte)machineID) != TorvoLinReturnCode.General.Default.OK)
                            CLog.Log.AddError(this.m_ManagerId, "EVNETROJOB failed to register statuspolling");

                    }
                    return;
                }
                foreach (uint id in MachineIDs)
                {

                    if (m_StatusPolling == null)
                        continue;
                    IpdDataObject.MulticamCapacity info = StatusPollingII.StatusPollingClient.GetMulticamCapacity(id);

                    // A machine counts only when it reports both total and free capacity above
                    // zero, so one with no free space is left out of both sums.
                    if (info != null && info.CapacitéTotale > 0 && info.CapacitéLibre > 0)
                    {
                        maxDisk += info.CapacitéTotale;
                        remainDisk += info.CapacitéLibre;
                    }
                }


                // Nothing usable was reported, so no file is written and the previous value stays.
                if (remainDisk < 1 || maxDisk < 1) return;
                // Integer division rounds the free share down to a multiple of ten. With 37 free
                // out of 100: 37 * 10 / 100 = 3, times 10 gives 30, and the used value below is
                // 100 - 30 = 70.
                remainingDiskSpace = (remainDisk * 10 / maxDisk) *10;
                remainingDiskSpace = 100 - remainingDiskSpace;//get % use space ...not free
                // Since m_RemainingDiskSpace starts at 0, a first result of 0 percent used writes
                // no file.
                if (remainingDiskSpace == m_RemainingDiskSpace)
                    return;
                // Old INFO_SYS files are removed before the new one is sent, so the output folder
                // holds one current report.
                m_RemainingDiskSpace = remainingDiskSpace;

                // purge
                PurgeOldINFO_SYS(m_IP_OUT);

                //write file
                Evnetro.Evnetro.Send_INFO_SYS(m_RemainingDiskSpace, m_IP_OUT);
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
            }
        }

        /// <summary>
        /// Delete all files in a dir older than N days
        /// </summary>
        /// <param name="fullPathToDir"></param>
        /// <param name="purgeInDays"></param>
        internal void PurgeDirectory(string fullPathToDir, int purgeInDays)
        {
            try
            {
                #region Document Method
                if (!System.IO.Directory.Exists(fullPathToDir)) return;
                int yearNow = DateTime.Now.Year;
                int yourFilesAge = 0;
                // Only files directly inside the folder are listed; subfolders are not entered.
                string[] files = System.IO.Directory.GetFiles(fullPathToDir);
                foreach (string filepath in files)
                {
                    System.IO.FileInfo info = new System.IO.FileInfo(filepath);
                    yourFilesAge = (yearNow - info.CreationTime.Year) * 365 + DateTime.Now.DayOfYear - info.CreationTime.DayOfYear;
                    // A negative age, such as a creation time in the future, throws and stops the
                    // purge of this folder, so the remaining files in it are not checked.
                    if (yourFilesAge < 0)
                        throw new ApplicationException("Logical error in PurgeDirectory. Value of diffInDays is: " + Convert.ToString(yourFilesAge));
                    // Strictly greater: with purgeInDays 7, a file aged 7 stays and one aged 8 is
                    // deleted.
                    if (yourFilesAge > purgeInDays)
                        System.IO.File.Delete(filepath);
                }
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
            }
        }

        /// <summary>
        /// Delete all INFO_SYS.xml files in a dir
        /// </summary>
        /// <param name="fullPathToDir"></param>
        internal void PurgeOldINFO_SYS(string fullPathToDir)
        {

            try
            {
                #region Document Method
                if (!System.IO.Directory.Exists(fullPathToDir)) return;

                string[] files = System.IO.Directory.GetFiles(fullPathToDir);
                foreach (string filepath in files)
                {
                    // Upper-casing makes the test case-insensitive, and any name containing
                    // INFO_SYS.XML matches, including ones with a prefix.
                    if (filepath.ToUpper().Contains("INFO_SYS.XML"))
                        System.IO.File.Delete(filepath);
                }
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
            }
        }

        /// <summary>
        /// answer back to EVNETRO with the same filename content. ACK=1 in the returned message
        /// </summary>
        /// <param name="_filePath"></param>
        internal void DoCheckAlive(string _filePath)
        {
            try
            {
                #region Document Method
                // The request is archived before the reply is written, and a failed deserialize
                // leaves the file in place because the catch below does not move it, so it is read
                // again on the next pass.
                if (!System.IO.File.Exists(_filePath)) return;

                Object check_alive = new CHECK_ALIVE();
                Evnetro.XML_SERIAL.DeSerialize(_filePath, ref check_alive); //load the file

                ArchiveFile(_filePath);
                // An incoming ACK of 1 is logged as an error, but the reply is still sent with ACK
                // set to 1.
                if (((CHECK_ALIVE)check_alive).ACK == 1)
                {
                    CLog.Log.AddError(m_ManagerId, "Received an CHECK_ALIVE.XML file in IP_IN where ACK = 1. Proceeding anyway...");
                }
                ((CHECK_ALIVE)check_alive).ACK = 1;

                // The reply keeps the incoming file name and only swaps IP.IN for IP.OUT, or
                // IP.MON.IN for IP.MON.OUT when the request came from the monitor folder.
                string _destPath = _filePath.Contains(m_IP_IN) ? _filePath.Replace(m_IP_IN, m_IP_OUT) : _filePath.Replace(m_IP_MON_IN, m_IP_MON_OUT);
                // Deleted first so the reply replaces any earlier one with the same name.
                if (System.IO.File.Exists(_destPath)) System.IO.File.Delete(_destPath);
                Evnetro.XML_SERIAL.Serialize(_destPath, check_alive);


                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
            }
        }

        /// <summary>
        /// Handles a new production: derives a bare bin name from Code_BIN, makes sure that bin
        /// exists, stores the production row, then acknowledges status 60, 40 or 50 with 61, 41 or
        /// 51. Any failure sends the file to ARCHIVE.ERROR.
        /// </summary>
        internal void DoNEW_PROD(string _filePath)
        {
            int binId = 0;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                if (!System.IO.File.Exists(_filePath)) return;

                string binName;

                Object dataProd = new META_DATA_PROD();
                Evnetro.XML_SERIAL.DeSerialize(_filePath, ref dataProd); //load the file

                META_DATA_PROD pdataProd = (META_DATA_PROD)dataProd;
                // Fields are cut to their column limits before the bin lookup and the database
                // write.
                TrimData(ref pdataProd);

                string rightPart = "";
                bool isTooLong = false;
                // Strips a trailing count such as "03/10", so "MYSHOW 03/10" becomes "MYSHOW"
                // before the length check.
                binName = RemoveRightPartOfName( pdataProd.Code_BIN.Trim(), out rightPart);
                // A bare name longer than 19 characters is rejected rather than stored cut; the
                // logged name is already the cut one.
                binName = MakeSureBareNameIsNotTooLong(binName, out isTooLong);
                    if (isTooLong)
                    {
                        ArchiveFileError(_filePath);
                        CLog.Log.AddError(m_ManagerId, String.Format("{0} is too long for a bin name", binName));
                    return;
                }
                BinManager.BinManager.Instance.GetBinIDFromTSRName(binName, out binId);
                // Any ID below 1 is treated as no bin; a new one is created with an empty "00/00"
                // count, as in "MYSHOW00/00".
                if (binId < 1) // does not exist
                {
                    ret = BinManager.BinManager.Instance.NewBin(0, String.Format("{0}00/00", binName), out binId);
                    if (ret != TorvoLinReturnCode.General.Default.OK)
                    {
                        throw new ApplicationException("File moved to archive error. Cannot create bin: " + pdataProd.Code_BIN);
                    }

                }


                #region process status column in order to know how to treat XML file
                // The row is written and clients are notified before the status is checked, so an
                // unsupported status still reaches the database before the file is rejected.
                if (WriteNewProdToDB(pdataProd, binId, System.IO.Path.GetFileName(_filePath)))
                {
                    m_AVSP.IpClientEvnetroNotify.BroadCastEvnetroUpdated(m_StudioID);
                    CLog.Log.AddLog(m_ManagerId, "Raise an Event to indicate table EvnetroMetaDataProd has been updated");

                    // Each accepted status is answered with the same value plus one.
                    switch (pdataProd.Status)
                    {
                        case 60:
                            //send ack 61
                            Evnetro.Evnetro.Send_ACK(1, pdataProd.Numero_Production, pdataProd.UniqueID, 61, _filePath, m_IP_OUT);
                            break;

                        case 40:
                            //send ack 41
                            Evnetro.Evnetro.Send_ACK(1, pdataProd.Numero_Production, pdataProd.UniqueID, 41, _filePath, m_IP_OUT);
                            break;

                        case 50:
                            //send ack 51
                            Evnetro.Evnetro.Send_ACK(1, pdataProd.Numero_Production, pdataProd.UniqueID, 51, _filePath, m_IP_OUT);
                            break;

                        default:
                            // The file is moved before the throw, so the catch's second
                            // ArchiveFileError call finds no file and returns.
                            ArchiveFileError(_filePath);
                            throw new ApplicationException("File: " + _filePath + " has an invalid status value which is: " + pdataProd.Status);
                    }

                    ArchiveFile(_filePath);
                    return;
                }
                // Reached when the row could not be written; the catch below moves the file to
                // ARCHIVE.ERROR.
                throw new ApplicationException("Could not handle " + _filePath + " properly. File remains in the IP.IN directory");
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
                ArchiveFileError(_filePath);
            }
        }

        /// <summary>
        /// Stores a new status for an existing production, notifies clients, then files the message
        /// by that status: 44, 46, 54, 61 and 64 go to ARCHIVE, while 49, 59, 69 and any other
        /// value go to ARCHIVE.ERROR. Unknown values are still written to the database before being
        /// rejected.
        /// </summary>
        internal void DoUPDATE_PROD_STATUS(string _filePath)
        {
            try
            {
                #region Document Method
                if (!System.IO.File.Exists(_filePath)) return;

                Object dataProd = new UPDATE_PROD_STATUS();
                Evnetro.XML_SERIAL.DeSerialize(_filePath, ref dataProd); //load the file

                UPDATE_PROD_STATUS pdataProd = (UPDATE_PROD_STATUS)dataProd;

                // Cut to 14 characters, the same limit TrimData applies to this field.
                if (pdataProd.Numero_Production.Length > 14) pdataProd.Numero_Production = pdataProd.Numero_Production.Remove(14);

                // False when no matching row was changed or the query failed, which sends the file
                // to ARCHIVE.ERROR through the throw below.
                if (UpdateStatusInDB(pdataProd.New_Status, pdataProd.UniqueID))
                {
                    m_AVSP.IpClientEvnetroNotify.BroadCastEvnetroUpdated(m_StudioID);
                    switch (pdataProd.New_Status)
                    {
                        case 44:
                        case 46:
                            ArchiveFile(_filePath);
                            break;
                        case 49:
                            ArchiveFileError(_filePath);
                            break;
                        case 54:
                            ArchiveFile(_filePath);
                            break;
                        case 59:
                            ArchiveFileError(_filePath);
                            break;
                        case 61:
                            ArchiveFile(_filePath);
                            break;
                        case 64:
                            ArchiveFile(_filePath);
                            break;
                        case 69:
                            ArchiveFileError(_filePath);
                            break;
                        default:
                            ArchiveFileError(_filePath);
                            throw new ApplicationException("File: " + _filePath + " has an invalid new_status value which is: " + pdataProd.New_Status);
                    }
                    return;
                }
                throw new ApplicationException("did not find numProd in DB. File moved to Archive Error: " + _filePath);
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
                ArchiveFileError(_filePath);
            }
        }

        /// <summary>
        /// Handles bin population in two stages keyed on Status. 120 creates the bin or raises its
        /// total count and replies with 121 and the bin ID; 124 inserts one clip into that bin and
        /// raises its current count; 129 is sent to ARCHIVE.ERROR. Counts live in the bin name as
        /// current/total, as in "MYSHOW02/05".
        /// </summary>
        internal void DoPOPULATE_BIN(string _filePath)
        {
            int codeBin = -1;
            int serNum = 0;
            int binId = -1;
            string binName = "";
            string newBinName;
            string rightPart = "";
            try
            {
                #region Document Method
                if (!System.IO.File.Exists(_filePath)) return;
                Object dataProd = new POPULATE_BIN();
                Evnetro.XML_SERIAL.DeSerialize(_filePath, ref dataProd); //load the file
                POPULATE_BIN popbin = (POPULATE_BIN)dataProd;

                // A numeric IDBin means the bin already exists and its stored name is used; a
                // non-numeric or empty IDBin falls back to Code_Bin.
                if (popbin.IDBin != "")
                {
                    try
                    {
                        int idBin = Convert.ToInt32(popbin.IDBin);
                        binName = RemoveRightPartOfName(idBin, out rightPart);
                    }
                    catch
                    {
                        binName = RemoveRightPartOfName(popbin.Code_Bin.Trim(), out rightPart);
                    }
                }
                else
                {
                    binName = RemoveRightPartOfName(popbin.Code_Bin.Trim(), out rightPart);
                }
                bool isTooLong = false;
                binName = MakeSureBareNameIsNotTooLong(binName, out isTooLong);
                if (isTooLong)
                {
                    ArchiveFileError(_filePath);
                    // The limit is 19 characters because five more are reserved for the xx/yy
                    // suffix.
                    CLog.Log.AddError(m_ManagerId, String.Format("{0} (truncated) is too long for a bin name. Max length is 19 chars without the ending 00/00", binName));
                    return;
                }

                switch (popbin.Status)
                {
                    case 120:
                        //prepare for insertion (create a new bin, same as DoNewProd
                        BinManager.BinManager.Instance.GetBinIDFromTSRName(binName, out binId);
                        // Only -1 counts as missing here. A new bin starts at "00/01", meaning no
                        // clips inserted out of one expected.
                        if (binId == -1) // does not exist
                        {
                            newBinName = String.Format("{0}00/01", binName);
                            // The nested set tree is refreshed before a bin is created here, which
                            // DoNEW_PROD does not do.
                            BinManager.BinManager.Instance.RefreshNestedSetTree();
                            BinManager.BinManager.Instance.NewBin(0, newBinName, out binId);
                        }
                        else
                        {
                            newBinName = "";
                            BinManager.BinManager.Instance.GetBinName(binId, ref newBinName);
                            // An existing bin gets its total raised by one: "MYSHOW02/05" is
                            // renamed "MYSHOW02/06".
                            newBinName = IncrementTotalNumberOfClips(newBinName);

                            BinManager.BinManager.Instance.RenameBin(binId, newBinName, true);


                        }

                        //change Code_Bin to make it fit w/ DB
                        popbin.Code_Bin = newBinName;

                        //change BinID to the newly created one
                        popbin.IDBin = Convert.ToString(binId);


                        //send ack
                        Evnetro.Evnetro.Send_POPULATE_BIN(popbin, 121, binId, _filePath, m_IP_OUT);
                        break;


                    case 124:
                        //grab unique id and serial number
                        try
                        {
                            serNum = Convert.ToInt32(popbin.SerNum);
                        }
                        catch { }

                        codeBin = BinManager.BinManager.Instance.GetAssetIDFromVarID(serNum, popbin.ClipVarID);
                        // Converted before the clip ID is checked, so a non-numeric IDBin fails
                        // here and goes to ARCHIVE.ERROR.
                        binId = Convert.ToInt32(popbin.IDBin);
                        //insert clip in DB (binId is the bin created in the previous state)
                        if (codeBin == -1)
                            throw new ApplicationException("Cannot get Clip ID from VarID");
                        if (BinManager.BinManager.Instance.InsertElemInBin(binId, codeBin, RenlaNix.CIPRemoteConstants.BinElemType.CLIP, true) != TorvoLinReturnCode.General.Default.OK)
                        {
                            ArchiveFileError(_filePath);
                            throw new ApplicationException(string.Format("Cannot insert clip ID {0} in Bin ID {1}", codeBin, binId));
                        }
                        // increment number of clips in bin in DB.
                        newBinName = "";
                        BinManager.BinManager.Instance.GetBinName(binId, ref newBinName);
                        // After a successful insert the current count rises by one: "MYSHOW02/06"
                        // becomes "MYSHOW03/06".
                        newBinName = IncrementCurrentNumberOfClips(newBinName);
                        BinManager.BinManager.Instance.RenameBin(binId, newBinName, true);
                        break;

                    case 129:
                        // The file is already gone when ArchiveFile below runs, so that call
                        // returns at once.
                        ArchiveFileError(_filePath);
                        break;

                    default:
                        // Unknown statuses throw, and the catch sends the file to ARCHIVE.ERROR.
                        throw new ApplicationException("File: " + _filePath + " has an invalid status value which is: " + popbin.Status);
                }
                ArchiveFile(_filePath);
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
                ArchiveFileError(_filePath);
            }
        }


        /// <summary>
        /// answer back to EVNETRO proper LIVE_BIT.XML content
        /// </summary>
        /// <param name="_filePath"></param>
        internal void DoLIVE_BIT(string _filePath)
        {
            try
            {
                #region Document Method
                // The request is archived before any status is computed, so a later failure leaves
                // no file in ARCHIVE.ERROR and sends no reply.
                if (!System.IO.File.Exists(_filePath)) return;

                Object dataLive = new LIVE_BIT();
                Evnetro.XML_SERIAL.DeSerialize(_filePath, ref dataLive); //load the file

                LIVE_BIT pdataLive = (LIVE_BIT)dataLive;

                ArchiveFile(_filePath);

                // Each item is reset to "0", except SERVER_ID items, which are "1" when at least
                // one application is known. This loop does not skip empty NumAppli values, so a
                // non-numeric one throws and ends the method.
                for (int i = 0; i < pdataLive.Items.Length; ++i)
                {
                    if (m_AVSP.InfoApplicationList.Count > 0)
                    {
                        if (Convert.ToInt32(pdataLive.Items[i].NumAppli) == StatusPollingII.IpuDataDefinitions.IpuApplicationDefinition.SERVER_ID)
                        {
                            pdataLive.Items[i].Status = "1";
                            continue;
                        }
                    }
                    pdataLive.Items[i].Status = "0";
                }

                for (int i = 0; i < m_AVSP.InfoApplicationList.Count; ++i)
                {
                    uint machineID = ((CInfoApplication)m_AVSP.InfoApplicationList[i]).IdMachine;
                    int IdSocketStatic = ((CInfoApplication)m_AVSP.InfoApplicationList[i]).IdSocketStatic;
                    string nuser_to_check = ((CInfoApplication)m_AVSP.InfoApplicationList[i]).SerialNum;

                    // An item becomes "1" when both its routing number and application number
                    // match a known application; items with either field empty are skipped.
                    for (int l = 0; l < pdataLive.Items.Length; ++l)
                    {
                        if (pdataLive.Items[l].NumRoutage.Length == 0)
                            continue;
                        if (pdataLive.Items[l].NumAppli.Length == 0)
                            continue;
                        if (Convert.ToInt32(pdataLive.Items[l].NumRoutage) == machineID
                            && Convert.ToInt32(pdataLive.Items[l].NumAppli) == IdSocketStatic)
                        {
                            pdataLive.Items[l].Status = "1";
                            //compare to get serialNumber...
                            if (IdSocketStatic == StatusPollingII.IpuDataDefinitions.IpuApplicationDefinition.LSM_ID)
                            {
                                string nameOfApp = ((CInfoApplication)m_AVSP.InfoApplicationList[i]).Name;
                                // Trailing NUL characters and surrounding spaces are removed from
                                // the name before it is compared.
                                nameOfApp = nameOfApp.TrimEnd(new char[] { '\0' });
                                nameOfApp = nameOfApp.Trim();
                                if (pdataLive.Items[l].NomEquipement == nameOfApp)
                                {
                                    pdataLive.Items[l].NumUser = GetNumUser(nuser_to_check);
                                }
                            }
                        }
                    }
                }

                // The answer always goes to the monitor output folder, whichever input folder the
                // request came from.
                Evnetro.Evnetro.Send_LIVE_BIT(pdataLive, _filePath, m_IP_MON_OUT);

                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
                ArchiveFileError(_filePath);
            }
        }

        /// <summary>
        /// Returns the highest NumUser stored for the trimmed serial number with State 2, as text.
        /// It returns "-1" when the query does not succeed and "-2" when an exception is thrown.
        /// </summary>
        private string GetNumUser(string serialNumber)
        {
            try
            {
                #region Document Method
                Object nuser = new Object();
                string nnuser = "-1";

                string strSQL = "SELECT TOP 1 NumUser FROM Storage WHERE SerialNumber = @1 AND State=@2 ORDER BY NumUser DESC";
                if (m_IpRemoteDb.Scalar(ref nuser, strSQL, serialNumber.Trim(), 2) == TorvoLinReturnCode.General.Default.OK)
                {
                    nnuser = Convert.ToString(nuser);
                }

                return nnuser;

                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
                return "-2";
            }
        }

        internal void DoSUPP_ENR(string _filePath)
        {
            try
            {
                CLog.Log.AddLog(m_ManagerId, String.Format("DoSUPPR_ENR for file {0}", _filePath));
                #region Document Method
                if (!System.IO.File.Exists(_filePath)) return;

                Object dataSUPPR = new SUPPR();
                Evnetro.XML_SERIAL.DeSerialize(_filePath, ref dataSUPPR);
                SUPPR pdataSUPPR = (SUPPR)dataSUPPR;

                // Archived before the delete, so a failed delete leaves the file in ARCHIVE with
                // no ACK, while a failed deserialize leaves it for the catch to move to
                // ARCHIVE.ERROR.
                ArchiveFile(_filePath);
                // UniqueID is passed as the VarID key, so a deletion matches rows whose
                // VarID equals the unique ID in the message.
                if (DeleteProdFromDb(pdataSUPPR.UniqueID)) //returns success
                {
                    m_AVSP.IpClientEvnetroNotify.BroadCastEvnetroUpdated(m_StudioID);
                    // A successful delete is acknowledged with status 48.
                    Evnetro.Evnetro.Send_ACK(1, pdataSUPPR.Numero_Production, pdataSUPPR.UniqueID, 48, _filePath, m_IP_OUT);
                    CLog.Log.AddLog(m_ManagerId, String.Format("DoSUPPR_ENR: line deleted in DB, event raised and ACK sent. File {0}", _filePath));
                    return;
                }
                CLog.Log.AddError(m_ManagerId, String.Format("DoSUPPR_ENR: could not delete line in DB => event not raised and ACK not sent. File {0}", _filePath));

                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
                ArchiveFileError(_filePath);
            }
        }


        /// <summary>
        /// Cuts the four text fields to 4, 24, 14 and 256 characters; null fields and a null object
        /// are left as they are.
        /// </summary>
        internal void TrimData(ref META_DATA_PROD dataProd)
        {
            try
            {
                #region Document Method
                if (dataProd == null) return;

                if (dataProd.Acronyme_Emission != null)
                {
                    if (dataProd.Acronyme_Emission.Length > 4)
                        dataProd.Acronyme_Emission = dataProd.Acronyme_Emission.Remove(4);
                }

                if (dataProd.Titre_Emission != null)
                {
                    if (dataProd.Titre_Emission.Length > 24)
                        dataProd.Titre_Emission = dataProd.Titre_Emission.Remove(24);
                }

                if (dataProd.Numero_Production != null)
                {
                    if (dataProd.Numero_Production.Length > 14)
                        dataProd.Numero_Production = dataProd.Numero_Production.Remove(14);
                }

                if (dataProd.Commentaire != null)
                {
                    if (dataProd.Commentaire.Length > 256)
                        dataProd.Commentaire = dataProd.Commentaire.Remove(256);
                }
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
            }
        }

        /// <summary>
        /// Upserts the production row keyed by the ID taken from the XML file name and by
        /// m_StudioID: it tries an UPDATE, and when that fails or changes no row it INSERTs
        /// instead. Duplicate-key results from the insert count as success, so a row that already
        /// exists does not fail the message.
        /// </summary>
        internal bool WriteNewProdToDB(META_DATA_PROD dataProd, int idBin, string xmlName)
        {
            int nbRow = new int();
            try
            {
                #region Document Method

                string strID = Evnetro.XML_SERIAL.GetUniqueIDFromFileName(xmlName);
                // Despite its name this is a fixed value, so Counter gets the same value on every
                // write; StartedOn takes the server's current time from GetDate().
                DateTime now = new DateTime(1957, 3, 12);

                string strSQL = "UPDATE EvnetroMetaDataProd SET Status = @1, StartedOn = GetDate(), Acronyme_Emission = @2, Titre_Emission = @3, Numero_Production = @4, ID_Bin = @5, TypePrise = 0, IDPrise = null, TypePJ = 0, IDPJ = 0, Commentaire = @6, Counter = @7, VarID = @8 WHERE ID = @9 AND StudioID = @10";
                // Arguments fill @1 to @10 by position, so this list must follow the order in the
                // UPDATE text, which differs from the INSERT order below.
                if (m_IpRemoteDb.Update(out nbRow, strSQL, dataProd.Status , dataProd.Acronyme_Emission,
                    dataProd.Titre_Emission, dataProd.Numero_Production, idBin,
                     dataProd.Commentaire, now, dataProd.UniqueID,
                     strID, m_StudioID) != TorvoLinReturnCode.General.Default.OK || nbRow == 0)
                {
                    strSQL = "INSERT INTO EvnetroMetaDataProd (ID, StudioID, Status, StartedOn, Acronyme_Emission, Titre_Emission, " +
                       "Numero_Production, ID_Bin, TypePrise, IDPrise, TypePJ, IDPJ, " +
                       "Commentaire, Counter, VarID) " +
                       "VALUES(@1, @2, @3, GetDate(), @4, @5, @6, " +
                        "@7, 0, 0, 0, 0, " +
                         "@8, @9, @10)";
                    // The insert sets IDPrise to 0 where the update sets it to null.
                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CEV =
                        m_IpRemoteDb.Insert(out nbRow, strSQL, strID, m_StudioID, dataProd.Status, dataProd.Acronyme_Emission,
                                                dataProd.Titre_Emission, dataProd.Numero_Production, idBin,
                                                  dataProd.Commentaire, now, dataProd.UniqueID);
                    if (CEV != TorvoLinReturnCode.General.Default.OK
                        && CEV != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                            && CEV != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                    {
                        // The last query text is logged to help trace the failed insert.
                        CLog.Log.AddError(this.m_ManagerId, m_IpRemoteDb.QueryForDebug);
                        return false;
                    }
                    return true;
                }

                return true;
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
                return false;
            }
        }

        /// <summary>
        /// Deletes the rows whose VarID equals the given ID within this studio. It returns true
        /// only when at least one row was removed; a failed query throws and is turned into false
        /// by the catch.
        /// </summary>
        internal bool DeleteProdFromDb(String uniqueID)
        {
            try
            {
                #region Document Method
                string strSQL = "DELETE EvnetroMetaDataProd WHERE VarID = @1 AND StudioID = @2";
                int nbRow = 0;
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CEV =
                        m_IpRemoteDb.Delete(out nbRow, strSQL, uniqueID, m_StudioID);
                if (CEV != TorvoLinReturnCode.General.Default.OK) //lost connection to DB
                    throw new ApplicationException(m_IpRemoteDb.QueryForDebug);
                if (nbRow > 0)
                {
                    CLog.Log.AddLog(this.m_ManagerId, string.Format("UniqueID # {0} has been deleted from DB for StudioID {1}", uniqueID, m_StudioID));
                    return true;
                }
                CLog.Log.AddError(this.m_ManagerId, string.Format("Cannot delete UniqueID # {0} for StudioID {1} (nbRow = 0)", uniqueID, m_StudioID));
                return false;
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
                CLog.Log.AddError(this.m_ManagerId, string.Format("Cannot delete UniqueID # {0} for StudioID {1} (exception occured)", uniqueID, m_StudioID));
                return false;
            }
        }

        /// <summary>
        /// updates the EvnetroMetaDataProd entry 
        /// </summary>
        /// <param name="updateProdStatus"></param>
        /// <param name="uniqueID"></param> 
        internal bool UpdateStatusInDB(int updateProdStatus, string uniqueID)
        {
            int nbRow = new int();
            string strSQL = "";
            try
            {
                #region Document Method
                // Every status except 54 and 59 is written as given to the rows matching VarID and
                // studio; no matching row returns false.
                if (updateProdStatus != 54 && updateProdStatus != 59)
                {
                    strSQL = "UPDATE EvnetroMetaDataProd SET Status = @1 WHERE VarID = @2 AND StudioID = @3";
                    if (m_IpRemoteDb.Update(out nbRow, strSQL,
                        updateProdStatus,
                        uniqueID, m_StudioID) != TorvoLinReturnCode.General.Default.OK || nbRow == 0)
                    {
                        CLog.Log.AddError(this.m_ManagerId, m_IpRemoteDb.QueryForDebug);
                        return false;
                    }
                    return true;
                }
                else
                {
                    // 54 raises the stored status by one only when it is 43 or 53, so 43 becomes
                    // 44 and 53 becomes 54; a row holding any other status is not changed and
                    // false is returned.
                    if (updateProdStatus == 54)
                    {
                        //transfert in progress
                        strSQL = "UPDATE EvnetroMetaDataProd SET Status = Status + 1 WHERE (Status = @1 OR Status = @2) AND VarID = @3 AND StudioID = @4";
                    }
                    else if (updateProdStatus == 59)
                    {
                        //transfert has failed: the last digit of the status is set to 9
                        strSQL = "UPDATE EvnetroMetaDataProd SET Status = ((Status/10)*10)+ 9 WHERE  VarID = @3 AND StudioID = @4";
                    }
                    if (strSQL == "") return false;
                    // Both queries get the same four arguments in the same order; the 59 query
                    // refers only to @3 and @4.
                    if (m_IpRemoteDb.Update(out nbRow, strSQL,
                        43,
                        53,
                        uniqueID, m_StudioID) != TorvoLinReturnCode.General.Default.OK || nbRow == 0)
                    {
                        CLog.Log.AddError(this.m_ManagerId, m_IpRemoteDb.QueryForDebug);
                        return false;
                    }
                    return true;
                }

                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
                return false;
            }
        }
        /// <summary>
        /// Inserts the clip in the bin if it is not already there.
        /// </summary>
        /// <param name="clipID"></param>
        /// <param name="binId"></param>
        /// <returns></returns>
        internal bool MoveClipToBin(int clipID, int binId)
        {
            int nbRow = new int();
            try
            {
                #region Document Method

                // Inserts the bin/element link only when the same BinID, ElemID and ElemType row
                // does not already exist; the element type passed is 0.
                string strSQL = "IF NOT EXISTS(SELECT * FROM BinElem WHERE BinID = @1 AND ElemID = @2 AND ElemType=@3) INSERT INTO BinElem(BinID, ElemID, ElemType) VALUES(@1, @2, @3)";
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CEV = m_IpRemoteDb.Insert(out nbRow, strSQL, binId, clipID, 0);
                // A non-OK result or a row count of -1 returns false.
                if (CEV != TorvoLinReturnCode.General.Default.OK || nbRow == -1)
                {
                    return false;
                }
                return true;

                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
                return false;
            }
        }

        /// <summary>
        /// Returns the name truncated to the maximum bin name length
        /// </summary>
        /// <param name="name"></param>
        /// <param name="isTooLong"></param>
        /// <returns></returns>
        private string MakeSureBareNameIsNotTooLong(string name, out bool isTooLong)
        {
            #region Document Method
            // A name holding "/" already carries its count and may use all 24 characters; a bare
            // name is limited to 19 so that "00/00" still fits. A 22-character bare name is cut to
            // 19 and isTooLong is set.
            isTooLong = false;
            try
            {
                int max;
                if (name.Contains("/"))
                    max = TABLE_BIN_MAX_NAME;
                else
                    max = TABLE_BIN_MAX_NAME - RIGHT_PART.Length;

                if (name.Length > max)
                {
                    name = name.Substring(0, max);
                    isTooLong = true;
                }

                // Trimming happens after the cut, so the result may be shorter than the limit.
                name = name.Trim();
                name = name.TrimStart(new char[] { (char)32 });
                return name;
                #endregion
            }
            catch (Exception ex)
            {
                // A null name ends here and is returned with isTooLong still false.
                CLog.Log.AddException(m_ManagerId, ex);
                return name;
            }
        }
        /// <summary>
        /// Get the name corresponding to CodeBIN and remove xx/yy in the end
        /// </summary>
        /// <param name="codeBin"></param>
        /// <param name="rightpart"></param>
        /// <returns></returns>
        private string RemoveRightPartOfName(int codeBin, out string rightpart)
        {
            #region Document Method
            // Reads the bin's stored name by ID and strips its count suffix; any exception gives
            // an empty name and an empty rightpart.
            try
            {
                string name = "";
                BinManager.BinManager.Instance.GetBinName(codeBin, ref name);
                return RemoveRightPartOfName(name.Trim(), out rightpart);
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
                rightpart = "";
                return "";
            }
        }

        /// <summary>
        /// Remove xx/yy in the end of the name
        /// </summary>
        /// <param name="name"></param>
        /// <param name="rightpart"></param>
        /// <returns></returns>
        private string RemoveRightPartOfName(string name, out string rightpart)
        {
            #region Document Method
            // Returns the text before the two characters that precede the last "/", trimmed, and
            // puts the last two characters in rightpart. "MYSHOW 03/10" gives "MYSHOW" and "10". A
            // name without "/" comes back unchanged with an empty rightpart.
            rightpart = "";
            try
            {
                if (!name.Contains("/")) return name;
                if (name.Length > 2)
                    rightpart = name.Substring(name.Length - 2, 2);
                // When "/" is in the first two positions the start index is negative and the catch
                // returns the name unchanged; for "1/23" rightpart is already "23".
                return name.Substring(0, (name.LastIndexOf('/') - 2)).Trim();
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
                return name;
            }
        }

        /// <summary>
        /// Remove /yy in the end of the name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string RemoveExtremeRightPartOfName(string name)
        {
            #region Document Method
            try
            {

                // Cuts at the last "/": "MYSHOW03/10" gives "MYSHOW03".
                if (!name.Contains("/")) return name;
                return name.Substring(0, name.LastIndexOf('/'));
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);

                return name;
            }
        }
        /// <summary>
        /// Add or update the value xx/yy at the end of the bin name to represent the number of clips in the bin xx/yy
        /// </summary>
        /// <param name="name"></param>
        /// <param name="nbOfClipsInIt"></param>
        /// <returns></returns>
        private string UpdateNameWithNbOfClips(string name, int nbOfClipsInIt)
        {
            #region Document Method
            try
            {
                // A bare name gets a "00/00" suffix first, so "MYSHOW" with 5 clips becomes
                // "MYSHOW05/00".
                if (!name.Contains("/"))
                    name = name.Trim() + "00/00";
                string rightpart = "";
                string binName = RemoveRightPartOfName(name, out rightpart);
                // The current count is rewritten in two digits and the total is kept:
                // "MYSHOW03/10" with 5 gives "MYSHOW05/10"; counts of 100 or more use three
                // digits.
                return binName + string.Format("{0:00}/{1}", nbOfClipsInIt, rightpart); //can throw index out of range exception.
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
                return name;
            }
        }

        /// <summary>
        /// Increment the total number of clips
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string IncrementTotalNumberOfClips(string name)
        {
            #region Document Method
            try
            {
                // The suffix is added only when the name has neither a space nor "/"; unlike the
                // other helpers the first "/" is used, not the last.
                if (!name.Contains(" ") && !name.Contains("/"))
                    name += "00/00";

                // For "MYSHOW02/05" the total is "05", and the result is "MYSHOW02/06". A name
                // with a space but no "/" makes this take the whole name, the conversion throws,
                // and the name comes back unchanged.
                string totalnumber = name.Substring(name.IndexOf("/") + 1, name.Length - name.IndexOf("/") - 1);

                int number = Convert.ToInt32(totalnumber);
                number = ++number;
                string temppart = name.Substring(0, name.IndexOf("/"));
                // The total is written with at least two digits, so 99 becomes "/100".
                return temppart + String.Format("/{0:00}", number);

                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
                return name;
            }
        }

        /// <summary>
        /// Increment the current number of clips
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string IncrementCurrentNumberOfClips(string name)
        {
            #region Document Method
            try
            {
                // Same bare-name rule as IncrementTotalNumberOfClips, and the current count is the
                // two characters just before the first "/".
                if (!name.Contains(" ") && !name.Contains("/"))
                    name = name.Trim() + "00/00";
                string totalnumber = name.Substring(name.IndexOf("/") + 1, name.Length - name.IndexOf("/") - 1);

                string temppart = name.Substring(0, name.IndexOf("/") - 2);
                string currentNumber = name.Substring(name.IndexOf("/") - 2, 2);
                int number = Convert.ToInt32(currentNumber);
                number = ++number;
                // "MYSHOW02/06" becomes "MYSHOW03/06"; the total after "/" is kept as it was.
                return temppart + String.Format("{0:00}/{1}", number, totalnumber);

                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
                return name;
            }
        }

        private void ProceedError(int _TORBETOR_ID, string _ThirdParty, ArrayList _ErrorList, string _FileName, string TagName)
        {
            try
            {
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
                m_TerminateWithError = true;
            }
        }

        private void UpdateFilePathInDb(string _FilePath)
        {
            int nbRow = new int();
            #region Document Method
            try
            {
                // Replaces the stored m_IP_IN path with its m_ARCHIVE counterpart in JobHistory
                // rows; only the main input folder is mapped, not the monitor one.
                string strSQL = "UPDATE JobHistory SET XmlFileOUT=@1 WHERE XmlFileOUT=@2";
                string _StrDestPath = _FilePath.Replace(m_IP_IN, m_ARCHIVE);
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CEV =
                    m_IpRemoteDb.Update(out nbRow, strSQL, _StrDestPath, _FilePath);
                // A failed update is logged and not retried.
                if (CEV != TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_ManagerId, "Error while updating  JobHistory");
                }

                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_ManagerId, ex);
            }
        }

        private FileInfo[] GetFilesToTreat()
        {
            #region Document Method
            // FileInfo list of the *.xml files in the main input folder, in the order the
            // BinaryHeap helper returns them.
            return RenlaNix.BinaryHeap.Sort(m_IP_IN, "*.xml");
            #endregion
        }

        private FileInfo[] GetOtherFilesToTreat()
        {
            #region Document Method
            // Same as GetFilesToTreat for the monitor input folder.
            return RenlaNix.BinaryHeap.Sort(m_IP_MON_IN, "*.xml");
            #endregion
        }
        #endregion
    }

}
