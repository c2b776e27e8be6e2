/*
 * Reads and updates directory rows in a SQL database, where each directory carries nested-set
 * [Left]/[Right] bounds, so one self-join returns a directory together with all of its
 * descendants. Most methods follow one pattern: create a remote database connection through
 * InfraFactoryDataAccess, check that it is CONNECTED, run a positional-parameter query, update or
 * stored procedure, map the rows into result objects, and then close the reader and destroy the
 * connection in a finally block. Exceptions are logged under m_LogType and reported as NOT_OK, not
 * thrown. The two transaction overloads work on the connection held by the caller's transaction
 * and leave its lifetime to that transaction. Path lookups try each path both with and without a
 * trailing backslash, because stored FullPath values may take either form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    #region internal class: DirectoryStatic
    /// <summary>
    /// Stateless data-access object for the Directory table. Its only field is the log category, so
    /// one instance can serve any number of calls; each call opens and releases its own connection
    /// or works inside the transaction it is given.
    /// </summary>
    internal class DirectoryStatic : IDADirectoryStatic
    {
        /// <summary>
        /// Category passed to every CreateIInfraRemoteDb and every log call in this class, so all
        /// connections and log entries from here are tagged the same way.
        /// </summary>
        protected string m_LogType = "DADataObject";

        #region IDADirectoryStatic

        #region public function: GetMoveMediaItemInfo
        /// <summary>
        /// Returns the path and storage details of one directory for a media move. If Select
        /// succeeds but no row matches, the code stays OK and ReturnValue stays null, so callers
        /// must check both. If FullPath or StorageID is NULL, GetString or GetInt32 throws, and the
        /// catch turns that into NOT_OK.
        /// </summary>
        public ReturnCodeGeneric<IDAMoveMediaItemInfo> GetMoveMediaItemInfo(int _directoryID)
        {
            ReturnCodeGeneric<IDAMoveMediaItemInfo> _returnValue = new ReturnCodeGeneric<IDAMoveMediaItemInfo>(ReturnCode.NOT_OK, null);
            string sSQL = string.Empty;
            IInfraRemoteDb _iInfraRemoteDb = null;
            SqlDataReader _DataReader = null;

            try
            {
                _iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetMoveMediaItemInfo", m_LogType);
                // Unlike the other readers, a status other than CONNECTED here leaves NOT_OK
                // rather than NONE_DATABASE_CONNECTED.
                if (_iInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The inner join drops directories whose StorageID has no Storage row.
                    // Storage.Name and UncPath are null-checked below, and the two Directory
                    // columns are not.
                    sSQL = "SELECT TOP 1 FullPath, StorageID, Storage.Name, Storage.UncPath FROM Directory INNER JOIN Storage ON  Storage.ID=Directory.StorageID WHERE Directory.ID = @1"; 
                    _returnValue.ReturnCode = _iInfraRemoteDb.Select(out _DataReader, sSQL, _directoryID);

                    // Short-circuit order matters here: Read is called only when Select returned
                    // OK, so a failed Select never touches a reader that may not exist.
                    if (_returnValue == ReturnCode.OK && _DataReader.Read())
                    {
                        IDAMoveMediaItemInfo returnValue = FactoryPrivate.Instance.CreateMoveMediaItemInfo();

                        returnValue.FullPath = _DataReader.GetString(0);
                        returnValue.StorageID = _DataReader.GetInt32(1);
                        if (!_DataReader.IsDBNull(2))
                        {
                            returnValue.StorageName = _DataReader.GetString(2);
                        }
                        if (!_DataReader.IsDBNull(3))
                        {
                            returnValue.StorageUncPath = _DataReader.GetString(3);
                        }
                        _returnValue.ReturnValue = returnValue;
                    }

                    // Closes the reader as soon as it has been used and nulls it, so the finally
                    // block sees null and does not close it again.
                    if (_DataReader != null)
                    {
                        _DataReader.Close();
                        _DataReader = null;
                    }
                }
            }
            catch (Exception _ex)
            {
                _returnValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                // Cleanup has its own try so that a failure while closing or destroying is only
                // logged and cannot replace the return value computed above.
                try
                {
                    if (_DataReader != null)
                    {
                        _DataReader.Close();
                        _DataReader = null;
                    }

                    if (_iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_iInfraRemoteDb);
                        _iInfraRemoteDb = null;
                    }
                }
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }

            return _returnValue;
        }
        #endregion

        #region GetDirectoryFromFullPath

        /// <summary>
        /// Looks up one directory ID by path within a storage. A null, empty or whitespace path
        /// skips the query and returns NOT_OK with a null value, and so does a connection that is
        /// not CONNECTED. Both path spellings are passed so that a match is found whichever form is
        /// stored.
        /// </summary>
        public ReturnCodeGeneric<int?> GetDirectoryFromFullPath(string _fullPath, int _storageID)
        {
            ReturnCodeGeneric<int?> _returnValue = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            string sSQL = string.Empty;
            IInfraRemoteDb _iInfraRemoteDb = null;
            object objValue = null;

            try
            {
                _iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDirectoryFromFullPath", m_LogType);
                if (!string.IsNullOrWhiteSpace(_fullPath) && _iInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    sSQL = "SELECT TOP 1 ID FROM Directory WHERE (FullPath = @1 OR FullPath = @2) AND StorageID = @3";

                    string pathWithBackSlash, pathWithoutBackSlash;
                    // Builds both spellings. "D:\media" gives "D:\media\" and "D:\media", and
                    // "D:\media\" gives the same pair. Only one trailing backslash is removed, so
                    // "D:\media\\" keeps one.
                    if (_fullPath.EndsWith("\\"))
                    {
                        pathWithBackSlash = _fullPath;
                        pathWithoutBackSlash = _fullPath.Substring(0, _fullPath.Length - 1);
                    }
                    else
                    {
                        pathWithoutBackSlash = _fullPath;
                        pathWithBackSlash = _fullPath + @"\";
                    }

                    // Arguments fill @1, @2 and @3 in order: the path with backslash, the path
                    // without it, then the storage ID. TOP 1 limits the result to a single ID even
                    // if both spellings exist.
                    _returnValue.ReturnCode = _iInfraRemoteDb.Scalar(out objValue, sSQL, pathWithBackSlash, pathWithoutBackSlash, _storageID);

                    // A missing row, a DBNull or a non-int scalar all leave ReturnValue null while
                    // the code can still be OK. A null value therefore means "not found" even on
                    // success.
                    if (_returnValue == ReturnCode.OK && objValue != null && objValue != DBNull.Value && objValue is int)
                    {
                        _returnValue.ReturnValue = (int)objValue;
                    }

                }
            }
            catch (Exception _ex)
            {
                _returnValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (_iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_iInfraRemoteDb);
                        _iInfraRemoteDb = null;
                    }
                }
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }

            return _returnValue;
        }
        #endregion

        #region public function: GetDirectoryMemberFromID
        /// <summary>
        /// Returns the directory with this ID and every directory beneath it, keyed by FullPath.
        /// When the ID matches nothing, FillDirectoryMember reports NOT_OK with a null dictionary,
        /// not OK with an empty dictionary.
        /// </summary>
        public ReturnCodeGeneric<Dictionary<string, IDADirectoryMember>> GetDirectoryMemberFromID(int _directoryID)
        {
            ReturnCodeGeneric<Dictionary<string, IDADirectoryMember>> _returnValue = new ReturnCodeGeneric<Dictionary<string, IDADirectoryMember>>(ReturnCode.NOT_OK, null);
            string sSQL = string.Empty;
            IInfraRemoteDb _iInfraRemoteDb = null;
            SqlDataReader _DataReader = null;

            try
            {
                _iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDirectoryMemberFromID", m_LogType);
                if (_iInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // D2 is the requested directory. A row D1 belongs to it when D1.Left lies
                    // within D2's bounds, inclusive, so D2 itself is included. For example, if D2
                    // has Left=1 and Right=10, a child with Left=2 and Right=5 is included and a
                    // sibling with Left=11 is not. Ordering by Left gives parents before their
                    // children.
                    sSQL = "SELECT D1.FullPath,D1.CreationDate,D1.DateLastUpdate,D1.ID"
                        + " FROM Directory D1, Directory D2"
                        + " WHERE D2.ID = @1"
                        + " AND D1.[Left] BETWEEN D2.[Left] AND D2.[Right]"
                        + " ORDER BY D1.[Left]";

                    _returnValue.ReturnCode = _iInfraRemoteDb.Select(out _DataReader, sSQL, _directoryID);

                    if(_returnValue == ReturnCode.OK)
                    {
                        // Replaces the whole wrapper with the helper's result, so its code and
                        // value both come from FillDirectoryMember rather than from Select.
                        _returnValue = FillDirectoryMember(_DataReader);
                    }

                    if (_DataReader != null)
                    {
                        _DataReader.Close();
                        _DataReader = null;
                    }
                }
                else
                {
                    // Distinct code so callers can tell a missing connection apart from a failed
                    // query.
                    _returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _ex)
            {
                _returnValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (_DataReader != null)
                    {
                        _DataReader.Close();
                        _DataReader = null;
                    }

                    if (_iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_iInfraRemoteDb);
                        _iInfraRemoteDb = null;
                    }
                }
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }

            return _returnValue;
        }
        #endregion

        #region public function: GetDirectoryMemberFromPath
        /// <summary>
        /// Makes two passes. First it loads the directory subtree under a path into DirectoryDates
        /// keyed by FullPath with a trailing backslash. Then it reads every media item of the
        /// storage and attaches each item's name, without its extension, to the Files set of its
        /// directory. A null _path throws on EndsWith, and the catch reports that as NOT_OK.
        /// </summary>
        public ReturnCodeGeneric<Dictionary<string, DirectoryDates>> GetDirectoryMemberFromPath(int _storageID, string _path)
        {
            ReturnCodeGeneric<Dictionary<string, DirectoryDates>> _returnValue = new ReturnCodeGeneric<Dictionary<string, DirectoryDates>>(ReturnCode.NOT_OK, null);
            string sSQL = string.Empty;
            IInfraRemoteDb _iInfraRemoteDb = null;
            SqlDataReader _DataReader = null;
            // Maps DirectoryID to the same DirectoryDates objects stored in tableDirectoriesDates.
            // The second pass reaches them by ID, so its changes show up in the returned
            // dictionary.
            Dictionary<int, DirectoryDates> newDirectories = null;
            Dictionary<string, DirectoryDates> tableDirectoriesDates = null;

            try
            {
                _iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDirectoryMemberFromID", m_LogType);
                if (_iInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    string pathWithBackSlash, pathWithoutBackSlash;
                    if (_path.EndsWith("\\"))
                    {
                        pathWithBackSlash = _path;
                        pathWithoutBackSlash = _path.Substring(0, _path.Length - 1);
                    }
                    else
                    {
                        pathWithoutBackSlash = _path;
                        pathWithBackSlash = _path + @"\";
                    }

                    // @1 is the storage ID, @2 the path with backslash and @3 the path without it,
                    // matching the argument order of the Select below. The subtree logic is the
                    // same nested-set range used by GetDirectoryMemberFromID.
                    sSQL = "select D1.FullPath,D1.CreationDate,D1.DateLastUpdate,D1.ID" 
                        + " FROM Directory D1, Directory D2"
                        + " WHERE (D2.FullPath = @2 OR D2.FullPath = @3)"
                        + " AND D1.[Left] BETWEEN D2.[Left] AND D2.[Right] AND D2.StorageID=@1 ORDER BY D1.[Left]";
                    _returnValue.ReturnCode = _iInfraRemoteDb.Select(out _DataReader, sSQL, _storageID,pathWithBackSlash,pathWithoutBackSlash);

                    if (_returnValue == ReturnCode.OK)
                    {
                        // With no matching directory, both dictionaries stay null. The code stays
                        // OK from Select with a null value, and the media query still runs but its
                        // rows are not used.
                        if (_DataReader != null && _DataReader.HasRows == true)
                        {
                            newDirectories = new Dictionary<int, DirectoryDates>();
                            tableDirectoriesDates = new Dictionary<string, DirectoryDates>();

                            while (_DataReader.Read() == true)
                            {
                                DirectoryDates d = new DirectoryDates();
                                // Dates default to DateTime.MinValue, so a NULL column reads as
                                // MinValue and not as null.
                                d.CreationDate = DateTime.MinValue;
                                d.ModificationDate = DateTime.MinValue;
                                if (_DataReader.IsDBNull(1) == false)
                                {
                                    SQLDateTime creationDate = new SQLDateTime();
                                    // Dates are stored as 64-bit integers, and SQLDateTime.FromDB
                                    // converts them into a DateTime.
                                    creationDate.FromDB(_DataReader.GetInt64(1));
                                    d.CreationDate = creationDate.DateTime;
                                }
                                if (_DataReader.IsDBNull(2) == false)
                                {
                                    SQLDateTime modificationDate = new SQLDateTime();
                                    modificationDate.FromDB(_DataReader.GetInt64(2));
                                    d.ModificationDate = modificationDate.DateTime;
                                }

                                string fullPath  = _DataReader.GetString(0);

                                // Normalises keys to end in a backslash, so "D:\a" and "D:\a\"
                                // both become "D:\a\". If two rows reduce to the same key, Add
                                // throws and the whole call returns NOT_OK. The dictionary uses
                                // the default case-sensitive comparer, so "D:\A\" and "d:\a\" stay
                                // separate keys.
                                if(!fullPath.EndsWith(@"\"))
                                {
                                    fullPath = fullPath + @"\";
                                }

                                if(_DataReader.IsDBNull(3) == false)
                                {
                                    d.DirectoryID = _DataReader.GetInt32(3);
                                }
                                
                                tableDirectoriesDates.Add(fullPath, d);
                                // A repeated DirectoryID also makes Add throw, and that ends the
                                // method with NOT_OK.
                                newDirectories.Add(d.DirectoryID, d);
                            }

                            _returnValue.ReturnValue = tableDirectoriesDates;
                            _returnValue.ReturnCode = ReturnCode.OK;
                        }
                        if(_DataReader != null)
                        {
                            _DataReader.Close();
                            _DataReader = null;
                        }

                        // Reads media for the whole storage, not only for the subtree. Rows whose
                        // DirectoryID is not in newDirectories are skipped by TryGetValue below.
                        // The return code of this Select is not stored, so if it fails, Files
                        // simply stays unset.
                        sSQL = "select DirectoryID, FullPath FROM MediaItem WHERE StorageID=@1 ORDER BY DirectoryID";
                        _iInfraRemoteDb.Select(out _DataReader, sSQL, _storageID);

                        if(newDirectories != null && _DataReader != null && _DataReader.HasRows == true)
                        {
                            while(_DataReader.Read() == true)
                            {
                                int directoryID;
                                if(_DataReader.IsDBNull(0) == false)
                                {
                                    directoryID = _DataReader.GetInt32(0);
                                }
                                else
                                {
                                    // A NULL DirectoryID is treated as 0 and then looked up like
                                    // any other ID.
                                    directoryID = 0;
                                }

                                string fileName;
                                if(_DataReader.IsDBNull(1) == false)
                                {
                                    fileName = _DataReader.GetString(1);
                                    // Removes the text from the last dot onward. "clip.mov"
                                    // becomes "clip" and "a.b.mp4" becomes "a.b". A name with no
                                    // dot, or one whose only dot is at index 0 such as ".cfg", is
                                    // kept whole.
                                    int dotPosition = fileName.LastIndexOf(".");
                                    if(dotPosition > 0 && dotPosition < fileName.Length)
                                    {
                                        fileName = fileName.Substring(0,dotPosition);
                                    }

                                }
                                else
                                {
                                    fileName = string.Empty;
                                }

                                DirectoryDates dir;
                                if(newDirectories.TryGetValue(directoryID, out dir) == true)
                                {
                                    //if done twice for a directory key will already exist
                                    if (dir.Files == null)
                                    {
                                        dir.Files = new Dictionary<string, bool>();
                                    }

                                    // Names are compared without extensions, so "clip.mov" and
                                    // "clip.mp4" in one directory both map to "clip". The first is
                                    // stored, and the second is only logged as an error.
                                    if (dir.Files.ContainsKey(fileName) == false)
                                    {
                                        dir.Files.Add(fileName, true);
                                    }
                                    else
                                    {
                                        InfraStaticPublic.Instance.Log.AddError(m_LogType, string.Format("GetDirectoryMemberFromPath: Dictionnary already contains key:{0}", fileName));
                                    }
                                }
                            }
                        }
                    }

                    // Closes the media reader, or the first reader if the media query never ran.
                    if (_DataReader != null)
                    {
                        _DataReader.Close();
                        _DataReader = null;
                    }
                }
                else
                {
                    _returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _ex)
            {
                _returnValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (_DataReader != null)
                    {
                        _DataReader.Close();
                        _DataReader = null;
                    }

                    if (_iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_iInfraRemoteDb);
                        _iInfraRemoteDb = null;
                    }
                }
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }

            return _returnValue;
        }
        #endregion

        #region public function: GetDirectoryMemberFromPathComplete
        /// <summary>
        /// Returns the same subtree as GetDirectoryMemberFromPath but as IDADirectoryMember objects
        /// built by FillDirectoryMember. It adds no media files, and its keys are FullPath exactly
        /// as stored, without appending a backslash. A null _path throws on EndsWith and ends as
        /// NOT_OK.
        /// </summary>
        public ReturnCodeGeneric<Dictionary<string, IDADirectoryMember>> GetDirectoryMemberFromPathComplete(int _storageID, string _path)
        {
            ReturnCodeGeneric<Dictionary<string, IDADirectoryMember>> _returnValue = new ReturnCodeGeneric<Dictionary<string, IDADirectoryMember>>(ReturnCode.NOT_OK, null);
            string sSQL = string.Empty;
            IInfraRemoteDb _iInfraRemoteDb = null;
            SqlDataReader _DataReader = null;

            try
            {
                _iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDirectoryMemberFromID", m_LogType);
                if (_iInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    string pathWithBackSlash, pathWithoutBackSlash;
                    if (_path.EndsWith("\\"))
                    {
                        pathWithBackSlash = _path;
                        pathWithoutBackSlash = _path.Substring(0, _path.Length - 1);
                    }
                    else
                    {
                        pathWithoutBackSlash = _path;
                        pathWithBackSlash = _path + @"\";
                    }

                    sSQL = "select D1.FullPath,D1.CreationDate,D1.DateLastUpdate,D1.ID"
                        + " FROM Directory D1, Directory D2"
                        + " WHERE (D2.FullPath = @2 OR D2.FullPath = @3)"
                        + " AND D1.[Left] BETWEEN D2.[Left] AND D2.[Right] AND D2.StorageID=@1 ORDER BY D1.[Left]";

                    // Arguments fill @1 with the storage ID, @2 with the backslash form and @3
                    // with the plain form.
                    _returnValue.ReturnCode = _iInfraRemoteDb.Select(out _DataReader, sSQL, _storageID, pathWithBackSlash, pathWithoutBackSlash);

                    if (_returnValue == ReturnCode.OK)
                    {
                        // As in GetDirectoryMemberFromID, a path that matches nothing comes back
                        // as NOT_OK with a null dictionary.
                        _returnValue = FillDirectoryMember(_DataReader);
                    }

                    if (_DataReader != null)
                    {
                        _DataReader.Close();
                        _DataReader = null;
                    }
                }
                else
                {
                    _returnValue.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _ex)
            {
                _returnValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (_DataReader != null)
                    {
                        _DataReader.Close();
                        _DataReader = null;
                    }

                    if (_iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_iInfraRemoteDb);
                        _iInfraRemoteDb = null;
                    }
                }
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }

            return _returnValue;
        }
        #endregion

        #region public function: GetDirectoriesFromScan
        /// <summary>
        /// Hands the query to a private directory object's SelectFromDB instead of using a raw
        /// connection. The path must match FullPath exactly, with no backslash variant, and the
        /// storage's State must equal the given state, passed as a byte. On an exception, the
        /// wrapper built at the start, with its null value, is returned.
        /// </summary>
        public ReturnCodeGeneric<List<IDADirectory>> GetDirectoriesFromScan(string _fullPath, CIPRemoteConstants.StorageState _storageState)
        {
            ReturnCodeGeneric<List<IDADirectory>> _returnValue = new ReturnCodeGeneric<List<IDADirectory>>(null);
            IDAPrivateDirectory directoryObj = null;
            string sParam = string.Empty;

            try
            {
                //Build the parameters available to select the directories.
                sParam = "Select Directory.* from Directory, Storage where FullPath = @1 and Storage.ID = Directory.StorageID and Storage.State = @2";

                //Create the Directory object that will execute the request
                directoryObj = FactoryPrivate.Instance.CreateDirectory();

                //Start the query on the DB and return the results.
                ReturnCodeGeneric<List<IDADirectory>> returnCodeGeneric = directoryObj.SelectFromDB(sParam, new object[] { _fullPath, (byte)_storageState }, false);

                // The wrapper from SelectFromDB is returned as is, so its code and list come
                // entirely from that call.
                _returnValue = returnCodeGeneric;
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (directoryObj != null)
                    {
                        // This object is released through DAFactory, not InfraFactoryDataAccess,
                        // because it was created by FactoryPrivate and not as a raw connection.
                        DAFactory.Instance.Destroy(directoryObj);
                        directoryObj = null;
                    }
                }
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }

            return _returnValue;
        }
        #endregion

        #region private function: FillDirectoryMember
        /// <summary>
        /// Turns reader rows into IDADirectoryMember objects keyed by FullPath, in reader order. It
        /// only reads rows; closing the reader is left to the caller. A null reader or one with no
        /// rows returns NOT_OK with a null value. If a FullPath repeats, Add throws, and because
        /// the dictionary is assigned only after the loop, the result is NOT_OK with a null value.
        /// </summary>
        private ReturnCodeGeneric<Dictionary<string, IDADirectoryMember>> FillDirectoryMember(SqlDataReader _DataReader)
        {
            ReturnCodeGeneric<Dictionary<string, IDADirectoryMember>> _returnValue = new ReturnCodeGeneric<Dictionary<string, IDADirectoryMember>>(ReturnCode.NOT_OK, null);

            try
            {
                if (_DataReader != null && _DataReader.HasRows == true)
                {
                    IDADirectoryMember Directory;
                    Dictionary<string, IDADirectoryMember> tableDirectories = new Dictionary<string, IDADirectoryMember>();

                    while (_DataReader.Read() == true)
                    {

                        // NULL dates stay SQLDateTime.MinValue. A non-null date gets a fresh
                        // instance before FromDB, so FromDB is never applied to MinValue itself.
                        SQLDateTime CreationDate = SQLDateTime.MinValue;
                        SQLDateTime DateLastUpdate = SQLDateTime.MinValue;
                        if (_DataReader.IsDBNull(1) == false)
                        {
                            CreationDate = new SQLDateTime();
                            CreationDate.FromDB(_DataReader.GetInt64(1));
                        }
                        if (_DataReader.IsDBNull(2) == false)
                        {
                            DateLastUpdate = new SQLDateTime();
                            DateLastUpdate.FromDB(_DataReader.GetInt64(2));
                        }
                        Directory = FactoryPrivate.Instance.CreateDirectoryMember();
                        // The ID and FullPath columns are read with no null check. A NULL in
                        // either throws and ends in the catch with NOT_OK.
                        Directory.DirectoryID = _DataReader.GetInt32(3);
                        Directory.CreationDate = CreationDate;
                        Directory.DateLastUpdate = DateLastUpdate;
                        Directory.FullPath= _DataReader.GetString(0);
                        tableDirectories.Add(Directory.FullPath, Directory);
                    }

                    _returnValue.ReturnValue = tableDirectories;
                    _returnValue.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception _ex)
            {
                _returnValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }

            return _returnValue;
        }
        #endregion

        #region function: ResetScanInProgressForStorage
        public ReturnCode ResetScanInProgressForStorage(int _storageID)
        {
            string sSQL = string.Empty;
            IInfraRemoteDb _iInfraRemoteDb = null;
            ReturnCode _returnValue = ReturnCode.NOT_OK;

            try
            {
                _iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ResetScanInProgressForStorage", m_LogType);
                if (_iInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    sSQL = "UPDATE Directory SET ScanInProgress=@2, ScanCancelled=@3, Error=@4 WHERE StorageID = @1";
                    _returnValue = _iInfraRemoteDb.Update(sSQL, _storageID, true, false, (byte)0);
                }
                else
                {
                    _returnValue = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _ex)
            {
                _returnValue = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (_iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_iInfraRemoteDb);
                        _iInfraRemoteDb = null;
                    }
                }
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }

            return _returnValue;
        }
        #endregion

        #region function: SetDirectoryItemsToOffline
        /// <summary>
        /// Runs a stored procedure with the storage ID, the Offline status and the synchro ID.
        /// Unlike the query methods, it does not check Status first, so the outcome depends on
        /// ExecuteProcedure alone.
        /// </summary>
        public ReturnCode SetDirectoryItemsToOffline(int _storageID, uint _synchroDBID)
        {
            ReturnCode _returnValue = ReturnCode.NOT_OK;
            IInfraRemoteDb _iInfraRemoteDb = null;

            try
            {
                _iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetDirectoryItemsToOffline", m_LogType);

                IInfraParameterData[] _arrParameter = new IInfraParameterData[3];
                _arrParameter[0] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("SetDirectoryItemsToOffline", "@StorageID", _storageID, ParameterDirection.Input, SqlDbType.Int, 0);
                _arrParameter[1] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("SetDirectoryItemsToOffline", "@OffLineValue", CIPRemoteConstants.OnlineStatus.Offline, ParameterDirection.Input, SqlDbType.TinyInt, 0);
                // The uint is cast to int for an Int parameter. In the default unchecked context,
                // values above int.MaxValue wrap to negative numbers, for example 3000000000
                // becomes -1294967296.
                _arrParameter[2] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("SetDirectoryItemsToOffline", "@SynchroID", (int)_synchroDBID, ParameterDirection.Input, SqlDbType.Int, 0);

                _returnValue = _iInfraRemoteDb.ExecuteProcedure("[TorbetorSp_SetDirectoryItemsToOffline]", _arrParameter);
            }
            catch (Exception _ex)
            {
                _returnValue = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (_iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_iInfraRemoteDb);
                        _iInfraRemoteDb = null;
                    }
                }
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }

            return _returnValue;
        }
        #endregion

        #region function: DisableDirectory
        /// <summary>
        /// Runs a stored procedure with the storage ID, the Delete SQL status and the Offline
        /// status, with both statuses cast to byte for their TinyInt parameters. Like
        /// SetDirectoryItemsToOffline, it does not check Status before executing.
        /// </summary>
        public ReturnCode DisableDirectory(int _storageID)
        {
            ReturnCode _returnValue = ReturnCode.NOT_OK;
            IInfraRemoteDb _iInfraRemoteDb = null;

            try
            {
                _iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DisableDirectory", m_LogType);

                IInfraParameterData[] _arrParameter = new IInfraParameterData[3];
                _arrParameter[0] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DisableDirectory", "@StorageID", _storageID, ParameterDirection.Input, SqlDbType.Int, 0);
                _arrParameter[1] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DisableDirectory", "@SQLStatusToDelete", (byte)CIPRemoteConstants.SQLStatus.Delete, ParameterDirection.Input, SqlDbType.TinyInt, 0);
                _arrParameter[2] = InfraFactoryDataAccess.Instance.CreateIInfraParameterData("DisableDirectory", "@OffLineValue", (byte)CIPRemoteConstants.OnlineStatus.Offline, ParameterDirection.Input, SqlDbType.TinyInt, 0);

                _returnValue = _iInfraRemoteDb.ExecuteProcedure("[TorbetorSp_DisableDirectory]", _arrParameter);
            }
            catch (Exception _ex)
            {
                _returnValue = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (_iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_iInfraRemoteDb);
                        _iInfraRemoteDb = null;
                    }
                }
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }

            return _returnValue;
        }
        #endregion

        #region function: UpdatePath
        /// <summary>
        /// Rewrites FullPath for directories strictly inside the given nested-set bounds. Passing a
        /// node's own Left and Right therefore updates its descendants but not the node itself. For
        /// example, with Left=4 and Right=11, rows with Left from 5 and Right up to 10 are changed.
        /// </summary>
        public ReturnCode UpdatePath(string _oldPath, string _newPath, int _left, int _right)
        {
            string sSQL = string.Empty;
            IInfraRemoteDb _iInfraRemoteDb = null;
            ReturnCode _returnValue = ReturnCode.NOT_OK;

            try
            {
                _iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdatePath", m_LogType);
                if (_iInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // SQL REPLACE substitutes every occurrence of @1 anywhere in the path, not
                    // only a leading prefix. With old "\A\" and new "\X\", the path "D:\A\B\A\"
                    // becomes "D:\X\B\X\".
                    sSQL = "UPDATE Directory SET FullPath=REPLACE(FullPath, @1, @2) WHERE [Left]>@3 AND [Right]<@4";
                    _returnValue = _iInfraRemoteDb.Update(sSQL, _oldPath, _newPath, _left, _right);
                }
                else
                {
                    _returnValue = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _ex)
            {
                _returnValue = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (_iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_iInfraRemoteDb);
                        _iInfraRemoteDb = null;
                    }
                }
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }

            return _returnValue;
        }
        #endregion

        #region public function: UpdatePath (Transaction)
        /// <summary>
        /// Applies the same REPLACE to every directory of the storage, with no bounds, on the
        /// caller's transaction connection. The connection is not destroyed here, and committing or
        /// rolling back is left to whoever owns the transaction. A transaction that is not a
        /// PrivateDBTransaction, or a null one, throws and is reported as NOT_OK with 0.
        /// </summary>
        public ReturnCodeGeneric<int> UpdatePath(IDADBTransaction dbTransaction, string _oldPath, string _newPath, int _StorageID)
        {
            ReturnCodeGeneric<int> returnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                // Arguments fill @1 with the storage ID, @2 with the old text and @3 with the new
                // text, matching the order passed to Update.
                string strSQL = "UPDATE Directory SET FullPath = REPLACE(FullPath,@2,@3) WHERE StorageID = @1";
                ReturnCodeGeneric<int> returnCode = ((PrivateDBTransaction)dbTransaction).IPRemoteDB.Update(strSQL, _StorageID, _oldPath, _newPath);

                // A null result from Update keeps the initial NOT_OK and 0 wrapper.
                if (returnCode != null)
                {
                    returnValue = returnCode;
                }

                // Any code other than OK forces the value to 0, so callers never see a number
                // paired with a failure code.
                if (returnValue != ReturnCode.OK)
                {
                    returnValue.ReturnValue = 0;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                returnValue.ReturnCode = ReturnCode.NOT_OK;
            }

            return returnValue;

        }
        #endregion

        #region public function: UpdateName (Transaction)
        /// <summary>
        /// Renames the directory whose ID is stored in the Storage row's DirectoryID, inside the
        /// caller's transaction. If no Storage row has that ID, the subquery yields NULL and no
        /// directory row matches.
        /// </summary>
        public ReturnCodeGeneric<int> UpdateName(IDADBTransaction dbTransaction, int _StorageID, string _newName)
        {
            ReturnCodeGeneric<int> returnValue = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                // @1 is the new name and @2 the storage ID, in the same order as the arguments
                // below.
                string strSQL = "UPDATE Directory SET Name = @1 WHERE ID = (SELECT DirectoryID FROM Storage WHERE ID=@2)";
                ReturnCodeGeneric<int> returnCode = ((PrivateDBTransaction)dbTransaction).IPRemoteDB.Update(strSQL, _newName, _StorageID);

                if (returnCode != null)
                {
                    returnValue = returnCode;
                }

                // As in the transaction UpdatePath, the value is forced to 0 whenever the code is
                // not OK.
                if (returnValue != ReturnCode.OK)
                {
                    returnValue.ReturnValue = 0;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                returnValue.ReturnCode = ReturnCode.NOT_OK;
            }

            return returnValue;

        }
        #endregion

        #region function: UpdateScanInProgress
        public ReturnCode UpdateScanInProgress(bool _state, int _storageID)
        {
            string sSQL = string.Empty;
            IInfraRemoteDb _iInfraRemoteDb = null;
            ReturnCode _returnValue = ReturnCode.NOT_OK;

            try
            {
                _iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateScanInProgress", m_LogType);
                if (_iInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    sSQL = "UPDATE Directory SET ScanInProgress=@2 WHERE StorageID = @1";
                    _returnValue = _iInfraRemoteDb.Update(sSQL, _storageID, _state);
                }
                else
                {
                    _returnValue = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception _ex)
            {
                _returnValue = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (_iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_iInfraRemoteDb);
                        _iInfraRemoteDb = null;
                    }
                }
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }

            return _returnValue;
        }
        #endregion

        #region public function: GetDirectoryIDFromFullPath
        /// <summary>
        /// Looks up a directory ID by path across all storages. Unlike GetDirectoryFromFullPath, it
        /// has no storage filter and no TOP 1. If the path exists on several storages, the query
        /// has no ORDER BY, so it does not say which of the matching IDs is returned.
        /// </summary>
        public ReturnCodeGeneric<int?> GetDirectoryIDFromFullPath(string _fullPath)
        {
            ReturnCodeGeneric<int?> _returnValue = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            string sSQL = string.Empty;
            IInfraRemoteDb _iInfraRemoteDb = null;
            object objValue = null;

            try
            {
                _iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDirectoryIDFromFullPath", m_LogType);
                // A null, empty or whitespace path skips the query and returns NOT_OK with a null
                // value.
                if (!string.IsNullOrWhiteSpace(_fullPath) && _iInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    sSQL = "SELECT ID FROM Directory WHERE (FullPath = @1 OR FullPath = @2) ";
                    string pathWithBackSlash,pathWithoutBackSlash;
                    if (_fullPath.EndsWith("\\"))
                    {
                        pathWithBackSlash = _fullPath;
                        pathWithoutBackSlash = _fullPath.Substring(0, _fullPath.Length - 1);
                    }
                    else
                    {
                        pathWithoutBackSlash = _fullPath;
                        pathWithBackSlash = _fullPath + @"\";
                    }

                    // @1 gets the backslash form and @2 the plain form, so a stored "D:\a" or
                    // "D:\a\" matches either input.
                    _returnValue.ReturnCode = _iInfraRemoteDb.Scalar(out objValue, sSQL, pathWithBackSlash, pathWithoutBackSlash);

                    // As with the storage-scoped lookup, no match gives a null value, and the code
                    // may still be OK.
                    if (_returnValue == ReturnCode.OK && objValue != null && objValue != DBNull.Value && objValue is int)
                    {
                        _returnValue.ReturnValue = (int)objValue;
                    }

                }
            }
            catch (Exception _ex)
            {
                _returnValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (_iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_iInfraRemoteDb);
                        _iInfraRemoteDb = null;
                    }
                }
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }

            return _returnValue;
        }
        #endregion

        #region public function: GetDirectoryMaxRight
        /// <summary>
        /// Returns the largest [Right] bound in the Directory table. On an empty table MAX yields
        /// NULL, which arrives as DBNull and leaves the value null with an OK code.
        /// </summary>
        public ReturnCodeGeneric<int?> GetDirectoryMaxRight()
        {
            ReturnCodeGeneric<int?> _returnValue = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            string sSQL = string.Empty;
            IInfraRemoteDb _iInfraRemoteDb = null;
            object objValue = null;

            try
            {
                _iInfraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDirectoryIDFromFullPath", m_LogType);
                if (_iInfraRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    sSQL = "SELECT MAX([Right]) FROM Directory";

                    _returnValue.ReturnCode = _iInfraRemoteDb.Scalar(out objValue, sSQL);

                    // Only an int scalar is accepted, and any other type leaves the value null.
                    if (_returnValue == ReturnCode.OK && objValue != null && objValue != DBNull.Value && objValue is int)
                    {
                        _returnValue.ReturnValue = (int)objValue;
                    }

                }
            }
            catch (Exception _ex)
            {
                _returnValue.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (_iInfraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_iInfraRemoteDb);
                        _iInfraRemoteDb = null;
                    }
                }
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }

            return _returnValue;
        }
        #endregion
        #endregion
    }
    #endregion
}
