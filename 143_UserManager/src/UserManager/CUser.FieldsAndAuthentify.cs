/*
 * Part of the user class that builds SQL WHERE fragments limiting toolbar queries to what the user
 * may search or delete, holds the user's profile and rights state, and authenticates the user
 * against the Users table. Rights live in m_Rights as the OR of every added group's rights.
 * AddGroup widens them step by step, and RemoveGroup rebuilds them from m_Groups. Both
 * authentication methods look up an active user row, set m_ID, then call LoadUserInfo and
 * LoadGroupRights before setting m_IsAuthentified. The clause getters splice m_sql_IN_UserID into
 * their SQL.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using ErrorManager;
using static RenlaNix.CUtilities;
using System.Data.SqlClient;
using CIpRemoteDb;
using IpdDataObject;
using CAVSP;

namespace UserManager
{
    /// <summary>
    /// User Class
    /// </summary>
    public partial class CUser
    {
        /// <summary>
        /// the clause to apply to Toolbar sql queries in order to ensure the user's rights
        /// </summary>
        public string ToolBarClause
        {
            // Checks from widest to narrowest right. Admin or search-all gives the always-true "
            // 1=1 ". Group level allows a toolbar that has a ToolBarAccess row whose UserID is in
            // the user's ID list, or is a UserTree child of a parent in that list. User level
            // allows only a direct access row. The result is spliced into a caller's WHERE, hence
            // the surrounding spaces.
            get
            {
                try
                {
                    if (IsAdmin)
                        return " 1=1 ";
                    if (Rights.CanDo(Elements.ToolBar, (byte)AccessRight.Type.Search, RightLevel.All))
                        return " 1=1 ";
                    // user, group
                    if (Rights.CanDo(Elements.ToolBar, (byte)AccessRight.Type.Search, RightLevel.Group))
                    {
                        // m_sql_IN_UserID ends with a space, so the following "OR" stays a
                        // separate token. The four closing parentheses close the UserTree EXISTS,
                        // the AND group, the access EXISTS and the leading parenthesis.
                        return
                            // groups of the user
                            " (EXISTS(SELECT 0 FROM ToolBarAccess WHERE ToolBarAccess.ToolBarID = ToolBar.ID AND (UserID " + m_sql_IN_UserID +
                            // groups owned and shared
                            "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID +
                            ")))) ";
                    }
                    if (Rights.CanDo(Elements.ToolBar, (byte)AccessRight.Type.Search, RightLevel.User))
                        return " EXISTS(SELECT 0 FROM ToolBarAccess WHERE ToolBarAccess.ToolBarID = ToolBar.ID AND UserID " + m_sql_IN_UserID + ") ";
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
                // Reached when no search right matches or an exception was logged, so the caller's
                // query returns no toolbars.
                return " 0=1 ";
            }
        }
        /// <summary>
        /// the clauseset to apply to Toolbar sql queries in order to ensure the user's rights
        /// </summary>
        public string ToolBarClauseWithDeleteRight
        {
            // Same ladder as ToolBarClause, but tests the Del right and also requires IsProprio=1
            // on the access row, so only owner access counts.
            get
            {
                try
                {
                    if (IsAdmin)
                        return " 1=1 ";
                    if (Rights.CanDo(Elements.ToolBar, (byte)AccessRight.Type.Del, RightLevel.All))
                        return " 1=1 ";
                    // user, group
                    if (Rights.CanDo(Elements.ToolBar, (byte)AccessRight.Type.Del, RightLevel.Group))
                        return
                            // The user has a Owner access for a ToolBar Component
                            // which belongs to one of its groups
                            " (EXISTS(SELECT 0 FROM ToolBarAccess WHERE IsProprio=1 AND ToolBarAccess.ToolBarID = ToolBar.ID AND (UserID " + m_sql_IN_UserID +
                            // groups owned and shared
                            "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID +
                            ")))) ";
                    // At user level the row must carry the user's own ID exactly (ID 42 gives
                    // "UserID =42"), not any entry of m_sql_IN_UserID.
                    if (Rights.CanDo(Elements.ToolBar, (byte)AccessRight.Type.Del, RightLevel.User))
                        // The user has a Owner access for a ToolBar Component
                        return " EXISTS(SELECT 0 FROM ToolBarAccess WHERE IsProprio=1 AND ToolBarAccess.ToolBarID = ToolBar.ID AND UserID =" + ID + ") ";
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// -1 means no user row was found. Both authentication methods test against it before
        /// loading data.
        /// </summary>
        private int m_ID = -1;
        private byte m_Type = (byte)CUser.Enum_Type.Utilisateur;
        private string m_Name = "";
        private string m_Login = "";
        private string m_Surname = "";
        private string m_Job = "";
        private string m_OfficePhone = "";
        private string m_OfficeExt = "";
        private string m_OfficeLocation = "";
        private string m_PrivatePhone = "";
        private string m_PrivateMobile = "";
        private string m_PrivateAddress = "";
        private string m_AdditionnalInfo = "";
        private string m_Email = "";
        private string m_Language = "";
        /// <summary>
        /// SQL IN-list fragment with spaces on both sides, spliced after "UserID" and "ParentID" in
        /// the clause getters. The default " IN(-1) " only matches rows whose ID is -1.
        /// </summary>
        private string m_sql_IN_UserID = " IN(-1) ";
        /// <summary>
        /// Same form as m_sql_IN_UserID, for group IDs.
        /// </summary>
        private string m_sql_IN_GroupID = " IN(-1) ";
        private Guid m_UserGuid = Guid.Empty;
        private ArrayList m_ListID = new ArrayList();
        /// <summary>
        /// Union of the rights of all groups in m_Groups. It is kept in step by AddGroup and
        /// SyncronizeRights.
        /// </summary>
        private CRights m_Rights = new CRights();
        private List<CGroup> m_Groups = new List<CGroup>();
        private List<PlayerItem> m_PlayerRessources = new List<PlayerItem>();
        private List<SourceItem> m_SourceItemRessources = new List<SourceItem>();
        private List<SourceItem> m_IngestSourceItemRessources = new List<SourceItem>();
        private List<int> m_StorageRessources = new List<int>();
        private List<int> m_PlayersXTToControl = new List<int>();
        private List<int> m_SourceItemsXTToControl = new List<int>();
        private List<int> m_PlayersXTToVisu = new List<int>();
        private List<int> m_SourceItemsXTToVisu = new List<int>();
        /// <summary>
        /// Log category passed to every exception and error log call in this class part.
        /// </summary>
        private int m_LogType = 32;
        private Dictionary<int, RightLevel> m_BinRightLevelHistory = new Dictionary<int, RightLevel>();

        /// <summary>
        /// Class constructor
        /// </summary>
        public CUser()
        {
            try
            {
                // An exception here is logged, not thrown, so construction always completes.
                m_LastAccessType = new List<CAccessType>();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        #region Methodes

        /// <summary>
        /// Add a group
        /// </summary>
        /// <param name="_NewGroup"></param>
        public void AddGroup(CGroup _NewGroup)
        {
            try
            {
                m_Groups.Add(_NewGroup);
                // Rights are merged with |=, which can only add. That is why RemoveGroup cannot
                // subtract and instead rebuilds.
                m_Rights |= _NewGroup.Rights;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Remove a group
        /// </summary>
        /// <param name="_OldGroup"></param>
        public void RemoveGroup(CGroup _OldGroup)
        {
            try
            {
                // List.Remove drops the first equal entry. If the group is absent, nothing is
                // removed, but rights are still rebuilt.
                m_Groups.Remove(_OldGroup);
                SyncronizeRights();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// To recalculate the user rights after removing a group
        /// </summary>
        private void SyncronizeRights()
        {
            try
            {
                // Starting from an empty CRights is what removes a dropped group's rights. ORing
                // into the old value would keep them.
                m_Rights = new CRights();
                for (int i = 0; i < m_Groups.Count; ++i)
                    m_Rights |= m_Groups[i].Rights;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Authentify an user with his login/pwd
        /// </summary>
        /// <param name="_Login">login</param>
        /// <param name="_Password">password</param>
        /// <param name="_IpRemoteDb">IpRemoteDb object</param>
        /// <returns>>true if the user is authentified</returns>
        public bool Authentify(string _Login, string _Password, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            // Declared outside the try so the finally block can close a reader left open by an
            // exception.
            SqlDataReader m_DataReader = null;
            try
            {
                // The query runs only on a connected database. With a null database, nothing is
                // reported and the current m_IsAuthentified is returned.
                if (_IpRemoteDb != null && (_IpRemoteDb.Status == CConnection.CStatus.Connected))
                {
                    // The trimmed password is hashed with MD5 and compared with the stored
                    // Password column. The login is trimmed too.
                    string sPwd = CUtil.StringToMD5(_Password.Trim());
                    // Values bind in order to @1..@4, so only rows of type Utilisateur with Active
                    // status match.
                    if (_IpRemoteDb.Select(
                        ref m_DataReader,
                        "SELECT ID from Users WHERE Login = @1 AND Password = @2 AND Type = @3 AND Status = @4",
                            _Login.Trim(),
                            sPwd,
                            (byte)Enum_Type.Utilisateur,
                            (byte)Enum_Status.Active)
                            == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        // Only the first row is read. When no row comes back, m_ID keeps its
                        // current value.
                        if (m_DataReader.Read())
                            m_ID = m_DataReader.GetInt32(0);
                    }
                    // The reader is closed before the load calls, so the finally block only finds
                    // it open when an exception skipped this step.
                    if (m_DataReader != null)
                    {
                        m_DataReader.Close();
                        m_DataReader = null;
                    }
                    // With m_ID still -1, profile and rights are not loaded and the flag is not
                    // set.
                    if (m_ID != -1)
                    {
                        LoadUserInfo(_IpRemoteDb);
                        LoadGroupRights(_IpRemoteDb);
                        // Set after both loads, so if either throws, the catch skips this line.
                        m_IsAuthentified = true;
                    }
                }
                else if (_IpRemoteDb != null)
                {
                    // Only these three statuses are reported through ErrorManager. Any other
                    // non-connected status returns without a message.
                    switch (_IpRemoteDb.Status)
                    {
                        case CConnection.CStatus.NotConnected:
                            CErrorManager.ErrorManager.AddError(null, "GENERAL_ERROR_DBSERVERNOTCONNECTED", _IpRemoteDb.WorkServerName);
                            break;
                        case CConnection.CStatus.BadVersion:
                            CErrorManager.ErrorManager.AddError(null, "GENERAL_ERROR_DBBADVERSION", _IpRemoteDb.DatabaseVersion);
                            break;
                        case CConnection.CStatus.BadParameter:
                            CErrorManager.ErrorManager.AddError(null, "GENERAL_ERROR_DBBADPARAM");
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Logs that the reader leaked past the normal path, then closes it.
                if (m_DataReader != null)
                {
                    Log.CLog.Log.AddError(m_LogType, "CUser -- Authentify -- _DataReader was still opened!! It has been closed.");
                    m_DataReader.Close();
                    m_DataReader = null;
                }
            }
            // Returns the field, not a local result. This method never sets it to false, so an
            // earlier successful authentication stays true.
            return m_IsAuthentified;
        }

        /// <summary>
        /// Authentify an user with its ID
        /// </summary>
        /// <param name="_ID"></param>
        /// <param name="_IpRemoteDb"></param>
        /// <returns>true if the user is authentified</returns>
        public bool AuthentifyWithID(int _ID, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            // Same flow as Authentify, but matches on the user ID with no password check. The type
            // and active-status filters still apply.
            SqlDataReader m_DataReader = null;
            try
            {
                if (_IpRemoteDb != null && (_IpRemoteDb.Status == CConnection.CStatus.Connected))
                {
                    if (_IpRemoteDb.Select(
                        ref m_DataReader,
                        "SELECT ID from Users WHERE ID = @1 AND Type = @2 AND Status = @3",
                            _ID,
                            (byte)Enum_Type.Utilisateur,
                            (byte)Enum_Status.Active)
                            == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        // A row is returned only if the ID exists as an active user. m_ID then
                        // takes the stored ID.
                        if (m_DataReader.Read())
                            m_ID = m_DataReader.GetInt32(0);
                    }
                    if (m_DataReader != null)
                    {
                        m_DataReader.Close();
                        m_DataReader = null;
                    }
                    // As in Authentify, loading and the flag depend on m_ID no longer being -1.
                    if (m_ID != -1)
                    {
                        LoadUserInfo(_IpRemoteDb);
                        LoadGroupRights(_IpRemoteDb);
                        m_IsAuthentified = true;
                    }
                }
                else if (_IpRemoteDb != null)
                {
                    switch (_IpRemoteDb.Status)
                    {
                        case CConnection.CStatus.NotConnected:
                            CErrorManager.ErrorManager.AddError(null, "GENERAL_ERROR_DBSERVERNOTCONNECTED", _IpRemoteDb.WorkServerName);
                            break;
                        case CConnection.CStatus.BadVersion:
                            CErrorManager.ErrorManager.AddError(null, "GENERAL_ERROR_DBBADVERSION", _IpRemoteDb.DatabaseVersion);
                            break;
                        case CConnection.CStatus.BadParameter:
                            CErrorManager.ErrorManager.AddError(null, "GENERAL_ERROR_DBBADPARAM");
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                if (m_DataReader != null)
                {
                    // Uses the same log text as Authentify, so the message does not tell which
                    // method leaked the reader.
                    Log.CLog.Log.AddError(m_LogType, "CUser -- Authentify -- _DataReader was still opened!! It has been closed.");
                    m_DataReader.Close();
                    m_DataReader = null;
                }
            }
            // Returns the shared field, so it reflects any earlier successful authentication on
            // this instance.
            return m_IsAuthentified;
        }
        #endregion
    }
}
