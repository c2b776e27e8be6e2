/*
 * Reads and writes per-user setting rows through a remote database handle obtained from
 * InfraFactoryDataAccess. Each of the three methods creates its own handle and runs one query
 * whose positional @1/@2/@3 placeholders are filled from its arguments in order. Each then
 * destroys the handle in a finally block, so it is released on success and on exceptions. Results
 * travel back in a ReturnCodeGeneric that starts as NOT_OK and changes only when the query
 * succeeds, so callers should test the code before reading the value. Exceptions are logged under
 * the shared log type and reported as NOT_OK rather than thrown.
 */
#region USING

using System;
using System.Collections.Generic;

using System.Data.SqlClient;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;


#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Holds no instance state; its only field is a static log category shared by every method.
    /// </summary>
    internal class UserSettingStatic
    {
        protected static string m_LogType = "DADataObject";


        /// <summary>
        /// Returns every setting row for the user, ordered by SettingID, as UserSetting objects
        /// filled from the reader. A user with no rows still gets OK with an empty list; the value
        /// stays null only when the select fails or throws.
        /// </summary>
        public ReturnCodeGeneric<List<IDAUserSetting>> GetAllSettingsForAUser(int _userID)
        {
            IInfraRemoteDb iRemoteDb = null;
            SqlDataReader reader = null;

            List<IDAUserSetting> _list = null;
            ReturnCodeGeneric<List<IDAUserSetting>> returnCode = new ReturnCodeGeneric<List<IDAUserSetting>>(ReturnCode.NOT_OK, null);
            try
            {
                iRemoteDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllSettingsForAUser", m_LogType);
                string Querry = @"SELECT * FROM UserSetting WHERE UserID = @1 ORDER BY SettingID";

                _list = new List<IDAUserSetting>();
                // The user ID binds to @1; on a non-OK code the reader is not touched and the
                // result keeps its initial NOT_OK and null.
                ReturnCode _retCode = iRemoteDb.Select(ref reader, Querry, _userID);

                if (_retCode == ReturnCode.OK)
                {
                    while (reader.Read())
                    {
                        UserSetting _setting = new UserSetting();
                        _setting.SetFieldValue(reader, false);
                        _list.Add((IDAUserSetting)_setting);
                    }

                    returnCode.ReturnValue = _list;
                    returnCode.ReturnCode = ReturnCode.OK;

                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                returnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // The reader is closed before the handle is destroyed, and a failure here is only
                // logged, so it cannot replace the result already computed.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (iRemoteDb != null)
                    {
                        TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(iRemoteDb);
                        iRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return returnCode;
            }


        /// <summary>
        /// Returns the Value column for one user and setting. The value is set only when the scalar
        /// is a non-null string, so a missing row or a DBNull leaves it null even when the code is
        /// OK.
        /// </summary>
        public ReturnCodeGeneric<string> GetUserSettingValue(int _userId ,int _settingId)
        {
            IInfraRemoteDb iRemoteDb = null;
            ReturnCodeGeneric<string> returnCode = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);

            try
            {
                iRemoteDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IsSerialNumberPresent", m_LogType);
                // The query runs only when Status reports NOT_CONNECTED; any other status skips it
                // and returns NONE_DATABASE_CONNECTED.
                if (iRemoteDb.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.NOT_CONNECTED)// Database is close
                {
                    string querry = @"SELECT Value FROM UserSettings WHERE UserId = @1 And SettingId = @2";

                    object _obj = null;
                    returnCode.ReturnCode = iRemoteDb.Scalar(ref _obj, querry, _userId, _settingId);

                    if (returnCode == ReturnCode.OK && _obj != null && _obj != DBNull.Value && _obj is string)
                    {
                        returnCode.ReturnValue = (string)_obj;
                    }
                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                returnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (iRemoteDb != null)
                    {
                        TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(iRemoteDb);
                        iRemoteDb = null;
                    }
                }
                catch (Exception) { }
            }

            return returnCode;
        }


        /// <summary>
        /// Writes a new Value for one user and setting, and returns the code and integer produced
        /// by the handle's Update whenever that result is not null.
        /// </summary>
        public ReturnCodeGeneric<int> UpdateUserSettingValue(int _userId, int _settingId,string value)
        {
            IInfraRemoteDb iRemoteDb = null;
            ReturnCodeGeneric<int> returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                iRemoteDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateUserSettingValue", m_LogType);
                if (iRemoteDb.Status == TORBETOR.IPDirector.Infrastructure.InfraRemoteDB.InfraEnumStatus.NOT_CONNECTED)// Database is close
                {
                    string querry = @"Update UserSettings set Value = @3 WHERE UserId=@1 And SettingId=@2";

                    // Arguments map to placeholders by position: user to @1, setting to @2, value
                    // to @3, matching the SET and WHERE clauses of the query.
                    ReturnCodeGeneric<int> retCode = iRemoteDb.Update(querry, _userId, _settingId, value);
                    if (retCode != null)
                    {
                        returnCode = retCode;
                    }

                    // Any non-OK result forces the integer to 0, so callers never see a count
                    // paired with a failure code.
                    if (returnCode != ReturnCode.OK)
                    {
                        returnCode.ReturnValue = 0;
                    }
                }
                else
                {
                    returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                returnCode.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (iRemoteDb != null)
                    {
                        TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(iRemoteDb);
                        iRemoteDb = null;
                    }
                }
                catch (Exception) { }
            }

            return returnCode;
        }
    }

}
