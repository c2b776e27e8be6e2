/*
 * Keeps a list of integer steps, treated as ascending, and finds the step just above or below a
 * value, clamping at the ends.
 */
using System.Collections.Generic;

namespace TleDataClasses
{
    public class TlePlaySteps
    {
        private List<int> m_Steps = null;

        public List<int> Steps
        {
            get { return m_Steps; }
        }

        /// <summary>
        /// With no arguments the list stays null and both lookups return 0. An int array first is
        /// copied whole. Otherwise only boxed ints are kept, so (1, "x", 4) gives 1 and 4.
        /// </summary>
        public TlePlaySteps(params object[] o)
        {
            if ((o != null) && (o.Length > 0))
            {
                this.m_Steps = new List<int>();

                if (o[0] is int[])
                {
                    int[] tabPlaySteps = (int[])o[0];

                    for (int i = 0; i < tabPlaySteps.Length; i++)
                    {
                        this.m_Steps.Add(tabPlaySteps[i]);
                    }
                }
                else
                {
                    for (int i = 0; i < o.Length; i++)
                    {
                        if (o[i] is int)
                        {
                            this.m_Steps.Add((int)o[i]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With steps 1,2,4: 3 gives 4, and 5 gives the last step, 4.
        /// </summary>
        public int GetNext(int _param)
        {
            try
            {
                int i;

                for (i = 0; i < m_Steps.Count; i++)
                {
                    if (m_Steps[i] > _param)
                    {
                        return m_Steps[i];
                    }
                }

                return m_Steps[i - 1];
            }
            catch { }
            
            return 0;
        }

        /// <summary>
        /// With steps 1,2,4: 3 gives 2, and 0 falls back to the first step, 1.
        /// </summary>
        public int GetPrev(int _param)
        {
            try
            {
                for (int i = m_Steps.Count - 1; i >= 0; i--)
                {
                    if (m_Steps[i] < _param)
                    {
                        return m_Steps[i];
                    }
                }

                return m_Steps[0];
            }
            catch { }
            
            return 0;
        }
   }
}
