/*
 * Keeps integer steps in the order given and finds, for a current value, the next higher or lower
 * step; results are the nearest steps only when the list is ascending.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class TlePlaySteps : ILogicTlePlaySteps
    {
        private List<int> m_Steps;

        /// <summary>
        /// Returns the steps
        /// </summary>
        public List<int> Steps
        {
            get { return m_Steps; }
        }

        public TlePlaySteps(params object[] o) 
        {
            // With no arguments m_Steps stays null, so both lookups throw internally and return 0.
            if (o != null && o.Length > 0)
            {
                m_Steps = new List<int>();
                // An int array in the first argument is unpacked and later arguments ignored;
                // otherwise only int arguments are kept, so (5, "x", 10) gives 5 and 10.
                if (o[0] is int[])
                {
                    int[] a = (int[])o[0];
                    for (int i = 0; i < a.Length; i++)
                        m_Steps.Add(a[i]);
                }
                else
                {
                    for (int i = 0; i < o.Length; i++)
                    {
                        if (o[i] is int)
                            m_Steps.Add((int)o[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the next step for the current value
        /// </summary>
        /// <param name="_param">The current value</param>
        /// <returns>The next step</returns>
        public int GetNext(int _param) 
        {
            try
            {
                int i = 0;
                for (; i < m_Steps.Count; i++)
                {
                    if (m_Steps[i] > _param)
                        return (int)m_Steps[i];
                }
                // No step exceeds the value, so the last one caps it: steps 1, 2, 4 and value 4
                // give 4. An empty list throws here and yields 0.
                return m_Steps[i - 1];
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Returns the previous step for the current value
        /// </summary>
        /// <param name="_param">The current value</param>
        /// <returns>The previous step</returns>
        public int GetPrev(int _param) 
        {
            try
            {
                for (int i = m_Steps.Count - 1; i >= 0 ; i--)
                {
                    if (m_Steps[i] < _param)
                        return (int)m_Steps[i];
                }
                // No step is below the value, so the first one is the floor: steps 1, 2, 4 and
                // value 1 give 1.
                return m_Steps[0];
            }
            catch { }
            return 0;
        }
    }
}
