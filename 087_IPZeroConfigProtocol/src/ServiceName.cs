/*
 * Maps the ServiceNameType enum to the Bonjour service-type strings used for registration and
 * browsing, and back. Each direction is a switch over the same two constants, and anything without
 * a case maps to the empty string or to Unknown.
 */
using System;

namespace IPZeroConfigProtocol
{
    // Add a new Service name in bonjour service registration
    public enum ServiceNameType
    {
        /// <summary>
        /// Returned by GetTypeFromName for any string that matches no constant, including null.
        /// </summary>
        Unknown,

        IPWSService,
        IPWSServiceTest,
    }
    /// <summary>
    /// Static helpers only; the strings serve as switch case labels, so they must stay compile-time
    /// constants.
    /// </summary>
    public class ServiceName
    {
        #region Private - Variables

        private static int m_LogType = (int)Log.CLog.LogType.Zeroconf;

        #endregion
        #region Public - Variables

        // Add new Service here
        public const string    IPWSService = "_torbetor-IpDirector-WS._tcp";
        public const string    IPWSServiceTest    = "_torbetor-IpDirector-WSTest._tcp";

        #endregion

        #region Public - Methods

        /// <summary>
        /// Unknown and any value without a case return the empty string.
        /// </summary>
        public static string GetNameFromType(ServiceNameType _ServiceNameType)
        {
            string rvalue = "";
            try
            {
                switch (_ServiceNameType)
                {
                    case ServiceNameType.IPWSService:
                        rvalue = IPWSService;
                        break;
                    case ServiceNameType.IPWSServiceTest:
                        rvalue = IPWSServiceTest;
                        break;
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return rvalue;
        }
        /// <summary>
        /// Exact, case-sensitive match against the constants.
        /// </summary>
        public static ServiceNameType GetTypeFromName(string _Name)
        {
            ServiceNameType rvalue = ServiceNameType.Unknown;
            try
            {
                switch (_Name)
                {
                    case IPWSService:
                        rvalue = ServiceNameType.IPWSService;
                        break;
                    case IPWSServiceTest:
                        rvalue = ServiceNameType.IPWSServiceTest;
                        break;
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return rvalue;
        }
        #endregion
    }
}
