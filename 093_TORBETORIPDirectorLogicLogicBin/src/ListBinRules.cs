/*
 * Keeps an ordered queue of ILogicBinTreatmentRequest objects behind a lock on the inner list. Add
 * first tries to fold new IDs into an existing request of the same type that has null Params and
 * reports itself mergeable, then calls its Merge. Only when no such request exists does it append
 * a new one from FactoryPrivate. Callers walk the queue with Count, Get and RemoveAt, and Clear
 * empties it.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal class ListBinRules : ILogicListBinRules
    {
        /// <summary>
        /// Also serves as the lock object for every method except Count.
        /// </summary>
        private List<ILogicBinTreatmentRequest> m_ListBinTreatmentRequest;
        public Int32 Count
        {
            get
            {
                return m_ListBinTreatmentRequest.Count;
            }
        }
        private String m_LogType = "BinManager";

        // *********************************************************************
        /// <summary>
        /// Constructeur
        /// </summary>
        // *********************************************************************
        public ListBinRules()
        {
            m_ListBinTreatmentRequest = new List<ILogicBinTreatmentRequest>();
        }
        // *********************************************************************
        /// <summary>
        /// clear
        /// </summary>
        // *********************************************************************
        public void Clear()
        {
            lock (m_ListBinTreatmentRequest)
            {
                m_ListBinTreatmentRequest.Clear();
            }
        }
        // *********************************************************************
        /// <summary></summary>
        /// <param name="_Type"></param>
        /// <param name="_ListIDs"></param>
        /// <param name="_Params"></param>
        /// <returns></returns>
        // *********************************************************************
        public Boolean Add(LogicBinTreatmentRequestType _Type, List<int> _ListIDs, params object[] _Params)
        {
            Boolean lRet = false;
            try
            {
                lock (m_ListBinTreatmentRequest)
                {
                    // The !lRet test stops the scan at the first merge, so at most one request
                    // absorbs the IDs.
                    for (int i = 0; i < m_ListBinTreatmentRequest.Count && !lRet; i++)
                    {
                        // Both Params must be null, so requests with parameters never merge.
                        // Calling Add on this class with no trailing arguments passes an empty
                        // array rather than null, so such calls always append.
                        if (m_ListBinTreatmentRequest[i].Type == _Type &&
                            m_ListBinTreatmentRequest[i].Params == null && _Params == null &&
                            m_ListBinTreatmentRequest[i].IsMergeable())
                        {
                            // Example: an existing request holds IDs [1, 2]; adding [2, 3] leaves
                            // [1, 2, 3] and creates no new entry. A null _ListIDs throws here, is
                            // logged, and Add returns false.
                            foreach (int item in _ListIDs)
                            {
                                if (!m_ListBinTreatmentRequest[i].ListIDs.Contains(item))
                                {
                                    m_ListBinTreatmentRequest[i].ListIDs.Add(item);
                                }
                            }
                            m_ListBinTreatmentRequest[i].Merge();
                            lRet = true;
                        }
                    }
                    if (!lRet)
                    {
                        // Reached when nothing matched or the queue is empty: a new request is
                        // created from the given type, IDs and params.
                        m_ListBinTreatmentRequest.Add(FactoryPrivate.Instance.CreateILogicBinTreatmentRequest(_Type, _ListIDs, _Params));
                        lRet = true;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception is logged under m_LogType, and lRet is still false at that point,
                // so Add returns false.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return lRet;

        }
        // *********************************************************************
        /// <summary></summary>
        /// <param name="_index"></param>
        /// <returns></returns>
        // *********************************************************************
        public ILogicBinTreatmentRequest Get(int _index)
        {
            ILogicBinTreatmentRequest oRet = null;
            lock (m_ListBinTreatmentRequest)
            {
                // An index outside 0..Count-1 throws ArgumentOutOfRangeException from the list,
                // and nothing here catches it.
                oRet = m_ListBinTreatmentRequest[_index];
            }
            return oRet;
        }
        // *********************************************************************
        /// <summary>
        /// RemoveAt
        /// </summary>
        /// <param name="_index"></param>
        // *********************************************************************
        public void RemoveAt(int _index)
        {
            lock (m_ListBinTreatmentRequest)
            {
                // The same range rule as Get applies; later requests shift down by one.
                m_ListBinTreatmentRequest.RemoveAt(_index);
            }
        }
    }
}
