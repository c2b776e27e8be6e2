/*
 * Manages user accounts for CUserManager: checks new-user values, marks users as deleted and
 * changes passwords. VerifyUserValues checks the login first, then whether that login is already
 * taken, then the password, and stops at the first failure. DeleteUser and ChangePassword each
 * open their own CIpRemoteDb connection, run one parameterised UPDATE on the Users table and
 * destroy the connection in a finally block. Every method reports its outcome as a TorvoLinCode,
 * and exceptions are logged rather than rethrown.
 */
using System;
using System.Data;
using System.Text;
using IpdDataObject;
using JallaDex;    

using CIpRemoteDb;
using Configuration;
using CLog = Log.CLog;

using TorvoLinReturnCode;

using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;

namespace UserManager
{
    public partial class CUserManager
    {
        #region Public Enums

        /// <summary>
        /// VIRTUAL is an alias of Virtual, so both names have the value 1.
        /// </summary>
        public enum LsmIDMode { Real = 0, Virtual, UMID, EDITOR, VIRTUAL = Virtual };

        #endregion

        #region Public Delegates

        public delegate void UserChangedHandler(int _UserID);
        public delegate void UserHasChangedHandler(int _NewUserID);
        public delegate void DefaultBinChangedHandler(Bin _Bin);
        public delegate void DefaultPlaylistChangedHandler(PlaylistItem _Playlist);
        public delegate void DefaultPlayerChangedHandler(PlayerItem _Channel);
        #endregion

        #region Private Functions

