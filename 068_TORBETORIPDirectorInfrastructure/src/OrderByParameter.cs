/*
 * Serializable pair of a numeric sort key and a direction flag, fixed at construction since both
 * properties are read-only.
 */
using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteDB
{
    [Serializable]
    class OrderByParameter
    {
        #region Attributs

        /// <summary>
        /// The -1 initializer never survives, because the only constructor assigns the value.
        /// </summary>
        private int     m_OrderByValue              = -1;
        private bool    m_Asc;
        #endregion Attributs

        #region Property

        public int      OrderBy
        {
            get { return m_OrderByValue; }
        }

        public bool     Asc
        {
            get { return m_Asc; }
        }

        #endregion Property

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public OrderByParameter(int _orderByValue, bool _asc)
        {
            m_OrderByValue  = _orderByValue;
            m_Asc           = _asc;
        }

        #endregion Constructor
    }
}
