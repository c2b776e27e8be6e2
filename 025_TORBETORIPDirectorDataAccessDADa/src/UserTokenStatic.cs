/*
 * Manages user session tokens, which are GUID values stored with a user ID and an expiry one hour
 * ahead of database time. GetNewToken issues tokens, GetByToken checks them, TouchTokens extends
 * them by another hour and DeleteByToken removes them. The two list methods return the live set,
 * optionally including expired rows or joined with the login and admin flag. Expiry is always
 * judged against the database clock, through RemoteDB.GetDate or SQL GETDATE, so the application
 * host's clock plays no part. Most methods open a remote database handle per call and destroy it
 * in finally, while GetByToken uses an entity context instead; failures are logged and surface as
 * null or false.
 */
#region USING

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.DataAccess.DAExpression;
using TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression;
using TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.Entity;
using System.Linq;


#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{

    /// <summary>
    /// Implements IDAUserTokenStatic and keeps no per-instance state.
    /// </summary>
    internal class UserTokenStatic : IDAUserTokenStatic
    {
        protected static string m_LogType = "DADataObject";
        /// <summary>
        /// Creates a token for the user with a fresh GUID and an expiry of database time plus one
        /// hour, then inserts it; a database time of 10:15 gives an expiry of 11:15. Returns null
        /// if the insert does not report OK or anything throws, so a non-null result is one whose
        /// insert reported OK.
        /// </summary>
        public IDAUserToken GetNewToken(int _UserID)
        {
            IDAUserToken _token = null;
            try
            {
                _token = DAFactory.Instance.CreateIDAUserToken("UserTokenStatic.GetNewToken");
                _token.UserID.Value = _UserID;
                _token.Token.Value = Guid.NewGuid();
                _token.ExpiryDate.Value = DAStatic.Instance.RemoteDB.GetDate().ReturnValue.AddHours(1); //1 hour 
                if (_token.InsertInDB() != ReturnCode.OK)
                    _token = null;

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                _token = null;
            }
            return _token;
       }

        /// <summary>
        /// Returns null for Guid.Empty, an unknown token, or a token whose expiry is not strictly
        /// after the database time. The result carries ID, UserID, Token and expiry.
        /// </summary>
        public IDAUserToken GetByToken(Guid _token)
        {
            if (_token != Guid.Empty)
            {
                using (IPDEntities db = IPDEntityRepository.GetContext())
                {
                    TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.UserToken userToken = db.UserToken.FirstOrDefault(x => x.Token == _token);
                    if (userToken != null)
                    {
                        if (userToken.ExpiryDate > DAStatic.Instance.RemoteDB.GetDate().ReturnValue)
                        {
                            // The factory is given the current method's name, read by reflection,
                            // as its label.
                            IDAUserToken _result = DAFactory.Instance.CreateIDAUserToken(System.Reflection.MethodBase.GetCurrentMethod().Name);
                            _result.ExpiryDate.Value = userToken.ExpiryDate;
                            _result.ID.Value = userToken.ID;
                            _result.UserID.Value = userToken.UserID;
                            _result.Token.Value = userToken.Token;
                            return _result;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Deletes every row holding this token and returns true only if at least one row was
        /// removed; an unknown token or any exception gives false.
        /// </summary>
        public bool DeleteByToken(Guid _Token)
        {
            bool _ret = false;
            string _szQuerry = string.Empty;
            IInfraRemoteDb iRemoteDb = null;
            ReturnCodeGeneric<int> _retCode = null;
            try
            {
                _szQuerry = @"DELETE FROM UserToken WHERE Token = @1";
                iRemoteDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteByToken", m_LogType);
                _retCode = iRemoteDb.Delete(_szQuerry, _Token);

                if (_retCode.ReturnValue > 0)
                {
                    _ret = true;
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
            return _ret;
        }

        /// <summary>
        /// Returns each unexpired token with its user's login and admin flag as (token, login,
        /// isAdmin) tuples. The list is null when the select fails or throws before the list is
        /// created, and empty when no tokens are live; rows read before a later exception stay in
        /// the result.
        /// </summary>
        public List<System.Tuple<IDAUserToken, string, bool>> GetAllTokensWithUserName()
        {
            bool _isadmin = false;
            string _logonname = string.Empty;
            
            string _szQuerry = string.Empty;
            IInfraRemoteDb iRemoteDb = null;
            SqlDataReader reader = null;
            List<System.Tuple<IDAUserToken, string, bool>> _tokens = null;
            try
            {
                _szQuerry = @"SELECT Users.Login, Users.IsAdmin, UserToken.* FROM UserToken,Users WHERE UserToken.ExpiryDate > GETDATE() AND UserToken.UserID = Users.ID";
                iRemoteDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetByToken", m_LogType);

                if (iRemoteDb.Select(ref reader, _szQuerry) == ReturnCode.OK)
                {
					_tokens = new List<System.Tuple<IDAUserToken, string, bool>>();
					while (reader.Read())
                    {
                        IDAPrivateUserToken _userToken = DAFactory.Instance.CreateIDAUserToken("UserTokenStatic.GetAllTokensWithUserName") as IDAPrivateUserToken;
                        // The token reads its own columns from the joined row with the second
                        // argument true, unlike the false passed in GetAllTokens, because the
                        // SELECT places Login and IsAdmin ahead of the UserToken columns.
                        _userToken.SetFieldValue(reader, true);

                        // Ordinals 0 and 1 are Login and IsAdmin from the SELECT list; NULLs
                        // become an empty login and false.
                        _logonname = (!reader.IsDBNull(0)) ? reader.GetString(0) : string.Empty;
                        _isadmin = (!reader.IsDBNull(1)) ? reader.GetBoolean(1) : false;

                        _tokens.Add(new System.Tuple<IDAUserToken, string, bool>(_userToken, _logonname, _isadmin));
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
                    if (reader != null)
                    {
                        reader.Close();
                        reader.Dispose();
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

            return _tokens;
        }

        /// <summary>
        /// Returns all tokens when the flag is true, or only those expiring after SQL GETDATE when
        /// it is false. Each row read is also logged under UserTokenErrorCache between two marker
        /// lines. The list is null if the select fails or throws before the list is created.
        /// </summary>
        public List<IDAUserToken> GetAllTokens(bool _withExpired)
        {
            string _szQuerry = string.Empty;
            List<IDAUserToken> _tokens = null;

            IInfraRemoteDb iRemoteDb = null;
            SqlDataReader reader = null;

            try
            {
                InfraStaticPublic.Instance.Log.AddLog("UserTokenErrorCache", @"- GetAllTokens -------------------------------------------------------------");
                // With the flag false the text becomes SELECT UserToken.* FROM UserToken WHERE
                // UserToken.ExpiryDate > GETDATE(); with true the WHERE clause is left off.
                _szQuerry =
                    @"SELECT UserToken.* FROM UserToken" + (_withExpired ? string.Empty : " WHERE UserToken.ExpiryDate > GETDATE()");
                 iRemoteDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetByToken", m_LogType);

                if (iRemoteDb.Select(ref reader, _szQuerry) == ReturnCode.OK)
                {
					_tokens = new List<IDAUserToken>();
					while (reader.Read())
                    {

                        UserToken _userToken = new UserToken();
                        _userToken.SetFieldValue(reader, false);
                        _tokens.Add(_userToken);

                        InfraStaticPublic.Instance.Log.AddLog("UserTokenErrorCache",
                            string.Format(" UserID : {0} - Expiration : {1}", _userToken.UserID, _userToken.ExpiryDate.ToString()));
                    }
                }

                InfraStaticPublic.Instance.Log.AddLog("UserTokenErrorCache", @"- GetAllTokens -------------------------------------------------------------");
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader.Dispose();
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

            return _tokens;
        }

        /// <summary>
        /// Moves the expiry of every listed token to one hour after the database's current time in
        /// a single UPDATE. Returns false for a null or empty list, on an exception, or when Update
        /// does not report OK.
        /// </summary>
        public bool TouchTokens(List<Guid> _tokenIds)
        {
            IInfraRemoteDb iRemoteDb = null;
            try
            {
                if (_tokenIds == null || _tokenIds.Count == 0) return false;
                // Each GUID is wrapped in single quotes and the results are joined with commas, so
                // two tokens produce IN ('guidA','guidB') in the SQL text.
                string _szQuerry = string.Format(
                        "UPDATE [UserToken] SET ExpiryDate = (dateadd(hour,(1),getdate())) where Token IN ({0})",
                        string.Join(",", _tokenIds.Select(x => (string.Format("'{0}'", x)))));

                using (iRemoteDb = TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("TouchTokens", m_LogType))
                {
                    return iRemoteDb.Update(_szQuerry) == ReturnCode.OK;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Runs after the return inside the using block as well; the null check covers the
                // early exit taken before any handle exists.
                if (iRemoteDb != null)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess.Instance.Destroy(iRemoteDb);
                    iRemoteDb = null;
                }
            }
            return false;

        }
        
    }

}
