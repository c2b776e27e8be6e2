/*
 * Maps between InfraServiceNameType values and the service type strings used on the network, in
 * the "_name._tcp" form that DNS-SD service types take. GetNameFromType gives the string for an
 * enum value, or an empty string for any value it does not list, such as None. GetTypeFromName
 * does the reverse and gives None for an unknown string. The six constants are the only types
 * either method knows.
 */
using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraZeroConfigProtocol                    
{
    internal class ServiceNameStatic : IInfraServiceNameStatic
    {
        // Service
        /// <summary>
        /// Web Service
        /// </summary>
        public const string IPWSService = "_torbetor-IpDirector-WS._tcp";
        public const string IPWSServiceTest = "_torbetor-IpDirector-WSTest._tcp";        

        public const string IPXTAJobs = "_torbetor-xtajobs._tcp";

        public const string IPXTAccess = "_torbetor-xtaccess._tcp";

        /// <summary>
        /// Transfert TORBETOR XFile
        /// </summary>
        public const string IPXFile = "_torbetor-xfile._tcp";

        public const string IPXsquare = "_torbetor-Xsquare._tcp";
        
        #region IInfraServiceNameStaticInstance Members
        /// <summary>
        /// For example, InfraServiceNameType.IPXFile gives "_torbetor-xfile._tcp".
        /// </summary>
        public string GetNameFromType(InfraServiceNameType _ServiceNameType)
        {
            string res = "";
            try
            {
                switch (_ServiceNameType)
                {
                    case InfraServiceNameType.IPWSService:
                        res = IPWSService;
                        break;
                    case InfraServiceNameType.IPWSServiceTest:
                        res = IPWSServiceTest;
                        break;
                    case InfraServiceNameType.IPXTAJobs:
                        res = IPXTAJobs;
                        break;
                    case InfraServiceNameType.IPXTAccess:
                        res = IPXTAccess;
                        break;
                    case InfraServiceNameType.IPXFile:
                        res = IPXFile;
                        break;
                    case InfraServiceNameType.IPXsquare:
                        res = IPXsquare;
                        break;
                    // Values with no case, None among them, leave the result as an empty string.
                    default:
                        break;
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return res;
        }

        /// <summary>
        /// The match is exact and case-sensitive: a type string that differs only in case, for
        /// example _torbetor-xsquare._tcp, gives None.
        /// </summary>
        public InfraServiceNameType GetTypeFromName(string _Name)
        {
            InfraServiceNameType res = InfraServiceNameType.None;
            try
            {
                // A null _Name matches no case and gives None without throwing.
                switch (_Name)
                {
                    case IPWSService:
                        res = InfraServiceNameType.IPWSService;
                        break;
                    case IPWSServiceTest:
                        res = InfraServiceNameType.IPWSServiceTest;
                        break;
                    case IPXTAJobs:
                        res = InfraServiceNameType.IPXTAJobs;
                        break;
                    case IPXTAccess:
                        res = InfraServiceNameType.IPXTAccess;
                        break;
                    case IPXFile:
                        res = InfraServiceNameType.IPXFile;
                        break;
                    case IPXsquare:
                        res = InfraServiceNameType.IPXsquare;
                        break;
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return res;
        }
        #endregion

        #region private member
        /// <summary>
        /// Uses the same log category as the observer, publisher and resolver, so their messages
        /// are grouped together.
        /// </summary>
        private static string m_LogType = "InfraZeroConfigProtocol";
        #endregion
    }
}
