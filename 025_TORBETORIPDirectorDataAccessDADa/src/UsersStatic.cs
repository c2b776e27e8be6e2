/*
 * Answers user, group and owner lookups against the Users table and the access tables of elements,
 * returning every result with a ReturnCode. AccessOf maps a kind of element to its access table
 * and element-ID column, and GetOwnerOfElement and CheckPublishedGroups build their SQL from that
 * pair. Select reads Users rows through a new Users data object. GetGroupsOfVisibilityForElement
 * takes the published groups from DAStatic's user manager and reads each group with its own query.
 * Methods that create a remote DB object hand it back to InfraFactoryDataAccess.Destroy in a
 * finally block, and caught exceptions are logged under m_LogType and reported as NOT_OK.
 */
#region USING

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Lookups over users, groups and the owners of elements (DAStatic.UsersStatic). Written from its callers: the
    /// DataAccess user manager (031 VerifyUserValues) and the Logic user manager (106); the members that nothing calls
    /// throw NotSupportedException.
    /// </summary>
    internal class UsersStatic : IDAUsersStatic
    {
        /// <summary>
        /// Category written with each logged exception, and also passed as the second argument
        /// whenever a remote DB object is created.
        /// </summary>
        protected static string m_LogType = "DADataObject";

        /// <summary>
        /// The access table of an element and its column of the element's ID, as the DataAccess user manager publishes
        /// them (031 GetPublishedGroups); null for an element without one.
        /// </summary>
        private static string[] AccessOf(DAElements _Element)
        {
            // Several kinds of element share one table: AssetManager and Bin both use BinAccess,
            // and K1, K2 and K3 all use TargetAccess. Asset has no case here because
            // GetOwnerOfElement builds its own table for it.
            switch (_Element)
            {
                case DAElements.AssetManager:
                case DAElements.Bin: return new[] { "BinAccess", "BinID" };
                case DAElements.ConformingContent: return new[] { "DC_ProductionAccess", "ProductionID" };
                case DAElements.AssetItem: return new[] { "AssetItemAccess", "AssetItemID" };
                case DAElements.Logsheet: return new[] { "LogsheetAccess", "LogsheetID" };
                case DAElements.IpdBasedPlaylist: return new[] { "IpdBasedPlaylistAccess", "IpdBasedPlayListItemID" };
                case DAElements.TimeLine: return new[] { "TimeLineAccess", "TimeLineID" };
                case DAElements.K1:
                case DAElements.K2:
                case DAElements.K3: return new[] { "TargetAccess", "TargetID" };
                case DAElements.KeyWordGrid: return new[] { "KeyWordGridAccess", "KeyWordGridID" };
                case DAElements.KeyWordTree: return new[] { "KeyWordTreeAccess", "KeyWordTreeID" };
                case DAElements.LayOut: return new[] { "LayOutAccess", "LayOutID" };
                case DAElements.ToolBar: return new[] { "ToolBarAccess", "ToolBarID" };
                // Null is the "no access table" answer: GetOwnerOfElement then returns NOT_OK with
                // no user, and CheckPublishedGroups returns NOT_OK without opening the database.
                default: return null;
            }
        }

        /// <summary>The users or groups of a query, read as data objects.</summary>
        private static ReturnCodeGeneric<List<IDAUsers>> Select(string _Query, params object[] _Params)
        {
            // The query and its parameters go through unchanged, and the Users object's result is
            // returned as it is.
            return new Users().SelectFromDB(_Query, _Params);
        }

        /// <summary>The ID of the user of this login; int.MinValue when none has it (the legacy Users, 077).</summary>
        public ReturnCodeGeneric<int> GetIDByLoginForUser(string _Login)
        {
            // Starts as NOT_OK with int.MinValue, so a failure before the scalar read still
            // reports the sentinel.
            ReturnCodeGeneric<int> result = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, int.MinValue);
            IInfraRemoteDb remoteDb = null;
            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByLoginForUser", m_LogType);
                object id = null;
                // The Type filter keeps only user rows, so a group carrying the same login is
                // never returned.
                result.ReturnCode = remoteDb.Scalar(ref id, "SELECT ID FROM [Users] WHERE Login = @1 AND [Type] = @2", _Login, (byte)CIPRemoteConstants.UserType.USER);
                // When no row matches, or the ID is NULL, the code stays OK while the value stays
                // int.MinValue, so callers must test the value as well as the code.
                if (result.ReturnCode == ReturnCode.OK && id != null && id != DBNull.Value)
                {
                    result.ReturnValue = Convert.ToInt32(id);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // Forced to NOT_OK because Scalar may already have set OK before the exception.
                result.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // remoteDb is still null when CreateIInfraRemoteDb itself threw, and then there is
                // nothing to destroy.
                if (remoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                }
            }
            return result;
        }

        /// <summary>The groups an element is published to (031 GetPublishedGroups), as data objects.</summary>
        public ReturnCodeGeneric<List<IDAUsers>> GetGroupsOfVisibilityForElement(DAElements _Element, int _ID)
        {
            // Starts as OK with an empty list, so an element with no published groups yields OK
            // and an empty list.
            ReturnCodeGeneric<List<IDAUsers>> result = new ReturnCodeGeneric<List<IDAUsers>>(ReturnCode.OK, new List<IDAUsers>());
            try
            {
                foreach (IDAGroupOfVisibility group in DAStatic.Instance.UserManager.GetPublishedGroups(_Element, _ID))
                {
                    // One query per published group: three groups cost three queries, and their
                    // rows are appended in the order the user manager gave them.
                    ReturnCodeGeneric<List<IDAUsers>> read = Select("SELECT * FROM Users WHERE ID = @1", group.ID);
                    if (read.ReturnCode != ReturnCode.OK)
                    {
                        // The first failed read is returned as it is, and the groups already
                        // gathered are dropped.
                        return read;
                    }
                    result.ReturnValue.AddRange(read.ReturnValue);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // An exception yields a null list, not an empty one.
                result = new ReturnCodeGeneric<List<IDAUsers>>(ReturnCode.NOT_OK, null);
            }
            return result;
        }

        /// <summary>
        /// The user whose access row of the element is its owner's (IsProprio), an asset's that of one of its clips (as
        /// 054's grid reads an asset's owner); null when it has none.
        /// </summary>
        public ReturnCodeGeneric<IDAUsers> GetOwnerOfElement(DAElements _Element, int _ID)
        {
            // Stays NOT_OK with no user when the element has no access table.
            ReturnCodeGeneric<IDAUsers> result = new ReturnCodeGeneric<IDAUsers>(ReturnCode.NOT_OK, null);
            // For Asset, a derived table joins AssetItemAccess to AssetItem and exposes AssetID,
            // so the owner row of any item of the asset matches; other elements use AccessOf's
            // table and column.
            string[] access = _Element == DAElements.Asset ? new[] { "(SELECT AssetItemAccess.*, AssetItem.AssetID FROM AssetItemAccess INNER JOIN AssetItem ON AssetItem.ID = AssetItemAccess.AssetItemID)", "AssetID" } : AccessOf(_Element);
            if (access != null)
            {
                // The access rows are aliased A and joined to Users on UserID, keeping only rows
                // of this element where IsProprio = 1.
                ReturnCodeGeneric<List<IDAUsers>> read = Select("SELECT Users.* FROM Users INNER JOIN " + access[0] + " A ON A.UserID = Users.ID WHERE A." + access[1] + " = @1 AND A.IsProprio = 1", _ID);
                // The read's code is copied, so OK with a null user means the query ran but found
                // no owner row.
                result.ReturnCode = read.ReturnCode;
                if (read.ReturnCode == ReturnCode.OK && read.ReturnValue.Count > 0)
                {
                    // Only the first row is kept; the query has no ORDER BY, so with several owner
                    // rows (an asset with several owned items) the database's row order decides
                    // which one is returned.
                    result.ReturnValue = read.ReturnValue[0];
                }
            }
            return result;
        }

        /// <summary>The groups of a user (its parents in UserTree).</summary>
        public ReturnCodeGeneric<List<IDAUsers>> GetGroupFromUser(int _userID)
        {
            // Parents of the user in UserTree are kept only when their Type is GROUP.
            return Select("SELECT Users.* FROM Users INNER JOIN UserTree ON UserTree.ParentID = Users.ID WHERE UserTree.ChildID = @1 AND Users.Type = @2", _userID, (byte)DAUsersType.GROUP);
        }

        /// <summary>
        /// OK when every element has the users of the first one, no more and no fewer, besides its owner (the legacy
        /// user manager's CheckPublishedGroups, 143); NOT_OK otherwise or for an element without access rows.
        /// </summary>
        public ReturnCode CheckPublishedGroups(DAElements _Element, List<int> _IDs)
        {
            string[] access = AccessOf(_Element);
            if (access == null)
            {
                return ReturnCode.NOT_OK;
            }
            IInfraRemoteDb remoteDb = null;
            SqlDataReader reader = null;
            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("CheckPublishedGroups", m_LogType);
                // The first element's non-owner user IDs become the baseline that every later
                // element is compared with.
                HashSet<int> first = null;
                // An empty or one-element _IDs list never reaches a comparison, so it returns OK.
                foreach (int id in _IDs)
                {
                    HashSet<int> users = new HashSet<int>();
                    // IsProprio = 0 leaves out owner rows, so elements with different owners but
                    // the same other users still compare equal. A failed Select leaves the set
                    // empty, and that empty set is what gets compared.
                    if (remoteDb.Select(ref reader, "SELECT UserID FROM " + access[0] + " WHERE " + access[1] + " = @1 AND IsProprio = 0", id) == ReturnCode.OK)
                    {
                        while (reader.Read())
                        {
                            users.Add(reader.GetInt32(0));
                        }
                    }
                    // Closed and cleared on each pass so the reader variable can be reused for the
                    // next ID and the finally block doesn't close it twice.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (first == null)
                    {
                        first = users;
                    }
                    else if (!first.SetEquals(users))
                    {
                        // Order doesn't matter: if element 5 has users {2, 3} and element 8 has
                        // {3, 2}, they match, but an element with only {2} ends here. Returning
                        // from inside the try still runs the finally cleanup.
                        return ReturnCode.NOT_OK;
                    }
                }
                return ReturnCode.OK;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return ReturnCode.NOT_OK;
            }
            finally
            {
                // Catches a reader left open when an exception is thrown during Read.
                if (reader != null)
                {
                    reader.Close();
                }
                if (remoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(remoteDb);
                }
            }
        }

        /// <summary>
        /// Each of these members throws NotSupportedException at once, whatever its arguments,
        /// instead of returning a ReturnCode.
        /// </summary>
        public ReturnCodeGeneric<List<string>> GetUsersNameOfElement(int _ProprioID) { throw new NotSupportedException("UsersStatic.GetUsersNameOfElement: what it lists is not known from its callers"); }
        public ReturnCodeGeneric<string> GetName(int _id) { throw new NotSupportedException("UsersStatic.GetName: nothing calls it"); }
        public ReturnCodeGeneric<List<int>> GetIDs(string _name, int? _maxResultsCount = null) { throw new NotSupportedException("UsersStatic.GetIDs: nothing calls it"); }
        public ReturnCodeGeneric<int?> GetUserID(string _login) { throw new NotSupportedException("UsersStatic.GetUserID: nothing calls it"); }
        public ReturnCodeGeneric<int> GetIDByGuidForUser(Guid _Guid) { throw new NotSupportedException("UsersStatic.GetIDByGuidForUser: nothing calls it"); }
        public ReturnCodeGeneric<int> GetIDByGuidForGroup(Guid _Guid) { throw new NotSupportedException("UsersStatic.GetIDByGuidForGroup: nothing calls it"); }
        public ReturnCodeGeneric<List<int>> GetIDsByGuidsForUser(List<Guid> _Guid) { throw new NotSupportedException("UsersStatic.GetIDsByGuidsForUser: nothing calls it"); }
        public ReturnCodeGeneric<Guid> GetGuidByIDForUser(int _ID) { throw new NotSupportedException("UsersStatic.GetGuidByIDForUser: nothing calls it"); }
        public ReturnCodeGeneric<int> GetIDByGuidForProfile(Guid _Guid) { throw new NotSupportedException("UsersStatic.GetIDByGuidForProfile: nothing calls it"); }
        public ReturnCodeGeneric<List<int>> GetIDsByGuidsForProfile(List<Guid> _Guid) { throw new NotSupportedException("UsersStatic.GetIDsByGuidsForProfile: nothing calls it"); }
        public ReturnCodeGeneric<Guid> GetGuidByIDForProfile(int _ID) { throw new NotSupportedException("UsersStatic.GetGuidByIDForProfile: nothing calls it"); }
        public ReturnCodeGeneric<int?> GetActiveUserID(string _login) { throw new NotSupportedException("UsersStatic.GetActiveUserID: nothing calls it"); }
        public ReturnCodeGeneric<string> GetLogin(int _id) { throw new NotSupportedException("UsersStatic.GetLogin: nothing calls it"); }
        public ReturnCodeGeneric<List<Tuple<int, string>>> GetUserIDFromGroupList(List<IDAUsers> _listUser) { throw new NotSupportedException("UsersStatic.GetUserIDFromGroupList: nothing calls it"); }
        public ReturnCodeGeneric<List<Tuple<Guid, string>>> GetGroupListFromUserID(int _userID) { throw new NotSupportedException("UsersStatic.GetGroupListFromUserID: nothing calls it"); }
        public ReturnCodeGeneric<int> IsLoginPasswordValid(string _Login, string _Password) { throw new NotSupportedException("UsersStatic.IsLoginPasswordValid: nothing calls it"); }
        public ReturnCodeGeneric<List<int>> GetUsersChanged() { throw new NotSupportedException("UsersStatic.GetUsersChanged: nothing calls it"); }
    }
}
