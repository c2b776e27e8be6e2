using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Reads one stored setting by its key from the Parameter table (ParameterKey, ParameterValue).
    /// </summary>
    internal class DASOMessageParameter
    {
        protected string m_LogType = "DADataObject";

        /// <summary>
        /// The stored value, or null when the key is absent or the database cannot be read.
        /// </summary>
        public string GetValueFromKey(string _key)
        {
            IInfraRemoteDb remoteDb = null;
            string value = null;
            try
            {
                remoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetValueFromKey", m_LogType);
                if (remoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    object result = null;
                    if (remoteDb.Scalar(ref result, "SELECT ParameterValue FROM Parameter WHERE ParameterKey = @1", _key) == ReturnCode.OK && result != null && result != DBNull.Value)
                        value = result.ToString();
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (remoteDb != null)
                    InfraFactoryDataAccess.Instance.Destroy(remoteDb);
            }
            return value;
        }
    }
}
