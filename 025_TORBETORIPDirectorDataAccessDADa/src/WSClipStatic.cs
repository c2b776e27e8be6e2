/*
 * Reads clip records from a SQL database and turns them into IDAWSClip objects, returned singly,
 * as lists, or wrapped with a bin position. Each public fetch method opens a remote database
 * handle from InfraFactoryDataAccess and builds a SELECT string with one of the private request
 * builders. It runs the query and maps each row through the private LoadFromDataReader overload;
 * the "full" variants then add bins and keywords through LoadComplementForFullClip. The request
 * builders append optional "AND ..." filters from GetClauseFromClipParam after a fixed
 * online-or-source condition. Errors are logged under m_LogType rather than thrown, and every
 * fetch closes its reader before destroying its handle in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.DataAccess.DAUserManager;



namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// The class keeps no state between calls: each method obtains its own database handle and
    /// reader, and m_LogType only names the log category passed to the factory and to every log
    /// call.
    /// </summary>
    internal class WSClipStatic : IDAWSClipStatic
    {
        /// <summary>
        /// Class declaration log type
        /// </summary>
        protected string m_LogType = "DADataObject";

        int m_ProfileId = Int32.MinValue;

        /// <summary>
        /// Constructor
        /// </summary>
        public WSClipStatic()
        {
        }

        #region IDAWSClipStatic Members
        /// <summary>
        /// Get clip by Guid
        /// </summary>
        public ReturnCodeGeneric<IDAWSClip> GetFullClipByGuid(Guid _Guid)
        {
            // The result starts with a null value. If an exception is thrown before the
            // assignments below, the caller gets a null clip, and this method never sets the code
            // to OK.
            ReturnCodeGeneric<IDAWSClip> rc = new ReturnCodeGeneric<IDAWSClip>(null);
            IInfraRemoteDb _infraRemoteDB = null;
            SqlDataReader _SqlDataReader = null;
            IDAWSClip clip = null;

            try
            {
                // The handle is named after the method and tagged with m_LogType. Once created it
                // must be released through Destroy, which the finally block does on every path,
                // including exceptions.
                _infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFullClipByGuid", m_LogType);
                // When the handle is not connected, no query runs and clip stays null. The method
                // still reports OK with a null value and writes the "no clip found" error below.
                if (_infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // With ID 0, an empty VarID and no user manager, the only filter added is the
                    // Guid. Read is called once, so any further matching row is ignored.
                    // Short-circuit order matters: Read runs only after Select returned true and
                    // produced a non-null reader.
                    if (_infraRemoteDB.Select(ref _SqlDataReader, GetFullRequest(_Guid, 0, string.Empty, null))
                        && _SqlDataReader != null && _SqlDataReader.Read())
                    {
                        // The row is mapped first because the complement load needs the clip's
                        // AssetID to look up bins and keywords.
                        LoadFromDataReader(_SqlDataReader, out clip);
                        // Bins and keywords come from other static data accessors while this
                        // reader is still open. Their failures are logged inside
                        // LoadComplementForFullClip and leave those members unset without changing
                        // this method's result.
                        LoadComplementForFullClip(clip, true, true);
                    }
                }
                // OK is reported even when no row matched, so callers must test ReturnValue for
                // null to tell a miss from a hit.
                rc.ReturnValue = clip;
                rc.ReturnCode = ReturnCode.OK;

                if (rc.ReturnValue == null)
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "GetFullClipByGuid - no clip found for Guid:" + _Guid.ToString());
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup has its own try, so an exception from Close or Destroy is logged and
                // does not replace the value returned below.
                try
                {
                    // The reader is closed before the handle that produced it is destroyed,
                    // reversing the order in which they were obtained. Each local is nulled right
                    // after its release.
                    if (_SqlDataReader != null)
                    {
                        _SqlDataReader.Close();
                        _SqlDataReader = null;
                    }

                    if (_infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDB);
                        _infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rc;
        }

        /// <summary>
        /// Get full list from a list of guids
        /// </summary>
        /// <param name="_listGuid">List of Guids</param>
        /// <param name="_UserManager">User manager to filter clips</param>
        /// <returns>Full list for Clips for Guids, in the order of the Guids</returns>
        public ReturnCodeGeneric<List<IDAWSClip>> GetFullClipListByGuidList(List<Guid> _listGuid, IDAUserManager _UserManager)
        {
            // The handle, reader and unordered clip list stay null until the query runs. The
            // result again starts with a null value and a code that is not yet OK.
            IInfraRemoteDb _infraRemoteDB = null;
            List<IDAWSClip> theClipList = null;
            SqlDataReader _SqlDataReader = null;
            ReturnCodeGeneric<List<IDAWSClip>> rc = new ReturnCodeGeneric<List<IDAWSClip>>(null);

            try
            {
                // As in the other fetch methods, the handle is named after the method and must
                // reach Destroy in the finally block.
                _infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFullClipListByGuidList", m_LogType);
                if (_infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Passing the Guid list builds an IN filter. An empty list adds no Guid
                    // filter, so the query returns every visible online clip, each gets its
                    // complements loaded, and the ordering loop below then outputs none of them:
                    // the result is an empty list.
                    if (_infraRemoteDB.Select(ref _SqlDataReader, GetFullRequest(Guid.Empty, _listGuid, 0, string.Empty, _UserManager))
                        && _SqlDataReader != null)
                    {
                        // The list is created only when the query ran. It holds the rows in
                        // SortLsmKey1 order, which is generally not the order of _listGuid.
                        theClipList = new List<IDAWSClip>();
                        IDAWSClip clip = null;
                        while (_SqlDataReader.Read())
                        {
                            LoadFromDataReader(_SqlDataReader, out clip);
                            // Each row gets its bins and keywords before the next row is read, so
                            // one lookup pair per returned clip runs while the reader is open.
                            LoadComplementForFullClip(clip, true, true);
                            theClipList.Add(clip);
                        }
                    }
                }

                //To keep the order of _ListGuid
                rc.ReturnValue = new List<IDAWSClip>();
                // Rebuilds the result in the caller's order. Example: _listGuid [B, A, C] and rows
                // [A, B] give [B, A], and C, which had no row, is left out. Each match is removed
                // from theClipList, so a Guid repeated in _listGuid appears only once: [A, A]
                // gives [A].
                for (int i = 0; i < _listGuid.Count; i++)
                {
                    for (int j = 0; j < theClipList.Count; j++)
                    {
                        if (theClipList[j].Guid == _listGuid[i])
                        {
                            rc.ReturnValue.Add(theClipList[j]);
                            theClipList.RemoveAt(j);
                            // Setting j to Count ends the inner loop after the first match. After
                            // RemoveAt shifts the later entries down, the loop does not carry on
                            // comparing them.
                            j = theClipList.Count;
                        }
                    }
                }
                // OK is set only after reordering finishes, so an exception during the query or
                // the loop leaves the code unset and the value null.
                rc.ReturnCode = ReturnCode.OK;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_SqlDataReader != null)
                    {
                        _SqlDataReader.Close();
                        _SqlDataReader = null;
                    }

                    if (_infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDB);
                        _infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rc;
        }

        /// <summary>
        /// Get clip by VarID
        /// </summary>
        /// <param name="_UserManager">UserManager to filter the clip (can be null)</param>
        public ReturnCodeGeneric<List<IDAWSClip>> GetFullClipListByVarID(string _VarID, IDAUserManager _UserManager)
        {
            // State for the VarID lookup: the same handle, reader and list pattern as the other
            // list fetches, plus a reused clip variable for each row.
            IDAWSClip clip = null;
            IInfraRemoteDb _infraRemoteDB = null;
            List<IDAWSClip> theClipList = null;
            SqlDataReader _SqlDataReader = null;
            ReturnCodeGeneric<List<IDAWSClip>> rc = new ReturnCodeGeneric<List<IDAWSClip>>(null);

            try
            {
                // The handle is named after this method, and the finally block releases it on
                // every path.
                _infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFullClipListByVarID", m_LogType);
                if (_infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Only the VarID filter is set here; its quotes are doubled by
                    // GetClauseFromClipParam. A null user manager adds no visibility clause.
                    // Several rows can share one VarID, so all of them are read.
                    if (_infraRemoteDB.Select(ref _SqlDataReader, GetFullRequest(Guid.Empty, 0, _VarID, _UserManager))
                        && _SqlDataReader != null)
                    {
                        theClipList = new List<IDAWSClip>();
                        while (_SqlDataReader.Read())
                        {
                            LoadFromDataReader(_SqlDataReader, out clip);
                            theClipList.Add(clip);
                        }
                        // Complements are loaded only after every row has been read, unlike the
                        // Guid-list variant, which loads them row by row inside the reader loop.
                        theClipList.ForEach(a => LoadComplementForFullClip(a, true, true));
                    }
                }
                // The value is null when the handle was not connected or Select failed. It is an
                // empty list when the VarID matches no row.
                rc.ReturnValue = theClipList;

                rc.ReturnCode = ReturnCode.OK;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_SqlDataReader != null)
                    {
                        _SqlDataReader.Close();
                        _SqlDataReader = null;
                    }

                    if (_infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDB);
                        _infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rc;
        }

        /// <summary>
        /// Get list of clip, smalls version
        /// </summary>
        /// <param name="_UserManager">The user manager for security (clip visible)</param>
        public ReturnCodeGeneric<List<IDAWSClip>> GetSmallClipList(IDAUserManager _UserManager)
        {
            // Result, handle, reader and list start empty; the list is created only once a reader
            // is available.
            ReturnCodeGeneric<List<IDAWSClip>> rc = new ReturnCodeGeneric<List<IDAWSClip>>(null);
            IInfraRemoteDb _infraRemoteDB = null;
            SqlDataReader _SqlDataReader = null;
            List<IDAWSClip> theClipList = null;

            try
            {
                // The handle is named after this method and released in the finally block.
                _infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSmallClipList", m_LogType);
                if (_infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // No Guid, no ID and an empty VarID leave only the user manager's clause. The
                    // query returns the reduced column set of every visible clip in SortLsmKey1
                    // order.
                    if (_infraRemoteDB.Select(ref _SqlDataReader, GetSmallRequest(Guid.Empty, 0, string.Empty, _UserManager))
                        && _SqlDataReader != null)
                    {
                        theClipList = new List<IDAWSClip>();

                        IDAWSClip clip = null;
                        while (_SqlDataReader.Read())
                        {
                            // Small rows carry only the ten columns of GetSmallRequest, so
                            // timecodes, dates, paths and complements stay at their WSClip
                            // defaults.
                            LoadFromDataReader(_SqlDataReader, out clip);
                            theClipList.Add(clip);
                        }
                    }
                }
                // The value is null if the query did not run, and an empty list if it ran with no
                // rows.
                rc.ReturnValue = theClipList;
                rc.ReturnCode = ReturnCode.OK;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_SqlDataReader != null)
                    {
                        _SqlDataReader.Close();
                        _SqlDataReader = null;
                    }

                    if (_infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDB);
                        _infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rc;
        }

        /// <summary>
        /// List of clipInBin for a bin
        /// </summary>
        /// <param name="_BinGuid">Guid of the bin</param>
        /// <param name="_UserManager">UserManager to filter clip</param>
        public ReturnCodeGeneric<List<IDAWSClipInBin>> GetSmallClipListInBin(Guid _BinGuid, IDAUserManager _UserManager)
        {
            // Result, handle, reader and list start empty, and each row is wrapped in an
            // IDAWSClipInBin rather than returned as a bare clip.
            ReturnCodeGeneric<List<IDAWSClipInBin>> rc = new ReturnCodeGeneric<List<IDAWSClipInBin>>(null);
            IInfraRemoteDb _infraRemoteDB = null;
            SqlDataReader _SqlDataReader = null;
            List<IDAWSClipInBin> theClipList = null;
            // The method name is taken once by reflection and used both to name the database
            // handle and to tag each IDAWSClipInBin created by the factory.
            String methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            try
            {
                _infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(methodName, m_LogType);
                if (_infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The bin query filters by bin Guid and by the user manager's clause. Its rows
                    // arrive sorted by BinElem.UserOrder.
                    if (_infraRemoteDB.Select(ref _SqlDataReader, GetSmallRequestForClipBin(_BinGuid, _UserManager)) && _SqlDataReader != null)
                    {
                        theClipList = new List<IDAWSClipInBin>();

                        IDAWSClip clip = null;
                        IDAWSClipInBin info = null;
                        while (_SqlDataReader.Read())
                        {
                            // A new wrapper is created for each row, so each list entry owns its
                            // own clip and position.
                            info = DAFactory.Instance.CreateIDAWSClipInBin(methodName);
                            LoadFromDataReader(_SqlDataReader, out clip);
                            info.Clip = clip;
                            // UserOrder has no case in the row mapper, so it is read here by name.
                            // The cast requires the column to hold an int. A failure throws to the
                            // outer handler, and the method then returns a null list instead of
                            // skipping the row.
                            info.Position = (int)_SqlDataReader["UserOrder"];
                            theClipList.Add(info);
                        }
                    }
                }
                // Entries keep the UserOrder sort from the query, so list order and Position
                // values agree.
                rc.ReturnValue = theClipList;
                rc.ReturnCode = ReturnCode.OK;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_SqlDataReader != null)
                    {
                        _SqlDataReader.Close();
                        _SqlDataReader = null;
                    }

                    if (_infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDB);
                        _infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rc;
        }
        
        
        /// <summary>
        /// Get one clip, small verion, by Guid
        /// </summary>
        /// <param name="_Guid">Guid of the clip</param>
        public ReturnCodeGeneric<IDAWSClip> GetSmallClipByGuid(Guid _Guid)
        {
            // Same single-row pattern as GetFullClipByGuid, but with the small column set and no
            // complement load.
            ReturnCodeGeneric<IDAWSClip> rc = new ReturnCodeGeneric<IDAWSClip>(null);
            IInfraRemoteDb _infraRemoteDB = null;
            SqlDataReader _SqlDataReader = null;
            IDAWSClip clip = null;

            try
            {
                // The handle is named after this method and must reach Destroy in the finally
                // block.
                _infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSmallClipByGuid", m_LogType);
                if (_infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // Only the Guid filter applies, with no visibility clause. Only the first
                    // matching row is read.
                    if (_infraRemoteDB.Select(ref _SqlDataReader, GetSmallRequest(_Guid, 0, string.Empty, null))
                        && _SqlDataReader != null && _SqlDataReader.Read())
                    {
                        // No bins or keywords are loaded for the small version.
                        LoadFromDataReader(_SqlDataReader, out clip);
                    }
                }
                // OK is reported whether or not a row was found; a miss is visible only as a null
                // value plus the logged error.
                rc.ReturnValue = clip;
                rc.ReturnCode = ReturnCode.OK;

                if (rc.ReturnValue == null)
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "GetSmallClipByGuid - no clip found for Guid:" + _Guid.ToString());
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_SqlDataReader != null)
                    {
                        _SqlDataReader.Close();
                        _SqlDataReader = null;
                    }

                    if (_infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDB);
                        _infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rc;
        }

        /// <summary>
        /// Get one clip, small verion, by ID
        /// </summary>
        /// <param name="_ID">ID of the clip</param>
        public ReturnCodeGeneric<IDAWSClip> GetSmallClipByID(int _ID)
        {
            // Same single-row pattern, keyed by the AssetItem ID.
            ReturnCodeGeneric<IDAWSClip> rc = new ReturnCodeGeneric<IDAWSClip>(null);
            IInfraRemoteDb _infraRemoteDB = null;
            SqlDataReader _SqlDataReader = null;
            IDAWSClip clip = null;

            try
            {
                // The handle is named after this method and released in the finally block.
                _infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSmallClipByID", m_LogType);
                if (_infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // An ID of 0 or below adds no filter at all. The query then returns every
                    // online clip, and this method returns the first one in SortLsmKey1 order
                    // instead of null.
                    if (_infraRemoteDB.Select(ref _SqlDataReader, GetSmallRequest(Guid.Empty, _ID, string.Empty, null))
                        && _SqlDataReader != null && _SqlDataReader.Read())
                    {
                        LoadFromDataReader(_SqlDataReader, out clip);
                    }
                }
                rc.ReturnValue = clip;
                rc.ReturnCode = ReturnCode.OK;

                if (rc.ReturnValue == null)
                {
                    // The error text carries the requested ID so the miss can be traced in the
                    // log.
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "GetSmallClipByID - no clip found for ID:" + _ID.ToString());
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_SqlDataReader != null)
                    {
                        _SqlDataReader.Close();
                        _SqlDataReader = null;
                    }

                    if (_infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDB);
                        _infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rc;
        }

        /// <summary>
        /// Get list of clip, smalls version, protected and created from a create CI having a specific logsheetguid for lsmstore catalog
        /// </summary>
        /// <param name="_LogsheetGuid">LogsheetGuid to filter clips</param>
        public ReturnCodeGeneric<List<IDAWSClip>> GetProtectMediaForLS(Guid _LogsheetGuid, IDAUserManager _UserManager)
        {
            // Result, handle, reader and list start empty; the list is built only when the query
            // runs.
            IInfraRemoteDb _infraRemoteDB = null;
            List<IDAWSClip> theClipList = null;
            SqlDataReader _SqlDataReader = null;
            ReturnCodeGeneric<List<IDAWSClip>> rc = new ReturnCodeGeneric<List<IDAWSClip>>(null);

            try
            {
                // The handle is named after this method and released in the finally block.
                _infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetProtectMediaForLS", m_LogType);
                if (_infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // The logsheet request joins through LogsheetAsset and Logsheet, so only clips
                    // whose asset is linked to the given logsheet are returned. The user manager's
                    // clause applies when one is given.
                    if (_infraRemoteDB.Select(ref _SqlDataReader, GetRequestProtectMedia(_LogsheetGuid, _UserManager))
                        && _SqlDataReader != null)
                    {
                        theClipList = new List<IDAWSClip>();

                        IDAWSClip clip = null;
                        while (_SqlDataReader.Read())
                        {
                            // The rows carry no ID column, so each clip's ID keeps its WSClip
                            // default; only the columns of GetRequestProtectMedia are set.
                            LoadFromDataReader(_SqlDataReader, out clip);
                            theClipList.Add(clip);
                        }
                    }
                }
                // The value is null when the query did not run, and an empty list when the
                // logsheet links no visible clip.
                rc.ReturnValue = theClipList;
                rc.ReturnCode = ReturnCode.OK;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_SqlDataReader != null)
                    {
                        _SqlDataReader.Close();
                        _SqlDataReader = null;
                    }

                    if (_infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDB);
                        _infraRemoteDB = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return rc;
        }

        /// <summary>
        /// Load a list of clip from reader
        /// </summary>
        /// <param name="_dataReader">reader to get row</param>
        /// <returns>List of clip</returns>
        public ReturnCodeGeneric<List<IDAWSClip>> LoadFromDataReader(SqlDataReader _dataReader)
        {
            // Consumes the reader from its current position to the end; rows already read before
            // the call are not revisited. A null reader returns the constructor's result with a
            // null value.
            List<IDAWSClip> theClipList = null;
            ReturnCodeGeneric<List<IDAWSClip>> rc = new ReturnCodeGeneric<List<IDAWSClip>>(null);
            if (_dataReader != null)
            {
                theClipList = new List<IDAWSClip>();

                while (_dataReader.Read())
                {
                    ReturnCodeGeneric<IDAWSClip> rcStat = LoadFromRecord(_dataReader);
                    // The return code converts to a boolean here, true only when the row mapped
                    // successfully.
                    if (rcStat)//if read successfultype deserialized
                    {
                        theClipList.Add(rcStat.ReturnValue);
                    }
                    else //if read was successfull but deserialization failed
                    {
                        // The first row that fails to map ends the load with NOT_OK and a null
                        // list, discarding the clips already built.
                        return new ReturnCodeGeneric<List<IDAWSClip>>(ReturnCode.NOT_OK, null);
                    }
                }

                // OK with the full list, which is empty when the reader had no rows left.
                rc = new ReturnCodeGeneric<List<IDAWSClip>>(ReturnCode.OK, theClipList);
            }

            return rc;
        }
        
        /// <summary>
        /// Load One Clip From reader
        /// </summary>
        /// <param name="_record">Reader to get to clip from</param>
        /// <returns>a clip on success, null if non found</returns>
        public ReturnCodeGeneric<IDAWSClip> LoadFromRecord(IDataRecord _record)
        {
            // Delegates to the private mapper. The clip is returned only on OK; otherwise the
            // value is null, even though the mapper always creates a WSClip.
            IDAWSClip clip;
            if (LoadFromDataReader(_record, out clip))
            {
                return new ReturnCodeGeneric<IDAWSClip>(ReturnCode.OK, clip);
            }
            else
            {
                return new ReturnCodeGeneric<IDAWSClip>(null);
            }
        }
        #endregion

        #region Private
        /// <summary>
        /// Load One Clip From reader
        /// </summary>
        /// <param name="_record">Reader to get to clip from</param>
        /// <param name="_clip">Out variable containing the clip if success, null if no clip</param>
        /// <returns>SUccess or not</returns>
        private ReturnCode LoadFromDataReader(IDataRecord _record, out IDAWSClip _clip)
        {
            // The code starts as NOT_OK and becomes OK only once the column loop finishes without
            // an exception escaping it.
            ReturnCode rc = ReturnCode.NOT_OK;
            // Every timecode decoded below uses this resolution. It changes only when the
            // IpdVideoFormat column is met, so that column must come before the timecode columns
            // in the SELECT to take effect. GetFullRequest lists it before TCIn.
            CIPRemoteConstants.LSM_Video resolution = CIPRemoteConstants.LSM_Video.SD;
            // A fresh WSClip is assigned before any work, so _clip is never null for the caller,
            // even when NOT_OK is returned.
            _clip = new WSClip();
            try
            {
                // Columns are handled in SELECT order, and a later column with the same name
                // overwrites an earlier one. GetFullRequest returns both Asset.ID and AssetItem.ID
                // under the name "ID"; AssetItem.ID comes later, so it ends up in _clip.ID.
                for (int i = 0; i < _record.FieldCount; i++)
                {
                    // A database null is skipped, leaving the WSClip default for that member
                    // instead of throwing on the typed getter.
                    if (_record.IsDBNull(i))
                    {
                        continue;
                    }

                    string colName = _record.GetName(i);

                    // One failing column is logged with its name and the loop goes on. The clip is
                    // then returned partly filled with an OK code.
                    try
                    {
                        switch (colName)
                        {
                            case "AspectRatio":
                                // The stored integer is narrowed to a byte before it is cast to
                                // the aspect-ratio enum.
                                _clip.AspectRatio = (DACodecManager.DAIpDirectorAspectRatio)(byte)_record.GetInt32(i);
                                break;

                            // Each timecode column follows the same steps: the value's text goes
                            // to UInt64, FromDB decodes it with the current resolution, the string
                            // form is stored, and a date is built from the decoded Year, Month and
                            // Day with no time of day. If the date is invalid, the DateTime
                            // constructor throws after the string was already set, so only the
                            // date is missing.
                            case "AssetItemTodLimitIn":
                                // LoadStringKey is declared in this case but shares the switch
                                // scope, so the following timecode cases reuse it.
                                string LoadStringKey = _record.GetValue(i).ToString();
                                TimeCode TmpTodLimitIn = new TimeCode(resolution);
                                TmpTodLimitIn.FromDB(Convert.ToUInt64(LoadStringKey));
                                _clip.LTCLimitIn = TmpTodLimitIn.ToString();
                                _clip.LTCLimitInDate = new DateTime(TmpTodLimitIn.Year, TmpTodLimitIn.Month, TmpTodLimitIn.Day);
                                break;

                            case "AssetItemTodLimitOut":
                                LoadStringKey = _record.GetValue(i).ToString();
                                TimeCode TmpTodLimitOut = new TimeCode(resolution);
                                TmpTodLimitOut.FromDB(Convert.ToUInt64(LoadStringKey));
                                _clip.LTCLimitOut = TmpTodLimitOut.ToString();
                                _clip.LTCLimitOutDate = new DateTime(TmpTodLimitOut.Year, TmpTodLimitOut.Month, TmpTodLimitOut.Day);
                                break;

                            case "AssetItemTodTCIn":
                                LoadStringKey = _record.GetValue(i).ToString();
                                TimeCode TmpTodTcIn = new TimeCode(resolution);
                                TmpTodTcIn.FromDB(Convert.ToUInt64(LoadStringKey));
                                _clip.LTCIn = TmpTodTcIn.ToString();
                                _clip.LTCInDate = new DateTime(TmpTodTcIn.Year, TmpTodTcIn.Month, TmpTodTcIn.Day);
                                break;

                            case "AssetItemTodTCOut":
                                LoadStringKey = _record.GetValue(i).ToString();
                                TimeCode TmpTodTcOut = new TimeCode(resolution);
                                TmpTodTcOut.FromDB(Convert.ToUInt64(LoadStringKey));
                                _clip.LTCOut = TmpTodTcOut.ToString();
                                _clip.LTCOutDate = new DateTime(TmpTodTcOut.Year, TmpTodTcOut.Month, TmpTodTcOut.Day);
                                break;

                            case "AssetItemUserLimitIn":
                                LoadStringKey = _record.GetValue(i).ToString();
                                TimeCode TmpUserLimitIn = new TimeCode(resolution);
                                TmpUserLimitIn.FromDB(Convert.ToUInt64(LoadStringKey));
                                _clip.UserLimitIn = TmpUserLimitIn.ToString();
                                _clip.UserLimitInDate = new DateTime(TmpUserLimitIn.Year, TmpUserLimitIn.Month, TmpUserLimitIn.Day);
                                break;

                            case "AssetItemUserLimitOut":
                                LoadStringKey = _record.GetValue(i).ToString();
                                TimeCode TmpUserLimitOut = new TimeCode(resolution);
                                TmpUserLimitOut.FromDB(Convert.ToUInt64(LoadStringKey));
                                _clip.UserLimitOut = TmpUserLimitOut.ToString();
                                _clip.UserLimitOutDate = new DateTime(TmpUserLimitOut.Year, TmpUserLimitOut.Month, TmpUserLimitOut.Day);
                                break;

                            case "AssetItemUserTCIn":
                                LoadStringKey = _record.GetValue(i).ToString();
                                TimeCode TmpUserTcIn = new TimeCode(resolution);
                                TmpUserTcIn.FromDB(Convert.ToUInt64(LoadStringKey));
                                _clip.UserTCIn = TmpUserTcIn.ToString();
                                _clip.UserTCInDate = new DateTime(TmpUserTcIn.Year, TmpUserTcIn.Month, TmpUserTcIn.Day);
                                break;

                            case "AssetItemUserTCOut":
                                LoadStringKey = _record.GetValue(i).ToString();
                                TimeCode TmpUserTcOut = new TimeCode(resolution);
                                TmpUserTcOut.FromDB(Convert.ToUInt64(LoadStringKey));
                                _clip.UserTCOut = TmpUserTcOut.ToString();
                                _clip.UserTCOutDate = new DateTime(TmpUserTcOut.Year, TmpUserTcOut.Month, TmpUserTcOut.Day);
                                break;

                            case "AssetGuid":
                                _clip.AssetGuid = _record.GetGuid(i);
                                break;

                            case "AssetID":
                                _clip.AssetID = _record.GetInt32(i);
                                break;

                            case "AudioType":
                                _clip.AudioType = (DACodecManager.DAIpDirectorAudioType)_record.GetByte(i);
                                break;

                            case "CameraPref":
                                _clip.CameraPref = _record.GetByte(i);
                                break;

                            case "CreatedForTimeLine":
                                // The text is trimmed and compared case-sensitively with "True". A
                                // bit column read through GetValue yields a Boolean whose text is
                                // "True" or "False", so only a set bit gives true; any other text,
                                // such as "1", gives false.
                                string temp = _record.GetValue(i).ToString().Trim();
                                if (temp == "True")
                                {
                                    _clip.CreatedInIPEdit = true;
                                }
                                else
                                {
                                    _clip.CreatedInIPEdit = false;
                                }
                                break;

                            case "CreationDate":
                                _clip.CreationDate = _record.GetDateTime(i);
                                break;

                            case "FileName":
                                _clip.FileName = _record.GetString(i);
                                break;

                            case "FillAndKeyType":
                                // Only stored values 0, 1 and 2 are cast to the fill-and-key enum.
                                // Any larger byte leaves FillKeyType at its default.
                                if(_record.GetByte(i) <= 2 && _record.GetByte(i) >= 0)
                                    _clip.FillKeyType = (CIPRemoteConstants.FillAndKeyType)_record.GetByte(i);
                                break;

                            case "FullPath":
                                _clip.FullFilePath = _record.GetString(i);
                                break;

                            case "GangGuid":
                                _clip.GangID = _record.GetGuid(i);
                                break;

                            case "MSListPos":
                                _clip.GangPos = _record.GetByte(i);
                                break;

                            case "CategoryName":
                                _clip.Category = _record.GetString(i);
                                break;

                            case "Guid":
                                _clip.Guid = _record.GetGuid(i);
                                break;

                            case "ID":
                                _clip.ID = _record.GetInt32(i);
                                break;

                            case "InterestLevel":
                                _clip.Level = _record.GetByte(i);
                                break;

                            case "IpdVideoFormat":
                                // The enum is stored first, then the switch below picks the
                                // resolution used by every later timecode column in this row.
                                _clip.VideoFormat = (DACodecManager.DAIpDirectorVideoFormat)_record.GetInt32(i);
                                // The 625-line interlaced and 525-line interlaced groups give SD,
                                // the 625-line progressive group gives CIF, the 525-line
                                // progressive group gives CIR, and the 720 and 1080 groups give
                                // HD. Any other value keeps the current resolution, which is SD
                                // unless an earlier column changed it. Example: a 1080 50P row
                                // decodes its TCIn with HD.
                                switch (_clip.VideoFormat)
                                {
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_SD_625_50I:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_SD_625_50I_AUTO:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_SD_625_50I_EXTERNAL:
                                        {
                                            resolution = CIPRemoteConstants.LSM_Video.SD;
                                            break;
                                        }
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_SD_625_50P:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_SD_625_50P_AUTO:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_SD_625_50P_EXTERNAL:
                                        {
                                            resolution = CIPRemoteConstants.LSM_Video.CIF;
                                            break;
                                        }
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_SD_525_60I:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_SD_525_60I_AUTO:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_SD_525_60I_EXTERNAL:
                                        {
                                            resolution = CIPRemoteConstants.LSM_Video.SD;
                                            break;
                                        }
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_SD_525_50P:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_SD_525_50P_AUTO:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_SD_525_50P_EXTERNAL:
                                        {
                                            resolution = CIPRemoteConstants.LSM_Video.CIR;
                                            break;
                                        }
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_720_50P:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_720_50P_B:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_720_50P_AUTO:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_720_50P_EXTERNAL:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_720_60P:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_720_60P_B:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_720_60P_AUTO:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_720_60P_EXTERNAL:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_720_24P:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_720_24P_AUTO:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_720_24P_EXTERNAL:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_1080_59I:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_1080_59I_AUTO:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_1080_59I_EXTERNAL:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_1080_50P:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_1080_50P_B:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_1080_50P_AUTO:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_1080_50P_EXTERNAL:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_1080_25P:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_1080_25P_AUTO:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_1080_25P_EXTERNAL:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_1080_24P:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_1080_24P_AUTO:
                                    case DACodecManager.DAIpDirectorVideoFormat.IPD_FORMAT_HD_1080_24P_EXTERNAL:
                                        {
                                            resolution = CIPRemoteConstants.LSM_Video.HD;
                                            break;
                                        }
                                    default:
                                        { break; }
                                }
                                break;

                            case "IsMaster":
                                // Only a stored value of 2 marks the clip as master; 0, 1 or any
                                // other byte gives false.
                                byte Temp = _record.GetByte(i);
                                if (Temp == 2)
                                {
                                    _clip.MasterAsset = true;
                                }
                                else
                                {
                                    _clip.MasterAsset = false;
                                }
                                break;

                            // The raw text is kept so an overflow can be logged with the offending
                            // value.
                            case "LimitDuration":
                                string StringValue = _record.GetValue(i).ToString();
                                
                                try
                                {
                                    TimeCode TmpLimitDuration = new TimeCode(resolution);
                                    // Convert.ToUInt32 throws OverflowException for a negative
                                    // value or one above UInt32.MaxValue, such as "4294967296".
                                    // That case is caught just below and logged with the value.
                                    // Non-numeric text throws FormatException instead, which
                                    // reaches the per-column handler.
                                    TmpLimitDuration.SetIRQ(Convert.ToUInt32(StringValue));
                                    // A decoded value equal to TimeCode.Empty is not stored, so
                                    // LimitDuration keeps its default rather than an empty
                                    // timecode string.
                                    if (TmpLimitDuration != TimeCode.Empty)
                                    {
                                        _clip.LimitDuration = TmpLimitDuration.ToString();
                                    }
                                }
                                catch (OverflowException ex)
                                {
                                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex, string.Format("Error when trying LimitDuration = {0}", StringValue));
                                }
                                break;

                            // Same decoding as the other timecode columns, with its own local
                            // variable.
                            case "LimitIn":
                                string LoadStringKeyLimitIn = _record.GetValue(i).ToString();
                                TimeCode TmpLimitTcIn = new TimeCode(resolution);
                                TmpLimitTcIn.FromDB(Convert.ToUInt64(LoadStringKeyLimitIn));
                                _clip.LimitIn = TmpLimitTcIn.ToString();
                                _clip.LimitInDate = new DateTime(TmpLimitTcIn.Year, TmpLimitTcIn.Month, TmpLimitTcIn.Day);
                                break;

                            case "LimitOut":
                                string LoadStringKeyLimitOut = _record.GetValue(i).ToString();
                                TimeCode TmpLimitTcOut = new TimeCode(resolution);
                                TmpLimitTcOut.FromDB(Convert.ToUInt64(LoadStringKeyLimitOut));
                                _clip.LimitOut = TmpLimitTcOut.ToString();
                                _clip.LimitOutDate = new DateTime(TmpLimitTcOut.Year, TmpLimitTcOut.Month, TmpLimitTcOut.Day);
                                break;

                            case "LsmID":
                                _clip.LsmID = _record.GetString(i);
                                break;

                            case "LsmSerialNum":
                                _clip.LsmSerialNum = _record.GetInt32(i);
                                break;

                            case "MaterialID":
                                _clip.MaterialID = _record.GetString(i);
                                break;

                            case "Mode":
                                _clip.Mode = (CIPRemoteConstants.Mode)_record.GetByte(i);
                                break;

                            case "Name":
                                _clip.Name = _record.GetString(i);
                                break;

                            case "NbChannelAV":
                                // The type defaults to IPLSM before the text is examined. Only "2"
                                // gives SimpleLSM and only "3" gives SLSMIC; every other text,
                                // such as "1", stays IPLSM.
                                _clip.SLSMType = CIPRemoteConstants.AssetItemSLSMType.IPLSM;
                                string LsmType = _record.GetValue(i).ToString();
                                if (LsmType == "2")
                                {
                                    _clip.SLSMType = CIPRemoteConstants.AssetItemSLSMType.SimpleLSM;
                                }
                                else if (LsmType == "3")
                                {
                                    _clip.SLSMType = CIPRemoteConstants.AssetItemSLSMType.SLSMIC;
                                }
                                else
                                {
                                    _clip.SLSMType = CIPRemoteConstants.AssetItemSLSMType.IPLSM;
                                }
                                break;

                            case "Owner":
                                _clip.Owner = _record.GetString(i);
                                break;

                            case "ProfileID":
                                _clip.ProfileID = _record.GetInt32(i);
                                break;

                            case "ProtectedStatus":
                                // GetInt16 requires a smallint column. Any other stored type
                                // throws InvalidCastException, which the per-column handler logs,
                                // leaving Protected at its default.
                                _clip.Protected = (CIPRemoteConstants.LsmClipProtectedStatus)_record.GetInt16(i);
                                break;

                            case "PurgeDate":
                                _clip.PurgeDate = _record.GetDateTime(i);
                                break;

                            case "PrimaryTypeTCSource":
                                _clip.PrimaryTCType = (CIPRemoteConstants.TC_PRIMARY)_record.GetByte(i);
                                break;

                            case "SourceName":
                                _clip.SourceName = _record.GetString(i);
                                break;

                            case "StorageName":
                                _clip.StorageName = _record.GetString(i);
                                break;
                            
                            case "SourceLouthID":
                                _clip.SourceLouthID = _record.GetString(i);
                                break;

                            case "TapeID":
                                _clip.TapeID = _record.GetString(i);
                                break;

                            case "TCDuration":
                                // Decoded like LimitDuration, but with no local catch: an overflow
                                // here is logged by the per-column handler with the column name
                                // rather than the value.
                                string TimecodeDuration = _record.GetValue(i).ToString();
                                TimeCode TCDur = new TimeCode(resolution);
                                TCDur.SetIRQ(Convert.ToUInt32(TimecodeDuration));
                                if (TCDur != TimeCode.Empty)
                                {
                                    _clip.Duration = TCDur.ToString();
                                }

                                break;

                            case "TCIn":
                                string LoadStringKeyTCIn = _record.GetValue(i).ToString();
                                TimeCode TmpTcIn = new TimeCode(resolution);
                                TmpTcIn.FromDB(Convert.ToUInt64(LoadStringKeyTCIn));
                                _clip.TCIn = TmpTcIn.ToString();
                                _clip.TCInDate = new DateTime(TmpTcIn.Year, TmpTcIn.Month, TmpTcIn.Day);
                                break;

                            case "TCOut":
                                string LoadStringKeyTCOut = _record.GetValue(i).ToString();
                                TimeCode TmpTcOut = new TimeCode(resolution);
                                TmpTcOut.FromDB(Convert.ToUInt64(LoadStringKeyTCOut));
                                _clip.TCOut = TmpTcOut.ToString();
                                _clip.TCOutDate = new DateTime(TmpTcOut.Year, TmpTcOut.Month, TmpTcOut.Day);
                                break;

                            case "Type":
                                _clip.Type = (CIPRemoteConstants.AssetItemType)_record.GetByte(i);
                                break;

                            case "UmID":
                                _clip.UmID = _record.GetString(i);
                                break;

                            case "VarID":
                                _clip.VarID = _record.GetString(i);
                                break;

                            case "VideoCompressionRate":
                                // A rate of 0 shows the resource text for "DBCLIENT_N_A". Any
                                // other rate, e.g. 50, gives "50", a space, then the resource text
                                // for "DBCLIENT_MB_SEC".
                                Int16 TmpVideoBitrate = _record.GetInt16(i);
                                if (TmpVideoBitrate == 0)
                                    _clip.VideoBitrate = InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_N_A");
                                else
                                    _clip.VideoBitrate = TmpVideoBitrate.ToString() + " " + InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_MB_SEC");
                                break;

                            case "VideoCompressionType":
                                _clip.VideoCodec = (DACodecManager.DAIpDirectorVideoCodec)_record.GetByte(i);
                                break;

                            case "VBI":
                                _clip.VBI = false;
                                // Only a stored byte of exactly 49 sets VBI; every other value,
                                // including 1, leaves it false.
                                if(_record.GetByte(i) == 49)
                                    _clip.VBI = true;
                                break;

                            case "ThumbnailTCRefPath":
                                _clip.ThumbnailTCRefPath = _record.GetString(i);
                                break;

                            case "Online":
                                // The byte is cast to the online-status enum, and only the Online
                                // member gives true.
                                CIPRemoteConstants.OnlineStatus status = (CIPRemoteConstants.OnlineStatus)_record.GetByte(i);
                                if (status == CIPRemoteConstants.OnlineStatus.Online)
                                {
                                    _clip.Online = true;
                                }
                                else
                                {
                                    _clip.Online = false;
                                }
                                break;

                            case "VideoMode":
                                // VideoMode, DiffStatus and VideoWrapper are plain enum casts.
                                // Their getters require int, tinyint and int columns respectively,
                                // or the per-column handler logs a cast error.
                                _clip.NbVideo = (DACodecManager.DAIpDirectorVideoMode)_record.GetInt32(i);
                                break;

                            case "DiffStatus":
                                _clip.FileGrowing = (CIPRemoteConstants.LsmClipStatus)_record.GetByte(i);
                                break;

                            case "VideoWrapper":
                                _clip.FileFormat = (DACodecManager.DAIpDirectorVideoWrapper)_record.GetInt32(i);
                                break;

							case "ContentType":
                                _clip.ContentType = (DACodecManager.DAIpDirectorContentType)_record.GetByte(i);
                                break;
							
							case "Is3D":
                                // Same trimmed, case-sensitive "True" test as CreatedForTimeLine.
                                string tempIs3D = _record.GetValue(i).ToString().Trim();
                                if (tempIs3D == "True")
                                {
                                    _clip.Is3D = true;
                                }
                                else
                                {
                                    _clip.Is3D = false;
                                } 
                                break;

                            // Columns with no case are ignored: for example VideoFormat from
                            // GetFullRequest, and UserOrder, which GetSmallClipListInBin reads
                            // itself.
                            default:
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex, string.Format("Error when getting data from col:{0}", colName));
                    }
                }

                // Reached even when some columns failed, because those failures were caught inside
                // the loop.
                rc = ReturnCode.OK;
            }
            catch (Exception e)
            {
                // Only failures outside the per-column try reach here, such as reading FieldCount
                // or a column name, and the code stays NOT_OK.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return rc;
        }

        /// <summary>
        /// Load the keywords and bins of a full clip
        /// </summary>
        /// <param name="_Clip">Clip to load complement in</param>
        /// <param name="_LoadKW">1 to load kw, 0 otherwise</param>
        /// <param name="_LoadBin">()1 to load bin, 0 otherwise</param>
        /// <returns>Success or not</returns>
        private ReturnCode LoadComplementForFullClip(IDAWSClip _Clip, bool _LoadKW, bool _LoadBin)
        {
            // The code stays NOT_OK unless both optional loads finish without an exception.
            ReturnCode rc = ReturnCode.NOT_OK;

            List<IDAWSKeyword> KWList = null;
            try
            {
                if (_LoadBin)
                {
                    // Bins are looked up by the clip's AssetID as asset elements. Whatever
                    // ReturnValue holds, including null, is assigned directly.
                    _Clip.InBins = DAStatic.Instance.WSBinStatic.GetFullBinForElement(CIPRemoteConstants.BinElemType.Asset, _Clip.AssetID).ReturnValue;
                }

                if (_LoadKW)
                {
                    // A null keyword list leaves every KW slot unchanged.
                    KWList = DAStatic.Instance.WSKeywordStatic.GetFullKeywordForAsset(_Clip.AssetID).ReturnValue;
                    if (KWList != null)
                    {
                        foreach (IDAWSKeyword _Keyword in KWList)
                        {
                            // Positions 1 to 5 fill slots 0 to 4, and any other position is
                            // ignored. When two keywords share a position, the later one in the
                            // list overwrites the earlier one.
                            switch (_Keyword.Position)
                            {
                                case 1: _Clip.KW[0] = _Keyword; break;
                                case 2: _Clip.KW[1] = _Keyword; break;
                                case 3: _Clip.KW[2] = _Keyword; break;
                                case 4: _Clip.KW[3] = _Keyword; break;
                                case 5: _Clip.KW[4] = _Keyword; break;
                            }
                        }
                    }
                }

                // OK means only that no exception occurred. The fetch methods ignore this result,
                // so a failed load simply leaves bins or keywords unset.
                rc = ReturnCode.OK;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return rc;
        }

        #region 'WSClipRequests functions'

        /// <summary>
        /// Get the Get in gui to list cliptrim
        /// </summary>
        /// <param name="_Guid">filter the clip bu asetItem guid, ignored if empty (IMMARGED && _VarID == string.Empty)</param>
        /// <param name="_ID">filter the clip bu asetItem ID, ignored if < 1 (IMMARGED && _VarID == string.Empty)</param>
        /// <param name="_VarID">filter the clip bu asset VarID, ignored if = "" (IMMARGED && _guid empty && _ID < 1)</param>
        /// <param name="_UserManager">filter clip with what user can see (read), if = null, no filter or read</param>
        /// <returns>The request containing what we want from clipTrim</returns>
        private string GetSmallRequest(Guid _Guid, int _ID, string _VarID, IDAUserManager _UserManager)
        {
            // An empty string is returned if building the text throws.
            string Request = string.Empty;
            string clause = string.Empty;

            try
            {
                // The clause starts with "AND" and ends with a space when any filter is set, so it
                // can be appended directly after the fixed condition.
                clause = GetClauseFromClipParam(_Guid, null, _ID, _VarID, _UserManager);

                //this order is to help CreateItemMediaListInfo factory method
                Request = @"SELECT AssetItem.Guid,AssetItem.ID, Asset.Guid AS AssetGuid, AssetItem.Name, AssetItem.LsmSerialNum, AssetItem.DisplayLsmKey AS LsmID, AssetItem.Type, AssetItem.ClipLouthID AS UmID, AssetItem.VarID, AssetItem.ClipMaterialID AS MaterialID " +
                    "FROM AssetItem JOIN Asset ON Asset.ID = AssetItem.AssetID WHERE (AssetItem.Online = " + (byte)CIPRemoteConstants.OnlineStatus.Online + " OR (AssetItem.Type = " + (byte)CIPRemoteConstants.AssetItemType.Source + " AND AssetItem.Status < 128)) " + clause +
                    " ORDER BY AssetItem.SortLsmKey1;";
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return Request;
        }

        /// <summary>
        /// Selects the small column set plus BinElem.UserOrder by joining Bin, BinElem, AssetItem
        /// and Asset. BinElem.ElemID is matched to Asset.ID and ElemType is limited to assets, so
        /// elements of other types never join. The bin Guid is embedded as a Unicode literal, and
        /// the rows are sorted by UserOrder, which becomes each entry's Position.
        /// </summary>
        private string GetSmallRequestForClipBin(Guid _BinGuid, IDAUserManager _UserManager)
        {
            string Request = string.Empty;

            try
            {
                //the free text clause MUST be at that stage !
                Request =
                @"SELECT [AssetItem].[Guid] AS Guid,[AssetItem].[ID] AS ID, [Asset].[Guid] AS AssetGuid, " +
                "[AssetItem].[Name], [AssetItem].[LsmSerialNum], [AssetItem].[DisplayLsmKey] AS LsmID, " +
                "[AssetItem].[Type], [AssetItem].[ClipLouthID] AS UmID, [AssetItem].[VarID], [AssetItem].[ClipMaterialID] AS MaterialID,[BinElem].[UserOrder] " +
                "FROM [Bin] " +
                "INNER JOIN([BinElem] " +
                "INNER JOIN ([AssetItem] " +
                "INNER JOIN [Asset] ON [Asset].[ID] = [AssetItem].[AssetID] " +
                ") " +
                "ON [BinElem].[ElemID] = [Asset].[ID]) " +
                "ON [BinElem].[BinID] = [Bin].[ID] " +
                "WHERE ([AssetItem].[Online] = " + (byte)CIPRemoteConstants.OnlineStatus.Online + " OR ([AssetItem].[Type] = 2 AND [AssetItem].[Status] < 128)) " +
                (_UserManager != null ? ("AND " + _UserManager.AssetItemClause + " " ) : string.Empty )+
                "AND [BinElem].[ElemType] = " + (byte)CIPRemoteConstants.BinElemType.Asset + " AND [Bin].[Guid] = N'" + _BinGuid + "' ORDER BY [BinElem].[UserOrder]";
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return Request;
        }

        /// <summary>
        /// Passes a null Guid list, so no IN filter is added; otherwise identical to the
        /// five-argument builder.
        /// </summary>
        private string GetFullRequest(Guid _Guid, int _ID, string _VarID, IDAUserManager _UserManager)
        {
            return GetFullRequest(_Guid, null, _ID, _VarID, _UserManager);
        }

        /// <summary>
        /// Get the Get in gui to list cliptrim
        /// </summary>
        /// <param name="_Guid">filter the clip bu asetItem guid, ignored if empty (IMMARGED && _VarID == string.Empty)</param>
        /// <param name="_ListGuid">filter the clip with a list of guid (guid of cliptrim) (IMMARGED && _VarID == string.Empty && _Guid empty)</param>
        /// <param name="_ID">filter the clip bu asetItem ID, ignored if < 1 (IMMARGED && _VarID == string.Empty)</param>
        /// <param name="_VarID">filter the clip bu asset VarID, ignored if = "" (IMMARGED && _guid empty && _ID < 1)</param>
        /// <param name="_UserManager">filter clip with what user can see (read), if = null, no filter or read</param>
        /// <returns>The request containing what we want from clipTrim</returns>
        private string GetFullRequest(Guid _Guid, List<Guid> _ListGuid, int _ID, string _VarID, IDAUserManager _UserManager)
        {
            string Request = string.Empty;
            string clause = string.Empty;

            try
            {
                // A failed clause build yields "AND 1 = 0 ", which keeps the query valid but makes
                // it return no rows.
                clause = GetClauseFromClipParam(_Guid, _ListGuid, _ID, _VarID, _UserManager);

                //this order is to help CreateItemMediaListInfo factory method
                Request = @"SELECT Asset.ID, AssetItem.AssetID, AssetItem.Guid, Asset.Guid AS AssetGuid, AssetItem.Name, AssetItem.LsmSerialNum, AssetItem.DisplayLsmKey AS LsmID, AssetItem.IpdVideoFormat, AssetItem.ClipLouthID AS UmID, AssetItem.VarID, AssetItem.ClipMaterialID AS MaterialID, AssetItem.Type, " +
                    "AssetItem.CameraPref, AssetItem.ProtectedStatus, Asset.TCIn, Asset.TCOut, Asset.TCDuration, Asset.LimitIn, Asset.LimitOut, Asset.LimitDuration, Asset.CreationDate, AssetItem.AssetItemTodTCIn, AssetItem.AssetItemTodTCOut, AssetItem.AssetItemTodLimitIn, " +
                    "AssetItem.AssetItemTodLimitOut, AssetItem.AssetItemTodLimitOut, AssetItem.AssetItemUserTCIn, " +
                    "AssetItem.AssetItemUserTCOut, AssetItem.AssetItemUserLimitIn, AssetItem.AssetItemUserLimitOut, Asset.InterestLevel, Asset.GangGuid, AssetItem.Mode, Asset.TapeID, " +
                    "AssetItem.SourceName, AssetItem.NbChannelAV, Storage.Name AS StorageName, MediaItem.FullPath, MediaItem.FileName, [dbo].[GetAssetItemOwner](AssetItem.ID) AS Owner, AssetItem.AspectRatio, " +
                    "AssetItem.VideoCompressionType, AssetItem.VideoCompressionRate, AssetItem.AudioType, AssetItem.VBI, AssetItem.PurgeDate, AssetItem.IsMaster, AssetItem.CreatedForTimeLine, AssetItem.Is3D, Asset.ContentType, Asset.MSListPos, " +
                    "AssetItem.VideoFormat, Asset.ProfileID, Asset.FillAndKeyType, AssetItem.PrimaryTypeTCSource, Asset.ThumbnailTCRefPath, AssetItem.ID, AssetItem.DiffStatus, AssetItem.VideoWrapper, AssetItem.VideoMode, AssetItem.Online, AssetItem.SourceLouthID, Category.Name as CategoryName " +
                    "FROM AssetItem JOIN Asset ON Asset.ID = AssetItem.AssetID " +
                    "LEFT JOIN Storage ON AssetItem.StorageID = Storage.ID " +
                    "LEFT JOIN MediaItem ON AssetItem.MediaItemID = MediaItem.ID " +
                    "LEFT JOIN Category ON Asset.Category = Category.ID " +
                    "WHERE (AssetItem.Online = " + (byte)CIPRemoteConstants.OnlineStatus.Online + " OR (AssetItem.Type = " + (byte)CIPRemoteConstants.AssetItemType.Source + " AND AssetItem.Status < 128)) " + clause +
                    " ORDER BY AssetItem.SortLsmKey1;";
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return Request;
        }

        /// <summary>
        /// Get clause from clip params in get(s)
        /// </summary>
        /// <param name="_Guid">filter the clip bu asetItem guid, ignored if empty (IMMARGED && _VarID == string.Empty)</param>
        /// <param name="_ListGuid">filter the clip with a list of guid (guid of cliptrim) (IMMARGED && _VarID == string.Empty && _Guid empty)</param>
        /// <param name="_ID">filter the clip bu asetItem ID, ignored if < 1 (IMMARGED && _VarID == string.Empty)</param>
        /// <param name="_VarID">filter the clip bu asset VarID, ignored if = "" (IMMARGED && _guid empty && _ID < 1)</param>
        /// <param name="_UserManager">filter clip with what user can see (read), if = null, no filter or read</param>
        /// <returns>The user clause to add in get</returns>
        private string GetClauseFromClipParam(Guid _Guid, List<Guid> _ListGuid, int _ID, string _VarID, IDAUserManager _UserManager)
        {
            // If building the clause fails, the exception is logged and a clause that matches no
            // row is returned. The query then returns no clips.
            string result = string.Empty;

            // Each filter fragment starts empty and, when used, takes the form "AND ... " with a
            // trailing space, so empty fragments vanish from the concatenation.
            string StrUserManager = string.Empty;
            string StrGuid = string.Empty;
            string StrVarID = string.Empty;
            string StrID = string.Empty;

            string strListGuid = string.Empty;

            try
            {
                // Clip CI for room Search
                if (_UserManager != null)
                {
                    StrUserManager = "AND " + _UserManager.AssetItemClause + " ";
                }
                // Guid.Empty means no Guid filter. The Guid text goes into a Unicode literal.
                if (_Guid != Guid.Empty)
                {
                    StrGuid = "AND AssetItem.Guid = N'" + _Guid.ToString() + "' ";
                }
                if (_VarID != string.Empty)
                {
                    // Single quotes are doubled so the value stays inside the literal: a'b becomes
                    // N'a''b'. A null VarID passes the comparison above, and Replace then throws,
                    // which sends the method to the catch.
                    StrVarID = "AND AssetItem.VarID = N'" + _VarID.Replace("'", "''") + "' ";
                }
                // Only positive IDs filter; 0 and negatives add nothing.
                if (_ID > 0)
                {
                    StrID = "AND AssetItem.ID = " + _ID.ToString() + " ";
                }
                if (_ListGuid != null && _ListGuid.Count > 0)
                {
                    // Example: [g1, g2] gives "AND AssetItem.Guid IN (N'g1' ,N'g2' ) ". A single
                    // Guid gives "AND AssetItem.Guid IN (N'g1'  ) ".
                    strListGuid = "AND AssetItem.Guid IN (N'" + _ListGuid[0].ToString() + "' ";
                    for (int i = 1; i < _ListGuid.Count; i++)
                    {
                        strListGuid += ",N'" + _ListGuid[i].ToString() + "'";
                    }
                    strListGuid += " ) ";
                }

                // Fragments are joined in the order user, Guid, VarID, ID, list, and all of them
                // must hold. A Guid g with ID 5 gives "AND AssetItem.Guid = N'g' AND AssetItem.ID
                // = 5 ".
                result = ((_UserManager != null ? StrUserManager : string.Empty) + StrGuid + StrVarID + StrID + strListGuid);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                result = "AND 1 = 0 ";
            }

            return result;
        }

        /// <summary>
        /// Create the request to get infos about an clipTrim created by a CI with a specific logsheet protected
        /// </summary>
        /// <param name="_LogsheetGuid">Filters info with logsheetguid</param>
        /// <returns>SQL request to be sent</returns>
        private string GetRequestProtectMedia(Guid _LogsheetGuid, IDAUserManager _UserManager)
        {
            // An empty string is returned if building the text throws.
            string Request = string.Empty;

            try
            {
                // Joins AssetItem to Logsheet through LogsheetAsset and keeps the rows whose
                // logsheet Guid matches, with the same online-or-source condition and optional
                // user clause as the other builders. The result is sorted by SortLsmKey1 and
                // includes SourceLouthID but no ID column.
                Request = @"SELECT AssetItem.Guid, Asset.Guid AS AssetGuid, AssetItem.Name,AssetItem.SourceLouthID, AssetItem.LsmSerialNum, AssetItem.DisplayLsmKey AS LsmID, AssetItem.Type, AssetItem.ClipLouthID AS UmID, AssetItem.VarID, AssetItem.ClipMaterialID AS MaterialID " +
                            "FROM AssetItem JOIN Asset ON Asset.ID = AssetItem.AssetID JOIN LogsheetAsset ON Asset.ID = LogsheetAsset.AssetID  JOIN Logsheet ON LogsheetAsset.LogsheetID = Logsheet.ID " +
                            "WHERE (AssetItem.Online = " + (byte)CIPRemoteConstants.OnlineStatus.Online + " OR (AssetItem.Type = 2 AND AssetItem.Status < 128)) " + (_UserManager != null ? "AND " + _UserManager.AssetItemClause + " " : string.Empty) +
                            "AND Logsheet.Guid = '" + _LogsheetGuid.ToString() + "' ORDER BY AssetItem.SortLsmKey1 ";
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return Request;
        }
        #endregion
        #endregion
    }
}
