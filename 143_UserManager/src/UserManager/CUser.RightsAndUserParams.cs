/*
 * Decides which actions and resources a user may use, and loads and stores the user's record,
 * rights, group links and per-user settings. Each public CanI overload maps its element's action
 * to a byte and to create or view flags, then passes them to one private CanI, which asks
 * Rights.CanDo at the level that getAccessType gives. The resource checks read the user's lists of
 * players, source items, ingest items and storages. LoadUserInfo reads the Users row and the
 * user's own [Group] row, and LoadGroupRights must come after it: LoadUserInfo reassigns Rights,
 * which would drop merged group rights. Defaults, layout and int parameters live in one UserParams
 * row per user, written through SetUserParam, which updates first and inserts when no row matched.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using CLog = Log.CLog;
using IpdDataObject;
using RenlaNix;
using static RenlaNix.CUtilities;

namespace UserManager
{
    /// <summary>
    /// The user's action rights, resources, defaults and record. An action right is the action's
    /// bit of the element in CRights.CanDo, at the level the user holds over the items named
    /// (getAccessType): creating needs the User level only, viewing counts a group link as the
    /// user's own, any other action needs ownership. An offline database (Status other than 1)
    /// denies the actions that need it.
    /// </summary>
    public partial class CUser
    {
        #region Action rights

        /// <summary>
        /// Console actions name no database item, so only the User-level bit counts: there is no
        /// ownership lookup and no online check.
        /// </summary>
        public bool CanI(CONSOLE _Action)
        {
            return Rights.CanDo(Elements.Console, (byte)_Action, RightLevel.User);
        }

        /// <summary>
        /// Common path of the element overloads. A create skips the database entirely. Otherwise
        /// the level passed to CanDo comes from getAccessType, whose third argument is true for
        /// every action except a view. Any exception is logged and the result is false.
        /// </summary>
        private bool CanI(Elements _Element, byte _Action, bool _IsCreate, bool _IsView, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, int[] _IDs)
        {
            try
            {
                if (_IsCreate)
                    return Rights.CanDo(_Element, _Action, RightLevel.User);
                // A null _IpRemoteDb denies here just as an offline one does, while the create
                // branch above is still allowed in both cases.
                if (_IpRemoteDb != null && _IpRemoteDb.Status == 1)
                    return Rights.CanDo(_Element, _Action, getAccessType(_Element, _IpRemoteDb, !_IsView, _IDs));
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        public bool CanI(ASSET_ITEM _Action, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, params int[] _IDs)
        {
            // Copying an item counts as creating one, so it needs only the User-level bit and no
            // database.
            return CanI(Elements.Asset_Item, (byte)_Action, _Action == ASSET_ITEM.CREATE || _Action == ASSET_ITEM.COPY, _Action == ASSET_ITEM.VIEW, _IpRemoteDb, _IDs);
        }
        public bool CanI(ASSET _Action, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, params int[] _IDs)
        {
            // No asset action counts as a create, so every asset action except VIEW goes through
            // the ownership level of the IDs.
            return CanI(Elements.Asset, (byte)_Action, false, _Action == ASSET.VIEW, _IpRemoteDb, _IDs);
        }
        public bool CanI(PLAYLIST _Action, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, params int[] _IDs)
        {
            // Playlist import is a flag of its own in CRights, read from UserParams rather than
            // from the element bits, and is checked with no database and no IDs.
            if (_Action == PLAYLIST.IMPORT_PLAYLIST)
                return Rights.CanImportPlaylist;
            return CanI(Elements.Playlist, (byte)_Action, _Action == PLAYLIST.CREATE_PLAYLIST, _Action == PLAYLIST.VIEW_PLAYLIST, _IpRemoteDb, _IDs);
        }
        public bool CanI(TIMELINE _Action, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, params int[] _IDs)
        {
            return CanI(Elements.TimeLine, (byte)_Action, _Action == TIMELINE.CREATE_TIMELINE, _Action == TIMELINE.VIEW_TIMELINE, _IpRemoteDb, _IDs);
        }
        public bool CanI(BIN _Action, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, params int[] _IDs)
        {
            // Both viewing a bin and viewing the bin tree count as views.
            return CanI(Elements.Bin, (byte)_Action, _Action == BIN.CREATE_BIN, _Action == BIN.VIEW_BIN || _Action == BIN.VIEW_BINTREE, _IpRemoteDb, _IDs);
        }
        public bool CanI(LOG _Action, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, params int[] _IDs)
        {
            return CanI(Elements.Log, (byte)_Action, _Action == LOG.CREATE_LOG, _Action == LOG.VIEW_LOG, _IpRemoteDb, _IDs);
        }
        public bool CanI(EVENT _Action, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, params int[] _IDs)
        {
            return CanI(Elements.Event, (byte)_Action, _Action == EVENT.CREATE_EVENT, _Action == EVENT.VIEW_EVENT, _IpRemoteDb, _IDs);
        }
        public bool CanI(KEYWORD _Action, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, params int[] _IDs)
        {
            // Keywords have no view action here. Any keyword action called with an empty _IDs
            // array is treated like a create, so the User-level bit decides without querying the
            // database.
            return CanI(Elements.Keyword, (byte)_Action, _Action == KEYWORD.CREATE_KEYWORD || _IDs.Length == 0, false, _IpRemoteDb, _IDs);
        }
        public bool CanI(KEYWORDGRID _Action, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, params int[] _IDs)
        {
            return CanI(Elements.KeywordGrid, (byte)_Action, _Action == KEYWORDGRID.CREATE_KEYWORDGRID, _Action == KEYWORDGRID.VIEW_KEYWORDGRID, _IpRemoteDb, _IDs);
        }
        public bool CanI(DICTIONARY _Action, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, params int[] _IDs)
        {
            return CanI(Elements.Dictionary, (byte)_Action, _Action == DICTIONARY.CREATE_DICTIONARY, _Action == DICTIONARY.VIEW_DICTIONARY, _IpRemoteDb, _IDs);
        }
        public bool CanI(TARGET _Action, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, params int[] _IDs)
        {
            return CanI(Elements.Target, (byte)_Action, _Action == TARGET.CREATE_TARGET, _Action == TARGET.VIEW_TARGET, _IpRemoteDb, _IDs);
        }
        public bool CanI(ABROLL _Action, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, params int[] _IDs)
        {
            // A/B roll actions ignore the database and the IDs: only the User-level bit counts,
            // even when the database is offline.
            return Rights.CanDo(Elements.ABRoll, (byte)_Action, RightLevel.User);
        }

        /// <summary>
        /// A directory is read or written through its storage: the user needs that storage among
        /// its resources (directly, or by the directory's StorageID).
        /// </summary>
        public bool CanI(DIRECTORYOp _Action, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, int _DirectoryID, bool _ByStorageID)
        {
            try
            {
                // Administrators pass every directory action without a query.
                if (IsAdmin)
                    return true;
                // With _ByStorageID, the ID given is taken as the storage ID itself.
                if (_ByStorageID)
                    return m_StorageRessources.Contains(_DirectoryID);
                object storageID = null;
                // Otherwise the directory's row gives its storage. A failed query, a missing row
                // or a NULL StorageID all deny. Example: directory 12 with StorageID 3 passes only
                // when 3 is in m_StorageRessources.
                return _IpRemoteDb.Scalar(ref storageID, "SELECT StorageID FROM Directory WHERE ID = @1", _DirectoryID) == TorvoLinReturnCode.General.Default.OK
                    && storageID != null && storageID != DBNull.Value && m_StorageRessources.Contains(Convert.ToInt32(storageID));
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        /// <summary>A train is a recorder item (LsmID 0); only viewing applies to it.</summary>
        public bool IsThereATrainInAsssetItemList(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, params int[] _AssetItemIDs)
        {
            // Matches on the item IDs themselves.
            return CountTrains(_IpRemoteDb, "ID", _AssetItemIDs) > 0;
        }

        public bool IsThereATrainInAsssetList(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, params int[] _AssetIDs)
        {
            // Matches on the owning asset, so one recorder item among an asset's items is enough.
            return CountTrains(_IpRemoteDb, "AssetID", _AssetIDs) > 0;
        }

        private int CountTrains(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, string _Column, int[] _IDs)
        {
            if (_IDs == null || _IDs.Length == 0)
                return 0;
            object count = null;
            List<object> args = new List<object> { (byte)CIPRemoteConstants.AssetItemType.ptRecorder };
            args.AddRange(_IDs.Cast<object>());
            string inList = string.Join(",", Enumerable.Range(2, _IDs.Length).Select(i => "@" + i));
            if (_IpRemoteDb.Scalar(ref count, "SELECT COUNT(0) FROM AssetItem WHERE LsmID = 0 AND Type = @1 AND " + _Column + " IN (" + inList + ")", args.ToArray()) == TorvoLinReturnCode.General.Default.OK
                && count != null && count != DBNull.Value)
                return Convert.ToInt32(count);
            return 0;
        }

        #endregion

        #region Resources

        public bool CanViewPlayer(int _SerialNum, byte _Num, bool _CanControl)
        {
            // Control needs the control-all flag and viewing needs the view-all flag. Either of
            // those, or admin, passes without searching the resource list.
            if (IsAdmin || (_CanControl ? Rights.ContAllPlay : Rights.ViewAllPlay))
                return true;
            // A resource must match both the server serial and the channel number. For control it
            // must also carry CanControl; for viewing, a resource without CanControl is enough.
            return m_PlayerRessources.Any(p => p.LsmSerialNum.Value == _SerialNum && p.Num.Value == _Num && (!_CanControl || p.CanControl.Value));
        }

        public bool CanViewSourceItem(int _SourceItemID, bool _CanControl, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            // Source items share the recorder flags ContAllRec and ViewAllRec and the same list
            // that CanViewRecorder searches; here the match is by ID.
            if (IsAdmin || (_CanControl ? Rights.ContAllRec : Rights.ViewAllRec))
                return true;
            return m_SourceItemRessources.Any(s => s.ID.Value == _SourceItemID && (!_CanControl || s.CanControl.Value));
        }

        public bool CanViewIngestSourceItem(int _SourceItemID, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            // Ingest items have their own view-all flag and their own list, and no control
            // variant.
            if (IsAdmin || Rights.ViewAllIngestRec)
                return true;
            return m_IngestSourceItemRessources.Any(s => s.ID.Value == _SourceItemID);
        }

        public bool CanViewRecorder(int _SerialNum, byte _Num, bool _CanControl, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            // Same rule as CanViewSourceItem, but the recorder is found by server serial and
            // channel number in the source item list.
            if (IsAdmin || (_CanControl ? Rights.ContAllRec : Rights.ViewAllRec))
                return true;
            return m_SourceItemRessources.Any(s => s.LsmSerialNum.Value == _SerialNum && s.Num.Value == _Num && (!_CanControl || s.CanControl.Value));
        }

        /// <summary>The camera letter of a recorder is its channel number: A is 1.</summary>
        public bool CanViewRecorder(int _SerialNum, char _Camera, bool _CanControl, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            // Example: camera 'c' becomes 'C', and 'C' - 'A' + 1 = 3 gives channel 3.
            return CanViewRecorder(_SerialNum, (byte)(char.ToUpper(_Camera) - 'A' + 1), _CanControl, _IpRemoteDb);
        }

        public bool CanViewOnePlayerOrRecorderFromXT(int _SerialNum, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            // Either view-all flag is enough, as is any player or source item resource on that
            // serial, whatever its number or control bit.
            if (IsAdmin || Rights.ViewAllPlay || Rights.ViewAllRec)
                return true;
            return m_PlayerRessources.Any(p => p.LsmSerialNum.Value == _SerialNum) || m_SourceItemRessources.Any(s => s.LsmSerialNum.Value == _SerialNum);
        }

        public bool CanWriteOnStorage(int _StorageID, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            // Writing on a storage has no right bit: only administrators and storages in the
            // resource list pass.
            return IsAdmin || m_StorageRessources.Contains(_StorageID);
        }

        public bool CanConfigureXTServer(int _StorageID)
        {
            // Configuring adds the configure-all flag to the same storage test.
            return IsAdmin || Rights.CanConfigureAllServers || m_StorageRessources.Contains(_StorageID);
        }

        public void RemoveBinHistory(int _BinID)
        {
            // Forgets the level held for this bin in m_BinRightLevelHistory. An ID that is not
            // there is ignored.
            m_BinRightLevelHistory.Remove(_BinID);
        }

        #endregion

        #region Session and record

        /// <summary>A temporary session: authenticated administrator, no database.</summary>
        public void TmpConnexion()
        {
            // m_IsAdmin is set directly, with no Users row behind it, and Rights and the resource
            // lists keep what they held.
            m_IsAuthentified = true;
            m_IsAdmin = true;
        }

        /// <summary>
        /// The user of the profiles merged: the rights (|) and the resources and groups of both.
        /// The identity is the left user's.
        /// </summary>
        public static CUser operator +(CUser _User1, CUser _User2)
        {
            // The result starts from a new CUser, so every field not copied below keeps the value
            // the parameterless constructor gives, including login, admin flag, status and
            // language.
            CUser result = new CUser();
            result.ID = _User1.ID;
            result.Name = _User1.Name;
            // Rights are merged with the CRights | operator, the same merge LoadRights applies row
            // by row.
            result.Rights = _User1.Rights | _User2.Rights;
            foreach (object id in _User1.ListID) if (!result.m_ListID.Contains(id)) result.m_ListID.Add(id);
            // The right user's own ID is skipped so it does not become a group of the result, but
            // its parents are kept. Example: {5, 2} + {8, 2, 3}, where 8 is the second user's ID,
            // gives {5, 2, 3}.
            foreach (object id in _User2.ListID) if (!id.Equals(_User2.ID) && !result.m_ListID.Contains(id)) result.m_ListID.Add(id);
            // Union keeps the left list's elements first and drops duplicates by the elements'
            // default equality.
            result.m_PlayerRessources = _User1.m_PlayerRessources.Union(_User2.m_PlayerRessources).ToList();
            result.m_SourceItemRessources = _User1.m_SourceItemRessources.Union(_User2.m_SourceItemRessources).ToList();
            result.m_IngestSourceItemRessources = _User1.m_IngestSourceItemRessources.Union(_User2.m_IngestSourceItemRessources).ToList();
            result.m_StorageRessources = _User1.m_StorageRessources.Union(_User2.m_StorageRessources).ToList();
            result.m_Groups = _User1.m_Groups.Union(_User2.m_Groups).ToList();
            return result;
        }

        /// <summary>Reads the user's row (Users table, not deleted) into this object.</summary>
        public bool LoadUserInfo(CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            SqlDataReader reader = null;
            try
            {
                // A deleted status is excluded by the query, so loading a deleted ID returns false
                // and reads nothing into the object.
                if (_IpRemoteDb.Select(ref reader, "SELECT Login, Name, IsAdmin, Language, Surname, Job, OfficePhone, OfficeExt, OfficeLocation, PrivatePhone, PrivateMobile, PrivateAddress, AdditionnalInfo, Email, Type, Status, Guid FROM Users WHERE ID = @1 AND Status != @2",
                    m_ID, (byte)TorvoLinUserStatus.Deleted) == TorvoLinReturnCode.General.Default.OK && reader.Read())
                {
                    // Text columns that are NULL become empty strings.
                    Func<int, string> text = i => reader.IsDBNull(i) ? "" : reader.GetString(i);
                    // The user's own ID sits in ListID with its groups. SaveRightsAndGroups skips
                    // it when writing links, and the + operator skips it on the right side.
                    if (!m_ListID.Contains(m_ID)) m_ListID.Add(m_ID);
                    m_Login = text(0); m_Name = text(1);
                    m_IsAdmin = !reader.IsDBNull(2) && reader.GetBoolean(2);
                    // A NULL or empty language falls back to English.
                    m_Language = reader.IsDBNull(3) || reader.GetString(3) == "" ? "English" : reader.GetString(3);
                    m_Surname = text(4); m_Job = text(5); m_OfficePhone = text(6); m_OfficeExt = text(7); m_OfficeLocation = text(8);
                    m_PrivatePhone = text(9); m_PrivateMobile = text(10); m_PrivateAddress = text(11); m_AdditionnalInfo = text(12); m_Email = text(13);
                    m_Type = reader.GetByte(14);
                    m_Status = reader.GetByte(15);
                    if (!reader.IsDBNull(16)) m_UserGuid = reader.GetGuid(16);
                    // The reader is closed and cleared before it is reused for the next query, so
                    // the finally block only closes a reader that is still open.
                    reader.Close();
                    reader = null;
                    // Only the user's own [Group] row is read here; the groups' rights are added
                    // by LoadGroupRights.
                    Rights = LoadRights(_IpRemoteDb, "ID = @1");
                    // Parents are appended after the user's own ID without duplicates. A failed
                    // query leaves only the own ID, and the method still returns true.
                    if (_IpRemoteDb.Select(ref reader, "SELECT ParentID FROM UserTree WHERE ChildID = @1", m_ID) == TorvoLinReturnCode.General.Default.OK)
                        while (reader.Read())
                            if (!m_ListID.Contains(reader.GetInt32(0))) m_ListID.Add(reader.GetInt32(0));
                    return true;
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            finally { if (reader != null) reader.Close(); }
            return false;
        }

        /// <summary>Stores the user's row; a user without ID (-1) is inserted when _InsertIfNew and gets its new ID.</summary>
        public bool Save(string _Password, CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _InsertIfNew)
        {
            try
            {
                // One array serves both statements. The first 17 values are the insert's
                // parameters, and the 18th, the ID, is only the update's @18. The password passes
                // through CUtil.StringToMD5 after trimming, with null taken as empty.
                object[] values = { m_Login, m_Name, m_IsAdmin, m_Language, m_Surname, m_Job, m_OfficePhone, m_OfficeExt, m_OfficeLocation,
                    m_PrivatePhone, m_PrivateMobile, m_PrivateAddress, m_AdditionnalInfo, m_Email, m_Type, m_Status, CUtil.StringToMD5((_Password ?? "").Trim()), m_ID };
                // -1 marks a user that has no Users row yet.
                if (m_ID == -1)
                {
                    if (!_InsertIfNew)
                        return false;
                    object id = null;
                    // SCOPE_IDENTITY in the same batch returns the ID of the row this insert
                    // created. A failed insert or a null ID leaves m_ID at -1.
                    if (_IpRemoteDb.Scalar(ref id, "INSERT INTO Users (Login, Name, IsAdmin, Language, Surname, Job, OfficePhone, OfficeExt, OfficeLocation, PrivatePhone, PrivateMobile, PrivateAddress, AdditionnalInfo, Email, Type, Status, Password) "
                        + "VALUES (@1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17); SELECT CAST(SCOPE_IDENTITY() AS int)", values.Take(17).ToArray()) != TorvoLinReturnCode.General.Default.OK || id == null)
                        return false;
                    m_ID = Convert.ToInt32(id);
                    // Rights and groups are written only once the ID exists, since the [Group],
                    // UserParams and UserTree rows are keyed by it.
                    return SaveRightsAndGroups(_IpRemoteDb);
                }
                // The update counts only when exactly one row changed, and only then are the
                // rights and groups rewritten. With "---", @17 is still passed but the SQL sets
                // Password to itself.
                int rows;
                // the User Manager's record of a user it edits shows "---" for the password it leaves as it is
                return _IpRemoteDb.Update(out rows, "UPDATE Users SET Login = @1, Name = @2, IsAdmin = @3, Language = @4, Surname = @5, Job = @6, OfficePhone = @7, OfficeExt = @8, OfficeLocation = @9, "
                    + "PrivatePhone = @10, PrivateMobile = @11, PrivateAddress = @12, AdditionnalInfo = @13, Email = @14, Type = @15, Status = @16, Password = " + (_Password == "---" ? "Password" : "@17") + " WHERE ID = @18", values) == TorvoLinReturnCode.General.Default.OK && rows == 1
                    && SaveRightsAndGroups(_IpRemoteDb);
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        /// <summary>The [Group] columns of a CRights, in the order of its full constructor (without the import rights).</summary>
        private const string c_RightsColumns = "AssetItemAll, AssetItemGroup, AssetItemUser, PlaylistAll, PlaylistGroup, PlaylistUser, BinAll, BinGroup, BinUser, "
            + "LogsheetAll, LogsheetGroup, LogsheetUser, LogAll, LogGroup, LogUser, Console, ViewAllRec, ViewAllPlay, ContAllRec, ContAllPlay, "
            + "KeyWord, KeyWordGridAll, KeyWordGridGroup, KeyWordGridUser, DicoAll, DicoGroup, DicoUser, TargetAll, TargetGroup, TargetUser, "
            + "BraverenAll, BraverenGroup, BraverenUser, CEAll, CEGroup, CEUser, MaxBrowse, MaxClip, SecondTransfert, MaxClipDuration, UseLocalChannels, "
            + "LayoutAll, LayoutGroup, LayoutUser, ToolBarAll, ToolBarGroup, ToolBarUser, CanGrabToFile, CanChangeProfile, CanManageProfile, ClipMode, ChannelMode, "
            + "TimelineAll, TimelineGroup, TimelineUser, RestoreXtAll, RestoreXtGroup, CanDeleteFile, CanViewMediaMgmtViews, ViewAllIngestRec, "
            + "CanConfigureRemoteManager, CanConfigureAllServers, CanUseEndCue, ForceDeleteClipEvenInPlaylist_Timeline, ABRollUser, CanCreateLightAsset, "
            + "EditAll, EditGroup, EditUser, ProductionAll, ProductionGroup, ProductionUser";

        /// <summary>
        /// The record's own rights go to its [Group] row (same ID), its import rights to its UserParams row, and the
        /// groups of ListID become its UserTree parents: what the rights editor and the group membership tab of the
        /// User Manager set.
        /// </summary>
        private bool SaveRightsAndGroups(CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            // Rewrites the record's rights and group links by deleting and inserting rather than
            // updating, so the same steps serve a new user and an existing one.
            CRights r = Rights;
            // After ID and Name, the values must follow c_RightsColumns one for one, with value i
            // filling parameter @i. The 72 rights columns plus ID and Name give 74 values, so
            // VALUES (@1, ... @74). ClipMode and ChannelMode are sent as bytes.
            object[] values = { m_ID, m_Name, r.AssetItemAll, r.AssetItemGroup, r.AssetItemUser, r.PlayListAll, r.PlayListGroup, r.PlayListUser, r.BinAll, r.BinGroup, r.BinUser,
                r.LogsheetAll, r.LogsheetGroup, r.LogsheetUser, r.LogAll, r.LogGroup, r.LogUser, r.ConsoleRights, r.ViewAllRec, r.ViewAllPlay, r.ContAllRec, r.ContAllPlay,
                r.KeyWord, r.KeyWordGridAll, r.KeyWordGridGroup, r.KeyWordGridUser, r.DicoAll, r.DicoGroup, r.DicoUser, r.TargetAll, r.TargetGroup, r.TargetUser,
                r.BraverenAll, r.BraverenGroup, r.BraverenUser, r.CEAll, r.CEGroup, r.CEUser, r.MaxBrowse, r.MaxClip, r.SecondTransfert, r.MaxClipDuration, r.UseLocalChannels,
                r.LayoutAll, r.LayoutGroup, r.LayoutUser, r.ToolBarAll, r.ToolBarGroup, r.ToolBarUser, r.CanGrabToFile, r.CanChangeProfile, r.CanManageProfile, (byte)r.ClipMode, (byte)r.ChannelMode,
                r.TimelineAll, r.TimelineGroup, r.TimelineUser, r.RestoreXtAll, r.RestoreXtGroup, r.CanDeleteFile, r.CanViewMediaMgmtViews, r.ViewAllIngestRec,
                r.CanConfigureRemoteManager, r.CanConfigureAllServers, r.CanUseEndCue, r.ForceDeleteClipEvenInPlaylist_Timeline, r.ABRollUser, r.CanCreateLightAsset,
                r.EditAll, r.EditGroup, r.EditUser, r.ProductionAll, r.ProductionGroup, r.ProductionUser };
            int rows;
            // The [Group] row is replaced and then every UserTree parent link of the user is
            // cleared. Any failing step returns false before the links are written again.
            if (_IpRemoteDb.Delete(out rows, "DELETE FROM [Group] WHERE ID = @1", m_ID) != TorvoLinReturnCode.General.Default.OK
                || _IpRemoteDb.Insert(out rows, "INSERT INTO [Group] (ID, Name, " + c_RightsColumns + ") VALUES ("
                    + string.Join(", ", Enumerable.Range(1, values.Length).Select(i => "@" + i)) + ")", values) != TorvoLinReturnCode.General.Default.OK
                || _IpRemoteDb.Delete(out rows, "DELETE FROM UserTree WHERE ChildID = @1", m_ID) != TorvoLinReturnCode.General.Default.OK)
                return false;
            // The import rights are not [Group] columns, so they go to the user's UserParams row.
            SetUserParam(_IpRemoteDb, "CanImportPlaylist", r.CanImportPlaylist);
            SetUserParam(_IpRemoteDb, "CanImportEdit", r.CanImportEdit);
            // Each ListID entry other than the user's own ID becomes a parent link. The first
            // failed insert stops the loop and returns false, leaving the links inserted before it
            // in place.
            foreach (object group in m_ListID)
            {
                if (!group.Equals(m_ID) && _IpRemoteDb.Insert(out rows, "INSERT INTO UserTree (ParentID, ChildID) VALUES (@1, @2)", group, m_ID) != TorvoLinReturnCode.General.Default.OK)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The rights of the [Group] rows that the query selects (its @1 is the user's ID), with the import rights of
        /// their UserParams rows, merged; none without a row.
        /// </summary>
        private CRights LoadRights(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, string _Where)
        {
            // Starts from an empty CRights and ORs in each row, so a query that selects no row
            // gives no rights.
            CRights result = new CRights();
            SqlDataReader d = null;
            try
            {
                // The two import rights come from correlated subqueries on UserParams. They land
                // at reader columns 72 and 73, after the 72 [Group] columns at 0 to 71.
                if (_IpRemoteDb.Select(ref d, "SELECT " + c_RightsColumns + ", (SELECT CanImportPlaylist FROM UserParams WHERE UserID = [Group].ID), "
                    + "(SELECT CanImportEdit FROM UserParams WHERE UserID = [Group].ID) FROM [Group] WHERE " + _Where, m_ID) == TorvoLinReturnCode.General.Default.OK)
                {
                    // b, f and n read NULL as 0, false and 0, so a NULL column grants nothing.
                    Func<int, byte> b = i => d.IsDBNull(i) ? (byte)0 : Convert.ToByte(d.GetValue(i));
                    Func<int, bool> f = i => !d.IsDBNull(i) && d.GetBoolean(i);
                    Func<int, int> n = i => d.IsDBNull(i) ? 0 : Convert.ToInt32(d.GetValue(i));
                    // Reader indices follow c_RightsColumns, except that CanImportPlaylist (f(72))
                    // is passed between ToolBarUser and CanGrabToFile, and CanImportEdit (f(73))
                    // between EditUser and ProductionAll.
                    while (d.Read())
                        result = result | new CRights(b(0), b(1), b(2), b(3), b(4), b(5), b(6), b(7), b(8), b(9), b(10), b(11), b(12), b(13), b(14), b(15), f(16), f(17), f(18), f(19),
                            b(20), b(21), b(22), b(23), b(24), b(25), b(26), b(27), b(28), b(29), b(30), b(31), b(32), b(33), b(34), b(35), b(36), n(37), n(38), n(39), f(40),
                            b(41), b(42), b(43), b(44), b(45), b(46), f(72), f(47), f(48), f(49), (CIPRemoteConstants.Mode)b(50), (CIPRemoteConstants.Mode)b(51),
                            b(52), b(53), b(54), b(55), b(56), f(57), f(58), f(59), f(60), f(61), f(62), f(63), b(64), f(65), b(66), b(67), b(68), f(73), b(69), b(70), b(71));
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            finally { if (d != null) d.Close(); }
            return result;
        }

        /// <summary>After a login: the user's own rights merged with those of the groups it belongs to (its UserTree parents).</summary>
        public void LoadGroupRights(CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            // ORs the rows of the user's UserTree parents into the rights already loaded, so it
            // must run after LoadUserInfo.
            Rights = Rights | LoadRights(_IpRemoteDb, "ID IN (SELECT ParentID FROM UserTree WHERE ChildID = @1)");
        }

        /// <summary>Changes the password of an authenticated user whose old password matches.</summary>
        public bool ChangePassword(string _OldPassword, string _NewPassword, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            try
            {
                int rows;
                // The old-password check and the update are one statement. The WHERE matches only
                // when the stored value equals CUtil.StringToMD5 of the trimmed old password, so a
                // wrong old password changes 0 rows and returns false. An unauthenticated user
                // returns false without a query.
                return m_IsAuthentified && _IpRemoteDb.Update(out rows, "UPDATE Users SET Password = @1 WHERE ID = @2 AND Password = @3",
                    CUtil.StringToMD5(_NewPassword.Trim()), m_ID, CUtil.StringToMD5(_OldPassword.Trim())) == TorvoLinReturnCode.General.Default.OK && rows == 1;
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        #endregion

        #region Defaults and layout (table UserParams)

        public PlaylistItem getDefaultPlayList(CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            // The join finds the user's DefaultPlayListID, and the PlayListClause condition is
            // appended to the WHERE. A missing row or an unmatched default gives null.
            return GetDefault<PlaylistItem>(_IpRemoteDb, "SELECT PlaylistItem.* FROM UserParams, PlaylistItem WHERE UserID = @1 AND PlaylistItem.ID = DefaultPlayListID AND " + PlayListClause);
        }

        public void setDefaultPlayList(int _PlaylistID, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            SetUserParam(_IpRemoteDb, "DefaultPlayListID", _PlaylistID);
        }

        public Bin getDefaultBin(CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            // Same pattern as the default playlist, with BinClause as the extra condition.
            return GetDefault<Bin>(_IpRemoteDb, "SELECT Bin.* FROM UserParams, Bin WHERE UserID = @1 AND Bin.ID = DefaultBinID AND " + BinClause);
        }

        public void setDefaultBin(int _BinID, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            SetUserParam(_IpRemoteDb, "DefaultBinID", _BinID);
        }

        /// <summary>Stores the layout file in the user's UserParams row.</summary>
        public void SaveLayout(string _LayoutFileName, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            try
            {
                // A user without a row (-1) or a missing file stores nothing. Otherwise the file's
                // whole text becomes the Layout column.
                if (m_ID != -1 && File.Exists(_LayoutFileName))
                    SetUserParam(_IpRemoteDb, "Layout", File.ReadAllText(_LayoutFileName));
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }

        /// <summary>Writes the user's stored layout to the layout file.</summary>
        public void LoadLayout(string _LayoutFileName, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            try
            {
                object layout = null;
                // Only a non-empty string overwrites the file, so a NULL or empty Layout leaves
                // the existing file as it is.
                if (m_ID != -1 && _IpRemoteDb.Scalar(ref layout, "SELECT Layout FROM UserParams WHERE UserID = @1", m_ID) == TorvoLinReturnCode.General.Default.OK
                    && layout is string && (string)layout != "")
                    File.WriteAllText(_LayoutFileName, (string)layout);
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }

        private T GetDefault<T>(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, string _Query) where T : DataObjectBase, new()
        {
            SqlDataReader reader = null;
            try
            {
                if (_IpRemoteDb.Select(ref reader, _Query, m_ID) == TorvoLinReturnCode.General.Default.OK)
                    return new T().FillObjects<T>(reader).FirstOrDefault();
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            finally { if (reader != null) reader.Close(); }
            return null;
        }

        /// <summary>Sets one column of the user's UserParams row, creating the row when it is missing.</summary>
        /// <summary>The channel whose serial number and number the user's UserParams row holds (null when none).</summary>
        public PlayerItem getDefaultPlayer(CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            // The default player is matched on two UserParams columns, serial number and channel
            // number, which setDefaultPlayer writes separately.
            return GetDefault<PlayerItem>(_IpRemoteDb, "SELECT PlayerItem.* FROM UserParams, PlayerItem WHERE UserID = @1 AND PlayerItem.LsmSerialNum = DefaultPlayerSerialNum AND PlayerItem.Num = DefaultPlayerNum");
        }

        public void setDefaultPlayer(int _LsmSerialNum, byte _Num, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            // Two separate upserts: if the row is missing, the first creates it and the second
            // then finds it and updates it.
            SetUserParam(_IpRemoteDb, "DefaultPlayerSerialNum", _LsmSerialNum);
            SetUserParam(_IpRemoteDb, "DefaultPlayerNum", _Num);
        }

        /// <summary>An int column of the user's UserParams row (LatestDico, LatestKwGrid ...); -1 when there is none.</summary>
        public int getUserParam(string _Column, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            try
            {
                object value = null;
                // _Column is placed in the SQL text as given, so it must be a UserParams column
                // name. No ID, no row, NULL, a failed query or an error all give -1, the same as a
                // stored -1.
                if (m_ID != -1 && _IpRemoteDb.Scalar(ref value, "SELECT " + _Column + " FROM UserParams WHERE UserID = @1", m_ID) == TorvoLinReturnCode.General.Default.OK
                    && value != null && value != DBNull.Value)
                    return Convert.ToInt32(value);
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            return -1;
        }

        public void setUserParam(string _Column, int _Value, CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            // Public int-only entry to the private upsert.
            SetUserParam(_IpRemoteDb, _Column, _Value);
        }

        #endregion

        #region Quotas

        /// <summary>Number of the online clips (assets) that the user owns, which Rights.MaxClip limits.</summary>
        public int GetNbClips(CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            try
            {
                object value = null;
                // Counts assets, not items. An asset counts once when at least one of its items
                // has Online and Type equal to the 1 passed in and is owned by the user in
                // AssetItemAccess (IsProprio 1). Example: an asset with three such items adds 1.
                if (_IpRemoteDb.Scalar(ref value, "SELECT Count(0) FROM Asset WHERE Exists(SELECT 0 FROM AssetItemAccess, AssetItem "
                    + "WHERE AssetID = Asset.ID AND AssetItem.ID = AssetItemAccess.AssetItemID AND UserID = @1 AND IsProprio = 1 AND Online = @2 AND Type = @3)",
                    m_ID, 1, 1) == TorvoLinReturnCode.General.Default.OK && value != null && value != DBNull.Value)
                    return Convert.ToInt32(value);
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            return 0;
        }

        /// <summary>
        /// Seconds left of the user's transfer allowance (Rights.SecondTransfert) once the durations of
        /// the user's clips in the transfer history (jobs of status 2 or 5, elements of type 0 or 9) are taken.
        /// </summary>
        public int GetRemainingTimeInSecondToTransfert(CIpRemoteDb.CIpRemoteDb _IpRemoteDb)
        {
            int used = 0;
            SqlDataReader reader = null;
            try
            {
                // Each matching history job gives one clip duration, read in its asset's video
                // format.
                if (_IpRemoteDb.Select(ref reader, "SELECT LimitDuration, Asset.VideoFormat FROM Asset, AssetItem, TargetHistoryJob WHERE Asset.ID = AssetItem.AssetID "
                    + "AND AssetItem.ID = TargetHistoryJob.ElementID AND UserID = @1 AND TargetHistoryJob.Status IN (@2, @3) AND ElementType IN (@4, @5)",
                    m_ID, (byte)2, (byte)5, (byte)0, (byte)9) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (reader.Read())
                    {
                        // The TimeCode is built from the asset's VideoFormat byte, set from
                        // LimitDuration, and read back as hours, minutes and seconds, so anything
                        // below a second is not counted. Example: 1 h 2 min 5 s adds 3600 + 120 +
                        // 5 = 3725.
                        TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode duration = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode(reader.GetByte(1));
                        duration.SetIRQ((uint)reader.GetInt32(0));
                        used += duration.Hour * 3600 + duration.Minute * 60 + duration.Second;
                    }
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            finally { if (reader != null) reader.Close(); }
            // After a failed query or an exception, only the rows read so far are subtracted. The
            // result goes negative once the history exceeds the allowance.
            return Rights.SecondTransfert - used;
        }

        #endregion

        #region UserParams writer

        /// <summary>
        /// Upsert of one column: update first, and insert only when the update succeeded and
        /// matched no row, so a failed update inserts nothing.
        /// </summary>
        private void SetUserParam(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, string _Column, object _Value)
        {
            try
            {
                int rows;
                // Any negative ID, not only -1, means there is no row to attach the value to.
                if (m_ID < 0)
                    return;
                if (_IpRemoteDb.Update(out rows, "UPDATE UserParams SET " + _Column + " = @2 WHERE UserID = @1", m_ID, _Value) == TorvoLinReturnCode.General.Default.OK && rows == 0)
                    _IpRemoteDb.Update(out rows, "INSERT INTO UserParams (UserID, " + _Column + ") VALUES (@1, @2)", m_ID, _Value);
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }

        #endregion
    }
}
