/*
 * Loads a user's groups and their rights from the database, writes the user row, and answers
 * access questions by counting rows that match SQL clauses built from the user's ID, profile IDs
 * and groups. LoadGroups must run first: it fills m_Groups and the m_sql_IN_GroupID fragment that
 * IsInMyGroups and the directory and storage checks reuse. Most queries go through Count or
 * ReadIDs, which hand their work to Execute. Execute opens one database object per call, runs the
 * work, logs failures and destroys the object on every path, so these helpers return 0 or an empty
 * list instead of throwing. Admins skip the rights part of the checks, either by returning true at
 * once or by using a 1=1 clause.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    /// <summary>
    /// Groups, ownership levels and the database checks of the user's rights.
    /// </summary>
    internal partial class User : IDAUserPrivate, IDAUser
    {
        /// <summary>
        /// Group columns in the order of the Rights constructor.
        /// </summary>
        private const string c_GroupRightsColumns =
            "AssetItemAll, AssetItemGroup, AssetItemUser, PlaylistAll, PlaylistGroup, PlaylistUser, BinAll, BinGroup, BinUser, LogsheetAll, LogsheetGroup, LogsheetUser, " +
            "LogAll, LogGroup, LogUser, Console, ViewAllRec, ViewAllPlay, ContAllRec, ContAllPlay, KeyWord, KeyWordGridAll, KeyWordGridGroup, KeyWordGridUser, " +
            "DicoAll, DicoGroup, DicoUser, TargetAll, TargetGroup, TargetUser, BraverenAll, BraverenGroup, BraverenUser, CEAll, CEGroup, CEUser, " +
            "MaxBrowse, MaxClip, SecondTransfert, MaxClipDuration, UseLocalChannels, LayoutAll, LayoutGroup, LayoutUser, ToolBarAll, ToolBarGroup, ToolBarUser, " +
            "CanGrabToFile, CanChangeProfile, CanManageProfile, ClipMode, ChannelMode, TimelineAll, TimelineGroup, TimelineUser, EditAll, EditGroup, EditUser, " +
            "RestoreXtAll, RestoreXtGroup, CanDeleteFile, CanViewMediaMgmtViews, ViewAllIngestRec, CanConfigureRemoteManager, CanConfigureAllServers, CanUseEndCue, " +
            "ForceDeleteClipEvenInPlaylist_Timeline, ABRollUser, CanCreateLightAsset, ProductionAll, ProductionGroup, ProductionUser";

        public bool CanDoGrabToFile
        {
            // Admins may always grab to file; other users need the CanGrabToFile right merged from
            // their groups.
            get { return IsAdmin || Rights.CanGrabToFile; }
        }

        /// <summary>
        /// Reads the user's groups, merges their rights into the user's and keeps the group
        /// list for the clauses (m_sql_IN_GroupID).
        /// </summary>
        public void LoadGroups(int _UserID)
        {
            IInfraRemoteDb db = null;
            SqlDataReader reader = null;
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LoadGroups", m_LogType);
                // Both are reset before reading, so a second call starts from no groups and
                // default rights instead of adding to the earlier ones.
                m_Groups.Clear();
                m_Rights = new Rights();
                string sql = "SELECT ID, Name, " + c_GroupRightsColumns + " FROM [Group] WHERE ID IN (SELECT GroupID FROM UserGroup WHERE UserID=@1)";
                if (db.Select(ref reader, sql, _UserID) == ReturnCode.OK)
                {
                    while (reader.Read())
                    {
                        // The three readers map NULL to 0 or false. Convert.ToByte throws an
                        // OverflowException for a stored value outside 0 to 255; the catch below
                        // logs it, the groups read so far are kept, and m_sql_IN_GroupID is not
                        // rebuilt.
                        Func<int, byte> b = i => reader.IsDBNull(i) ? (byte)0 : Convert.ToByte(reader.GetValue(i));
                        Func<int, bool> f = i => !reader.IsDBNull(i) && Convert.ToBoolean(reader.GetValue(i));
                        Func<int, int> n = i => reader.IsDBNull(i) ? 0 : Convert.ToInt32(reader.GetValue(i));
                        // Arguments follow the column list in order: reader indexes 39 to 41 are
                        // read as ints, and 52 and 53 are cast to CIPRemoteConstants.Mode. The two
                        // false literals read no column and are passed as they stand.
                        IDARights rights = new Rights(b(2), b(3), b(4), b(5), b(6), b(7), b(8), b(9), b(10), b(11), b(12), b(13),
                            b(14), b(15), b(16), b(17), f(18), f(19), f(20), f(21), b(22), b(23), b(24), b(25),
                            b(26), b(27), b(28), b(29), b(30), b(31), b(32), b(33), b(34), b(35), b(36), b(37),
                            b(38), n(39), n(40), n(41), f(42), b(43), b(44), b(45), b(46), b(47), b(48),
                            false, f(49), f(50), f(51), (CIPRemoteConstants.Mode)b(52), (CIPRemoteConstants.Mode)b(53),
                            b(54), b(55), b(56), b(57), b(58), b(59), false,
                            b(60), b(61), f(62), f(63), f(64), f(65), f(66), f(67), f(68),
                            b(69), f(70), b(71), b(72), b(73));
                        // A NULL Name becomes an empty string, but ID is read with GetInt32, so
                        // that column must hold a non-null int.
                        AddGroup(new Group(reader.GetInt32(0), reader.IsDBNull(1) ? string.Empty : reader.GetString(1), rights));
                    }
                }
                // -1 always comes first, so the list is never empty and the SQL stays valid.
                // Groups 3 and 7 give " IN(-1,3,7)"; no groups gives " IN(-1)", which matches
                // nothing as long as no group has ID -1.
                m_sql_IN_GroupID = " IN(" + string.Join(",", new[] { -1 }.Concat(m_Groups.Select(g => g.ID))) + ")";
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The reader is closed before the database object is destroyed, both on success
                // and after an exception.
                if (reader != null)
                {
                    reader.Close();
                }
                if (db != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(db);
                }
            }
        }

        /// <summary>
        /// Creates the UserParams row of this user; the setters retry their UPDATE after it.
        /// </summary>
        public void CreateUserParamsEntry(IInfraRemoteDb ipRemoteDb)
        {
            try
            {
                // Uses the caller's database object and does not destroy it. m_ID must already
                // hold the real ID, which is why Save calls this only after it has read the new
                // identity.
                if (ipRemoteDb.Insert("INSERT INTO UserParams (UserID) VALUES (@1)", m_ID) != ReturnCode.OK)
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- CreateUserParamsEntry() -- Failed to insert UserParams");
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public void SaveLanguage()
        {
            // Returns nothing, so a failed update shows only in the log that Execute writes.
            Execute("SaveLanguage", db => db.Update("UPDATE Users SET Language=@2 WHERE ID=@1", m_ID, m_Language) == ReturnCode.OK);
        }

        /// <summary>
        /// Writes the user row: a user with ID -1 is inserted (and gets its new ID and its profiles
        /// in UserTree), any other is updated. The password is MD5-hashed unless told otherwise.
        /// </summary>
        public bool Save(string _Password, bool _cryptPassword = true)
        {
            // The password is trimmed before hashing, so " abc " and "abc" give the same hash.
            // With _cryptPassword false, the value is stored unchanged and untrimmed.
            string password = _cryptPassword ? StringExtend.IPD_ToMD5(ObjectExtend.IPD_SafeToString(_Password).Trim()) : _Password;
            // Positions 0 to 16 bind to @1 to @17 in both statements; the UPDATE adds m_ID as @18.
            object[] values = { m_Login, password, m_Name, m_IsAdmin, m_Language, m_Surname, m_Job, m_OfficePhone, m_OfficeExt, m_OfficeLocation,
                                m_PrivatePhone, m_PrivateMobile, m_PrivateAddress, m_AdditionnalInfo, m_Email, m_Type, m_Status };
            return Execute("Save", db =>
            {
                if (m_ID != -1)
                {
                    return db.Update("UPDATE Users SET Login=@1, Password=@2, Name=@3, IsAdmin=@4, Language=@5, Surname=@6, Job=@7, OfficePhone=@8, OfficeExt=@9, OfficeLocation=@10, " +
                                     "PrivatePhone=@11, PrivateMobile=@12, PrivateAddress=@13, AdditionnalInfo=@14, Email=@15, Type=@16, Status=@17 WHERE ID=@18",
                                     values.Concat(new object[] { m_ID }).ToArray()) == ReturnCode.OK;
                }
                // The INSERT and the SELECT run as one batch, so SCOPE_IDENTITY returns the ID
                // created by this insert. The server fills Guid with NEWID().
                ReturnCodeGeneric<int> newID = db.Scalar<int>("INSERT INTO Users (Login, Password, Name, IsAdmin, Language, Surname, Job, OfficePhone, OfficeExt, OfficeLocation, " +
                                     "PrivatePhone, PrivateMobile, PrivateAddress, AdditionnalInfo, Email, Type, Status, Guid) " +
                                     "VALUES (@1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, NEWID()); SELECT CAST(SCOPE_IDENTITY() AS int)", values);
                if (newID != ReturnCode.OK)
                {
                    return false;
                }
                // The object takes its new ID before the UserTree and UserParams rows are written,
                // because both of them use m_ID.
                m_ID = newID.ReturnValue;
                foreach (int parentID in m_ListID)
                {
                    // Each ID in m_ListID becomes a parent of the new user. Save returns true
                    // whatever these inserts return.
                    db.Insert("INSERT INTO UserTree (ParentID, ChildID) VALUES (@1, @2)", parentID, m_ID);
                }
                // Runs on the same database object, which Execute destroys after the lambda
                // returns.
                CreateUserParamsEntry(db);
                return true;
            });
        }

        public DARightLevel GetAccessType(DAElements _elem, params int[] _IDs)
        {
            // Same as the overload below with _WithControl false, so any holder counts, not only
            // owners.
            return GetAccessType(_elem, false, _IDs);
        }

        /// <summary>
        /// Level at which the user stands to the given elements, read from the element's access
        /// table: User when the user (or a profile of his) holds them, Group when a member of one
        /// of his groups does, All otherwise. The widest level over all the IDs is returned, so
        /// that Rights.CanDo asks for the right that covers every element. With _WithControl only
        /// owners (IsProprio) count.
        /// </summary>
        public DARightLevel GetAccessType(DAElements _elem, bool _WithControl, params int[] _IDs)
        {
            DARightLevel level = DARightLevel.User;
            Tuple<string, string> access = AccessTable(_elem);
            // Element kinds without an access table, and null or empty ID lists, give All without
            // running a query.
            if (access == null || _IDs == null || _IDs.Length == 0)
            {
                return DARightLevel.All;
            }
            foreach (int id in _IDs)
            {
                // Table and column names come only from AccessTable, and the ID is bound as @1.
                // One query runs per ID, so n IDs cost n round trips plus any group lookups.
                string sql = "SELECT UserID FROM " + access.Item1 + " WHERE " + access.Item2 + "=@1" + (_WithControl ? " AND IsProprio=1" : string.Empty);
                List<int> holders = ReadIDs("GetAccessType", sql, id);
                // Holders are first matched in memory against this user and his profiles. Only
                // when none match does IsInMyGroups query the database for each holder, stopping
                // at the first member it finds.
                DARightLevel idLevel = holders.Any(IsMeOrMyProfile) ? DARightLevel.User
                                     : holders.Any(IsInMyGroups) ? DARightLevel.Group
                                     : DARightLevel.All;
                // Keeps the lowest DARightLevel value met over the IDs; the result starts at User
                // and can only go down as more IDs are checked.
                if (idLevel < level)
                {
                    level = idLevel;
                }
            }
            return level;
        }

        public DARightLevel GetAccessTypeFromUser(int _UserID, params bool[] _WithControl)
        {
            // Applies the same User, Group, All ladder as GetAccessType to a single user ID,
            // without any table lookup.
            return IsMeOrMyProfile(_UserID) ? DARightLevel.User : IsInMyGroups(_UserID) ? DARightLevel.Group : DARightLevel.All;
        }

        /// <summary>
        /// The event of a log entry is the logsheet that holds it.
        /// </summary>
        public int[] GetEventIDsFromLogs(params int[] _LogIDs)
        {
            if (_LogIDs == null || _LogIDs.Length == 0)
            {
                return new int[0];
            }
            // Three log IDs bind as @1, @2, @3. DISTINCT makes several logs of one logsheet give a
            // single ID, and a failed query gives an empty array.
            return ReadIDs("GetEventIDsFromLogs", "SELECT DISTINCT LogsheetID FROM Log WHERE ID IN(" + Placeholders(1, _LogIDs.Length) + ")", _LogIDs.Cast<object>().ToArray()).ToArray();
        }

        /// <summary>
        /// A train is a recorder item with no LSM ID: only viewing is allowed on it.
        /// </summary>
        public bool IsThereATrainInAsssetItemList(params int[] _AsssetItemIDs)
        {
            return CountTrains("AssetItem.ID", _AsssetItemIDs) > 0;
        }

        public bool IsThereATrainInAsssetList(params int[] _Assset)
        {
            // Same test as the item version but matched on the asset column, so a hit means that
            // some item of one of the assets is a train.
            return CountTrains("AssetItem.AssetID", _Assset) > 0;
        }

        /// <summary>
        /// True when every given asset passes the user's asset item clause for that action.
        /// </summary>
        public bool QueryDBCanI(DAASSET _Action, params int[] _AssetIDs)
        {
            // Admins pass even with an empty ID list.
            if (IsAdmin)
            {
                return true;
            }
            string clause;
            switch (_Action)
            {
                case DAASSET.DELETE:
                    clause = AssetItemClauseWithDeleteRight;
                    break;
                case DAASSET.MODIFY:
                    clause = AssetItemClauseWithUpdateRight;
                    break;
                case DAASSET.PUBLISH:
                    clause = AssetItemClauseWithPublishRight;
                    break;
                // Any action other than DELETE, MODIFY and PUBLISH uses the plain visibility
                // clause.
                default:
                    clause = AssetItemClause;
                    break;
            }
            // Duplicates are removed because the query counts distinct assets: {4, 4, 9} becomes
            // {4, 9} and needs a count of 2, whereas keeping the duplicate would require 3 and the
            // check could never pass. An empty list returns false.
            int[] ids = _AssetIDs.Distinct().ToArray();
            return ids.Length > 0 && Count("QueryDBCanI", "SELECT COUNT(DISTINCT AssetItem.AssetID) FROM AssetItem WHERE AssetItem.AssetID IN(" + Placeholders(1, ids.Length) + ") AND " + clause, ids.Cast<object>().ToArray()) == ids.Length;
        }

        /// <summary>
        /// Reading needs the directory's storage in the user's near-line access, writing also
        /// needs the storage among his groups' storage resources.
        /// </summary>
        public bool QueryDBCanI(DADIRECTORYOp _Action, int _DirectoryID, bool _ByStorageID)
        {
            if (IsAdmin)
            {
                return true;
            }
            // With _ByStorageID, the ID is a storage ID and is checked against the storage clause;
            // otherwise it is a directory ID.
            bool canRead = _ByStorageID
                ? Count("QueryDBCanI", "SELECT COUNT(*) FROM Storage WHERE Storage.ID=@1 AND " + DirectoryClauseByStorage, _DirectoryID) > 0
                : Count("QueryDBCanI", "SELECT COUNT(*) FROM Directory WHERE Directory.ID=@1 AND " + DirectoryClause, _DirectoryID) > 0;
            // A failed read check ends here even for WRITE. The group storage check follows only
            // when the WRITE bit is set in _Action.
            if (!canRead || (_Action & DADIRECTORYOp.WRITE) != DADIRECTORYOp.WRITE)
            {
                return canRead;
            }
            // Both branches require the storage to be listed in GroupStorageRessource for one of
            // the user's groups, through m_sql_IN_GroupID.
            return _ByStorageID ? QueryDBCanWriteOnStorage(_DirectoryID)
                : Count("QueryDBCanI", "SELECT COUNT(*) FROM Directory WHERE Directory.ID=@1 AND Directory.StorageID IN (SELECT StorageID FROM GroupStorageRessource WHERE GroupID " + m_sql_IN_GroupID + ")", _DirectoryID) > 0;
        }

        public bool QueryDBCanWriteOnStorage(int _StorageID)
        {
            // Depends on m_sql_IN_GroupID from the last LoadGroups call; a failed count gives
            // false.
            return IsAdmin || Count("QueryDBCanWriteOnStorage", "SELECT COUNT(*) FROM GroupStorageRessource WHERE StorageID=@1 AND GroupID " + m_sql_IN_GroupID, _StorageID) > 0;
        }

        /// <summary>
        /// True when a player or recorder channel of this server (online, unless told otherwise)
        /// passes the user's player or recorder clause, without the hi/lo mode condition when asked.
        /// </summary>
        public bool QueryDBCanViewOnePlayerOrRecorderFromXT(uint _SerialNum, bool _noHiLoRights = false, bool _checkOnline = true)
        {
            // Admins get " 1=1 ", which keeps the shape of the query but drops the rights
            // condition.
            string playerClause = IsAdmin ? " 1=1 " : _noHiLoRights ? PlayerNoHiLoClause : PlayerClause;
            string recorderClause = IsAdmin ? " 1=1 " : _noHiLoRights ? SourceItemNoHiLoClause : SourceItemClause;
            // {0} is filled with the table name, giving for example " AND PlayerItem.Online=1 AND
            // "; without the online check, only " AND " joins the clause.
            string online = _checkOnline ? " AND {0}.Online=1 AND " : " AND ";
            // The recorder query runs only when no matching player is found.
            return Count("QueryDBCanViewOnePlayerOrRecorderFromXT", "SELECT COUNT(*) FROM PlayerItem WHERE PlayerItem.LsmSerialNum=@1" + string.Format(online, "PlayerItem") + playerClause, (int)_SerialNum) > 0
                || Count("QueryDBCanViewOnePlayerOrRecorderFromXT", "SELECT COUNT(*) FROM SourceItem WHERE SourceItem.LsmSerialNum=@1" + string.Format(online, "SourceItem") + recorderClause, (int)_SerialNum) > 0;
        }

        #region helpers

        private bool IsMeOrMyProfile(int _UserID)
        {
            // A check in memory only: the user's own ID or any ID in m_ListID.
            return _UserID == m_ID || m_ListID.Contains(_UserID);
        }

        private bool IsInMyGroups(int _UserID)
        {
            // Skips the query when the user has no groups. Otherwise it counts the UserGroup rows
            // that link the given user to any of this user's groups.
            return m_Groups.Count > 0 && Count("GetAccessType", "SELECT COUNT(*) FROM UserGroup WHERE UserID=@1 AND GroupID " + m_sql_IN_GroupID, _UserID) > 0;
        }

        /// <summary>
        /// Access table and its element column for each kind of element that has owners.
        /// </summary>
        private static Tuple<string, string> AccessTable(DAElements _elem)
        {
            switch (_elem)
            {
                case DAElements.Asset_Item: return Tuple.Create("AssetItemAccess", "AssetItemID");
                case DAElements.Playlist: return Tuple.Create("IpdBasedPlaylistAccess", "IpdBasedPlayListItemID");
                case DAElements.Bin: return Tuple.Create("BinAccess", "BinID");
                case DAElements.Log: return Tuple.Create("LogAccess", "LogID");
                case DAElements.KeywordGrid: return Tuple.Create("KeywordGridAccess", "KeywordGridID");
                case DAElements.Dictionary: return Tuple.Create("KeywordTreeAccess", "KeywordTreeID");
                case DAElements.Target: return Tuple.Create("TargetAccess", "TargetID");
                case DAElements.Layout: return Tuple.Create("LayoutAccess", "LayOutID");
                case DAElements.ToolBar: return Tuple.Create("ToolBarAccess", "ToolBarID");
                case DAElements.TimeLine: return Tuple.Create("TimeLineAccess", "TimeLineID");
                case DAElements.Edit: return Tuple.Create("EditAccess", "EditID");
                case DAElements.Production: return Tuple.Create("DC_ProductionAccess", "ProductionID");
            }
            // GetAccessType treats the null returned here for unlisted kinds as All.
            return null;
        }

        private int CountTrains(string _column, int[] _IDs)
        {
            if (_IDs == null || _IDs.Length == 0)
            {
                return 0;
            }
            // The recorder type is bound as @1, so the IDs start at @2: two IDs give "@2, @3".
            // Only recorder items with LsmID 0 are counted.
            return Count("IsThereATrain", "SELECT COUNT(*) FROM AssetItem WHERE AssetItem.LsmID=0 AND AssetItem.Type=@1 AND " + _column + " IN(" + Placeholders(2, _IDs.Length) + ")",
                         new object[] { (int)CIPRemoteConstants.AssetItemType.ptRecorder }.Concat(_IDs.Cast<object>()).ToArray());
        }

        /// <summary>
        /// "@first, @first+1, ..." for an IN list of _count values.
        /// </summary>
        private static string Placeholders(int _first, int _count)
        {
            // _first 2 and _count 3 give "@2, @3, @4". A count of 0 gives an empty string, which
            // callers avoid by checking for empty input first.
            return string.Join(", ", Enumerable.Range(_first, _count).Select(i => "@" + i));
        }

        private int Count(string _method, string _sql, params object[] _parameters)
        {
            int count = 0;
            Execute(_method, db =>
            {
                ReturnCodeGeneric<int> result = db.Scalar<int>(_sql, _parameters);
                // A failed scalar yields 0, so callers cannot tell a failure from no matching
                // rows; Execute logs the failure.
                count = result == ReturnCode.OK ? result.ReturnValue : 0;
                return result == ReturnCode.OK;
            });
            return count;
        }

        private List<int> ReadIDs(string _method, string _sql, params object[] _parameters)
        {
            List<int> ids = new List<int>();
            Execute(_method, db =>
            {
                SqlDataReader reader = null;
                try
                {
                    if (db.Select(ref reader, _sql, _parameters) != ReturnCode.OK)
                    {
                        return false;
                    }
                    while (reader.Read())
                    {
                        // NULL values are skipped rather than read as 0.
                        if (!reader.IsDBNull(0))
                        {
                            ids.Add(Convert.ToInt32(reader.GetValue(0)));
                        }
                    }
                    return true;
                }
                finally
                {
                    // The reader is closed inside the lambda, before Execute destroys the database
                    // object.
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            });
            return ids;
        }

        /// <summary>
        /// Runs _work on its own connection; a closed database or an exception gives false.
        /// </summary>
        private bool Execute(string _method, Func<IInfraRemoteDb, bool> _work)
        {
            IInfraRemoteDb db = null;
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb(_method, m_LogType);
                // The work runs only on a CONNECTED object. A bad status and a lambda returning
                // false both reach the error log below.
                if (db.Status == InfraEnumStatus.CONNECTED && _work(db))
                {
                    return true;
                }
                InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- " + _method + "() -- failed");
            }
            catch (Exception ex)
            {
                // Exceptions from the work are caught here too, so Count and ReadIDs never throw
                // and return their defaults instead.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (db != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(db);
                }
            }
            return false;
        }

        #endregion
    }

    /// <summary>
    /// A user group and the rights it gives to its members.
    /// </summary>
    internal class Group : IDAGroup
    {
        public Group(int _ID, string _Name, IDARights _Rights)
        {
            ID = _ID;
            Name = _Name;
            Rights = _Rights;
        }

        public int ID { get; set; }
        public string Name { get; set; }
        public IDARights Rights { get; set; }

        public override bool Equals(object obj)
        {
            IDAGroup other = obj as IDAGroup;
            // Equality is by ID alone, so two groups with the same ID but different names or
            // rights are equal, and any IDAGroup can match, not only Group.
            return other != null && other.ID == ID;
        }

        public override int GetHashCode()
        {
            // The hash must agree with Equals, so it is the ID. Changing ID while the object is in
            // a hashed collection hides it from lookups.
            return ID;
        }
    }
}
