/*
 * Runs user, group, asset item and access-list lookups against the remote database, chooses
 * between real and virtual LSM identifiers per module, and answers rights, visibility and
 * password-change requests for the connected user. Each database method creates its own
 * IInfraRemoteDb through InfraFactoryDataAccess, runs parameterized queries, closes any reader it
 * opened and destroys the connection in a finally block, so no connection or reader is kept
 * between calls. Exceptions from the method bodies are logged, not thrown, and the method then
 * returns its starting value: an empty list, false, -1, an empty string, a null-valued result or
 * NOT_OK. GetLsmIdFromModule and GetLsmSerialNumFromModule both ask GetLsmIDModeFromModule, so
 * every module rule sits in its one switch. Train checks go straight to m_CurrentUser, and
 * GetVisibility reads the user's Rights.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;



namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    partial class UserManager : IDAUserManager, IDisposable
    {
        /// <summary>
        /// Collects the ID of every AssetItem row whose AssetID equals assetID, in reader order. A
        /// failed select, no rows or a logged exception give an empty list. Rows read before an
        /// exception stay in the list, because result is returned after the catch and not reset.
        /// </summary>
        public System.Collections.Generic.List<int> GetAssetItemIDs(int assetID)
        {
            IInfraRemoteDb sql = null;
            SqlDataReader reader = null;
            System.Collections.Generic.List<int> result = new System.Collections.Generic.List<int>();
            try
            {
                sql = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("getAssetItemIDs", m_LogType);
                string strQuery = "Select ID from AssetItem where AssetID = @1";
                if (sql.Select(ref reader, strQuery, assetID) == ReturnCode.OK)
                {
                    while (reader.Read())
                    {
                        // GetInt32 expects the ID column to be a non-null int. A NULL or another
                        // type throws, and the exception is logged.
                        result.Add(reader.GetInt32(0));
                    }
                }
                // The reader is closed and nulled on the normal path, so the finally block closes
                // it only when an exception skipped this step.
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup has its own try, so a failing Close or Destroy is logged instead of
                // escaping the finally block and replacing the returned list.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (sql != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(sql);
                        sql = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true when each later element in _ElementsIDs has the same number of non-owner
        /// access rows (IsProprio=0) as the first element, and each of its users is also in the
        /// first element's list. An empty ID array skips the loop and returns true. An unsupported
        /// element type, a connection whose Status is not OK, or an exception returns false.
        /// </summary>
        public bool CheckPublishedGroups(DAElements _Element, int[] _ElementsIDs)
        {
            string strRequest = string.Empty;
            IInfraRemoteDb sql = null;
            ReturnCode rcd = ReturnCode.NOT_OK;
            SqlDataReader SqlRead = null;
            int i, j, value;

            try
            {
                sql = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckPublishedGroups", m_LogType);
                if (sql.Status == InfraEnumStatus.OK)
                {
                    System.Collections.Generic.List<int> ValuesA = new System.Collections.Generic.List<int>();
                    // Each element type maps to one query on its access table that yields the
                    // non-owner user IDs of a single element. Types stored in the same table share
                    // a query: BIN_SESSION with BIN_SYSTEM, and BACKUPUNIT with RECORDUNIT and
                    // TRANSCODEUNIT. LC_ASSET_ADDON joins AssetItem to AssetItemAccess and takes
                    // the distinct users over all items of the asset.
                    switch (_Element)
                    {
                        //Check Lists
                        case DAElements.LC_ASSET_ADDON:
                            strRequest = "SELECT DISTINCT UserID FROM AssetItem, AssetItemAccess WHERE AssetItem.ID=AssetItemAccess.AssetItemID AND "
                                        + "AssetItemAccess.IsProprio=0 AND AssetItem.AssetID=@1";
                            break;
                        case DAElements.ASSETITEM:
                            strRequest = "SELECT UserID FROM AssetItemAccess WHERE AssetItemID=@1 AND IsProprio=0";
                            break;
                        case DAElements.IPDBASEDPLAYLIST:
                            strRequest = "SELECT UserID FROM IpdBasedPlaylistAccess WHERE PlayListItemID=@1 AND IsProprio=0";
                            break;
                        case DAElements.TIMELINE:
                            strRequest = "SELECT UserID FROM TimeLineAccess WHERE TimeLineID=@1 AND IsProprio=0";
                            break;
                        case DAElements.BIN_SESSION:
                        case DAElements.BIN_SYSTEM:
                            strRequest = "SELECT UserID FROM BinAccess WHERE BinID=@1 AND IsProprio=0";
                            break;
                        case DAElements.DC_PRODUCTION:
                            strRequest = "SELECT UserID FROM DC_ProductionAccess WHERE ProductionID=@1 AND IsProprio=0";
                            break;
                        case DAElements.LOGSHEET:
                            strRequest = "SELECT UserID FROM LogsheetAccess WHERE LogsheetID=@1 AND IsProprio=0";
                            break;
                        case DAElements.BACKUPUNIT:
                        case DAElements.RECORDUNIT:
                        case DAElements.TRANSCODEUNIT:
                            strRequest = "SELECT UserID FROM BackupUnitAccess WHERE BackupUnitID=@1 AND IsProprio=0";
                            break;
                        default:
                            // Returning here happens inside the try, so the finally block still
                            // destroys the connection.
                            return false;
                    }

                    // Example: the first ID has users 3 and 7. A second ID with 7 and 3 passes. A
                    // second ID with only 3 fails on the count check. A second ID with 3 and 9
                    // fails as soon as 9 is read.
                    for (i = 0; i < _ElementsIDs.Length; i++)
                    {
                        // j counts the rows read for the current element only, and is compared
                        // with the size of the reference list once that element's reader is done.
                        j = 0;
                        if (sql.Select(ref SqlRead, strRequest, _ElementsIDs[i]) == ReturnCode.OK)
                        {
                            while (SqlRead.Read())
                            {
                                value = SqlRead.GetInt32(0);
                                j++;

                                // The first element's users form the reference list. Each later
                                // element is checked against it and never adds to it.
                                if (i == 0)
                                {
                                    ValuesA.Add(value);
                                }
                                else
                                {
                                    // Leaving here leaves the reader open. The finally block
                                    // closes it and destroys the connection.
                                    if (!ValuesA.Contains(value))
                                        return false;
                                }
                            }
                        }
                        // The reader is closed before the next element's select reuses the SqlRead
                        // variable.
                        if (SqlRead != null)
                        {
                            SqlRead.Close();
                            SqlRead = null;
                        }
                        // For the first element this compares the list with its own row count,
                        // which are equal. For later elements a different number of access rows
                        // means a different sharing, so the method stops with false.
                        if (ValuesA.Count != j)
                        {
                            return false;
                        }
                    }
                    // Reached only when every element passed both the membership check and the
                    // count check.
                    return true;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (SqlRead != null)
                    {
                        SqlRead.Close();
                        SqlRead = null;
                    }
                    if (sql != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(sql);
                        sql = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            // Reached when the connection Status was not OK or an exception was logged.
            return false;
        }

        /// <summary>
        /// Counts users with this login whose Status is ENABLE and whose Type is USER. A null or
        /// empty login returns false without opening a connection.
        /// </summary>
        public bool IsExistingUser(string _Login)
        {
            bool bRes = false;
            string strRequest = string.Empty;
            IInfraRemoteDb sql = null;
            object readResult = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(_Login))
                {
                    sql = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsExistingUser", m_LogType);
                    if (sql.Status == InfraEnumStatus.OK)
                    {
                        strRequest = "select count(0) from Users where Lower(Login)=@1"
                                     +" AND Status=@2"
                                     +" AND Type=@3 ";
                        // The enum values are passed directly as query parameters, with no byte
                        // cast as in GetUserID.
                        if (sql.Scalar(ref readResult, strRequest, _Login, DAUsersStatus.ENABLE, DAUsersType.USER) == ReturnCode.OK)
                        {
                            if (readResult != null)
                            {
                                // The count is compared as text. "0" gives false, any other count
                                // gives true, and a null scalar leaves false.
                                bRes = (readResult.ToString() != "0");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sql != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(sql);
                        sql = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return bRes;
        }

        /// <summary>
        /// Checks the name against both the Login and Name columns of every user, whatever the
        /// user's status or type. The name is trimmed and lowercased first, and both columns are
        /// lowered in SQL. For example, " Abc " becomes "abc" and matches a Login "ABC" or a Name
        /// "Abc".
        /// </summary>
        public bool IsNameAlreadyExisting(string _Name)
        {
            bool bRes = false;
            string strRequest = string.Empty;
            IInfraRemoteDb sql = null;
            object readResult = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(_Name))
                {
                    sql = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsNameAlreadyExisting", m_LogType);
                    if (sql.Status == InfraEnumStatus.OK)
                    {
                        strRequest = "select count(0) from Users where (Lower(Login)=@1 OR Lower(Name)=@1)";
                        // The same @1 parameter is used for both comparisons, so the name is sent
                        // only once.
                        if (sql.Scalar(ref readResult, strRequest, _Name.Trim().ToLower()) == ReturnCode.OK)
                        {
                            if (readResult != null)
                            {
                                bRes = (readResult.ToString() != "0");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sql != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(sql);
                        sql = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return bRes;
        }

        /// <summary>
        /// Finds the ID of a user account (Type USER) whose Login equals the trimmed name and whose
        /// Status is not DELETE. It returns -1 for a null, empty or whitespace name, for no match,
        /// for a NULL ID, a closed connection or an exception. When several rows match, only the
        /// first one read is used.
        /// </summary>
        public int GetUserID(string _name)
        {
            int iResult = -1;
            string strQuery = string.Empty;
            IInfraRemoteDb sql = null;
            ReturnCode rcd = ReturnCode.NOT_OK;
            SqlDataReader SqlRead = null;

            try
            {
                if (!string.IsNullOrWhiteSpace(_name))
                {
                    sql = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUserID", m_LogType);

                    if (sql.Status == InfraEnumStatus.OK)
                    {
                        strQuery = "SELECT ID from Users WHERE Login = @1 and Status != @2 AND Type=@3";

                        // The && makes Read run only after a successful select, so a failed select
                        // never reads through an unset reader.
                        if ((sql.Select(ref SqlRead, strQuery, _name.Trim(), (byte)DAUsersStatus.DELETE, (byte)DAUsersType.USER) == ReturnCode.OK) && (SqlRead.Read()))
                        {
                            if (!SqlRead.IsDBNull(0))
                            {
                                iResult = SqlRead.GetInt32(0);
                            }
                        }
                        if (SqlRead != null)
                        {
                            SqlRead.Close();
                            SqlRead = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (SqlRead != null)
                    {
                        SqlRead.Close();
                        SqlRead = null;
                    }
                    if (sql != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(sql);
                        sql = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return iResult;
        }

        /// <summary>
        /// Finds a group (Type GROUP) by its Name column instead of Login, and skips rows with
        /// Status DELETE. It returns -1 when nothing matches.
        /// </summary>
        public int GetGroupID(string _name)
        {
            int iResult = -1;
            string strQuery = string.Empty;
            IInfraRemoteDb sql = null;
            ReturnCode rcd = ReturnCode.NOT_OK;
            SqlDataReader SqlRead = null;
            try
            {
                // This guard tests only Length. A whitespace-only name passes and is trimmed to an
                // empty string for the query. A null name throws here, the exception is logged,
                // and -1 is returned.
                if (_name.Length > 0)
                {
                    sql = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGroupID", m_LogType);
                    if (sql.Status == InfraEnumStatus.OK)
                    {
                        strQuery = "SELECT ID from Users WHERE Name = @1 and Status != @2 AND Type=@3";
                        if ((sql.Select(ref SqlRead, strQuery, _name.Trim(), (byte)DAUsersStatus.DELETE, (byte)DAUsersType.GROUP) == ReturnCode.OK) 
                            && (SqlRead.Read()))
                        {
                            if (!SqlRead.IsDBNull(0))
                            {
                                iResult = SqlRead.GetInt32(0);
                            }
                        }
                        if (SqlRead != null)
                        {
                            SqlRead.Close();
                            SqlRead = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (SqlRead != null)
                    {
                        SqlRead.Close();
                        SqlRead = null;
                    }
                    if (sql != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(sql);
                        sql = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return iResult;
        }

        /// <summary>
        /// Chooses REAL or VIRTUAL LSM identifiers for a module from the user's admin flag and
        /// ChannelMode. _canIViewMediaMgmtViews is read only for MODULE_BROWSE. A non-admin whose
        /// ChannelMode is none of BROADCAST, GATEWAY or WORKGROUP falls through every branch and
        /// keeps the starting REAL.
        /// </summary>
        public DALsmIDMode GetLsmIDModeFromModule(CIPRemoteConstants.VirtualLsmIDModule _Module, bool _canIViewMediaMgmtViews)
        {
            // REAL is the starting value. Unmatched cases and exceptions therefore return REAL.
            DALsmIDMode resultMode = DALsmIDMode.REAL;

            try
            {
                switch (_Module)
                {
                    // Admins and users who may view media management views get REAL. Other users
                    // get VIRTUAL in all three listed channel modes.
                    case CIPRemoteConstants.VirtualLsmIDModule.MODULE_BROWSE:
                        if (m_CurrentUser.IsAdmin || _canIViewMediaMgmtViews)
                        {
                            resultMode = DALsmIDMode.REAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.BROADCAST)
                        {
                            resultMode = DALsmIDMode.VIRTUAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.GATEWAY)
                        {
                            resultMode = DALsmIDMode.VIRTUAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.WORKGROUP)
                        {
                            resultMode = DALsmIDMode.VIRTUAL;
                        }
                        break;

                    // For CMS an admin gets VIRTUAL, the same as non-admins in the three listed
                    // modes. Admins get REAL for the other modules.
                    case CIPRemoteConstants.VirtualLsmIDModule.MODULE_CMS:
                        if (m_CurrentUser.IsAdmin)
                        {
                            resultMode = DALsmIDMode.VIRTUAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.BROADCAST)
                        {
                            resultMode = DALsmIDMode.VIRTUAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.GATEWAY)
                        {
                            resultMode = DALsmIDMode.VIRTUAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.WORKGROUP)
                        {
                            resultMode = DALsmIDMode.VIRTUAL;
                        }
                        break;

                    // Each branch here sets REAL, so the result for HIGHRES is REAL whatever the
                    // user and mode. PLAY_INFO, ARCHIVE and RESTORE below follow the same pattern.
                    case CIPRemoteConstants.VirtualLsmIDModule.MODULE_HIGHRES:
                        if (m_CurrentUser.IsAdmin)
                        {
                            resultMode = DALsmIDMode.REAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.BROADCAST)
                        {
                            resultMode = DALsmIDMode.REAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.GATEWAY)
                        {
                            resultMode = DALsmIDMode.REAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.WORKGROUP)
                        {
                            resultMode = DALsmIDMode.REAL;
                        }
                        break;

                    // For LIST, admins get REAL and non-admins get VIRTUAL in the three listed
                    // modes.
                    case CIPRemoteConstants.VirtualLsmIDModule.MODULE_LIST:
                        if (m_CurrentUser.IsAdmin)
                        {
                            resultMode = DALsmIDMode.REAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.BROADCAST)
                        {
                            resultMode = DALsmIDMode.VIRTUAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.GATEWAY)
                        {
                            resultMode = DALsmIDMode.VIRTUAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.WORKGROUP)
                        {
                            resultMode = DALsmIDMode.VIRTUAL;
                        }
                        break;

                    // LIST_LIVE is split by mode. BROADCAST stays REAL like an admin, while
                    // GATEWAY and WORKGROUP switch to VIRTUAL.
                    case CIPRemoteConstants.VirtualLsmIDModule.MODULE_LIST_LIVE:
                        if (m_CurrentUser.IsAdmin)
                        {
                            resultMode = DALsmIDMode.REAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.BROADCAST)
                        {
                            resultMode = DALsmIDMode.REAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.GATEWAY)
                        {
                            resultMode = DALsmIDMode.VIRTUAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.WORKGROUP)
                        {
                            resultMode = DALsmIDMode.VIRTUAL;
                        }
                        break;

                    case CIPRemoteConstants.VirtualLsmIDModule.MODULE_PLAY_INFO:
                        if (m_CurrentUser.IsAdmin)
                        {
                            resultMode = DALsmIDMode.REAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.BROADCAST)
                        {
                            resultMode = DALsmIDMode.REAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.GATEWAY)
                        {
                            resultMode = DALsmIDMode.REAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.WORKGROUP)
                        {
                            resultMode = DALsmIDMode.REAL;
                        }
                        break;

                    case CIPRemoteConstants.VirtualLsmIDModule.MODULE_ARCHIVE:
                        if (m_CurrentUser.IsAdmin)
                        {
                            resultMode = DALsmIDMode.REAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.BROADCAST)
                        {
                            resultMode = DALsmIDMode.REAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.GATEWAY)
                        {
                            resultMode = DALsmIDMode.REAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.WORKGROUP)
                        {
                            resultMode = DALsmIDMode.REAL;
                        }
                        break;

                    case CIPRemoteConstants.VirtualLsmIDModule.MODULE_RESTORE:
                        if (m_CurrentUser.IsAdmin)
                        {
                            resultMode = DALsmIDMode.REAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.BROADCAST)
                        {
                            resultMode = DALsmIDMode.REAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.GATEWAY)
                        {
                            resultMode = DALsmIDMode.REAL;
                        }
                        else if (ChannelMode == CIPRemoteConstants.Mode.WORKGROUP)
                        {
                            resultMode = DALsmIDMode.REAL;
                        }
                        break;

                    // A module without a rule is logged as an error and falls back to REAL, so a
                    // newly added module value reads real identifiers until a case is written for
                    // it.
                    default:
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, string.Format("Virtual Lsm Module rule not yet implemented (Module:{0}). Using Real Lsm Mode.", _Module));
                        resultMode = DALsmIDMode.REAL;
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return resultMode;
        }

        /// <summary>
        /// Returns whichever of the two passed identifiers the module's mode selects. The object is
        /// returned as given, with no lookup, so a null argument comes back as null. Example:
        /// MODULE_LIST for a non-admin in WORKGROUP mode is VIRTUAL, so _VirtualLsmID is returned.
        /// </summary>
        public IDAIDLSMEx GetLsmIdFromModule(CIPRemoteConstants.VirtualLsmIDModule _Module, IDAIDLSMEx _RealLsmID, IDAIDLSMEx _VirtualLsmID, bool _canIViewMediaMgmtViews)
        {
            IDAIDLSMEx resultLsmID = null;
            try
            {
                if (GetLsmIDModeFromModule(_Module, _canIViewMediaMgmtViews) == DALsmIDMode.VIRTUAL)
                {
                    resultLsmID = _VirtualLsmID;
                }
                else
                {
                    resultLsmID = _RealLsmID;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return resultLsmID;
        }

        /// <summary>
        /// Same choice as GetLsmIdFromModule, applied to serial numbers. It returns 0 only when an
        /// exception was logged before the choice.
        /// </summary>
        public byte GetLsmSerialNumFromModule(CIPRemoteConstants.VirtualLsmIDModule _Module, byte _RealLsmSerialNum, byte _VirtualLsmSerialNum, bool _canIViewMediaMgmtViews)
        {
            byte resultLsmSerialNum = 0;
            try
            {
                if (GetLsmIDModeFromModule(_Module, _canIViewMediaMgmtViews) == DALsmIDMode.VIRTUAL)
                {
                    resultLsmSerialNum = _VirtualLsmSerialNum;
                }
                else
                {
                    resultLsmSerialNum = _RealLsmSerialNum;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return resultLsmSerialNum;
        }

        /// <summary>
        /// Builds a display string from Login, Surname and Name for any non-deleted row with this
        /// ID, with no Type filter. For example, Login "op1", Surname "A" and Name "B" give "op1(A
        /// B)". Only a surname gives "op1(A )", and neither gives "op1". A negative ID, no row or a
        /// failure gives "".
        /// </summary>
        public string GetUserName(int _ID)
        {
            string strResult = "";
            string strQuery = string.Empty;
            IInfraRemoteDb sql = null;
            ReturnCode rcd = ReturnCode.NOT_OK;
            SqlDataReader SqlRead = null;
            try
            {
                // Negative IDs return the empty string without opening a connection.
                if (_ID >= 0)
                {
                    sql = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUserName", m_LogType);

                    if (sql.Status == InfraEnumStatus.OK)
                    {
                        strQuery = "SELECT Login, Surname, Name from Users WHERE ID = @1 and Status != @2";

                        if ((sql.Select(ref SqlRead, strQuery, _ID, (byte)DAUsersStatus.DELETE) == ReturnCode.OK) && (SqlRead.Read()))
                        {
                            string strLogin = "";
                            string strSurname = "";
                            string strName = "";

                            // Each column is null-checked on its own, so a NULL surname or name
                            // becomes an empty part and does not throw.
                            if (!SqlRead.IsDBNull(0))
                            {
                                strLogin = SqlRead.GetString(0).Trim();
                            }
                            if (!SqlRead.IsDBNull(1))
                            {
                                strSurname = SqlRead.GetString(1).Trim();
                            }
                            if (!SqlRead.IsDBNull(2))
                            {
                                strName = SqlRead.GetString(2).Trim();
                            }

                            strResult = strLogin;
                            // The parenthesized part is added only when at least one of surname
                            // and name is non-empty after trimming.
                            if (strSurname.Length > 0 || strName.Length > 0)
                            {
                                strResult = strResult + "(" + strSurname + " " + strName + ")";
                            }

                        }
                        if (SqlRead != null)
                        {
                            SqlRead.Close();
                            SqlRead = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (SqlRead != null)
                    {
                        SqlRead.Close();
                        SqlRead = null;
                    }
                    if (sql != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(sql);
                        sql = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return strResult;
        }

        /// <summary>
        /// Returns whatever Scalar&lt;string&gt; reports for the login of a non-deleted user with
        /// this ID. A negative ID, a connection whose Status is not OK, or an exception returns the
        /// initial result, which holds null.
        /// </summary>
        public ReturnCodeGeneric<string> GetUserLogin(int _ID)
        {
            ReturnCodeGeneric<string> createUserResult = new ReturnCodeGeneric<string>(null);
            string strQuery = string.Empty;
            IInfraRemoteDb sql = null;
            try
            {
                if (_ID >= 0)
                {
                    sql = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetUserLogin", m_LogType);
                    if (sql.Status == InfraEnumStatus.OK)
                    {
                        strQuery = "SELECT Login FROM Users WHERE ID = @1 and Status != @2";
                        createUserResult = sql.Scalar<string>(strQuery, _ID, (byte)DAUsersStatus.DELETE);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sql != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(sql);
                        sql = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            return createUserResult;
        }
        /// <summary>
        /// Gives the visibility of the connected user on a given element type
        /// </summary>
        public DARightLevel GetVisibility(DAElements _element)
        {
            try
            {
                byte rightBit;

                // Authentication is checked before the admin flag, so an unauthenticated session
                // is DENIED even if its user is an admin.
                if (!m_CurrentUser.IsAuthentified)
                {
                    return DARightLevel.DENIED;
                }
                if (m_CurrentUser.IsAdmin)
                {
                    return DARightLevel.CREATION;
                }
                // Each listed element type is given a bit value that is passed to Rights.CanDo
                // with the element. Element types not listed return CREATION at once, without any
                // rights check.
                rightBit = 0;
                switch (_element)
                {
                    case DAElements.DC_PRODUCTION:
                        rightBit = 16;
                        break;
                    case DAElements.BIN_SESSION:
                        rightBit = 16;
                        break;
                    case DAElements.ASSETITEM:
                        rightBit = 64;
                        break;
                    case DAElements.KEYWORD:
                        rightBit = 16;
                        break;
                    case DAElements.LOGSHEET:
                        rightBit = 32;
                        break;
                    case DAElements.CATEGORY:
                        rightBit = 16;
                        break;
                    case DAElements.IPDBASEDPLAYLIST:
                        rightBit = 32;
                        break;
                    case DAElements.DC_PRODUCTIONITEM:
                        rightBit = 16;
                        break;
                    case DAElements.TIMELINE:
                        rightBit = 32;
                        break;
                    case DAElements.BACKUPUNIT:
                        rightBit = 8;
                        break;
                    default:
                        return DARightLevel.CREATION;
                }
                // Levels are tried from CREATION down to CONSULTATION, so the highest level
                // granted for the element's bit is returned. If none is granted, or an exception
                // is logged, the method ends with DENIED.
                if (m_CurrentUser.Rights.CanDo(_element, rightBit, DARightLevel.CREATION))
                {
                    return DARightLevel.CREATION;
                }
                if (m_CurrentUser.Rights.CanDo(_element, rightBit, DARightLevel.MODIFICATION))
                {
                    return DARightLevel.MODIFICATION;
                }
                if (m_CurrentUser.Rights.CanDo(_element, rightBit, DARightLevel.CONSULTATION))
                {
                    return DARightLevel.CONSULTATION;
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return DARightLevel.DENIED;
        }

        /// <summary>
        /// The IDs are passed on to m_CurrentUser as given, with no checks here.
        /// </summary>
        public bool IsThereATrainInAsssetItemList(params int[] _AsssetItemIDs)
        {
            return m_CurrentUser.IsThereATrainInAsssetItemList(_AsssetItemIDs);
        }

        /// <summary>
        /// Passes the IDs to m_CurrentUser, the same way as the asset item version above.
        /// </summary>
        public bool IsThereATrainInAsssetList(params int[] _Assset)
        {
            return m_CurrentUser.IsThereATrainInAsssetList(_Assset);
        }

        /// <summary>
        /// Changes the password only when a row has this ID and the old password. The update must
        /// report exactly one changed row to return OK. A wrong old password matches no row, so the
        /// count is 0 and a descriptive error ReturnCode asks to verify it. A failed update, or a
        /// connection whose Status is not OK, leaves NOT_OK.
        /// </summary>
        public ReturnCode ChangePassword(int _UserID, string _OlsPass, string _NewPass)
        {
            ReturnCode rcd = ReturnCode.NOT_OK;
            int iNbLineUpd = Int32.MinValue;
            string strRequest = string.Empty;
            IInfraRemoteDb sql = null;
            try
            {
                // Only empty strings are rejected here. A null password passes this check, Trim
                // then throws, the exception is logged and NOT_OK is returned.
                if (_OlsPass != string.Empty && _NewPass != string.Empty)
                {
                    sql = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ChangePassword", m_LogType);

                    if (sql.Status == InfraEnumStatus.OK)
                    {
                        strRequest = "UPDATE Users set Password = @1 WHERE ID = @2 AND Password = @3";
                        // Both passwords are trimmed and passed through IPD_ToMD5, so the Password
                        // column is compared and written in that form. An old password matches
                        // only if its transformed value equals the stored one.
                        ReturnCodeGeneric<int> rt=sql.Update(strRequest, _NewPass.Trim().ToString().IPD_ToMD5(), _UserID, _OlsPass.Trim().ToString().IPD_ToMD5());

                        if (rt)
                        {
                            iNbLineUpd = rt.ReturnValue;
                            // Any count other than 1 is treated as failure, including a count
                            // above 1.
                            if (iNbLineUpd == 1)
                            {
                                rcd = ReturnCode.OK;
                            }
                            else
                            {
                                // Can't update password !
                                rcd = new ReturnCode("DAUserManager",
                                                     "Password Update Failed",
                                                     "Error during User password Update Operation, please verify OldPassword.");
                            }
                        }

                    }
                }
                else
                {
                    rcd = new ReturnCode("DAUserManager",
                                         "Password Update Failed",
                                         "OldPassword/NewPassword could not be null or empty.");
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Unlike the lookup methods, Destroy is not wrapped in its own try here, so an
                // exception from it leaves this method.
                if (sql != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(sql);
                }
            }
            return rcd;
        }
    }
}
