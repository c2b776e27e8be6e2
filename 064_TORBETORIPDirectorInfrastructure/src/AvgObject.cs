/*
 * Keeps a sliding window of the most recent doubles and reports their mean. Add drops the oldest
 * value once the window is full and marks the cached mean stale; AVG recomputes only when stale.
 * Both take the same lock, so adds and reads can come from different threads.
 */
using System.Collections.Generic;
using System.Linq;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public class AvgObject
    {
        #region Properties
        public double AVG
        {
            get 
            {
                lock (lockObject)
                {
                    // Only an Add sets this flag. Before the first Add it is false, so an empty
                    // list is never averaged and AVG returns 0.
                    if (m_RecomputeNeeded)
                    {
                        m_OldValue = m_Values.Average();
                        m_RecomputeNeeded = false;
                    }
                }
                return m_OldValue;
            }
        }
        #endregion

        #region Members
        private List<double> m_Values;
        private int m_nbElemMax;
        private bool m_RecomputeNeeded;
        private double m_OldValue;
        private object lockObject = new object();
        #endregion

        public AvgObject() : this( 10 ) { }

        public AvgObject(int _nbElem)
        {
            m_nbElemMax = _nbElem;
            m_Values = new List<double>(m_nbElemMax);
            m_RecomputeNeeded = false;
            m_OldValue = 0;
        }
        /// <summary>
        /// Add
        /// </summary>
        /// <param name="_value"></param>
        public void Add(double _value)
        {
            lock (lockObject)
            {
                // With a window of 3 holding 1, 2 and 3, adding 4 removes 1. That leaves 2, 3 and
                // 4, whose average is 3.
                if( m_Values.Count == m_nbElemMax )
                {
                    m_Values.RemoveAt(0);
                }

                m_Values.Add(_value);
                m_RecomputeNeeded = true;
            }
        }    
    }
}
