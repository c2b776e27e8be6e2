/*
 * Maps rows of the JobHistory table onto typed field wrappers and supplies static helpers that
 * archive XML job files into an hour-stamped history tree. GetXMLFileBackupFolder finds the
 * history root in this order: the configured folder, then a backup path read from the XMLUnit
 * table, then the application startup folder. It also makes sure the History\Sent and
 * History\Received subfolders exist under that root. ArchiveXMLFile, CopyToDirectory and
 * MoveToDirectory place a file under a yyyyMMdd_HH subfolder and, when SaveHistory is on and the
 * job ID is not -1, write the archived path to the TargetHistoryJob record. DeleteOldFile purges
 * hour folders older than HourHistory, and the private helpers delete or insert JobHistory rows
 * through CIpRemoteDb.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Data.SqlClient;

using TorvoLinReturnCode;
using RenlaNix;
using static RenlaNix.CPing;
using static CIpDbParamManager.CIpDbParamManager;
using CIpRemoteDb;
using static RenlaNix.CIPRemoteConstants;
using CLog = global::Log.CLog;
using XFileManager;




namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    /// <summary>
    /// One JobHistory row. Each property wraps the column named in its FieldDBName attribute, while
    /// the binding maps and table name live in static fields so every instance shares them.
    /// </summary>
    [Serializable]
    [TableDBName("JobHistory")]
    public class JobHistory : DataObjectBase
    {
        #region Member

        /// <summary>
        /// Backing wrappers for the mapped columns. The read-only properties below return these
        /// same instances, so callers change values through the wrapper's Value rather than by
        /// assigning the property.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<DateTime> m_ExecutionTime = new DataPrimitif<DateTime>();
        /// <summary>
        /// Enum values are stored as a byte, which matches the (byte) casts that InsertToJobHistory
        /// applies to Operation and Status.
        /// </summary>
        protected DataEnum<operationType, byte> m_OperationType = new DataEnum<operationType, byte>();
        protected DataPrimitif<string> m_XmlFileIn = new DataPrimitif<string>();
        protected DataPrimitif<string> m_XmlFileOut = new DataPrimitif<string>();
        protected DataEnum<JobHistoryStatus, byte> m_Status = new DataEnum<JobHistoryStatus, byte>();
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();

        #endregion

        #region Accessor

        /// <summary>
        /// These accessors read and write static storage, so the binding map built for one
        /// JobHistory is reused by all others.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return JobHistory.s_PropertiesBinding; }
            set { JobHistory.s_PropertiesBinding = value; }
        }
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return JobHistory.s_DBPropertiesBinding; }
            set { JobHistory.s_DBPropertiesBinding = value; }
        }
        public override string TableName
        {
            get { return JobHistory.s_TableName; }
            set { JobHistory.s_TableName = value; }
        }
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }
        [FieldDBName(true, "ExecutionTime", false, false, false, false,true)]
        public DataPrimitif<DateTime> ExecutionTime
        {
            get { return m_ExecutionTime; }
        }
        [FieldDBName(true, "OperationType", false, false, false, false,true)]
        public DataEnum<operationType, byte> OperationType
        {
            get { return m_OperationType; }
        }
        [FieldDBName(true, "XmlFileIn", false, false, false, false, false)]
        public DataPrimitif<string> XmlFileIn
        {
            get { return m_XmlFileIn; }
        }
        [FieldDBName(true, "XmlFileOut", false, false,false, false, false)]
        public DataPrimitif<string> XmlFileOut
        {
            get { return m_XmlFileOut; }
        }
        [FieldDBName(true, "Status", false, false, false, false, true)]
        public DataEnum<JobHistoryStatus, byte> Status
        {
            get { return m_Status; }
        }
        [FieldDBName(true, "Description", false, true, false, false, false)]
        public DataPrimitif<string> Description
        {
            get { return m_Description; }
        }
        #endregion

        #region Static member

        /// <summary>
        /// These start as null and empty and are filled through the override setters above.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        #endregion

        #region Constructor

        /// <summary>
        /// Constructeur.
        /// </summary>
        public JobHistory()
            : base("JobHistory", 0, 0)
        {
        }
        #endregion
		

        #region DataObjectBase override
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
        /// <summary>
        /// Out is an alias with the same value as Sent, so a switch lands in the Sent case.
        /// eAvsConfigXml and XFILE match no case in ArchiveXMLFile, so their files go into a dated
        /// folder directly under the backup root.
        /// </summary>
        public enum BackupDirectoryType { Sent, Received, eAvsConfigXml, XFILE, Out = Sent };
        /// <summary>
        /// Get XML file backup folder.
        /// </summary>
        /// <returns>Folder.</returns>
        public static string GetXMLFileBackupFolder()
        {
            // Holds the candidate root. It stays empty until some source yields a path, and
            // whatever it holds when an exception is caught is what the method returns.
            string directory = string.Empty;
            try
            {
                //Try to get XML file backup path.
                directory = DbParamManager.IpDbParameter.XMLFileHistoryFolder.Trim();

                //If XMLFileBackup path not empty Chek if directory exist and if host is reachable
                if (directory.Length > 0)
                {
                    // A trailing backslash is needed by the host extraction below and because
                    // callers append History\ directly to the result.
                    if (directory != string.Empty && !directory.EndsWith(@"\"))
                    {
                        directory = directory + @"\";
                    }

                    // Only UNC paths are created here, after their server answers. A missing local
                    // path is left to the History CreateDirectory calls further down, which also
                    // create parent folders.
                    if (!Ping.DirectoryExist(directory,true) && directory.StartsWith(@"\\"))
                    {
                        // Drops the leading \\ and the last character, then keeps the text up to
                        // the next backslash: \\srv\share\ gives srv\share and then srv. For
                        // \\srv\ IndexOf returns -1, so Substring throws and the outer catch logs
                        // it.
                        string _host = directory.Substring(2, directory.Length - 3);
                        _host = _host.Substring(0, _host.IndexOf(@"\", 0, _host.Length));
                        // If the host does not answer, the path is kept unchanged. If creation
                        // fails, the path is cleared so the fallbacks below take over.
                        if (Ping.IsHostAccessible(_host))
                        {
                            try
                            {
                                System.IO.Directory.CreateDirectory(directory);
                            }
                            catch
                            {
                                directory = String.Empty;
                            }
                        }
                    }
                }
                //If not communication error with _distantHost, use alternative history folder (store in database).
                if (directory.Length == 0)
                {

                    // Falls back to the backup path of the first XMLUnit flagged XFileAlive=1. A
                    // non-OK query result, no row, or a null BackupPath all leave the directory
                    // empty.
                    XMLUnit _xmlUnit = new XMLUnit();
                    List<XMLUnit> _listUnit;

                    if (_xmlUnit.SelectFromDB<XMLUnit>(
                        "SELECT TOP 1 * FROM XMLUnit WHERE XFileAlive=1", new object[0], false, out _listUnit)
                        == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (_listUnit.Count > 0 && !_listUnit[0].BackupPath.IsNull)
                        {
                            directory = _listUnit[0].BackupPath.Value.Trim();
                        }
                    }
                }
                // Repeats the UNC check for the path from XMLUnit, which may lack a trailing
                // backslash. Extraction still works because only the last character is dropped:
                // \\srv\share gives srv\shar and then srv.
                if (directory.Length > 0 && !Ping.DirectoryExist(directory,true) && directory.StartsWith(@"\\"))
                {
                    string _host = directory.Substring(2, directory.Length - 3);
                    _host = _host.Substring(0, _host.IndexOf(@"\", 0, _host.Length));
                    if (Ping.IsHostAccessible(_host))
                    {
                        if (directory != string.Empty && !directory.EndsWith(@"\"))
                        {
                            directory = directory + @"\";
                        }
                        try
                        {
                            System.IO.Directory.CreateDirectory(directory);
                        }
                        catch
                        {
                            directory = String.Empty;
                        }
                    }
                }
                if (directory.Length == 0)
                {
                    // The executable's folder is the last resort, so a root is always returned
                    // unless an exception occurs first.
                    directory = System.Windows.Forms.Application.StartupPath;
                }
                // Adds the trailing backslash that the History paths below and all callers rely
                // on.
                if (directory != string.Empty && !directory.EndsWith(@"\"))
                {
                    directory = directory + @"\";
                }
                // When History is missing, all three folders are created. Otherwise only a missing
                // Sent or Received child is added.
                if (!Ping.DirectoryExist(directory + @"History\"))
                {
                    System.IO.Directory.CreateDirectory(directory + @"History\");
                    System.IO.Directory.CreateDirectory(directory + @"History\Sent\");
                    System.IO.Directory.CreateDirectory(directory + @"History\Received\");
                }
                else
                {
                    if (!Ping.DirectoryExist(directory + @"History\Sent\"))
                    {
                        System.IO.Directory.CreateDirectory(directory + @"History\Sent\");
                    }
                    if (!Ping.DirectoryExist(directory + @"History\Received\"))
                    {
                        System.IO.Directory.CreateDirectory(directory + @"History\Received\");
                    }
                }
            }
            catch (Exception e_)
            {
                // Errors are logged, not rethrown. The caller gets the path reached so far, which
                // may be empty or lack its trailing backslash.
                CLog.Log.AddException(m_LogType, e_);
            }
            return directory;
        }
        /// <summary>
        /// Runs the age-based cleanup on the resolved backup root and returns that cleanup's
        /// result.
        /// </summary>
        private static bool DeleteOldFile()
        {
            try
            {
                string _directory = GetXMLFileBackupFolder();
                return DeleteOldFile(_directory);
            }
            catch (Exception e_)
            {
                CLog.Log.AddException(m_LogType, e_);
            }
            return false;
        }

        /// <summary>
        /// Deletes, with all contents, each immediate subfolder whose name parses as yyyyMMdd_HH
        /// and whose start hour lies more than HourHistory hours before now; any other name is
        /// skipped. With HourHistory 24, the folder for hour 09 is removed once the clock passes
        /// 09:00 on the next day.
        /// </summary>
        public static bool DeleteOldFile(string _directory)
        {
            bool retVal = true;
            try
            {
                // Read once so that every folder is compared against the same instant.
                DateTime _now = DateTime.Now;

                DirectoryInfo directoryInfo = new DirectoryInfo(_directory);
                foreach (DirectoryInfo _subDir in directoryInfo.GetDirectories())
                {
                    DateTime _subDirTime;
                    // A fixed en-US culture keeps the exact-pattern parse independent of the
                    // machine's regional settings.
                    if (DateTime.TryParseExact(_subDir.Name, "yyyyMMdd_HH",
                        new System.Globalization.CultureInfo("en-US"), System.Globalization.DateTimeStyles.None, out _subDirTime))
                    {
                        if ((_now - _subDirTime).TotalHours > DbParamManager.IpDbParameter.HourHistory)
                        {
                            _subDir.Delete(true);
                        }
                    }
                }
            }
            catch (Exception e_)
            {
                CLog.Log.AddException(m_LogType, e_);
                // An exception ends the loop, so folders after the failing one are not examined in
                // this call.
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Deletes JobHistory rows whose XmlFileOUT equals the given path exactly, but only when
        /// SaveHistory is on. Otherwise it does nothing and returns true.
        /// </summary>
        private static bool DeleteOldFileInDb(string _fileName)
        {
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = null;
            SqlDataReader _sqlDataReader = null;
            int _linesAffected = 0;
            bool retVal = true;
            try
            {
                if (DbParamManager.IpDbParameter.SaveHistory)
                {
                    //Use database;
                    _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb(
                        "DeleteOldFileInDb",
                          m_LogType);

                    //delete oldest job which xmlfile out is _fileName
                    string _deleteOldestJob =
                        "Delete from JobHistory where XmlFileOUT = @1";
                    // The path is bound as parameter @1 from the object array instead of being
                    // spliced into the SQL text.
                    _ipRemoteDb.Delete(out _linesAffected,
                        _deleteOldestJob,
                         new object[] { 
                            _fileName });

                    // Zero deleted rows is logged as an error but does not change the return
                    // value, which reflects only exceptions.
                    if (_linesAffected == 0)
                    {
                        CLog.Log.AddError(m_LogType,
                            "Error while delete file " + _fileName + " in db :file not found");
                    }
                }
            }
            catch (Exception e_)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, e_);
                retVal = false;
            }
            finally
            {
                // Destroy runs whether the delete succeeded or threw. A failure while releasing is
                // logged and leaves the result unchanged.
                try
                {
                    if (_ipRemoteDb != null)
                    {

                        if (_sqlDataReader != null)
                        {
                            _sqlDataReader.Close();
                            _sqlDataReader = null;
                        }
                        _ipRemoteDb.Destroy();
                        _ipRemoteDb = null;
                    }
                }
                catch (Exception e_)
                {
                    CLog.Log.AddException(m_LogType, e_);
                }
            }
            return retVal;
        }
        /// <summary>
        /// Works like DeleteOldFileInDb but matches by prefix. The appended % makes LIKE remove
        /// every row whose XmlFileOUT starts with the folder path, such as all files archived into
        /// one hour folder.
        /// </summary>
        private static bool DeleteOldDirectoryInDb(string _directoryName)
        {
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = null;
            SqlDataReader _sqlDataReader = null;
            int _linesAffected = 0;
            bool retVal = true;
            try
            {
                if (DbParamManager.IpDbParameter.SaveHistory)
                {
                    //Use database;
                    _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb(
                        "DeleteOldDirectoryInDb",
                          m_LogType);

                    //delete oldest job which xmlfile out is _directoryName
                    string _deleteOldestJob =
                        "Delete from JobHistory where XmlFileOUT like @1";
                    _ipRemoteDb.Delete(out _linesAffected,
                        _deleteOldestJob,
                         new object[] { 
                            _directoryName
                             + "%"});

                    // Zero rows is only logged; the return value still depends on exceptions
                    // alone.
                    if (_linesAffected == 0)
                    {
                        CLog.Log.AddError(m_LogType,
                            "Error while delete file " + _directoryName + " in db :directory not found");
                    }
                }
            }
            catch (Exception e_)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, e_);
                retVal = false;
            }
            finally
            {
                try
                {
                    if (_ipRemoteDb != null)
                    {

                        if (_sqlDataReader != null)
                        {
                            _sqlDataReader.Close();
                            _sqlDataReader = null;
                        }
                        _ipRemoteDb.Destroy();
                        _ipRemoteDb = null;
                    }
                }
                catch (Exception e_)
                {
                    CLog.Log.AddException(m_LogType, e_);
                }
            }
            return retVal;
        }
        /// <summary>
        /// Convenience overloads forward to the full version. Those without a copy flag move the
        /// file, and those without an XmlDocument copy or move the file on disk as-is.
        /// </summary>
        public static bool ArchiveXMLFile(string _srcFileName,
            BackupDirectoryType _type,
            operationType _operationType,
            JobHistoryStatus _status,
            string _description, int _jobId)
        {
            return ArchiveXMLFile(_srcFileName,_type,_operationType,_status,false,_description,_jobId);
        }
        public static bool ArchiveXMLFile(string _srcFileName,
            BackupDirectoryType _type,
            operationType _operationType,
            JobHistoryStatus _status,
            string _description, int _jobId, XmlDocument _xmlDoc)
        {
            return ArchiveXMLFile(_srcFileName, _type, _operationType, _status, false, _description, _jobId, _xmlDoc);
        }

        public static bool ArchiveXMLFile(string _srcFileName,
            BackupDirectoryType _type,
            operationType _operationType,
            JobHistoryStatus _status,
            bool _CopyFileInsteadOfMove,
            string _description, int _jobId)
        {
            return ArchiveXMLFile(_srcFileName, _type, _operationType, _status, _CopyFileInsteadOfMove, _description, _jobId,null);
        }
        /// <summary>
        /// Archives a file as BackupRoot\History\Sent or Received\yyyyMMdd_HH\ plus its own name.
        /// In move mode an existing archived file wins and the source is just deleted. In copy mode
        /// an existing archived file is left and nothing is written. Returns false if any step
        /// throws.
        /// </summary>
        public static bool ArchiveXMLFile(string _srcFileName,
            BackupDirectoryType _type,
            operationType _operationType,
            JobHistoryStatus _status,
            bool _CopyFileInsteadOfMove,
            string _description, int _jobId,XmlDocument _xmlDoc)
        {
            bool retVal = true;
            try
            {
                string _directory= GetXMLFileBackupFolder();

                switch (_type)
                {
                    case BackupDirectoryType.Sent:
                        _directory += @"History\Sent\";
                        break;

                    case BackupDirectoryType.Received:
                        _directory += @"History\Received\";
                        break;
                }
                FileInfo _fileInfo = new FileInfo(_srcFileName);
                DateTime _now = DateTime.Now;
                // Builds the hour-bucket folder name in yyyyMMdd_HH\ form, zero-padded so hour 9
                // gives _09\. DeleteOldFile parses exactly this pattern when purging.
                string _folder = _now.Year.ToString("0000") + _now.Month.ToString("00") + _now.Day.ToString("00") + "_" + _now.Hour.ToString("00") + "\\";
                if (!Ping.DirectoryExist(_directory + _folder))
                {
                    System.IO.Directory.CreateDirectory(_directory + _folder);
                }
                if (_CopyFileInsteadOfMove)
                {
                    if (!Ping.FileExist(_directory + _folder + _fileInfo.Name))
                    {
                        if (_xmlDoc != null)
                        {
                            // When a document is given, its in-memory content is written via
                            // SaveTorbetor instead of copying the bytes of the source file.
                            _xmlDoc.SaveTorbetor(_directory + _folder + _fileInfo.Name);
                        }
                        else
                        {
                            File.Copy(_fileInfo.FullName, _directory + _folder + _fileInfo.Name);
                        }
                    }
                }
                else
                {
                    if (Ping.FileExist(_directory + _folder + _fileInfo.Name))
                    {
                        // A file of that name is already archived for this hour, so the new source
                        // is discarded rather than overwriting it.
                        File.Delete(_fileInfo.FullName);
                    }
                    else
                    {
                        if (_xmlDoc != null)
                        {
                            _xmlDoc.SaveTorbetor(_directory + _folder + _fileInfo.Name);
                            // The source is deleted only after the save returns, so a save that
                            // throws leaves the original in place.
                            File.Delete(_fileInfo.FullName);
                        }
                        else
                        {
                            File.Move(_fileInfo.FullName, _directory + _folder + _fileInfo.Name);
                        }
                    }
                }
                // A job ID of -1 skips the database update. Only the column that matches the
                // direction is set; for the other types only ID is assigned before UpdateInDB.
                if (DbParamManager.IpDbParameter.SaveHistory && _jobId != -1)
                {
                    TargetHistoryJob _targetHistoryJob = new TargetHistoryJob();
                    _targetHistoryJob.ID.Value = _jobId;
                    if (_type == BackupDirectoryType.Received)
                    {
                        _targetHistoryJob.XMLFileReceived.Value = _directory + _folder + _fileInfo.Name;
                    }
                    else if (_type == BackupDirectoryType.Sent)
                    {
                        _targetHistoryJob.XMLFileSent.Value = _directory + _folder + _fileInfo.Name;
                    }
                    _targetHistoryJob.UpdateInDB(true);
                }
            }
            catch (Exception e_)
            {
                retVal = false;
                CLog.Log.AddException(DataObjectBase.m_LogType, e_);
            }
            return retVal;
        }


        /// <summary>
        /// Copies _returnFileName into _directory plus yyyyMMdd_HH\ unless a same-named file is
        /// already there, then records that path as the job's XMLFileReceived. _directory is
        /// concatenated directly, so it must end with a backslash.
        /// </summary>
        public static bool CopyToDirectory(string _returnFileName,string _directory, string _srcFileName, operationType _operationType, JobHistoryStatus _status, string _description,int _jobId)
        {
            bool retVal = true;
            try
            {
                FileInfo _fileInfo = new FileInfo(_returnFileName);
                DateTime _now = DateTime.Now;
                string _folder = _now.Year.ToString("0000") + _now.Month.ToString("00") + _now.Day.ToString("00") + "_" + _now.Hour.ToString("00") + "\\";
                if (!Ping.DirectoryExist(_directory + _folder))
                {
                    System.IO.Directory.CreateDirectory(_directory + _folder);
                }
                // If a file of the same name is already in this hour folder it is kept, yet its
                // path is still recorded below.
                if (!Ping.FileExist(_directory + _folder + _fileInfo.Name))
                {
                    File.Copy(_fileInfo.FullName, _directory + _folder + _fileInfo.Name);
                }
                if (DbParamManager.IpDbParameter.SaveHistory && _jobId != -1)
                {
                    TargetHistoryJob _targetHistoryJob = new TargetHistoryJob();
                    _targetHistoryJob.ID.Value = _jobId;
                    _targetHistoryJob.XMLFileReceived.Value = _directory + _folder + _fileInfo.Name;
                    _targetHistoryJob.UpdateInDB(true);
                }
            }
            catch (Exception e_)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, e_);
                retVal = false;
            }
            return retVal;
        }
        /// <summary>
        /// Move variant of CopyToDirectory. If a same-named file already exists, the source is
        /// deleted instead of moved; the recorded XMLFileReceived path is the same either way.
        /// </summary>
        public static bool MoveToDirectory(string _returnFileName, string _directory, string _srcFileName, operationType _operationType, JobHistoryStatus _status, string _description,int _jobId)
        {
            bool retVal = true;
            try
            {
                FileInfo _fileInfo = new FileInfo(_returnFileName);
                DateTime _now = DateTime.Now;
                string _folder = _now.Year.ToString("0000") + _now.Month.ToString("00") + _now.Day.ToString("00") + "_" + _now.Hour.ToString("00") + "\\";
                if (!Ping.DirectoryExist(_directory + _folder))
                {
                    System.IO.Directory.CreateDirectory(_directory + _folder);
                }
                if (Ping.FileExist(_directory + _folder + _fileInfo.Name))
                {
                    File.Delete(_fileInfo.FullName);
                }
                else
                {
                    File.Move(_fileInfo.FullName, _directory + _folder + _fileInfo.Name);
                }
                if (DbParamManager.IpDbParameter.SaveHistory && _jobId != -1)
                {
                    TargetHistoryJob _targetHistoryJob = new TargetHistoryJob();
                    _targetHistoryJob.ID.Value = _jobId;
                    _targetHistoryJob.XMLFileReceived.Value = _directory + _folder + _fileInfo.Name;
                    _targetHistoryJob.UpdateInDB(true);
                }
            }
            catch (Exception e_)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, e_);
                retVal = false;
            }
            return retVal;
        }
        /// <summary>
        /// Inserts one JobHistory row when SaveHistory is on, casting the enums to byte to match
        /// their stored form. Returns false on a non-OK return code, an exception, or a failure
        /// while releasing the connection.
        /// </summary>
        private static bool InsertToJobHistory(string _fileIn, string _fileOut, operationType _operationType, JobHistoryStatus _status, string _description)
        {
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = null;
            SqlDataReader _sqlDataReader = null;
            bool retVal = true;
            try
            {
                if (DbParamManager.IpDbParameter.SaveHistory)
                {
                    //Use database;
                    _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb(
                        "InsertToJobHistory",
                          m_LogType);

                    int _insertedRowID;

                    //insert row into JobHistory
                    string _insertJobHistory =
                        "INSERT INTO JobHistory(Operation,XmlFileIN,XmlFileOUT,Status,Description) VALUES(@1,@2,@3,@4,@5)";

                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _returnCode = _ipRemoteDb.Insert(
                        out _insertedRowID,        // Temporary ID
                        _insertJobHistory,
                        new object[]{
                           (byte)_operationType,
                           _fileIn,
                           _fileOut,
                           (byte)_status,
                           _description});

                    // A non-OK code from Insert is logged and reported as false without throwing,
                    // so callers must check the result.
                    if (_returnCode != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        CLog.Log.AddError(m_LogType,
                            "Error while inserting into JobHistory");
                        retVal = false;
                    }
                }
            }
            catch (Exception e_)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, e_);
                retVal = false;
            }
            finally
            {
                try
                {
                    if (_ipRemoteDb != null)
                    {

                        if (_sqlDataReader != null)
                        {
                            _sqlDataReader.Close();
                            _sqlDataReader = null;
                        }
                        _ipRemoteDb.Destroy();
                        _ipRemoteDb = null;
                    }
                }
                catch (Exception e_)
                {
                    CLog.Log.AddException(m_LogType, e_);
                    // Unlike the delete helpers, a failure during cleanup here also turns the
                    // result to false.
                    retVal = false;
                }
            }
            return retVal;
        }
    }
}
