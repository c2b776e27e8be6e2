/*
 * Reads logsheet records from the Logsheet table for the API layer and turns each row into an
 * IDAWSLogsheet. Each public reader builds a SQL string with one of the private query builders and
 * opens a remote database handle from InfraFactoryDataAccess. It runs Select into a SqlDataReader,
 * fills objects through LoadLogSheetFromReader, and in a finally block closes the reader and
 * destroys the handle. The full variant also calls LoadComplementForFullLogsheet for each row to
 * attach recorders, keywords and protected media from other DAStatic services. Exceptions are
 * logged under m_LogType rather than thrown, so callers get back a result object whose value may
 * be null or only partly filled.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Text;

    using TORBETOR.IPDirector.DataAccess.DAUserManager;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

    /// <summary>
    /// Keeps no per-call state in fields; each method opens and releases its own database handle.
    /// </summary>
    internal class WSLogsheetStatic : IDAWSLogsheetStatic
    {
        /// <summary>
        /// Category string passed both to the logger and, with a per-method name, to
        /// CreateIInfraRemoteDb.
        /// </summary>
        protected string m_LogType = "DADataObject";

        public ReturnCodeGeneric<List<IDAWSLogsheet>> GetSmallLogsheetList(IDAUserManager _UserManager)
        {
            string requestForLD = string.Empty;
            IDAWSLogsheet lsForItem = null;
            IInfraRemoteDb remoteDB = null;
            SqlDataReader reader = null;

            // Starts with a null value, which stays null if the handle can't be created, the
            // select fails or an exception is thrown, so callers must check ReturnValue before
            // use.
            ReturnCodeGeneric<List<IDAWSLogsheet>> lsForResult = new ReturnCodeGeneric<List<IDAWSLogsheet>>(null);

            try
            {
                // ID -1 skips the ID filter and true restricts rows to LST_CLASSIC, so the result
                // is every classic logsheet the user manager's clause lets through.
                requestForLD = this.GetQueryForGettingAllSmallLogSheetForAPI(_UserManager, -1, true);
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllLogSheetForAPISmall", this.m_LogType);
                if (remoteDB != null)
                {
                    ReturnCode lsCheckRC = remoteDB.Select(ref reader, requestForLD);
                    // ReturnCode is tested as a bool here, and rows are read only when it passes
                    // and a reader was actually returned.
                    if (lsCheckRC && (reader != null))
                    {
                        // The list is created only after a good select, so a query with no
                        // matching rows gives an empty list with OK, while a failed select leaves
                        // the value null.
                        lsForResult.ReturnValue = new List<IDAWSLogsheet>();

                        while (reader.Read())
                        {
                            lsForItem = DAFactory.Instance.CreateIDAWSLogsheet("GetAllLogSheetForAPISmall");
                            this.LoadLogSheetFromReader(ref lsForItem, reader);
                            lsForResult.ReturnValue.Add(lsForItem);
                        }

                        lsForResult.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        // Passes the select's own failure code through unchanged.
                        lsForResult.ReturnCode = lsCheckRC;
                    }
                }
            }
            catch (Exception excep)
            {
                // Errors are logged, not rethrown; the result keeps whatever value and code were
                // set before the failure.
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, excep);
            }
            finally
            {
                // Cleanup has its own try, so a failure while closing the reader or destroying the
                // handle is logged instead of replacing the result already built; the reader is
                // closed before its handle is released.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception excep)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, excep);
                }
            }

            return lsForResult;
        }

        /// <summary>
        /// Same flow as GetSmallLogsheetList, narrowed to one parent directory and sorted by name.
        /// </summary>
        public ReturnCodeGeneric<List<IDAWSLogsheet>> GetSmallLogsheetListPerDirectory(IDAUserManager _UserManager, int _DirectoryID)
        {
            string requestForLD = string.Empty;
            IDAWSLogsheet lsForItem = null;
            IInfraRemoteDb remoteDB = null;
            SqlDataReader reader = null;

            ReturnCodeGeneric<List<IDAWSLogsheet>> lsForResult = new ReturnCodeGeneric<List<IDAWSLogsheet>>(null);

            try
            {
                // -1 skips the ID filter, and the directory ID becomes an NParentID filter
                // whenever it is 0 or more, so a negative value lists classic logsheets from all
                // directories, sorted by name.
                requestForLD = this.GetQueryForGettingAllSmallLogSheetPerDirectoryForAPI(_UserManager, -1, _DirectoryID, true);
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSmallLogsheetListPerDirectory", this.m_LogType);
                if (remoteDB != null)
                {
                    ReturnCode lsCheckRC = remoteDB.Select(ref reader, requestForLD);
                    if (lsCheckRC && (reader != null))
                    {
                        lsForResult.ReturnValue = new List<IDAWSLogsheet>();

                        while (reader.Read())
                        {
                            lsForItem = DAFactory.Instance.CreateIDAWSLogsheet("GetSmallLogsheetListPerDirectory");
                            this.LoadLogSheetFromReader(ref lsForItem, reader);
                            lsForResult.ReturnValue.Add(lsForItem);
                        }

                        lsForResult.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        lsForResult.ReturnCode = lsCheckRC;
                    }
                }
            }
            catch (Exception excep)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, excep);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception excep)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, excep);
                }
            }

            return lsForResult;
        }

        /// <summary>
        /// true limits the lookup to classic logsheets.
        /// </summary>
        public ReturnCodeGeneric<IDAWSLogsheet> GetSmallLogsheetByID(int _ID)
        {
            return this.GetSmallLSOrLSDByID(_ID, true);
        }

        /// <summary>
        /// false widens the lookup to LST_DIRECTORY rows as well, so the ID of a directory also
        /// matches.
        /// </summary>
        public ReturnCodeGeneric<IDAWSLogsheet> GetSmallLSOrLSDByID(int _ID)
        {
            return this.GetSmallLSOrLSDByID(_ID, false);
        }

        /// <summary>
        /// Shared by both public ID lookups; _lsOnly chooses whether directory rows may match.
        /// </summary>
        protected ReturnCodeGeneric<IDAWSLogsheet> GetSmallLSOrLSDByID(int _ID, bool _lsOnly)
        {
            string requestForLS = string.Empty;
            IDAWSLogsheet lsForItem = null;
            IInfraRemoteDb remoteDB = null;
            SqlDataReader reader = null;

            ReturnCodeGeneric<IDAWSLogsheet> lsForResult = new ReturnCodeGeneric<IDAWSLogsheet>(null);

            try
            {
                // No user manager is passed, so no user clause is added and the lookup is by ID
                // alone; an ID of 0 or less drops the ID filter entirely.
                requestForLS = this.GetQueryForGettingAllSmallLogSheetForAPI(null, _ID, _lsOnly);
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetSmallLogsheetByID", this.m_LogType);
                if (remoteDB != null)
                {
                    ReturnCode lsCheckRC = remoteDB.Select(ref reader, requestForLS);
                    if (lsCheckRC && (reader != null))
                    {
                        // Each row overwrites the last, so if several rows match, only the last
                        // one read is returned.
                        while (reader.Read())
                        {
                            lsForItem = DAFactory.Instance.CreateIDAWSLogsheet("GetSmallLogsheetByID");
                            this.LoadLogSheetFromReader(ref lsForItem, reader);
                            lsForResult.ReturnValue = lsForItem;
                        }

                        // OK is set even when no row matched; a not-found case shows up only as a
                        // null ReturnValue and the error logged below.
                        lsForResult.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        lsForResult.ReturnCode = lsCheckRC;
                    }

                    // Also reached after a failed select, since the value is still null then.
                    if (lsForResult.ReturnValue == null)
                    {
                        InfraStaticPublic.Instance.Log.AddError(this.m_LogType, "GetSmallLogsheetByID - no logsheet found for ID:" + _ID);
                    }
                }
            }
            catch (Exception excep)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, excep);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception excep)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, excep);
                }
            }

            return lsForResult;
        }

        /// <summary>
        /// Looks up classic logsheets by any mix of Guid, third-party ID and numeric ID, then loads
        /// their complements.
        /// </summary>
        public ReturnCodeGeneric<List<IDAWSLogsheet>> GetFullLogsheetByMultiID(IDAUserManager _UserManager, Guid _Guid, string _ThirdPartyID, int _ID)
        {
            string requestForLD = string.Empty;
            IDAWSLogsheet lsForItem = null;
            IInfraRemoteDb remoteDB = null;
            SqlDataReader reader = null;

            ReturnCodeGeneric<List<IDAWSLogsheet>> lsForResult = new ReturnCodeGeneric<List<IDAWSLogsheet>>(null);

            try
            {
                // Every filter that is set is ANDed, so a Guid together with ID 12 must both match
                // one row; with Guid.Empty, an empty third-party ID, ID 0 and no user manager, all
                // classic logsheets are returned.
                requestForLD = this.GetQueryForGettingLogSheetByIDForAPI(_UserManager, _Guid, _ThirdPartyID, _ID);
                remoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLogSheetByIDForAPI", this.m_LogType);
                if (remoteDB != null)
                {
                    ReturnCode lsCheckRC = remoteDB.Select(ref reader, requestForLD);
                    if (lsCheckRC && (reader != null))
                    {
                        lsForResult.ReturnValue = new List<IDAWSLogsheet>();
                        // Starts OK and is lowered to NOT_OK by any row whose complements fail;
                        // such rows are still added, so the list can hold every row while the code
                        // reports a failure.
                        ReturnCode complementRC = ReturnCode.OK;

                        while (reader.Read())
                        {
                            lsForItem = DAFactory.Instance.CreateIDAWSLogsheet("GetLogSheetByIDForAPI");
                            this.LoadLogSheetFromReader(ref lsForItem, reader);
                            // Requests all four complements; each makes further service calls per
                            // row, so the work grows with the number of matches.
                            ReturnCode itemRC = this.LoadComplementForFullLogsheet(lsForItem, true, true, true, true, _UserManager);
                            if (!itemRC)
                            {
                                complementRC = ReturnCode.NOT_OK;
                            }
                            lsForResult.ReturnValue.Add(lsForItem);
                        }

                        lsForResult.ReturnCode = complementRC;
                    }
                    else
                    {
                        lsForResult.ReturnCode = lsCheckRC;
                    }
                }
            }
            catch (Exception excep)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, excep);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (remoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(remoteDB);
                        remoteDB = null;
                    }
                }
                catch (Exception excep)
                {
                    InfraStaticPublic.Instance.Log.AddException(this.m_LogType, excep);
                }
            }

            return lsForResult;
        }

        /// <summary>
        /// Returns a SELECT of the small column set: ID, Guid, Date, ThirdParty_ID, Name, the
        /// computed Path and the parent's Guid as DirectoryID. Returns an empty string if building
        /// fails.
        /// </summary>
        private string GetQueryForGettingAllSmallLogSheetForAPI(IDAUserManager _UserManager, int _ID, bool _logsheetOnly)
        {
            string requestForLD = string.Empty;
            try
            {
                // Type values are joined as quoted numbers, so two types give IN ('x','y');
                // classic is always present, and directory is added only when _logsheetOnly is
                // false.
                List<byte> logsheetTypes = new List<byte>();
                logsheetTypes.Add((byte)CIPRemoteConstants.LSType.LST_CLASSIC);
                if (!_logsheetOnly)
                {
                    logsheetTypes.Add((byte)CIPRemoteConstants.LSType.LST_DIRECTORY);
                }

                requestForLD
                    = "SELECT ID, Guid, Date, ThirdParty_ID, [Name], " +
                       "       [dbo].TorbetorFct_GetLogSheetPath([Left],[Right]) AS [Path], " +
                       "       (SELECT LS2.Guid FROM Logsheet LS2 WHERE LS2.ID = Logsheet.NParentID) AS DirectoryID " +
                       "FROM Logsheet " +
                       "WHERE Type IN " +
                       " ('" + string.Join<byte>("','", logsheetTypes) + "')";

                // The user manager supplies a ready condition that is appended as is; passing null
                // lists rows without that restriction.
                if (_UserManager != null)
                {
                    requestForLD += "AND " + _UserManager.LogsheetClause + " ";
                }
                // Only positive IDs filter, so -1 or 0 mean no ID condition.
                if (_ID > 0)
                {
                    requestForLD += "AND ID = " + _ID + " ";
                }
                //No order needed
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }

            return requestForLD;
        }

        /// <summary>
        /// Same column set and filters as the all-logsheets builder, plus a parent filter and an
        /// ORDER BY on Name.
        /// </summary>
        private string GetQueryForGettingAllSmallLogSheetPerDirectoryForAPI(IDAUserManager _UserManager, int _ID, int _ParentID, bool _logsheetOnly)
        {
            string requestForLD = string.Empty;
            try
            {
                List<byte> logsheetTypes = new List<byte>();
                logsheetTypes.Add((byte)CIPRemoteConstants.LSType.LST_CLASSIC);
                if (!_logsheetOnly)
                {
                    logsheetTypes.Add((byte)CIPRemoteConstants.LSType.LST_DIRECTORY);
                }

                requestForLD
                    = "SELECT ID, Guid, Date, ThirdParty_ID, [Name], " +
                       "       [dbo].TorbetorFct_GetLogSheetPath([Left],[Right]) AS [Path], " +
                       "       (SELECT LS2.Guid FROM Logsheet LS2 WHERE LS2.ID = Logsheet.NParentID) AS DirectoryID " +
                       "FROM Logsheet " +
                       "WHERE Type IN " +
                       " ('" + string.Join<byte>("','", logsheetTypes) + "')";

                if (_UserManager != null)
                {
                    requestForLD += "AND " + _UserManager.LogsheetClause + " ";
                }
                if (_ID > 0)
                {
                    requestForLD += "AND ID = " + _ID + " ";
                }
                // 0 is accepted as a parent ID here, unlike _ID, where 0 means no filter.
                if (_ParentID >= 0)
                {
                    requestForLD += "AND NParentID = " + _ParentID + " ";
                }
                requestForLD += "ORDER BY [Name] ";
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }

            return requestForLD;
        }

        //Only Logsheet
        private string GetQueryForGettingPartialSmallLogSheetForAPI(int _logsheetID)
        {
            string requestForLD = string.Empty;
            try
            {
                // Selects only Path and DirectoryID for one classic logsheet; the ID condition is
                // always added, with no check on its value.
                requestForLD
                    = "SELECT [dbo].TorbetorFct_GetLogSheetPath([Left],[Right]) AS [Path], " +
                       "(SELECT LS2.Guid FROM Logsheet LS2 WHERE LS2.ID = Logsheet.NParentID) AS DirectoryID " +
                       "FROM Logsheet " +
                       "WHERE Type = '" + (byte)CIPRemoteConstants.LSType.LST_CLASSIC + "' " +
                       "AND ID = " + _logsheetID.ToString() + " ";
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }

            return requestForLD;
        }

        /// <summary>
        /// Builds the full-detail SELECT, adding description, profile, export, deactivation,
        /// coverage, timecode and clip-association columns to the small set; only classic logsheets
        /// can match.
        /// </summary>
        private string GetQueryForGettingLogSheetByIDForAPI(IDAUserManager _UserManager, Guid _ID, string _ThirdPartyID, int _IDD)
        {
            string requestForLD = string.Empty;
            try
            {
                requestForLD
                    = "SELECT ID, Guid, Date, ThirdParty_ID, [Name], " +
                       "       [dbo].TorbetorFct_GetLogSheetPath([Left],[Right]) AS [Path], " +
                       "       (SELECT LS2.Guid FROM Logsheet LS2 WHERE LS2.ID = Logsheet.NParentID) AS DirectoryID, " +
                       "       Description, ProfileID, AutomaticExport, Deactivated, PMCoverageStatus, PrimaryTCType, " +
                       "       DisplayTCType, AutoAssociateClips, MetaProfileName " +
                       "FROM Logsheet " +
                       "WHERE Type = '" + (byte)CIPRemoteConstants.LSType.LST_CLASSIC + "' ";

                if (_UserManager != null)
                {
                    requestForLD += "AND " + _UserManager.LogsheetClause + " ";
                }
                // The Guid is written in its default string form inside quotes.
                if (_ID != Guid.Empty)
                {
                    requestForLD += "AND Guid = '" + _ID + "' ";
                }
                if (!string.IsNullOrEmpty(_ThirdPartyID))
                {
                    // Single quotes are doubled so the value stays one SQL literal, e.g. a'b
                    // becomes 'a''b'.
                    requestForLD += "AND ThirdParty_ID = '" + _ThirdPartyID.Replace("'", "''") + "' ";
                }
                if (_IDD > 0)
                {
                    requestForLD += "AND ID = " + _IDD + " ";
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }

            return requestForLD;
        }

        /// <summary>
        /// Maps columns by name rather than position, so the same loader serves both the small and
        /// the full queries. Columns a query lacks, NULL columns and unknown names all leave the
        /// property as the factory created it. The ref object is filled in place and never
        /// replaced.
        /// </summary>
        private void LoadLogSheetFromReader(ref IDAWSLogsheet _LS, SqlDataReader _Reader)
        {
            try
            {
                for (int i = 0; i < _Reader.FieldCount; i++)
                {
                    if (!_Reader.IsDBNull(i))
                    {
                        // GetName returns the result column's alias, so Path and DirectoryID match
                        // the AS names used in the queries.
                        switch (_Reader.GetName(i))
                        {
                            case "Guid":
                                _LS.Guid = _Reader.GetGuid(i);
                                break;
                            case "ID":
                                _LS.ID = _Reader.GetInt32(i);
                                break;
                            case "Name":
                                _LS.Name = _Reader.GetString(i);
                                break;
                            case "ThirdParty_ID":
                                _LS.ThirdPartyID = _Reader.GetString(i);
                                break;
                            case "Date":
                                _LS.Date = _Reader.GetDateTime(i);
                                break;
                            case "Path":
                                _LS.Path = _Reader.GetString(i);
                                break;
                            // Holds the parent's Guid from the subquery, not NParentID itself; it
                            // is NULL when no parent row exists, and the property is then left
                            // unset.
                            case "DirectoryID":
                                _LS.DirectoryID = _Reader.GetGuid(i);
                                break;
                            case "Description":
                                _LS.Description = _Reader.GetString(i);
                                break;
                            case "ProfileID":
                                _LS.ProfileID = _Reader.GetInt32(i);
                                break;
                            case "MetaProfileName":
                                _LS.ProfileName = _Reader.GetString(i);
                                break;
                            case "AutomaticExport":
                                _LS.AutomaticExport = _Reader.GetBoolean(i);
                                break;
                            case "Deactivated":
                                _LS.Desactivate = _Reader.GetBoolean(i);
                                break;
                            case "AutoAssociateClips":
                                _LS.AutoAssociateClips = _Reader.GetBoolean(i);
                                break;
                            case "PMCoverageStatus":
                                // These columns are read as single bytes and cast straight to the
                                // enums, so a byte with no named member still becomes an enum
                                // value.
                                _LS.PMCoverageStatus = (CIPRemoteConstants.PMCoverage)_Reader.GetByte(i);
                                break;
                            case "PrimaryTCType":
                                _LS.PrimaryTCType = (CIPRemoteConstants.TC_PRIMARY)_Reader.GetByte(i);
                                break;
                            case "DisplayTCType":
                                _LS.DisplayTCType = (CIPRemoteConstants.TC_PRIMARY)_Reader.GetByte(i);
                                break;
                        }
                    }
                }
            }
            catch (Exception excep)
            {
                // An exception stops the loop at that column; fields set earlier stay set, and
                // callers still add the object.
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, excep);
            }
        }

        /// <summary>
        /// Adds related data to a loaded logsheet, looked up by its Guid, with each part switched
        /// on by its flag. Returns OK whenever no exception occurs; each sub-call's ReturnValue is
        /// taken without checking its return code, so a failing service can leave a property null
        /// while OK is still returned.
        /// </summary>
        private ReturnCode LoadComplementForFullLogsheet(IDAWSLogsheet _Logsheet, bool _LoadKW, bool _LoadRR, bool _LoadPreviewRR, bool _LoadProtectMedia, IDAUserManager _UserManager)
        {
            ReturnCode ret = ReturnCode.NOT_OK;

            try
            {
                if (_LoadRR)
                {
                    //Get all Relevant Recorders
                    _Logsheet.RelevantRecorder = DAStatic.Instance.WSChannelStatic.GetFullLogSheetChannelList(_Logsheet.Guid).ReturnValue;
                }

                if (_LoadPreviewRR)
                {
                    // Derived from RelevantRecorder, so it depends on _LoadRR having run first in
                    // this call or on recorders already present; only entries whose nullable
                    // IsPreview is true are kept.
                    _Logsheet.PreviewRelevantRecorder = _Logsheet.RelevantRecorder.Where(rr => rr.IsPreview != null && rr.IsPreview.Value).ToList();
                }

                if (_LoadKW)
                {
                    //Get all keywords
                    _Logsheet.KW = DAStatic.Instance.KeywordStatic.GetKeywordByLogSheetID(_Logsheet.Guid).ReturnValue;
                }


                if (_LoadProtectMedia)
                {
                    //Get Protect Media List
                    _Logsheet.ProtectMedia = DAStatic.Instance.WSClipStatic.GetProtectMediaForLS(_Logsheet.Guid, _UserManager).ReturnValue;
                }

                // Reached only when every requested step ran without throwing.
                ret = ReturnCode.OK;
            }
            catch (Exception excep)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, excep);
            }

            return ret;
        }
    }
}
