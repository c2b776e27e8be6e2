/*
 * Archives XML job files into hourly folders under a backup root and keeps the JobHistory table in
 * step with them. GetXMLFileBackupFolder resolves the root by falling back from the configured
 * folder, to a backup path stored in the XMLUnit table, to the application startup folder, and
 * makes sure History\Sent and History\Received exist under it. ArchiveXMLFile, CopyToDirectory and
 * MoveToDirectory copy or move a file into a yyyyMMdd_HH folder. When history saving is on and a
 * job id is given, they write the archived path into the job's history record. DeleteOldFile
 * removes hour folders older than the configured number of hours. The remaining private methods
 * insert or delete JobHistory rows through a remote database object that is created per call and
 * destroyed in finally.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Archives the XML job files and keeps the job history.
    /// </summary>
    internal class JobHistoryStatic : IDAJobHistoryStatic
    {
        /// <summary>
        /// Log category passed to every log call in this class and to CreateIInfraRemoteDb.
        /// </summary>
        protected string m_LogType = "DADataObject";

        #region Methods

        #region public
        #region XMLFile Methods
        /// <summary>
        /// Return the folder backup for file xml and ... 
        /// </summary>
        /// <returns>Path of backup folder</returns>
        public string GetXMLFileBackupFolder()
        {
            // Returns a root ending in a backslash, tried in this order: the configured
            // XMLFileHistoryFolder, the first live XMLUnit row's BackupPath, then
            // Application.StartupPath. The History folder tree is created under whichever one
            // wins.
            string _return = string.Empty;
            try
            {
                _return = DAStatic.Instance.DbParamManager.XMLFileHistoryFolder.Trim();
                // An empty or blank setting skips straight to the XMLUnit lookup below.
                if (_return.Length > 0)
                {
                    if (!string.IsNullOrEmpty(_return) &&
                        !_return.EndsWith("\\"))
                        _return = _return + "\\";

                    // Creation is attempted only for a UNC path whose host answers. A missing
                    // local path is kept as is and gets created later by the CreateDirectory calls
                    // for the History folders, which also create parent folders.
                    if (!IPNetwork.DirectoryExist(_return, true))
                    {
                        if (_return.StartsWith("\\\\"))
                        {
                            // Extracts the host from a UNC path. For \\srv\share\ the first
                            // Substring drops the two leading backslashes and the trailing one,
                            // giving srv\share. The second cuts at the next backslash, giving srv.
                            string _hostName = _return.Substring(2, _return.Length - 3);
                            _hostName = _hostName.Substring(0, _hostName.IndexOf("\\", 0, _hostName.Length));
                            if (IPNetwork.IsHostAccessible(_hostName))
                            {
                                try
                                {
                                    // Only a failed CreateDirectory clears the path, which sends
                                    // control to the XMLUnit lookup. An unreachable host leaves
                                    // the configured path in place.
                                    System.IO.Directory.CreateDirectory(_return);
                                }
                                catch
                                {
                                    _return = string.Empty;
                                }
                            }
                        }
                    }
                }

                if (_return.Length == 0)
                {
                    XMLUnit _xmlUnit = new XMLUnit();
                    ReturnCodeGeneric<List<IDAXMLUnit>> _lstXmlunit = null;
                    // Takes the first XMLUnit row with XFileAlive = 1. Its BackupPath is used only
                    // when the call returns OK, a row exists and the column is not null.
                    _lstXmlunit = _xmlUnit.SelectFromDB("SELECT TOP 1 * FROM XMLUnit WHERE XFileAlive=1",
                                                                 new object[] { }, false);
                    if (_lstXmlunit == ReturnCode.OK && _lstXmlunit.ReturnValue.Count > 0 && !_lstXmlunit.ReturnValue[0].BackupPath.IsNull)
                        _return = _lstXmlunit.ReturnValue[0].BackupPath.Value.Trim();
                }

                // Repeats the UNC creation attempt for a path taken from XMLUnit, or a configured
                // one still missing, adding the trailing backslash first. A failed creation clears
                // it again.
                if (_return.Length > 0 && !IPNetwork.DirectoryExist(_return, true))
                {
                    if (_return.StartsWith("\\\\"))
                    {
                        string _hostName = _return.Substring(2, _return.Length - 3);
                        _hostName = _hostName.Substring(0, _hostName.IndexOf("\\", 0, _hostName.Length));
                        if (IPNetwork.IsHostAccessible(_hostName))
                        {
                            if (!string.IsNullOrEmpty(_return) &&
                                !_return.EndsWith("\\"))
                                _return = _return + "\\";

                            try
                            {
                                System.IO.Directory.CreateDirectory(_return);
                            }
                            catch
                            {
                                _return = string.Empty;
                            }
                        }
                    }
                }

                // Last fallback, so the method returns a non-empty root unless an exception occurs
                // first.
                if (_return.Length == 0)
                    _return = Application.StartupPath;

                if (!string.IsNullOrEmpty(_return) &&
                    !_return.EndsWith("\\"))
                    _return = _return + "\\";

                // When History is missing, all three folders are created. Otherwise only a missing
                // Sent or Received folder is added, so repeated calls create nothing new.
                if (!IPNetwork.DirectoryExist(_return + "History\\"))
                {
                    System.IO.Directory.CreateDirectory(_return + "History\\");
                    System.IO.Directory.CreateDirectory(_return + "History\\Sent\\");
                    System.IO.Directory.CreateDirectory(_return + "History\\Received\\");
                }
                else
                {
                    if (!IPNetwork.DirectoryExist(_return + "History\\Sent\\"))
                        System.IO.Directory.CreateDirectory(_return + "History\\Sent\\");
                    if (!IPNetwork.DirectoryExist(_return + "History\\Received\\"))
                        System.IO.Directory.CreateDirectory(_return + "History\\Received\\");
                }
            }
            catch (Exception _e)
            {
                // Errors are logged and the path resolved so far is returned, which may be empty
                // or lack its History folders.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return _return;
        }


        /// <summary>
        /// delete Old File which are older than hour History
        /// </summary>
        /// <returns>true if yes, false if no</returns>
        private bool DeleteOldFile()
        {
            try
            {
                // Prunes hour folders in the root and in both History subfolders. The root's own
                // History folder name does not parse as yyyyMMdd_HH, so the root scan leaves it
                // alone.
                string _backupFolderPath = this.GetXMLFileBackupFolder();
                bool _rootOk = this.DeleteOldFile(_backupFolderPath);
                bool _sentOk = this.DeleteOldFile(_backupFolderPath + "History\\Sent\\");
                bool _receivedOk = this.DeleteOldFile(_backupFolderPath + "History\\Received\\");
                // All three scans run before the results are combined, so one failing folder does
                // not stop the others.
                return _rootOk && _sentOk && _receivedOk;

            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return false;
        }

        /// <summary>
        /// Deletes, with their contents, the direct subfolders of _directory whose names parse as
        /// yyyyMMdd_HH and are older than HourHistory hours. Other names and loose files are left
        /// alone. Returns false only when an exception stops the scan, such as GetDirectories on a
        /// missing directory.
        /// </summary>
        public bool DeleteOldFile(string _directory)
        {
            bool _returnBool = true;
            try
            {

                DateTime _dtDateTryParse;

                DateTime _dtNow = DateTime.Now;

                System.IO.DirectoryInfo _dirInfo = new System.IO.DirectoryInfo(_directory);
                System.IO.DirectoryInfo[] _directoriesList = _dirInfo.GetDirectories();

                for (int i = 0; i < _directoriesList.Length; i++)
                {
                    // This is the same format ArchiveXMLFile, CopyToDirectory and MoveToDirectory
                    // use for their hour folders, which is what lets this method prune them.
                    // Parsing is exact and uses en-US, so any other name is skipped.
                    if (DateTime.TryParseExact(_directoriesList[i].Name,
                        "yyyyMMdd_HH",
                        new CultureInfo("en-US"),
                        DateTimeStyles.None,
                        out _dtDateTryParse))
                    {
                        // Age is measured from the start of the folder's hour. With HourHistory at
                        // 48, a folder stamped 50 hours ago gives 50 > 48 and is deleted, while
                        // one stamped exactly 48 hours ago is kept.
                        if ((_dtNow - _dtDateTryParse).TotalHours > DAStatic.Instance.DbParamManager.HourHistory)
                        {
                            _directoriesList[i].Delete(true);
                        }

                    }

                }
            }
            catch (Exception _e)
            {
                // An exception ends the loop, and folders already deleted stay deleted.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                _returnBool = false;
            }
            return _returnBool;

        }

        /// <summary>
        /// Delete a file in DataBase
        /// </summary>
        /// <param name="_fileName"></param>
        /// <returns>True : good delete, false : mauvaise</returns>
        private bool DeleteOldFileInDb(string _fileName)
        {
            bool _return = true;
            string _query = string.Empty;
            IInfraRemoteDb _infraRemoteDB = null;
            ReturnCodeGeneric<int> _returnInsert = null;
            try
            {

                // With SaveHistory off, nothing is touched and the method reports success.
                if (DAStatic.Instance.DbParamManager.SaveHistory)
                {


                    _infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteOldFileInDb", m_LogType);

                    // Matches rows whose XmlFileOUT equals _fileName exactly, passed as parameter
                    // @1.
                    _query = "Delete from JobHistory where XmlFileOUT = @1";

                    _returnInsert = _infraRemoteDB.Delete(_query, new object[] { _fileName });
                    // Finding no row is logged as an error but does not change the result, which
                    // stays true.
                    if (_returnInsert.ReturnValue == 0)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Error while delete file " + _fileName + " in db :file not found");
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                _return = false;
            }
            finally
            {
                try
                {
                    if (_infraRemoteDB != null)
                    {
                        // The remote database object is handed back to the factory whether or not
                        // the delete succeeded. A failure here is only logged.
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDB); _infraRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return _return;
        }


        /// <summary>
        /// Delete the JobHistory rows whose sent file lies in the given directory.
        /// </summary>
        /// <param name="_directoryName"></param>
        /// <returns></returns>
        private bool DeleteOldDirectoryInDb(string _directoryName)
        {
            bool _return = true;
            string _query = string.Empty;
            TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.IInfraRemoteDb _infraRemoteDB = null;
            ReturnCodeGeneric<int> _returnInsert = null;
            try
            {
                if (DAStatic.Instance.DbParamManager.SaveHistory)
                {

                    _infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteOldDirectoryInDb", m_LogType);

                    // Deletes every row whose XmlFileOUT starts with _directoryName, since a % is
                    // appended to the parameter.
                    _query = "Delete from JobHistory where XmlFileOUT like @1";

                    // Under standard LIKE rules, an underscore in the name, such as the one in
                    // hour folder names, matches any single character, and a % in it matches any
                    // run of characters.
                    _returnInsert = _infraRemoteDB.Delete(_query, new object[] { (_directoryName + '%') });
                    if (_returnInsert.ReturnValue == 0)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Error while delete file " + _directoryName + " in db :directory not found");
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                _return = false;
            }
            finally
            {
                try
                {
                    if (_infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDB); _infraRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }
            }
            return _return;
        }


        /// <summary>
        /// Archive XML File
        /// </summary>
        /// <param name="_srcFileName">File to move</param>
        /// <param name="_type">XML Sent or Received</param>
        /// <param name="_operationType">Type of XML</param>
        /// <param name="_status">Status of job for XML</param>
        /// <param name="_description">Description of operation</param>
        /// <param name="_jobId">Job Id (use for update)</param>
        /// <returns>True : OK, False : Error</returns>
        public bool ArchiveXMLFile(string _srcFileName, DABackupDirectoryType _type,
                                    CIPRemoteConstants.operationType _operationType,
                                    CIPRemoteConstants.JobHistoryStatus _status,
                                    string _description, int _jobId)
        {
            // This overload and the next two fill in move mode (false) and/or a null XmlDocument,
            // then call the full overload.
            return this.ArchiveXMLFile(_srcFileName, _type, _operationType, _status, false, _description, _jobId, null);
        }

        /// <summary>
        /// Archive XML File
        /// </summary>
        /// <param name="_srcFileName">File to move</param>
        /// <param name="_type">XML Sent or Received</param>
        /// <param name="_operationType">Type of XML</param>
        /// <param name="_status">Status of job for XML</param>
        /// <param name="_description">Description of operation</param>
        /// <param name="_jobId">Job Id (use for update)</param>
        /// <param name="_xmlDoc">XML Document to be save.</param>
        /// <returns>True : OK, False : Error</returns>
        public bool ArchiveXMLFile(string _srcFileName, DABackupDirectoryType _type,
                                    CIPRemoteConstants.operationType _operationType,
                                    CIPRemoteConstants.JobHistoryStatus _status,
                                    string _description, int _jobId, XmlDocument _xmlDoc)
        {
            return this.ArchiveXMLFile(_srcFileName, _type, _operationType, _status, false, _description, _jobId, _xmlDoc);
        }

        /// <summary>
        /// Archive XML File
        /// </summary>
        /// <param name="_srcFileName">File to move</param>
        /// <param name="_type">XML Sent or Received</param>
        /// <param name="_operationType">Type of XML</param>
        /// <param name="_status">Status of job for XML</param>
        /// <param name="_CopyFileInsteadOfMove">Copy File instead Move</param>
        /// <param name="_description">Description of operation</param>
        /// <param name="_jobId">Job Id (use for update)</param>
        /// <returns>True : OK, False : Error</returns>
        public bool ArchiveXMLFile(string _srcFileName, DABackupDirectoryType _type,
                                    CIPRemoteConstants.operationType _operationType,
                                    CIPRemoteConstants.JobHistoryStatus _status, bool _CopyFileInsteadOfMove,
                                    string _description, int _jobId)
        {
            return this.ArchiveXMLFile(_srcFileName, _type, _operationType, _status, _CopyFileInsteadOfMove, _description, _jobId, null);
        }

        /// <summary>
        /// Archive XML File
        /// </summary>
        /// <param name="_srcFileName">File to move</param>
        /// <param name="_type">XML Sent or Received</param>
        /// <param name="_operationType">Type of XML</param>
        /// <param name="_status">Status of job for XML</param>
        /// <param name="_CopyFileInsteadOfMove">Copy File instead Move</param>
        /// <param name="_description">Description of operation</param>
        /// <param name="_jobId">Job Id (use for update)</param>
        /// <param name="_xmlDoc">XML Document to be save.</param>
        /// <returns>True : OK, False : Error</returns>
        public bool ArchiveXMLFile(string _srcFileName, DABackupDirectoryType _type,
                                    CIPRemoteConstants.operationType _operationType,
                                    CIPRemoteConstants.JobHistoryStatus _status, bool _CopyFileInsteadOfMove,
                                    string _description, int _jobId, XmlDocument _xmlDoc)
        {
            bool _return = true;

            try
            {
                // Resolves the root on every call, which also recreates any missing History
                // folders.
                string _directory = GetXMLFileBackupFolder();

                // Any type other than Sent or Received sends the file into an hour folder directly
                // under the root.
                switch (_type)
                {
                    case DABackupDirectoryType.Sent:
                        _directory += "History\\Sent\\";
                        break;
                    case DABackupDirectoryType.Received:
                        _directory += "History\\Received\\";
                        break;
                }

                FileInfo _fileInfo = new FileInfo(_srcFileName);

                DateTime _dtNow = DateTime.Now;
                // Builds the hour folder name as yyyyMMdd_HH with zero padding; for month 3, day 5
                // and hour 9, the part after the year is 0305_09. The target path is root, History
                // subfolder, hour folder and the source's file name only. The source's own
                // directory is dropped.
                string _DirectoryDate = _dtNow.Year.ToString("0000") +
                                        _dtNow.Month.ToString("00") +
                                        _dtNow.Day.ToString("00") + "_" +
                                        _dtNow.Hour.ToString("00");


                _DirectoryDate += "\\";

                if (!IPNetwork.DirectoryExist(_directory + _DirectoryDate))
                {
                    System.IO.Directory.CreateDirectory(_directory + _DirectoryDate);
                }

                if (_CopyFileInsteadOfMove)
                {
                    // Copy mode writes only when no file of that name is archived yet, so an
                    // existing archive copy is never overwritten and the source stays put. A
                    // supplied XmlDocument is saved instead of copying the source bytes.
                    if (!IPNetwork.FileExist(_directory + _DirectoryDate + _fileInfo.Name))
                    {
                        if (_xmlDoc != null)
                            _xmlDoc.IPD_SaveTorbetor(_directory + _DirectoryDate + _fileInfo.Name);
                        else
                            System.IO.File.Copy(_fileInfo.FullName, _directory + _DirectoryDate + _fileInfo.Name);
                    }
                }
                else
                {

                    // In move mode, if a file is already archived under that name, only the source
                    // is deleted and the older archive is kept.
                    if (IPNetwork.FileExist(_directory + _DirectoryDate + _fileInfo.Name))
                    {
                        System.IO.File.Delete(_fileInfo.FullName);
                    }
                    else
                    {
                        // A supplied XmlDocument is written to the archive first, and the source
                        // is deleted only after that save has returned.
                        if (_xmlDoc != null)
                        {
                            _xmlDoc.IPD_SaveTorbetor(_directory + _DirectoryDate + _fileInfo.Name);
                            System.IO.File.Delete(_fileInfo.FullName);
                        }
                        else
                            System.IO.File.Move(_fileInfo.FullName, _directory + _DirectoryDate + _fileInfo.Name);
                    }
                }

                // The history record is updated only when SaveHistory is on and _jobId is not -1.
                if (DAStatic.Instance.DbParamManager.SaveHistory && _jobId != -1)
                {
                    TargetHistoryJob _jobHistory = new TargetHistoryJob();
                    _jobHistory.ID.Value = _jobId;
                    // Only the column matching the direction is filled. For any other type,
                    // neither path is set before UpdateInDB.
                    if (_type == DABackupDirectoryType.Received)
                    {
                        _jobHistory.XMLFileReceived.Value = _directory + _DirectoryDate + _fileInfo.Name;
                    }
                    else if (_type == DABackupDirectoryType.Sent)
                    {
                        _jobHistory.XMLFileSent.Value = _directory + _DirectoryDate + _fileInfo.Name;
                    }

                    _jobHistory.UpdateInDB(true);
                }
            }
            catch (Exception _e)
            {
                // A failure after the file was moved leaves the archive in place without the
                // history update, and the caller only sees false.
                _return = false;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return _return;
        }


        /// <summary>
        /// Copies _returnFileName, not _srcFileName, into an hour folder under a caller-chosen
        /// _directory. _directory is concatenated as is, so it needs a trailing backslash.
        /// </summary>
        public bool CopyToDirectory(string _returnFileName, string _directory, string _srcFileName,
                                    CIPRemoteConstants.operationType _operationType,
                                    CIPRemoteConstants.JobHistoryStatus _status,
                                    string _description, int _jobId)
        {
            bool _return = true;

            try
            {
                FileInfo _fileInfo = new FileInfo(_returnFileName);

                DateTime _dtNow = DateTime.Now;
                string _DirectoryDate = _dtNow.Year.ToString("0000") +
                                        _dtNow.Month.ToString("00") +
                                        _dtNow.Day.ToString("00") + "_" +
                                        _dtNow.Hour.ToString("00");


                _DirectoryDate += "\\";

                if (!IPNetwork.DirectoryExist(_directory + _DirectoryDate))
                {
                    System.IO.Directory.CreateDirectory(_directory + _DirectoryDate);
                }

                // An archived file of the same name is left as it is and nothing is copied.
                if (!IPNetwork.FileExist(_directory + _DirectoryDate + _fileInfo.Name))
                {
                    System.IO.File.Copy(_fileInfo.FullName, _directory + _DirectoryDate + _fileInfo.Name);
                }

                if (DAStatic.Instance.DbParamManager.SaveHistory && _jobId != -1)
                {
                    // Always records the path in XMLFileReceived, whatever direction the file had.
                    TargetHistoryJob _jobHistory = new TargetHistoryJob() { ID = { Value = _jobId }, XMLFileReceived = { Value = _directory + _DirectoryDate + _fileInfo.Name } };
                    _jobHistory.UpdateInDB(true);
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                _return = false;
            }
            return _return;
        }


        /// <summary>
        /// Works like CopyToDirectory but moves the file. If the target name already exists, the
        /// source is deleted instead and the older copy is kept.
        /// </summary>
        public bool MoveToDirectory(string _returnFileName, string _directory, string _srcFileName,
                                    CIPRemoteConstants.operationType _operationType,
                                    CIPRemoteConstants.JobHistoryStatus _status,
                                    string _description, int _jobId)
        {
            bool _return = true;

            try
            {
                FileInfo _fileInfo = new FileInfo(_returnFileName);

                DateTime _dtNow = DateTime.Now;
                string _DirectoryDate = _dtNow.Year.ToString("0000") +
                                        _dtNow.Month.ToString("00") +
                                        _dtNow.Day.ToString("00") + "_" +
                                        _dtNow.Hour.ToString("00");

                _DirectoryDate += "\\";

                if (!IPNetwork.DirectoryExist(_directory + _DirectoryDate))
                {
                    System.IO.Directory.CreateDirectory(_directory + _DirectoryDate);
                }

                if (IPNetwork.FileExist(_directory + _DirectoryDate + _fileInfo.Name))
                {
                    System.IO.File.Delete(_fileInfo.FullName);
                }
                else
                {
                    System.IO.File.Move(_fileInfo.FullName, _directory + _DirectoryDate + _fileInfo.Name);
                }

                if (DAStatic.Instance.DbParamManager.SaveHistory && _jobId != -1)
                {
                    TargetHistoryJob _jobHistory = new TargetHistoryJob() { ID = { Value = _jobId }, XMLFileReceived = { Value = _directory + _DirectoryDate + _fileInfo.Name } };
                    _jobHistory.UpdateInDB(true);
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                _return = false;
            }
            return _return;
        }

        #endregion // XMLFile

        #region JobHistory
        /// <summary>
        /// Insert Xmlfile IN/OUT in JobHistory
        /// </summary>
        /// <param name="_fileIn"></param>
        /// <param name="_fileOut"></param>
        /// <param name="_operationType"></param>
        /// <param name="_status"></param>
        /// <param name="_description"></param>
        /// <returns></returns>
        private bool InsertToJobHistory(string _fileIn, string _fileOut,
                                        CIPRemoteConstants.operationType _operationType,
                                        CIPRemoteConstants.JobHistoryStatus _status,
                                        string _description)
        {
            // Adds one JobHistory row holding both file names, the operation, the status and the
            // description. Does nothing and returns true when SaveHistory is off.
            bool _return = true;
            string _query = string.Empty;
            IInfraRemoteDb _infraRemoteDB = null;
            ReturnCode _returnInsert = ReturnCode.OK;
            try
            {
                if (DAStatic.Instance.DbParamManager.SaveHistory)
                {

                    _infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertToJobHistory", m_LogType);

                    _query = "INSERT INTO JobHistory(Operation,XmlFileIN,XmlFileOUT,Status,Description) VALUES(@1,@2,@3,@4,@5)";

                    // Operation and status are stored as byte casts of the enum values, matching
                    // parameters @1 and @4.
                    _returnInsert = _infraRemoteDB.Insert(
                                        _query,
                                        new object[] {
                                            (byte)_operationType,
                                            _fileIn,
                                            _fileOut,
                                            (byte)_status,
                                            _description });

                    // Any result other than OK is logged and reported as false.
                    if (_returnInsert != ReturnCode.OK)
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Error while inserting into JobHistory");
                        _return = false;
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                _return = false;
            }
            finally
            {
                try
                {
                    if (_infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDB); _infraRemoteDB = null;
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                    // Unlike the two delete methods, a failure while releasing the remote database
                    // object also makes this method return false.
                    _return = false;
                }
            }
            return _return;
        }
        #endregion
        #endregion
        #endregion

    }


}
