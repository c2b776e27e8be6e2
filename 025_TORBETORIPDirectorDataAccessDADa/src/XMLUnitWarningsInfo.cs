/*
 * Holds an online flag and a SourceItemWarning value through plain get/set fields. A fresh
 * instance has Online false and Warnings at the enum's zero value, and neither setter validates
 * what it stores.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class XMLUnitWarningsInfo : IDAXMLUnitWarningsInfo
    {
        #region internal member
        private bool m_online;
        private CIPRemoteConstants.SourceItemWarning m_Warnings;
        #endregion internal member

        #region public member get/set

        #region IDAXMLUnitWarningsInfo
        public bool Online
        {
            get
            {
                return m_online;
            }
            set
            {
                m_online = value;
            }
        }

        public CIPRemoteConstants.SourceItemWarning Warnings
        {
            get
            {
                return m_Warnings;
            }
            set
            {
                m_Warnings = value;
            }
        }
        #endregion
        #endregion public member get/set
    }
}
