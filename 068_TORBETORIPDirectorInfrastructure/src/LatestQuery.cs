/*
 * Mutable record of a query's text, its time and a stack trace, filled by the constructor and open
 * to change through properties.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteDB
{
    internal class LatestQuery : ILatestQuery
    {
        #region Attributs

        private string          m_Query         = string.Empty;
        /// <summary>
        /// Time is taken from the local clock when the instance is created, since the constructor
        /// does not set it.
        /// </summary>
        private DateTime        m_Time          = DateTime.Now;
        private string          m_StackTrace    = string.Empty;

        #endregion Attributs

        #region Property

        public string                   Query
        {
            get
            {
                return m_Query;
            }
            set
            {
                m_Query = value;
            }
        }

        public DateTime Time
        {
            get { return m_Time; }
            set { m_Time = value; }
        }

        public string StackTrace
        {
            get
            {
                return m_StackTrace;
            }
            set
            {
                m_StackTrace = value;
            }
        }

        #endregion Property

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public LatestQuery(string _query, string _stackTrace)
        {
            // Null arguments are stored as given and replace the empty-string defaults.
            m_Query = _query;
            m_StackTrace = _stackTrace;
        }

        #endregion Constructor
    }
}
