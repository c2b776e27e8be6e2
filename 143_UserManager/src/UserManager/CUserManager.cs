/*
 * Manages the current user's session and answers permission questions for the user interface. A
 * user is authenticated in one of three ways: a modal login dialog, a login and password, or a
 * user ID. Each successful path loads that user's settings, shortcuts, visibility groups and
 * default playlist. Most permission checks grant everything to admins. Otherwise they delegate to
 * m_CurrentUser and pass m_IpRemoteDb so it can query the database; some first map hardware
 * identifiers (serial number, channel, camera letter, machine number) to database IDs. Shared
 * state is guarded by oLock, and most methods log exceptions through CLog and return false instead
 * of throwing.
 */
using System;
using CLog = Log.CLog;

using RenlaNix;


using TorvoLinReturnCode;
using IpdDataObject;
using System.Windows.Forms;
using CIpRemoteDb;
using CAVSP;
using Configuration;

namespace UserManager
{
    public partial class CUserManager
    {
        #region public method
        #region authentify
        /// <summary>
        /// Convenience overload for callers that do not track a session: it supplies a local
        /// session ID of 0 and forwards to the full overload.
        /// </summary>
        public bool AuthentifyUser(Control _Parent, frmLogin.LoginMode _LoginMode, out frmLogin.ReadOnlyMode _ReadOnlyMode)
        {
            int _SessionID = 0;
            return AuthentifyUser(_Parent, _LoginMode, ref _SessionID, out _ReadOnlyMode);
        }

