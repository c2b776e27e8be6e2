/*
 * Stores and reads named settings through the remote database's parameter calls. Boolean helpers
 * sit on top of the string values, and two fixed keys hold change flags. Each string read or write
 * opens its own connection from InfraFactoryDataAccess and checks that it is connected. It then
 * makes one call and destroys the connection in a finally block, so no state carries over between
 * calls. Failures are logged and come back as return codes instead of exceptions.
 */
using System;

using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class ParameterStatic : IDAParameterStatic
    {
        protected string m_LogType = "DADataObject";

        private const string NEARLINE_CHANGED_STATUT_KEY = "NearLineChanged";
        private const string TARGET_CHANGED_STATUT_KEY = "TargetChanged";

        #region IDAParametersStatic
        /// <summary>
        /// The result starts as NOT_OK and is overwritten only when SetParameter returns a non-null
        /// code, so a null reply is reported as NOT_OK. A disconnected database yields
        /// NONE_DATABASE_CONNECTED.
        /// </summary>
        protected ReturnCode SetString(string _key, string _value)
        {
            IInfraRemoteDb l_RemoteDb = null;
            ReturnCodeGeneric<int?> l_Ret = new ReturnCodeGeneric<int?>(ReturnCode.NOT_OK, null);
            try
            {
                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Set", m_LogType);
                if (l_RemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    ReturnCode l_Retreq = l_RemoteDb.SetParameter(_key, _value);
                    if (l_Retreq != null)
                        l_Ret.ReturnCode = l_Retreq;
                }
                else
                    l_Ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception l_Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Ex);
                l_Ret.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // This runs whether the call succeeded or threw, so a connection that was created
                // is always handed back to Destroy. If creation itself threw, the variable is
                // still null and nothing is destroyed.
                if (l_RemoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(l_RemoteDb);
                    l_RemoteDb = null;
                }
            }
            return l_Ret;
        }

        public ReturnCodeGeneric<string> GetString(string _key)
        {
            IInfraRemoteDb l_RemoteDb = null;
            ReturnCodeGeneric<string> l_Ret = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, null);
            try
            {
                l_RemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Get", m_LogType);
                if (l_RemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // The whole result object is replaced, so both the code and the string come
                    // straight from GetParameter whenever it returns non-null.
                    ReturnCodeGeneric<string> l_Retreq = l_RemoteDb.GetParameter(_key);
                    if (l_Retreq != null)
                        l_Ret = l_Retreq;
                }
                else
                    l_Ret.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception l_Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Ex);
                l_Ret.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (l_RemoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(l_RemoteDb);
                    l_RemoteDb = null;
                }
            }
            return l_Ret;
        }

        /// <summary>
        /// bool.ToString writes True or False, and GetBool parses these back with bool.TryParse.
        /// </summary>
        protected ReturnCode SetBool(string _key, bool _value)
        {
            return SetString(_key, _value.ToString());
        }

        /// <summary>
        /// Any outcome other than an OK read of a parseable value collapses to NOT_OK with false.
        /// That covers a disconnected database, any non-OK code, and stored text such as 1 or yes
        /// that bool.TryParse rejects. Callers must therefore check the code, not the value, to
        /// tell a failed read from a stored False.
        /// </summary>
        protected ReturnCodeGeneric<bool> GetBool(string _key)
        {
            try
            {
                ReturnCodeGeneric<string> l_RetReq = GetString(_key);
                bool l_Value;
                if (l_RetReq == ReturnCode.OK && bool.TryParse(l_RetReq.ReturnValue, out l_Value))
                    return new ReturnCodeGeneric<bool>(l_RetReq, l_Value);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return new ReturnCodeGeneric<bool>(ReturnCode.NOT_OK, false);
        }

        #endregion IParametersStatic

        #region IPServerStatut
        /// <summary>
        /// The four status methods only pair a fixed key with SetBool or GetBool. The NearLine and
        /// Target flags are stored as two separate parameters.
        /// </summary>
        public ReturnCode SetNearLineChangedStatut(bool _statut)
        {
            return SetBool(NEARLINE_CHANGED_STATUT_KEY, _statut);
        }

        public ReturnCodeGeneric<bool> GetNearLineChangedStatut()
        {
            return GetBool(NEARLINE_CHANGED_STATUT_KEY);
        }

        public ReturnCode SetTargetChangedStatut(bool _statut)
        {
            return SetBool(TARGET_CHANGED_STATUT_KEY, _statut);
        }

        public ReturnCodeGeneric<bool> GetTargetChangedStatut()
        {
            return GetBool(TARGET_CHANGED_STATUT_KEY);
        }

        #endregion
    }

}