        /// <summary>
        /// Returns OK only when the user is non-null, has a non-empty login that no existing user
        /// has, and has a non-empty password. An exception is logged and turned into NOT_OK.
        /// </summary>
        private TorvoLinReturnDefinition.TorvoLinCode VerifyUserValues(Users _User)
        {
            TorvoLinReturnDefinition.TorvoLinCode l_RetCode = TorvoLinReturnCode.General.Default.OK;
            try
            {
                if (_User != null)
                {
                    if (_User.Login.IsNull || _User.Login.Value == string.Empty)
                    {
                        l_RetCode = new TorvoLinReturnDefinition.TorvoLinCode("IPD User Login could not be null or empty");
                    }

                    // The duplicate-login lookup runs only after the login check passes, so an
                    // empty login never reaches the database.
                    if (l_RetCode == TorvoLinReturnCode.General.Default.OK)
                    {
                        // Any ID above 0 means the login is already in use, and the password is
                        // then not checked.
                        if (Users.GetIDByLoginForUser(_User.Login.Value) > 0)
                        {
                            l_RetCode = new TorvoLinReturnDefinition.TorvoLinCode("User Login already exist in DataBase");
                        }
                        else
                        {
                            if (_User.Password.IsNull || _User.Password.Value == string.Empty)
                            {
                                l_RetCode = new TorvoLinReturnDefinition.TorvoLinCode("User Password could not be null or empty");
                            }
                        }
                    }
                }
                else
                {
                    l_RetCode = new TorvoLinReturnDefinition.TorvoLinCode("Given IPD User is null");
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                l_RetCode = TorvoLinReturnCode.General.Default.NOT_OK;
            }
            return l_RetCode;
        }
        #endregion

        #region Public Functions

        public TorvoLinReturnDefinition.TorvoLinCode DeleteUser(int _UserID)
        {
            // Starts as NOT_OK so that the exception path, which only logs, still returns a
            // failure.
            TorvoLinReturnDefinition.TorvoLinCode l_RetCode = TorvoLinReturnCode.General.Default.NOT_OK;

            CIpRemoteDb.CIpRemoteDb l_CIpDB = null;
            string l_SQLQuery = String.Empty;
            int l_AffRows = 0;
            try
            {
                // IDs of zero or below are rejected before any connection is opened.
                if (_UserID > 0)
                {
                    l_CIpDB = new CIpRemoteDb.CIpRemoteDb("DeleteUser", m_LogType);
                    // The row is kept and only marked Deleted, with its Login cleared. The Status
                    // <> Deleted condition makes a second delete of the same user affect 0 rows,
                    // so it reports the "already deleted" error.
                    l_SQLQuery = "UPDATE Users SET Login = null, Status = @1 WHERE ID = @2 AND [Status] <> @3 ";
                    l_CIpDB.Update(out l_AffRows, l_SQLQuery, (byte)TorvoLinUserStatus.Deleted, _UserID, (byte)TorvoLinUserStatus.Deleted);
                    if (l_AffRows > 0)
                    {
                        // Settings are removed only after the row update succeeds. If this step
                        // fails, the user stays marked Deleted but the method returns an error.
                        UserSetting l_UserSetting = new UserSetting(l_CIpDB, _UserID);
                        if (!l_UserSetting.DeleteNonExistingUser(_UserID))
                            l_RetCode = new TorvoLinReturnDefinition.TorvoLinCode(JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_MSGFAILEDDELETEUSER") + " | " + JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_ERROR"));
                        else
                            l_RetCode = TorvoLinReturnCode.General.Default.OK;
                    }
                    else
                        l_RetCode = new TorvoLinReturnDefinition.TorvoLinCode("User already deleted or a error occured during the update operation.");
                }
                else
                    l_RetCode = new TorvoLinReturnDefinition.TorvoLinCode("Invalid UserID");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // The nested try makes sure a failure in Destroy is only logged and does not
                // replace the result already computed.
                try
                {
                    if (l_CIpDB != null)
                    {
                        l_CIpDB.Destroy();
                        l_CIpDB = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return l_RetCode;
        }

        /// <summary>
        /// Change the password of the user.
        /// </summary>
        /// <param name="_UserID">Specifies the user for which will change the password</param>
        /// <param name="_OlsPass">The old Password</param>
        /// <param name="_NewPass">The new Password</param>
        public TorvoLinReturnDefinition.TorvoLinCode ChangePassword(int _UserID, string _OlsPass, string _NewPass)
        {            
            // Stays NOT_OK with no message when the connection status is not 1 or when Update
            // itself does not return OK.
            TorvoLinReturnDefinition.TorvoLinCode l_RetCode = TorvoLinReturnCode.General.Default.NOT_OK;
            // Stays at this value unless Update sets it, so it can never equal 1 by accident.
            int l_AffRows = Int32.MinValue;

            string l_SQLQuery = string.Empty;

            CIpRemoteDb.CIpRemoteDb l_CIpDB = null;
            try
            {
                if (_UserID > 0)
                {
                    // Only empty strings are rejected here, before any connection is opened.
                    if (_OlsPass != string.Empty && _NewPass != string.Empty)
                    {
                        l_CIpDB = new CIpRemoteDb.CIpRemoteDb("ChangePassword", m_LogType);
                        if (l_CIpDB.Status == 1)
                        {
                            // The old password is matched in the WHERE clause, so a wrong old
                            // password updates no row rather than raising an error.
                            l_SQLQuery = "UPDATE Users set Password = @1 WHERE ID = @2 AND Password = @3";
                            // Both passwords are trimmed and hashed with StringToMD5 in the same
                            // way, so the stored hash is compared with the hash of the given old
                            // password.
                            if (l_CIpDB.Update(out l_AffRows, l_SQLQuery, RenlaNix.CUtilities.CUtil.StringToMD5(_NewPass.Trim()), _UserID, RenlaNix.CUtilities.CUtil.StringToMD5(_OlsPass.Trim())) == TorvoLinReturnCode.General.Default.OK)
                            {
                                // Exactly one changed row counts as success. Zero rows, caused by
                                // a wrong old password or an unknown ID, gives the "verify
                                // OldPassword" message.
                                if (l_AffRows == 1)
                                {
                                    l_RetCode = TorvoLinReturnCode.General.Default.OK;                                    
                                }
                                else
                                {
                                    l_RetCode = new TorvoLinReturnDefinition.TorvoLinCode("Error during User password Update Operation, please verify OldPassword.");
                                }
                            }
                        }
                    }
                    else
                    {
                        l_RetCode = new TorvoLinReturnDefinition.TorvoLinCode("OldPassword/NewPassword could not be null or empty");
                    }
                }
                else
                {
                    l_RetCode = new TorvoLinReturnDefinition.TorvoLinCode("Invalid User ID, could not change password.");
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // The connection is destroyed even when an exception was logged, and errors during
                // cleanup are logged too.
                try
                {
                    if (l_CIpDB != null)
                    {
                        l_CIpDB.Destroy();
                        l_CIpDB = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return l_RetCode;
        }
        #endregion
    }
}
