/*
 * Manages user accounts and sign-in. It soft-deletes users and removes their settings and
 * shortcuts, creates users from one or more template profile users, lists active users and the
 * groups an element is published to, reads the default profile IDs, and authenticates the current
 * user. Each method that queries the database takes its own IInfraRemoteDb from
 * InfraFactoryDataAccess and releases it in a finally block, so no connection is shared between
 * calls. Most failures are logged and turned into ReturnCode values or empty arrays, but the two
 * default-ID readers have no catch and let exceptions through. Authentication works on the shared
 * m_CurrentUser: a connected user is disconnected first, and a successful password sign-in clears
 * the session parameters and raises the user and default-item change events.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    internal partial class UserManager : IDAUserManager, IDisposable
    {
        /// <summary>
        /// Deletes the user.
        /// </summary>
        /// <param name="_UserID">The _ user ID.</param>
        /// <returns></returns>
        public ReturnCode DeleteUser(int _UserID)
        {
            // Starts as NOT_OK because the catch below does not assign ret, so an exception makes
            // the method report failure.
            ReturnCode ret = ReturnCode.NOT_OK;
            IInfraRemoteDb cDacdm = null;
            string request = String.Empty;
            string classname = "TORBETOR.IPDirector.DataAccess.DAUserManager";
            string methodname = "DeleteUser";

            try
            {
                // IDs of zero or below are refused without opening a connection, so cDacdm can
                // still be null when the finally block runs.
                if (_UserID > 0)
                {
                    cDacdm = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(methodname, m_LogType);
                    // This is a soft delete: the row stays, its login is cleared and its status is
                    // set to DELETED. The Status <> DELETED condition makes a second call on the
                    // same user match no row, so the count is 0 and the cleanup below is not
                    // repeated.
                    request = "UPDATE Users SET Login = null, Status = @1 WHERE ID = @2 AND [Status] <> @3 ";
                    // The DELETED value is passed twice, as the new status for @1 and as the guard
                    // for @3, with the user ID in @2.
                    ReturnCodeGeneric<int> deleteReturnCode = cDacdm.Update(request, (byte)DAUsersStatus.DELETED, _UserID, (byte)DAUsersStatus.DELETED);
                    // The update call must succeed and report more than zero rows. A successful
                    // update that matched nothing goes to the "already deleted" branch.
                    if ((ReturnCode)deleteReturnCode && deleteReturnCode.ReturnValue > 0)
                    {
                        IDAUserSetting setting = DAFactory.Instance.CreateIDAUserSetting(methodname);
                        setting.UserID.Value = _UserID;
                        //Delete user setting
                        if (!DAStatic.Instance.UserSettingStatic.DeleteNonExistingUser(_UserID))
                        {
                            // Settings are removed before shortcuts. If removing settings fails,
                            // shortcut removal is not attempted, and the user row stays marked
                            // DELETED because the update has already run.
                            ret = new ReturnCode(classname, methodname, InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPDUSERMANAGER_MSGFAILEDDELETEUSER") + " | " +
                                InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPDUSERMANAGER_ERROR"));
                        }
                        //Delete user shortcut
                        else if (!DAStatic.Instance.UserShortCutStatic.DeleteNonExistingUser(_UserID))
                        {
                            // Reached only when the settings were removed. It reports the same
                            // resource message as a settings failure, so the caller cannot tell
                            // which step failed.
                            ret = new ReturnCode(classname, methodname, InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPDUSERMANAGER_MSGFAILEDDELETEUSER") + " | " +
                                InfraStaticPublic.Instance.RessourceStringManagement.GetString("IPDUSERMANAGER_ERROR"));
                        }
                        else
                        {
                            // OK only when the row update and both cleanups succeeded.
                            ret = ReturnCode.OK;
                        }
                    }
                    else
                    {
                        // This one message covers an already deleted user, an ID with no row and a
                        // failed update.
                        ret = new ReturnCode(classname, methodname, "User already deleted or a error occured during the update operation.");
                    }
                }
                else
                {
                    ret = new ReturnCode(classname, methodname, "Invalid UserID");
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // The inner try keeps an exception from Dispose from escaping the finally block
                // and replacing the value that is returned.
                try
                {
                    if (cDacdm != null)
                    {
                        cDacdm.Dispose();
                        cDacdm = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return ret;
        }

        /// <summary>
        /// Create a new User on database. The new User taks different parameters from original User with ProfileID.
        /// </summary>
        /// <param name="UserID">Complete by the internal the user id</param>
        /// <param name="_User">New User with different paraneters</param>
        /// <param name="_ListUserProfileID">List of User that before create the new user profile from user with this profileID</param>
        /// <returns>ReturnCode</returns>
        public ReturnCode CreateNewUser(ref int UserID, IDAUsers _User, int[] _ListUserProfileID)
        {
            // Keeps the shorter signature by requiring a profile, so an empty array is refused
            // here.
            return CreateNewUser(ref UserID, _User, _ListUserProfileID, true);
        }

        /// <summary>
        /// Create a new User on database. The new User taks different parameters from original User with ProfileID.
        /// </summary>
        /// <param name="UserID">Complete by the internal the user id</param>
        /// <param name="_User">New User with different paraneters</param>
        /// <param name="_ListUserProfileID">List of User that before create the new user profile from user with this profileID</param>
        /// <param name="_NeedProfile">A profile is needed</param>
        /// <returns>ReturnCode</returns>
        public ReturnCode CreateNewUser(ref int UserID, IDAUsers _User, int[] _ListUserProfileID, bool _NeedProfile)
        {
            ReturnCode sRC = ReturnCode.OK;
            IDAUserPrivate cDAUser = null;
            string stMESSAGE = string.Empty;
            IDAUserPrivate cDAUser2;
            IInfraRemoteDb cDacdm = null;
            try
            {
                // With _NeedProfile true the array must hold at least one ID. With it false any
                // array is accepted, even an empty one. A null array throws at a Length check and
                // ends as NOT_OK through the catch.
                if ((_NeedProfile && _ListUserProfileID.Length > 0) || (!_NeedProfile))
                {
                    // cDAUser first serves as the template and then becomes the new user itself.
                    // Its ID is replaced by -1 just before saving.
                    cDAUser = FactoryPrivate.Instance.CreateIDAUserInternal();
                    cDacdm = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CreateNewUser", m_LogType);
                    // Validation runs before any profile is loaded. If it fails, sRC keeps the
                    // failure code and nothing is saved.
                    sRC = VerifyUserValues(_User);
                    if (sRC)
                    {
                        // Runs only when profile IDs were given. Otherwise the new user starts
                        // from a freshly created internal user with nothing loaded into it.
                        if (_ListUserProfileID.Length > 0)
                        {
                            // Get All information from First User
                            cDAUser.ID = _ListUserProfileID[0];
                            // The first profile ID supplies the base data. Any field not
                            // overwritten from _User below keeps the value loaded here in the
                            // object that gets saved.
                            cDAUser.LoadUserInfo(ApplicationUtilities.StartupPath, cDacdm);
                            //create user's profile with simpleor
                            for (int i = 0; i < _ListUserProfileID.Length; i++)
                            {
                                cDAUser2 = FactoryPrivate.Instance.CreateIDAUserInternal();
                                cDAUser2.ID = _ListUserProfileID[i];
                                cDAUser2.LoadUserInfo(ApplicationUtilities.StartupPath, cDacdm);
                                // IDs from the simpleOr result that are not yet in the template's
                                // ListID are appended, so no ID appears twice. Example: ListID {4,
                                // 7} and a result list {7, 9} leaves ListID as {4, 7, 9}.
                                foreach (int id in cDAUser.simpleOr(cDAUser2).ListID)
                                {
                                    if (!cDAUser.ListID.Contains(id))
                                        cDAUser.ListID.Add(id);
                                }
                            }
                        }

                        // Copy New User Information
                        cDAUser.Login = _User.Login.Value;
                        // Only these fields and the Login above come from _User. The password is
                        // not set on the object; it is passed to Save instead.
                        cDAUser.IsAdmin = _User.IsAdmin.Value;
                        cDAUser.OfficePhone = _User.OfficePhone.Value;
                        cDAUser.OfficeLocation = _User.OfficeLocation.Value;
                        cDAUser.OfficeExt = _User.OfficeExt.Value;
                        cDAUser.Name = _User.Name.Value;
                        cDAUser.Surname = _User.Surname.Value;
                        cDAUser.Job = _User.Job.Value;
                        cDAUser.Email = _User.Email.Value;
                        cDAUser.PrivateAddress = _User.PrivateAddress.Value;
                        cDAUser.PrivateMobile = _User.PrivateMobile.Value;
                        cDAUser.PrivatePhone = _User.PrivatePhone.Value;
                        cDAUser.AdditionnalInfo = _User.AdditionnalInfo.Value;
                        // The type is always set to NORMAL, whatever the template held, so this
                        // method never creates a group row.
                        cDAUser.Type = (Byte)DAUsersType.NORMAL;
                        // ListID can be null when no profile user was loaded. When profiles were
                        // given, ID still holds the first profile ID here, so that user is removed
                        // from the list the new user inherits.
                        if (cDAUser.ListID != null)
                        {
                            //remove user in the list if in
                            if (cDAUser.ListID.Contains(cDAUser.ID))
                            {
                                cDAUser.ListID.Remove(cDAUser.ID);
                            }
                        }
                        //need to set ID to -1 to create new row in database
                        cDAUser.ID = -1;
                        // The second argument to Save is always true here.
                        if (cDAUser.Save(_User.Password.Value, true))
                        {
                            // OK
                            sRC = ReturnCode.OK;
                            // The ref parameter is written only on success and keeps the caller's
                            // value on every failure path.
                            UserID = cDAUser.ID;
                        }
                        else
                        {
                            //NOT_OK
                            sRC = new ReturnCode(@"TORBETOR.IPDirector.DataAccess.DAUserManager", "Save new user failed", "Save new user failed in UserManager");
                        }
                    }
                }
                else
                {
                    // NOT_OK
                    sRC = new ReturnCode(@"TORBETOR.IPDirector.DataAccess.DAUserManager", "Save new user failed", "You need 1 ProfileID or more to create a new user.");
                }
            }
            catch (Exception e)
            {
                // The exception is logged and the creation is reported as NOT_OK.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // Rewrites sRC, so a validation message that was set earlier is lost when an
                // exception follows.
                sRC = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (cDacdm != null)
                    {
                        cDacdm.Dispose();
                        cDacdm = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return sRC;
        }

        /// <summary>
        /// Verifies the user values.
        /// </summary>
        /// <param name="_User">The _ user.</param>
        /// <returns></returns>
        private ReturnCode VerifyUserValues(IDAUsers _User)
        {
            // Starts as OK. Each failing check replaces it with a ReturnCode that carries a
            // message, and the first failure skips every later check.
            ReturnCode ret = ReturnCode.OK;
            try
            {
                if (_User != null)
                {
                    // Verify if login null or empty
                    if (_User.Login.IsNull || _User.Login.Value == string.Empty)
                    {
                        // An empty login is refused here, so the database lookup below never runs
                        // with an empty login.
                        ret = new ReturnCode(@"TORBETOR.IPDirector.DataAccess.DAUserManager", "VerifyUserValues", "IPD User Login could not be null or empty");
                    }
                    // Verify if login already exist
                    if (ret)
                    {
                        // This is a database lookup. It runs only after the login has been checked
                        // for null or empty. The password is checked only when the login is free.
                        // A lookup that fails refuses the user, as the login may be in use.
                        ReturnCodeGeneric<int> existingID = DAStatic.Instance.UsersStatic.GetIDByLoginForUser(_User.Login.Value);
                        if (existingID.ReturnCode != ReturnCode.OK)
                        {
                            // Unlike the other failures, this one carries no message of its own.
                            ret = ReturnCode.NOT_OK;
                        }
                        else if (existingID.ReturnValue > 0)
                        {
                            // Any ID above zero means the login is taken. The password is then not
                            // checked.
                            ret = new ReturnCode(@"TORBETOR.IPDirector.DataAccess.DAUserManager", "VerifyUserValues", "User Login already exist in DataBase");
                        }
                        // Verify if password null or empty
                        else if (_User.Password.IsNull || _User.Password.Value == string.Empty)
                        {
                            // The password is checked last, only for a login that is free.
                            ret = new ReturnCode(@"TORBETOR.IPDirector.DataAccess.DAUserManager", "VerifyUserValues", "User Password could not be null or empty");
                        }
                    }
                }
                else
                {
                    // A null user is caught here before any of its properties are read.
                    ret = new ReturnCode(@"TORBETOR.IPDirector.DataAccess.DAUserManager", "VerifyUserValues", "Given IPD User is null");
                }
            }
            catch (Exception e)
            {
                // Exceptions, including one thrown by the lookup, are logged and turned into
                // NOT_OK.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                ret = ReturnCode.NOT_OK;
            }
            return ret;
        }

        /// <summary>
        /// Gets the published groups.
        /// </summary>
        /// <param name="_Element">The _ element.</param>
        /// <param name="_ElementID">The _ element ID.</param>
        /// <returns></returns>
        public IDAGroupOfVisibility[] GetPublishedGroups(DAElements _Element, int _ElementID)
        {
            // Filled row by row. If an exception occurs part way, the rows already read are kept,
            // and the returned array is never null.
            List<IDAGroupOfVisibility> publishedGroups = new List<IDAGroupOfVisibility>();
            string request = String.Empty;
            IInfraRemoteDb cDacdm = null;
            ReturnCode ret = ReturnCode.NOT_OK;
            SqlDataReader sqlReader = null;
            try
            {
                cDacdm = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPublishedGroups", m_LogType);
                // When the connection status is not OK, no query runs and an empty array is
                // returned.
                if (cDacdm.Status == InfraEnumStatus.OK)
                {
                    // Each case picks the access table for the kind of element. A group is
                    // returned if it has its own access row for the element, or if it is a parent
                    // in UserTree of a user whose access row has IsProprio = 0. AssetManager and
                    // Bin share BinAccess, and K1, K2 and K3 share TargetAccess.
                    switch (_Element)
                    {
                        case DAElements.AssetManager:
                            // The three values passed to Select fill @1, @2 and @3, and @3 is used
                            // in both subqueries. @1 and @2 limit the result to active group rows.
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM BinAccess WHERE BinID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM BinAccess WHERE BinID=@3 AND IsProprio=0))))";
                            break;
                        case DAElements.ConformingContent:
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM DC_ProductionAccess WHERE ProductionID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM DC_ProductionAccess WHERE ProductionID=@3 AND IsProprio=0))))";
                            break;
                        case DAElements.Bin:
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM BinAccess WHERE BinID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM BinAccess WHERE BinID=@3 AND IsProprio=0))))";
                            break;
                        case DAElements.AssetItem:
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM AssetItemAccess WHERE AssetItemID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM AssetItemAccess WHERE AssetItemID=@3 AND IsProprio=0))))";
                            break;
                        case DAElements.Logsheet:
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM LogsheetAccess WHERE LogsheetID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM LogsheetAccess WHERE LogsheetID=@3 AND IsProprio=0))))";
                            break;
                        case DAElements.IpdBasedPlaylist:
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM IpdBasedPlaylistAccess WHERE IpdBasedPlayListItemID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM IpdBasedPlaylistAccess WHERE IpdBasedPlayListItemID=@3 AND IsProprio=0))))";
                            break;
                        case DAElements.TimeLine:
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM TimeLineAccess WHERE TimeLineID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM TimeLineAccess WHERE TimeLineID=@3 AND IsProprio=0))))";
                            break;
                        case DAElements.K1:
                        case DAElements.K2:
                        case DAElements.K3:
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM TargetAccess WHERE TargetID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM TargetAccess WHERE TargetID=@3 AND IsProprio=0))))";
                            break;
                        case DAElements.KeyWordGrid:
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM KeyWordGridAccess WHERE KeyWordGridID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM KeyWordGridAccess WHERE KeyWordGridID=@3 AND IsProprio=0))))";
                            break;
                        case DAElements.KeyWordTree:
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM KeyWordTreeAccess WHERE KeyWordTreeID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM KeyWordTreeAccess WHERE KeyWordTreeID=@3 AND IsProprio=0))))";
                            break;
                        case DAElements.LayOut:
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM LayOutAccess WHERE LayOutID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM LayOutAccess WHERE LayOutID=@3 AND IsProprio=0))))";
                            break;
                        case DAElements.ToolBar:
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM ToolBarAccess WHERE ToolBarID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM ToolBarAccess WHERE ToolBarID=@3 AND IsProprio=0))))";
                            break;

                    }
                    // Rows are read only when Select reports OK, and the reader is read to the end
                    // before it is closed.
                    if (cDacdm.Select(out sqlReader, request, (byte)DAUsersType.GROUP, (byte)DAUsersStatus.ACTIVE, _ElementID) == ReturnCode.OK)
                    {
                        while (sqlReader.Read())
                        {
                            // Columns are read by position: column 0 is the ID and column 1 is the
                            // Name.
                            publishedGroups.Add(new GroupOfVisibility(sqlReader.GetInt32(0), sqlReader.GetString(1)));
                        }
                    }
                    // Closing and clearing the reader here means the finally block closes it only
                    // when an exception skipped this point.
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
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
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (cDacdm != null)
                    {
                        // The connection is handed back through the factory's Destroy, whereas
                        // DeleteUser and CreateNewUser call Dispose directly.
                        InfraFactoryDataAccess.Instance.Destroy(cDacdm);
                        cDacdm = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return publishedGroups.ToArray();
        }

        /// <summary>
        /// Gets the published group I Ds.
        /// </summary>
        /// <param name="_Element">The _ element.</param>
        /// <param name="_ElementID">The _ element ID.</param>
        /// <returns></returns>
        public int[] GetPublishedGroupIDs(DAElements _Element, int _ElementID)
        {
            // Holds only IDs. An exception part way returns the IDs read so far.
            List<int> publishedGroupsIDs = new List<int>();
            string request = String.Empty;
            IInfraRemoteDb cDacdm = null;
            ReturnCode ret = ReturnCode.NOT_OK;
            SqlDataReader sqlReader = null;
            try
            {
                cDacdm = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPublishedGroupIDs", m_LogType);
                if (cDacdm.Status == InfraEnumStatus.OK)
                {
                    // The cases and queries match GetPublishedGroups one for one. A change to an
                    // access table must be made in both switches to keep the two results in step.
                    switch (_Element)
                    {
                        case DAElements.AssetManager:
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM BinAccess WHERE BinID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM BinAccess WHERE BinID=@3 AND IsProprio=0))))";
                            break;
                        case DAElements.ConformingContent:
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM DC_ProductionAccess WHERE ProductionID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM DC_ProductionAccess WHERE ProductionID=@3 AND IsProprio=0))))";
                            break;
                        case DAElements.Bin:
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM BinAccess WHERE BinID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM BinAccess WHERE BinID=@3 AND IsProprio=0))))";
                            break;
                        case DAElements.AssetItem:
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM AssetItemAccess WHERE AssetItemID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM AssetItemAccess WHERE AssetItemID=@3 AND IsProprio=0))))";
                            break;
                        case DAElements.Logsheet:
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM LogsheetAccess WHERE LogsheetID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM LogsheetAccess WHERE LogsheetID=@3 AND IsProprio=0))))";
                            break;
                        case DAElements.IpdBasedPlaylist:
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM IpdBasedPlaylistAccess WHERE IpdBasedPlayListItemID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM IpdBasedPlaylistAccess WHERE IpdBasedPlayListItemID=@3 AND IsProprio=0))))";
                            break;
                        case DAElements.TimeLine:
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM TimeLineAccess WHERE TimeLineID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM TimeLineAccess WHERE TimeLineID=@3 AND IsProprio=0))))";
                            break;
                        case DAElements.K1:
                        case DAElements.K2:
                        case DAElements.K3:
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM TargetAccess WHERE TargetID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM TargetAccess WHERE TargetID=@3 AND IsProprio=0))))";
                            break;
                        case DAElements.KeyWordGrid:
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM KeyWordGridAccess WHERE KeyWordGridID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM KeyWordGridAccess WHERE KeyWordGridID=@3 AND IsProprio=0))))";
                            break;
                        case DAElements.KeyWordTree:
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM KeyWordTreeAccess WHERE KeyWordTreeID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM KeyWordTreeAccess WHERE KeyWordTreeID=@3 AND IsProprio=0))))";
                            break;
                        case DAElements.LayOut:
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM LayOutAccess WHERE LayOutID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM LayOutAccess WHERE LayOutID=@3 AND IsProprio=0))))";
                            break;
                        case DAElements.ToolBar:
                            request = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM ToolBarAccess WHERE ToolBarID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM ToolBarAccess WHERE ToolBarID=@3 AND IsProprio=0))))";
                            break;

                    }
                    if (cDacdm.Select(out sqlReader, request, (byte)DAUsersType.GROUP, (byte)DAUsersStatus.ACTIVE, _ElementID) == ReturnCode.OK)
                    {
                        while (sqlReader.Read())
                        {
                            // Only the ID column is read. The Name that the query also returns is
                            // ignored.
                            publishedGroupsIDs.Add(sqlReader.GetInt32(0));
                        }
                    }
                    // Closed and cleared here so that the finally block acts only after an
                    // exception.
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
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
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (cDacdm != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(cDacdm);
                        cDacdm = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return publishedGroupsIDs.ToArray();
        }

        /// <summary>
        /// Gets all active users.
        /// </summary>
        /// <returns></returns>
        public IDAUser[] GetAllActiveUsers()
        {
            List<User> userList = new List<User>();
            string request = String.Empty;
            IInfraRemoteDb cDacdm = null;
            ReturnCode ret = ReturnCode.NOT_OK;
            SqlDataReader sqlReader = null; 
            try
            {
                cDacdm = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllActiveUsers", m_LogType);
                // When the connection status is not OK, an empty array is returned.
                if (cDacdm.Status == InfraEnumStatus.OK)
                {
                    // Only NORMAL users with ACTIVE status are listed, so groups and deleted users
                    // are left out. Rows come back ordered by Login.
                    request = "SELECT ID, Login, Name, Surname FROM Users WHERE Type=@1 AND Status = @2 ORDER BY Login"; 
                    if (cDacdm.Select(out sqlReader, request, (byte)DAUsersType.NORMAL, (byte)DAUsersStatus.ACTIVE) == ReturnCode.OK)
                    {
                        while (sqlReader.Read())
                        {
                            User user = new User();
                            // ID is read without a null check. Login, Name and Surname are set
                            // only when they are not DBNull; otherwise they keep the values a new
                            // User starts with.
                            user.ID = sqlReader.GetInt32(0);
                            if (!sqlReader.IsDBNull(1))
                                user.Login = sqlReader.GetString(1);
                            if (!sqlReader.IsDBNull(2))
                                user.Name = sqlReader.GetString(2);
                            if (!sqlReader.IsDBNull(3))
                                user.Surname = sqlReader.GetString(3);
                            userList.Add(user);
                        }
                    }
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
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
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (cDacdm != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(cDacdm);
                        cDacdm = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            // Returns an empty array, never null, when the connection failed or nothing matched.
            return userList.ToArray();
        }
       
        #region IDAUserManager Members


        /// <summary>
        /// These four properties return the backing lists themselves, not copies, so a caller that
        /// changes a list changes the list held by this manager.
        /// </summary>
        public List<int> SwopMixDurations
        {
            get { return m_SwopMixDurations; }
        }

        public List<string> SwopAudioConfiguration 
        {
            get{return m_SwopAudioConfiguration;}
        }

        public List<string> SwopAudioName
        {
            get { return m_SwopAudioName; }
        }

        public List<int> SwopConfigID
        {
            get { return m_SwopConfigID; }
        }

        #endregion

        /// <summary>
        /// Gets the user default logsheet metaprofileid.
        /// </summary>
        /// <returns></returns>
        public ReturnCodeGeneric<int?> GetDefaultLogsheetMetaProfileId()
        {
            // The connection is created before the try, so if creation throws there is nothing to
            // destroy. With no catch, an error from Scalar also reaches the caller after the
            // finally has destroyed the connection.
            IInfraRemoteDb cDacdm = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Authentify", m_LogType);
            try
            {
                string request = "select ID from LogsheetMetaProfile where [Default] = 'true'";
              
                // The result is computed before the finally runs, so the connection is destroyed
                // only after Scalar has returned.
                return cDacdm.Scalar<int?>(request);
            }
            finally
            {
               InfraFactoryDataAccess.Instance.Destroy(cDacdm);
               cDacdm = null;
            }
        }

        /// <summary>
        /// Gets the user default profileid.
        /// </summary>
        /// <returns></returns>
        public ReturnCodeGeneric<int?> GetDefaultProfileId()
        {
            // Same pattern as GetDefaultLogsheetMetaProfileId: no catch, and the connection is
            // destroyed whether or not Scalar throws.
            IInfraRemoteDb cDacdm = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Authentify", m_LogType);

            try
            {
                string request = "Select ID from Profile where [Default] = 'true'";

                return cDacdm.Scalar<int?>(request);
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy(cDacdm);
                cDacdm = null;
            }
        }
        /// <summary>
        /// Authentifies the specified _ startup path.
        /// </summary>
        /// <param name="_StartupPath">The _ startup path.</param>
        /// <param name="_Login">The _ login.</param>
        /// <param name="_Password">The _ password.</param>
        /// <returns></returns>
        public ReturnCodeGeneric<bool> Authentify(string _StartupPath, string _Login, string _Password)
        {
            ReturnCodeGeneric<bool> userAuthenticationRC;
            try
            {
                // An ID of -1 means no user is connected. Otherwise the current user is
                // disconnected first, even if the new sign-in then fails.
                if (m_CurrentUser.ID != -1)
                    DisconnectUser();

                ReturnCodeGeneric<bool> rc = m_CurrentUser.Authentify(_StartupPath, _Login, _Password);
                // Both the call result and its value must be true. A call that succeeds but
                // rejects the credentials raises no events and leaves the session parameters
                // untouched.
                if (rc && rc.ReturnValue)
                {
                    m_defaultPlaylistIsNullAndIKnowIt = false;
                    // The previous user's session parameters are cleared before any observer is
                    // told about the change.
                    m_SessionParameter.ClearAll();
                    // The two user events fire first, and the default bin, player and playlist are
                    // read only after that, when the new user is already loaded.
                    m_UserHasChanged.RaiseEvent(this, m_CurrentUser.ID);
                    m_UserChanged.RaiseEvent(this, m_CurrentUser.ID);

                    //notify observers for new Bin
                    m_DefaultBinChanged.RaiseEvent(this, DefaultBin);
                    // notify observers for new player
                    m_DefaultPlayerChanged.RaiseEvent(this, DefaultPlayer);
                    //notify observers for new playlist
                    m_DefaultPlaylistChanged.RaiseEvent(this, DefaultPlayList);
                    // Clearing the latest layout ID makes the new user start without the previous
                    // user's layout.
                    m_LatestLayoutID = null;
                }
                userAuthenticationRC = rc;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // Exceptions are logged and reported as a result built from false.
                userAuthenticationRC = new ReturnCodeGeneric<bool>(false);
            }
            return userAuthenticationRC;
        }

        /// <summary>
        /// Authentifies the user with ID.
        /// </summary>
        /// <param name="_StartupPath">The _ startup path.</param>
        /// <param name="_ID">The _ ID.</param>
        /// <returns></returns>
        public bool AuthentifyUserWithID(string _StartupPath, int _ID)
        {
            bool ret = false; 
            try
            {
                if (m_CurrentUser.ID != -1)
                    DisconnectUser();

                // Unlike Authentify, signing in by ID does not clear session parameters or raise
                // any change event.
                ReturnCode rc = m_CurrentUser.AuthentifyWithID(_StartupPath, _ID);
                // The flag is reset whether or not the sign-in succeeded.
                m_defaultPlaylistIsNullAndIKnowIt = false;
                // Returns true only when the call reports OK. Exceptions leave it false.
                ret = rc == ReturnCode.OK;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return ret;
        }

        //methode to line put method below can be registered to an existing event (need a signature with 2 parameters)
        private void CIpRemoteDb_EventTestConnectionStatusChanged(IInfraRemoteDbStatic sender, object obj)
        {
            try
            {
                // The sender is not examined. The check reads the shared RemoteDB status, and only
                // an OK status runs CheckIfHiLoModeIsActivated.
                if (DAStatic.Instance.RemoteDB.Status == DAConnectionStatus.OK)
                    CheckIfHiLoModeIsActivated();
            }
            catch (Exception e)
            {
                // Logged and swallowed so that an error here does not propagate into the code that
                // raised the connection event.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
    }
}
