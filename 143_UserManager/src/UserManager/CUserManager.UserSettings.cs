/*
 * Reads user and group data from the remote database and keeps the current user's shortcut and
 * setting objects for an IP-Director user manager. GetPublishedGroupIDs and GetAllActiveUsers each
 * take oLock, open a reader through m_IpRemoteDb.Select, copy the rows into a list and close the
 * reader on both the normal and the exception path. Settings follow one path.
 * UpdateUserSettingsFromDB builds m_UserSetting and loads it into memory. The speed updaters write
 * one setting to the database and then reload. Each GetUserSetting overload reads a loaded setting
 * through GetUserSettingNoDB and converts it to the caller's type. The methods log exceptions
 * through CLog and signal failure by returning false, an empty or partial array, or an unchanged
 * ref argument.
 */
using System;
using CLog = Log.CLog;
using CIpRemoteDb;
using Configuration;
using TorvoLinReturnCode;
using MetadataII;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace UserManager
{
    /// <summary>
    /// Manages an IP-Director user
    /// </summary>
    public partial class CUserManager
    {
        /// <summary>
        /// Return the publish element GroupIDs
        /// </summary>
        public int[] GetPublishedGroupIDs(Elements _Element, int _ElementID)
        {
            // Created before the try so that IDs read before an exception are still returned. With
            // no match or a failed query the result is an empty array, not null.
            System.Collections.Generic.List<int> aGroups = new System.Collections.Generic.List<int>();
            try
            {
                // Serialises use of the shared m_IpRemoteDb connection with the other methods of
                // this class that lock the same oLock.
                lock (this.oLock)
                {
                    // Declared outside the inner try so that the finally block can still see and
                    // close a reader that an exception left open.
                    System.Data.SqlClient.SqlDataReader _DataReader = null;
                    try
                    {
                        string sRequest = "";
                        // Each case picks the access table and key column for the element kind.
                        // Every query has the same shape and the same three parameters, so one
                        // Select call below serves them all.
                        switch (_Element)
                        {
                            // Selects active group users that either have their own BinAccess row
                            // for the bin, or are a ParentID in UserTree of a user whose BinAccess
                            // row has IsProprio=0. @3 appears twice and both places take
                            // _ElementID.
                            case Elements.Bin: sRequest = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM BinAccess WHERE BinID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM BinAccess WHERE BinID=@3 AND IsProprio=0))))";
                                 break;
                            // BinTree uses exactly the same BinAccess query as Bin, so a tree and
                            // a bin with the same ID report the same groups.
                            case Elements.BinTree: sRequest = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM BinAccess WHERE BinID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM BinAccess WHERE BinID=@3 AND IsProprio=0))))";
                                 break;
                            // Asset items are matched through AssetItemAccess on AssetItemID, with
                            // the same direct-or-parent rule as bins.
                            case Elements.Asset_Item: sRequest = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM AssetItemAccess WHERE AssetItemID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM AssetItemAccess WHERE AssetItemID=@3 AND IsProprio=0))))";
                                 break;
                            // Event elements are looked up in LogsheetAccess by LogsheetID.
                            case Elements.Event: sRequest = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM LogsheetAccess WHERE LogsheetID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM LogsheetAccess WHERE LogsheetID=@3 AND IsProprio=0))))";
                                 break;
                            // Playlist access is keyed by the PlayListItemID column of
                            // PlaylistAccess.
                            case Elements.Playlist: sRequest = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM PlaylistAccess WHERE PlayListItemID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM PlaylistAccess WHERE PlayListItemID=@3 AND IsProprio=0))))";
                                 break;
                            // Timelines are looked up in TimeLineAccess by TimeLineID.
                            case Elements.TimeLine: sRequest = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM TimeLineAccess WHERE TimeLineID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM TimeLineAccess WHERE TimeLineID=@3 AND IsProprio=0))))";
                                 break;
                            // The three target kinds fall through to one query over TargetAccess,
                            // so they are not told apart here.
                            case Elements.Target:
                            case Elements.Target_Braveren:
                            case Elements.Target_CE:
                               sRequest = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM TargetAccess WHERE TargetID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM TargetAccess WHERE TargetID=@3 AND IsProprio=0))))";
                               break;
                            // KeywordGrid reads KeyWordGridAccess.
                            case Elements.KeywordGrid: sRequest = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM KeyWordGridAccess WHERE KeyWordGridID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM KeyWordGridAccess WHERE KeyWordGridID=@3 AND IsProprio=0))))";
                                break;
                            // Dictionary reads KeyWordTreeAccess.
                            case Elements.Dictionary: sRequest = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM KeyWordTreeAccess WHERE KeyWordTreeID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM KeyWordTreeAccess WHERE KeyWordTreeID=@3 AND IsProprio=0))))";
                                break;
                            // Layout reads LayOutAccess by LayOutID.
                            case Elements.Layout: sRequest = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM LayOutAccess WHERE LayOutID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM LayOutAccess WHERE LayOutID=@3 AND IsProprio=0))))";
                                break;
                            // ToolBar reads ToolBarAccess by ToolBarID.
                            case Elements.ToolBar: sRequest = "SELECT ID, Name FROM Users WHERE Type = @1 AND Status=@2 AND (ID IN(SELECT UserID FROM ToolBarAccess WHERE ToolBarID=@3) OR (ID IN(SELECT ParentID FROM UserTree WHERE ChildID IN(SELECT UserID FROM ToolBarAccess WHERE ToolBarID=@3 AND IsProprio=0))))";
                                break;
                            default:
                                break;
                        }

                        // The arguments bind in order to @1 (the Group user type as a byte), @2
                        // (the Active status as a byte) and @3 (_ElementID). Rows are read only
                        // when the call returns the OK code, so any other code gives an empty
                        // array.
                        if (this.m_IpRemoteDb.Select(ref _DataReader, sRequest, (byte)CDefinitionUser.UserType.Group, (byte)CDefinitionUser.UserStatus.Active, _ElementID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            // Only column 0, the user ID, is kept. The Name column is selected but
                            // not read.
                            while (_DataReader.Read())
                                aGroups.Add(_DataReader.GetInt32(0));
                        }
                        // Normal-path close. Because of it, the finally block below only acts when
                        // an exception skipped this step.
                        if (_DataReader != null)
                        {
                            _DataReader.Close();
                            _DataReader = null;
                        }
                    }
                    catch (System.Exception e)
                    {
                        // The exception is logged and not rethrown, so the caller gets the IDs
                        // read up to the failure.
                        CLog.Log.AddException(m_LogType, e);
                    }
                    finally
                    {
                        // The reader is still non-null here only when an exception struck between
                        // Select and the close above. It is then closed and an error line is
                        // logged.
                        if (_DataReader != null)
                        {
                            CLog.Log.AddError(m_LogType, "CUser -- GetGroupsOfVisibility -- _DataReader was still opened!! It has been closed.");
                            _DataReader.Close();
                            _DataReader = null;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // Catches failures outside the inner try, such as while taking the lock.
                CLog.Log.AddException(m_LogType, e);
            }
            // For example, two matching groups with IDs 4 and 9 give a two-element array. The
            // order is whatever the database returns, since the query has no ORDER BY.
            return aGroups.ToArray();
        }


        /// <summary>
        /// Gets all Active IP-Director users
        /// </summary>
        /// <returns>Returns an array of users containing ID, name and surname.</returns>
        public CUser[] GetAllActiveUsers()
        {
            // Created before the try so that a failure part-way through still returns the users
            // already built.
            System.Collections.Generic.List<CUser> users = new System.Collections.Generic.List<CUser>();
            try
            {
                lock (this.oLock)
                {
                    System.Data.SqlClient.SqlDataReader _DataReader = null;
                    try
                    {
                        // Only Standard, Active users are returned, sorted by Login. Group
                        // accounts are excluded by the Type filter.
                        string sRequest = "SELECT ID, Login, Name, Surname FROM Users WHERE Type=@1 AND Status = @2 ORDER BY Login";
                        // Two parameters only: @1 is the Standard type and @2 the Active status,
                        // both cast to byte. A non-OK return code skips the loop and yields an
                        // empty array.
                        if (this.m_IpRemoteDb.Select(ref _DataReader, sRequest, (byte)CDefinitionUser.UserType.Standard, (byte)CDefinitionUser.UserStatus.Active) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            while (_DataReader.Read())
                            {
                                // A new CUser is made for each row. Any of Login, Name or Surname
                                // that is DBNull keeps the value the CUser constructor gives it.
                                CUser user = new CUser();
                                // ID is read without a DBNull check. A null ID would throw, be
                                // logged below and end the loop with the users read so far.
                                user.ID = _DataReader.GetInt32(0);
                                if (!_DataReader.IsDBNull(1))
                                    user.Login = _DataReader.GetString(1);
                                if (!_DataReader.IsDBNull(2))
                                    user.Name = _DataReader.GetString(2);
                                if (!_DataReader.IsDBNull(3))
                                    user.Surname = _DataReader.GetString(3);
                                users.Add(user);
                            }
                        }
                        // Same close pattern as GetPublishedGroupIDs: the reader is closed here
                        // normally, and by the finally block only after an exception.
                        if (_DataReader != null)
                        {
                            _DataReader.Close();
                            _DataReader = null;
                        }
                    }
                    catch (System.Exception e)
                    {
                        // Logged and swallowed; the users added before the failure remain in the
                        // list.
                        CLog.Log.AddException(m_LogType, e);
                    }
                    finally
                    {
                        if (_DataReader != null)
                        {
                            CLog.Log.AddError(m_LogType, "CUser -- GetPublishedGroupIDs -- _DataReader was still opened!! It has been closed.");
                            _DataReader.Close();
                            _DataReader = null;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            // For example, three active standard users with logins "b", "a" and "c" come back in
            // the order a, b, c.
            return users.ToArray();
        }

        /// <summary>
        /// Each Swop property returns the field's ArrayList reference, not a copy. Callers
        /// therefore share the same list this object holds, and none of these getters takes oLock.
        /// </summary>
        public System.Collections.ArrayList SwopMixDurations
        {
            get
            {
                return m_SwopMixDurations;
            }
        }
        /// <summary>
        /// Returns m_SwopAudioConfiguration as is, including null if the field is unset.
        /// </summary>
        public System.Collections.ArrayList SwopAudioConfiguration
        {
            get
            {
                return m_SwopAudioConfiguration;
            }
        }

        /// <summary>
        /// Same shared-reference rule as SwopMixDurations.
        /// </summary>
        public System.Collections.ArrayList SwopAudioName
        {
            get
            {
                return m_SwopAudioName;
            }
        }

        /// <summary>
        /// Same shared-reference rule as the other Swop properties.
        /// </summary>
        public System.Collections.ArrayList SwopConfigID
        {
            get
            {
                return m_SwopConfigID;
            }
        }

        /// <summary>
        /// Startup wrapper. UpdateUserShortcutsFromDB already catches and logs its own exceptions
        /// and returns false. This wrapper discards that result, so a failed load leaves
        /// m_UserShortCut as it was.
        /// </summary>
        private void InitUserShortcut()
        {
            try
            {
                UpdateUserShortcutsFromDB();
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Updates the user shortcuts from DB
        /// </summary>
        /// <returns>true if successful</returns>
        public bool UpdateUserShortcutsFromDB()
        {
            try
            {
                lock (this.oLock)
                {
                    // If the connection object is missing, Init(false) is called first, before the
                    // status check.
                    if (this.m_IpRemoteDb == null)
                        this.Init(false);
                    // A live connection is required. The exception thrown here goes to the catch
                    // below, which logs it and returns false, so m_UserShortCut keeps its previous
                    // value.
                    if (m_IpRemoteDb.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                        throw new System.ApplicationException("No DB connection in UpdateUserShortcutsFromDB");
                    // User IDs below 1 are rejected, for example 0.
                    if (this.UserID < 1)
                        throw new System.ApplicationException("Invalid UserID in UpdateUserShortcutsFromDB()");
                    // Replaces the whole shortcut object rather than updating it in place. It is
                    // constructed with the connection and the current UserID.
                    m_UserShortCut = new UserShortCut(this.m_IpRemoteDb, this.UserID);
                }
                // true means only that none of the steps above raised an exception.
                return true;
            }
            catch (System.Exception e)
            {
                // Covers both the precondition exceptions above and any failure inside the
                // UserShortCut constructor.
                CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }


        /// <summary>
        /// Same wrapper pattern as InitUserShortcut: the bool result is dropped, and a failed
        /// reload leaves m_UserSetting unchanged.
        /// </summary>
        private void InitUserSetting()
        {
            try
            {
                UpdateUserSettingsFromDB();
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Updates the user settings from DB
        /// </summary>
        /// <returns>true if successful</returns>
        public bool UpdateUserSettingsFromDB()
        {
            try
            {
                lock (this.oLock)
                {
                    // Same preconditions as UpdateUserShortcutsFromDB: a connection (obtained
                    // through Init(false) if missing), CONNECTED status, and a UserID of at least
                    // 1.
                    if (this.m_IpRemoteDb == null)
                        this.Init(false);
                    if (m_IpRemoteDb.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                        throw new System.ApplicationException("No DB connection in UpdateUserSettingsFromDB()");
                    if (this.UserID < 1)
                        throw new System.ApplicationException("Invalid UserID in UpdateUserSettingsFromDB()");
                    // m_UserSetting is replaced before loading. If LoadUserSettingsIntoMemory then
                    // throws, the new object stays in place and the method returns false.
                    m_UserSetting = new UserSetting(this.m_IpRemoteDb, this.UserID);
                    // Loading happens inside the lock, so methods that also take oLock never run
                    // between the replacement and the load.
                    m_UserSetting.LoadUserSettingsIntoMemory();
                }
                return true;
            }
            catch (System.Exception e)
            {
                // The GetUserSetting overloads only see the new data after this method has
                // returned true.
                CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }

        /// <summary>
        /// Set plyer's preferred F+FSpeed 
        /// </summary>
        /// <param name="num">numerator of speed</param>
        /// <param name="den">denominator of speed</param>
        /// <returns>bool</returns>
        public bool UpdateFFSpeed(ushort num, ushort den)
        {
            try
            {
                // Packs the speed into one int: the numerator times 65536 (so shifted into the
                // upper 16 bits) plus the denominator in the lower 16 bits. For example, num 2 and
                // den 1 give 2*65536+1 = 131073. The VarSpeed overload of GetUserSetting reverses
                // this by dividing by 65536.
                Settings.Setting _UpdatedSetting = new Settings.FFSpeedSetting(Settings.CSettingInfo.SettingsID.TRANSPORT_FF_SPEED, "", false, Convert.ToInt32(num * 65536 + den), true);

                // Writes to the database first. If that fails, the in-memory settings are left as
                // they were and false is returned. If m_UserSetting is null the call throws, and
                // the catch turns that into false.
                if (this.m_UserSetting.UpdateUserSettingInDB(_UpdatedSetting))
                {
                    // Reloads every setting, not just this one, so GetUserSetting returns the new
                    // speed straight away. This step does not take oLock.
                    this.m_UserSetting.LoadUserSettingsIntoMemory();
                    return true;
                 }
                else
                    return false;
            }
            catch (Exception e)
            {
                // Logged and reported as false. The database may already hold the new value if
                // only the reload threw.
                CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }
      
        /// <summary>
        /// Set plyer's preferred F-R Speed 
        /// </summary>
        /// <param name="num">numerator of speed</param>
        /// <param name="den">denominator of speed</param>
        /// <returns>bool</returns>
        public bool UpdateFRSpeed(ushort num, ushort den)
        {
            try
            {
                // Same packing and the same FFSpeedSetting type as UpdateFFSpeed; only the
                // TRANSPORT_FR_SPEED ID differs. For example, num 1 and den 2 give 65538.
                Settings.Setting _UpdatedSetting = new Settings.FFSpeedSetting(Settings.CSettingInfo.SettingsID.TRANSPORT_FR_SPEED, "", false, Convert.ToInt32(num * 65536 + den), true);

                // As with UpdateFFSpeed, the database write comes first and a reload follows only
                // on success.
                if (this.m_UserSetting.UpdateUserSettingInDB(_UpdatedSetting))
                {
                    this.m_UserSetting.LoadUserSettingsIntoMemory();
                    return true;
                }
                else
                    return false;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }


        #region GetUserSetting

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.PlayListCopyMove setting)
        {
            try
            {
                // Without a loaded m_UserSetting the ref argument is left untouched, so whatever
                // value the caller passes in acts as the default. The same holds for every
                // overload below.
                if (m_UserSetting != null)
                {
                    // Reads through m_UserSetting without taking oLock. A null result means no
                    // setting is available for this ID.
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        // Placeholder that GetSetting may replace through the ref. It is only used
                        // when GetSetting returns true.
                        object settingValue = new object();
                        // The ID picks which setting is read, and the SettingType tells GetSetting
                        // which form to return. The caller's value changes only when GetSetting
                        // returns true. The object is then unboxed to PlayListCopyMove; a value
                        // that does not unbox to this enum throws InvalidCastException, which the
                        // catch logs.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.CopyMoveMethod, ref settingValue))
                            setting = (Settings.CSettingList.PlayListCopyMove)settingValue;
                    }
                }
            }
            catch (System.Exception e)
            {
                // Exceptions are logged only. A caller cannot tell a failure from a missing
                // setting except by seeing its value unchanged.
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.AuxAudioTrackOP setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Requests the AuxAudioTrackOutput form and unboxes it to AuxAudioTrackOP.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.AuxAudioTrackOutput, ref settingValue))
                            setting = (Settings.CSettingList.AuxAudioTrackOP)settingValue;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.AudioEffectType setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Requests the AudioEffectType form; on success it is unboxed to the enum
                        // of the same name.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.AudioEffectType, ref settingValue))
                            setting = (Settings.CSettingList.AudioEffectType)settingValue;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.LinkAudioVideoEffect setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Requests the LinkAudioVideoEffect form.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.LinkAudioVideoEffect, ref settingValue))
                            setting = (Settings.CSettingList.LinkAudioVideoEffect)settingValue;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.KeyOutput setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Requests the KeyOutput form.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.KeyOutput, ref settingValue))
                            setting = (Settings.CSettingList.KeyOutput)settingValue;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.PlayListActionTakenOnStop setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Requests the PlayListActionTakenOnStop form.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.PlayListActionTakenOnStop, ref settingValue))
                            setting = (Settings.CSettingList.PlayListActionTakenOnStop)settingValue;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.PlayListDefTransport setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Requests the PlayListDefTransport form.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.PlayListDefTransport, ref settingValue))
                            setting = (Settings.CSettingList.PlayListDefTransport)settingValue;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.PlayListRemainingTime setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Requests the PlayListRemainingTime form.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.PlayListRemainingTime, ref settingValue))
                            setting = (Settings.CSettingList.PlayListRemainingTime)settingValue;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.PlayListInsertMode setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Requests the PlayListInsertMode form.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.PlayListInsertMode, ref settingValue))
                            setting = (Settings.CSettingList.PlayListInsertMode)settingValue;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.PlayListStartMode setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Requests the PlayListStartMode form.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.PlayListStartMode, ref settingValue))
                            setting = (Settings.CSettingList.PlayListStartMode)settingValue;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.VideoEffectType setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Requests the VideoEffectType form.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.VideoEffectType, ref settingValue))
                            setting = (Settings.CSettingList.VideoEffectType)settingValue;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.ViewXTStructure setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Requests the ViewXTStructure form.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.ViewXTStructure, ref settingValue))
                            setting = (Settings.CSettingList.ViewXTStructure)settingValue;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.GeneralDateFormat setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Requests the GeneralDateFormat form.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.GeneralDateFormat, ref settingValue))
                            setting = (Settings.CSettingList.GeneralDateFormat)settingValue;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.GeneralFreetextSearchBehaviour setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Requests the GeneralFreetextSearchBehaviour form.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.GeneralFreetextSearchBehaviour, ref settingValue))
                            setting = (Settings.CSettingList.GeneralFreetextSearchBehaviour)settingValue;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.GPITypeOnMark setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Requests the GPITypeOnMark form.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.GPITypeOnMark, ref settingValue))
                            setting = (Settings.CSettingList.GPITypeOnMark)settingValue;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.ClipDisplay setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Requests the ClipDisplay form.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.ClipDisplay, ref settingValue))
                            setting = (Settings.CSettingList.ClipDisplay)settingValue;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.ViewFileStructure setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Requests the ViewFileStructure form.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.ViewFileStructure, ref settingValue))
                            setting = (Settings.CSettingList.ViewFileStructure)settingValue;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.InfoField setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Requests the InfoField form.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.InfoField, ref settingValue))
                            setting = (Settings.CSettingList.InfoField)settingValue;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.CapacityUnit setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Requests the CapacityUnit form.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.CapacityUnit, ref settingValue))
                            setting = (Settings.CSettingList.CapacityUnit)settingValue;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.StreamOverlap setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Requests the StreamOverlap form.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.StreamOverlap, ref settingValue))
                            setting = (Settings.CSettingList.StreamOverlap)settingValue;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.CapacityType setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Requests the CapacityType form.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.CapacityType, ref settingValue))
                            setting = (Settings.CSettingList.CapacityType)settingValue;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.TimeUnit setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Requests the TimeUnit form.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.TimeUnit, ref settingValue))
                            setting = (Settings.CSettingList.TimeUnit)settingValue;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.CSettingList.ModeId setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Requests the ModeId form.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.ModeId, ref settingValue))
                            setting = (Settings.CSettingList.ModeId)settingValue;
                    }
                }
            }
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        
        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref Settings.VarSpeed setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Unlike the enum overloads, this passes the setting's own Type, and the
                        // result is built from _Setting.Value rather than settingValue. Value /
                        // 65536 gives the numerator and the remainder gives the denominator. For
                        // example, 131073 gives 2 and 131073 - 2*65536 = 1, the reverse of the
                        // packing in UpdateFFSpeed. Both parts are cast to short.
                        if (_Setting.GetSetting(_Setting.Type, ref settingValue))
                            setting = new Settings.VarSpeed((short)(Convert.ToInt32(_Setting.Value) / 65536), (short)(Convert.ToInt32(_Setting.Value) - ((short)(Convert.ToInt32(_Setting.Value) / 65536)) * 65536));
                     }
                }
            }
            
            catch (System.Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref TimeCode setting)
        {
            try
            {
                if (m_UserSetting != null)
                {
                    Settings.Setting _Setting = m_UserSetting.GetUserSettingNoDB(id);
                    if (_Setting != null)
                    {
                        object settingValue = new object();
                        // Tries the Durationstr form first and falls back to Timestr only when
                        // that returns false. If neither succeeds, the argument keeps the caller's
                        // value.
                        if (_Setting.GetSetting(Settings.Setting.SettingType.Durationstr, ref settingValue))
                        {
                            // Duration text is the seconds, an "s" in either case, then the Tenth
                            // value. For example, "12s15" gives 12 seconds and a Tenth of 15.
                            String sS = (String)settingValue;
                            // If the text has no "s", IndexOf returns -1 and Substring throws
                            // ArgumentOutOfRangeException, which the catch logs.
                            int Seconds = Convert.ToInt32(sS.Substring(0, sS.ToLower().IndexOf("s")));
                            // Seconds are capped at 59. An out-of-range part returns early and
                            // leaves the caller's value as passed.
                            if (Seconds > 59)
                                return;
                            // Takes everything after the first "s" up to the end of the string.
                            int Tenth = Convert.ToInt32(sS.Substring(sS.ToLower().IndexOf("s") + 1, sS.Length - sS.ToLower().IndexOf("s") - 1));
                            // Tenth is capped at 29, so "12s30" returns without changing the
                            // argument.
                            if (Tenth > 29)
                                return;
                            // A new TimeCode is assigned only after both parts pass their checks,
                            // so no partial value ever reaches the caller.
                            setting = new TimeCode();
                            // Hours and minutes are zero. The seconds and Tenth go into the third
                            // and fourth arguments, and the last argument is false.
                            setting.SetDateTime(0, 0, (uint)Seconds, (uint)Tenth, false);
                        }
                        else if (_Setting.GetSetting(Settings.Setting.SettingType.Timestr, ref settingValue))
                        {
                            String sS = (String)settingValue;
                            // Expects a fixed 11-character layout with two digits at each of
                            // positions 0, 3, 6 and 9, for example "10:20:30:15". The characters
                            // at positions 2, 5 and 8 are skipped without being checked.
                            if (sS.Length != 11)
                                return;
                            // Hours above 23 return early.
                            int hH = Convert.ToInt32(sS.Substring(0, 2));
                            if (hH > 23)
                                return;
                            // Minutes above 59 return early.
                            int mM = Convert.ToInt32(sS.Substring(3, 2));
                            if (mM > 59)
                                return;
                            // Seconds above 59 return early.
                            int sE = Convert.ToInt32(sS.Substring(6, 2));
                            if (sE > 59)
                                return;
                            // The last pair is capped at 29, the same limit as Tenth in the
                            // duration form.
                            int tH = Convert.ToInt32(sS.Substring(9, 2));
                            if (tH > 29)
                                return;
                            // Built only after all four parts pass. For example, "10:20:30:15"
                            // becomes hours 10, minutes 20, seconds 30 and a last part of 15.
                            setting = new TimeCode();
                            setting.SetDateTime((uint)hH, (uint)mM, (uint)sE, (uint)tH, false);
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // Non-numeric digits make Convert.ToInt32 throw FormatException, which is logged
                // here, and the argument keeps the caller's value.
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Retrives a setting from user preference
        /// </summary>
        /// <param name="id">ID of the setting (in localized supported!)</param>
        /// <param name="setting">returned copy of element definition</param>
        public void GetUserSetting(Settings.CSettingInfo.SettingsID id, ref PlayListSettings.CSettings setting)
        {
            // Forwards to the overload that also takes a group type, fixing that type to PlayList.
            // The enum value is converted to short and then to byte.
            GetUserSetting(id, (byte)(short)CDefinitionGroup.GroupType.PlayList, ref setting);
        }

        #endregion
    }
}
