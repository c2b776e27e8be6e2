/*
 * Holds a serializable sort setting: an integer ordering value and a flag named Asc, both set only
 * by the constructor and exposed through read-only getters.
 */
using System;

namespace CIpRemoteDb
{
    [Serializable]
    public class COrderByParameter
    {
        private int m_intOrderByValue;
        private bool m_blnAsc;

        public int OrderBy
        {
            get { return m_intOrderByValue; }
        }

        public bool Asc
        {
            get { return m_blnAsc; }
        }

        public COrderByParameter(int intOrderByValue, bool blnAsc)
        {
            m_intOrderByValue = intOrderByValue;
            m_blnAsc = blnAsc;
        }
    }
}