        /// <summary>
        /// Returns true if a user is already authenticated or the dialog closes with OK, and false
        /// on cancel or any exception. The result is true on OK even when m_CurrentUser.ID stays at
        /// -1; in that case the post-login setup is skipped. _ReadOnlyMode defaults to Edit and
        /// changes only in WithReadOnly mode.
        /// </summary>
        public bool AuthentifyUser(Control _Parent, frmLogin.LoginMode _LoginMode, ref int _SessionID, out frmLogin.ReadOnlyMode _ReadOnlyMode)
        {
            frmLogin l_FrmLogin;
            _ReadOnlyMode = frmLogin.ReadOnlyMode.Edit;
            try
            {
                lock (oLock)
                {
                    // The queued call runs asynchronously on the parent control's thread, so it
                    // does not block while oLock is held. It is made on every call, before the
                    // already-authenticated check.
                    if (f != null && _Parent != null)
                    {
                        _Parent.BeginInvoke(new UserChangedHandler(f), m_CurrentUser.ID);
                    }
                    if (IsUserAuthentified)
                    {
                        return true;
                    }

                    // The dialog works directly on m_CurrentUser, so a successful login fills the
                    // same CUser instance that the permission checks read.
                    l_FrmLogin = new frmLogin(m_CurrentUser, m_IpRemoteDb, _LoginMode);
                    if (m_SpecialLogin != null && m_SpecialPassword != null)
                    {
                        l_FrmLogin.SpecialLogin = m_SpecialLogin;
                        l_FrmLogin.SpecialPassword = m_SpecialPassword;
                    }
                }
                // The modal dialog runs outside oLock, matching the pattern used in
                // ChangePassword.
                if (l_FrmLogin != null)
                {
                    if (_Parent != null)
                    {
                        l_FrmLogin.ShowDialog(_Parent);
                    }
                    else
                    {
                        l_FrmLogin.ShowDialog();
                    }
                }
                // The lock is taken again because InitAfterLogin and the session parameters change
                // shared state after the user has closed the dialog.
                lock (oLock)
                {
                    if (l_FrmLogin != null)
                    {
                        if (l_FrmLogin.DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            if (m_CurrentUser.ID > -1)
                            {
                                // Setup runs only when the dialog has left a real user ID; -1
                                // means no user was loaded.
                                InitAfterLogin();
                                if (_LoginMode == frmLogin.LoginMode.WithReadOnly)
                                {
                                    _ReadOnlyMode = l_FrmLogin.ReadOnly;
                                }
                            }
                            if (g != null)
                            {
                                // Session parameters are cleared only when g is set, and before g
                                // is queued with the new user ID.
                                m_SessionParameter.ClearAll();
                                if (_Parent != null)
                                    _Parent.BeginInvoke(new UserHasChangedHandler(g), m_CurrentUser.ID);
                            }
                            if (l_FrmLogin != null)
                                l_FrmLogin.Dispose();

                            return true;
                        }
                        else
                        {
                            if (l_FrmLogin != null)
                                l_FrmLogin.Dispose();
                            return false;
                        }
                    }

                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        /// <summary>
        /// Loads per-user data in a fixed order: settings, shortcuts, visibility groups, then the
        /// default playlist. If an earlier step throws, the outer catch skips all later steps.
        /// </summary>
        private void InitAfterLogin()
        {
            try
            {
                InitUserSetting();
                InitUserShortcut();
                LoadGetGroupsOfVisibility();
                // The playlist lookup has its own try, so its failure is logged without touching
                // the data already loaded by the earlier steps.
                try
                {
                    m_defaultPlaylist = m_CurrentUser.getDefaultPlayList(m_IpRemoteDb);
                    if (m_defaultPlaylist != null)
                    {
                        // The ID of the default playlist found at login is stored in
                        // m_OldDefaultPlayListID.
                        m_OldDefaultPlayListID = m_defaultPlaylist.ID.Value;
                        m_defaultPlaylistIsNullAndIKnowIt = false;
                    }
                    else
                    {
                        // The flag records that the lookup ran and found no playlist.
                        // m_OldDefaultPlayListID is 0 here, while DisconnectUser sets it to -1.
                        // This tells "logged in without a default" apart from "logged out".
                        m_defaultPlaylistIsNullAndIKnowIt = true;
                        m_OldDefaultPlayListID = 0;
                    }
                }
                catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }

        /// <summary>
        /// Shows the login dialog in Classic mode with a session ID of -1, and discards the
        /// read-only result.
        /// </summary>
        public bool AuthentifyUser(Control _Parent)
        {
            bool l_Result = false;
            try
            {
                int l_SessionID = -1;
                frmLogin.ReadOnlyMode l_ReadOnlyMode; l_Result = AuthentifyUser(_Parent, frmLogin.LoginMode.Classic, ref l_SessionID, out l_ReadOnlyMode);
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            return l_Result;
        }

        /// <summary>
        /// Authenticates without a dialog or oLock, and queues neither f nor g. On success it runs
        /// the same per-user setup as the dialog path.
        /// </summary>
        public bool AuthentifyUser(string _Login, string _Password)
        {
            bool l_Result = false;
            try
            {
                if (m_CurrentUser.Authentify(_Login, _Password, m_IpRemoteDb))
                {
                    InitAfterLogin();
                    l_Result = true;
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            return l_Result;
        }

        /// <summary>
        /// Same as the login/password overload, but the user is looked up by ID alone.
        /// </summary>
        public bool AuthentifyUserWithID(int _ID)
        {
            bool l_Result = false;
            try
            {
                if (m_CurrentUser.AuthentifyWithID(_ID, m_IpRemoteDb))
                {
                    InitAfterLogin();
                    l_Result = true;
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            return l_Result;
        }

        /// <summary>
        /// Marks the current user as an admin without a database check or InitAfterLogin, using a
        /// fixed login string. After this, every check with an IsAdmin shortcut returns true.
        /// </summary>
        public void ForceAdminConnection()
        {
            try
            {
                m_CurrentUser.Login = "TORBETOR Administrator";
                m_CurrentUser.IsAdmin = true;
                m_CurrentUser.IsAuthentifiedFromService = true;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }

        /// <summary>
        /// Creates a database connection if none exists (for example after Dispose set it to null).
        /// It then replaces m_UserSetting with a fresh object loaded with default settings.
        /// </summary>
        public void ForceDefaultSettings()
        {
            try
            {
                if (m_IpRemoteDb == null)
                {
                    m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("UserManager", m_LogType);
                }

                // This section locks the m_IpRemoteDb object itself, not oLock.
                lock (m_IpRemoteDb)
                {
                    m_UserSetting = new UserSetting(m_IpRemoteDb);
                    m_UserSetting.LoadDefaultSettings();
                }

            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }

        /// <summary>
        /// Returns true whenever CUser.TmpConnexion completes without throwing; an exception is
        /// logged and yields false.
        /// </summary>
        public bool TmpConnexion()
        {
            try
            {
                m_CurrentUser.TmpConnexion();
                return true;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        #region change passwords
        /// <summary>
        /// Returns false at once when no user is authenticated. Otherwise it returns true only when
        /// the password dialog closes with OK.
        /// </summary>
        public bool ChangePassword()
        {
            frmChangePassword l_FrmChangePassword;
            try
            {
                // The dialog is built while oLock is held but shown after the lock is released, so
                // other oLock callers do not wait for the user to close it.
                lock (oLock)
                {
                    if (!IsUserAuthentified)
                        return false;
                    l_FrmChangePassword = new frmChangePassword(m_CurrentUser, m_IpRemoteDb);
                }

                l_FrmChangePassword.ShowDialog();

                lock (oLock)
                {
                    if (l_FrmChangePassword.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        if (l_FrmChangePassword != null)
                            l_FrmChangePassword.Dispose();
                        return true;
                    }
                    else
                    {
                        if (l_FrmChangePassword != null)
                            l_FrmChangePassword.Dispose();
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        #endregion
        /// <summary>
        /// Replaces the current user with a new, empty CUser and resets both remembered default IDs
        /// to -1. m_defaultPlaylist and the settings objects are not touched here.
        /// </summary>
        public void DisconnectUser()
        {
            try
            {
                lock (oLock)
                {
                    m_CurrentUser = new CUser(); m_OldDefaultPlayListID = -1;
                    m_OldDefaultBinID = -1; ;
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }
        #endregion

        #region layout
        /// <summary>
        /// Loads from "startup.layout" in the application's startup directory. The same path is
        /// used by SaveLayout, so the two stay paired.
        /// </summary>
        public void LoadLayout()
        {
            try
            {
                lock (oLock)
                {
                    m_CurrentUser.LoadLayout(System.Windows.Forms.Application.StartupPath + "\\startup.layout", m_IpRemoteDb);
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }

        public void SaveLayout()
        {
            try
            {
                lock (oLock)
                {
                    m_CurrentUser.SaveLayout(System.Windows.Forms.Application.StartupPath + "\\startup.layout", m_IpRemoteDb);
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }
        #endregion

        /// <summary>
        /// Disposes and also reinitialises the connection database; any exception is swallowed.
        /// </summary>
        public void Dispose()
        {
            try { Dispose(true); }
            catch (Exception) { }
        }

        /// <summary>
        /// Detaches the three event handlers before destroying the connection, so no handler runs
        /// against a torn-down m_IpRemoteDb. Removal with a new delegate instance works because
        /// delegates compare equal by target and method. Exceptions are swallowed without logging.
        /// </summary>
        public void Dispose(bool _DisposeGestConnect)
        {
            try
            {
                lock (oLock)
                {
                    IpClientPlaylistNotify.Event_DataReceived -= new EventHandler(Event_ClipListNotifyDataReceived);
                    IpClientBinNotify.Event_DataReceived -= new EventHandler(Event_IpClientBinNotify);
                    CIpRemoteDb.CIpRemoteDb.EventTestConnectionStatusChanged -= new CIpRemoteDb.CIpRemoteDb.TestConnectionStatusEventHandler(CIpRemoteDb_EventTestConnectionStatusChanged);
                    if (m_IpRemoteDb != null)
                    {
                        m_IpRemoteDb.Destroy();
                        // When the flag is set, ReinitGestConnectDb is called after Destroy and
                        // before the field is cleared.
                        if (_DisposeGestConnect)
                            m_IpRemoteDb.ReinitGestConnectDb();
                        m_IpRemoteDb = null;
                    }
                }
            }
            catch { }
        }
        #endregion

        #region get ressources
        ////////////////////////////////////
        public bool CanViewRessource(int _SerialNum, CIPRemoteConstants.LsmChannelType _ChannelType, byte _Num, bool _CanControl)
        {
            try
            {
                // Chooses by channel type. Players are checked by their number. Recorders are
                // first mapped to a source item ID. Vtr logs an error and denies, and any other
                // type falls through to false.
                if (_ChannelType == CIPRemoteConstants.LsmChannelType.Lsm_Player)
                {
                    return CanViewPlayer(_SerialNum, _Num, _CanControl);
                }
                else if (_ChannelType == CIPRemoteConstants.LsmChannelType.Lsm_Rec)
                {
                    return CanViewSourceItem(GetSourceItemIDFromRecorder(_SerialNum, _Num), _CanControl);
                }
                else if (_ChannelType == CIPRemoteConstants.LsmChannelType.Lsm_Vtr)
                {
                    Log.CLog.Log.AddError(m_LogType, "CanViewRessource not yet defined for Vtr Type");
                    return false;
                }
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        ////////////////////////////////////
        public bool CanViewPlayer(int _SerialNum, char _camera, bool _CanControl)
        {
            try
            {
                // CUtilities.GetCameraID turns the camera letter into the byte number used by the
                // byte overload.
                return CanViewPlayer(_SerialNum, CUtilities.GetCameraID(_camera), _CanControl);
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        ////////////////////////////////////
        public bool CanViewPlayer(int _SerialNum, byte _Num, bool _CanControl)
        {
            // Admins always pass. Other users are checked by CUser without a database argument and
            // without taking oLock.
            try
            {
                if (m_CurrentUser.IsAdmin)
                {
                    return true;
                }
                return m_CurrentUser.CanViewPlayer(_SerialNum, _Num, _CanControl);
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        //////////////////////////////////////
        public bool CanIngestOnRec(int _SerialNum, byte _Num)
        {
            // Maps the recorder channel to its source item, then asks CUser about ingest rights on
            // that item. This check does not start with an IsAdmin test.
            try
            {
                lock (oLock)
                {
                    return m_CurrentUser.CanViewIngestSourceItem(GetSourceItemIDFromRecorder(_SerialNum, _Num), m_IpRemoteDb);
                }
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }

            return false;
        }

        ////////////////////////////////////
        public bool CanViewSourceItem(int _SourceItemID, bool _CanControl)
        {
            // The IsAdmin test runs before the lock, so admins never wait on oLock.
            try
            {
                if (m_CurrentUser.IsAdmin)
                {
                    return true;
                }
                lock (oLock)
                {
                    return m_CurrentUser.CanViewSourceItem(_SourceItemID, _CanControl, m_IpRemoteDb);
                }
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        /// <summary>
        /// Answers whether the user may ingest on at least one source item, with no specific item
        /// given. It returns false when m_CurrentUser is null, when the database is not connected,
        /// or when the query fails.
        /// </summary>
        public bool CanIngestOnSourceItem()
        {
            bool l_result = false;

            object l_SqlQueryResult;
            String l_Sql_Query;

            lock (oLock)
            {
                try
                {
                    if (m_CurrentUser != null)
                    {
                        if (m_CurrentUser.IsAdmin || m_CurrentUser.Rights.ViewAllIngestRec)
                        {
                            l_result = true;
                        }
                        else
                        {
                            if (m_IpRemoteDb.Status == (byte)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                            {
                                l_SqlQueryResult = null;

                                // Sql_IN_GroupID is appended directly after "GroupID ", so it must
                                // complete the WHERE clause with the user's groups. Example: a
                                // count of 2 yields true and a count of 0 yields false.
                                l_Sql_Query = "SELECT Count(*) FROM GroupIngestSourceItemRessource WHERE GroupID " + m_CurrentUser.Sql_IN_GroupID;
                                if (m_IpRemoteDb.Scalar(ref l_SqlQueryResult, l_Sql_Query) == TorvoLinReturnCode.General.Default.OK)
                                {
                                    if (Convert.ToInt32(l_SqlQueryResult) > 0)
                                    {
                                        l_result = true;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
                return l_result;
            }
        }

        ////////////////////////////////////
        public bool CanIngestOnSourceItem(int _SourceItemID)
        {
            try
            {
                lock (oLock)
                {
                    return m_CurrentUser.CanViewIngestSourceItem(_SourceItemID, m_IpRemoteDb);
                }
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }

            return false;
        }

        ////////////////////////////////////
        public bool CanConfigXT(int _storageID)
        {
            try
            {
                if (m_CurrentUser.IsAdmin)
                {
                    return true;
                }
                lock (oLock)
                {
                    return m_CurrentUser.CanConfigureXTServer(_storageID);
                }
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        ////////////////////////////////////
        public bool CanViewTrain(string _RecorderLouthID, bool _CanControl)
        {
            System.Data.SqlClient.SqlDataReader l_DataReader;
            String l_Sql_Query;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_TorbetorReturnCode;
            int l_SelectedSourceItemID;
            lock (oLock)
            {
                l_DataReader = null;
                try
                {
                    if (m_IpRemoteDb.Status == (byte)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                    {
                        l_SelectedSourceItemID = -1;

                        l_Sql_Query = "SELECT SourceItemID FROM MediaItem WHERE LouthID=@1 AND Type=@2 ";
                        l_TorbetorReturnCode = m_IpRemoteDb.Select(ref l_DataReader, l_Sql_Query, _RecorderLouthID, 1);
                        if (l_TorbetorReturnCode == TorvoLinReturnCode.General.Default.OK)
                        {
                            if (l_DataReader.Read())
                            {
                                l_SelectedSourceItemID = l_DataReader.GetInt32(0);
                            }
                            if (l_SelectedSourceItemID != -1)
                            {
                                // CanViewSourceItem takes oLock again. This is allowed because C#
                                // locks are re-entrant on the same thread. The return skips the
                                // Close below, so the finally block closes the reader.
                                return CanViewSourceItem(l_SelectedSourceItemID, _CanControl);
                            }
                        }
                        if (l_DataReader != null)
                        {
                            l_DataReader.Close();
                            l_DataReader = null;
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
                finally
                {
                    // Closes a reader left open by the early return or by an exception, and logs
                    // an error when it does so.
                    if (l_DataReader != null)
                    {
                        CLog.Log.AddError(m_LogType, "CUserManager -- CanViewRessource -- _DataReader was still opened!! It has been closed.");
                        l_DataReader.Close();
                        l_DataReader = null;
                    }
                }
                return false;
            }
        }

        ////////////////////////////////////
        public bool CanViewRecorder(int _SerialNum, char _camera, bool _CanControl)
        {
            // The camera-letter form is passed to CUser unchanged, with the database for its
            // lookup.
            try
            {
                if (m_CurrentUser.IsAdmin)
                {
                    return true;
                }
                lock (oLock)
                {
                    return m_CurrentUser.CanViewRecorder(_SerialNum, _camera, _CanControl, m_IpRemoteDb);
                }
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        ////////////////////////////////////
        public bool CanViewRecorder(int _SerialNum, byte _Num, bool _CanControl)
        {
            // Same check as the letter overload, but the IsAdmin test sits outside the try and the
            // catch sits inside the lock.
            if (m_CurrentUser.IsAdmin)
            {
                return true;
            }
            lock (oLock)
            {
                try
                {
                    return m_CurrentUser.CanViewRecorder(_SerialNum, _Num, _CanControl, m_IpRemoteDb);
                }
                catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
            }
            return false;
        }

        ////////////////////////////////////
        public bool CanViewOnePlayerOrRecorderFromXT(int _SerialNum)
        {
            // True when the user may see at least one player or recorder on the given serial
            // number; admins always pass.
            try
            {
                if (m_CurrentUser.IsAdmin)
                {
                    return true;
                }
                lock (oLock)
                {
                    return m_CurrentUser.CanViewOnePlayerOrRecorderFromXT(_SerialNum, m_IpRemoteDb);
                }
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        ////////////////////////////////////
        public bool CanWriteOnStorage(int _storageID)
        {
            // Admins pass. Otherwise CUser decides using the storage ID and the database.
            try
            {
                if (m_CurrentUser.IsAdmin)
                {
                    return true;
                }
                lock (oLock)
                {
                    return m_CurrentUser.CanWriteOnStorage(_storageID, m_IpRemoteDb);
                }
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
            return false;
        }
        #endregion

        //////////////////cached methods //////////////////

        //////////////////////////////////////////////////   
        public bool CanI(ASSET _Action, params int[] _AsssetIDs)
        {
            // VIEW and SEND_TO_SHORT are allowed on trains, so they skip the train test. Every
            // other action returns false if any asset is a train. The test comes before the
            // IsAdmin check, so admins are refused too.
            try
            {
                switch (_Action)
                {
                    case ASSET.VIEW:
                    case ASSET.SEND_TO_SHORT:
                        //autorize because the user can Play on trains, but can't send on it
                        break;
                    default:
                        //vol train are autorised in db view
                        if (m_CurrentUser.IsThereATrainInAsssetList(m_IpRemoteDb, _AsssetIDs))
                            return false;
                        break;

                }

                if (m_CurrentUser.IsAdmin)
                {
                    return true;
                }

                lock (oLock)
                {
                    // SEND_TO_SHORT has no right of its own and is checked as SEND_VIDEO.
                    if (_Action == ASSET.SEND_TO_SHORT)
                    {
                        return m_CurrentUser.CanI(ASSET.SEND_VIDEO, m_IpRemoteDb, _AsssetIDs);
                    }
                    else
                    {
                        return m_CurrentUser.CanI(_Action, m_IpRemoteDb, _AsssetIDs);
                    }
                }
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        public bool CanI(ASSET_ITEM _Action, params IpdDataObject.AssetItem[] _AsssetItems)
        {
            try
            {
                lock (oLock)
                {
                    //can't make publish or sendto on train
                    if (_Action != ASSET_ITEM.VIEW)
                    {
                        // For any action other than VIEW, an item with LsmID 0 and type ptRecorder
                        // denies the whole request, even for admins.
                        for (int i = 0; i < _AsssetItems.Length; i++)
                        {
                            if (_AsssetItems[i].LsmID.Value == 0 && _AsssetItems[i].Type.Value == CIPRemoteConstants.AssetItemType.ptRecorder)
                                return false;
                        }
                    }
                    if (m_CurrentUser.IsAdmin)
                    {
                        return true;
                    }
                    // CUser checks items by ID, so the IDs are copied out of the objects in their
                    // original order.
                    int[] tmp = new int[_AsssetItems.Length];
                    for (int i = 0; i < _AsssetItems.Length; i++)
                    {
                        tmp[i] = _AsssetItems[i].ID.Value;
                    }
                    return m_CurrentUser.CanI(_Action, m_IpRemoteDb, tmp);
                }
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
            return false;
        }


        ////////////////////////////////////////////////////
        public bool CanI(ASSET_ITEM _Action, params int[] _AsssetItemIDs)
        {
            try
            {
                lock (oLock)
                {
                    // Same train rule as the object overload, but here CUser finds trains among
                    // the IDs through the database.
                    if (_Action != ASSET_ITEM.VIEW && m_CurrentUser.IsThereATrainInAsssetItemList(m_IpRemoteDb, _AsssetItemIDs))
                        return false;
                    if (m_CurrentUser.IsAdmin)
                    {
                        return true;
                    }
                    return m_CurrentUser.CanI(_Action, m_IpRemoteDb, _AsssetItemIDs);
                }
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        ////////////////////////////////////////////////////
        public bool CanI(ASSET_ITEM _Action, IDLSMEx _CIDLSMEx)
        {
            try
            {
                // Publishing or sending a train (LsmID 0) is refused here before the lock. The
                // delegated overload repeats the test.
                if (_Action == ASSET_ITEM.PUBLISH || _Action == ASSET_ITEM.SEND_TO)
                {
                    //impossible for layout train
                    if (_CIDLSMEx.LsmID == 0)
                        return false;
                }
                lock (oLock)
                {
                    // The delegated overload takes oLock again on this thread, which the
                    // re-entrant lock allows.
                    return CanI(_Action, _CIDLSMEx.LsmSerialNum.Value, _CIDLSMEx.LsmID.Value, _CIDLSMEx.Camera.Value);
                }
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        ////////////////////////////////////////////////////
        public bool CanI(ASSET_ITEM _Action, int _SerialNumber, short _LsmID, char _Camera)
        {
            try
            {
                // This refusal comes before the IsAdmin check, so admins also cannot publish or
                // send a train.
                if (_Action == ASSET_ITEM.PUBLISH || _Action == ASSET_ITEM.SEND_TO)
                {
                    //impossible for layout train
                    if (_LsmID == 0)
                        return false;
                }

                if (m_CurrentUser.IsAdmin)
                {
                    return true;
                }

                int l_AssetItemID;
                // A non-zero LsmID is resolved to an asset item ID. If the lookup returns -1, the
                // method falls through to false.
                if (_LsmID != 0)
                {
                    lock (oLock)
                    {
                        l_AssetItemID = GetAssetItemID(_SerialNumber, _LsmID, _Camera);
                        if (l_AssetItemID != -1)
                        {
                            return m_CurrentUser.CanI(_Action, m_IpRemoteDb, l_AssetItemID);
                        }
                    }
                }
                else if (_Action == ASSET_ITEM.VIEW)
                {
                    return CanViewRecorder(_SerialNumber, CUtilities.GetCameraID(_Camera), false);
                }
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        ////////////////////////////////////////////////////
        public bool CanI(BIN _Action, params int[] _BinIDs)
        {
            try
            {
                // Admins pass. Otherwise CUser checks every bin ID against the database.
                if (m_CurrentUser.IsAdmin)
                {
                    return true;
                }
                lock (oLock)
                {
                    return m_CurrentUser.CanI(_Action, m_IpRemoteDb, _BinIDs);
                }
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        ////////////////////////////////////////////////////
        public bool CanI(ABROLL _Action, params int[] _ABRollIDs)
        {
            try
            {
                // Same admin-then-CUser pattern, applied to AB roll IDs.
                if (m_CurrentUser.IsAdmin)
                {
                    return true;
                }
                lock (oLock)
                {
                    return m_CurrentUser.CanI(_Action, m_IpRemoteDb, _ABRollIDs);
                }
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        ////////////////////////////////////////////////////
        public bool CanI(DIRECTORYOp _Action, int _DirectoryID)
        {
            // Passes _ByStorageID as false.
            return CanI(_Action, _DirectoryID, false);
        }
        ////////////////////////////////////////////////////
        public bool CanI(DIRECTORYOp _Action, int _DirectoryID, bool _ByStorageID)
        {
            try
            {
                // Admins pass. Otherwise the ID and the _ByStorageID flag go to CUser unchanged.
                if (m_CurrentUser.IsAdmin)
                {
                    return true;
                }
                lock (oLock)
                {
                    return m_CurrentUser.CanI(_Action, m_IpRemoteDb, _DirectoryID, _ByStorageID);
                }
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        ////////////////////////////////////////////////////
        public bool CanI(PLAYLIST _Action, params int[] _PLIDs)
        {
            try
            {
                // Admins pass. Otherwise the playlist IDs are checked by CUser.
                if (m_CurrentUser.IsAdmin)
                {
                    return true;
                }
                lock (oLock)
                {
                    return m_CurrentUser.CanI(_Action, m_IpRemoteDb, _PLIDs);
                }
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        ////////////////////////////////////////////////////    
        public bool CanI(PLAYLIST _Action, UInt32 _MachineID, int _MulticamPLID)
        {
            try
            {
                if (m_CurrentUser.IsAdmin)
                {
                    return true;
                }
                lock (oLock)
                {
                    if (m_IpRemoteDb.Status == (byte)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                    {
                        Object l_SqlQueryResult = null;
                        int l_PlaylistID = -1;
                        if (m_IpRemoteDb.Scalar(ref l_SqlQueryResult,
                        "SELECT ID FROM Playlist WHERE LsmSerialNum=(SELECT SerialNumber from Storage where RoutageMachineNum=@1 AND Type=@2) AND LsmPlaylistNum=@3",
                        (int)_MachineID,
                        (byte)1,
                        _MulticamPLID) == TorvoLinReturnCode.General.Default.OK)
                        {
                            // A missing row or a NULL value leaves the result false. The method
                            // also returns false when the database is not connected or the query
                            // fails.
                            if (l_SqlQueryResult != null && l_SqlQueryResult != System.DBNull.Value)
                            {
                                l_PlaylistID = Convert.ToInt32(l_SqlQueryResult);
                                return m_CurrentUser.CanI(_Action, m_IpRemoteDb, l_PlaylistID);
                            }
                        }
                    }
                }
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        ////////////////////////////////////////////////////

        public bool CanIDeleteAPlaylist()
        {
            return m_CurrentUser.IsAdmin ||
                    (((m_CurrentUser.Rights.PlayListAll & (byte)RIGHTTYPE.COF) == (byte)RIGHTTYPE.COF) ||
                        ((m_CurrentUser.Rights.PlayListGroup & (byte)RIGHTTYPE.COF) == (byte)RIGHTTYPE.COF) ||
                            ((m_CurrentUser.Rights.PlayListUser & (byte)RIGHTTYPE.COF) == (byte)RIGHTTYPE.COF));
        }

        ////////////////////////////////////////////////////  
        public bool CanI(TIMELINE _Action, params int[] _TLIDs)
        {
            // Admins pass. Otherwise the timeline IDs are checked by CUser.
            try
            {
                if (m_CurrentUser.IsAdmin)
                {
                    return true;
                }
                lock (oLock)
                {
                    return m_CurrentUser.CanI(_Action, m_IpRemoteDb, _TLIDs);
                }
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        ////////////////////////////////////////////////////  
        public bool CanI(TIMELINE _Action, UInt32 _MachineID, int _MulticamTLNum)
        {
            try
            {
                if (m_CurrentUser.IsAdmin)
                {
                    return true;
                }
                lock (oLock)
                {
                    if (m_IpRemoteDb.Status == (byte)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                    {
                        Object l_SqlQueryResult = null;
                        int l_PlaylistID = -1;
                        if (m_IpRemoteDb.Scalar(ref l_SqlQueryResult,
                        "SELECT ID FROM TimeLine WHERE LsmSerialNum=(SELECT SerialNumber from Storage where RoutageMachineNum=@1 AND Type=@2) AND LsmTimeLineNum=@3",
                        (int)_MachineID,
                        (byte)1,
                        _MulticamTLNum) == TorvoLinReturnCode.General.Default.OK)
                        {
                            if (l_SqlQueryResult != null && l_SqlQueryResult != System.DBNull.Value)
                            {
                                l_PlaylistID = Convert.ToInt32(l_SqlQueryResult);
                                return m_CurrentUser.CanI(_Action, m_IpRemoteDb, l_PlaylistID);
                            }
                        }
                    }
                }
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
            return false;
        }

        ////////////////////////////////////////////////////  
        public bool CanIDeleteATimeline()
        {
            return m_CurrentUser.IsAdmin ||
                    (((m_CurrentUser.Rights.TimelineAll & (byte)RIGHTTYPE.COF) == (byte)RIGHTTYPE.COF) ||
                        ((m_CurrentUser.Rights.TimelineGroup & (byte)RIGHTTYPE.COF) == (byte)RIGHTTYPE.COF) ||
                            ((m_CurrentUser.Rights.TimelineUser & (byte)RIGHTTYPE.COF) == (byte)RIGHTTYPE.COF));
        }

        ////////////////////////////////////////////////////  
        public bool CanI(EVENT _Action, params int[] _EventIDs)
        {
            // Admins pass. Otherwise every event ID is checked by CUser against the database.
            try
            {
                if (m_CurrentUser.IsAdmin)
                {
                    return true;
                }
                lock (oLock)
                {
                    return m_CurrentUser.CanI(_Action, m_IpRemoteDb, _EventIDs);
                }
            }
            catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e); }
            return false;
        }
    }
}
