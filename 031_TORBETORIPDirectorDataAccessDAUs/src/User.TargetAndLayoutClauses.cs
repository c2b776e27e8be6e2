/*
 * Builds SQL WHERE fragments that limit queries on targets, dictionary trees, keyword grids,
 * layouts and toolbars to the rows this user may read, delete or publish, and authenticates the
 * user against the Users table. Each clause checks IsAdmin first, then asks Rights.CanDo at levels
 * All, Owned and Unowned in that order. It returns " 1=1 " for full access, an EXISTS subquery on
 * the matching access table for partial access, and " 0=1 " when no level is granted or an
 * exception is caught. The rights object is the OR of the rights of the groups in m_Groups, which
 * AddGroup and RemoveGroup keep in step. Authentify and AuthentifyWithID look up an enabled client
 * user, set m_ID, then call LoadUserInfo on the same database request.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Data.SqlClient;

using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;


namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    /// <summary>
    /// The "User" DA object class
    /// </summary>
    internal partial class User : IDAUserPrivate, IDAUser
    {
        #region internal properties

        #region int ID
        /// <summary>
        /// -1 means no user has been found; both authenticate methods test for -1 after reading the
        /// query result.
        /// </summary>
        private int m_ID = -1;
        #endregion

        #region byte Type
        /// <summary>
        /// Client is also the only type that the authenticate queries accept.
        /// </summary>
        private byte m_Type = (byte)DAUsersType.Client;
        #endregion

        #region string Name
        private string m_Name = "";
        #endregion


        #region string Login
        private string m_Login = "";
        #endregion

        #region string Surname
        private string m_Surname = "";
        #endregion

        #region string Job
        private string m_Job = "";
        #endregion

        #region string OfficePhone
        private string m_OfficePhone = "";
        #endregion

        #region string OfficeExt
        private string m_OfficeExt = "";
        #endregion

        #region string OfficeLocation
        private string m_OfficeLocation = "";
        #endregion

        #region string PrivatePhone
        private string m_PrivatePhone = "";
        #endregion

        #region string PrivateMobile
        private string m_PrivateMobile = "";
        #endregion

        #region string PrivateAddress
        private string m_PrivateAddress = "";
        #endregion

        #region string AdditionnalInfo
        private string m_AdditionnalInfo = "";
        #endregion

        #region string Email
        private string m_Email = "";
        #endregion

        #region string Language
        private string m_Language = "";
        #endregion

        #region string m_sql_IN_UserID
        /// <summary>
        /// Appended directly after "UserID" and "ParentID" in the clause strings, so it must start
        /// with a space and be a full IN list. With this starting value it matches only id -1, the
        /// same value m_ID uses for no user.
        /// </summary>
        private string m_sql_IN_UserID = " IN(-1)";
        #endregion

        #region string m_sql_IN_GroupID
        /// <summary>
        /// Starts in the same " IN(-1)" form as m_sql_IN_UserID.
        /// </summary>
        private string m_sql_IN_GroupID = " IN(-1)";
        #endregion

        #region string AllTypeTargetClause
        /// <summary>
        /// Predicate for Target rows the user may read. The subquery refers to Target.ID, so the
        /// caller's query must expose the target table under the name Target.
        /// </summary>
        public string AllTypeTargetClause
        {
            get
            {
                try
                {
                    // Administrators skip every Rights check and match all rows.
                    if (IsAdmin) return " 1=1 ";

                    // All is tested before Owned and Owned before Unowned, so the broadest level
                    // granted decides the fragment.
                    if (Rights.CanDo(DAElements.WebTargetCurrent, (byte)(DATARGET.Read), DARightLevel.All))
                    {
                        return " 1=1 ";
                    }
                    else if (Rights.CanDo(DAElements.WebTargetCurrent, (byte)(DATARGET.Read), DARightLevel.Owned))
                    {
                        // Owned matches a target when it has a TargetAccess row for a listed user,
                        // or for any user whose UserTree ParentID is a listed user. Example: with
                        // the list " IN(5)", UserTree row ParentID 5 / ChildID 9 and TargetAccess
                        // row UserID 9 for target 30, target 30 is matched.
                        return " (EXISTS(SELECT 0 FROM TargetAccess WHERE TargetAccess.TargetID = Target.ID AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + ")))) ";
                    }
                    else if (Rights.CanDo(DAElements.WebTargetCurrent, (byte)(DATARGET.Read), DARightLevel.Unowned))
                    {
                        // Unowned counts only the access rows granted directly to the listed
                        // users, not to their children in UserTree.
                        return " EXISTS(SELECT 0 FROM TargetAccess WHERE TargetAccess.TargetID = Target.ID AND UserID " + m_sql_IN_UserID + ") ";
                    }
                    else
                    {
                        // Without any read level the predicate is always false, so the query
                        // returns no rows instead of failing.
                        return " 0=1 ";
                    }
                }
                catch (Exception ex)
                {
                    // An exception is logged and control falls through to the deny-all return
                    // below.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                return " 0=1 ";
            }
        }
        #endregion

        #region string AllTypeTargetClauseWithDeleteRigths
        /// <summary>
        /// Same level ladder as AllTypeTargetClause, but for the Delete right. Both the Owned and
        /// Unowned fragments also require TargetAccess.IsProprio=1, so only access rows with that
        /// flag count.
        /// </summary>
        public string AllTypeTargetClauseWithDeleteRigths
        {
            get
            {
                try
                {
                    if (IsAdmin) return " 1=1 ";

                    if (Rights.CanDo(DAElements.WebTargetCurrent, (byte)DATARGET.Delete, DARightLevel.All))
                    {
                        return " 1=1 ";
                    }
                    else if (Rights.CanDo(DAElements.WebTargetCurrent, (byte)DATARGET.Delete, DARightLevel.Owned))
                    {
                        return " (EXISTS(SELECT 0 FROM TargetAccess WHERE TargetAccess.IsProprio=1 AND TargetAccess.TargetID = Target.ID AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + ")))) ";
                    }
                    else if (Rights.CanDo(DAElements.WebTargetCurrent, (byte)DATARGET.Delete, DARightLevel.Unowned))
                    {
                        return " EXISTS(SELECT 0 FROM TargetAccess WHERE TargetAccess.IsProprio=1 AND TargetAccess.TargetID = Target.ID AND UserID " + m_sql_IN_UserID + ") ";
                    }
                    else
                    {
                        return " 0=1 ";
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                return " 0=1 ";
            }
        }
        #endregion

        #region string DictionaryClause
        /// <summary>
        /// Read predicate for KeyWordTree rows, decided by the Dictionnary_Utilisateurs element and
        /// matched through KeyWordTreeAccess. The outer query must name its table KeyWordTree.
        /// </summary>
        public string DictionaryClause
        {
            get
            {
                try
                {
                    if (IsAdmin) return " 1=1 ";

                    if (Rights.CanDo(DAElements.Dictionnary_Utilisateurs, (byte)(DADICTIONARY.Read), DARightLevel.All))
                    {
                        return " 1=1 ";
                    }
                    else if (Rights.CanDo(DAElements.Dictionnary_Utilisateurs, (byte)(DADICTIONARY.Read), DARightLevel.Owned))
                    {
                        // Owned also takes in grants made to users below the listed users in
                        // UserTree.
                        return " (EXISTS(SELECT 0 FROM KeyWordTreeAccess WHERE KeyWordTreeAccess.KeyWordTreeID = KeyWordTree.ID AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + ")))) ";
                    }
                    else if (Rights.CanDo(DAElements.Dictionnary_Utilisateurs, (byte)(DADICTIONARY.Read), DARightLevel.Unowned))
                    {
                        return " EXISTS(SELECT 0 FROM KeyWordTreeAccess WHERE KeyWordTreeAccess.KeyWordTreeID = KeyWordTree.ID AND UserID " + m_sql_IN_UserID + ") ";
                    }
                    else
                    {
                        return " 0=1 ";
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                return " 0=1 ";
            }
        }
        #endregion

        #region string KeywordGridClause
        /// <summary>
        /// Read predicate for KeyWordGrid rows, decided by the Dictionnary_Grilles element and
        /// matched through KeyWordGridAccess. The outer query must name its table KeyWordGrid.
        /// </summary>
        public string KeywordGridClause
        {
            get
            {
                try
                {
                    if (IsAdmin) return " 1=1 ";

                    if (Rights.CanDo(DAElements.Dictionnary_Grilles, (byte)(DADICTIONARY.Read), DARightLevel.All))
                    {
                        return " 1=1 ";
                    }
                    else if (Rights.CanDo(DAElements.Dictionnary_Grilles, (byte)(DADICTIONARY.Read), DARightLevel.Owned))
                    {
                        return " (EXISTS(SELECT 0 FROM KeyWordGridAccess WHERE KeyWordGridAccess.KeyWordGridID = KeyWordGrid.ID AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + ")))) ";
                    }
                    else if (Rights.CanDo(DAElements.Dictionnary_Grilles, (byte)(DADICTIONARY.Read), DARightLevel.Unowned))
                    {
                        return " EXISTS(SELECT 0 FROM KeyWordGridAccess WHERE KeyWordGridAccess.KeyWordGridID = KeyWordGrid.ID AND UserID " + m_sql_IN_UserID + ") ";
                    }
                    else
                    {
                        return " 0=1 ";
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                return " 0=1 ";
            }
        }
        #endregion

        #region string KeywordGridClauseWithDeleteRight
        /// <summary>
        /// Delete predicate for KeyWordGrid rows. Both the Owned and Unowned fragments require
        /// IsProprio=1 on the access row.
        /// </summary>
        public string KeywordGridClauseWithDeleteRight
        {
            get
            {
                try
                {
                    if (IsAdmin) return " 1=1 ";

                    if (Rights.CanDo(DAElements.Dictionnary_Grilles, (byte)(DADICTIONARY.Delete), DARightLevel.All))
                    {
                        return " 1=1 ";
                    }
                    else if (Rights.CanDo(DAElements.Dictionnary_Grilles, (byte)(DADICTIONARY.Delete), DARightLevel.Owned))
                    {
                        return " (EXISTS(SELECT 0 FROM KeyWordGridAccess WHERE KeyWordGridAccess.IsProprio=1 AND KeyWordGridAccess.KeyWordGridID = KeyWordGrid.ID AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + ")))) ";
                    }
                    else if (Rights.CanDo(DAElements.Dictionnary_Grilles, (byte)(DADICTIONARY.Delete), DARightLevel.Unowned))
                    {
                        // This branch compares UserID with the single value of ID, not with
                        // m_sql_IN_UserID. With ID 12 it yields "UserID =12".
                        return " EXISTS(SELECT 0 FROM KeyWordGridAccess WHERE  IsProprio=1 AND KeyWordGridAccess.KeyWordGridID = KeyWordGrid.ID AND UserID =" + ID + ") ";
                    }
                    else
                    {
                        return " 0=1 ";
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                return " 0=1 ";
            }
        }
        #endregion

        #region string DictionaryClauseWithDeleteRight
        /// <summary>
        /// Delete predicate for KeyWordTree rows under the Dictionnary_Utilisateurs element, with
        /// IsProprio=1 required on the access row.
        /// </summary>
        public string DictionaryClauseWithDeleteRight
        {
            get
            {
                try
                {
                    if (IsAdmin) return " 1=1 ";

                    if (Rights.CanDo(DAElements.Dictionnary_Utilisateurs, (byte)(DADICTIONARY.Delete), DARightLevel.All))
                    {
                        return " 1=1 ";
                    }
                    else if (Rights.CanDo(DAElements.Dictionnary_Utilisateurs, (byte)(DADICTIONARY.Delete), DARightLevel.Owned))
                    {
                        return " (EXISTS(SELECT 0 FROM KeyWordTreeAccess WHERE KeyWordTreeAccess.IsProprio=1 AND KeyWordTreeAccess.KeyWordTreeID = KeyWordTree.ID AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + ")))) ";
                    }
                    else if (Rights.CanDo(DAElements.Dictionnary_Utilisateurs, (byte)(DADICTIONARY.Delete), DARightLevel.Unowned))
                    {
                        // Like the keyword grid delete clause, the Unowned branch matches on the
                        // single ID value.
                        return " EXISTS(SELECT 0 FROM KeyWordTreeAccess WHERE KeyWordTreeAccess.IsProprio=1 AND KeyWordTreeAccess.KeyWordTreeID = KeyWordTree.ID AND UserID =" + ID + ") ";
                    }
                    else
                    {
                        return " 0=1 ";
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                return " 0=1 ";
            }
        }
        #endregion

        #region string LayoutClause
        /// <summary>
        /// Read predicate for LayOut rows, decided by the LayoutManagement element and matched
        /// through LayOutAccess. The outer query must name its table LayOut.
        /// </summary>
        public string LayoutClause
        {
            get
            {
                try
                {
                    if (IsAdmin) return " 1=1 ";

                    if (Rights.CanDo(DAElements.LayoutManagement, (byte)(DALAYOUT.Read), DARightLevel.All))
                    {
                        return " 1=1 ";
                    }
                    else if (Rights.CanDo(DAElements.LayoutManagement, (byte)(DALAYOUT.Read), DARightLevel.Owned))
                    {
                        return " (EXISTS(SELECT 0 FROM LayOutAccess WHERE LayOutAccess.LayOutID = LayOut.ID AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + ")))) ";
                    }
                    else if (Rights.CanDo(DAElements.LayoutManagement, (byte)(DALAYOUT.Read), DARightLevel.Unowned))
                    {
                        return " EXISTS(SELECT 0 FROM LayOutAccess WHERE LayOutAccess.LayOutID = LayOut.ID AND UserID " + m_sql_IN_UserID + ") ";
                    }
                    else
                    {
                        return " 0=1 ";
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                return " 0=1 ";
            }
        }
        #endregion

        #region string LayoutClauseWithDeleteRight
        /// <summary>
        /// Delete and publish share one builder; only the DALAYOUT value passed in differs.
        /// </summary>
        public string LayoutClauseWithDeleteRight
        {
            get
            {
                return LayoutClauseWithRight(DALAYOUT.Delete);
            }
        }
        #endregion

        #region string LayoutClauseWithPublishRight
        public string LayoutClauseWithPublishRight
        {
            get
            {
                return LayoutClauseWithRight(DALAYOUT.Publish);
            }
        }

        #endregion

        /// <summary>
        /// Walks the same All, Owned, Unowned ladder for whichever layout right is given, cast to
        /// byte for CanDo. Both partial-access fragments require IsProprio=1, and the Unowned one
        /// matches on the single ID value.
        /// </summary>
        private string LayoutClauseWithRight(DALAYOUT _Right)
        {
            try
            {
                if (IsAdmin) return " 1=1 ";

                if (Rights.CanDo(DAElements.LayoutManagement, (byte)(_Right), DARightLevel.All))
                {
                    return " 1=1 ";
                }
                else if (Rights.CanDo(DAElements.LayoutManagement, (byte)(_Right), DARightLevel.Owned))
                {
                    return " (EXISTS(SELECT 0 FROM LayOutAccess WHERE IsProprio=1 AND LayOutAccess.LayOutID = LayOut.ID AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + ")))) ";
                }
                else if (Rights.CanDo(DAElements.LayoutManagement, (byte)(_Right), DARightLevel.Unowned))
                {
                    return " EXISTS(SELECT 0 FROM LayOutAccess WHERE IsProprio=1 AND LayOutAccess.LayOutID = LayOut.ID AND UserID =" + ID + ") ";
                }
                else
                {
                    return " 0=1 ";
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the method returns the deny-all predicate below.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return " 0=1 ";
        }
        #region string ToolBarClause
        /// <summary>
        /// Read predicate for ToolBar rows, decided by the ToolBarManagement element and matched
        /// through ToolBarAccess. The outer query must name its table ToolBar.
        /// </summary>
        public string ToolBarClause
        {
            get
            {
                try
                {
                    if (IsAdmin) return " 1=1 ";

                    if (Rights.CanDo(DAElements.ToolBarManagement, (byte)(DATOOLBAR.Read), DARightLevel.All))
                    {
                        return " 1=1 ";
                    }
                    else if (Rights.CanDo(DAElements.ToolBarManagement, (byte)(DATOOLBAR.Read), DARightLevel.Owned))
                    {
                        return " (EXISTS(SELECT 0 FROM ToolBarAccess WHERE ToolBarAccess.ToolBarID = ToolBar.ID AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + ")))) ";
                    }
                    else if (Rights.CanDo(DAElements.ToolBarManagement, (byte)(DATOOLBAR.Read), DARightLevel.Unowned))
                    {
                        return " EXISTS(SELECT 0 FROM ToolBarAccess WHERE ToolBarAccess.ToolBarID = ToolBar.ID AND UserID " + m_sql_IN_UserID + ") ";
                    }
                    else
                    {
                        return " 0=1 ";
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                return " 0=1 ";
            }

        }
        #endregion

        #region string ToolBarClauseWithDeleteRight
        /// <summary>
        /// Delete predicate for ToolBar rows, with IsProprio=1 required. The Unowned branch matches
        /// on the single ID value.
        /// </summary>
        public string ToolBarClauseWithDeleteRight
        {
            get
            {
                try
                {
                    if (IsAdmin) return " 1=1 ";

                    if (Rights.CanDo(DAElements.ToolBarManagement, (byte)(DATOOLBAR.Delete), DARightLevel.All))
                    {
                        return " 1=1 ";
                    }
                    else if (Rights.CanDo(DAElements.ToolBarManagement, (byte)(DATOOLBAR.Delete), DARightLevel.Owned))
                    {
                        return " (EXISTS(SELECT 0 FROM ToolBarAccess WHERE IsProprio=1 AND ToolBarAccess.ToolBarID = ToolBar.ID AND (UserID " + m_sql_IN_UserID + "OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + ")))) ";
                    }
                    else if (Rights.CanDo(DAElements.ToolBarManagement, (byte)(DATOOLBAR.Delete), DARightLevel.Unowned))
                    {
                        return " EXISTS(SELECT 0 FROM ToolBarAccess WHERE IsProprio=1 AND ToolBarAccess.ToolBarID = ToolBar.ID AND UserID =" + ID + ") ";
                    }
                    else
                    {
                        return " 0=1 ";
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                return " 0=1 ";
            }

        }
        #endregion

        #region Guid UserGuid
        private System.Guid m_UserGuid = System.Guid.Empty;
        #endregion

        #region List<int> m_ListID
        private List<int> m_ListID = new List<int>();
        #endregion

        #region IDARights Rights
        /// <summary>
        /// Starting rights object. AddGroup ORs each new group into it, and SyncronizeRights
        /// replaces it outright.
        /// </summary>
        private IDARights m_Rights = DAFactory.Instance.CreateIDARights("Users");
        #endregion

        #region List<IDAGroup> m_Groups
        /// <summary>
        /// Holds every group added, so that rights can be rebuilt from scratch after a removal.
        /// </summary>
        private List<IDAGroup> m_Groups = new List<IDAGroup>();
        #endregion

        #region List<IDAPlayerItem> m_PlayerRessources
        private List<IDAPlayerItem> m_PlayerRessources = new List<IDAPlayerItem>();
        #endregion

        #region List<IDASourceItem> m_SourceItemRessources
        private List<IDASourceItem> m_SourceItemRessources = new List<IDASourceItem>();
        #endregion

        #region List<IDASourceItem> m_IngestSourceItemRessources
        private List<IDASourceItem> m_IngestSourceItemRessources = new List<IDASourceItem>();
        #endregion

        #region List<int> m_StorageRessources
        private List<int> m_StorageRessources = new List<int>();
        #endregion

        #region List<uint> m_PlayersXTToControl
        private List<uint> m_PlayersXTToControl = new List<uint>();
        #endregion

        #region List<uint> m_SourceItemsXTToControl
        private List<uint> m_SourceItemsXTToControl = new List<uint>();
        #endregion

        #region List<uint> m_PlayersXTToVisu
        private List<uint> m_PlayersXTToVisu = new List<uint>();
        #endregion

        #region List<uint> m_SourceItemsXTToVisu
        private List<uint> m_SourceItemsXTToVisu = new List<uint>();
        #endregion

        #endregion

        #region constructor/destructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public User()
        {
            try
            {
                // Creates only the last-access list. If that throws, the exception is logged and
                // the object is still constructed.
                m_LastAccessType = new List<AccessType>();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region public methods

        #region void AddGroup

        /// <summary>
        /// Adds the group.
        /// </summary>
        /// <param name="_NewGroup">The _ new group.</param>
        public void AddGroup(IDAGroup _NewGroup)
        {
            try
            {
                // The group is listed before its rights are merged. If simpleOr throws, the group
                // stays in m_Groups without its rights until the next SyncronizeRights. Adding the
                // same group twice lists it twice.
                m_Groups.Add(_NewGroup);
                // Merging is incremental: simpleOr returns the combined rights, and that result
                // replaces m_Rights.
                m_Rights = m_Rights.simpleOr(_NewGroup.Rights);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region void RemoveGroup

        /// <summary>
        /// Removes the group.
        /// </summary>
        /// <param name="_OldGroup">The _ old group.</param>
        public void RemoveGroup(IDAGroup _OldGroup)
        {
            try
            {
                // List.Remove drops only the first matching entry and does nothing if the group is
                // absent; the rebuild runs either way. A group that was added twice still
                // contributes its rights through the remaining copy.
                m_Groups.Remove(_OldGroup);
                // An OR cannot be undone, so rights are rebuilt from the groups that remain.
                SyncronizeRights();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region SyncronizeRights

        private void SyncronizeRights()
        {
            try
            {
                // m_Rights is replaced rather than edited, so the rights of removed groups are not
                // carried over. The loop then ORs in each remaining group in list order.
                m_Rights = new Rights();
                for (int i = 0; i < m_Groups.Count; ++i)
                {
                    m_Rights = m_Rights.simpleOr(m_Groups[i].Rights);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Authentify

        /// <summary>
        /// Authentifies the specified login.
        /// </summary>
        /// <param name="_Login">The login.</param>
        /// <param name="_Password">The password.</param>
        /// <returns></returns>
        public ReturnCodeGeneric<bool> Authentify(string _StartupPath, string _Login, string _Password)
        {
            // Checks login and password against enabled client users. On a match it loads the
            // user's data and reports success as the bool value, paired with the ReturnCode of the
            // step that ended the check.
            string _sPassword;
            string _sql = string.Empty;
            IInfraRemoteDb _IDBRequest = null;
            System.Data.SqlClient.SqlDataReader _DataReader = null;
            try
            {
                // The request object is owned by this method and is always destroyed in the
                // finally block, whichever return is taken.
                _IDBRequest = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Authentify", m_LogType);

                if (_IDBRequest.Status != InfraEnumStatus.Connected)
                {
                    // Without a connection nothing is queried, and the caller gets a distinct
                    // NONE_DATABASE_CONNECTED code.
                    return new ReturnCodeGeneric<bool>(ReturnCode.NONE_DATABASE_CONNECTED, false);
                }

                // The password is trimmed and then passed through IPD_ToMD5. The query compares
                // that result with the stored Password column, so stored values must have the same
                // form.
                _sPassword = StringExtend.IPD_ToMD5(ObjectExtend.IPD_SafeToString(_Password).Trim());
                _sql = "SELECT ID from Users WHERE Login = @1 AND Password = @2 AND Type = @3 AND Status = @4";
                // Arguments bind in order to @1 through @4. A null login makes Trim throw; the
                // catch then returns NOT_OK with false.
                ReturnCode _ReturnCode = _IDBRequest.Select(ref _DataReader, _sql,
                    _Login.Trim(),
                    _sPassword,
                    (byte)DAUsersType.Client/*Client only are allowed to connect to website*/,
                    (byte)DAUsersStatus.Enable);
                // A failed select passes its own code back with false.
                if (_ReturnCode)
                {
                    // Only the first row is read, so any further rows with the same login are
                    // ignored.
                    if (_DataReader.Read())
                    {
                        m_ID = _DataReader.GetInt32(0);
                    }
                    // OK paired with false means the query ran but found no matching enabled
                    // client.
                    if (m_ID == -1)
                        return new ReturnCodeGeneric<bool>(ReturnCode.OK, false);
                    else
                    {
                        // LoadUserInfo reuses the open request before the finally block destroys
                        // it.
                        ReturnCode _ReturnCode2 = LoadUserInfo(_StartupPath, _IDBRequest);
                        // The user counts as authenticated only when loading returns OK. Otherwise
                        // LoadUserInfo's code is returned with false.
                        m_IsAuthentified = (_ReturnCode2 == ReturnCode.OK);
                        return new ReturnCodeGeneric<bool>(_ReturnCode2, m_IsAuthentified);
                    }
                }
                else
                {
                    return new ReturnCodeGeneric<bool>(_ReturnCode, false);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
            }
            finally
            {
                // Cleanup has its own try, so an error while closing is logged instead of
                // replacing the value already being returned.
                try
                {
                    if (_DataReader != null)
                    {
                        _DataReader.Close();
                        _DataReader = null;
                    }
                    if (_IDBRequest != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_IDBRequest);
                        _IDBRequest = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
        }
        #endregion

        #region AuthentifyWithID
        /// <summary>
        /// Authenticates by user id alone, with no password, accepting only enabled clients. Unlike
        /// Authentify, it returns NOT_OK both when no connection exists and when no user matches.
        /// </summary>
        public ReturnCode AuthentifyWithID(string _StartupPath, int _ID)
        {
            string _sql = string.Empty;
            IInfraRemoteDb _IDBRequest = null;
            ReturnCode _ReturnCode = ReturnCode.NOT_OK;
            System.Data.SqlClient.SqlDataReader _DataReader = null;
            try
            {
                _IDBRequest = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("AuthentifyWithID", m_LogType);

                if (_IDBRequest.Status != InfraEnumStatus.Connected)
                {
                    // _ReturnCode still holds its initial NOT_OK here, and the finally block
                    // destroys the request.
                    return _ReturnCode;
                }

                _sql = "SELECT ID from Users WHERE ID = @1 AND Type = @2 AND Status = @3";
                _ReturnCode = _IDBRequest.Select(ref _DataReader, _sql,
                    _ID,
                    (byte)DAUsersType.Client/*Client only are allowed to connect to website*/,
                    (byte)DAUsersStatus.Enable);
                
                // Any code other than OK from the select is returned unchanged.
                if (_ReturnCode == ReturnCode.OK)
                {
                    if (_DataReader.Read())
                    {
                        m_ID = _DataReader.GetInt32(0);
                    }
                    
                    if (m_ID != -1)
                    {
                        // The reader is closed and cleared before LoadUserInfo reuses the same
                        // request, so the later close checks skip it.
                        _DataReader.Close();
                        _DataReader = null;

                        ReturnCode _ReturnCode2 = LoadUserInfo(_StartupPath, _IDBRequest);
                        m_IsAuthentified = (_ReturnCode2 == ReturnCode.OK);
                        _ReturnCode = _ReturnCode2;
                    }
                    else
                    {
                        // No enabled client has this id, so NOT_OK is returned.
                        _ReturnCode = ReturnCode.NOT_OK;
                    }
                }

                // Closes the reader on paths that did not close it above. The finally block
                // repeats this check for paths that threw.
                if (_DataReader != null)
                {
                    _DataReader.Close();
                    _DataReader = null;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                _ReturnCode = ReturnCode.NOT_OK;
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
                    if (_IDBRequest != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_IDBRequest);
                        _IDBRequest = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            // The result is either OK from LoadUserInfo, that method's error code, or NOT_OK.
            return _ReturnCode;
        }
        #endregion

        #endregion
    }
}
